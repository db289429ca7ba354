// Papa Leo's room (the printer, three pages for the book, the computer screen, and on the way back
// the printed cover) and his mini-game: four dot puzzles, each part shown in its turn.
using UnityEngine;

static partial class Scenes
{
    /// <summary>
    /// Builds Papa Leo's room: the controller, the screen and keyboard pieces, the cover inside the
    /// printer, the hidden page, and the book with its three pages. The Back button, bound to the
    /// controller's Exit_Level, comes last.
    /// </summary>
    public static void papaLeoRoom()
    {
        Build.Camera();
        Build.Obj("Sound_Controller", 0, 0, null, typeof(AudioSource), typeof(Sounds_Controller_Spokki2));
        var room = Build.Obj("Controller").AddComponent<PapaLeoRoom_Controller>();
        Build.Obj("ButtonClickSound").AddComponent<ButtonClickSound>();
        Build.Obj<Animator>("papaLeo", -5, 0.5f);
        Build.Obj<Animator>("dark").enabled = false;
        Build.Obj<Animator>("startScreen").enabled = false;
        Build.Obj<SpriteRenderer>("screenPicture", 0, 2.2f);
        // The clickable screen shares screenPicture's centre (0, 2.2) and has a 2 by 1.5 box.
        Build.Collider<BoxCollider2D>(Build.Obj("skreen", 0, 2.2f), 2, 1.5f);
        foreach (var name in new[] { "klava", "strochka", "strochka1", "strochka2", "strochka3" }) Build.Obj(name);
        Build.Obj("klavaLoc").SetActive(false);
        Build.Obj("halo_2").SetActive(false);

        // The cover waits inside the printer until its print clip brings it out.
        var cover = Build.Obj("bookOblogkaCursor", 3.5f, -2.5f);
        cover.AddComponent<SpriteRenderer>();
        Build.Collider<BoxCollider2D>(cover, 1.2f, 1.6f);
        cover.AddComponent<Rigidbody2D>();
        cover.AddComponent<Drag_obloshka>().Speed_Move_Photo_Back = 0.2f;
        // The cover's Animator starts off, so the cover rests at the printer's spot (3.5, -2.5)
        // until the Animator runs.
        var print = cover.AddComponent<Animator>();
        print.enabled = false;
        // Maps the cover's transform to (2.901, -1.033, 0), the place the print clip moves it to
        // from (3.5, -2.5).
        print.clipPositions[cover.transform] = new Vector3(2.901f, -1.033f, 0);
        var printer = Build.Obj<Animator>("printer", 3.5f, -2.5f);
        Build.Collider<BoxCollider2D>(printer.gameObject, 2, 1.2f);
        Build.Collider<BoxCollider2D>(Build.Obj("greenBtn", 1.5f, -2.5f, null, typeof(Animator)), 0.8f, 0.8f);

        // The page starts invisible and undraggable, with both its renderer and its collider off.
        var page = Build.Obj("pagesCursor", 3.5f, 0.5f);
        page.AddComponent<SpriteRenderer>().enabled = false;
        Build.Collider<BoxCollider2D>(page, 1.2f, 1.6f).enabled = false;
        page.AddComponent<Rigidbody2D>();
        page.AddComponent<Drag_List_print>().Speed_Move_Photo_Back = 0.2f;

        var book = Build.Obj("book", -2, -1.5f, null, typeof(Animator));
        // The book's box is a trigger, and its three list children sit on its centre (-2, -1.5).
        Build.Collider<BoxCollider2D>(book, 2, 1.5f, trigger: true);
        book.AddComponent<Collider_BookAll>();
        Build.Obj("platf").SetActive(false);
        foreach (var name in new[] { "list1", "list2", "list3" }) Build.Obj<SpriteRenderer>(name, -2, -1.5f, book.transform);

        Build.Button("Back", Build.Canvas("Canvas").transform, room.Exit_Level);
    }

    /// <summary>
    /// Builds the dot mini-game: the four line drawers and four stage controllers, all switched
    /// off, then four parts of dots. Each dot is handed to the controller with the same index, and
    /// the Back button is bound to Main's Exit_Level.
    /// </summary>
    public static void papaLeoMiniGame()
    {
        Build.Camera();
        Build.Obj("Sound_Controller", 0, 0, null, typeof(AudioSource), typeof(Sounds_Controller_Spokki2));
        var main = Build.Obj("Main").AddComponent<Main_Controller_PapaLeo>();
        Build.Obj("ButtonClickSound").AddComponent<ButtonClickSound>();
        var line = Build.Obj("Line");
        line.AddComponent<DrawLine1>().enabled = false;
        line.AddComponent<DrawLine2>().enabled = false;
        line.AddComponent<DrawLine3>().enabled = false;
        line.AddComponent<DrawLine4>().enabled = false;
        var stages = Build.Obj("PapaLeoMiniRoom_Controller");
        // Order matters, because controllers[part] receives that part's dots. Liniya_2 takes part
        // 1, PapaLeoMiniRoom_Controller part 2, Kraken_4 part 3 and Liniya_3 part 4.
        MonoBehaviour[] controllers = { stages.AddComponent<Liniya_2>(), stages.AddComponent<PapaLeoMiniRoom_Controller>(),
            stages.AddComponent<Kraken_4>(), stages.AddComponent<Liniya_3>() };
        foreach (var controller in controllers) controller.enabled = false;
        Build.Obj("halo_2").SetActive(false);
        Build.Obj("finalEff").SetActive(false);
        Build.Obj<SpriteRenderer>("one1");
        ((Kraken_4)controllers[2]).sprite10 = new Sprite { name = "sprite10" };
        foreach (var name in new[] { "wave1", "wave2", "wave3", "wave4", "wave5", "wave6", "kraken_0", "kraken_1", "kraken_2", "kraken_3", "kraken_4", "kraken_5", "kraken_6", "kraken_7" })
            Build.Obj(name).SetActive(false);

        // Each part holds its puzzle's dots where its line drawer draws them; parts 2-4 wait their turn.
        float[][] dots =
        {
            new[] { -3.65f, -0.24f, -2.79f, -0.1f, -1.51f, -0.43f, 0f, 0f, 1.89f, -0.37f, 3.4f, -0.1f },
            new[] { -3.62f, -1.33f, -2.32f, -1.11f, -0.76f, -1.45f, 0.9f, -1.1f, 2.6f, -1.44f, 3.59f, -1.17f },
            new[] { -0.42f, 0.21f, -0.16f, 1.4f, 1.22f, 1.03f, 1.12f, 0.01f, 2.2f, -0.75f, 2.04f, -1.38f, 0.41f, -1.24f, -1.23f, -1.36f, -1.84f, -0.62f },
            new[] { -0.4923498f, -0.003858f, -1.07f, 0.6f, -0.45f, 1.31f, -0.29f, 1.9f, 0.48f, 2f, 0.67f, 1.4f },
        };
        // Part 4 reuses the "btn1_2" prefix, so its dots share names with part 1's; they differ
        // only by parent and by the controller that gets them.
        string[] names = { "btn1_2", "btn2_2", "btn3_2", "btn1_2" };
        for (int part = 0; part < 4; part++)
        {
            var holder = Build.Obj("part" + (part + 1));
            holder.SetActive(part == 0);
            // Each pair of floats is one dot. Parts 1, 2 and 4 hold 12 floats, six dots each, and
            // part 3 holds 18, nine dots.
            for (int i = 0; i < dots[part].Length / 2; i++)
            {
                var dot = Build.Obj($"{names[part]} ({i})", dots[part][2 * i], dots[part][2 * i + 1], holder.transform);
                Build.Collider<CircleCollider2D>(dot, 0.4f);
                Build.Set(controllers[part], $"{names[part]}_{i}", dot);
            }
        }

        Build.Button("Back", Build.Canvas("Canvas").transform, main.Exit_Level);
    }
}
