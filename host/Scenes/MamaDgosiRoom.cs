// Mama Dgosi's laundry: the five dirty things for the machine (bottom row), the machine with its
// door and start button, the bubble, and the clothes line's five spots on an arc above the drum
// (spots 3 and 5 take a peg first). The clean things wait in the drum.
using System.Linq;
using UnityEngine;

static partial class Scenes
{
    /// <summary>
    /// Builds the laundry scene top to bottom: the controller first, then the machine and its drum
    /// script, the dirty things, the line's spots, the pegs and the clean things. The controller's
    /// fields are filled as each piece is made, and the Back button, bound to the controller's
    /// Exit_Level, comes last.
    /// </summary>
    public static void mamaDgosiRoom()
    {
        Build.Camera();
        Build.Obj("Sound_Controller", 0, 0, null, typeof(AudioSource), typeof(Sounds_Controller_Spokki2));
        // Kept as room so later steps can hand it the lid, the start button, both loose pegs, the
        // list of all clothing and the five clean things.
        var room = Build.Obj("Controller").AddComponent<MamaDgosiRoom_Controller>();
        Build.Obj("ButtonClickSound").AddComponent<ButtonClickSound>();
        Build.Obj("Mercanie").AddComponent<Mercanie_halo_2>();
        Build.Obj<Animator>("mamaDgosi", -2, 0.5f);
        Build.Obj<Animator>("dark").enabled = false;
        foreach (var halo in new[] { "halo_2", "halo_3", "halo_4", "halo_5" }) Build.Obj(halo).SetActive(false);

        var machine = Build.Obj("stiralkaBase", 0, -3.5f, null, typeof(Animator));
        Build.Collider<CircleCollider2D>(machine, 2.4f, trigger: true);
        // The drum script must exist before the dirty loop, which gives it each dirty thing under
        // the same field name the drag script gets.
        var drum = machine.AddComponent<Collider_Stiralka>();
        // Five children at the machine's own position (0, -3.5), moving with it because they hang
        // under its transform.
        foreach (var name in new[] { "nasok2Stiralka", "nasok1Stiralka", "skirtStiralka", "t_shirtStiralka", "pansStiralka" })
            Build.Obj(name, 0, -3.5f, machine.transform);
        room.stirkaCaverOpen = Build.Obj("stiralkaCaverOpen", 0, -1.8f);
        Build.Collider<BoxCollider2D>(room.stirkaCaverOpen, 1.2f, 0.5f);
        room.btnStirka = Build.Obj("btnStiralka", 1.8f, -2.2f);
        Build.Collider<CircleCollider2D>(room.btnStirka, 0.6f);
        var bubble = Build.Obj("bubble", 3, -0.22f);
        bubble.AddComponent<SpriteRenderer>();
        Build.Collider<BoxCollider2D>(bubble);
        bubble.AddComponent<Fly_bubbles>();

        // The dirty things: each is its own "...DirtyLoc" and hides a held "...DirtyCursor" child.
        var dirty = new (string name, System.Type drag, string field, float x)[]
        {
            ("pansDirtyLoc", typeof(Drag_pansD), "pans", -7.5f), ("skirtDirtyLoc", typeof(Drag_skirtD), "skirt", -6f),
            ("nosok2DirtyLoc", typeof(Drag_nosok2D), "nosok2", -4.5f), ("nasok1Dirty", typeof(Drag_nosok1D), "nosok1", 4.5f),
            ("t-shirtDirtyLoc", typeof(Drag_t_shirtD), "t_shirt", 6f),
        }.Select(d =>
        {
            // Every dirty thing sits on y -4, with x from the table. Pans is at -7.5 and the
            // t-shirt at 6, so three lie left of the machine and two lie right of it.
            var item = Build.Obj(d.name, d.x, -4);
            item.AddComponent<SpriteRenderer>();
            Build.Collider<BoxCollider2D>(item, 0.8f, 0.8f);
            item.AddComponent<Rigidbody2D>();
            // The drag type differs per row, so the component comes back as a plain Component and
            // its fields are filled through Build.Set by name.
            var drag = item.AddComponent(d.drag);
            Build.Set(drag, "Speed_Move_Photo_Back", 0.2f);
            // Field names come from the third column, not from the object's name: for
            // ("nasok1Dirty", ..., "nosok1", 4.5) they are "nosok1DirtyLoc" and
            // "nosok1DirtyCursor".
            Build.Set(drag, d.field + "DirtyLoc", item);
            var cursor = Build.Obj(d.field + "DirtyCursor", d.x, -4, item.transform);
            cursor.SetActive(false);
            Build.Set(drag, d.field + "DirtyCursor", cursor);
            Build.Set(drum, d.field + "DirtyLoc", item);
            return item;
        }).ToList();

        // The clothes line's spots; 3 and 5 show a peg ("preshepka", holding "preshepka2") once given one.
        var spots = new GameObject[5];
        // Each row holds one spot's x and y. The rows are symmetric about x 0, rising from (±5.2,
        // -0.5) at the ends to the top at (0, 2.5).
        float[,] arc = { { -5.2f, -0.5f }, { -3, 1.7f }, { 0, 2.5f }, { 3, 1.7f }, { 5.2f, -0.5f } };
        for (int i = 0; i < 5; i++)
        {
            // Spots are named readyClean_1 to readyClean_5 from i + 1. Each one's Animator and its
            // 1.2 by 1.2 trigger start switched off.
            var spot = spots[i] = Build.Obj("readyClean_" + (i + 1), arc[i, 0], arc[i, 1], null, typeof(Animator));
            spot.GetComponent<Animator>().enabled = false;
            Build.Collider<BoxCollider2D>(spot, 1.2f, 1.2f, trigger: true).enabled = false;
            spot.AddComponent<Ciiider_hang_things>();
            Build.Obj<SpriteRenderer>("staffClean" + (i + 1), arc[i, 0], arc[i, 1], spot.transform);
            if (i == 2 || i == 4)
            {
                // The peg and its "preshepka2" child both start with their renderers off.
                var peg = Build.Obj<SpriteRenderer>("preshepka", arc[i, 0], arc[i, 1], spot.transform);
                peg.enabled = false;
                Build.Obj<SpriteRenderer>("preshepka2", arc[i, 0], arc[i, 1], peg.transform).enabled = false;
            }
        }
        var pegs = new[] { ("preshepkaLoc1", -2f, -1f), ("preshepkaLoc2", 3.5f, -1.5f) }.Select(p =>
        {
            var peg = Build.Obj(p.Item1, p.Item2, p.Item3);
            peg.AddComponent<SpriteRenderer>();
            Build.Collider<BoxCollider2D>(peg, 0.6f, 0.6f);
            peg.AddComponent<Rigidbody2D>();
            var drag = peg.AddComponent<Drag_preshepkaS>();
            drag.Speed_Move_Photo_Back = 0.2f;
            // Transform.Find with a plain name searches only spots[2]'s direct children, where the
            // peg made above hangs. Each of the two loose pegs gets both targets: spot 3's peg as
            // preshepka1 and spot 5's as preshepka2.
            Build.Set(drag, "preshepka1", spots[2].transform.Find("preshepka").gameObject);
            Build.Set(drag, "preshepka2", spots[4].transform.Find("preshepka").gameObject);
            return peg;
        }).ToArray();
        room.presOn1 = pegs[0];
        room.presOn2 = pegs[1];
        // Seven entries: the five dirty things in table order, then preshepkaLoc1 and
        // preshepkaLoc2.
        room.All_clothing = dirty.Concat(pegs).ToArray();

        // The clean things, hidden in the drum until the wash is over.
        var clean = new[] { ("pansClean", -0.8f, -3.1f), ("t-shirtClean", 0f, -3.1f), ("skirtClean", 0.8f, -3.1f),
            ("nosok1-2Clean", -0.4f, -3.9f), ("nosok1-2Clean (1)", 0.4f, -3.9f) }.Select(c =>
        {
            // Laid out in two rows around the machine's spot (0, -3.5): three at y -3.1 and the
            // two socks at y -3.9.
            var item = Build.Obj(c.Item1, c.Item2, c.Item3);
            item.AddComponent<SpriteRenderer>().enabled = false;
            Build.Collider<BoxCollider2D>(item, 0.7f, 0.7f);
            item.AddComponent<Rigidbody2D>();
            item.AddComponent<Drag_Clear_V>().Speed_Move_Photo_Back = 0.2f;
            // Each clean thing starts inactive with its renderer also off, so activating the
            // object alone still draws nothing.
            item.SetActive(false);
            return item;
        }).ToArray();
        (room.pansClean, room.t_shirtClean, room.skirtClean, room.nosok1_2Clean, room.nosok1_2_1) = (clean[0], clean[1], clean[2], clean[3], clean[4]);

        Build.Button("Back", Build.Canvas("Canvas").transform, room.Exit_Level);
    }
}
