// Babushka's kitchen: the fridge with three shelves (the vegetables wait below their shelf), the
// pie, the oven with its door and timer button, and the big timer with plus and minus.
using System.Linq;
using UnityEngine;

static partial class Scenes
{
    public static void babushkaRoom()
    {
        Build.Camera();
        Build.Obj("Sound_Controller", 0, 0, null, typeof(AudioSource), typeof(Sounds_Controller_Spokki2));
        var room = Build.Obj("Controller").AddComponent<BabushkaRoom_Controller>();
        Build.Obj("ButtonClickSound").AddComponent<ButtonClickSound>();
        Build.Obj<Animator>("babushka", 0, -1);
        Build.Obj<Animator>("doorAnim");
        Build.Obj<Animator>("dark").enabled = false;
        Build.Obj<Animator>("duhowkaContaner").enabled = false;
        // Six halos are made and hidden, but only halo_1 is stored directly in a field.
        var halos = Enumerable.Range(1, 6).Select(i => Build.Obj("halo_" + i)).ToArray();
        foreach (var halo in halos) halo.SetActive(false);
        room.halo_ver = halos[0];

        // The closed fridge door is a large 5.5 by 4 target. The open door's thin collider starts
        // disabled.
        Build.Collider<BoxCollider2D>(Build.Obj("fridgeDoorClose", -5, 0.5f), 5.5f, 4);
        var fridgeOpen = Build.Obj<SpriteRenderer>("fridgeDoorOpen", -8.5f, 0.5f).gameObject;
        Build.Collider<BoxCollider2D>(fridgeOpen, 0.6f, 4).enabled = false;

        // Shelves side by side; under each, its vegetables in a column.
        var shelves = new (System.Type script, string[] vegetables, string[] places)[]
        {
            (typeof(Collider_Polka1), new[] { "baklaganCorz (1)", "baklaganCorz (2)" }, new[] { "baklagan1", "baklagan2" }),
            (typeof(Collider_Polka2), new[] { "morkovkaCorz (1)", "morkovkaCorz (2)", "morkovkaCorz (3)" }, new[] { "morkovka1", "morkovka2", "morkovka3" }),
            (typeof(Collider_Polka3), new[] { "tomatCorz (1)", "tomatCorz (4)", "tomatCorz (5)" }, new[] { "tomat1", "tomat4", "tomat5" }),
        };
        // Vegetables are collected in shelf order: two aubergines, then three carrots, then three
        // tomatoes.
        var vegetables = new System.Collections.Generic.List<GameObject>();
        for (int i = 0; i < 3; i++)
        {
            // The shelves stand at x of -7, -5 and -3.
            float x = -7 + 2 * i;
            var shelf = Build.Obj("fridgePolka" + (i + 1), x, 1);
            // Each shelf's trigger starts disabled, so nothing can be dropped on it yet.
            Build.Collider<BoxCollider2D>(shelf, 1.2f, 1.5f, trigger: true).enabled = false;
            // AddComponent with a Type attaches the matching Collider_Polka script to each shelf.
            shelf.AddComponent(shelves[i].script);
            // The hidden place sprites are children of their shelf, at the shelf's own spot.
            foreach (var place in shelves[i].places) Build.Obj<SpriteRenderer>(place, x, 1, shelf.transform).enabled = false;
            // Index v stacks a column below the shelf: y of -1.5, -2.5 and -3.5 for three
            // vegetables.
            for (int v = 0; v < shelves[i].vegetables.Length; v++)
                vegetables.Add(Food(shelves[i].vegetables[v], x, -1.5f - v));
        }
        var pie = Food("pirog", 6, -2);
        // That gives 2 + 3 + 3 = 8 vegetables with the pie appended last, at index 8, so the array
        // length is 9.
        room.Mas_ovochi = vegetables.Append(pie).ToArray();
        // A parallel array of the same length whose entries all start at zero.
        room.Mas_ovochi_int = new int[room.Mas_ovochi.Length];

        var ovenDoor = Build.Obj("duhowkaDoor", 3, -2);
        Build.Collider<BoxCollider2D>(ovenDoor, 2, 2, trigger: true);
        // The oven door is a trigger that holds Collider_Door_Duhovka. The script's counter object
        // is assigned here, so Fill leaves that field alone.
        var oven = ovenDoor.AddComponent<Collider_Door_Duhovka>();
        oven.duhowkaDoorCount = Build.Obj("duhowkaDoorCont", 3, -2, null, typeof(Animator));
        oven.duhowkaDoorCount.GetComponent<Animator>().enabled = false;
        // Width 1.6 gives a circle of radius 0.8, disabled at the start.
        Build.Collider<CircleCollider2D>(oven.duhowkaDoorCount, 1.6f).enabled = false;
        Build.Collider<BoxCollider2D>(Build.Obj("timer", 3, 0.5f), 0.8f, 0.8f);
        // Both timers are built by Text, so each also carries Scr_timer2.
        room.timer1 = Text("timer1", 3, 0.5f, null);

        var timerBig = Build.Obj("timerBig", 0, 2.5f, null, typeof(Animator));
        Build.Collider<BoxCollider2D>(timerBig, 2, 1);
        room.timer2 = Text("timer2", 0, 2.5f, timerBig.transform);
        // The minus and plus buttons sit 1.7 to either side of the big timer's centre, each with
        // its own Timer_BIG script.
        foreach (var (name, x) in new[] { ("minus", -1.7f), ("plus", 1.7f) })
        {
            var button = Build.Obj(name, x, 2.5f, timerBig.transform);
            Build.Collider<BoxCollider2D>(button, 0.8f, 0.8f);
            button.AddComponent<Timer_BIG>();
        }
        // The big timer is deactivated only after its children are built, so the whole group
        // starts hidden but stays in the made list for name matching.
        timerBig.SetActive(false);

        Build.Button("Back", Build.Canvas("Canvas").transform, room.Exit_Level);
    }

    /// <summary>
    /// A draggable food item: a 0.6 by 0.6 box, a rigidbody and Drag_vegetables with a return speed
    /// of 0.2.
    /// </summary>
    static GameObject Food(string name, float x, float y)
    {
        var food = Build.Obj(name, x, y);
        food.AddComponent<SpriteRenderer>();
        Build.Collider<BoxCollider2D>(food, 0.6f, 0.6f);
        food.AddComponent<Rigidbody2D>();
        food.AddComponent<Drag_vegetables>().Speed_Move_Photo_Back = 0.2f;
        return food;
    }

    /// <summary>
    /// Builds a 3D text with its MeshRenderer and the Scr_timer2 script, optionally under a parent.
    /// </summary>
    static TextMesh Text(string name, float x, float y, Transform parent)
    {
        var text = Build.Obj<TextMesh>(name, x, y, parent);
        text.gameObject.AddComponent<MeshRenderer>();
        text.gameObject.AddComponent<Scr_timer2>();
        return text;
    }
}
