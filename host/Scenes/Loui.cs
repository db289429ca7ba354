// Loui's ship cabin (the window to the sea, then at bedtime six crickets, three of them behind the
// toys and the cabinet door) and the octopus game with nine jellyfish.
using UnityEngine;

static partial class Scenes
{
    public static void LouiRoom()
    {
        Build.Camera();
        Build.Obj("Sound_Controller", 0, 0, null, typeof(AudioSource), typeof(Sounds_Controller_Spokki2));
        var room = Build.Obj("Controller").AddComponent<LouiRoom_Controller>();
        Build.Obj("ButtonClickSound").AddComponent<ButtonClickSound>();
        // The window starts with its collider disabled.
        Build.Collider<BoxCollider2D>(Build.Obj("window", 0, 2.5f), 2.5f, 2).enabled = false;
        Build.Obj("kraken", 0, 2.5f);
        Build.Obj("Loui", -2, -1);
        // Loui in bed is built but starts inactive.
        Build.Obj<Animator>("LouiInBed", -2, -1).gameObject.SetActive(false);
        Build.Obj<Animator>("decor3").enabled = false;
        Build.Obj("halo_1").SetActive(false);
        float[,] toys = { { -6, -3 }, { -4, -3.5f }, { 4, -3.5f }, { 6, -3 } };
        for (int i = 0; i < 4; i++)
        {
            var toy = Build.Obj("toy" + (i + 1), toys[i, 0], toys[i, 1], null, typeof(Animator));
            toy.GetComponent<Animator>().enabled = false;
            Build.Collider<BoxCollider2D>(toy);
        }
        // The object names contain a space and brackets, so the fields are set by hand: "tumbaDoor
        // (1)" goes into tumbaDoor1.
        foreach (var (door, field, x) in new[] { ("tumbaDoor", "tumbaDoor", 5f), ("tumbaDoor (1)", "tumbaDoor1", 7f) })
        {
            var go = Build.Obj(door, x, 0.5f, null, typeof(Animator));
            go.GetComponent<Animator>().enabled = false;
            // The cabinet door colliders start disabled.
            Build.Collider<BoxCollider2D>(go, 1.5f, 2).enabled = false;
            Build.Set(room, field, go);
        }
        // Crickets 1-3 wait beside toy1, toy4 and the second cabinet door, asleep to taps until uncovered.
        float[,] crickets = { { -7, 3 }, { -6, -1.5f }, { 6, -1.5f }, { 7, 2.2f }, { 3, 3.5f }, { -3, 3.5f } };
        // Each row of this table is an x, y pair, one per cricket.
        for (int i = 0; i < 6; i++)
        {
            var cricket = Build.Obj($"sverchok ({i})", crickets[i, 0], crickets[i, 1], null, typeof(Animator));
            // Only crickets 0, 4 and 5 get an active collider (i == 0 || i > 3). Crickets 1 to 3
            // start with theirs disabled.
            Build.Collider<CircleCollider2D>(cricket, 0.8f).enabled = i == 0 || i > 3;
            // The objects are named "sverchok (i)", so the fields sverchok0 to sverchok5 are set
            // by hand. Every cricket then starts inactive.
            Build.Set(room, "sverchok" + i, cricket);
            cricket.SetActive(false);
        }
        Build.Button("Back", Build.Canvas("Canvas").transform, room.Exit_Level);
    }

    public static void LouiMiniGame()
    {
        Build.Camera();
        Build.Obj("Sound_Controller", 0, 0, null, typeof(AudioSource), typeof(Sounds_Controller_Spokki2));
        var game = Build.Obj("Controller").AddComponent<LouiMiniGame_Controller>();
        Build.Obj("ButtonClickSound").AddComponent<ButtonClickSound>();
        // The octopus uses the Animation component, not an Animator.
        Build.Obj<Animation>("krakenMiniGame", 0, 1);
        for (int i = 0; i < 9; i++)
        {
            // The nine jellyfish run from x of -7 to 7 in steps of 1.75. Even indexes stand at y
            // -2.5 and odd ones at -3.8.
            var jellyfish = Build.Obj($"meduzaCont ({i})", -7 + 1.75f * i, i % 2 == 0 ? -2.5f : -3.8f, null, typeof(Animator));
            Build.Collider<CircleCollider2D>(jellyfish, 1);
            // Jellyfish i is written to the field neduzaCount(i + 1), so neduzaCount1 to
            // neduzaCount9.
            Build.Set(game, "neduzaCount" + (i + 1), jellyfish);
        }
        Build.Button("Back", Build.Canvas("Canvas").transform, game.Exit_Level);
    }
}
