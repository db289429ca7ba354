/*
 * Runs the dishes-then-dress puzzle room: it exposes a static Instance, plays scene narration
 * through a sound controller, and nudges the player after idle spells. Each frame Update checks
 * whether four dress items are placed, walks the character off, and resets the idle timers on a
 * click. It then runs the narration reminder, the hint picker, the hint pulse and the halo blink.
 * Start_Fly_bubbles, called from outside, moves the room from the dishes phase to the dress phase.
 * Four placed items start Exit_Mery, which fades out and loads the start screen.
 */
using System.Collections;
using UnityEngine;
using Assets.All_Scripts.alrolio_spo;
using DG.Tweening;

public class MeriRoom_Controller : MonoBehaviour
{
    [SerializeField]
    public GameObject bubble;
    [SerializeField]
    public GameObject mashineContaner;
	[SerializeField]
	public GameObject sleepSapog1;
	[SerializeField]
	public GameObject sleepSapog2;
	[SerializeField]
	public GameObject sleepDrees;
	[SerializeField]
	public GameObject sleepShapka;
	[SerializeField]
	public GameObject RebbecaPegam;
	[SerializeField]
	public GameObject dark;
    [SerializeField]
    public GameObject Sound_Controller;
    [SerializeField]
    public GameObject halo_1;
    [SerializeField]
    public GameObject halo_2;
    [SerializeField]
    public GameObject halo_3;
    [SerializeField]
    public GameObject halo_4;
    [SerializeField]
    public GameObject halo_5;
    [SerializeField]
    public GameObject test;
    [SerializeField]
    public GameObject[] Mas_posuda;
    [SerializeField]
    public GameObject[] Mas_dress;
    /// <summary>
    /// Other code raises this; at 4, Update starts the exit once and moves the value to 5.
    /// </summary>
    public int count_Added_dress = 0;
    public bool status_bubble_Visible = true;
    private bool flag_pomito_posuda = true;
    private bool scale_grow = true;
    public bool coin_merc = true;
    private bool halo_ON = true;
    private float Skale_UP = 1.1f;
    private float Skale_DUWN = 1f;
    private bool Move_Mery = false;
    /// <summary>
    /// An entry p equal to 1 marks Mas_dress[p] as placed; during the dress phase the first other
    /// entry is hinted.
    /// </summary>
    public int[] Mas_added_elem = new int[5];
    private bool mojno_periodet;
    /// <summary>
    /// Static, so every instance shares it; it holds the last click time and drives the 15-second
    /// narration reminder.
    /// </summary>
    public static float m_Time = 0;
    private bool scale_shrink;
    private bool status_scale_obj = false;
    private float m_Time_inac = 0;
    private float m_Time_inac1 = 0;
    private GameObject object_for_scale;
    private bool merc;
	public GameObject halo_ver;
    public static MeriRoom_Controller Instance { get; private set; }
    private int count_fuul_first_mass = 0;
    private bool quest_2 = false;

    public void Awake()
    {
        // Each Awake overwrites Instance, so other scripts reach whichever controller woke last.
        Instance = this;
    }
    void Start()
    {
        // Keeps the screen from dimming; narration track 1 starts after one second.
        UnityEngine.Screen.sleepTimeout = UnityEngine.SleepTimeout.NeverSleep;
        Start_oll_sounds_way(1, 1f);
        m_Time = Time.time;
    }
    void Update()
    {
        if (count_Added_dress == 4)
        {
            // Raising the count past 4 makes this block run once, even though Update checks it
            // every frame.
            count_Added_dress++;
            sleepSapog1.GetComponent<Collider2D>().enabled = false;
            sleepSapog2.GetComponent<Collider2D>().enabled = false;
            sleepDrees.GetComponent<Collider2D>().enabled = false;
            sleepShapka.GetComponent<Collider2D>().enabled = false;
            StartCoroutine(Exit_Mery());
        }
        if (Move_Mery)
        {
            // The character moves 3 units per second along its local left while its world x stays
            // below 10.
            if (RebbecaPegam.transform.position.x < 10)
            {
                RebbecaPegam.transform.Translate(Vector3.left * 3 * Time.deltaTime);
            }
        }
        // A click restarts the 15-second reminder and 4-second hint timers and stops the current
        // pulse until the next idle tick.
        if (Input.GetMouseButtonDown(0))
        {
            m_Time = Time.time;
            m_Time_inac = Time.time;
            status_scale_obj = false;
        }
        SleepOwl_On();
        If_inactivity();
        if (status_scale_obj)
        {
            Start_Scale_GameObject();
        }
        Action_Hallo();
    }
    private void SleepOwl_On()
    {
        // Every 15 s without a click, track 2 repeats while the dishes phase runs, and track 4
        // repeats once the bubbles have finished. Between those two phases nothing plays.
        if (m_Time + 15 < Time.time)
        {
            m_Time = Time.time;
            if (flag_pomito_posuda)
            {
                Start_oll_sounds_way(2, 0);
            }
            else if (mojno_periodet)
            {
                StartCoroutine(Start_oll_sounds(4, 0));
            }

        }
    }
    public void Start_Fly_bubbles()
    {
        coin_merc = false;
        flag_pomito_posuda = false;
        RebbecaPegam.GetComponent<Animator>().SetInteger("status_mery", 2);
        // Invoke finds the method by name after 0.5 s and puts the animator back to 0.
        Invoke("Off_Anim_Mery", 0.5f);
        StartCoroutine(Start_bub_time());
    }
    IEnumerator Start_bub_time()
    {
        // Six bubbles spawn 0.8 s apart, 4.8 s in all, and stay 15 s more before all are removed
        // together.
        yield return new WaitForSeconds(0.8f);
        GameObject onPart = Instantiate(bubble);
        onPart.GetComponent<Fly_bub>().Start_Action();
        yield return new WaitForSeconds(0.8f);
        GameObject onPart1 = Instantiate(bubble);
        onPart1.GetComponent<Fly_bub>().Start_Action();
        yield return new WaitForSeconds(0.8f);
        GameObject onPart2 = Instantiate(bubble);
        onPart2.GetComponent<Fly_bub>().Start_Action();
        yield return new WaitForSeconds(0.8f);
        GameObject onPart3 = Instantiate(bubble);
        onPart3.GetComponent<Fly_bub>().Start_Action();
        yield return new WaitForSeconds(0.8f);
        GameObject onPart4 = Instantiate(bubble);
        onPart4.GetComponent<Fly_bub>().Start_Action();
        yield return new WaitForSeconds(0.8f);
        GameObject onPart6 = Instantiate(bubble);
        onPart6.GetComponent<Fly_bub>().Start_Action();
        yield return new WaitForSeconds(15f);
        status_bubble_Visible = false;
        AudioController.EnableMusic(false);
        AudioController.Get_residue_track("tm_loop", false);
        AudioController.PlaySound("tm_dishes_fly");
        onPart.GetComponent<Fly_bub>().Delete_Object();
        onPart1.GetComponent<Fly_bub>().Delete_Object();
        onPart2.GetComponent<Fly_bub>().Delete_Object();
        onPart3.GetComponent<Fly_bub>().Delete_Object();
        onPart4.GetComponent<Fly_bub>().Delete_Object();
        onPart6.GetComponent<Fly_bub>().Delete_Object();
        yield return new WaitForSeconds(1f);
        mashineContaner.GetComponent<Animator>().SetInteger("mash_fin", 1);
        // The clothing colliders are enabled here, about 20.8 s after the call: 4.8 s + 15 s + 1
        // s.
        sleepSapog1.GetComponent<Collider2D>().enabled = true;
        sleepSapog2.GetComponent<Collider2D>().enabled = true;
        sleepDrees.GetComponent<Collider2D>().enabled = true;
        sleepShapka.GetComponent<Collider2D>().enabled = true;
        m_Time = Time.time;
        // This switches the idle reminder from track 2 to track 4; track 3 itself chains into
        // track 4 after the delay that Get_residue_track returns.
        mojno_periodet = true;
        Start_oll_sounds_way(3, 0);
        Debug.Log("  Статус переменной  + " + count_fuul_first_mass);
        // Dress-phase hints open only if IF_FULL_Mas_dress has left the count at exactly 11.
        if (count_fuul_first_mass == 11)
        {
            Debug.Log("Зашел на устаааааа");
            quest_2 = true;
        }
        
    }
    IEnumerator Exit_Mery()
    {
        // Entry 8 of the shared scene-status array is cleared before anything else, and again
        // after the fade starts.
        Status_Start_Scene.Inst.status_Scenes_all[8] = false;
        AudioController.PlaySound("tm_happy");
        RebbecaPegam.GetComponent<Animator>().SetInteger("status_mery", 2);
        Invoke("Off_Anim_Mery", 0.5f);
        Start_oll_sounds_way(5, 0f);
        // The timeline runs: happy sound and track 5 at once, walking from 2 s, fade from 4 s,
        // start screen at 7 s.
        yield return new WaitForSeconds(2f);
        RebbecaPegam.GetComponent<Animator>().SetInteger("status_mery", 3);
        Move_Mery = true;
        yield return new WaitForSeconds(2f);
        dark.GetComponent<Animator>().enabled = true;
        Status_Start_Scene.Inst.status_Scenes_all[8] = false;
        yield return new WaitForSeconds(3f);
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen, SceneLoader.TransitionMethod.Default);
    }
    void Off_Anim_Mery()
    {
        RebbecaPegam.GetComponent<Animator>().SetInteger("status_mery", 0);
    }
    public void Exit_Level()
    {
        ButtonClickSound.Instance.PlaySound();
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen, SceneLoader.TransitionMethod.Default);
    }
    public void Start_oll_sounds_way(int nom_call_soun, float time)
    {
        StartCoroutine(Start_oll_sounds(nom_call_soun, time));
    }
    IEnumerator Start_oll_sounds(int nom_call_soun, float time)
    {
        // Cases 1 and 3 play their track and then start the follow-up (2 or 4) after the delay
        // from Get_residue_track. Any other number ends without playing.
        switch (nom_call_soun)
        {
            case 1:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Meri", 1);
                StartCoroutine(Start_oll_sounds(2, Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().Get_residue_track()));
                break;
            case 2:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Meri", 2);
                break;
            case 3:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Meri", 3);
                StartCoroutine(Start_oll_sounds(4, Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().Get_residue_track()));
                break;
            case 4:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Meri", 4);
                break;
            case 5:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Meri", 5);
                break;
        }
    }
    private void If_inactivity()
    {
        // Every 4 s without a click, this picks a hint target and turns the pulse on. Dishes come
        // first: the target is the first entry not named "dact", and if every entry is "dact" the
        // previous target stays.
        if (m_Time_inac + 4 < Time.time)
        {
            m_Time_inac = Time.time;
            for (int i = 0; i < Mas_posuda.Length; i++)
            {
                if (Mas_posuda[i].name != "dact")
                {
                    Debug.Log("ИМя обекта  - " + Mas_posuda[i]);
                    object_for_scale = Mas_posuda[i];
                    break;
                }
            }
            if (quest_2)
            {
                
                // In the dress phase the first unplaced item replaces the dish as the target. Its
                // pulse bounds depend on its name: sleepShapka 0.8675736 to 1, sleepDress
                // 0.4478032 to 0.5, either boot 1 to 1.2, anything else 1 to 1.1. Mas_dress is
                // indexed by p, so it needs at least as many entries as Mas_added_elem.
                for (int p = 0; p < Mas_added_elem.Length; p++)
                {
                    if (Mas_added_elem[p] != 1)
                    {
                        Debug.Log("Состояние елимента 0 - " + Mas_added_elem[p]);
                        object_for_scale = Mas_dress[p];
                        if (object_for_scale.name == "sleepShapka")
                        {
                            Skale_UP = 1f;
                            Skale_DUWN = 0.8675736f;
                            break;
                        }
                        else
                        {
                            Skale_UP = 1.1f;
                            Skale_DUWN = 1f;
                        }
                        if (object_for_scale.name == "sleepDress")
                        {
                            Skale_UP = 0.5f;
                            Skale_DUWN = 0.4478032f;
                            break;
                        }
                        else
                        {
                            Skale_UP = 1.1f;
                            Skale_DUWN = 1f;
                        }
                        if (object_for_scale.name == "sleepSapog1" || object_for_scale.name == "sleepSapog2")
                        {
                            Skale_UP = 1.2f;
                            Skale_DUWN = 1f;
                        }
                        else
                        {
                            Skale_UP = 1.1f;
                            Skale_DUWN = 1f;
                        }
                        break;
                    }
                    else
                    {
                        // If every entry is 1, the loop ends with test as the target and the
                        // bounds keep their last values.
                        object_for_scale = test;
                    }
                }
            }
            status_scale_obj = true;
            // Setting coin_merc again lets the next idle tick resume the pulse even after
            // Start_Fly_bubbles cleared it.
            coin_merc = true;
         }
    }
    public void IF_FULL_Mas_dress()
    {
        // Counts the leading entries named "dact" and resets to 0 at the first other entry. The
        // counter is not cleared first, so with 11 entries all "dact" one call takes it from 0 to
        // 11 and a second call to 22.
        for (int i = 0; i < Mas_posuda.Length; i++)
        {
            if (Mas_posuda[i].name == "dact")
            {
                count_fuul_first_mass++;
            }
            else
            {
                count_fuul_first_mass = 0;
                break;
            }
        }
    }
    private void Action_Hallo()
    {
        // Blinks the chosen halo every 0.2 s while merc is set; the null checks cover a start call
        // made before a halo exists.
        if (m_Time_inac1 + 0.2f < Time.time && merc)
        {
            m_Time_inac1 = Time.time;
            if (halo_ON)
            {
                if(halo_ver != null)
                halo_ver.SetActive(true);
                halo_ON = false;
            }
            else
            {
                if(halo_ver != null)
                halo_ver.SetActive(false);
                halo_ON = true;
            }
        }
    }
    public void Start_or_stop_holo(bool stat, int ver)
    {
        if (stat)
        {
            // Only 1 to 5 select a halo; any other number leaves halo_ver and merc as they were.
            switch (ver)
            {
                case 1:
                    halo_ver = halo_1;
                    merc = true;
                    break;
                case 2:
                    halo_ver = halo_2;
                    merc = true;
                    break;
                case 3:
                    halo_ver = halo_3;
                    merc = true;
                    break;
                case 4:
                    halo_ver = halo_4;
                    merc = true;
                    break;
                case 5:
                    halo_ver = halo_5;
                    merc = true;
                    break;
                default:
                    break;
            }
        }
        else
        {
            // Stopping expects halo_ver to be set, as by an earlier start with 1 to 5, and leaves
            // that halo hidden.
            merc = false;
            halo_ver.SetActive(false);
        }
    }
    private void Start_Scale_GameObject()
    {
        if (coin_merc)
        {
            if (object_for_scale != null)
            {
                // Scales x and y by 0.008 per frame and leaves z untouched, so going from 1 to 1.1
                // takes about 13 frames up and 13 down, and the speed follows the frame rate. When
                // growth reaches Skale_UP, the shrink flag is set and shrinking already starts in
                // the same frame.
                if (object_for_scale.transform.localScale.x < Skale_UP && scale_grow)
                {
                    object_for_scale.transform.localScale += new Vector3(0.008f, 0.008f);
                }
                else
                {
                    scale_grow = false;
                    scale_shrink = true;
                }
                if (object_for_scale.transform.localScale.x > Skale_DUWN && scale_shrink)
                {
                    object_for_scale.transform.localScale -= new Vector3(0.008f, 0.008f);
                }
                else
                {
                    scale_grow = true;
                    scale_shrink = false;
                }
            }    
        } 
    }
}
