/*
 * Runs the four stages of a puzzle level and its ending. Start enables stage one; each later
 * Start_Qust_N switches off the previous stage's line-drawing component on Line and its input
 * component on PapaLeoMiniRoom_Controller, then switches on the next pair and shows that stage's
 * part object. Start_Particle plays the ending: it shows the final effect and, four seconds later,
 * loads the room scene and records the level as finished. Every sound goes through
 * Start_oll_sounds_way, which starts a coroutine that waits and then asks the sound controller for
 * a numbered clip. The static Instance lets other components advance the stages, as
 * PapaLeoMiniRoom_Controller does for stage three.
 */
using Assets.All_Scripts.alrolio_spo;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Main_Controller_PapaLeo : MonoBehaviour
{

    [SerializeField]
    public GameObject PapaLeoMiniRoom_Controller;

    [SerializeField]
    public GameObject Line;
    [SerializeField]
    public GameObject part1;
    [SerializeField]
    public GameObject part2;
    [SerializeField]
    public GameObject part3;
    [SerializeField]
    public GameObject part4;
    [SerializeField]
    public GameObject finalEff;

    [SerializeField]
    public GameObject Sound_Controller;

    /// <summary>
    /// Assigned in Awake so other scripts can reach this object from their own Start or Update; if
    /// two instances exist, the one that woke last is kept.
    /// </summary>
    public static Main_Controller_PapaLeo Instance { get; private set; }


    public void Awake()
    {
        Instance = this;

    }

    void Start()
    {

        // Keeps the device screen from dimming while the player is tracing lines.
        Screen.sleepTimeout = (int)SleepTimeout.NeverSleep;

        Start_Qust_1();

        // Plays clip 5 after a delay of one second.
        Start_oll_sounds_way(5, 1f);

    }


    void Update()
    {

    }





    /// <summary>
    /// Enables DrawLine2 and Liniya_2 and shows part1; Start_Qust_2 switches both components off
    /// again.
    /// </summary>
    void Start_Qust_1()
    {

        Line.GetComponent<DrawLine2>().enabled = true;

        part1.SetActive(true);
        PapaLeoMiniRoom_Controller.GetComponent<Liniya_2>().enabled = true;

    }

    /// <summary>
    /// Each stage method plays clip 6 at once, then swaps the component pair. This stage's input
    /// component is PapaLeoMiniRoom_Controller, the connect-the-dots handler below.
    /// </summary>
    public void Start_Qust_2()
    {

        Start_oll_sounds_way(6, 0f);

        Line.GetComponent<DrawLine2>().enabled = false;
        PapaLeoMiniRoom_Controller.GetComponent<Liniya_2>().enabled = false;

        Line.GetComponent<DrawLine1>().enabled = true;

        part2.SetActive(true);
        PapaLeoMiniRoom_Controller.GetComponent<PapaLeoMiniRoom_Controller>().enabled = true;

    }

    /// <summary>
    /// Called from PapaLeoMiniRoom_Controller.Visible_Sea1 once all five links of stage two are
    /// made.
    /// </summary>
    public void Start_Qust_3()
    {

        Start_oll_sounds_way(6, 0f);

        Line.GetComponent<DrawLine1>().enabled = false;
        PapaLeoMiniRoom_Controller.GetComponent<PapaLeoMiniRoom_Controller>().enabled = false;

        Line.GetComponent<DrawLine4>().enabled = true;

        part3.SetActive(true);
        PapaLeoMiniRoom_Controller.GetComponent<Kraken_4>().enabled = true;

    }


    /// <summary>
    /// The DrawLine3 and Liniya_3 pair enabled here is not switched off by anything in this class.
    /// </summary>
    public void Start_Qust_4()
    {

        Start_oll_sounds_way(6, 0f);

        Line.GetComponent<DrawLine4>().enabled = false;
        PapaLeoMiniRoom_Controller.GetComponent<Kraken_4>().enabled = false;

        Line.GetComponent<DrawLine3>().enabled = true;

        part4.SetActive(true);
        PapaLeoMiniRoom_Controller.GetComponent<Liniya_3>().enabled = true;
    }


    public void Start_Particle()
    {

        Start_oll_sounds_way(7, 0f);

        finalEff.SetActive(true);

        // Invoke finds the target by its string name, so renaming Load_Scene stops the scene
        // change without a compile error.
        Invoke("Load_Scene", 4f);
    }

    void Load_Scene()
    {

        // Returns to the room scene and marks the level complete through Status_Scene_Papa_Leo.
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.papaLeoRoom, SceneLoader.TransitionMethod.Default, -1);

        Status_Scene_Papa_Leo.Inst.status_Level = true;

    }

    /// <summary>
    /// Leaves the level without setting the completion flag that Load_Scene sets.
    /// </summary>
    public void Exit_Level()
    {

        ButtonClickSound.Instance.PlaySound();
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.papaLeoRoom, SceneLoader.TransitionMethod.Default, -1);
    }




    /// <summary>
    /// Public entry point so callers can start the sound coroutine on this component.
    /// </summary>
    public void Start_oll_sounds_way(int nom_call_soun, float time)
    {

        StartCoroutine(Start_oll_sounds(nom_call_soun, time));
    }

    /// <summary>
    /// Each case waits time seconds and then plays the clip with the same number; numbers outside 1
    /// to 9 play nothing. Case 3 also queues clip 4, delayed by the value Get_residue_track
    /// returns.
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

}
