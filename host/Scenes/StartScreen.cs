// The map (build index 1): the house with ten windows, the start button, the menus, the settings,
// the shop and the quit menu, wired as the scene wires them.
using Telbevex.SpriteDeformerTools;
using UnityEngine;
using UnityEngine.UI;

static partial class Scenes
{
    /// <summary>
    /// Builds the map scene: the camera, the controller on Map, the looping music, the start area,
    /// the ten windows, the canvas buttons, the settings toggles, the ship rooms' lock and sign,
    /// and the quit menu.
    /// </summary>
    public static void StartScreen()
    {
        var camera = Build.Camera();
        // The same camera, now with an Animator, becomes the controller's MainCamera below.
        camera.AddComponent<Animator>();
        var map = Build.Obj("Map");
        var controller = map.AddComponent<StartScreen_Controller>();
        map.AddComponent<Start_hand_anim>();
        Build.Obj("Hand").SetActive(false);
        Build.Obj("ManagerGoogle").AddComponent<ManagerGoogle>();
        Build.Obj("ButtonClickSound").AddComponent<ButtonClickSound>();
        Build.Obj("KeyListener").AddComponent<KeyListener>();
        var music = Build.Obj<AudioSource>("BG_sound");
        music.clip = new AudioClip("bg_music", 60);
        music.loop = true;
        music.gameObject.AddComponent<BG_Sound>();

        controller.MainCamera = camera;
        Build.Obj<Animator>("lighter").enabled = false;
        Build.Obj<Animator>("star_down");
        Build.Obj("Tuman_Particle").SetActive(false);
        // What a player taps lies in x -8..-1.6: on the screen both at the start view (camera at 0)
        // and at the zoomed view the script puts the camera at (-9.65).
        var btn = Build.Obj("btn", -4.8f, -4);
        // The 4 by 1.5 box centred at x -4.8 covers x -6.8 to -2.8, inside the range above.
        Build.Collider<BoxCollider2D>(btn, 4, 1.5f);
        controller.btn = btn;

        // The windows in two rows, each with its dark cover and its fire; lit one by one at start.
        string[] windows = { "alrolioWindow1_1 (0)", "alrolioWindow1_1 (1)", "alrolioWindow1_1 (2)", "alrolioWindow1_1 (3)",
            "alrolioWindowRound_1", "mayakWinUp_1", "mayakWinDown_1", "shipWin1_1", "shipWin2_1", "shipWin3_1" };
        // Same order as windows. Each entry is the object's name with " (n)" written as "_n", and
        // it names the controller field that gets that window.
        string[] fields = { "alrolioWindow1_1_0", "alrolioWindow1_1_1", "alrolioWindow1_1_2", "alrolioWindow1_1_3",
            "alrolioWindowRound_1", "mayakWinUp_1", "mayakWinDown_1", "shipWin1_1", "shipWin2_1", "shipWin3_1" };
        var windowObjects = new GameObject[windows.Length];
        for (int i = 0; i < windows.Length; i++)
        {
            // x = -8 + 1.6 * (i % 5) gives -8, -6.4, -4.8, -3.2 and -1.6 in each row. The first
            // five windows sit at y 2 and the rest at y 0.5, all inside the tap range noted above.
            var window = windowObjects[i] = Build.Obj(windows[i], -8 + 1.6f * (i % 5), i < 5 ? 2 : 0.5f);
            // Only shipWin2_1 and shipWin3_1 get a circle; every window's collider starts
            // disabled.
            bool round = windows[i] == "shipWin2_1" || windows[i] == "shipWin3_1";
            if (round) Build.Collider<CircleCollider2D>(window).enabled = false;
            else Build.Collider<BoxCollider2D>(window).enabled = false;
            // The four alrolioWindow1_1 windows share the cover "alrolioWindow1_2". The rest swap
            // "_1" for "_2", so "mayakWinUp_1" gets "mayakWinUp_2".
            string cover = windows[i].StartsWith("alrolioWindow1_1") ? "alrolioWindow1_2" : windows[i].Replace("_1", "_2");
            Build.Obj<SpriteRenderer>(cover, window.transform.position.x, window.transform.position.y, window.transform);
            Build.Set(controller, fields[i], window);
            // Fires are named fire1 to fire10, all at (0, 3) with no parent, and their Animators
            // start off.
            var fire = Build.Obj("fire" + (i + 1), 0, 3);
            fire.AddComponent<SpriteRenderer>();
            fire.AddComponent<Animator>().enabled = false;
        }

        var canvas = Build.Canvas("Canvas").transform;
        // Back runs the controller's Mouve_Camera_Right, and Exit runs Exit_Game.
        controller.Back = Build.Button("Back", canvas, controller.Mouve_Camera_Right, false);
        controller.Exit = Build.Button("Exit", canvas, controller.Exit_Game);

        Build.Canvas("LangPanel", canvas);
        var promo = Build.Canvas("PromoUIBoxAnimated_Right", canvas).transform;
        Build.Button("Rate", promo, controller.Rate_this_game);
        Build.Button("Site", promo, controller.Open_Syte_OBTAVEL);
        var noAds = Build.Button("NoAds", promo, null);
        // NoAds is built with no handler; its click runs the Action of the PurchaseButton placed
        // on its own object.
        noAds.onClick.AddListener(noAds.gameObject.AddComponent<PurchaseButton>().Action);
        controller.NoAds1 = noAds;

        var parents = Build.Obj("ParentsDialog", 0, 0, canvas);
        parents.AddComponent<Animator>();
        var dialog = parents.AddComponent<Buy_for_parents>();
        // The open button lives in the promo box, while the close button sits inside the dialog
        // itself.
        Build.Button("Parents", promo, dialog.Open_dialog_window);
        Build.Button("ParentsClose", parents.transform, dialog.Close_dialog_window);

        var settings = Build.Canvas("SettingsOverflowHolder", canvas).transform;
        // Each toggle is named after its type, and each AudioToggle receives the music's
        // GameObject as BG_Sound. Its Action runs on every change of the toggle's value.
        foreach (AudioToggle.Toggles type in new[] { AudioToggle.Toggles.Music, AudioToggle.Toggles.Sounds, AudioToggle.Toggles.Vibro })
        {
            var toggle = Build.Obj(type.ToString(), 0, 0, settings, typeof(RectTransform), typeof(Toggle));
            var audioToggle = toggle.AddComponent<AudioToggle>();
            audioToggle.ToggleType = type;
            audioToggle.BG_Sound = music.gameObject;
            toggle.GetComponent<Toggle>().onValueChanged.AddListener(audioToggle.Action);
        }

        // The ship rooms' lock, and the sign that sells them.
        Build.Obj("lvl_block", 5.6f, -1);
        Build.Obj("shadow_ship", 5.6f, -1);
        Build.Obj("flag1").AddComponent<SpriteDeformerBlendShape>();
        Build.Obj("flag2").AddComponent<SpriteDeformerBlendShape>();
        var locations = Build.Obj("Buy_Locations").AddComponent<PurchaseButton_Locations>();
        locations.flag_bleak = new Sprite { name = "flag_bleak" };
        locations.flag_wite = new Sprite { name = "flag_wite" };
        // i 7 to 9 are shipWin1_1, shipWin2_1 and shipWin3_1, handed to the locations script under
        // the same field names the controller got.
        for (int i = 7; i < 10; i++) Build.Set(locations, fields[i], windowObjects[i]);
        var sign = Build.Obj("BuyShip", -1.6f, -2);
        Build.Collider<BoxCollider2D>(sign);
        sign.AddComponent<Animator>().enabled = false;
        sign.AddComponent<Click_Buy_button_Ship>();
        // The sign gets the locations object as its Buy_Locations.
        Build.Set(sign.GetComponent<Click_Buy_button_Ship>(), "Buy_Locations", locations.gameObject);

        // The quit menu: a backdrop and a panel above the screen, on a canvas that takes no input
        // until the menu is shown.
        var quit = Build.Canvas("QuitMenu");
        var quitMenu = quit.AddComponent<QuitMenu>();
        quitMenu.PanelRaycaster = quit.GetComponent<GraphicRaycaster>();
        quitMenu.BackObject = Build.Obj("QuitBackdrop", 0, 0, quit.transform, typeof(RectTransform), typeof(Image));
        quitMenu.BackPanel = quitMenu.BackObject.GetComponent<Image>();
        quitMenu.QuitMenuPanel = Build.Obj<RectTransform>("QuitMenuPanel", 0, 0, quit.transform);
        Build.Button("OK", quitMenu.QuitMenuPanel, quitMenu.OkPressed);
        Build.Button("Cancel", quitMenu.QuitMenuPanel, quitMenu.CancelPressed);
    }
}
