/*
 * Controls a laundry scene with this flow: five items into the washer, tap the door, press the
 * button, wait for the wash, unload, then the character leaves and the start screen loads.
 * count_Added_objects gates the early steps. At 5 the door tap counts; closing the door raises it
 * to 6 and arms the button. The button starts the animation, the staggered bubbles and a 15-second
 * timer. When the timer runs out, the wash stops, bubbles stop recycling and the clean clothes
 * become clickable. Once count_Razves_V reaches 5, Mama_Exit runs the exit sequence. On top of
 * this, a click-reset idle timer replays voice hints every 15 seconds and, after 5 seconds, pulses
 * a clothing item or blinks a halo.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Assets.All_Scripts.alrolio_spo;


public class MamaDgosiRoom_Controller : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every instance and outlives scene reloads. It is set only when
    /// the wash button is pressed, and Stop_Wash measures 15 seconds from it.
    /// </summary>
    public static float m_Time = 0;
    [SerializeField]
    public GameObject nasok2Stiralka;
    [SerializeField]
    public GameObject nasok1Stiralka;
    [SerializeField]
    public GameObject skirtStiralka;
    [SerializeField]
    public GameObject t_shirtStiralka;
    [SerializeField]
    public GameObject pansStiralka;
    [SerializeField]
    public GameObject dark;
    [SerializeField]
    public GameObject stiralkaBase;
    [SerializeField]
    public GameObject bubble;
    [SerializeField]
    public GameObject pansClean;
    [SerializeField]
    public GameObject t_shirtClean;
    [SerializeField]
    public GameObject skirtClean;
    [SerializeField]
    public GameObject nosok1_2Clean;
    [SerializeField]
    public GameObject nosok1_2_1;
    [SerializeField]
    public GameObject mamaDgosi;
    [SerializeField]
    public GameObject readyClean_1;
    [SerializeField]
    public GameObject readyClean_2;
    [SerializeField]
    public GameObject readyClean_3;
    [SerializeField]
    public GameObject readyClean_4;
    [SerializeField]
    public GameObject readyClean_5;
    [SerializeField]
    public GameObject stirkaCaverOpen;
    [SerializeField]
    public GameObject btnStirka;
    [SerializeField]
    public GameObject Sound_Controller;
    [SerializeField]
    public GameObject halo_2;
    [SerializeField]
    public GameObject halo_3;
    [SerializeField]
    public GameObject presOn1;
    [SerializeField]
    public GameObject presOn2;

    [SerializeField]
    public GameObject[] All_clothing;

    /// <summary>
    /// Set in Awake, so Fly_bubbles and Mercanie_halo_2 can read it from their own Update after
    /// scene load.
    /// </summary>
    public static MamaDgosiRoom_Controller Instance { get; private set; }
    RaycastHit2D hit;
    bool a = true;
    bool merc = true;
    bool halo_ON = true;
    /// <summary>
    /// This class only reads the count and raises it from 5 to 6 when the door closes. That step
    /// makes the door and five-item checks false from then on.
    /// </summary>
    public int count_Added_objects = 0;
    bool status_door_Close;
    bool status_Button = false;
    bool status_Caver_Close;
    /// <summary>
    /// When true, the idle pulse scales the chosen clothing item. When false (and merc is true),
    /// the idle pulse blinks the halo instead. It turns false when the count reaches 5, and true
    /// again 10 seconds after hint 6.
    /// </summary>
    bool coin_merc = true; 
    bool Move_Mama;
    bool status_Time_Wash;
    /// <summary>
    /// Read by every Fly_bubbles each frame. Stop_Wash clears it, which turns top-of-screen
    /// recycling into destruction.
    /// </summary>
    public bool status_bubble_Visible = true;
    public int count_Razves_V = 0;
    float locScale_Up = 1.1f;
    float locScale_Down = 1f;
    /// <summary>
    /// Time of the last click or hint, also static. SleepOwl_On replays a hint when 15 seconds pass
    /// without a reset.
    /// </summary>
    public static float m_Time2 = 0;
    bool b = false;
    bool close_stiralka_sound = true;
    bool status_scale_obj;
    float m_Time_inac;
    float m_Time_inac1;
    GameObject halo_ver;
    bool status_dverka = true;
    GameObject object_for_scale;
    bool Last_hole = false;

    public void Awake()
    {
        Instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        // Stops the device screen from dimming during the scene.
        Screen.sleepTimeout = (int)SleepTimeout.NeverSleep;
        // All_clothing must hold at least one element, or this throws and the rest of Start does
        // not run.
        object_for_scale = All_clothing[0];
        nasok2Stiralka.SetActive(false);
        nasok1Stiralka.SetActive(false);
        skirtStiralka.SetActive(false);
        t_shirtStiralka.SetActive(false);
        pansStiralka.SetActive(false);
        // Plays voice hint 1 one second after load.
        Start_oll_sounds_way(1, 1f);
        m_Time2 = Time.time;

    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetMouseButtonDown(0))

        {
            // Any tap cancels the idle pulse and hides both halos. It also restarts both idle
            // timers, so hints and pulsing wait a full 5 or 15 seconds again.
            status_scale_obj = false;
            m_Time_inac = Time.time;
            halo_2.SetActive(false);
            halo_3.SetActive(false);
            m_Time2 = Time.time;
            // A zero-direction raycast from the touch point returns the 2D collider directly under
            // it, if any.
            hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hit.collider != null)
            {

                switch (hit.collider.gameObject.name)
                {
                    case "stiralkaCaverOpen":
                        // The door tap counts only when exactly five items are in; halo_ver is set
                        // only once If_inactivity has run.
                        if (count_Added_objects == 5)
                        {
                            if (halo_ver != null)
                                halo_ver.SetActive(false);
                            merc = false;
                            Debug.Log("Попал на дверку");
                            Close_Door_InStiralka();
                            // Disabling the door's own collider, together with the count moving to
                            // 6, stops a second tap from closing it again.
                            hit.collider.gameObject.GetComponent<Collider2D>().enabled = false;
                            Start_oll_sounds_way(4, 1.5f);
                        }
                        break;
                    case "btnStiralka":
                        // status_Button is true only between the door closing and the first
                        // accepted press. Earlier or later presses just play the negative
                        // reaction.
                        if (status_Button)
                        {
                            AudioController.PlaySound("push_button");
                            AudioController.PlaySound("st_in");
                            AudioController.Get_residue_track("st_in", true);
                            hit.collider.gameObject.GetComponent<CircleCollider2D>().enabled = false;
                            status_Button = false;
                            stiralkaBase.GetComponent<Animator>().SetInteger("Start_stirka", 1);
                            StartCoroutine(Create_many_bubbles());
                            // Setting status_Time_Wash makes Update call Stop_Wash each frame from
                            // now until the 15 seconds are up.
                            status_Time_Wash = true;
                            m_Time = Time.time;
                            Start_React_Right(true);

                        }
                        else
                        {
                            Start_React_Right(false);
                        }
                        break;
                    case "stiralkaCaverClose":
                        if (status_Caver_Close)
                        {
                            Debug.Log("попал на позицыю извлекания вещей из машинки");

                        }
                        break;
                }
            }
        }


        // Moves right at 3 units per second whenever x is above -10. This runs from the start of
        // the walk until the scene switches.
        if (Move_Mama)
        {
            if (mamaDgosi.transform.position.x > -10f)
            {
                mamaDgosi.transform.Translate(Vector3.right * 3f * Time.deltaTime);
            }
        }
        if (status_Time_Wash)
        {
            Stop_Wash();
        }
        SleepOwl_On();
        // close_stiralka_sound makes this fire once. Clearing coin_merc here switches the idle
        // pulse from scaling clothes to blinking the door halo.
        if (count_Added_objects == 5 && close_stiralka_sound)
        {
            StartCoroutine(Start_oll_sounds(3, 1f));
            close_stiralka_sound = false;
            Debug.Log("---- CLOSE ---");
            coin_merc = false;

        }
        // Runs every frame after the click handling. A click in this frame has already reset
        // m_Time_inac, so the 5-second check fails.
        If_inactivity();
        if (status_scale_obj)
        {
            Start_Scale_GameObject();
        }

    }

    void SleepOwl_On()
    {
        // Uses the count to choose a hint: hint 2 while items are still missing, hint 3 when all
        // five are in but the door is still open. Once the count reaches 6, neither case plays.
        if (m_Time2 + 15f < Time.time)
        {
            m_Time2 = Time.time;
            if (count_Added_objects < 5)
            {
                StartCoroutine(Start_oll_sounds(2, 0f));
            }
            if (count_Added_objects == 5 && !close_stiralka_sound)
            {
                StartCoroutine(Start_oll_sounds(3, 0f));
            }

        }

    }

    /// <summary>
    /// Public and self-guarded. With the count at 5 it closes the door and arms the button. In any
    /// other state it only plays the negative reaction.
    /// </summary>
    public void Close_Door_InStiralka()
    {
        if(count_Added_objects == 5)
        {
            count_Added_objects++;
            stiralkaBase.GetComponent<Animator>().SetInteger("close_door", 1);
            status_Button = true;
            Start_React_Right(true);
        }
        else
        {
            Start_React_Right(false);
        }
    }

    /// <summary>
    /// Starts the scene's own bubble object, then adds nine clones at 0.8-second intervals, giving
    /// 10 bubbles over 7.2 seconds. Hint 5 is scheduled 3 seconds in.
    /// </summary>
    IEnumerator Create_many_bubbles()
    {
        Start_oll_sounds_way(5, 3f);
        bubble.GetComponent<Fly_bubbles>().Start_Action();
        yield return new WaitForSeconds(0.8f);
        GameObject onPart = Instantiate(bubble);
        onPart.GetComponent<Fly_bubbles>().Start_Action();
        yield return new WaitForSeconds(0.8f);
        GameObject onPart1 = Instantiate(bubble);
        onPart1.GetComponent<Fly_bubbles>().Start_Action();
        yield return new WaitForSeconds(0.8f);
        GameObject onPart2 = Instantiate(bubble);
        onPart2.GetComponent<Fly_bubbles>().Start_Action();
        yield return new WaitForSeconds(0.8f);
        GameObject onPart3 = Instantiate(bubble);
        onPart3.GetComponent<Fly_bubbles>().Start_Action();
        yield return new WaitForSeconds(0.8f);
        GameObject onPart4 = Instantiate(bubble);
        onPart4.GetComponent<Fly_bubbles>().Start_Action();
        yield return new WaitForSeconds(0.8f);
        GameObject onPart6 = Instantiate(bubble);
        onPart6.GetComponent<Fly_bubbles>().Start_Action();
        yield return new WaitForSeconds(0.8f);
        GameObject onPart7 = Instantiate(bubble);
        onPart7.GetComponent<Fly_bubbles>().Start_Action();
        yield return new WaitForSeconds(0.8f);
        GameObject onPart8 = Instantiate(bubble);
        onPart8.GetComponent<Fly_bubbles>().Start_Action();
        yield return new WaitForSeconds(0.8f);
        GameObject onPart9 = Instantiate(bubble);
        onPart9.GetComponent<Fly_bubbles>().Start_Action();



    }

    void Stop_Wash()
    {
        // Example: if the button is pressed at Time.time 20, this fires on the first frame after
        // 35. Clearing status_Time_Wash inside stops later calls.
        if(m_Time + 15f < Time.time)
        {
            status_bubble_Visible = false;
            status_Time_Wash = false;
            stiralkaBase.GetComponent<Animator>().SetInteger("stirka_end", 1);
            AudioController.EnableMusic(false);
            AudioController.Get_residue_track("st_in", false);
            AudioController.PlaySound("st_out");
            stiralkaBase.GetComponent<CircleCollider2D>().enabled = false;
            status_Caver_Close = true;
            // The clean clothes appear and become clickable 3 seconds after the end animation is
            // triggered.
            Invoke("Visible_V_true", 3f);
        }
    }

    void Visible_V_true()
    {
        pansClean.SetActive(true);
        t_shirtClean.SetActive(true);
        skirtClean.SetActive(true);
        nosok1_2Clean.SetActive(true);
        nosok1_2_1.SetActive(true);
        readyClean_1.GetComponent<BoxCollider2D>().enabled = true;
        readyClean_2.GetComponent<BoxCollider2D>().enabled = true;
        readyClean_3.GetComponent<BoxCollider2D>().enabled = true;
        readyClean_4.GetComponent<BoxCollider2D>().enabled = true;
        readyClean_5.GetComponent<BoxCollider2D>().enabled = true;
        // Hint 6 also schedules hint 7 for 10 seconds later, and after its own 10-second wait it
        // re-enables the clothes pulse.
        Start_oll_sounds_way(6, 0f);

    }

    public void Mama_Exit()
    {
        
        // Acts only when exactly five items have been unloaded. Any other value does nothing.
        if(count_Razves_V == 5)
        {
            stirkaCaverOpen.GetComponent<Collider2D>().enabled = false;
            btnStirka.GetComponent<Collider2D>().enabled = false;
            StartCoroutine(Start_walk_Mama());

            // Clearing Last_hole stops the halo blinking that ON_Merc_halo_in_stiralka enabled.
            Last_hole = false;
        }
    }

    /// <summary>
    /// From Mama_Exit the timeline is: at 3 seconds the walk and hint 8 start, at 6 seconds the
    /// fade animator is enabled, and at 8 seconds the start screen loads. Slot 4 of
    /// status_Scenes_all is set to false before and after the first waits.
    /// </summary>
    IEnumerator Start_walk_Mama()
    {
        Status_Start_Scene.Inst.status_Scenes_all[4] = false;
        yield return new WaitForSeconds(3f);
        Debug.Log("МАМА ВЫШЛА!!!");
        mamaDgosi.GetComponent<Animator>().SetInteger("start_walk", 1);
        Move_Mama = true;
        Start_oll_sounds_way(8, 0f);
        yield return new WaitForSeconds(3f);
        dark.GetComponent<Animator>().enabled = true;
        Status_Start_Scene.Inst.status_Scenes_all[4] = false;
        yield return new WaitForSeconds(2f);
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen, SceneLoader.TransitionMethod.Default, -1f);
    }

    /// <summary>
    /// true sets reac_right to 1 and false sets it to 2. Both pass true to Reakt_R, so the
    /// parameter returns to 0 one second later either way.
    /// </summary>
    public void Start_React_Right(bool version_React)
    {
        if (version_React)
        {
            mamaDgosi.GetComponent<Animator>().SetInteger("reac_right", 1);
            StartCoroutine(Reakt_R(true));
        }
        else
        {
            mamaDgosi.GetComponent<Animator>().SetInteger("reac_right", 2);
            StartCoroutine(Reakt_R(true));
        }
    }

    IEnumerator Reakt_R(bool version_React)
    {
        if (version_React)
        {
            yield return new WaitForSeconds(1f);
            mamaDgosi.GetComponent<Animator>().SetInteger("reac_right", 0);
        }
        

    }

    public void Exit_Level()
    {
        ButtonClickSound.Instance.PlaySound();
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen, SceneLoader.TransitionMethod.Default, -1f);
    }

    /// <summary>
    /// Public entry so callers without a coroutine context can queue a hint by number after a delay
    /// in seconds.
    /// </summary>
    public void Start_oll_sounds_way(int nom_call_soun, float time)
    {
        StartCoroutine(Start_oll_sounds(nom_call_soun, time));

    }

    IEnumerator Start_oll_sounds(int nom_call_soun, float time)
    {
        switch (nom_call_soun)
        {
            case 1:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("MamaDgosi", 1);
                break;
            case 2:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("MamaDgosi", 2);
                break;
            case 3:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("MamaDgosi", 3);
                break;
            case 4:
                // Case 4 has a fixed 0.5-second wait before the door sound, then the given delay.
                // The door call passes 1.5, so hint 4 comes about 2 seconds after the tap.
                yield return new WaitForSeconds(0.5f);
                AudioController.PlaySound("close_door");
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("MamaDgosi", 4);
                break;
            case 5:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("MamaDgosi", 5);
                break;
            case 6:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("MamaDgosi", 6);
                Start_oll_sounds_way(7, 10f);
                // Hint 7 was just queued with the same 10-second delay. Both it and the
                // clothes-pulse reset below fire at about the same time.
                yield return new WaitForSeconds(10f);
                coin_merc = true;
                ON_Merc_halo_in_stiralka();

                break;
            case 7:
                yield return new WaitForSeconds(time);
                // Hint 7 plays only if the preshepka sprite under readyClean_3 or under
                // readyClean_5 is still hidden. The single bar evaluates both lookups.
                if (!readyClean_3.transform.Find("preshepka").GetComponent<SpriteRenderer>().enabled | !readyClean_5.transform.Find("preshepka").GetComponent<SpriteRenderer>().enabled)
                {
                    Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("MamaDgosi", 7);
                }
                break;
            case 8:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("MamaDgosi", 8);
                break;
        }
    }


    void If_inactivity()
    {
        // Every 5 seconds without a click, this picks the first clothing item not named
        // nasok2Stiralka as the pulse target. It also resets halo_ver to halo_3, replacing any
        // halo_2 choice. If every item has that name, the target and halo stay as they were.
        if(m_Time_inac + 5f < Time.time)
        {
            m_Time_inac = Time.time;
            for (int c = 0; c < All_clothing.Length; c++)
            {
                if(All_clothing[c].name != "nasok2Stiralka")
                {
                    object_for_scale = All_clothing[c];
                    halo_ver = halo_3;
                    if(object_for_scale.name == "preshepkaLoc1" || object_for_scale.name == "preshepkaLoc2")
                    {
                        // These narrower bounds persist for all later targets, because nothing
                        // here restores 1.1 and 1.0.
                        locScale_Up = 1.0f;
                        locScale_Down = 0.7434316f;
                    }
                    break;
                }
            } 
            status_scale_obj = true;
        }
    }

    void Start_Scale_GameObject()
    {

        // && binds tighter than ||. The halo therefore toggles every 0.2 seconds when either
        // (timer due and coin_merc false and merc true) or (timer due and Last_hole) holds.
        if(m_Time_inac1 + 0.2f < Time.time && !coin_merc && merc|| m_Time_inac1 + 0.2f < Time.time && Last_hole)
        {
            m_Time_inac1 = Time.time;
            if (halo_ON)
            {
                if(halo_ver != null)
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
        // Changes scale by 0.008 per frame, not per second. Going from 1.0 up to 1.1 takes 13
        // frames, then it shrinks back to 1.0 and repeats.
        if (coin_merc && object_for_scale.active)
        {
            if(object_for_scale.transform.localScale.x < locScale_Up && a)
            {
                object_for_scale.transform.localScale += new Vector3(0.008f, 0.008f, 0f);
            }
            else {
                a = false;
                b = true;
                if (object_for_scale.transform.localScale.x > locScale_Down && b)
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

    public void ON_Merc_halo_in_stiralka()
    {
        Debug.Log("1 --- " + presOn1.active);
        Debug.Log("2 --- " + presOn2.active);
        Debug.Log("3 --- " + pansClean.active);
        // Switches the blink to halo_2 and enables it regardless of coin_merc. This happens only
        // when both presOn objects are inactive and the clean trousers are showing.
        if (!presOn1.active && !presOn2.active && pansClean.active)
        {
            Debug.Log(" --- ЗАШЕЛ В ОТРЕССССССССССССССССССССС");
            halo_ver = halo_2;
            Last_hole = true;

        }
    }

    
}
