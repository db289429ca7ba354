/*
 * Same drop handling as the left slots, for the right slots photoPlaseR1 to photoPlaseR4. The
 * accepted photos here are photo2, photo4, photo6 and photo7, and any of them can fill any right
 * slot. On success the slot's child frame takes the photo's sprite, the photo is hidden, the
 * slot's collider turns off, and the shared counter and List_Page on
 * AlrolioAlbom_Controller.Instance are updated before the success sound. Every other entering
 * object only plays the failure sound.
 */
using UnityEngine;

public class Colliders_Right : MonoBehaviour
{

    /// <summary>
    /// Holds the accepted photo for Set_Sprite_In_Albom, which has no parameter and reads it from
    /// here.
    /// </summary>
    private GameObject photo_Moved;

    void Start()
    {

    }


    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "photo2")
        {
            photo_Moved = coll.gameObject;
            Set_Sprite_In_Albom();
        }
        if (coll.gameObject.name == "photo7")
        {
            photo_Moved = coll.gameObject;
            Set_Sprite_In_Albom();
        }
        if (coll.gameObject.name == "photo6")
        {
            photo_Moved = coll.gameObject;
            Set_Sprite_In_Albom();
        }
        if (coll.gameObject.name == "photo4")
        {
            photo_Moved = coll.gameObject;
            Set_Sprite_In_Albom();
        }
  
        // The negated form of the four checks above, so exactly one of the two outcomes runs for
        // each entry.
        if (coll.gameObject.name != "photo2" && coll.gameObject.name != "photo7" && coll.gameObject.name != "photo6" && coll.gameObject.name != "photo4")
        {
            AudioController.PlaySound("hp_album_not_correct");


        }

    }

    /// <summary>
    /// The frame child is found by name under this slot, so each photoPlaseR slot needs a matching
    /// photoFinish child. An unlisted slot name does nothing at all.
    /// </summary>
    private void Set_Sprite_In_Albom()
    {
        if (gameObject.name == "photoPlaseR1")
        {
            gameObject.GetComponent<Animator>().enabled = true;
            transform.Find("photoFinish1").GetComponent<SpriteRenderer>().sprite = photo_Moved.GetComponent<SpriteRenderer>().sprite;
            photo_Moved.SetActive(false);

            // Disabling the collider stops further triggers on this slot, which keeps the counter
            // from being raised twice for it.
            gameObject.GetComponent<Collider2D>().enabled = false;

            AlrolioAlbom_Controller.Instance.count_Added_phot += 1;

            AlrolioAlbom_Controller.Instance.List_Page();
            AudioController.PlaySound("hp_album_correct");
        }

        if (gameObject.name == "photoPlaseR2")
        {
            gameObject.GetComponent<Animator>().enabled = true;
            transform.Find("photoFinish2").GetComponent<SpriteRenderer>().sprite = photo_Moved.GetComponent<SpriteRenderer>().sprite;
            photo_Moved.SetActive(false);

            gameObject.GetComponent<Collider2D>().enabled = false;

            AlrolioAlbom_Controller.Instance.count_Added_phot += 1;

            AlrolioAlbom_Controller.Instance.List_Page();
            AudioController.PlaySound("hp_album_correct");
        }

        if (gameObject.name == "photoPlaseR3")
        {
            gameObject.GetComponent<Animator>().enabled = true;
            transform.Find("photoFinish3").GetComponent<SpriteRenderer>().sprite = photo_Moved.GetComponent<SpriteRenderer>().sprite;
            photo_Moved.SetActive(false);

            gameObject.GetComponent<Collider2D>().enabled = false;

            AlrolioAlbom_Controller.Instance.count_Added_phot += 1;

            AlrolioAlbom_Controller.Instance.List_Page();
            AudioController.PlaySound("hp_album_correct");
        }

        if (gameObject.name == "photoPlaseR4")
        {
            gameObject.GetComponent<Animator>().enabled = true;
            transform.Find("photoFinish4").GetComponent<SpriteRenderer>().sprite = photo_Moved.GetComponent<SpriteRenderer>().sprite;
            photo_Moved.SetActive(false);

            gameObject.GetComponent<Collider2D>().enabled = false;

            // The counter is raised before List_Page is called, so that call sees the updated
            // count.
            AlrolioAlbom_Controller.Instance.count_Added_phot += 1;
            AlrolioAlbom_Controller.Instance.List_Page();
            AudioController.PlaySound("hp_album_correct");
        }

    }

}
