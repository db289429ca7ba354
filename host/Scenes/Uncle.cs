// Uncle's workshop (the broken machine, the parrot in its cage and the cloth for it) and the gear
// game: five loose gears below the machine, each under the slot of the same name.
using System.Linq;
using UnityEngine;

static partial class Scenes
{
    /// <summary>
    /// Builds the workshop: the controller, the characters, the platform with its button, the
    /// machine, the parrot's trigger and the cloth. The Back button, bound to the controller's
    /// Exit_Level, comes last.
    /// </summary>
    public static void UncleRoom()
    {
        Build.Camera();
        Build.Obj("Sound_Controller", 0, 0, null, typeof(AudioSource), typeof(Sounds_Controller_Spokki2));
        var room = Build.Obj("Controller").AddComponent<UncleRoom_Controller>();
        Build.Obj("ButtonClickSound").AddComponent<ButtonClickSound>();
        Build.Obj<Animator>("racconUnkle", -3, -1);
        Build.Obj<Animator>("kraken");
        Build.Obj<Animator>("dark").enabled = false;
        // The cage shares the parrot's spot (6, 2.5).
        Build.Obj<Animator>("parrotKletka", 6, 2.5f).enabled = false;
        foreach (var name in new[] { "parrotTryapka2", "btbPlatformUncleClone", "halo_2" }) Build.Obj(name).SetActive(false);
        var platform = Build.Obj<SpriteRenderer>("btbPlatformUncle", 2, -1).transform;
        // The button hangs under the platform at the same spot (2, -1).
        Build.Obj<SpriteRenderer>("mehanBtn", 2, -1, platform);

        var machine = Build.Obj("mehanizm", 2, 1, null, typeof(Animator));
        machine.GetComponent<Animator>().enabled = false;
        Build.Collider<BoxCollider2D>(machine, 2, 2);
        var parrot = Build.Obj("parrot", 6, 2.5f, null, typeof(Animator));
        Build.Collider<BoxCollider2D>(parrot, 1.2f, 1.2f, trigger: true);
        parrot.AddComponent<Collider_parrot>();
        // The cloth also becomes the controller's parrotTrypka1, and its box starts disabled.
        var cloth = room.parrotTrypka1 = Build.Obj("parrotTryapka1", 5.5f, -3);
        cloth.AddComponent<SpriteRenderer>();
        Build.Collider<BoxCollider2D>(cloth, 1, 0.8f).enabled = false;
        cloth.AddComponent<Rigidbody2D>();
        cloth.AddComponent<Drag_tryapochka>().Speed_Move_Photo_Back = 0.2f;

        Build.Button("Back", Build.Canvas("Canvas").transform, room.Exit_Level);
    }

    /// <summary>
    /// Builds the gear game: the controller, the voice, the loose gears, then the machine's slots,
    /// each with its Collider_Gears, and last the Back button.
    /// </summary>
    public static void UncleMiniGame()
    {
        Build.Camera();
        Build.Obj("Sound_Controller", 0, 0, null, typeof(AudioSource), typeof(Sounds_Controller_Spokki2));
        var game = Build.Obj("Controller").AddComponent<UncleMiniGame_Controller>();
        Build.Obj("Voice").AddComponent<Play_Sound>();
        Build.Obj("ButtonClickSound").AddComponent<ButtonClickSound>();
        foreach (var halo in Enumerable.Range(1, 5)) Build.Obj("halo_" + halo).SetActive(false);
        foreach (var clone in new[] { "pinkClone", "blueClone", "violetClone", "greenClone" }) Build.Obj<SpriteRenderer>(clone);
        Build.Obj<SpriteRenderer>("greyGearsStart").enabled = false;
        Build.Obj<Animator>("indikator");
        Build.Obj<Animator>("finalAnim").enabled = false;
        Build.Obj("greyGearsStart_Static");
        Build.Obj("greyGearsStart_Anim").SetActive(false);

        // The loose gears come first, so their names lead to them while they are loose.
        string[] colours = { "yellow", "violet", "pink", "green", "blue" };
        // Loose gears stand in a row at y -3.5 with x = -2 + i, running from yellow at -2 to blue
        // at 2.
        var loose = colours.Select((colour, i) =>
        {
            var gear = Build.Obj(colour + "Gears", -2 + i, -3.5f);
            gear.AddComponent<SpriteRenderer>();
            Build.Collider<CircleCollider2D>(gear, 0.8f);
            gear.AddComponent<Rigidbody2D>();
            gear.AddComponent<Drag_Gears>().Speed_Move_Photo_Back = 0.2f;
            return gear;
        }).ToArray();
        // Picks loose gears by colour, giving the order yellow, blue, green, violet, pink. Blue,
        // for one, is colours[4], the gear at x 2.
        game.Mas_Objects_for_skale = new[] { "yellow", "blue", "green", "violet", "pink" }.Select(c => loose[System.Array.IndexOf(colours, c)]).ToArray();

        // The machine's slots, each a gear that shows with its pin once the loose one is in.
        float[] slotY = { 2, 0.5f, 2.5f, 0.5f, 2 };
        // Each slot takes its loose gear's name and x, with y from slotY: yellow (-2, 2), violet
        // (-1, 0.5), pink (0, 2.5), green (1, 0.5), blue (2, 2).
        var slots = colours.Select((colour, i) =>
        {
            var slot = Build.Obj(colour + "Gears", -2 + i, slotY[i]);
            slot.AddComponent<SpriteRenderer>().enabled = false;
            Build.Obj<SpriteRenderer>(colour + "Pin", -2 + i, slotY[i], slot.transform).enabled = false;
            // A trigger circle of radius 1 around the slot's centre.
            Build.Collider<CircleCollider2D>(slot, 1, trigger: true);
            return slot;
        }).ToArray();
        Collider_Gears last = null;
        foreach (var slot in slots)
        {
            last = slot.AddComponent<Collider_Gears>();
            // Every slot's Collider_Gears gets all five slots, itself included, under the
            // "<colour>Gears" names.
            for (int i = 0; i < 5; i++) Build.Set(last, colours[i] + "Gears", slots[i]);
        }

        // last is the blue slot's Collider_Gears, set on the loop's fifth pass, and its Exit_Level
        // answers Back.
        Build.Button("Back", Build.Canvas("Canvas").transform, last.Exit_Level);
    }
}
