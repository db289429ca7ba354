/*
 * Runs a room scene in one of two modes, chosen in Start from a shared level flag. On a first
 * visit the character types, and a green button becomes tappable three seconds later. Tapping it
 * runs the printer and shows a printed page. Once Start_Display_Anim sees count_printed_lists
 * equal to 3, a screen tap opens the mini-game scene. On a return visit the screen picture is
 * shown at full alpha, a book cover prints, and Papa_Uhodit walks the character off before the
 * start screen loads. Voice lines go through Start_oll_sounds_way to the sound controller, and
 * five seconds without a tap starts a scale pulse on a hint object.
 */
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;
using System.Collections;

public class PapaLeoRoom_Controller : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so whichever instance wakes last is the one other scripts reach.
    /// </summary>
    public static PapaLeoRoom_Controller Instance { get; private set; }

    /// <summary>
    /// Sound_Controller must carry a Sounds_Controller_Spokki2, because every voice call and
    /// residue lookup goes through it.
    /// </summary>
    [SerializeField] public GameObject dark, papaLeo, greenBtn, printer, pagesCursor, startScreen, screenPicture, bookOblogkaCursor, klava, klavaLoc, strochka, strochka1, strochka2, strochka3, Sound_Controller, halo_2;
    private RaycastHit2D hit;
    /// <summary>
    /// status_Skreen_Click gates the screen tap and status_Green_Btn gates the button tap.
    /// Move_Papa lets Update walk the character to the right.
    /// </summary>
    private bool status_Skreen_Click, status_Green_Btn, Move_Papa;
    /// <summary>
    /// Only compared with 3 in Start_Display_Anim; this class never changes it.
    /// </summary>
    public int count_printed_lists;
    /// <summary>
    /// a marks the growing phase of the pulse, and b (declared further down) marks the shrinking
    /// phase.
    /// </summary>
    private bool first_step_sound = true,a = true;
    /// <summary>
    /// Copied from the screen picture's material colour in Start on a return visit, then written
    /// back with alpha 1 in Exit_Scene_MiniGame.
    /// </summary>
    private Color c;

    public void Awake()
    {
        Instance = this;
    }
    void Start()
    {
        // Keeps the device screen from dimming while the scene runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // A true flag means the player is coming back into the room rather than entering it for
        // the first time.
        if (Status_Scene_Papa_Leo.Inst.status_Level)
        {
            // Must be read before Exit_Scene_MiniGame runs, since that method writes c back to the
            // picture.
            c = screenPicture.GetComponent<Renderer>().material.color;
            Exit_Scene_MiniGame();
            status_Green_Btn = false;
            strochka.SetActive(false);
            strochka1.SetActive(false);
            strochka2.SetActive(false);
            strochka3.SetActive(false);
            pagesCursor.SetActive(false);
            Start_oll_sounds_way(8, 1.5f);
            // The object that pulses on inactivity: the book cover on a return visit, the pages
            // cursor on a first visit.
            object_for_scale = bookOblogkaCursor;
        }
        else
        {
            Start_Create_Leo(true);
            Start_oll_sounds_way(1, 0);
            object_for_scale = pagesCursor;
        }
    }
    void Update()
    {
         
            // Any tap restarts the inactivity timer and stops the pulse. The pulsing object keeps
            // whatever scale it had reached.
            if (Input.GetMouseButtonDown(0))
            {
                m_Time_inac = Time.time;
                status_scale_obj = false;
                coin_merc = false;

                // A zero direction makes the ray hit whichever 2D collider contains the tapped
                // world point.
                hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
                if (hit.collider != null)
                {
                    // Targets are matched by GameObject name, so renaming these objects in the
                    // scene silently disables their taps.
                    switch (hit.collider.gameObject.name)
                    {
                        case "greenBtn":
                            // Armed only by Start_Green_Btn and cleared at once, so repeated taps
                            // cannot start a second print.
                            if (status_Green_Btn)
                            {
                                AudioController.PlaySound("pl_button_and_print");
                                status_Green_Btn = false;
                                greenBtn.GetComponent<Animator>().SetInteger("status_greenBtn", 2);
                                // The printer animation resets to 0 after 1 s through Stop_Print,
                                // and the page sprite appears after 1.25 s through
                                // View_List_Printed.
                                printer.GetComponent<Animator>().SetInteger("count_page_print", 1);
                                StartCoroutine(Stop_Print());
                                StartCoroutine(View_List_Printed());
                            }
                            break;

                        case "skreen":
                            // True only after Start_Display_Anim has run with three printed lists.
                            if (status_Skreen_Click)
                            {
                                SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.papaLeoMiniGame, SceneLoader.TransitionMethod.Default);
                            }
                            break;
                    }
                }
            }
        
        if (Move_Papa)
        {
            // Moves 3 units per second until x reaches 10. Move_Papa stays true, so only this
            // check stops the walk.
            if (papaLeo.transform.position.x < 10)
            {
                papaLeo.transform.Translate(Vector3.right * 3 * Time.deltaTime);
            }
        }

            // Runs every frame whether or not there was a tap.
            If_inactivity();
            if (status_scale_obj)
            {
                Start_Scale_GameObject();
            }
    }
    /// <summary>
    /// version only chooses the status_Leo value, 1 or 2; both branches start the same two
    /// coroutines.
    /// </summary>
    public void Start_Create_Leo(bool version)
    {
        if (version)
        {
            papaLeo.GetComponent<Animator>().SetInteger("status_Leo", 1);
            StartCoroutine(Stop_Print_Leo());
            StartCoroutine(Start_Green_Btn());
        }
        else
        {
            papaLeo.GetComponent<Animator>().SetInteger("status_Leo", 2);
            StartCoroutine(Stop_Print_Leo());
            StartCoroutine(Start_Green_Btn());
        }
    }
    /// <summary>
    /// Timeline: 3 s after the call the button is armed, and voice 2 waits for whatever clip is
    /// still playing. After 2 more seconds the pages cursor collider is enabled.
    /// </summary>
    IEnumerator Start_Green_Btn()
    {
        yield return new WaitForSeconds(3);
        greenBtn.GetComponent<Animator>().SetInteger("status_greenBtn", 1);
        status_Green_Btn = true;
        if (first_step_sound)
        {
            first_step_sound = true;
            // The residue is read now, so the delay equals the time left in the clip playing at
            // this moment, or 0 if nothing is playing.
            Start_oll_sounds_way(2, Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().Get_residue_track());
        }
        else
        {
        Start_oll_sounds_way(2, 0);
        }
        yield return new WaitForSeconds(2);
        pagesCursor.GetComponent<BoxCollider2D>().enabled = true;
    }
    IEnumerator Stop_Print()
    {
        yield return new WaitForSeconds(1f);
        printer.GetComponent<Animator>().SetInteger("count_page_print", 0);
    }
    IEnumerator View_List_Printed()
    {
        yield return new WaitForSeconds(1.25f);
        pagesCursor.GetComponent<SpriteRenderer>().enabled = true;
    }
    /// <summary>
    /// Typing sound at 1 s, then the character returns to status_Leo 0 at 2 s, before the button
    /// arms at 3 s.
    /// </summary>
    IEnumerator Stop_Print_Leo()
    {
        yield return new WaitForSeconds(1f);
        AudioController.PlaySound("pl_type");
        yield return new WaitForSeconds(1f);
        papaLeo.GetComponent<Animator>().SetInteger("status_Leo", 0);
    }
    /// <summary>
    /// Acts only when the count is exactly 3. It disables the button, starts the screen animation
    /// and arms the screen tap. Voice 3 then waits for the current clip to end, and voice 3 chains
    /// voice 4 in Start_oll_sounds.
    /// </summary>
    public void Start_Display_Anim() 
    {     
        if (count_printed_lists == 3)
        {
            status_Green_Btn = false;
            startScreen.GetComponent<Animator>().enabled = true;
            status_Skreen_Click = true;
            Start_oll_sounds_way(3, Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().Get_residue_track());
        }
    }
    /// <summary>
    /// Plays the idle_exit 1 animation and shows the picture fully opaque through its
    /// SpriteRenderer, using the colour read in Start.
    /// </summary>
    private void Exit_Scene_MiniGame()
    {
        papaLeo.GetComponent<Animator>().SetInteger("idle_exit", 1);
        Debug.Log("Зашел в нужний метод");
        c.a = 1;
        screenPicture.GetComponent<SpriteRenderer>().color = c;
        StartCoroutine(Print_Oblojka());
    }

    /// <summary>
    /// After 2 s the print sound plays and the cover animator runs for 2 s. Disabling it leaves the
    /// cover on its current frame.
    /// </summary>
    IEnumerator Print_Oblojka()
    {
        yield return new WaitForSeconds(2);
        AudioController.PlaySound("pl_button_and_print");
        bookOblogkaCursor.GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(2);
        bookOblogkaCursor.GetComponent<Animator>().enabled = false;
    }
    /// <summary>
    /// Voice 9 plays at once, the keyboard object is swapped for klavaLoc, the cover is hidden, and
    /// the walk-out sequence starts.
    /// </summary>
    public void Papa_Uhodit()
    {
        Start_oll_sounds_way(9, 0);
        klava.SetActive(false);
        klavaLoc.SetActive(true);
        bookOblogkaCursor.SetActive(false);
        papaLeo.GetComponent<Animator>().SetInteger("idle_exit", 2);
        StartCoroutine(Exit_Papa_Walk());
    }
    /// <summary>
    /// Timeline: slot 3 of the shared scene flags is cleared, the walk starts at 2.25 s, the dark
    /// overlay animates at 5.25 s, and the start screen loads at 8.25 s.
    /// </summary>
    IEnumerator Exit_Papa_Walk()
    {
        Status_Start_Scene.Inst.status_Scenes_all[3] = false;
        klava.SetActive(false);
        yield return new WaitForSeconds(2.25f);
        Move_Papa = true;
        
        yield return new WaitForSeconds(3);
        dark.GetComponent<Animator>().enabled = true;
        Status_Start_Scene.Inst.status_Scenes_all[3] = false;
        yield return new WaitForSeconds(3);
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen, SceneLoader.TransitionMethod.Default);
    }
    public void Exit_Level()

    {
        ButtonClickSound.Instance.PlaySound();
        // Clearing the flag makes the next load of this scene take the first-visit path in Start.
        Status_Scene_Papa_Leo.Inst.status_Level = false;
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen,SceneLoader.TransitionMethod.Default);
    }
    /// <summary>
    /// Non-coroutine callers can start a delayed voice line through this method.
    /// </summary>
    public void Start_oll_sounds_way(int nom_call_soun, float time)
    {
        StartCoroutine(Start_oll_sounds(nom_call_soun, time));
    }
    /// <summary>
    /// Each case waits time seconds and then plays the PapaLeo line with the same number. Numbers
    /// outside 1–9 do nothing after the switch.
    /// </summary>
    IEnumerator Start_oll_sounds(int nom_call_soun, float time)
    {
        switch (nom_call_soun)
        {
            case 1:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("PapaLeo", 1);
                break;

            case 2:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("PapaLeo", 2);
                break;

            case 3:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("PapaLeo", 3);
                StartCoroutine(Start_oll_sounds(4, Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().Get_residue_track()));
                break;

            case 4:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("PapaLeo", 4);
                break;

            case 5:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("PapaLeo", 5);
                break;

            case 6:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("PapaLeo", 6);
                break;

            case 7:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("PapaLeo", 7);
                break;

            case 8:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("PapaLeo", 8);
                break;

            case 9:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("PapaLeo", 9);
                break;
        }
    }
    /// <summary>
    /// Fires once every 5 s without a tap and resets the timer each time. m_Time_inac starts at 0
    /// and Time.time counts from app start, so in a scene loaded later than 5 s the pulse can begin
    /// on the first frame.
    /// </summary>
    private void If_inactivity()
    {
        // Example: with the last tap at 10.0 s, the check first passes on a frame after 15.0 s.
        if (m_Time_inac + 5f < Time.time)
        {
            m_Time_inac = Time.time;
            status_scale_obj = true;
            coin_merc = true;
        }
    }
    /// <summary>
    /// status_scale_obj lets Update call the pulse, and coin_merc is checked inside it; inactivity
    /// sets both and a tap clears both.
    /// </summary>
    bool status_scale_obj, coin_merc;
    bool b = false;
    float m_Time_inac;
    GameObject object_for_scale;
    /// <summary>
    /// Each frame the scale grows by 0.008 until x reaches 1.1, then shrinks until x is at most
    /// 1.0, with a and b swapping between the two phases. Example: from 1.0 it takes 13 frames to
    /// reach 1.104. The step is per frame, not per second, so the speed follows the frame rate.
    /// </summary>
    private void Start_Scale_GameObject()
    {
        // This branch runs once the printed page sprite is visible. When it switches phase without
        // returning, control falls through to the return-visit branch below.
        if (coin_merc && pagesCursor.GetComponent<SpriteRenderer>().enabled)
        {
            if (object_for_scale.transform.localScale.x < 1.1f && a)
            {
                object_for_scale.transform.localScale += new Vector3(0.008f, 0.008f, 0);
                return;
            }
            else
            {
                a = false;
                b = true;
            }
            if (object_for_scale.transform.localScale.x > 1f && b)
            {
                object_for_scale.transform.localScale -= new Vector3(0.008f, 0.008f, 0);
                return;
            }
            else
            {
                a = true;
                b = false;
            }
        }

        // Pulses the book cover on a return visit, using the same phase flags as the branch above.
        if (coin_merc && Status_Scene_Papa_Leo.Inst.status_Level)
        {
            if (object_for_scale.transform.localScale.x < 1.1f && a)
            {
                object_for_scale.transform.localScale += new Vector3(0.008f, 0.008f, 0);
                return;
            }
            else
            {
                a = false;
                b = true;
            }
            if (object_for_scale.transform.localScale.x > 1f && b)
            {
                object_for_scale.transform.localScale -= new Vector3(0.008f, 0.008f, 0);
                return;
            }
            else
            {
                a = true;
                b = false;
            }
        }
    }
}
