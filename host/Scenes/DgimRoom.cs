// Dgim's pirate room: the doors (coins behind door 1, a boot behind door 3), the chest for the
// coins, the figure for the costume, and the five music albums.
using System.Linq;
using UnityEngine;

static partial class Scenes
{
    public static void DgimRoom()
    {
        Build.Camera();
        Build.Obj("Sound_Controller", 0, 0, null, typeof(AudioSource), typeof(Sounds_Controller_Spokki2));
        var room = Build.Obj("Controller").AddComponent<DgimRoom_Controller>();
        Build.Obj("ButtonClickSound").AddComponent<ButtonClickSound>();
        Build.Obj<Animator>("Dgim", 2, 0);
        // These containers and costume figures all start with their animations disabled.
        foreach (var name in new[] { "coinContaner", "sundukContaner", "musCentrContaner", "dark", "sablyaF", "kostyum3F", "kostyum2F", "kostyum1F" })
            Build.Obj<Animator>(name).enabled = false;
        // These effects and halos start inactive.
        foreach (var name in new[] { "blestochki", "musCenterEff", "halo1", "halo2", "halo3", "halo4" })
            Build.Obj(name).SetActive(false);
        Build.Obj("muzAlbomPirat");
        Build.Obj("sundukCloseCaver");
        // The three doors stand at x of -6, -3 and 6, each a 2 by 2.5 box with its animation
        // disabled.
        foreach (var (door, x) in new[] { ("door1", -6f), ("door2", -3f), ("door3", 6f) })
        {
            var go = Build.Obj(door, x, 2);
            Build.Collider<BoxCollider2D>(go, 2, 2.5f);
            go.AddComponent<Animator>().enabled = false;
        }
        // Album i is placed at x = -3 + i, which gives -2 to 2 along y 4.2.
        for (int i = 1; i <= 5; i++)
            Build.Collider<BoxCollider2D>(Build.Obj("muzAlbom" + i, -3 + i, 4.2f), 0.8f, 0.8f);

        // The coins spilled from behind door 1 (their colliders wait for the spill), and the chest.
        var coins = Enumerable.Range(1, 5).Select(i => Build.Obj($"coin ({i})", -8.2f + 0.8f * i, -2)).ToArray();
        // The coins run from x of -7.4 to -4.2 in steps of 0.8. Each has a radius-0.3 collider
        // that starts disabled, so it can't be dragged yet.
        foreach (var coin in coins)
        {
            coin.AddComponent<SpriteRenderer>();
            Build.Collider<CircleCollider2D>(coin, 0.6f).enabled = false;
            coin.AddComponent<Rigidbody2D>();
            coin.AddComponent<Drag_Coins>().Speed_Move_Photo_Back = 0.2f;
        }
        room.Mas_Coins = coins;
        var chest = Build.Obj("sunduk", -2, -4);
        Build.Collider<BoxCollider2D>(chest, 2, 1.5f, trigger: true);
        var sunduk = chest.AddComponent<Collider_Sunduk>();
        // Both the room and the chest get fields coin1 to coin5 set by name before Fill runs. A
        // missing field name throws.
        for (int i = 0; i < 5; i++)
        {
            Build.Set(room, "coin" + (i + 1), coins[i]);
            Build.Set(sunduk, "coin" + (i + 1), coins[i]);
        }
        // These coin sprites under the chest start disabled, at the chest's own spot.
        foreach (var copy in new[] { "coin11", "coin22", "coin33", "coin44", "coin55" })
            Build.Obj<SpriteRenderer>(copy, -2, -4, chest.transform).enabled = false;

        // The costume pieces on the right (the boot behind door 3), and the figure.
        var pieces = new[] { ("kostyum2", 6f, 1.2f), ("sablya", 7.5f, 0f), ("kostyum3", 7.5f, -2f), ("kostyum1", 7.5f, -4f) }.Select(p =>
        {
            // Each costume piece is a draggable 0.8 box with a rigidbody and a return speed of
            // 0.2.
            var piece = Build.Obj(p.Item1, p.Item2, p.Item3);
            piece.AddComponent<SpriteRenderer>();
            Build.Collider<BoxCollider2D>(piece, 0.8f, 0.8f);
            piece.AddComponent<Rigidbody2D>();
            piece.AddComponent<Drag_Element_Kostum>().Speed_Move_Photo_Back = 0.2f;
            return piece;
        }).ToArray();
        room.Mas_Cost_Elem = pieces;
        // The figure is a 2 by 3 trigger holding Collider_Costumer.
        var figure = Build.Obj("kostumer", 3, -3);
        Build.Collider<BoxCollider2D>(figure, 2, 3, trigger: true);
        figure.AddComponent<Collider_Costumer>();

        Build.Button("Back", Build.Canvas("Canvas").transform, room.Exit_Level);
    }
}
