/*
 * Drives an interactive room scene in one of two states, chosen on start by the shared
 * LouiRoom_Status_Scene flag. In the first state only the window is clickable, and it leads to a
 * mini game. In the second state six crickets, toys and two nightstand doors react to taps. Each
 * click is routed by the name of the object a raycast hits, and once six crickets are silenced a
 * coroutine dims the room and returns to the start screen. Sounds come from a numbered coroutine
 * that asks the sound controller component for cues after a delay, and eight idle seconds start a
 * blinking halo hint that any click clears.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;

public class LouiRoom_Controller : MonoBehaviour {
    [SerializeField] public GameObject window;

    [SerializeField] public GameObject kraken;
    [SerializeField] public GameObject Loui;
    [SerializeField] public GameObject LouiInBed;
    [SerializeField] public GameObject sverchok0;
    [SerializeField] public GameObject sverchok1;
    [SerializeField] public GameObject sverchok2;
    [SerializeField] public GameObject sverchok3;
    [SerializeField] public GameObject sverchok4;
    [SerializeField] public GameObject sverchok5;
    [SerializeField] public GameObject decor3;
    [SerializeField] public GameObject halo_1;
    [SerializeField] public GameObject toy1;
    [SerializeField] public GameObject toy2;
    [SerializeField] public GameObject toy3;
    [SerializeField] public GameObject toy4;
    [SerializeField] public GameObject tumbaDoor;
    [SerializeField] public GameObject tumbaDoor1;
    [SerializeField] public GameObject Sound_Controller;
    private RaycastHit2D hit;
    /// <summary>
    /// Counts silenced crickets. At 6 the ending coroutine starts, and the counter is then bumped
    /// to 7 so it starts only once.
    /// </summary>
    private int count_Click_Sver;
    /// <summary>
    /// True only when the room opened in its second state; the toy cases check it before reacting.
    /// </summary>
    private bool status_SceneTwo;
    private static Dictionary<string, int> gr;

    private void Start()
    {
        // Keeps the device screen from dimming while the scene is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Starts the idle clock at load, so the first halo hint comes 8 seconds after start
        // without a click.
        m_Time_inac = Time.time;

        if (LouiRoom_Status_Scene.Inst.status_Level)
        {
            AudioController.PlayMusic("lui_crickets_loop");
            // With merc2 false the check in Action_Hallo never passes, so the halo does not blink
            // in this state.
            merc2 = false;
            // Plays cue 12 after one second.
            Start_oll_sounds_way(12, 1f);

            kraken.SetActive(false);
            Loui.SetActive(false);
            LouiInBed.SetActive(true);
            sverchok0.SetActive(true);
            sverchok1.SetActive(true);
            sverchok2.SetActive(true);
            sverchok3.SetActive(true);
            sverchok4.SetActive(true);
            sverchok5.SetActive(true);
            decor3.GetComponent<Animator>().enabled = true;
            status_SceneTwo = true;
            // The nightstand doors become tappable only in this branch; the other branch leaves
            // their colliders as set in the scene.
            tumbaDoor.GetComponent<Collider2D>().enabled = true;
            tumbaDoor1.GetComponent<Collider2D>().enabled = true;
        }
        else
        {
            // Clicking the window loads the mini game. Cue 1 then chains into the repeating cue 2
            // loop.
            window.GetComponent<Collider2D>().enabled = true;
            Start_oll_sounds_way(1, 1f);
        }
    }

    private void Update()
    {

        #region Горячая Слииипп

        // Any click restarts the idle clock, stops the blinking and hides the current halo.
        if (Input.GetMouseButtonDown(0)) {
            status_scale_obj = false;

            m_Time_inac = Time.time;
            merc1 = false;
            if (halo_ver != null) {
                halo_ver.SetActive(false);
            }


            // A raycast with a zero direction tests only the clicked world point. Objects are then
            // matched by GameObject name, so scene names must equal the case strings exactly.
            hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

            if (hit.collider != null) {
                switch (hit.collider.gameObject.name) {
                    case "window":
                        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.LouiMiniGame);
                        break;

                    // Each cricket case disables that cricket's collider so it cannot be counted
                    // twice. It also sets status_sver to 1, which later cases read as already
                    // silenced.
                    case "sverchok (0)":
                        sverchok0.GetComponent<CircleCollider2D>().enabled = false;
                        sverchok0.GetComponent<Animator>().SetInteger("status_sver", 1);
                        count_Click_Sver++;
                        AudioController.PlaySound("lui_crickets_sleep");
                        break;

                    case "sverchok (1)":
                        sverchok1.GetComponent<CircleCollider2D>().enabled = false;
                        sverchok1.GetComponent<Animator>().SetInteger("status_sver", 1);
                        count_Click_Sver++;
                        AudioController.PlaySound("lui_crickets_sleep");
                        break;

                    case "sverchok (2)":
                        sverchok2.GetComponent<CircleCollider2D>().enabled = false;
                        sverchok2.GetComponent<Animator>().SetInteger("status_sver", 1);
                        count_Click_Sver++;
                        AudioController.PlaySound("lui_crickets_sleep");
                        break;

                    case "sverchok (3)":
                        AudioController.PlaySound("lui_crickets_sleep");

                        sverchok3.GetComponent<CircleCollider2D>().enabled = false;
                        sverchok3.GetComponent<Animator>().SetInteger("status_sver", 1);
                        // Silencing cricket 3 also closes both nightstand doors.
                        tumbaDoor.GetComponent<Animator>().SetInteger("status_Close_door", 1);
                        tumbaDoor1.GetComponent<Animator>().SetInteger("status_Close_door", 1);
                        count_Click_Sver++;

                        AudioController.PlaySound("lui_close_door");

                        break;

                    case "sverchok (4)":
                        sverchok4.GetComponent<CircleCollider2D>().enabled = false;
                        sverchok4.GetComponent<Animator>().SetInteger("status_sver", 1);
                        count_Click_Sver++;
                        AudioController.PlaySound("lui_crickets_sleep");
                        break;

                    case "sverchok (5)":
                        sverchok5.GetComponent<CircleCollider2D>().enabled = false;
                        sverchok5.GetComponent<Animator>().SetInteger("status_sver", 1);
                        count_Click_Sver++;
                        AudioController.PlaySound("lui_crickets_sleep");
                        break;

                    case "toy1":
                        // Toys react only in the bedtime half; toy1 and toy4 also unlock crickets
                        // 1 and 2 while those are still awake.
                        if (status_SceneTwo)
                        {
                            toy1.GetComponent<Animator>().enabled = true;
                            // The status_sver check keeps an already silenced cricket from getting
                            // its collider back, which would let it be counted again.
                            if (sverchok1.GetComponent<Animator>().GetInteger("status_sver") != 1)
                                sverchok1.GetComponent<CircleCollider2D>().enabled = true;
                            AudioController.PlaySound("lui_cube");
                        }
                        break;

                    case "toy2":
                        if (status_SceneTwo)
                        {
                            toy2.GetComponent<Animator>().enabled = true;
                        }
                        break;

                    case "toy3":
                        if (status_SceneTwo)
                        {
                            toy3.GetComponent<Animator>().enabled = true;
                        }
                        break;

                    case "toy4":
                        if (status_SceneTwo)
                        {
                            toy4.GetComponent<Animator>().enabled = true;
                            if (sverchok2.GetComponent<Animator>().GetInteger("status_sver") != 1)
                                sverchok2.GetComponent<CircleCollider2D>().enabled = true;
                            AudioController.PlaySound("lui_paper");
                        }
                        break;

                    case "tumbaDoor":
                        // This door only plays its open animation; the other door also reveals
                        // cricket 3.
                        tumbaDoor.GetComponent<Animator>().enabled = true;
                        AudioController.PlaySound("lui_open_door");
                        break;

                    case "tumbaDoor (1)":
                        tumbaDoor1.GetComponent<Animator>().enabled = true;
                        // Same guard as for the toys, so cricket 3 is unlocked only while it is
                        // still awake.
                        if (sverchok3.GetComponent<Animator>().GetInteger("status_sver") != 1)
                            sverchok3.GetComponent<CircleCollider2D>().enabled = true;
                        AudioController.PlaySound("lui_open_door");
                        break;
                }
                ;
            }
        }

        // Reached once all six crickets are silenced. Example: the sixth tap makes the count 6,
        // this starts Sllep_Loui, and the count becomes 7 so later frames skip the block.
        if (count_Click_Sver == 6) {
            StartCoroutine(Sllep_Loui());
            count_Click_Sver++;
            AudioController.EnableMusic(false);

        }
        ;

        // The idle check and the halo toggle run every frame after click handling.
        If_inactivity();
        if (status_scale_obj) {
            Action_Hallo();
        }
        ;

        #endregion

    }



    /// <summary>
    /// Clears entry 7 of the shared scene status array and waits 2 seconds. It then starts the
    /// sleep and darkening animations and plays cue 13 at once. After 3 more seconds, about 5
    /// seconds in all, it loads the start screen.
    /// </summary>
    private IEnumerator Sllep_Loui()
    {
        Status_Start_Scene.Inst.status_Scenes_all[7] = false;
        yield return new WaitForSeconds(2.0f);

        LouiInBed.GetComponent<Animator>().SetInteger("sleep", 1);
        decor3.GetComponent<Animator>().SetInteger("status_dark", 1);
        Status_Start_Scene.Inst.status_Scenes_all[7] = false;

        Start_oll_sounds_way(13, 0f);

        yield return new WaitForSeconds(3.0f);

        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen);

    }

    /// <summary>
    /// merc1 is set by the idle check and cleared by a click. merc2 is cleared in the second state.
    /// Blinking needs both to be true.
    /// </summary>
    private bool merc1;
    private bool merc2 = true;


    #region Горячая СЛИИИПППЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯЯ

    /// <summary>
    /// m_Time_inac holds the time of the last click or idle trigger. m_Time_inac1 holds the time of
    /// the last halo toggle.
    /// </summary>
    private float m_Time_inac;
    private float m_Time_inac1;

    /// <summary>
    /// The halo used as the hint; it stays null until the first idle trigger assigns halo_1.
    /// </summary>
    public GameObject halo_ver;
    private bool status_scale_obj;
    /// <summary>
    /// Direction of the next toggle: true shows the halo, false hides it.
    /// </summary>
    private bool halo_ON = true;

    #endregion

    /// <summary>
    /// Resets the shared flag before leaving, so the next visit opens the room in its first state.
    /// </summary>
    public void Exit_Level()
	{
		ButtonClickSound.Instance.PlaySound();
		LouiRoom_Status_Scene.Inst.status_Level = false;
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen);
    }

    /// <summary>
    /// Public entry point that starts the sound coroutine.
    /// </summary>
    public void Start_oll_sounds_way(int nom_call_soun, float time) {
        StartCoroutine(Start_oll_sounds(nom_call_soun, time));
    }
    /// <summary>
    /// Waits the given seconds, then asks Sounds_Controller_Spokki2 for the numbered "Loui" cue.
    /// Cue 1 schedules cue 2 after the delay returned by Get_residue_track(). Cases 3 to 13 each
    /// play a single cue.
    /// </summary>
    private IEnumerator Start_oll_sounds(int nom_call_soun, float time) {

        switch (nom_call_soun) {
            case 1: 
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui",1);
                StartCoroutine(Start_oll_sounds(2, Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().Get_residue_track()));
                break;

            case 2: 
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui",2);
                // There is no exit condition, so cue 2 repeats every 7 seconds until the coroutine
                // stops with its object.
                while (true) {
                    yield return new WaitForSeconds(7);
                    Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui",2);
                }

            case 3: 
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui",3);
                break;

            case 4: 
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui",4);
                break;

            case 5: 
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui",5);
                break;

            case 6: 
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui",6);
                break;

            case 7: 
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui",7);
                break;

            case 8: 
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui",8);
                break;

            case 9: 
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui",9);
                break;

            case 10: 
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui",10);
                break;

            case 11: 
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui",11);
                break;

            case 12: 
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui",12);
                break;

            case 13: 
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Loui",13);
                break;

        }
    }

    #region Горячая  НЕОХВАЧЕННОЙ ГЛИИИИПППП

    /// <summary>
    /// Fires when 8 seconds pass without a click. Example: a click at t=10 leads to a trigger just
    /// after t=18. The clock is reset on each trigger, so it fires again every 8 seconds while the
    /// scene stays idle.
    /// </summary>
    void If_inactivity() {
        {
            if (m_Time_inac + 8f < Time.time) {
                m_Time_inac = Time.time;

                halo_ver = halo_1;

                status_scale_obj = true;

                merc1 = true;

                Debug.Log("Зашщел в СЛИИППП");
            }
        }
    }
    /// <summary>
    /// Toggles the halo at most every 0.2 seconds, so it shows for about 0.2 seconds and hides for
    /// about 0.2 seconds, but only while both merc1 and merc2 are true.
    /// </summary>
    private void Action_Hallo() {
        if (m_Time_inac1 + 0.2f < Time.time && merc1 == true && merc2) {
            m_Time_inac1 = Time.time;

            if (halo_ON == true) {

                if (halo_ver != null) {
                    halo_ver.SetActive(true);
                }

                Debug.Log("Зашщел в СЛИИППП  2212");
                halo_ON = false;

            }
            else {
                if (halo_ver != null) {
                    halo_ver.SetActive(false);
                }


                halo_ON = true;
            }
        }
    }

    #endregion

}
