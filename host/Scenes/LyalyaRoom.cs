// Lyalya's room: the crying baby, the pacifier to drag to her head, the radio and the mobile
// ("Karusel") to tap, the blanket, and the back button.
using UnityEngine;

static partial class Scenes
{
    public static void LyalyaRoom()
    {
        Build.Camera();
        // Lyalya's controller lives on the object named Lyalya, not on one named Controller.
        var room = Build.Obj("Lyalya").AddComponent<Lyalya_Controller>();
        Build.Obj("ButtonClickSound").AddComponent<ButtonClickSound>();
        Build.Obj("Sound_Controller", 0, 0, null, typeof(AudioSource), typeof(Sounds_Controller_Spokki2));
        Build.Obj<Animator>("LyalyaAnim");
        Build.Obj<Animator>("LyalyaAll");
        Build.Obj<Animator>("bgLyalya").enabled = false;

        var soska = Build.Obj("soska", -5, -3);
        soska.transform.localScale = new Vector3(0.7f, 0.7f, 1);
        // With the default width of 1, the pacifier's radius is 0.5, before the 0.7 scale.
        Build.Collider<CircleCollider2D>(soska);
        soska.AddComponent<Rigidbody2D>();
        soska.AddComponent<Soska>();
        // Assigned by hand, so Fill keeps this value.
        room.soska1 = soska;

        var head = Build.Obj("head", 0, 1.5f);
        // The head and the blanket are triggers, with radii 0.6 and 1.
        Build.Collider<CircleCollider2D>(head, 1.2f, trigger: true);
        head.AddComponent<LyalaHead>();
        var blanket = Build.Obj("odeyalko", 0, -2.5f);
        Build.Collider<CircleCollider2D>(blanket, 2, trigger: true);
        blanket.AddComponent<Odeyalko_isTrigger>();

        // The radio and the mobile stand at x 5, with 1 by 1 boxes and their animations disabled.
        foreach (var (name, y) in new[] { ("radio", 2.5f), ("Karusel", -1f) })
        {
            var toy = Build.Obj(name, 5, y);
            Build.Collider<BoxCollider2D>(toy);
            toy.AddComponent<Animator>().enabled = false;
        }

        Build.Button("Back", Build.Canvas("Canvas").transform, room.Exit_Level);
    }
}
