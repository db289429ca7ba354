/*
 * Runs the gear mini-game scene from a static Instance. Drag_Gears and Collider_Gears use it to
 * start and stop halo blinking and to take gears out of the idle hint. Start keeps the screen
 * awake and starts the broken-mechanism loop. Each frame, If_inactivity chooses a gear to pulse
 * every 6 seconds. Start_Scale_GameObject then pulses that gear's scale between 1.0 and 1.1, and
 * Action_Hallo blinks the chosen halo every 0.2 seconds while merc is set.
 */
using Assets.All_Scripts.alrolio_spo;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

public class UncleMiniGame_Controller : MonoBehaviour
{
    [SerializeField] private GameObject halo_1;
    [SerializeField] private GameObject halo_2;
    [SerializeField] private GameObject halo_3;
    [SerializeField] private GameObject halo_4;
    [SerializeField] private GameObject halo_5;


    /// <summary>
    /// Candidates for the idle pulse; Collider_Gears replaces a gear's entry with the indicator
    /// once it is placed.
    /// </summary>
    [SerializeField] public GameObject[] Mas_Objects_for_skale;

 
    private bool scale_grow = true;
    private bool scale_shrink = false;
    private bool halo_ON = true;

    private bool status_scale_obj = false;
    private float m_Time_inac;
    private float m_Time_inac1;
    /// <summary>
    /// Gates the scale pulse: dragging a gear clears it, and each 6-second check sets it again.
    /// </summary>
    public bool coin_merc = true;
    public GameObject halo_ver;
    private GameObject object_for_scale;
    private bool merc = false;
    /// <summary>
    /// Set in Awake, so the most recently awakened controller is the one other scripts reach.
    /// </summary>
    public static UncleMiniGame_Controller Instance { get; private set; }


    public void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        AudioController.PlaySound("ur_loop_meh_broken");
        AudioController.Get_residue_track("ur_loop_meh_broken", true);
    }

    // Update is called once per frame
    void Update()
    {
        If_inactivity();
        if (status_scale_obj)
        {
            Start_Scale_GameObject();
        }
        Action_Hallo();
    }

    /// <summary>
    /// Values 1 to 5 choose halo_1 to halo_5 and start blinking; any other value leaves halo_ver
    /// and merc unchanged.
    /// </summary>
    public void Start_Merc_Hallo(int version)
    {
        switch (version)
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

        }
    }

    /// <summary>
    /// Stops the blinking and hides the current halo; this runs on gear release and on a correct
    /// placement.
    /// </summary>
    public void Stop_Merc_Hallo()
    {
        merc = false;
        halo_ver.SetActive(false);
    }

    private void If_inactivity()
    {
        // The check runs every 6 seconds whatever the input. It picks the first entry not named
        // "indikator"; if every entry is the indicator, object_for_scale keeps its previous
        // choice.
        if (m_Time_inac + 6 < Time.time)
        {
            m_Time_inac = Time.time;
            for (int i = 0; i < Mas_Objects_for_skale.Length; i++)
            {
                if (Mas_Objects_for_skale[i].name != "indikator")
                {
                    Debug.Log("ИМя обекта  - " + Mas_Objects_for_skale[i]);
                    object_for_scale = Mas_Objects_for_skale[i];
                    break;
                }
            }

            status_scale_obj = true;
            coin_merc = true;
        }
    }

    private void Action_Hallo()
    {
        // Toggling every 0.2 seconds gives a halo that is 0.2 s on and 0.2 s off while merc is
        // true.
        if (m_Time_inac1 + 0.2f < Time.time)
        {
            if (merc)
            {
                m_Time_inac1 = Time.time;
                if (halo_ON)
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
    }


    private void Start_Scale_GameObject()
    {
        // Scale changes by 0.007 per frame: from 1.0 it passes 1.1 after 15 frames (1.105), then
        // shrinks back to about 1.0 and flips direction, so one cycle takes about 30 frames.
        if (coin_merc && object_for_scale.active)
        {

            if (object_for_scale.transform.localScale.x < 1.1f && scale_grow)
            {
                object_for_scale.transform.localScale = object_for_scale.transform.localScale + new Vector3(0.007f, 0.007f, 0f);
            }
            else
            {
                scale_grow = false;
                scale_shrink = true;
                if (object_for_scale.transform.localScale.x > 1.0f && scale_shrink)
                {
                    object_for_scale.transform.localScale = object_for_scale.transform.localScale - new Vector3(0.007f, 0.007f, 0f);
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
