/*
 * Runs the room scene: each tap resets the idle timers and hint effects, makes the character laugh
 * on some taps, and raycasts under the pointer to open or close two doors. A door's open state
 * turns on the collider of photo8 or photo9, so those two photos can only be tapped once their
 * door is opened. Two timers drive idle behaviour: 15 seconds after the last tap, sound cue 2
 * starts. After 5 seconds, one photo from Mas_All_Photos starts to pulse in scale, and a halo
 * blinks if that photo is photo8 or photo9 and its door is still closed. When the shared
 * AlrolioRoom_status_scene flag is set, taps are ignored and Start runs the exit sequence instead
 * of the intro sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Assets.All_Scripts.alrolio_spo;

public class AlrolioRoom_Controller : MonoBehaviour
{
    [SerializeField] public GameObject doorRightAnim;
    [SerializeField] public GameObject doorLeftAnim;
    [SerializeField] public GameObject Alrolio;
    [SerializeField] public GameObject photos;
    [SerializeField] public GameObject dark;
    /// <summary>
    /// Must carry a Sounds_Controller_Spokki2 component, because Start_oll_sounds fetches it from
    /// this object on every cue.
    /// </summary>
    [SerializeField] public GameObject Sound_Controller;

    /// <summary>
    /// halo1 belongs to photo8 and halo2 to photo9; each is shown only while that photo's collider
    /// is still disabled.
    /// </summary>
    [SerializeField] public GameObject halo1;
    [SerializeField] public GameObject halo2;
    private RaycastHit2D hit;

    /// <summary>
    /// Counts every tap, including taps that hit no collider, so the laugh depends on total taps
    /// and not on what was hit.
    /// </summary>
    private int coun_Taps;

    /// <summary>
    /// Start reads element 0, so the array needs at least one entry.
    /// </summary>
    [SerializeField]
    public GameObject[] Mas_All_Photos;

    /// <summary>
    /// Time of the last tap or the last idle hint; If_inactivity starts a hint 5 seconds after it.
    /// </summary>
    private float m_Time_inac;
    /// <summary>
    /// Time of the last halo blink toggle; the blink changes at most every 0.2 seconds.
    /// </summary>
    private float m_Time_inac1;
    /// <summary>
    /// The photo that is currently pulsing; a tap puts it back to scale 0.2.
    /// </summary>
    private GameObject object_for_scale;



    /// <summary>
    /// True while the right door is closed, so the next tap on it opens it.
    /// </summary>
    private bool posDoorRight = true;
    private bool posDoorLeft = true;

    /// <summary>
    /// a is true while the pulse grows and b while it shrinks; status_scale_obj turns the pulse on
    /// and status_scale_halo turns the halo blink on.
    /// </summary>
    private bool b, status_scale_obj, status_scale_halo;
    private bool a = true;
    /// <summary>
    /// One toggle shared by both halos; true means the next blink step shows the halo.
    /// </summary>
    private bool halo_ON = true;


    private int count_click_obg;
    /// <summary>
    /// Set in Awake, so it points to the most recently awoken controller.
    /// </summary>
    public static AlrolioRoom_Controller Instance { get; private set; }

    public void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        // Keeps the device screen on while the scene runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // photo8 and photo9 stay behind closed doors and cannot be tapped until their door opens.
        GameObject.Find("photo8").GetComponent<BoxCollider2D>().enabled = false;
        GameObject.Find("photo9").GetComponent<BoxCollider2D>().enabled = false;
        // The flag is set on entry when the room should close down: the photos are hidden and the
        // exit coroutine takes over.
        if (AlrolioRoom_status_scene.Inst.status_Level)
        {
            photos.SetActive(false);
            StartCoroutine(Exit_Scene());
        }
        // Default pulse target until the first idle check picks one.
        object_for_scale = Mas_All_Photos[0];
        // Both idle timers start counting from scene start.
        m_Time_inac = Time.time;
        m_Time = Time.time;
        // The intro cue plays one second after start, but only in normal mode.
        if (!AlrolioRoom_status_scene.Inst.status_Level)
        {
            StartCoroutine(Start_oll_sounds(1, 1f));
        }

    }

    /// <summary>
    /// Static, so the value is shared by every instance and survives scene reloads; Start
    /// overwrites it each time.
    /// </summary>
    private static float m_Time;

    private void Update()
    {

        // While the exit sequence runs, taps do nothing, but the idle checks below still run.
        if (Input.GetMouseButtonDown(0) && !AlrolioRoom_status_scene.Inst.status_Level)
        {
            // Puts the pulsing photo back to scale 0.2, the lower bound of the pulse; a and b are
            // not reset, so the next pulse goes on in its last direction.
            object_for_scale.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
            m_Time_inac = Time.time;
            // Stops the pulse until the next idle hint 5 seconds later.
            status_scale_obj = false;

            m_Time = Time.time;
            status_scale_halo = false;
            halo1.SetActive(false);
            halo2.SetActive(false);

            // Alrolio reacts only on every fourth tap, counting the first one: taps 0, 4, 8 and so
            // on.
            if (coun_Taps % 4 == 0)
            {
                Alrolio.GetComponent<Animator>().Play("AlrolioTap");
                // The upper bound of the integer Random.Range is exclusive, so rand is 1, 2 or 3.
                int rand = Random.Range(1, 4);
                switch (rand)
                {
                    case 1:
                        AudioController.PlaySound("hp_laugh1");
                        break;
                    case 2:
                        AudioController.PlaySound("hp_laugh2");
                        break;
                    case 3:
                        AudioController.PlaySound("hp_laugh3");
                        break;
                }
            }
            coun_Taps++;

            // A raycast with zero direction finds the 2D collider under the tap point.
            hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hit.collider != null)
            {

                // The match is on the GameObject name, so the door objects must keep exactly these
                // names.
                switch (hit.collider.gameObject.name)
                {
                    case "doorRightAnim":
                        Debug.Log("Попал на правую дверь");
                        if (posDoorRight && !AlrolioRoom_status_scene.Inst.status_Level)
                        {
                            AudioController.PlaySound("hp_door");
                            posDoorRight = false;

                            // Opening also enables photo8's collider; the try block swallows the
                            // exception thrown when Find returns null, for example when photo8 is
                            // inactive.
                            doorRightAnim.GetComponent<Animator>().enabled = true;

                            try
                            {
                                GameObject.Find("photo8").GetComponent<BoxCollider2D>().enabled = true;
                            }
                            catch
                            {

                            }
                            doorRightAnim.GetComponent<Animator>().Play("doorRightAnim");
                        }
                        else
                        {
                            // On close, photo8's collider is disabled only while its sprite is
                            // visible to a camera; otherwise the collider keeps its current state.
                            posDoorRight = true;
                            try
                            {
                                if (GameObject.Find("photo8").GetComponent<SpriteRenderer>().isVisible)
                                {
                                    GameObject.Find("photo8").GetComponent<BoxCollider2D>().enabled = false;
                                }
                            }
                            catch
                            {

                            }
                            doorRightAnim.GetComponent<Animator>().Play("doorRightAnimClose");
                            AudioController.PlaySound("hp_door");
                        }
                        break;
                    case "doorLeftAnim":
                        // Mirrors the right door, with photo9 in place of photo8.
                        if (posDoorLeft && !AlrolioRoom_status_scene.Inst.status_Level)
                        {

                            Debug.Log("Попал на левую дверь ОТКР ");
                            posDoorLeft = false;


                            doorLeftAnim.GetComponent<Animator>().enabled = true;


                            AudioController.PlaySound("hp_door");
                            doorLeftAnim.GetComponent<Animator>().Play("doorLeftAnim");
                            try
                            {
                                GameObject.Find("photo9").GetComponent<BoxCollider2D>().enabled = true;
                            }
                            catch
                            {

                            }
                        }
                        else
                        {
                            // The close branch also runs when the flag is set, which the open
                            // branch rules out.
                            Debug.Log("Попал на левую дверь ЗАКР ");

                            posDoorLeft = true;
                            try
                            {
                                if (GameObject.Find("photo9").GetComponent<SpriteRenderer>().isVisible)
                                {
                                    GameObject.Find("photo9").GetComponent<BoxCollider2D>().enabled = false;
                                }
                            }
                            catch
                            {

                            }
                            doorLeftAnim.GetComponent<Animator>().Play("doorLeftAnimClose");
                            AudioController.PlaySound("hp_door");
                        }
                        break;
                }
            }
        }
        // The idle checks run every frame; the tap branch above resets their timers.
        SleepOwl_On();
        If_inactivity();
        if (status_scale_obj)
        {
            Start_Scale_GameObject();

        }
    }


    /// <summary>
    /// Starts cue 2 once 15 seconds pass since the last tap or the last cue. For example, after a
    /// tap at t=10 it fires in the first frame past t=25, then past t=40 if no tap comes.
    /// </summary>
    private void SleepOwl_On()
    {


        if (m_Time + 15 < Time.time)
        {
            m_Time = Time.time;

            StartCoroutine(Start_oll_sounds(2, 0));
        }
    }

    /// <summary>
    /// Sets the Animator's "full" parameter, plays a laugh and moves to the album scene two seconds
    /// later.
    /// </summary>
    public void Start_Anim_AlrolioJoy()
    {
        Alrolio.GetComponent<Animator>().SetInteger("full", 1);
        AudioController.PlaySound("hp_laugh3");
        StartCoroutine(Load_Scene_with_Album());
    }

    IEnumerator Load_Scene_with_Album()
    {
        yield return new WaitForSeconds(2.0f);
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.AlrolioAlbom);
    }

    /// <summary>
    /// Clears index 1 of status_Scenes_all, starts the dark overlay's animation and the sleep
    /// animation, then waits 3 seconds. It then clears the room flag, so the next visit starts
    /// normally, and returns to the start screen.
    /// </summary>
    private IEnumerator Exit_Scene()
    {
        Status_Start_Scene.Inst.status_Scenes_all[1] = false;
        dark.GetComponent<Animator>().enabled = true;

        Alrolio.GetComponent<Animator>().SetInteger("sleep", 1);
        yield return new WaitForSeconds(3f);
        AlrolioRoom_status_scene.Inst.status_Level = false;
        Status_Start_Scene.Inst.status_Scenes_all[1] = false;

        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen);
    }

    /// <summary>
    /// Leaves at once, with the click sound and without the exit animation, and clears the flag as
    /// well.
    /// </summary>
    public void Exit_Level()
    {
        ButtonClickSound.Instance.PlaySound();
        AlrolioRoom_status_scene.Inst.status_Level = false;
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen);
    }


    /// <summary>
    /// Public entry point, so other scripts can start a cue through this component.
    /// </summary>
    public void Start_oll_sounds_way(int nom_call_soun, float time)
    {
        StartCoroutine(Start_oll_sounds(nom_call_soun, time));
    }

    /// <summary>
    /// Cues 1 to 4 each wait the given seconds, then start the sound with that number for
    /// "Alrolio". Any other number ends the coroutine without a sound.
    /// </summary>
    private IEnumerator Start_oll_sounds(int nom_call_soun, float time)
    {
        switch (nom_call_soun)
        {
            case 1:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Alrolio", 1);
                break;
            case 2:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Alrolio", 2);
                break;
            case 3:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Alrolio", 3);
                break;
            case 4:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Alrolio", 4);
                break;
        }
    }

    /// <summary>
    /// Runs 5 seconds after the last tap or hint and picks the first photo whose name is not empty.
    /// It sets status_scale_halo only for photo8 or photo9, and only a tap clears it again. If no
    /// name qualifies, the previous target is kept.
    /// </summary>
    private void If_inactivity()
    {
        if (m_Time_inac + 5 < Time.time)
        {
            m_Time_inac = Time.time;
            for (int i = 0; i < Mas_All_Photos.Length; i++)
            {
                if (Mas_All_Photos[i].name != string.Empty)
                {
                    object_for_scale = Mas_All_Photos[i];
                    Debug.Log("ПроСМАТРИВАЮ 111 - " + object_for_scale.name + "    -" + i);

                    if (object_for_scale.name == "photo8" || object_for_scale.name == "photo9")
                    {

                        status_scale_halo = true;
                    }
                    break;
                }
            }
            status_scale_obj = true;

        }
    }

    /// <summary>
    /// Does two things each frame: a halo blink that changes every 0.2 seconds, and a scale pulse
    /// that changes every frame.
    /// </summary>
    private void Start_Scale_GameObject()
    {
        if (m_Time_inac1 + 0.2f < Time.time)
        {
            m_Time_inac1 = Time.time;
            if (object_for_scale.name == "photo8" && status_scale_halo)
            {

                // The halo shows only while the photo's collider is off, that is while its door is
                // closed; the next step hides it again.
                if (halo_ON)
                {

                    if (!GameObject.Find("photo8").GetComponent<BoxCollider2D>().enabled)
                    {
                        halo1.SetActive(true);
                    }
                    halo_ON = false;
                }
                else
                {
                    halo1.SetActive(false);
                    halo_ON = true;
                }

            }
            if (object_for_scale.name == "photo9" && status_scale_halo)
            {

                if (halo_ON)
                {

                    if (!GameObject.Find("photo9").GetComponent<BoxCollider2D>().enabled)
                    {
                        halo2.SetActive(true);
                    }
                    halo_ON = false;
                }
                else
                {
                    halo2.SetActive(false);
                    halo_ON = true;
                }
            }
        }
        // Grows x and y by 0.005 per frame, leaving z alone, until x reaches 0.25, then shrinks
        // back to 0.2. From 0.2 that is about 10 frames each way, so the speed depends on the
        // frame rate.
        if (object_for_scale.transform.localScale.x < 0.25f && a)
        {
            object_for_scale.transform.localScale = object_for_scale.transform.localScale +
                                            new Vector3(0.005f, 0.005f, 0f);
        }
        else
        {
            a = false;
            b = true;


            if (object_for_scale.transform.localScale.x > 0.2f && b)
            {
                object_for_scale.transform.localScale = object_for_scale.transform.localScale -
                                               new Vector3(0.005f, 0.005f, 0f);
            }
            else
            {
                // At the bottom this frame only flips the flags, and growth starts again next
                // frame.
                a = true;
                b = false;

            }
        }


    }
}
