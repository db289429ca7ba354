/*
 * Runs one room's puzzle by raycasting each mouse press and switching on the hit object's name to
 * open doors, spill coins and react to music albums. The drag scripts reach it through the static
 * Instance, and the public counters count_Added_Coins and count_Added_Costumer are only read here.
 * Once they reach 5 and 4, Start_Quest unlocks the album clicks; the correct album plays music,
 * dims the room and loads the start screen. Idle timers reset on every press drive a 15 s reminder
 * sound and, after 6 s, a blinking halo and pulsing scale on the next item to place. Room sounds
 * go through Start_oll_sounds as numbered steps with a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Assets.All_Scripts.alrolio_spo;

public class DgimRoom_Controller : MonoBehaviour
{
    //////////////////////////////////////ИНИЦИАЛИЗАЦИЯ ВСЕГО///////////////////////////////////////////////////
    public static DgimRoom_Controller Instance { get; private set; }
    /// <summary>
    /// Instance is overwritten by whichever controller wakes last; Drag_Coins and
    /// Drag_Element_Kostum use it to reach halo2, halo4 and status_opened_dor.
    /// </summary>
    public void Awake()
    {
        Instance = this;
    }
    [SerializeField]
    public GameObject door1;

    [SerializeField]
    public GameObject door2;

    [SerializeField]
    public GameObject door3;

    [SerializeField]
    public GameObject coinContaner;

    [SerializeField]
    public GameObject blestochki;

    [SerializeField]
    public GameObject sundukContaner;

    [SerializeField]
    public GameObject Dgim;

    [SerializeField]
    public GameObject musCentrContaner;

    [SerializeField]
    public GameObject muzAlbom3;

    [SerializeField]
    public GameObject muzAlbomPirat;

    [SerializeField]
    public GameObject musCenterEff;

    [SerializeField]
    public GameObject kostyum2;

    [SerializeField]
    public GameObject dark;

    [SerializeField]
    public GameObject Sound_Controller;

    [SerializeField]
    public GameObject sundukCloseCaver;

    [SerializeField]
    public GameObject coin1;

    [SerializeField]
    public GameObject coin2;

    [SerializeField]
    public GameObject coin3;

    [SerializeField]
    public GameObject coin4;

    [SerializeField]
    public GameObject coin5;


    [SerializeField]
    public GameObject halo1;

    [SerializeField]
    public GameObject halo2;

    [SerializeField]
    public GameObject halo3;

    [SerializeField]
    public GameObject halo4;
  
    

    /// <summary>
    /// If_inactivity hints at the first entry not named "coin11", so array order decides which coin
    /// pulses.
    /// </summary>
    [SerializeField]
    public GameObject[] Mas_Coins;


    /// <summary>
    /// If_inactivity hints at the first entry not named "kostyum3F"; an entry named "kostyum1" gets
    /// larger pulse bounds.
    /// </summary>
    [SerializeField]
    public GameObject[] Mas_Cost_Elem;

    RaycastHit2D hit;

    bool status_door1 = true;
    bool status_door2 = true;
    bool status_door3 = true;

    /// <summary>
    /// Drag_Element_Kostum sets this false while kostyum2 is pressed or dragged and true on
    /// release; CloseDors(3) keeps door3 open until it is true.
    /// </summary>
    public bool status_opened_dor = true;
    bool door_left_up = true;
    public bool door_right_down = true;
    bool scale_Grow = true;
    bool halo_ON = true;
    bool status_Click_door1 = true;
    /// <summary>
    /// Gates the halo blink; every press clears it, and it is set again only when door3 closes or
    /// the chest closes while kostyum2 is still active.
    /// </summary>
    bool merc = true;
    /// <summary>
    /// Upper and lower localScale.x bounds of the hint pulse; If_inactivity switches them to 2.5
    /// and 2.2232223 for kostyum1 and back to 1.2 and 1.0 otherwise.
    /// </summary>
    float locScale_Up = 1.2f;
    float locScale_Down = 1.0f;
    public int count_Added_Coins;
    public int count_Added_Costumer;


    /// <summary>
    /// Time of the last press; If_inactivity fires a hint when 6 s pass without one.
    /// </summary>
    private float m_Time_inac;
    /// <summary>
    /// Time of the last halo toggle, giving a 0.2 s step to the blink.
    /// </summary>
    private float m_Time_inac1;  

    GameObject object_for_scale;

    bool scale_Shrink = false;

    bool status_scale_obj = false;
    bool status_scale_halo = false;

    /// <summary>
    /// Stays true until Start_Quest fires once; the album cases act only when it is false.
    /// </summary>
    bool status_Method_Quest = true;


    int count_click_obg = 0;

    /// <summary>
    /// 0 until door1 is opened, then 1; If_inactivity uses it to pick halo1 or halo3 as the hint
    /// halo.
    /// </summary>
    int count_qusts = 0;

    GameObject halo_ver;

    /// <summary>
    /// Reset on each press and each time SleepOwl_On fires, so the reminder sound needs 15 s
    /// without a press.
    /// </summary>
    private static float m_Time = 0;
    bool status_Click_onDisk = true;
    /// <summary>
    /// Gates the scale pulse: set when door1 opens and when the chest animation ends, cleared by
    /// the correct album.
    /// </summary>
    bool coin_merc = false;
    private static Dictionary<string, int> go;

    //КОНЕЦ ИНИЦИАЛИЗАЦИИ //////////////////////////////////////ИНИЦИАЛИЗАЦИЯ ВСЕГО///////////////////////////////////////////////////

    // Start is called before the first frame update
    void Start()
    {      
        // Keeps the screen awake, since idle time is part of play here and hints wait for it.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        m_Time = Time.time;
        m_Time_inac = Time.time;

        //Выключаем коллайдер на костюме до открытия
        kostyum2.GetComponent<Collider2D>().enabled = false; 
     
        // Schedules sound step 1 one second after the scene starts.
        Start_oll_sounds_way(1, 1);
    }

    // Update is called once per frame
    void Update()
    {
        // A press first hides any shown hint halo and resets both idle timers, and clears
        // status_scale_obj and merc, so hints stop until the next idle period.
        if (Input.GetMouseButtonDown(0))
        {
            if (halo_ver != null) {

                halo_ver.SetActive(false);
            }

            m_Time_inac = Time.time;
            status_scale_obj = false;
            merc = false;
        
            m_Time = Time.time;

            // A zero direction makes the ray test only the point under the cursor, so hit gets the
            // collider at that spot.
            hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hit.collider != null)
            {

                switch (hit.collider.gameObject.name)
                {

                    case "door1":

                        // status_Click_door1 makes this a one-time action; afterwards count_qusts
                        // moves the hint to halo3 and coin_merc enables the coin pulse.
                        if (status_Click_door1) {

                            string[] s = new string[] {"J_door", "j_coins" };
                            AudioController.PlaySound(s);

                            status_door1 = false;
                            door1.GetComponent<Animator>().enabled = true;
                            door1.GetComponent<Animator>().Play("door1Anim");
                            coinContaner.GetComponent<Animator>().enabled = true;
                            // The coins' colliders are enabled only after the 1.5 s spill
                            // animation, and the door closes 5 s after opening.
                            StartCoroutine(Animation_Coin_Off());
                            StartCoroutine(CloseDors(1));
                            door_left_up = false;
                            //запускаем звуки комнаты
                            Start_oll_sounds_way(3, 0f);
                            merc = false;
                            count_qusts = 1;
                            status_Click_door1 = false;
                            coin_merc = true;
                        }

                        break;

                    // door2 has no one-time guard, so each click replays the opening and schedules
                    // another close 5 s later.
                    case "door2":
                        AudioController.PlaySound("J_door");

                        status_door2 = false;
                        door2.GetComponent<Animator>().enabled = true;
                        door2.GetComponent<Animator>().Play("door2Anim");
                        StartCoroutine(CloseDors(2));

                        break;

                    case "door3":
                        Debug.Log("Статус1  = " + status_opened_dor);
                        AudioController.PlaySound("J_door");

                        status_door3 = true;
                        door3.GetComponent<Animator>().enabled = true;
                        door3.GetComponent<Animator>().Play("door3Anim");
                        // kostyum2 can be dragged only while door3 is open; CloseDors(3) disables
                        // the collider again when it closes.
                        kostyum2.GetComponent<Collider2D>().enabled = true;

                        StartCoroutine(CloseDors(3));

                        merc = false;

                        break;

                    // Wrong albums only play the sad reaction for 1 s through Off_Sad; each album
                    // case needs the quest unlocked and status_Click_onDisk still true.
                    case "muzAlbom1":
                        if (!status_Method_Quest && status_Click_onDisk)
                        {

                            Debug.Log(" 1 вый альбом ");
                            Dgim.GetComponent<Animator>().SetInteger("sad", 1);
                            StartCoroutine(Off_Sad());
                        }

                     
                        break;

                    case "muzAlbom2":
                        if (!status_Method_Quest && status_Click_onDisk)
                        {
                            Debug.Log(" 2 вый альбом ");
                            Dgim.GetComponent<Animator>().SetInteger("sad", 1);
                            StartCoroutine(Off_Sad());
                        }
                        break;

                    // The correct album starts the background music, plays the disc and melody
                    // sounds and hides the disc for 2 s (Off_Albom brings it back).
                    case "muzAlbom3":
                        if (!status_Method_Quest && status_Click_onDisk)
                        {
                            GameObject.Find("BG_sound").GetComponent<BG_Sound>().Music_ON(true);

                            Debug.Log(" 3 вый альбом ");
                            Dgim.GetComponent<Animator>().SetInteger("joy", 1);
                            StartCoroutine(Off_Sad());

                            musCentrContaner.GetComponent<Animator>().enabled = true;

                            string[] s = new string[] {"j_disc", "j_melody" };

                            AudioController.PlaySound(s);

                            muzAlbom3.SetActive(false);
                            StartCoroutine(Off_Albom());
                            // Clearing status_Click_onDisk blocks every album case from here on,
                            // so the ending sequence runs once.
                            status_Click_onDisk = false;

                            //запускаем нужные звуки
                            Start_oll_sounds_way(6, 2f);

                            // Start_Dark leaves the scene after 9 s, so the steps above are the
                            // last interaction in the room.
                            StartCoroutine(Start_Dark());
                        

                            coin_merc = false;
                        }


                        break;

                    case "muzAlbom4":
                        if (!status_Method_Quest && status_Click_onDisk)
                        {
                            Debug.Log(" 4 вый альбом ");
                            Dgim.GetComponent<Animator>().SetInteger("sad", 1);
                            StartCoroutine(Off_Sad());
                        }
                        break;

                    case "muzAlbom5":
                        if (!status_Method_Quest && status_Click_onDisk)
                        {
                            Debug.Log(" 5 вый альбом ");
                            Dgim.GetComponent<Animator>().SetInteger("sad", 1);
                            StartCoroutine(Off_Sad());
                        }

                        break;


                }

            }
        }
        // These per-frame checks run whether or not a press happened this frame.
        Start_Quest();
        SleepOwl_On();
        If_inactivity();

        //Если статус активный - запускаем масштабирование игровых объектов
        if (status_scale_obj) {
            Start_Scale_GameObject();
        }
    }

    private void SleepOwl_On()
    {

        // Fires every 15 s without a press; the reminder plays only while door1 is still closed or
        // kostyum2 is still active.
        if (m_Time + 15 < Time.time)
        {
            m_Time = Time.time;
        
            if (door_left_up | kostyum2.activeSelf) {
            

                StartCoroutine(Start_oll_sounds(2, 0f));
            }

           
        }

    }

    /// <summary>
    /// Resets both sad and joy after 1 s, so any reaction returns the character to idle.
    /// </summary>
    IEnumerator Off_Sad()
    {
        yield return new WaitForSeconds(1f);
        Dgim.GetComponent<Animator>().SetInteger("sad", 0);
        Dgim.GetComponent<Animator>().SetInteger("joy", 0);
    }

    /// <summary>
    /// After 2 s stops the music centre animation, hides muzAlbomPirat and shows muzAlbom3 again.
    /// </summary>
    IEnumerator Off_Albom()
    {

        yield return new WaitForSeconds(2f);

        musCentrContaner.GetComponent<Animator>().enabled = false;
        muzAlbomPirat.SetActive(false);
        muzAlbom3.SetActive(true);

    }


    /// <summary>
    /// Each door closes 5 s after opening. For door3, while the costume is held the coroutine
    /// starts a fresh CloseDors(3) and ends, so the door is rechecked every 5 s until the piece is
    /// released; once closed, merc is set 1 s later if kostyum2 is still active.
    /// </summary>
    IEnumerator CloseDors(int nom_door)
    {

        yield return new WaitForSeconds(5.0f);

        switch (nom_door)
        {

            case 1:
                door1.GetComponent<Animator>().Play("door1AnimClose");
                AudioController.PlaySound("J_door");
                break;

            case 2:
                door2.GetComponent<Animator>().Play("door2AnimClose");
                AudioController.PlaySound("J_door");
                break;

            case 3:
                Debug.Log("Статус2  = " + status_opened_dor);

                if (status_opened_dor)
                {
                    kostyum2.GetComponent<Collider2D>().enabled = false;
                    door3.GetComponent<Animator>().Play("door3AnimClose");
                    AudioController.PlaySound("J_door");

                    yield return new WaitForSeconds(1f);

                    if (kostyum2.active)
                    {
                        merc = true;
                    }
                }
                else
                {

                    StartCoroutine(CloseDors(3));
                }

                break;



        }
    }


    /// <summary>
    /// Stops the spill animation, then enables the five coin colliders so coins can be grabbed only
    /// once they have landed.
    /// </summary>
    IEnumerator Animation_Coin_Off()
    {
        yield return new WaitForSeconds(1.5f);

        coinContaner.GetComponent<Animator>().enabled = false;
        coin1.GetComponent<Collider2D>().enabled = true;
        coin2.GetComponent<Collider2D>().enabled = true;
        coin3.GetComponent<Collider2D>().enabled = true;
        coin4.GetComponent<Collider2D>().enabled = true;
        coin5.GetComponent<Collider2D>().enabled = true;
    }

    /// <summary>
    /// Acts only when exactly 5 coins are counted: closes the chest and plays joy. Sound step 4
    /// follows 2 s later if fewer than 4 costume pieces are in, and the halo blink resumes if
    /// kostyum2 is still active.
    /// </summary>
    public void Close_Sunduk() {

        if (count_Added_Coins == 5)
        {

            StartCoroutine(Anim_Close_Sunduk());
            Dgim.GetComponent<Animator>().SetInteger("joy", 1);
            StartCoroutine(Off_Sad());

            if (count_Added_Costumer < 4)
            {

                StartCoroutine(Start_oll_sounds(4, 2f));

            }

            if (kostyum2.active)
            {
                merc = true;
            }
        }

    }

    /// <summary>
    /// Timeline: sparkles on at 0 s, coins-collected sound at 2 s, chest animation at 3 s, then at
    /// 4 s sparkles off and the scale pulse re-enabled.
    /// </summary>
    IEnumerator Anim_Close_Sunduk() {

        blestochki.SetActive(true);
        yield return new WaitForSeconds(2f);
        AudioController.PlaySound("j_coins_collected");
        yield return new WaitForSeconds(1f);

        sundukContaner.GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(1f);

        blestochki.SetActive(false);

        coin_merc = true;

      





    }

    /// <summary>
    /// Plays joy only when exactly 4 costume pieces are counted.
    /// </summary>
    public void On_Toy() {

        if (count_Added_Costumer == 4) {
            Dgim.GetComponent<Animator>().SetInteger("joy", 1);
            StartCoroutine(Off_Sad());
        }
    }

    /// <summary>
    /// Checked every frame but fires once, because status_Method_Quest is cleared on entry; this
    /// unlocks the albums, shows the music centre effect and plays sound step 5.
    /// </summary>
    void Start_Quest() {

        if (count_Added_Costumer == 4 && count_Added_Coins == 5 && status_Method_Quest) {
            Debug.Log("ЗАшел в метод");
            status_Method_Quest = false;
            musCenterEff.SetActive(true);
            StartCoroutine(Start_oll_sounds(5, 0f));
        }
    }

    /// <summary>
    /// After the sleep animation starts, the effect goes off at 6 s, the dark animator starts, and
    /// the scene switches at 9 s.
    /// </summary>
    IEnumerator Start_Dark() {

      
        Status_Start_Scene.Inst.status_Scenes_all[2] = false;
     
      
        Dgim.GetComponent<Animator>().SetInteger("slip", 1);

        yield return new WaitForSeconds(6f);

        musCenterEff.SetActive(false);

        dark.GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(3f);

        // Without braces only the music-off line depends on the setting; the scene switch below
        // always runs.
        if(GameSettings.IsMusicEnabled())
        GameObject.Find("BG_sound").GetComponent<BG_Sound>().Music_ON(false);
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen, SceneLoader.TransitionMethod.Default, -1f);

    }
    //Метод на выход из уровня
    public void Exit_Level()
    {
        // Plays the click sound, turns the background music off if music is enabled, and returns
        // to the start screen.
        ButtonClickSound.Instance.PlaySound();

        if (GameSettings.IsMusicEnabled())
            GameObject.Find("BG_sound").GetComponent<BG_Sound>().Music_ON(false);
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen, SceneLoader.TransitionMethod.Default, -1f);
    }

    //метод запуска воспроизведения звуков (nom_call_soun отвечает на НОМЕР ВЫЗВАНОГО метода, time - на время задержки)
    public void Start_oll_sounds_way(int nom_call_soun, float time)
    {
        // Public wrapper so other scripts can start the sound coroutine without owning it.
        StartCoroutine(Start_oll_sounds(nom_call_soun, time));
    }

    //метод запуска воспроизведения звуков (nom_call_soun отвечает на НОМЕР ВЫЗВАНОГО метода, time - на время задержки)
    IEnumerator Start_oll_sounds(int nom_call_soun, float time)
    {
        // Each step waits time seconds, then asks the Sounds_Controller_Spokki2 on
        // Sound_Controller for the "Dgim" set with the same number; numbers outside 1 to 6 do
        // nothing. Steps used here: 1 start, 2 reminder, 3 door1, 4 chest closed with costume
        // unfinished, 5 quest unlocked, 6 correct album.
        switch (nom_call_soun)
        {

            case 1:

                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dgim", 1);

                break;
            case 2:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dgim", 2);
                break;

            case 3:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dgim", 3);
                break;

            case 4:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dgim", 4);
                break;

            case 5:

                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dgim", 5);

                break;

            case 6:

                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dgim", 6);
                break;


        }

    }

    //Метод на  выборку ближайшего элемента при долгом неактивном нажатии
    void If_inactivity()
    {

        // Runs every 6 s without a press; it only picks targets and sets status_scale_obj. If no
        // array entry passes its name test, object_for_scale keeps its previous value.
        if (m_Time_inac + 6 < Time.time)
        {
            m_Time_inac = Time.time;

            if (count_qusts == 0) {

                halo_ver = halo1;
            }
            if (count_qusts == 1)
            {
                halo_ver = halo3;
            }

            // Coins are hinted until all 5 are counted, then costume pieces.
            if (count_Added_Coins < 5)
            {

                for (int t = 0; t < Mas_Coins.Length; t++)
                {

                    if (Mas_Coins[t].name != "coin11")
                    {
                        object_for_scale = Mas_Coins[t];

                        break;
                    }
                }

            }
            else
            {

                for (int t = 0; t < Mas_Cost_Elem.Length; t++)
                {

                    if (Mas_Cost_Elem[t].name != "kostyum3F")
                    {
                        object_for_scale = Mas_Cost_Elem[t];


                        if (object_for_scale.name == "kostyum1")
                        {
                            locScale_Up = 2.5f;
                            locScale_Down = 2.2232223f;
                        }
                        else {
                            locScale_Up = 1.2f;
                            locScale_Down = 1.0f;
                        }

                        break;
                    }
                }
            }

            status_scale_obj = true;


        }

    }

    //Вызов масштабирования объектов
    void Start_Scale_GameObject()
    {
        // With merc set, the halo flips every 0.2 s, a full on/off cycle of 0.4 s.
        if (m_Time_inac1 + 0.2f < Time.time && merc)
        {
            m_Time_inac1 = Time.time;

            if (halo_ON)
            {
                if (halo_ver != null) {
                    halo_ver.SetActive(true);
                }
                

                halo_ON = false;
            }
            else
            {
                if(halo_ver != null){
                    halo_ver.SetActive(false);

                }
               

                halo_ON = true;
            }



        }

        // Scale grows by 0.008 per frame up to locScale_Up, then shrinks back to locScale_Down;
        // for 1.0 to 1.2 that is 25 frames each way, so the pulse speed depends on frame rate.
        if (coin_merc) {

            if (object_for_scale.transform.localScale.x < locScale_Up && scale_Grow)
            {
                object_for_scale.transform.localScale = object_for_scale.transform.localScale + new Vector3(0.008f, 0.008f, 0);


            }
            else
            {
                scale_Grow = false;
                scale_Shrink = true;
            }

            if (object_for_scale.transform.localScale.x > locScale_Down && scale_Shrink)
            {
                object_for_scale.transform.localScale = object_for_scale.transform.localScale - new Vector3(0.008f, 0.008f, 0);


            }
            else
            {
                scale_Grow = true;
                scale_Shrink = false;
            }


        }



    }



}
