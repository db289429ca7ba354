// Alrolio's room (ten photos to drop into the album, two of them behind the doors) and his photo
// album (three rounds of eight photos sorted onto the left and right pages).
using System.Linq;
using UnityEngine;

static partial class Scenes
{
    public static void AlrolioRoom()
    {
        Build.Camera();
        Build.Obj("Sound_Controller", 0, 0, null, typeof(AudioSource), typeof(Sounds_Controller_Spokki2));
        var room = Build.Obj("Controller").AddComponent<AlrolioRoom_Controller>();
        Build.Obj("ButtonClickSound").AddComponent<ButtonClickSound>();
        Build.Obj<Animator>("Alrolio", 0, 2);
        Build.Obj<Animator>("dark").enabled = false;
        Build.Obj("halo1").SetActive(false);
        Build.Obj("halo2").SetActive(false);
        foreach (var (door, x) in new[] { ("doorRightAnim", 5f), ("doorLeftAnim", -5f) })
        {
            var go = Build.Obj(door, x, 2);
            Build.Collider<BoxCollider2D>(go, 2, 3);
            go.AddComponent<Animator>().enabled = false;
        }

        // photo0..photo7 in a row at the bottom; photo8 and photo9 behind the right and left doors.
        var photos = Build.Obj("photos").transform;
        var all = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            var photo = all[i] = Build.Obj("photo" + i, i < 8 ? -7 + 2 * i : i == 8 ? 5 : -5, i < 8 ? -4 : 0.8f, photos);
            photo.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
            photo.AddComponent<SpriteRenderer>();
            Build.Collider<BoxCollider2D>(photo, 5, 5);
            photo.AddComponent<Rigidbody2D>();
            photo.AddComponent<Photos_drag>().Speed_Move_Photo_Back = 0.2f;
        }
        room.Mas_All_Photos = all;
        var album = Build.Obj("albom", 0, -1.5f);
        Build.Collider<BoxCollider2D>(album, 3, 2, trigger: true);
        album.AddComponent<Albom_Controller>().photos = all;

        Build.Button("Back", Build.Canvas("Canvas").transform, room.Exit_Level);
    }

    public static void AlrolioAlbom()
    {
        Build.Camera();
        Build.Obj("Sound_Controller", 0, 0, null, typeof(AudioSource), typeof(Sounds_Controller_Spokki2));
        var album = Build.Obj("Albom").AddComponent<AlrolioAlbom_Controller>();
        Build.Obj("ButtonClickSound").AddComponent<ButtonClickSound>();
        album.ALL_photos = Enumerable.Range(0, 25).Select(i => new Sprite { name = "album photo " + i }).ToArray();
        album.ALL_stickers = Enumerable.Range(0, 5).Select(i => new Sprite { name = "sticker " + i }).ToArray();
        foreach (var name in new[] { "pageLeft", "pageRight", "stickerRight", "stickerLeft", "stickerLeftUP", "stickerRightUP" })
            Build.Obj<SpriteRenderer>(name);
        Build.Obj<Animator>("pageTurnContainer");
        Build.Obj<Animator>("finalAnim").enabled = false;

        // The slots in one row, left page then right page; each photo waits below a slot of its side.
        // The flower animation (photoStart) holds the photos at their places until one is taken.
        var photoStart = Build.Obj<Animator>("photoStart");
        string[] slots = { "photoPlaseL1", "photoPlaseL2", "photoPlaseL3", "photoPlaseL4", "photoPlaseR1", "photoPlaseR2", "photoPlaseR3", "photoPlaseR4" };
        int[] photoBelow = { 1, 3, 5, 8, 2, 4, 6, 7 };
        for (int i = 0; i < 8; i++)
        {
            float x = i < 4 ? -7 + 1.8f * i : 1.6f + 1.8f * (i - 4);
            var slot = Build.Obj(slots[i], x, 1.5f);
            Build.Collider<BoxCollider2D>(slot, 1.5f, 1.5f, trigger: true);
            slot.AddComponent<Animator>().enabled = false;
            if (i < 4) slot.AddComponent<Colliders_Left>(); else slot.AddComponent<Colliders_Right>();
            Build.Obj<SpriteRenderer>("photoFinish" + (i % 4 + 1), x, 1.5f, slot.transform);

            var photo = Build.Obj("photo" + photoBelow[i], x, -4, photoStart.transform);
            photo.AddComponent<SpriteRenderer>();
            Build.Collider<BoxCollider2D>(photo);
            photo.AddComponent<Rigidbody2D>();
            photo.AddComponent<Drag_photo>().Speed_Move_Photo_Back = 0.2f;
            photoStart.clipPositions[photo.transform] = photo.transform.localPosition;
        }

        Build.Button("Back", Build.Canvas("Canvas").transform, album.Exit_Level);
    }
}
