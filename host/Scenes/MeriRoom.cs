// Meri's galley: eleven dishes (bottom left) for the dishwasher (top left), the bubbles, and her
// four sleep clothes (bottom middle) for the pirate outfit she wears (her four slots, on the right).
// The dress and its slot have the scales the outfit script swaps between.
using System.Linq;
using UnityEngine;

static partial class Scenes
{
    /// <summary>
    /// Builds the galley in this order: the controller, the bubble, the dishwasher with its loaded
    /// copies, the eleven dishes, Meri's four slots and her sleep clothes. The Back button, bound
    /// to the controller's Exit_Level, comes last.
    /// </summary>
    public static void MeriRoom()
    {
        Build.Camera();
        Build.Obj("Sound_Controller", 0, 0, null, typeof(AudioSource), typeof(Sounds_Controller_Spokki2));
        var room = Build.Obj("Controller").AddComponent<MeriRoom_Controller>();
        Build.Obj("ButtonClickSound").AddComponent<ButtonClickSound>();
        Build.Obj<Animator>("dark").enabled = false;
        // Enumerable.Range(1, 5) yields 1 to 5, so halo_1 to halo_5 all start inactive.
        foreach (var halo in Enumerable.Range(1, 5)) Build.Obj("halo_" + halo).SetActive(false);
        // An empty object, kept to end Mas_dress.
        var test = Build.Obj("test");
        var bubble = Build.Obj("bubble", 1, -0.98f);
        bubble.AddComponent<SpriteRenderer>();
        Build.Collider<BoxCollider2D>(bubble);
        bubble.AddComponent<Fly_bub>();

        // The dishwasher shows each dish it takes as a loaded copy.
        var machine = Build.Obj("mashineContaner", -5.5f, 2, null, typeof(Animator));
        machine.GetComponent<Animator>().enabled = false;
        Build.Collider<BoxCollider2D>(machine, 3, 2, trigger: true);
        var washer = machine.AddComponent<Collider_mashineCon>();
        // These ten copies start hidden under the machine, and no washer field is set for them
        // here; only the cups and dact below are handed to the washer.
        foreach (var copy in new[] { "narelkaClean0", "narelkaClean1", "narelkaClean2", "narelkaClean3", "narelkaClean4", "miska1_2", "miska2_2", "dact2", "dact3", "dact4" })
            Build.Obj(copy, -5.5f, 2, machine.transform).SetActive(false);
        for (int i = 1; i <= 4; i++)
        {
            var copy = Build.Obj("cup" + i, -5.5f, 2, machine.transform);
            copy.SetActive(false);
            // Each cup copy goes to the washer field of the same name, cup1 to cup4.
            Build.Set(washer, "cup" + i, copy);
        }
        washer.dact1 = Build.Obj("dact", -5.5f, 2, machine.transform);
        washer.dact1.SetActive(false);

        string[] dishes = { "miska1_1", "miska2_1", "cup1", "cup2", "cup3", "cup4", "tarelka1", "tarelka2", "tarelka3", "tarelka4", "tarelka5" };
        room.Mas_posuda = dishes.Select((name, i) =>
        {
            // The first six (i 0 to 5) go on the bottom row at y -4 with x = -8 + i, from -8 to
            // -3. The five plates sit at y -2.8 with x = -7.5 + (i - 6), so tarelka1 (i 6) is at
            // -7.5 and tarelka5 at -3.5.
            var dish = Build.Obj(name, i < 6 ? -8 + i : -7.5f + (i - 6), i < 6 ? -4 : -2.8f);
            dish.AddComponent<SpriteRenderer>();
            // Only the four cups get a "dact" child at their own spot.
            if (name.StartsWith("cup")) Build.Obj<SpriteRenderer>("dact", dish.transform.position.x, dish.transform.position.y, dish.transform);
            Build.Collider<BoxCollider2D>(dish, 0.7f, 0.7f);
            dish.AddComponent<Rigidbody2D>();
            dish.AddComponent<Drag_Posuda>().Speed_Move_Photo_Back = 0.2f;
            return dish;
        }).ToArray();

        // Meri in her pirate outfit; each slot takes its sleep garment.
        var meri = Build.Obj<Animator>("RebbecaPegam", 5, -1.5f).transform;
        // Each offset is added to Meri's spot (5, -1.5), so the bandana lands at (4.67, 0.72).
        // Both boot slots show the one sprite "piratSapog".
        foreach (var (slot, sprite, x, y) in new[] { ("piratBandana", "piratBandana", -0.33f, 2.22f), ("piratDress", "piratDress", 0f, 0.8f),
            ("piratSapog1", "piratSapog", -0.6f, -1f), ("piratSapog2", "piratSapog", 0.6f, -1f) })
        {
            var go = Build.Obj(slot, 5 + x, -1.5f + y, meri);
            go.AddComponent<SpriteRenderer>().sprite = new Sprite { name = sprite };
            // The negative x scale mirrors the dress slot.
            if (slot == "piratDress") go.transform.localScale = new Vector3(-1.82f, 1.82f, 1.21f);
            Build.Collider<BoxCollider2D>(go, 0.5f, 0.5f, trigger: true);
            go.AddComponent<Fly_to_veshalka>();
        }
        var clothes = new[] { ("sleepShapka", 0f, -4f), ("sleepDress", 1.2f, -4f), ("sleepSapog2", 1.2f, -2.8f), ("sleepSapog1", 0f, -2.8f) }.Select(c =>
        {
            var item = Build.Obj(c.Item1, c.Item2, c.Item3);
            item.AddComponent<SpriteRenderer>().sprite = new Sprite { name = c.Item1 };
            bool dress = c.Item1 == "sleepDress";
            if (dress) item.transform.localScale = new Vector3(0.43f, 0.45f, 0.48f);
            // The dress gets a 1.86 by 1.78 box against 0.8 by 0.8 for the rest; every box starts
            // disabled.
            Build.Collider<BoxCollider2D>(item, dress ? 1.86f : 0.8f, dress ? 1.78f : 0.8f).enabled = false;
            item.AddComponent<Rigidbody2D>();
            item.AddComponent<Drag_Shapka>().Speed_Move_Photo_Back = 0.2f;
            return item;
        }).ToArray();
        room.sleepDrees = clothes[1];
        // Mas_dress holds five entries: the four sleep clothes in table order, then test.
        room.Mas_dress = clothes.Append(test).ToArray();

        Build.Button("Back", Build.Canvas("Canvas").transform, room.Exit_Level);
    }
}
