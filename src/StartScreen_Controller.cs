/*
 * Runs the start screen, which has a title view with a tap target and a room-selection view where
 * lit windows open room scenes. Start hides the small banner and begins a looping shooting-star
 * animation. If Status_Start_Scene.Inst.status_Level is already true, Start jumps straight to the
 * room-selection view. Window state comes from Status_Start_Scene.Inst.status_Scenes_all, indexed
 * by Enum_Stat_Scen: On_Light_In_Window lights open windows one by one, Light_Off_In_Windows
 * darkens closed ones and may start the fog, and Update_Window relights windows after a reset.
 * Update routes taps by collider name, while Mouve_Camera_Right returns to the title view and
 * then, through Invoke, runs Update_Scenes after 1 s and Show_3_elements_UI after 2 s.
 */
using System.Collections;
using UnityEngine;
using Assets.All_Scripts;
using UnityEngine.SceneManagement;
using Assets.All_Scripts.alrolio_spo;
using Object = UnityEngine.Object;

/// <summary>
/// Expects a Start_hand_anim on the same GameObject, because GetComponent&lt;Start_hand_anim&gt;()
/// is used without a null check in the btn tap and in Mouve_Camera_Right. Every serialized
/// reference must be assigned in the Inspector, since none is checked before use.
/// </summary>
public class StartScreen_Controller : MonoBehaviour
{
    /// <summary>
    /// LangPanel, PromoUIBoxAnimated_Right and SettingsOverflowHolder are hidden together when the
    /// room-selection view opens, and Show_3_elements_UI shows them together again.
    /// </summary>
    [SerializeField] private GameObject LangPanel;
    [SerializeField] private GameObject PromoUIBoxAnimated_Right;
    [SerializeField] private GameObject SettingsOverflowHolder;
    [SerializeField] private GameObject lvl_block;
    [SerializeField] private GameObject shadow_ship;
    [SerializeField] private GameObject flag1;
    [SerializeField] private GameObject flag2;
    /// <summary>
    /// Must carry an Animator whose integer parameter status_cam selects the camera move: the btn
    /// tap sets 1 and Mouve_Camera_Right sets 2.
    /// </summary>
    [SerializeField] public GameObject MainCamera;
    /// <summary>
    /// Its Animator is switched on in the room-selection view and off again when returning to the
    /// title view.
    /// </summary>
    [SerializeField] public GameObject lighter;

    /// <summary>
    /// Driven only by Start_Animation_Star_down through the integer Animator parameter status_anim.
    /// </summary>
    [SerializeField] public GameObject star_down;
    /// <summary>
    /// Activated by Start_Tuman only when no room flag is set, and deactivated by Update_Scenes.
    /// </summary>
    [SerializeField] public GameObject Tuman_Particle;

    //ОГОНЬКИ КОТОРЫЕ ВКЛЮЧАЮТ МЕРЦАЮЩИЕ ОГОНЬКИ В ОКНАХ
    [SerializeField] public GameObject fire1;
    [SerializeField] public GameObject fire2;
    [SerializeField] public GameObject fire3;
    [SerializeField] public GameObject fire4;
    [SerializeField] public GameObject fire5;
    [SerializeField] public GameObject fire6;
    [SerializeField] public GameObject fire7;
    [SerializeField] public GameObject fire8;
    [SerializeField] public GameObject fire9;
    [SerializeField] public GameObject fire10;

    //РУКА ИГРОКА, ПОКАЗЫВАЮЩАЯ НА ИГРУ
    [SerializeField] public GameObject HAND;
    //ПРОЗРАЧНАЯ КНОПКА НА СЦЕНЕ
    [SerializeField] public GameObject btn;
    private bool stat_buy_loc;

    //ОКНА В КОТОРЫЕ НАЖИМАЕТ ИГРОК ДЛЯ ВЫБОРА КОМНАТУ
    [SerializeField] public GameObject alrolioWindow1_1_0;
    [SerializeField] public GameObject alrolioWindow1_1_1;
    [SerializeField] public GameObject alrolioWindow1_1_2;
    [SerializeField] public GameObject alrolioWindow1_1_3;

    [SerializeField] public GameObject alrolioWindowRound_1;

    [SerializeField] public GameObject mayakWinUp_1;
    [SerializeField] public GameObject mayakWinDown_1;

    [SerializeField] public GameObject shipWin1_1;

    [SerializeField] public GameObject shipWin2_1;

    [SerializeField] public GameObject shipWin3_1;

    /// <summary>
    /// Only the Image of Back and Exit is toggled, so the two swap visibility between the title
    /// view and the room-selection view.
    /// </summary>
    [SerializeField] public UnityEngine.UI.Button Back;

    [SerializeField] public UnityEngine.UI.Button Exit;

    //  ПЕРЕМЕННЫЕ ДЛЯ SETTINGS 
    [SerializeField] public UnityEngine.UI.Button NoAds1;

    //НАШЕ ТОЧКА ПРИКОСНОВЕНИЯ
    private RaycastHit2D hit; 
    /// <summary>
    /// Member order fixes each room's index into status_Scenes_all: LYALYA is 0 and UNKLE is 9.
    /// Reordering the members makes every window read another room's flag. Start_Tuman assumes
    /// exactly these ten indices.
    /// </summary>
    public enum Enum_Stat_Scen
    {
        LYALYA, ALROLIO, DGIM, PAPALEO,
        MAMADGOSI, BABUSHKA, DEDUSHKA, LOUI,
        MERI, UNKLE
    }
    static System.Collections.Generic.Dictionary<string, int> hj;
    /// <summary>
    /// Runs once when the scene loads. The order of the StartCoroutine calls matters, because each
    /// coroutine body runs synchronously up to its first yield inside the StartCoroutine call.
    /// </summary>
    void Start()
    {
        //ОТКЛЮЧЕНИЕ ЗАСЫПАНИЯ ЭКРАНА
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Hides the banner at once, since the false branch reaches HideSmallBanner with no yield
        // before it.
        StartCoroutine(Show_Smal_Banner(false));

        
        StartCoroutine(Start_Animation_Star_down());

        // The btn tap sets this and Update_Scenes clears it. Because it lives on the shared
        // Status_Start_Scene instance, loading this scene again while it is true skips the title
        // view.
        if (Status_Start_Scene.Inst.status_Level)
        {
            btn.GetComponent<BoxCollider2D>().enabled = false;

            LangPanel.SetActive(false);
            PromoUIBoxAnimated_Right.SetActive(false);
            SettingsOverflowHolder.SetActive(false);

            // Starts after the hide above, so the banner comes back 2 s later.
            StartCoroutine(Show_Smal_Banner(true));
            // The camera Animator is disabled before the position is set by hand, so no camera
            // animation drives the transform in this view; Mouve_Camera_Right enables it again.
            MainCamera.GetComponent<Animator>().enabled = false;
            Debug.Log("КАМЕРА НА МЕСТЕ");
            MainCamera.transform.position = new Vector3(-9.65f, 0, -10);
            lighter.GetComponent<Animator>().enabled = true;
            Back.GetComponent<UnityEngine.UI.Image>().enabled = true;
            Exit.GetComponent<UnityEngine.UI.Image>().enabled = false;

        }

        // On_Light_In_Window runs up to its first yield here and leaves every fire sprite enabled.
        // Light_Off_In_Windows then runs in the same frame and darkens every closed room, so
        // closed windows never keep their fire. Open rooms get their animator, collider and
        // uncovered window over the next 2 s.
        StartCoroutine(On_Light_In_Window());
        Light_Off_In_Windows();
    }

    //КОГДА ИГРОК НАЖИМАЕТ КНОПКУ РАЗВЕРНУТЬ КОМНАТУ
   
    void Update()
    {
        // On the frame the primary button goes down, the screen position is turned into a world
        // point through Camera.main. That point is raycast with Vector2.zero as direction, which
        // hits only a collider lying under the point.
        if (Input.GetMouseButtonDown(0))
        {
            //ИЗМЕНЕНИЯ ПРОИСХОДЯТ В ТОЙ КНОПКЕ, НА КОТОРУЮ МЫ НАЖАЛИ

            hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

            // A tap that lands on no collider does nothing, so a window whose collider
            // Light_Off_In_Windows disabled cannot be opened.
            if (hit.collider != null)
            {
                // Taps are routed by GameObject name, so renaming a window object in the scene
                // silently stops its room from opening. The names do not follow the field names:
                // "alrolioWindow1_1 (2)" opens Lyalya's room, which matches alrolioWindow1_1_2 and the
                // LYALYA flag, and "(0)" opens Dgim's room, which matches alrolioWindow1_1_0 and
                // DGIM.
                switch (hit.collider.gameObject.name)
                {
                    // The title-view tap target; this branch moves the screen to the
                    // room-selection view.
                    case "btn":
                        // Disabling its own collider stops repeat taps from restarting the
                        // transition; Show_3_elements_UI enables it again.
                        btn.GetComponent<BoxCollider2D>().enabled = false;
                        LangPanel.SetActive(false);
                        PromoUIBoxAnimated_Right.SetActive(false);
                        SettingsOverflowHolder.SetActive(false);
                         
                        StartCoroutine(Show_Smal_Banner(true));

                        AudioController.PlaySound("start_button");

                        
                        // status_cam 1 starts the camera move. Unlike the direct path in Start,
                        // the camera Animator stays enabled here.
                        MainCamera.GetComponent<Animator>().SetInteger("status_cam", 1);
                        lighter.GetComponent<Animator>().enabled = true;
                        //ПЕРЕХОД В НОВУЮ СИТУАЦИЮ, ВАЖНО ОБНОВИТЬ ГЛОБАЛЬНУЮ ПЕРЕМЕННУЮ
                        Status_Start_Scene.Inst.status_Level = true;
                        Back.GetComponent<UnityEngine.UI.Image>().enabled = true;
                        Exit.GetComponent<UnityEngine.UI.Image>().enabled = false;

                        // Passes true to Start_timer on this GameObject's Start_hand_anim, and
                        // Mouve_Camera_Right passes false.
                        gameObject.GetComponent<Start_hand_anim>().Start_timer(true);
                        break;


                    // The seven non-ship windows play choose_room and switch scenes through
                    // SceneLoader with no further check. A tap only reaches here when
                    // On_Light_In_Window or Update_Window has enabled that window's collider.
                    case "alrolioWindow1_1 (2)":
                        AudioController.PlaySound("choose_room");
                        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.LyalyaRoom);
                        break;

                    case "alrolioWindow1_1 (3)":
                        AudioController.PlaySound("choose_room");
                        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.AlrolioRoom);
                        break;

                    case "alrolioWindow1_1 (0)":
                        AudioController.PlaySound("choose_room");
                        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.DgimRoom);
                        break;

                    case "alrolioWindow1_1 (1)":
                        AudioController.PlaySound("choose_room");
                        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.papaLeoRoom);
                        break;

                    case "alrolioWindowRound_1":
                        AudioController.PlaySound("choose_room");
                        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.mamaDgosiRoom);
                        break;

                    case "mayakWinUp_1":
                        AudioController.PlaySound("choose_room");
                        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.dedushkaRoom);
                        break;

                    case "mayakWinDown_1":
                        AudioController.PlaySound("choose_room");
                        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.babushkaRoom);
                        break;

                    // The three ship windows open their rooms only when
                    // AdmobManager.Instance.isAdvertsDisabled_locations is true. Otherwise the tap
                    // does nothing and plays no sound, even when the room flag enabled the
                    // collider.
                    case "shipWin3_1":
                        if (AdmobManager.Instance.isAdvertsDisabled_locations)
                        {
                            AudioController.PlaySound("touch_any_rooms");
                            SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.LouiRoom);
                        }

                        break;

                    case "shipWin2_1":
                        if (AdmobManager.Instance.isAdvertsDisabled_locations)
                        {
                            AudioController.PlaySound("touch_any_rooms");
                            SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.MeriRoom);
                        }

                        break;

                    case "shipWin1_1":
                        if (AdmobManager.Instance.isAdvertsDisabled_locations)
                        {
                            AudioController.PlaySound("touch_any_rooms");
                            SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.UncleRoom);
                        }

                        break;

                }
            }
        }
    }

    /// <summary>
    /// Called only through Invoke by name, 2 s after Mouve_Camera_Right starts the return, so
    /// renaming it breaks that call. It undoes what the btn tap hid and disabled.
    /// </summary>
    private void Show_3_elements_UI()
    {
        btn.GetComponent<BoxCollider2D>().enabled = true;

        LangPanel.SetActive(true);
        PromoUIBoxAnimated_Right.SetActive(true);
        SettingsOverflowHolder.SetActive(true);
        // Hides the banner again. A delayed show from the btn tap fires 2 s after that tap, which
        // is always before this call at 2 s after the later Back press, so the banner ends up
        // hidden.
        StartCoroutine(Show_Smal_Banner(false));
    }

    /// <summary>
    /// Starting a new instance never stops an earlier one. A true call still shows the banner when
    /// its 2 s end, even if a false call hid it in the meantime.
    /// </summary>
    private IEnumerator Show_Smal_Banner(bool statusBanner)
    {
        if (statusBanner)
        {
            yield return new WaitForSeconds(2);
            ManagerGoogle.Instance.ShowSmallBanner();
        } 
        else
       { 
            ManagerGoogle.Instance.HideSmallBanner();

        }

    }

    /// <summary>
    /// Window-to-fire pairing: fire1 DGIM, fire2 PAPALEO, fire3 LYALYA, fire4 ALROLIO, fire5
    /// MAMADGOSI, fire6 DEDUSHKA, fire7 BABUSHKA, fire8 UNKLE, fire9 MERI, fire10 LOUI. The last
    /// window lights about 10 × 0.2 = 2 s after start.
    /// </summary>
    private IEnumerator On_Light_In_Window()
    {


        //При запуске приложения все окна переадресуются ON состояния
        //На данном этапе игра запускается вспомогательным окном - включает все огоньки на 0.2 сек



        //ВСПОМОГАТЕЛЬНАЯ ОСВЕТЛЕННОСТЬ
        fire1.GetComponent<SpriteRenderer>().enabled = false;
        // Each false-then-true pair leaves the sprite enabled, so every fire is on before the
        // first yield, whatever its room flag.
        fire1.GetComponent<SpriteRenderer>().enabled = true;
        fire2.GetComponent<SpriteRenderer>().enabled = false;
        fire2.GetComponent<SpriteRenderer>().enabled = true;
        fire3.GetComponent<SpriteRenderer>().enabled = false;
        fire3.GetComponent<SpriteRenderer>().enabled = true;
        fire4.GetComponent<SpriteRenderer>().enabled = false;
        fire4.GetComponent<SpriteRenderer>().enabled = true;
        fire5.GetComponent<SpriteRenderer>().enabled = false;
        fire5.GetComponent<SpriteRenderer>().enabled = true;
        fire6.GetComponent<SpriteRenderer>().enabled = false;
        fire6.GetComponent<SpriteRenderer>().enabled = true;
        fire7.GetComponent<SpriteRenderer>().enabled = false;
        fire7.GetComponent<SpriteRenderer>().enabled = true;
        fire8.GetComponent<SpriteRenderer>().enabled = false;
        fire8.GetComponent<SpriteRenderer>().enabled = true;
        fire9.GetComponent<SpriteRenderer>().enabled = false;
        fire9.GetComponent<SpriteRenderer>().enabled = true;
        fire10.GetComponent<SpriteRenderer>().enabled = false;
        fire10.GetComponent<SpriteRenderer>().enabled = true;




        // Each of the ten steps waits 0.2 s and then lights one room if its flag is set. A room
        // whose flag is false stays as Light_Off_In_Windows left it.
        yield return new WaitForSeconds(.2f);
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.DGIM])
        {

            fire1.GetComponent<SpriteRenderer>().enabled = true;
            fire1.GetComponent<Animator>().enabled = true;
            // Hiding the child sprite and enabling the collider make the window look open and
            // become tappable. Update_Window applies the same changes for each room.
            alrolioWindow1_1_0.transform.Find("alrolioWindow1_2").GetComponent<SpriteRenderer>().enabled = false;
            alrolioWindow1_1_0.GetComponent<Collider2D>().enabled = true;
        }

        yield return new WaitForSeconds(.2f);
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.PAPALEO])
        {
            fire2.GetComponent<SpriteRenderer>().enabled = true;
            fire2.GetComponent<Animator>().enabled = true;
            alrolioWindow1_1_1.transform.Find("alrolioWindow1_2").GetComponent<SpriteRenderer>().enabled = false;
            alrolioWindow1_1_1.GetComponent<Collider2D>().enabled = true;
        }

        yield return new WaitForSeconds(.2f);
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.LYALYA])
        {
            fire3.GetComponent<SpriteRenderer>().enabled = true;
            fire3.GetComponent<Animator>().enabled = true;
            alrolioWindow1_1_2.transform.Find("alrolioWindow1_2").GetComponent<SpriteRenderer>().enabled = false;
            alrolioWindow1_1_2.GetComponent<Collider2D>().enabled = true;
        }

        yield return new WaitForSeconds(.2f);
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.ALROLIO])
        {
            fire4.GetComponent<SpriteRenderer>().enabled = true;
            fire4.GetComponent<Animator>().enabled = true;
            alrolioWindow1_1_3.transform.Find("alrolioWindow1_2").GetComponent<SpriteRenderer>().enabled = false;
            alrolioWindow1_1_3.GetComponent<Collider2D>().enabled = true;
        }


        yield return new WaitForSeconds(.2f);
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.MAMADGOSI])
        {
            fire5.GetComponent<SpriteRenderer>().enabled = true;
            fire5.GetComponent<Animator>().enabled = true;
            alrolioWindowRound_1.transform.Find("alrolioWindowRound_2").GetComponent<SpriteRenderer>().enabled = false;
            alrolioWindowRound_1.GetComponent<Collider2D>().enabled = true;
        }

        yield return new WaitForSeconds(.2f);
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.DEDUSHKA])
        {
            fire6.GetComponent<SpriteRenderer>().enabled = true;
            fire6.GetComponent<Animator>().enabled = true;
            mayakWinUp_1.transform.Find("mayakWinUp_2").GetComponent<SpriteRenderer>().enabled = false;
            mayakWinUp_1.GetComponent<Collider2D>().enabled = true;
        }

        yield return new WaitForSeconds(.2f);
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.BABUSHKA])
        {
            fire7.GetComponent<SpriteRenderer>().enabled = true;
            fire7.GetComponent<Animator>().enabled = true;
            mayakWinDown_1.transform.Find("mayakWinDown_2").GetComponent<SpriteRenderer>().enabled = false;
            mayakWinDown_1.GetComponent<Collider2D>().enabled = true;
        }

        yield return new WaitForSeconds(.2f);
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.UNKLE])
        {
            fire8.GetComponent<SpriteRenderer>().enabled = true;
            fire8.GetComponent<Animator>().enabled = true;
            shipWin1_1.transform.Find("shipWin1_2").GetComponent<SpriteRenderer>().enabled = false;
            shipWin1_1.GetComponent<Collider2D>().enabled = true;
        }

        yield return new WaitForSeconds(.2f);
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.MERI])
        {
            fire9.GetComponent<SpriteRenderer>().enabled = true;
            fire9.GetComponent<Animator>().enabled = true;
            shipWin2_1.transform.Find("shipWin2_2").GetComponent<SpriteRenderer>().enabled = false;
            shipWin2_1.GetComponent<Collider2D>().enabled = true;
        }

        yield return new WaitForSeconds(.2f);
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.LOUI])
        {
            fire10.GetComponent<SpriteRenderer>().enabled = true;
            fire10.GetComponent<Animator>().enabled = true;
            shipWin3_1.transform.Find("shipWin3_2").GetComponent<SpriteRenderer>().enabled = false;
            shipWin3_1.GetComponent<Collider2D>().enabled = true;
        }

    }
    public void Light_Off_In_Windows()
    //Метод в котором каждое окно переадресуется состояния ОФФ
    //Состояние вкл/фыкл каждого окна определяется переменной status_Scenes_all в классе Status_Start_Scene
    {

        // These checks run in a different order from On_Light_In_Window, but each block touches
        // only its own room, so the order does not change the result. A closed room gets its fire
        // sprite and animator turned off, its child sprite shown and its collider disabled.
        if ((Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.LYALYA] == false))
        {
            fire3.GetComponent<SpriteRenderer>().enabled = false;
            fire3.GetComponent<Animator>().enabled = false;
            alrolioWindow1_1_2.transform.Find("alrolioWindow1_2").GetComponent<SpriteRenderer>().enabled = true;
            alrolioWindow1_1_2.GetComponent<Collider2D>().enabled = false;
        }
        if ((Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.ALROLIO] == false))
        {
            fire4.GetComponent<SpriteRenderer>().enabled = false;
            fire4.GetComponent<Animator>().enabled = false;
            alrolioWindow1_1_3.transform.Find("alrolioWindow1_2").GetComponent<SpriteRenderer>().enabled = true;
            alrolioWindow1_1_3.GetComponent<Collider2D>().enabled = false;
        }
        if ((Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.DGIM] == false))
        {
            fire1.GetComponent<SpriteRenderer>().enabled = false;
            fire1.GetComponent<Animator>().enabled = false;
            alrolioWindow1_1_0.transform.Find("alrolioWindow1_2").GetComponent<SpriteRenderer>().enabled = true;
            alrolioWindow1_1_0.GetComponent<Collider2D>().enabled = false;
        }
        if ((Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.PAPALEO] == false))
        {
            fire2.GetComponent<SpriteRenderer>().enabled = false;
            fire2.GetComponent<Animator>().enabled = false;
            alrolioWindow1_1_1.transform.Find("alrolioWindow1_2").GetComponent<SpriteRenderer>().enabled = true;
            alrolioWindow1_1_1.GetComponent<Collider2D>().enabled = false;
        }
        if ((Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.MAMADGOSI] == false))
        {
            fire5.GetComponent<SpriteRenderer>().enabled = false;
            fire5.GetComponent<Animator>().enabled = false;
            alrolioWindowRound_1.transform.Find("alrolioWindowRound_2").GetComponent<SpriteRenderer>().enabled = true;
            alrolioWindowRound_1.GetComponent<Collider2D>().enabled = false;
        }
        if ((Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.BABUSHKA] == false))
        {
            fire7.GetComponent<SpriteRenderer>().enabled = false;
            fire7.GetComponent<Animator>().enabled = false;
            mayakWinDown_1.transform.Find("mayakWinDown_2").GetComponent<SpriteRenderer>().enabled = true;
            mayakWinDown_1.GetComponent<Collider2D>().enabled = false;
        }
        if ((Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.DEDUSHKA] == false))
        {
            fire6.GetComponent<SpriteRenderer>().enabled = false;
            fire6.GetComponent<Animator>().enabled = false;
            mayakWinUp_1.transform.Find("mayakWinUp_2").GetComponent<SpriteRenderer>().enabled = true;
            mayakWinUp_1.GetComponent<Collider2D>().enabled = false;
        }
        if ((Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.LOUI] == false))
        {
            fire10.GetComponent<SpriteRenderer>().enabled = false;
            fire10.GetComponent<Animator>().enabled = false;
            shipWin3_1.transform.Find("shipWin3_2").GetComponent<SpriteRenderer>().enabled = true;
            shipWin3_1.GetComponent<Collider2D>().enabled = false;
        }
        if ((Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.MERI] == false))
        {
            fire9.GetComponent<SpriteRenderer>().enabled = false;
            fire9.GetComponent<Animator>().enabled = false;
            shipWin2_1.transform.Find("shipWin2_2").GetComponent<SpriteRenderer>().enabled = true;
            shipWin2_1.GetComponent<Collider2D>().enabled = false;
        }
        if ((Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.UNKLE] == false))
        {
            fire8.GetComponent<SpriteRenderer>().enabled = false;
            fire8.GetComponent<Animator>().enabled = false;
            shipWin1_1.transform.Find("shipWin1_2").GetComponent<SpriteRenderer>().enabled = true;
            shipWin1_1.GetComponent<Collider2D>().enabled = false;
        }

        Start_Tuman();//ВКЛЮЧАЕМ ТУМАН ЕСЛИ ОКНА НЕ ИГРАЛИ
    }
    /// <summary>
    /// Returns from the room-selection view to the title view and schedules the reset. Both Invoke
    /// calls name their methods as strings.
    /// </summary>
    public void Mouve_Camera_Right()
    {
        ButtonClickSound.Instance.PlaySound();

        Invoke("Show_3_elements_UI", 2f);

        // Hides the banner at once; Show_3_elements_UI hides it again at 2 s.
        StartCoroutine(Show_Smal_Banner(false));

        // Enabled first because the direct path in Start may have disabled it. Play jumps to
        // cameraAnimBack at once, and status_cam 2 is set in the same call.
        MainCamera.GetComponent<Animator>().enabled = true;
        MainCamera.GetComponent<Animator>().Play("cameraAnimBack"); //Fix_lag
        Debug.Log("нажал");
        MainCamera.GetComponent<Animator>().SetInteger("status_cam", 2);
        Back.GetComponent<UnityEngine.UI.Image>().enabled = false;
        Exit.GetComponent<UnityEngine.UI.Image>().enabled = true;

        lighter.GetComponent<Animator>().enabled = false;

        gameObject.GetComponent<Start_hand_anim>().Start_timer(false);
        // Timeline of one press: at 0 s the camera and buttons switch, at 1 s Update_Scenes resets
        // the room data, and at 2 s Show_3_elements_UI restores the title UI.
        Invoke("Update_Scenes", 1); //Разворачиваем меню с комнатами
    }
    /// <summary>
    /// Clear_data runs before Update_Window, so the windows are relit from the flags as Clear_data
    /// leaves them.
    /// </summary>
    private void Update_Scenes()//ОБНОВЛЯЕМ ВСЕ КОМНАТЫ И АНИМАЦИЮ ОКОН в РЕЗУЛЬТАТЕ НАЖАТИЯ КОПКИ ВЫХОД
    //Также сбрасываются все данные по комнатам
    {
        //МЕТОД ППРИ НАЖАТИИ НА КНОПКУ ЕЗИТ В МЕНЮ ВЕРНУТЬ СЦЕНУ И ДАННЫЕ КОМНАТ

        Status_Start_Scene.Inst.Clear_data();
        // Update_Window only switches windows on, so a window that is already lit stays lit even
        // if its flag is now false.
        Update_Window();

        // Resets the status_Level fields held on other rooms' shared instances. Dedushka's field
        // is numeric and is set to 0; the others are flags and are set to false.
        DedushkaRoom_StatusScene.Inst.status_Level = 0;
        AlrolioRoom_status_scene.Inst.status_Level = false;
        LouiRoom_Status_Scene.Inst.status_Level = false;
        Status_Scene_Papa_Leo.Inst.status_Level = false;

        //ПЕРЕХОД В НОВУЮ СИТУАЦИЮ, ВАЖНО ОБНОВИТЬ ГЛОБАЛЬНУЮ ПЕРЕМЕННУЮ
        Status_Start_Scene.Inst.status_Level = false;

        //ОБНУЛЕНИЕ ПЕРЕМЕННЫХ ДЛЯ КНОПОК ПОЗВОЛЯВЩИХ ЗАЙТИ В ЭТУ СЦЕНУ
        Status_ADDED_Gears.Inst.status_Level = false;
        Status_ADDED_Gears.Inst.status_Parrot = false;

        // Zeros indices 0 to 4 of mas_added, so that array must have at least five elements.
        Status_ADDED_Gears.Inst.mas_added[0] = 0;
        Status_ADDED_Gears.Inst.mas_added[1] = 0;
        Status_ADDED_Gears.Inst.mas_added[2] = 0;
        Status_ADDED_Gears.Inst.mas_added[3] = 0;
        Status_ADDED_Gears.Inst.mas_added[4] = 0;



        // Start_Tuman does not run again here, so the fog returns only when Light_Off_In_Windows
        // runs on a later scene start with every flag false.
        Tuman_Particle.SetActive(false);//Выключаю визуальное представление тумана

    }
    /// <summary>
    /// Makes the same per-room changes as On_Light_In_Window, but all in one frame with no delay.
    /// Rooms whose flag is false are skipped, not darkened.
    /// </summary>
    private void Update_Window()
    {
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.DGIM])
        {
            fire1.GetComponent<SpriteRenderer>().enabled = true;
            fire1.GetComponent<Animator>().enabled = true;
            alrolioWindow1_1_0.transform.Find("alrolioWindow1_2").GetComponent<SpriteRenderer>().enabled = false;
            alrolioWindow1_1_0.GetComponent<Collider2D>().enabled = true;
        }
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.PAPALEO])
        {
            fire2.GetComponent<SpriteRenderer>().enabled = true;
            fire2.GetComponent<Animator>().enabled = true;
            alrolioWindow1_1_1.transform.Find("alrolioWindow1_2").GetComponent<SpriteRenderer>().enabled = false;
            alrolioWindow1_1_1.GetComponent<Collider2D>().enabled = true;
        }
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.LYALYA])
        {
            fire3.GetComponent<SpriteRenderer>().enabled = true;
            fire3.GetComponent<Animator>().enabled = true;
            alrolioWindow1_1_2.transform.Find("alrolioWindow1_2").GetComponent<SpriteRenderer>().enabled = false;
            alrolioWindow1_1_2.GetComponent<Collider2D>().enabled = true;
        }
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.ALROLIO])
        {
            fire4.GetComponent<SpriteRenderer>().enabled = true;
            fire4.GetComponent<Animator>().enabled = true;
            alrolioWindow1_1_3.transform.Find("alrolioWindow1_2").GetComponent<SpriteRenderer>().enabled = false;
            alrolioWindow1_1_3.GetComponent<Collider2D>().enabled = true;
        }
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.MAMADGOSI])
        {
            fire5.GetComponent<SpriteRenderer>().enabled = true;
            fire5.GetComponent<Animator>().enabled = true;
            alrolioWindowRound_1.transform.Find("alrolioWindowRound_2").GetComponent<SpriteRenderer>().enabled = false;
            alrolioWindowRound_1.GetComponent<Collider2D>().enabled = true;
        }
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.DEDUSHKA])
        {
            fire6.GetComponent<SpriteRenderer>().enabled = true;
            fire6.GetComponent<Animator>().enabled = true;
            mayakWinUp_1.transform.Find("mayakWinUp_2").GetComponent<SpriteRenderer>().enabled = false;
            mayakWinUp_1.GetComponent<Collider2D>().enabled = true;
        }
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.BABUSHKA])
        {
            fire7.GetComponent<SpriteRenderer>().enabled = true;
            fire7.GetComponent<Animator>().enabled = true;
            mayakWinDown_1.transform.Find("mayakWinDown_2").GetComponent<SpriteRenderer>().enabled = false;
            mayakWinDown_1.GetComponent<Collider2D>().enabled = true;
        }
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.UNKLE])
        {
            fire8.GetComponent<SpriteRenderer>().enabled = true;
            fire8.GetComponent<Animator>().enabled = true;
            shipWin1_1.transform.Find("shipWin1_2").GetComponent<SpriteRenderer>().enabled = false;
            shipWin1_1.GetComponent<Collider2D>().enabled = true;
        }
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.MERI])
        {
            fire9.GetComponent<SpriteRenderer>().enabled = true;
            fire9.GetComponent<Animator>().enabled = true;
            shipWin2_1.transform.Find("shipWin2_2").GetComponent<SpriteRenderer>().enabled = false;
            shipWin2_1.GetComponent<Collider2D>().enabled = true;
        }
        if (Status_Start_Scene.Inst.status_Scenes_all[(int)Enum_Stat_Scen.LOUI])
        {
            fire10.GetComponent<SpriteRenderer>().enabled = true;
            fire10.GetComponent<Animator>().enabled = true;
            shipWin3_1.transform.Find("shipWin3_2").GetComponent<SpriteRenderer>().enabled = false;
            shipWin3_1.GetComponent<Collider2D>().enabled = true;
        }
    }

    public void Exit_Game()
    {
        // Stops a tap behind the quit menu from starting the room-selection transition. In this
        // class only Show_3_elements_UI enables the collider again.
        btn.GetComponent<BoxCollider2D>().enabled = false;
        QuitMenu.Instance.ShowMenu();
    }

    /// <summary>
    /// Loops with three shots, setting status_anim to 1, 2 and 3. Each value is held for 0.5 s,
    /// reset to 0 and followed by 4 s, so one round takes 3 × 4.5 = 13.5 s.
    /// </summary>
    private IEnumerator Start_Animation_Star_down()//Падение звезды 1 точка = на окне(извержение), 2 точка = гора, 3-я = гора
    {
        Debug.Log("Отработал метод падения звезды");

        star_down.GetComponent<Animator>().SetInteger("status_anim", 1);
        yield return new WaitForSeconds(.5f);
        star_down.GetComponent<Animator>().SetInteger("status_anim", 0);
        yield return new WaitForSeconds(4f);

        star_down.GetComponent<Animator>().SetInteger("status_anim", 2);
        yield return new WaitForSeconds(.5f);
        star_down.GetComponent<Animator>().SetInteger("status_anim", 0);
        yield return new WaitForSeconds(4);

        star_down.GetComponent<Animator>().SetInteger("status_anim", 3);
        yield return new WaitForSeconds(.5f);
        star_down.GetComponent<Animator>().SetInteger("status_anim", 0);
        yield return new WaitForSeconds(4f);


        // Starts a fresh coroutine instead of looping in place. The chain ends only when this
        // MonoBehaviour stops running coroutines, for example when its GameObject is deactivated
        // or destroyed.
        StartCoroutine(Start_Animation_Star_down());
    }

    /// <summary>
    /// Scans indices 0 to 9 of status_Scenes_all and stops at the first true one. For example, if
    /// only index 3 (PAPALEO) is true, the loop breaks at u = 3 and the fog is left as it was. This
    /// method only ever activates the fog.
    /// </summary>
    private void Start_Tuman()
    {
        //ЕСЛИ ВСЕ ОКНА НА СЦЕНЕ ОТКЛЮЧЕНЫ ТО ВКЮЮЧАЕМ ИГРОВОЙ ЭФФЕКТ ТУМАНА (ЦЕЛЬ ИГРЫ)
        bool stat_son = true;
        for (int u = 0; u < 10; u++)
        {
            if (Status_Start_Scene.Inst.status_Scenes_all[u])
            {
                stat_son = false;
                break;
            }

        }
        if (stat_son)
        {
            Tuman_Particle.SetActive(true);

        }
    }

    //RATE THIS GAME GO TO MARKET
    public void Open_Syte_OBTAVEL()
    {
        Application.OpenURL("http://www.studio.example/");
    }
    public void Rate_this_game()
    {
        // Uses the market: scheme, which Android hands to the installed store app.
        Application.OpenURL("market://details?id=com.example.app");
    }

    /// <summary>
    /// Only logs. The focus flag is ignored, so this runs the same way on gaining and on losing
    /// focus.
    /// </summary>
    void OnApplicationFocus(bool focusStatus)
    {
        Debug.Log(">>>>>>>>>>>>  ЗАШЕЛ В ПРИЛОЖЕНИЕ <<<<<<<<<<<<<<<<");

    }

    /// <summary>
    /// Only logs, whether the application is pausing or resuming.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        Debug.Log(">>>>>>>>>>>>  ВЫШЕЛ ИЗ ПРИЛОЖЕНИЯ  <<<<<<<<<<<<<<<<");
    }
    void DisableButton()
    {
    }

}
