/*
 * Runs one kitchen scene. Clicks become 2D raycasts, and the hit object's name decides the action:
 * open or close the fridge, start the oven, open the big timer, or step it by half hours. One
 * counter, count_Actions_With_Duhovka, makes the oven steps work only in order. When
 * count_Added_veg reaches 8, the fridge closes by itself and the timer prompts are cued. Each
 * frame, Update also runs a 6-second hint tick that picks a halo to blink and an item to pulse.
 * Once the timer reads 3 hours, Exit_babulya plays the exit sequence and returns to the start
 * screen, while voice lines run through Start_oll_sounds, some chaining to the next clip.
 */
using SimpleJSON;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BabushkaRoom_Controller : MonoBehaviour
{

    /// <summary>
    /// The halo_1 to halo_6 objects are the hint highlights chosen by Start_or_stop_holo; doorAnim
    /// moves the fridge door through its status_door integer.
    /// </summary>
    [SerializeField]
    public GameObject doorAnim, fridgeDoorOpen, fridgeDoorClose, fridgePolka1, fridgePolka2, fridgePolka3, Sound_Controller, duhowkaContaner, timerBig,babushka, dark, pirog, halo_1, halo_2, halo_3, halo_4, halo_5, halo_6;
    /// <summary>
    /// timer2 changes on every plus or minus step, while timer1 only gets the final text when the
    /// timer is closed at 3 hours.
    /// </summary>
    [SerializeField]
    public TextMesh timer2, timer1;
    private RaycastHit2D hit;

    [SerializeField]
    public GameObject[] Mas_ovochi;
    /// <summary>
    /// Matches Mas_ovochi by index: an entry equal to 1 is skipped by If_inactivity when it picks
    /// what to pulse; it has 8 entries.
    /// </summary>
    public int[] Mas_ovochi_int = new int[8];

    /// <summary>
    /// Last formatted timer text, shared by Plus and Minus; a refused step returns it unchanged, so
    /// the display stays the same.
    /// </summary>
    private string str_timer = "00 00";

    /// <summary>
    /// timer_min and timer_hour hold the set time; wrong counts calls to Anim_Wrong.
    /// </summary>
    private int timer_min, timer_hour, wrong;
    /// <summary>
    /// Hour count that Plus uses to roll 60 minutes into the next hour; Minus copies timer_hour
    /// into it so the two stay in step.
    /// </summary>
    private int count_hours;

    /// <summary>
    /// Set by the plus and minus clicks; while true, Update keeps repeating the last step through
    /// Time_Avto.
    /// </summary>
    public bool status_AVTO_TIME;
    /// <summary>
    /// 1 repeats Plus, 2 repeats Minus.
    /// </summary>
    public int minORplus;
    /// <summary>
    /// Steps: 0 before the oven, 1 once the oven is started, 2 once the big timer is open, 3 after
    /// 3 hours are confirmed; each click case checks for its own step.
    /// </summary>
    private int count_Actions_With_Duhovka; // ОБЩЕЕ КОЛЛИЧЕСТВО ДЕЙСТВИЙ С ДУХОВОЙ С ТАЙМЕРОМ

    /// <summary>
    /// Reaching 8 makes Update close the fridge once and unlocks the timer step.
    /// </summary>
    public int count_Added_veg; // количество добавленных НАЧИНОК в пирог
    public int[] Mas_added_elem = new int[5];

    /// <summary>
    /// status_door_open_or_close starts true, which lets intro voice 2 play; on_duhovka stays true
    /// until the oven is started; a and b are the grow and shrink phases of Start_Scale_GameObject.
    /// </summary>
    private bool exit_bab, Move_GrM, b, status_door_open_or_close = true, on_duhovka = true, status_Door_AvtoClose = true, 
        a = true, status_scale_obj;
    /// <summary>
    /// Cleared by every click and set again by each hint tick, so the pulse pauses until the next
    /// tick after the player acts.
    /// </summary>
    public bool coin_merc = true;
    /// <summary>
    /// Clocks for the 6-second hint tick and the 0.2-second halo blink.
    /// </summary>
    private float m_Time_inac, m_Time_inac1;
    private GameObject object_for_scale;


    /// <summary>
    /// merc turns halo blinking on; clearing glush_halo when the big timer opens blocks blinking;
    /// halo_ON is the state to show on the next blink.
    /// </summary>
    private bool status_btn_duh_timer = true, merc, halo_ON = true, 
        glush_halo = true;
    public GameObject halo_ver;
    /// <summary>
    /// Pulse limits for localScale.x; If_inactivity raises them to 1.0 and 1.1 when the target is
    /// the pie.
    /// </summary>
    private float Skale_UP = 0.9f, Skale_DUWN = 0.8f;
    private int count_fuul_first_mass = 0;
    private bool quest_2, status_btn_duh = false;
    /// <summary>
    /// Static clock for the auto-repeat, reset on each plus or minus click.
    /// </summary>
    public static float m_Time = 0;

    public static BabushkaRoom_Controller Instance { get; private set; }
    /// <summary>
    /// Publishes this component as Instance; if several exist, the last one to wake wins.
    /// </summary>
    public void Awake()
    {
        Instance = this;
    }
    void Start()
    {
        // Keeps the device screen awake during the scene; intro voice 1 plays after one second and
        // chains to voice 2.
        UnityEngine.Screen.sleepTimeout = UnityEngine.SleepTimeout.NeverSleep;
        Start_oll_sounds_way(1, 1);
        // Starts the 6-second hint clock at scene start.
        m_Time_inac = Time.time;

    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (halo_ver != null)
            {
                // A click hides the blinking halo at once; ver 7 matches no case, so only the stop
                // branch runs.
                Start_or_stop_holo(false, 7);
                halo_ver.SetActive(false);
            }

            // Pauses the scale pulse until the next hint tick.
            coin_merc = false;

            // A 2D raycast with zero direction returns the collider under the click point, if
            // there is one.
            hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hit.collider != null)
            {
                // Actions are chosen by GameObject name, so a renamed scene object no longer
                // matches its case.
                switch (hit.collider.gameObject.name)
                {
                    // This click uses the close sound and door state 2 and sets the flag that lets
                    // voice 2 play; it swaps colliders so only fridgeDoorClose takes the next
                    // click and the shelves stop taking clicks.
                    case "fridgeDoorOpen"://отворить дверь холодильника

                        AudioController.PlaySound("gb_close_fridge");

                        status_door_open_or_close = true;

                        doorAnim.GetComponent<Animator>().SetInteger("status_door", 2);

                        //отворить дверь для клика НА закрытую дверь
                        fridgeDoorClose.GetComponent<Collider2D>().enabled = true;

                        //закрыть дверь для клика В холодильник
                        fridgeDoorOpen.GetComponent<Collider2D>().enabled = false;
                        //Закрыть полки для клика
                        fridgePolka1.GetComponent<Collider2D>().enabled = false;
                        fridgePolka2.GetComponent<Collider2D>().enabled = false;
                        fridgePolka3.GetComponent<Collider2D>().enabled = false;

                        break;
                    // Mirror of the case above: door state 1 and the open sound, and the shelves
                    // become clickable.
                    case "fridgeDoorClose"://закрыть дверь холодильника

                        AudioController.PlaySound("gb_open_fridge");

                        status_door_open_or_close = false;

                        doorAnim.GetComponent<Animator>().SetInteger("status_door", 1);

                        //закрыть дверь для клика НА закрытую дверь
                        fridgeDoorOpen.GetComponent<Collider2D>().enabled = true;

                        //отворить дверь для клика В холодильник
                        fridgeDoorClose.GetComponent<Collider2D>().enabled = false;
                        //Открыть полки для клика
                        fridgePolka1.GetComponent<Collider2D>().enabled = true;
                        fridgePolka2.GetComponent<Collider2D>().enabled = true;
                        fridgePolka3.GetComponent<Collider2D>().enabled = true;
                        break;
                    case "duhowkaDoorCont":

                        // Accepted only as the first oven action; later clicks on the oven do
                        // nothing.
                        if (count_Actions_With_Duhovka == 0)
                        {
                            //включить дверь духовки и запустить анимашку
                            AudioController.PlaySound("gb_turn_on_oven");

                            Debug.Log("попал на кнопку 5555");
                            duhowkaContaner.GetComponent<Animator>().enabled = true;
                            count_Actions_With_Duhovka++;
                            Anim_Right();
                            on_duhovka = false;
                            // Plays the timer prompt (voice 7) only if all 8 fillings are already
                            // in; the two flags switch later hints from the timer halo to the oven
                            // halo.
                            Sound_Play_Set_timer(1);

                            status_btn_duh_timer = false;
                            status_btn_duh = true;
                        }

                        break;
                    case "timer":
                        // Needs the oven started and all 8 fillings in; moving to step 2 unlocks
                        // the plus and minus buttons.
                        if (count_Actions_With_Duhovka == 1 && count_Added_veg == 8)
                        {
                            status_btn_duh = false;
                            //если нашел на таймер МЕЛКИЙ 333333333333
                            Debug.Log("попал на ТАЙМЕР ");
                            timerBig.SetActive(true);
                            timerBig.GetComponent<Animator>().SetInteger("status_timer", 1);
                            count_Actions_With_Duhovka++;
                            Anim_Right();

                            // Stops halo blinking, since Action_Hallo requires glush_halo.
                            glush_halo = false;
                        }
                        break;
                    case "timerBig":
                        // Closing is accepted only once 3 hours are set, and only once. The small
                        // display then takes the final text and the scene exit starts.
                        if (timer_hour == 3 && count_Actions_With_Duhovka == 2)
                        {
                            timerBig.GetComponent<Animator>().SetInteger("status_timer", 2);
                            Invoke("Visible_false_timer", 1);
                            timer1.text = str_timer;
                            exit_bab = true;
                            count_Actions_With_Duhovka++;
                            Anim_Right();
                        }
                        break;
                    case "minus":
                        //если нашел кнопку 2222222222222
                        if (count_Actions_With_Duhovka == 2)
                        {
                            // Runs only while the big timer is open, at step 2.
                            AudioController.PlaySound("gb_timer_plus_min");
                            Debug.Log("нажал на МИНУС ");
                            timer2.text = Minus();
                            minORplus = 2;
                            // Arms the auto-repeat; resetting m_Time makes Time_Avto wait 0.2 s
                            // before its first repeat.
                            status_AVTO_TIME = true;

                            // таймер для кнопки 
                            m_Time = Time.time;
                        }
                        break;
                    case "plus":
                        //если нашел кнопку 1111111111
                        if (count_Actions_With_Duhovka == 2)
                        {
                            // Runs only at step 2, like minus.
                            AudioController.PlaySound("gb_timer_plus_min");
                            timer2.text = Plus();
                            Debug.Log("нажал на ПЛЮС ");
                            minORplus = 1;
                            status_AVTO_TIME = true;


                            // таймер для кнопки 
                            m_Time = Time.time;
                            // Reaching 3 hours by a click runs the same closing sequence as the
                            // timerBig case and moves to step 3, so later timer clicks are
                            // ignored.
                            if (timer_hour == 3)
                            {
                                timerBig.GetComponent<Animator>().SetInteger("status_timer", 2);
                                Invoke("Visible_false_timer", 1);
                                timer1.text = str_timer;
                                exit_bab = true;
                                count_Actions_With_Duhovka++;
                                Anim_Right();
                            }
                        }
                        break;
                }
            }
        }
        //если зажал кнопку ДОЛОЙ
        if (status_AVTO_TIME)
        {
            // Repeats the last step every 0.2 s while armed; this path calls Plus without the
            // 3-hour closing check, so a time reached by repeating is confirmed by tapping
            // timerBig.
            Time_Avto(minORplus);
        }

        // Runs once, on the first frame with 8 fillings in: it closes the fridge and then cues a
        // voice.
        if (count_Added_veg == 8 && status_Door_AvtoClose)
        {
            status_Door_AvtoClose = false;
            Avto_Close_D();

            // If the pie is visible, voice 4 plays and the rest of this frame's Update is skipped.
            if (pirog.active)
            {
                Start_oll_sounds_way(4, 0);
                return;
            } else
            {
                // Otherwise the prompt depends on the oven: already started gives voice 7, not
                // started gives voice 5, which then chains to voice 6.
                if (!pirog.active && !on_duhovka)
                {
                    Sound_Play_Set_timer(1);
                }
                if (!pirog.active && on_duhovka)
                {
                    Sound_Play_Set_timer(2);
                }
            }
            
        }

        if (exit_bab)
        {
            // One-shot flag, so the exit coroutine starts once for each time it is set.
            exit_bab = false;
            StartCoroutine(Exit_babulya());
        }

        if (Move_GrM)
        {
            // Walks her right at 3 units per second until her x reaches 10.
            if (babushka.transform.position.x < 10f)
            {
                babushka.transform.Translate(Vector3.right * 3 * Time.deltaTime);
            }
        }

        //таймер бабули
        If_inactivity();

        // The hint tick and the halo blink run every frame, each limited by its own clock.
        Action_Hallo();

        // scale мигание элемента
        if (status_scale_obj)
        {
            // The pulse runs only after If_inactivity has found the fridge sprite opaque.
            Start_Scale_GameObject();
        }
    }
    /// <summary>
    /// version 1 plays voice 7 whenever 8 fillings are in; version 2 plays voice 5 only while the
    /// oven is still off.
    /// </summary>
    public void Sound_Play_Set_timer(int version)
    {
        if (version == 1 && count_Added_veg == 8)
        {
            Start_oll_sounds_way(7, 0);
        }
        if (version == 2 && count_Added_veg == 8 && on_duhovka)
        {
            Start_oll_sounds_way(5, 0);
        }
    }

    private void Avto_Close_D()
    {
        // Counts as a correct step for her animation; door state 2 is the same value the
        // fridgeDoorOpen click sets.
        Anim_Right();

        doorAnim.GetComponent<Animator>().SetInteger("status_door", 2);

        // Both door colliders are turned off, so clicks can no longer open or close the fridge;
        // the shelf colliders are left as they are.
        fridgeDoorClose.GetComponent<Collider2D>().enabled = false;
        fridgeDoorOpen.GetComponent<Collider2D>().enabled = false;
    }
    void Visible_false_timer()
    {
        // Called through Invoke one second after the close animation starts, so the animation
        // plays before the object hides.
        timerBig.SetActive(false);
    }
    /// <summary>
    /// Adds 30 minutes while the hour is 2 or less and rolls 60 minutes into the next hour. From
    /// 0:00 a step gives "00 30"; from 0:30 it gives 1:00, shown as "0 1 00" because hour 1 gets a
    /// space instead of a leading zero; from 2:30 it gives "03 00". At 3 hours the step is refused
    /// and the old text comes back.
    /// </summary>
    string Plus()
    {
        if (timer_hour <= 2)
        {
            timer_min = timer_min + 30;

            if (timer_min == 60)
            {
                count_hours++;
                timer_hour = count_hours;
                timer_min = 0;
            }

            if (count_hours == 1)
            {
                if (timer_min == 0)
                {
                    str_timer = "0 " + timer_hour + " 0" + timer_min;
                }
                else if (timer_min == 10)
                {
                    str_timer = "0 " + timer_hour + "  " + timer_min;
                }
                else
                {
                    str_timer = "0 " + timer_hour + " " + timer_min;
                }
            }
            else
            {
                if (timer_min == 0)
                {
                    str_timer = "0" + timer_hour + " 0" + timer_min;
                }
                else if (timer_min == 10)
                {
                    str_timer = "0" + timer_hour + "  " + timer_min;
                }
                else
                {
                    str_timer = "0" + timer_hour + " " + timer_min;
                }
            }
        }
        return str_timer;
    }

    /// <summary>
    /// Takes off 30 minutes, borrowing an hour when minutes are 0. From 1:00 the hour drops to 0
    /// and minutes go to 60, then 30, giving "00 30". At 0:00 nothing changes. count_hours is
    /// synced afterwards so a later Plus rolls from the right hour.
    /// </summary>
    string Minus()
    {
        if (timer_min > 0 || timer_hour > 0)
        {
            if (timer_min == 0 && timer_hour > 0)
            {
                timer_hour--;
                timer_min = 60;
            }

            timer_min = timer_min - 30;

            if (timer_min == 10)
            {
                if (timer_hour == 1)
                {
                    str_timer = "0 " + timer_hour + "  " + timer_min;
                }
                else
                {
                    str_timer = "0" + timer_hour + "  " + timer_min;
                }
            }
            else if (timer_min == 0)
            {
                if (timer_hour == 1)
                {
                    str_timer = "0 " + timer_hour + " 0" + timer_min;
                }
                else
                {
                    str_timer = "0" + timer_hour + " 0" + timer_min;
                }
            }
            else
            {
                if (timer_hour == 1)
                {
                    str_timer = "0 " + timer_hour + " " + timer_min;
                }
                else
                {
                    str_timer = "0" + timer_hour + " " + timer_min;
                }
            }
        }

        count_hours = timer_hour;

        return str_timer;
    }

    /// <summary>
    /// The parameter hides the field of the same name; at most one step runs per 0.2 s, measured
    /// from the shared m_Time.
    /// </summary>
    void Time_Avto(int minORplus)
    {

        if (m_Time + 0.2 < Time.time)
        {
            m_Time = Time.time;

            if (minORplus == 1)
            {
                Debug.Log("11111111111111111111111111");
                timer2.text = Plus();
            }
            else
            {
                Debug.Log("22222222222222222222222222");
                timer2.text = Minus();
            }
        }
    }

    /// <summary>
    /// Exit sequence of about 7.5 s: applause; after 3 s voice 8 and the walk-off; after 1.5 s more
    /// the dark overlay's animator starts; 3 s later the start screen loads. Element 5 of
    /// status_Scenes_all is cleared at the start and again before the fade.
    /// </summary>
    IEnumerator Exit_babulya()
    {
        Assets.All_Scripts.alrolio_spo.Status_Start_Scene.Inst.status_Scenes_all[5] = false;
        AudioController.PlaySound("gb_clap");
        yield return new WaitForSeconds(3);

        Start_oll_sounds_way(8, 0);
        Move_GrM = true;
        babushka.GetComponent<Animator>().SetInteger("bab_action", 3);
        yield return new WaitForSeconds(1.5f);
        dark.GetComponent<Animator>().enabled = true;
        Assets.All_Scripts.alrolio_spo.Status_Start_Scene.Inst.status_Scenes_all[5] = false;
        yield return new WaitForSeconds(3);


        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen, SceneLoader.TransitionMethod.Default, -1f);
    }

    /// <summary>
    /// bab_action stays at 1 for 0.1 s and is then reset to 0 by Enabled_Anim_Em, so it acts like a
    /// trigger.
    /// </summary>
    public void Anim_Right()
    {
        babushka.GetComponent<Animator>().SetInteger("bab_action", 1);
        StartCoroutine(Enabled_Anim_Em());
    }

    public void Anim_Wrong()
    {
        babushka.GetComponent<Animator>().SetInteger("bab_action", 2);
        StartCoroutine(Enabled_Anim_Em());
        // Voice 3 plays on the 1st, 5th, 9th and later every fourth wrong action, because wrong is
        // tested before it is incremented.
        if (wrong % 4 == 0)
        {
            Start_oll_sounds_way(3, 0);
        }
        wrong++;
    }

    /// <summary>
    /// Shared reset for Anim_Right and Anim_Wrong, so either pose lasts 0.1 s.
    /// </summary>
    IEnumerator Enabled_Anim_Em()
    {
        yield return new WaitForSeconds(0.1f);
        babushka.GetComponent<Animator>().SetInteger("bab_action", 0);
    }

    /// <summary>
    /// Goes straight to the start screen, without the exit sequence and without clearing
    /// status_Scenes_all.
    /// </summary>
    public void Exit_Level()
    {
        ButtonClickSound.Instance.PlaySound();
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen, SceneLoader.TransitionMethod.Default, -1f);
    }

    /// <summary>
    /// Runs the voice as a coroutine on this component, so pending voices stop if its GameObject is
    /// deactivated or the component destroyed.
    /// </summary>
    public void Start_oll_sounds_way(int nom_call_soun, float time)
    {
        StartCoroutine(Start_oll_sounds(nom_call_soun, time));
    }

    /// <summary>
    /// Each case waits its delay and then plays the Babushka clip with the same number; some cases
    /// check state after the wait, so the voice is dropped if the player has moved on.
    /// </summary>
    IEnumerator Start_oll_sounds(int nom_call_soun, float time)
    {
        switch (nom_call_soun)
        {
            case 1:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Babushka", 1);
                // Chains voice 2 eight seconds after voice 1.
                StartCoroutine(Start_oll_sounds(2, 8));
                
                break;
            case 2:
                yield return new WaitForSeconds(time);
                // Voice 2 plays only while the door flag is as a fridgeDoorOpen click leaves it,
                // or as it started.
                if (status_door_open_or_close)
                {
                    Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Babushka", 2);
                }

                break;
            case 3:
                yield return new WaitForSeconds(time);
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Babushka", 3);

                break;
            case 4:
                yield return new WaitForSeconds(time);
                // Помещаем пирог в печь там где потом включается таймер
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Babushka", 4);

                break;
            case 5:
                yield return new WaitForSeconds(time);
                //Нажимаем на духовку там где потом включается таймер
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Babushka", 5);
                // Voice 6 is scheduled after the delay that Get_residue_track returns.
                StartCoroutine(Start_oll_sounds(6, Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().Get_residue_track()));

                break;
            case 6:
                yield return new WaitForSeconds(time);
                //Нажимаем на духовку там где потом включается таймер
                if (on_duhovka)
                {
                    // Reached only if the oven is still off after the wait.
                    Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Babushka", 6);
                }
                
                break;
            case 7:
                yield return new WaitForSeconds(time);
                //Нажимаем на кнопку таймера
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Babushka", 7);

                break;
            case 8:
                yield return new WaitForSeconds(time);
                //Голос ХТО????
                Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Babushka", 8);

                break;
        }
    }

    /// <summary>
    /// Runs at most once per 6 s, timed from Start and from its own last run; clicks do not reset
    /// this clock.
    /// </summary>
    void If_inactivity()
    {
        if (m_Time_inac + 6 < Time.time)
        {
            m_Time_inac = Time.time;

            // A fully transparent fridgeDoorOpen sprite gets halo 1, but only until all 8 fillings
            // are in.
            if (fridgeDoorOpen.GetComponent<SpriteRenderer>().color.a == 0f && count_Added_veg != 8)
            {
                Start_or_stop_holo(true, 1);
            }

            //Определяем чувак активный элемент и присваиваем его в object_for_scale, а 
            //соответственно скал двух фаз регулируем
            for (int i = 0; i < Mas_ovochi.Length; i++)
            {
                // The first item whose flag is not 1 becomes the pulse target; if every flag is 1,
                // the previous target stays.
                if (Mas_ovochi_int[i] != 1)
                {
                    object_for_scale = Mas_ovochi[i];

                    // The pie pulses between 1.0 and 1.1, other items between 0.8 and 0.9.
                    if (object_for_scale.name == "pirog")
                    {
                        Skale_UP = 1.1f;
                        Skale_DUWN = 1f;
                    } else
                    {
                        Skale_UP = 0.9f;
                        Skale_DUWN = 0.8f;
                    }

                    break;
                }
            }

            //если холодильник активен, то ставим статус наше щупать 
            if (fridgeDoorOpen.GetComponent<SpriteRenderer>().color.a == 1f)
            {
                // Pulsing starts once the fridgeDoorOpen sprite is fully opaque; nothing here
                // turns it off.
                status_scale_obj = true;
            }

            // The halo 5 check comes after this one and wins on the same tick; it then sets
            // status_btn_duh, so later ticks show halo 6, and halo 5 appears only once.
            if (!pirog.activeSelf && count_Added_veg == 8 && status_btn_duh)
            {
                Start_or_stop_holo(true, 6);
            }

            if (!pirog.activeSelf && count_Added_veg == 8 && status_btn_duh_timer)
            {
                Start_or_stop_holo(true, 5);

                status_btn_duh_timer = false;
                status_btn_duh = true;

            }

            // Resumes the scale pulse that the last click paused.
            coin_merc = true;
        }
    }

    /// <summary>
    /// Counts how many leading Mas_ovochi entries are named "dact" and resets to 0 at the first
    /// other name; if every entry matches, the count keeps growing across calls.
    /// </summary>
    public void IF_FULL_Mas_dress()
    {
        for (int i = 0; i < Mas_ovochi.Length; i++)
        {
            if (Mas_ovochi[i].name == "dact")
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

    /// <summary>
    /// Toggles the current halo every 0.2 s while merc and glush_halo are set, so it blinks on and
    /// off over a 0.4 s cycle; halo_ver can still be null before any halo is chosen, hence the
    /// checks.
    /// </summary>
    void Action_Hallo()
    {
        if (m_Time_inac1 + 0.2f < Time.time && merc && glush_halo)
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

    /// <summary>
    /// With stat true it picks which halo Action_Hallo blinks and turns blinking on; halos 2 and 3
    /// are picked only when the fridgeDoorOpen sprite is opaque, and an unknown ver changes
    /// nothing. With stat false it stops blinking and hides the current halo, so halo_ver must
    /// already be set.
    /// </summary>
    public void Start_or_stop_holo(bool stat, int ver)
    {
        if (stat)
        {
            switch (ver)
            {
                //случай для активных духовок
                case 1:
                    halo_ver = halo_1;
                    merc = true;
                    break;

                //для открытой двери холодильника
                //Открыта любая дверь
                case 2:
                    if (fridgeDoorOpen.GetComponent<SpriteRenderer>().color.a == 1f)
                    {
                        halo_ver = halo_2;
                        merc = true;
                    }

                    break;

                //для холодильника, который закрыт
                //в данный момент закрыт Холодильник
                case 3:
                    if (fridgeDoorOpen.GetComponent<SpriteRenderer>().color.a == 1f)
                    {
                        halo_ver = halo_3;
                        merc = true;
                    }

                    break;

                //для старого времени
                case 4:
                    halo_ver = halo_4;
                    merc = true;
                    break;
                //для кнопки ТАЙМЕРА
                case 5:
                    halo_ver = halo_5;
                    merc = true;
                    break;
                //для кнопки ДУХОВКИ
                case 6:
                    halo_ver = halo_6;
                    merc = true;
                    break;

                default:
                    break;
            }
        }
        else
        {
            merc = false;
            halo_ver.SetActive(false);
        }

    }

    /// <summary>
    /// Moves the target's x and y scale back and forth by 0.005 per frame between Skale_DUWN and
    /// Skale_UP, with a marking growth and b shrinking; going from 0.8 to 0.9 takes 20 frames, so
    /// the speed follows the frame rate.
    /// </summary>
    void Start_Scale_GameObject()
    {
        if (coin_merc)
        {

            if (object_for_scale != null)
            {
                if (object_for_scale.transform.localScale.x < Skale_UP && a)
                {
                    object_for_scale.transform.localScale = object_for_scale.transform.localScale + new Vector3(0.005f, 0.005f, 0);
                    return;
                } else
                {
                    a = false;
                    b = true;
                }

                if (object_for_scale.transform.localScale.x > Skale_DUWN && b)
                {
                    object_for_scale.transform.localScale = object_for_scale.transform.localScale - new Vector3(0.005f, 0.005f, 0);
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
}
