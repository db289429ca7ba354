/*
 * Runs the room scene in one of three stages taken from the shared status_Level: stage 0 gives
 * access to the window object, stage 1 to albumSmall, and stage 2 to the envelopes. Start sets up
 * colliders, animator values and an opening sound for the stage. Update then handles clicks by
 * raycasting at the pointer and dispatching on the hit object's name. After 6 seconds without a
 * click a reminder starts: a blinking halo in stages 0 and 1, or a pulsing envelope in stage 2.
 * ImagesStar_Collider reports each delivered envelope through Instance, and after the third one
 * Exit plays the leaving sequence and returns to the start screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DedushkaRoom_Controller : MonoBehaviour
{
    //********************* Button ***********************************
    [SerializeField] public GameObject planet1;
    /// <summary>
    /// Update matches clicks by comparing the hit GameObject's name with "planet1" to "planet5",
    /// "window" and "albumSmall". Renaming those objects in the scene stops their clicks from being
    /// handled.
    /// </summary>
    [SerializeField] public GameObject planet2;
    [SerializeField] public GameObject planet3;
    [SerializeField] public GameObject planet4;
    [SerializeField] public GameObject planet5;
    [SerializeField] public GameObject dedushkaGippo;
    [SerializeField] public GameObject albumSmall;
    [SerializeField] public GameObject Ruka_1;
    [SerializeField] public GameObject imagesStar1;
    [SerializeField] public GameObject imagesStar2;
    [SerializeField] public GameObject imagesStar3;
    [SerializeField] public GameObject window;
    [SerializeField] public GameObject tumba;
    [SerializeField] public GameObject Sound_Controller;
    [SerializeField] public GameObject KonwertRadPack;
    [SerializeField] public GameObject KonwertGreenPack;
    [SerializeField] public GameObject KonwertBluePack;
    [SerializeField] public GameObject dark;
    [SerializeField] public GameObject halo_1;
    [SerializeField] public GameObject halo_2;
    //********************** Raycast *********************************
    RaycastHit2D hit;
    //********************** Global variables ***********************
    [SerializeField] public GameObject[] Mas_konwerts;
    /// <summary>
    /// Stage of the sequence in This_Star. It advances 0, 1, 2, 3, one step per call.
    /// </summary>
    int count_this_star = 0;
    /// <summary>
    /// ImagesStar_Collider increments this once per delivered envelope. Exit_GrP starts the exit
    /// only when it equals exactly 3.
    /// </summary>
    public int count_Sended_Massages = 0;
    /// <summary>
    /// Exit sets this. From then on Update hides the halo and moves dedushkaGippo every frame.
    /// </summary>
    bool Move_GrP = false;
    /// <summary>
    /// This_Star sets this to true and checks it again 0.1 s later. A false written in that gap
    /// cancels the follow-up clip.
    /// </summary>
    public bool flag_sound = true;
    /// <summary>
    /// The halo that Action_Hallo toggles. If_inactivity chooses it, and Halo_ON_or_OFF forces it
    /// to halo_2.
    /// </summary>
    public GameObject halo_ver;
    /// <summary>
    /// While this is true, Action_Hallo keeps blinking halo_ver.
    /// </summary>
    bool merc1 = false;
    bool a = true;
    /// <summary>
    /// Direction of the next blink toggle: true means the halo is shown next.
    /// </summary>
    bool halo_ON = true;
    bool b;
    /// <summary>
    /// Start_Scale_GameObject changes the scale only while this is true. If_inactivity sets it
    /// whenever it picks an envelope.
    /// </summary>
    public bool coin_merc = true;
    bool status_scale_obj = false;
    /// <summary>
    /// m_Time_inac is the time of the last click or reminder, measured against the 6 s limit.
    /// m_Time_inac1 is the time of the last halo toggle.
    /// </summary>
    float m_Time_inac = 0, m_Time_inac1 = 0;
    GameObject object_for_scale;
    /// <summary>
    /// Bounds of the pulse: the envelope grows past 1.1, then shrinks back to 1.0 or below.
    /// </summary>
    float Skale_UP = 1.1f;
    float Skale_DUWN = 1.0f;

    /***********************************************************/
    public static DedushkaRoom_Controller Instance { get; private set; }

    public void Awake()
    {
        Instance = this;
    }
    //****************************************************
    void Start()
    {
        // Keeps the device screen from sleeping while the player is idle in this scene.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Starting the inactivity clock here delays the first reminder until 6 s after the scene
        // starts.
        m_Time_inac = Time.time; // инициализация времени 

        // Stage 1 plays sound 12 after 1 s. With the window collider disabled, raycasts can no
        // longer hit the window in this stage.
        if (Assets.All_Scripts.alrolio_spo.DedushkaRoom_StatusScene.Inst.status_Level == 1)
        {
            Start_oll_sounds_way(12, 1f);
            dedushkaGippo.GetComponent<Animator>().SetInteger("set_albom", 1); 
            // Даем доступ к альбому
            albumSmall.GetComponent<Collider2D>().enabled = true;
            // Выключаем доступ к смотровому окну
            window.GetComponent<Collider2D>().enabled = false;
        }
        // Stage 2 plays sound 15 after 1 s and starts Get_Konvert, which unlocks the envelopes
        // about 3 s later.
        if (Assets.All_Scripts.alrolio_spo.DedushkaRoom_StatusScene.Inst.status_Level == 2)
        {
            Start_oll_sounds_way(15, 1f);
            //*************** Запускаем анимацию усадки старика ******************

            dedushkaGippo.GetComponent<Animator>().SetInteger("set_albom", 2);
            Ruka_1.GetComponent<Collider2D>().enabled = true;
            window.GetComponent<Collider2D>().enabled = false;
            StartCoroutine(Get_Konvert());
        }
        // Stage 0 only plays sound 1 after 1 s. Any other status_Level value sets nothing up.
        if(Assets.All_Scripts.alrolio_spo.DedushkaRoom_StatusScene.Inst.status_Level == 0)
        {
            // Стартуем звуки
            Start_oll_sounds_way(1, 1f);
        }
    }

    void Update()
    {
        // A press counts as activity: it restarts the 6 s clock and stops any envelope pulse. It
        // also sets merc1, so Action_Hallo toggles whatever halo_ver holds, which is nothing while
        // halo_ver is null.
        if(Input.GetMouseButtonDown(0))
        {
            merc1 = true;
            m_Time_inac = Time.time;
            status_scale_obj = false;
            // A zero-length ray from the pointer's world position returns the 2D collider under
            // the pointer, if any. Only objects with an enabled Collider2D can be hit.
            hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if(hit.collider != null)
            {
                switch(hit.collider.gameObject.name)
                {
                    // Each planet sets its animator's start_anim_fan to 1. On_Fan_Elem puts it
                    // back to 0 one second later.
                    case "planet1":
                        Debug.Log("ПОПАЛ НА 1 вый фан");
                        planet1.GetComponent<Animator>().SetInteger("start_anim_fan", 1);
                        StartCoroutine(On_Fan_Elem(1));
                        break;
                    case "planet2":
                        planet2.GetComponent<Animator>().SetInteger("start_anim_fan", 1);
                        StartCoroutine(On_Fan_Elem(2));
                        break;
                    case "planet3":
                        planet3.GetComponent<Animator>().SetInteger("start_anim_fan", 1);
                        StartCoroutine(On_Fan_Elem(3));
                        break;
                    case "planet4":
                        planet4.GetComponent<Animator>().SetInteger("start_anim_fan", 1);
                        StartCoroutine(On_Fan_Elem(4));
                        break;
                    case "planet5":
                        planet5.GetComponent<Animator>().SetInteger("start_anim_fan", 1);
                        StartCoroutine(On_Fan_Elem(5));
                        break;
                    // The window loads the sky game only in stage 0. In other stages the click has
                    // no effect.
                    case "window":
                        Debug.Log("Попал на окно");
                        if(Assets.All_Scripts.alrolio_spo.DedushkaRoom_StatusScene.Inst.status_Level == 0)
                        {
                            SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.dedushkaSkyGame);
                        }
                        break;
                    // The album loads the paint game whenever its collider is hit. Start enables
                    // that collider in stage 1.
                    case "albumSmall":
                        Debug.Log("Попал на альбом");
                        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.dedushkaPaintGame);
                        break;
                }
            }
        }
        // During the exit walk the halo is hidden every frame. The character moves along its local
        // left at 3 units per second while its world x stays below 10.
        if(Move_GrP)
        {
            Halo_ON_or_OFF(false);
            if (dedushkaGippo.transform.position.x < 10f)
            {
                dedushkaGippo.transform.Translate(Vector3.left * 3f*Time.deltaTime);
            }
        }
        // The inactivity check runs first, so a pulse it starts is applied in the same frame. The
        // halo toggle runs last.
        If_inactivity();
        // A click clears status_scale_obj, which leaves the envelope at whatever scale it had
        // reached.
        if(status_scale_obj)
        {
            Start_Scale_GameObject(); 
        }
        Action_Hallo();

    }
    //*************************** корутины **********************************
    IEnumerator On_Fan_Elem(int pos)
    {
        // Waits 1 s, then resets the fan parameter of the planet numbered pos. A pos outside 1 to
        // 5 ends at once without waiting.
        switch(pos)
        {
            case 1:
                yield return new WaitForSeconds(1.0f);
                planet1.GetComponent<Animator>().SetInteger("start_anim_fan", 0);
                break;
            case 2:
                yield return new WaitForSeconds(1.0f);
                planet2.GetComponent<Animator>().SetInteger("start_anim_fan", 0);
                break;
            case 3:
                yield return new WaitForSeconds(1.0f);
                planet3.GetComponent<Animator>().SetInteger("start_anim_fan", 0);
                break;
            case 4:
                yield return new WaitForSeconds(1.0f);
                planet4.GetComponent<Animator>().SetInteger("start_anim_fan", 0);
                break;
            case 5:
                yield return new WaitForSeconds(1.0f);
                planet5.GetComponent<Animator>().SetInteger("start_anim_fan", 0);
                break;
        }
    }

    /// <summary>
    /// Plays the envelope sound 2 s after a stage-2 start and runs the tumba animator for 1 s
    /// before disabling it. It then enables the three envelope colliders, which Drag_Konverts needs
    /// before its mouse callbacks can fire.
    /// </summary>
    IEnumerator Get_Konvert()
    {
        yield return new WaitForSeconds(2f);
        AudioController.PlaySound("gp_show_envelopes");
        tumba.GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(1f);
        tumba.GetComponent<Animator>().enabled = false;
        KonwertRadPack.GetComponent<Collider2D>().enabled = true;
        KonwertGreenPack.GetComponent<Collider2D>().enabled = true;
        KonwertBluePack.GetComponent<Collider2D>().enabled = true;
    }
    /// <summary>
    /// Called after each delivery. It starts Exit only at exactly 3, so a count of 4 would not
    /// start it again.
    /// </summary>
    public void Exit_GrP()
    {
        if (count_Sended_Massages == 3)
        {
            StartCoroutine(Exit());
        }
    }
    /// <summary>
    /// Sets set_albom to 3 after 1 s, starts the walk 2.03 s later, and runs the dark animator
    /// after another 2 s. It then waits Get_residue_track seconds and loads the start screen, about
    /// 5.03 s plus that value in all. status_Scenes_all[6] is cleared both at the start and before
    /// the final wait.
    /// </summary>
    IEnumerator Exit()
    {
        Assets.All_Scripts.alrolio_spo.Status_Start_Scene.Inst.status_Scenes_all[6] = false;
        yield return new WaitForSeconds(1f);
        dedushkaGippo.GetComponent<Animator>().SetInteger("set_albom", 3);
        yield return new WaitForSeconds(2.03f);
        Move_GrP = true;
        yield return new WaitForSeconds(2.0f);
        dark.GetComponent<Animator>().enabled = true;
        Assets.All_Scripts.alrolio_spo.Status_Start_Scene.Inst.status_Scenes_all[6] = false;
        yield return new WaitForSeconds(Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().Get_residue_track());
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen);
    }
    //******************************** for buttons **************************
    public void Exit_Level()
    {
        // Button handler. Resetting status_Level to 0 makes the next load of this scene start in
        // stage 0.
        ButtonClickSound.Instance.PlaySound();
        Assets.All_Scripts.alrolio_spo.DedushkaRoom_StatusScene.Inst.status_Level = 0;
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen);
    }
    //******************* This_Star ************************
    public void Start_This_Star()
    {
        // Starting the coroutine here ties it to this controller rather than to the caller.
        StartCoroutine(This_Star());
    }
    /// <summary>
    /// Stages are tested from 2 down to 0, so each call advances exactly one step. Tested upward, a
    /// call starting at 0 would fall through all three stages. Each stage starts sound 16 at once,
    /// then 0.1 s later queues its clip (17, 18 or 19) to start after Get_residue_track seconds.
    /// For example, with the count at 1, sound 18 is queued and the count becomes 2; the test for 0
    /// then fails. At 3, further calls do nothing.
    /// </summary>
    public IEnumerator This_Star()
    {
        if(count_this_star == 2)
        {
            Start_oll_sounds_way(16, 0f);
            flag_sound = true;
            yield return new WaitForSeconds(0.1f);
            if(flag_sound == true)
            {
                Start_oll_sounds_way(19, Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().Get_residue_track());
            }
            count_this_star = 3;
            yield return new WaitForSeconds(2.0f);
            // The last stage also queues sound 20, 2 s later, with Get_residue_track read at that
            // moment.
            Start_oll_sounds_way(20, Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().Get_residue_track());
        }
        if (count_this_star == 1)
        {
            Start_oll_sounds_way(16, 0f);
            flag_sound = true;
            yield return new WaitForSeconds(0.1f);
            if (flag_sound == true)
            {
                Start_oll_sounds_way(18, Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().Get_residue_track());
            }
            count_this_star = 2;
        }
        if (count_this_star == 0)
        {
            Start_oll_sounds_way(16, 0f);
            flag_sound = true;
            yield return new WaitForSeconds(0.1f);
            if (flag_sound == true)
            {
                Start_oll_sounds_way(17, Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().Get_residue_track());
            }
            count_this_star = 1;
        }
    }
    //********************************* Start calls sounds ********************************
    public void Start_oll_sounds_way(int nom_call_soun, float time)
    {
        // Entry point for queueing a sound: number nom_call_soun goes to Sounds_Controller_Spokki2
        // under scene "Dedushka" after time seconds.
        StartCoroutine(Start_oll_sounds(nom_call_soun, time));
    }
    IEnumerator Start_oll_sounds(int nom_call_soun, float time)
    {
        // Every case waits time seconds and then starts the sound with its own number. Numbers
        // outside 1 to 20 neither wait nor play.
        switch (nom_call_soun)
        {
            case 1:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 1);
                break;
            case 2:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 2);
                break;
            case 3:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 3);
                break;
            case 4:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 4);
                break;
            case 5:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 5);
                break;
            case 6:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 6);
                break;
            case 7:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 7);
                break;
            case 8:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 8);
                break;
            case 9:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 9);
                break;
            case 10:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 10);
                break;
            case 11:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 11);
                break;
            case 12:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 12);
                break;
            case 13:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 13);
                break;
            case 14:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 14);
                break;
            case 15:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 15);
                break;
            case 16:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 16);
                break;
            case 17:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 17);
                break;
            case 18:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 18);
                break;
            case 19:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 19);
                break;
            case 20:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Dedushka", 20);
                break;
        }

    }
    //************************* При бездействии игрока в сцене **********************

    void If_inactivity()
    {
        // Restarting its own clock makes reminders repeat every 6 s until the next click.
        if (m_Time_inac + 6f < Time.time)
        {
            m_Time_inac = Time.time;
            // Stage 0 blinks halo_1 and stage 1 blinks halo_2, both through Action_Hallo.
            if(Assets.All_Scripts.alrolio_spo.DedushkaRoom_StatusScene.Inst.status_Level == 0)
            {
                halo_ver = halo_1;
                merc1 = true;
            }
            if(Assets.All_Scripts.alrolio_spo.DedushkaRoom_StatusScene.Inst.status_Level == 1)
            {
                halo_ver = halo_2;
                merc1 = true;
            }
            if(Assets.All_Scripts.alrolio_spo.DedushkaRoom_StatusScene.Inst.status_Level == 2)
            {
                // Stage 2 pulses the first Mas_konwerts entry whose name is not imagesStar1.
                // ImagesStar_Collider writes imageStar1 into slots 0, 1 and 2 as envelopes arrive.
                // So, if imageStar1's object carries that name, after a blue delivery slot 1 is
                // picked. Once all three slots are marked, nothing is chosen.
                for(int i = 0; i < Mas_konwerts.Length; i++)
                {
                    if(Mas_konwerts[i].name != "imagesStar1")
                    {
                        Debug.Log("ИМя обекта  - " + Mas_konwerts[i]);
                        object_for_scale = Mas_konwerts[i];
                        status_scale_obj = true;
                        coin_merc = true;
                        break;
                    }
                }
            }
        }
    }
    //***************************** Halo ON or OFF ********************************

    public void Halo_ON_or_OFF(bool stat)
    {
        // Always retargets blinking to halo_2. While an envelope pulse is active the blinking
        // continues; otherwise it stops and halo_2 is hidden.
        halo_ver = halo_2;
        if (status_scale_obj)
        {
            merc1 = true;
        }
        else
        {
            merc1 = false;
            halo_ver.SetActive(false);
        }
    }

    /// <summary>
    /// Toggles halo_ver at most every 0.2 s while merc1 is set, which gives a 0.4 s on-off cycle.
    /// The null checks cover the time before any halo is chosen; halo_ON still flips during it.
    /// </summary>
    void Action_Hallo()
    {
        if(m_Time_inac1 + 0.2f < Time.time && merc1 == true)
        {
            m_Time_inac1 = Time.time;
            if (halo_ON == true)
            {
                if (halo_ver != null)
                {
                    halo_ver.SetActive(true);
                }
                halo_ON = false;
            }
            else
            {
                if (halo_ver != null)
                {
                    halo_ver.SetActive(false);
                }
                halo_ON = true;
            }
        }
    }
    //********************************** Scale GameObject **********************************
    void Start_Scale_GameObject()
    {
        // Changes the scale by 0.008 per frame, so the pulse speed depends on frame rate. a is
        // true while growing and false while shrinking, and b is set just before the shrink test.
        // From 1.0 it takes 13 frames to pass 1.1, reaching 1.104. It then shrinks to 1.0 or below
        // before a flips back to growing.
        if (coin_merc == true)
        {
            if(object_for_scale != null)
            {
                if (object_for_scale.transform.localScale.x < Skale_UP && a == true)
                {
                    object_for_scale.transform.localScale += new Vector3(0.008f, 0.008f, 0f);
                }
                else
                {
                    a = false;
                    b = true;
                    if (object_for_scale.transform.localScale.x > Skale_DUWN && b == true)
                    {
                        object_for_scale.transform.localScale -= new Vector3(0.008f, 0.008f, 0f);
                    }
                    else
                    {
                        a = true;
                        b = false;
                    }
                }

            }
        }
    }
}
