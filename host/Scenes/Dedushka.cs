// Dedushka's lighthouse: the room (window, album, the drawer with three envelopes and the star
// picture they go to), the star sky the camera pans across, and the star painting of sixteen dots.
using System.Linq;
using UnityEngine;

static partial class Scenes
{
    public static void dedushkaRoom()
    {
        Build.Camera();
        Build.Obj("Sound_Controller", 0, 0, null, typeof(AudioSource), typeof(Sounds_Controller_Spokki2));
        var room = Build.Obj("Controller").AddComponent<DedushkaRoom_Controller>();
        Build.Obj("ButtonClickSound").AddComponent<ButtonClickSound>();
        Build.Obj<Animator>("dedushkaGippo", 0, -0.5f);
        Build.Obj<Animator>("tumba", -3, -3.5f).enabled = false;
        Build.Obj<Animator>("dark").enabled = false;
        foreach (var halo in new[] { "halo_1", "halo_2" }) Build.Obj(halo).SetActive(false);
        // The five planets run from x of -6.8 to -2 in steps of 1.2, at y 4. Width 0.8 gives each
        // a radius of 0.4.
        for (int i = 1; i <= 5; i++)
        {
            var planet = Build.Obj("planet" + i, -8 + 1.2f * i, 4, null, typeof(Animator));
            Build.Collider<CircleCollider2D>(planet, 0.8f);
        }
        // The window is tappable at once. The small album and Ruka_1 start with their colliders
        // disabled.
        Build.Collider<BoxCollider2D>(Build.Obj("window", 6, 2.5f), 2.5f, 2);
        Build.Collider<BoxCollider2D>(Build.Obj("albumSmall", -6, 0), 1.5f, 1).enabled = false;
        Build.Collider<BoxCollider2D>(Build.Obj("Ruka_1", 0, 1.5f), 1, 1).enabled = false;

        // The star picture takes the envelopes; each delivered one hides a star and shows its pack.
        var target = Build.Obj("imagesStar", 3, 0);
        // The star picture is a 2 by 2 trigger that holds ImagesStar_Collider.
        Build.Collider<BoxCollider2D>(target, 2, 2, trigger: true);
        // Its three star images all stand at the picture's own spot and are assigned directly to
        // the script's fields.
        var stars = target.AddComponent<ImagesStar_Collider>();
        (stars.imageStar1, stars.imageStar2, stars.imageStar3) = (Build.Obj("imagesStar1", 3, 0), Build.Obj("imagesStar2", 3, 0), Build.Obj("imagesStar3", 3, 0));
        // These pack objects are made hidden. The room's fields of the same names are assigned the
        // envelopes just below, so Fill leaves those fields as they are.
        foreach (var pack in new[] { "KonwertBluePack", "KonwertRadPack", "KonwertGreenPack" }) Build.Obj(pack, 3, 0).SetActive(false);

        // The envelopes in the drawer, untouchable until it opens.
        var envelopes = new[] { "konwertBlueComing", "konwertRedComing", "konwertGreenComing" }.Select((name, i) =>
        {
            // The envelopes sit at x of -4, -3 and -2 in the drawer row.
            var envelope = Build.Obj(name, -4 + i, -3.5f);
            // Every envelope has parts with the same three names, so a lookup by one of these
            // names would find the first envelope's part.
            foreach (var part in new[] { "konvertDown", "konvertUp", "konvertCover" }) Build.Obj<SpriteRenderer>(part, -4 + i, -3.5f, envelope.transform);
            // The envelope collider starts disabled, which keeps it untouchable.
            Build.Collider<BoxCollider2D>(envelope, 0.8f, 0.6f).enabled = false;
            envelope.AddComponent<Rigidbody2D>();
            envelope.AddComponent<Drag_Konverts>().Speed_Move_Photo_Back = 0.2f;
            return envelope;
        }).ToArray();
        // The envelope array is filled in blue, red, green order, and the three pack fields take
        // the same envelopes by index.
        room.Mas_konwerts = envelopes;
        (room.KonwertBluePack, room.KonwertRadPack, room.KonwertGreenPack) = (envelopes[0], envelopes[1], envelopes[2]);

        Build.Button("Back", Build.Canvas("Canvas").transform, room.Exit_Level);
    }

    public static void dedushkaSkyGame()
    {
        // The camera controller is given pan speeds of 4 to the right and -4 to the left.
        var camera = Build.Camera().AddComponent<Camera_Controller>();
        camera.speedMoveCamR = 4;
        camera.speedMoveCamL = -4;
        Build.Obj("Sound_Controller", 0, 0, null, typeof(AudioSource), typeof(Sounds_Controller_Spokki2));
        var sky = Build.Obj("Controller").AddComponent<DedushkaSkyGame_Controller>();
        Build.Obj("ButtonClickSound").AddComponent<ButtonClickSound>();
        // The sky is wider than the screen: the left rope ends the pan left, the right rope the pan right.
        Build.Obj<SpriteRenderer>("planetRope1", -12, 0);
        // The ropes stand at x of -12 and 12, beyond the stars at the far left and right.
        Build.Obj<SpriteRenderer>("planetRope", 12, 0);
        // Each row of this table is an x, y pair for one star, so star 3 stands at (6, 2).
        float[,] at = { { -10, 2 }, { -8, -1 }, { -6, 3 }, { 6, 2 }, { 8, -1 }, { 10, 3 }, { 9, 1 } };
        for (int i = 0; i < 7; i++)
        {
            // The first star is named starContaner, and the rest starContaner1 to starContaner6.
            var star = Build.Obj(i == 0 ? "starContaner" : "starContaner" + i, at[i, 0], at[i, 1], null, typeof(Animator));
            star.GetComponent<Animator>().enabled = false;
            Build.Collider<CircleCollider2D>(star, 0.8f);
        }
        Build.Button("Back", Build.Canvas("Canvas").transform, sky.Exit_Level);
    }

    public static void dedushkaPaintGame()
    {
        Build.Camera();
        Build.Obj("Sound_Controller", 0, 0, null, typeof(AudioSource), typeof(Sounds_Controller_Spokki2));
        // The Liniya script goes on Controller, and its Exit_Level drives the back button.
        var star = Build.Obj("Controller").AddComponent<Liniya>();
        Build.Obj("Line").AddComponent<DrawLine_PaintDed>();
        Build.Obj("ButtonClickSound").AddComponent<ButtonClickSound>();
        Build.Obj<SpriteRenderer>("one1");
        // These objects exist for name matching but start hidden.
        foreach (var name in new[] { "startMiniGame", "finalEff", "halo_2" }) Build.Obj(name).SetActive(false);
        // The numbers are read as x, y pairs: btn0 is at (-1.11, -0.31) and btn15 at (-1.07,
        // -1.29). Thirty-two numbers give sixteen dots.
        float[] dots = { -1.11f, -0.31f, -2.2f, 0.018f, -1.226f, 0.75f, -1.432f, 1.54f, -0.545f, 1.43f, -0.4f, 2.37f, 0.452f, 1.65f, 1.34f, 2.01f,
            1.254f, 1.13f, 2.352f, 0.81f, 1.447f, 0.15f, 1.79f, -0.86f, 0.782f, -0.55f, 0.505f, -1.223f, -0.127f, -0.717f, -1.07f, -1.29f };
        // Each dot has a circle of radius 0.3, since the width given is 0.6.
        for (int i = 0; i < 16; i++)
            Build.Collider<CircleCollider2D>(Build.Obj("btn" + i, dots[2 * i], dots[2 * i + 1]), 0.6f);
        Build.Button("Back", Build.Canvas("Canvas").transform, star.Exit_Level);
    }
}
