/*
 * Runs a three-step soothing scene. Dragging the pacifier to the head, reported by LyalaHead
 * through the static Instance, is the first step. Tapping the radio and the carousel, in either
 * order, adds the other two. countSteps tracks progress, and clicks are routed by raycast hit
 * name. At three steps the code clears entry 0 of the shared status array, plays the final cue and
 * exits to the start screen after 4 seconds. Four idle seconds make the next target pulse in size.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;

public class Lyalya_Controller : MonoBehaviour {

    [SerializeField] public GameObject soska;
    [SerializeField] public GameObject soska1;
    [SerializeField] public GameObject LyalyaAnim;
    [SerializeField] public GameObject LyalyaAll;
    [SerializeField] public GameObject radio;
    [SerializeField] public GameObject Karusel;
    [SerializeField] public GameObject bgLyalya;
    [SerializeField] public GameObject Sound_Controller;

    private RaycastHit2D hit;

    /// <summary>
    /// Starts at 0, becomes 1 after the pacifier, and gains 1 each for the radio and the carousel.
    /// At 3 the scene ends.
    /// </summary>
    int countSteps;
    /// <summary>
    /// Makes the ending block in Update run only once.
    /// </summary>
    bool stopAnimate = true;
    /// <summary>
    /// Cleared by cues 3 and 4, so the delayed cue 2 is skipped if the pacifier was already given.
    /// </summary>
    bool close = true;
    /// <summary>
    /// Each of the radio and the carousel advances the steps only on its first valid tap.
    /// </summary>
    bool click_radio = true;
    bool click_karusel = true;
    private static Dictionary<string, int> gs;

    /// <summary>
    /// Set in Awake so LyalaHead can reach this controller; the last instance to wake wins.
    /// </summary>
    public static Lyalya_Controller Instance { get; private set;  }

    public void Awake()
    {
        Instance = this;
        // The sound chain starts in Awake. Cue 1 plays after 1 second, then cue 2 plays 4 seconds
        // later unless close was cleared.
        StartCoroutine(Start_oll_sounds(1, 1f));
    }

    void Start () {
        GameObject.Find("BG_sound").GetComponent<BG_Sound>().Music_ON(true);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        AudioController.PlaySound("lala_cry_loop");
        AudioController.Get_residue_track("lala_cry_loop", true);

        m_Time = Time.time;
    }
    
    
    void Update () {
        if(Input.GetMouseButtonDown(0))
        {
            // A click restarts the idle clock and stops the pulse.
            m_Time = Time.time;

            status_scale_obj = false;

            // Restores the pulsing object to its rest scale: 0.7 for the pacifier and 1 for
            // others, which match the lower pulse bounds.
            if(object_for_scale != null) {
                if(object_for_scale.name == "soska") {
                    object_for_scale.transform.localScale = new Vector3(0.7f, 0.7f, 1);
                }
                else {
                    object_for_scale.transform.localScale = new Vector3(1, 1, 1);
                }
            }




            hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition),Vector2.zero);

            if(hit.collider != null)
            {
                switch (hit.collider.gameObject.name)
                {
                case "odeyalko":
                    {
                        Debug.Log("Анимацыя кровати");
                        LyalyaAll.GetComponent<Animator>().SetTrigger("click_bad");
                        // The blanket never advances a step. Before the pacifier it also plays the
                        // LyalyaTap animation.
                        if(countSteps == 0) {
                            LyalyaAnim.GetComponent<Animator>().Play("LyalyaTap");
                        }
                        break;
                    }
                case "radio":
                    {
                        // The radio counts only after the pacifier step and only once.
                        if(countSteps >= 1 && click_radio == true) {

                            if(GameSettings.IsMusicEnabled()) AudioController.PlayMusic("kolibelnaya");
                            Debug.Log("Нажал на радио");
                            radio.GetComponent<Animator>().enabled = true;
                            countSteps++;
                            click_radio = false;
                            // Records that the radio was tapped, which moves the idle hint to the
                            // carousel.
                            count_click_obg = 1;

                           
                        }
                        break;
                    }
                case "Karusel":
                    {
                        if(countSteps >= 1 && click_karusel == true) {
                            AudioController.PlaySound("lala_stars");
                            AudioController.EnableMusic(false);
                            if (GameSettings.IsMusicEnabled()) AudioController.PlayMusic("kolibelnaya");
                            Karusel.GetComponent<Animator>().enabled = true;
                            countSteps++;
                            click_karusel = false;
                            // Records that the carousel was tapped, which moves the idle hint back
                            // to the radio.
                            count_click_obg = 2;
                        }
                        break;
                    }
                }
                ;
            }
        }
       
        // stopAnimate keeps this from repeating while countSteps stays at 3 until the delayed
        // exit.
        if(countSteps == 3 && stopAnimate == true) {
            Status_Start_Scene.Inst.status_Scenes_all[0] = false;
            bgLyalya.GetComponent<Animator>().enabled = true;
            LyalyaAnim.GetComponent<Animator>().SetInteger("stop_cry", 2);
            stopAnimate = false;
            Status_Start_Scene.Inst.status_Scenes_all[0] = false;

            StartCoroutine(Start_oll_sounds(4, 0f));

            Invoke("Avto_exit", 4f);
        }

        If_inactivity();
         if(status_scale_obj) {
            Start_Scale_GameObject();
        }
        
    }

	/// <summary>
	/// Called by LyalaHead. It swaps the crying loop for the happy loop and counts the first step.
	/// It stops dragging and hides the pacifier, then plays cue 3, which clears close.
	/// </summary>
	public void Given_Soska()
    {
        AudioController.EnableMusic(false);
        AudioController.Get_residue_track("lala_cry_loop", false);
        AudioController.PlaySound("lala_happy_loop");
            countSteps++;
            LyalyaAnim.GetComponent<Animator>().SetInteger("stop_cry", 1);
            soska.GetComponent<Soska>().statusMove = false;
            soska.SetActive(false);
			
			StartCoroutine(Start_oll_sounds(3, 0f));
    }

    public void Exit_Level()
    {
        AudioController.EnableMusic(false);
        if(GameSettings.IsMusicEnabled())
        {
            GameObject.Find("BG_sound").GetComponent<BG_Sound>().Music_ON(false);
        }
        ButtonClickSound.Instance.PlaySound();
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen);
    }

    /// <summary>
    /// Run by Invoke four seconds after the last step.
    /// </summary>
    void Avto_exit()
    {
        AudioController.EnableMusic(false);
        if(GameSettings.IsMusicEnabled())
        {
            GameObject.Find("BG_sound").GetComponent<BG_Sound>().Music_ON(false);
        }
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen);
    }

    /// <summary>
    /// Waits the given seconds, then plays the numbered "Lyalya" cue. Cue 1 schedules cue 2 four
    /// seconds later, and cue 2 plays only while close is still true.
    /// </summary>
    IEnumerator Start_oll_sounds(int nom_call_soun, float time) {

        switch (nom_call_soun) {
            case 1: {
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Lyalya",1);
                StartCoroutine(Start_oll_sounds(2, 4.0f));
                break;
            }
            case 2: {
                yield return new WaitForSeconds(time);
                if(close == true) {
                    Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Lyalya",2);

                }
                break;
            }

            case 3: {
                yield return new WaitForSeconds(time);
                close = false;
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Lyalya",3);
                break;
            }
            case 4: {
                yield return new WaitForSeconds(time);
                close = false;
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Lyalya",4);

                break;
            }
        }
    }


    #region Условия для прикола


    private float m_Time;
    private GameObject object_for_scale;
    bool scaleDown;
    bool status_scale_obj;
    int count_click_obg;

    /// <summary>
    /// Turns on the pulse after 4 seconds without a click.
    /// </summary>
    void If_inactivity() {
        if(m_Time + 4f < Time.time) {
            m_Time = Time.time;
            status_scale_obj = true;
        }
    }

    /// <summary>
    /// Picks the target: soska1 before the pacifier step, then the radio or the carousel according
    /// to count_click_obg. Each frame then moves the scale one step and reverses at the bounds. The
    /// object named "soska" pulses between 0.7 and 1 by 0.009 per frame. Others pulse between 1 and
    /// 1.1 by 0.007, so rising from 1.0 takes about 15 frames before it turns.
    /// </summary>
    void Start_Scale_GameObject() {
        if(countSteps == 0) {
            object_for_scale = soska1;
        }
        else {
            if(count_click_obg == 0) {
                object_for_scale = radio;
            }
            if(count_click_obg == 1) {
                object_for_scale = Karusel;
            }
            if(count_click_obg == 2) {
                object_for_scale = radio;
            }
        }

        if(object_for_scale.name == "soska") {

            if(object_for_scale.transform.localScale.x < 1f &&  scaleUp == true) {
                object_for_scale.transform.localScale += new Vector3(0.009f, 0.009f, 0f);
            }
            else {
                scaleUp = false;
                scaleDown = true;
                if(object_for_scale.transform.localScale.x > 0.7f && scaleDown == true) {
                    object_for_scale.transform.localScale -= new Vector3(0.009f, 0.009f, 0f);
                }
                else {
                    scaleUp = true;
                    scaleDown = false;
                }
            }
        }
        else {
            if(object_for_scale.transform.localScale.x < 1.1f && scaleUp == true) {
                object_for_scale.transform.localScale += new Vector3(0.007f, 0.007f, 0f);
            }
            else {
                scaleUp = false;
                scaleDown = true;
                if(object_for_scale.transform.localScale.x > 1f && scaleDown == true) {
                    object_for_scale.transform.localScale -= new Vector3(0.007f, 0.007f, 0f);
                }
                else {
                    scaleUp = true;
                    scaleDown = false;
                }
            }
        }
    }

    /// <summary>
    /// Shared direction flag for the pulse, kept across target changes.
    /// </summary>
    private bool scaleUp = true;

    #endregion


}
