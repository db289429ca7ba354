/*
 * Handles a photo dropped onto one of the left album slots. Only four named photos are accepted,
 * and the slot's own name picks the child frame that receives the photo's sprite. An accepted drop
 * copies the sprite, hides the dragged photo, turns off this slot's collider, raises the shared
 * counter on AlrolioAlbom_Controller.Instance and calls its List_Page before the success sound.
 * Any other object entering the trigger only plays the failure sound.
 */
using UnityEngine;

public class Colliders_Left : MonoBehaviour
{

    /// <summary>
    /// The photo that last entered with an accepted name; it is set just before
    /// Set_Sprite_In_Albom, which reads it.
    /// </summary>
    private GameObject photo_Moved;

    void Start()
    {
       
    }


    void Update()
    {
     
    }

    /// <summary>
    /// Any of the four accepted photos can fill any left slot, since no photo is tied to one slot.
    /// The checks are separate ifs, but a name matches at most one of them, so one entry calls
    /// Set_Sprite_In_Albom at most once.
    /// </summary>
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "photo1")
        {
            photo_Moved = coll.gameObject;
            Set_Sprite_In_Albom();
        }
        if (coll.gameObject.name == "photo5")
        {
            photo_Moved = coll.gameObject;
            Set_Sprite_In_Albom();
        }
        if (coll.gameObject.name == "photo8")
        {
            photo_Moved = coll.gameObject;
            Set_Sprite_In_Albom();
        }
        if (coll.gameObject.name == "photo3")
        {
            photo_Moved = coll.gameObject;
            Set_Sprite_In_Albom();
        }
        // Reached for every other name, including objects that are not photos at all.
        if(coll.gameObject.name != "photo3"&& coll.gameObject.name != "photo8" && coll.gameObject.name != "photo5" && coll.gameObject.name != "photo1")
        {
            AudioController.PlaySound("hp_album_not_correct");


        }
     
    }

    /// <summary>
    /// If this slot's name is not photoPlaseL1 to photoPlaseL4, nothing happens: the photo stays
    /// visible, no counter changes and no sound plays.
    /// </summary>
    private void Set_Sprite_In_Albom()
    {
     
        if (gameObject.name == "photoPlaseL1")
        {

            gameObject.GetComponent<Animator>().enabled = true;
            transform.Find("photoFinish1").GetComponent<SpriteRenderer>().sprite= photo_Moved.GetComponent<SpriteRenderer>().sprite;
            photo_Moved.SetActive(false);

            // With the collider off, later objects no longer raise triggers here, so a filled slot
            // is never counted twice.
            gameObject.GetComponent<Collider2D>().enabled = false;

            // Raised before List_Page, so the controller sees the new count when it runs.
            AlrolioAlbom_Controller.Instance.count_Added_phot += 1;

            AlrolioAlbom_Controller.Instance.List_Page();
            AudioController.PlaySound("hp_album_correct");
        }

        if (gameObject.name == "photoPlaseL2")
        {
            gameObject.GetComponent<Animator>().enabled = true;
            transform.Find("photoFinish2").GetComponent<SpriteRenderer>().sprite = photo_Moved.GetComponent<SpriteRenderer>().sprite;
            photo_Moved.SetActive(false);

            gameObject.GetComponent<Collider2D>().enabled = false;

            AlrolioAlbom_Controller.Instance.count_Added_phot += 1;

            AlrolioAlbom_Controller.Instance.List_Page();
            AudioController.PlaySound("hp_album_correct");
        }

        if (gameObject.name == "photoPlaseL3")
        {
            gameObject.GetComponent<Animator>().enabled = true;
            transform.Find("photoFinish3").GetComponent<SpriteRenderer>().sprite = photo_Moved.GetComponent<SpriteRenderer>().sprite;
            photo_Moved.SetActive(false);

            gameObject.GetComponent<Collider2D>().enabled = false;

            AlrolioAlbom_Controller.Instance.count_Added_phot += 1;

            AlrolioAlbom_Controller.Instance.List_Page();
            AudioController.PlaySound("hp_album_correct");
        }

        if (gameObject.name == "photoPlaseL4")
        {
            gameObject.GetComponent<Animator>().enabled = true;
            transform.Find("photoFinish4").GetComponent<SpriteRenderer>().sprite = photo_Moved.GetComponent<SpriteRenderer>().sprite;
            photo_Moved.SetActive(false);

            gameObject.GetComponent<Collider2D>().enabled = false;

            AlrolioAlbom_Controller.Instance.count_Added_phot += 1;
            AlrolioAlbom_Controller.Instance.List_Page();
            AudioController.PlaySound("hp_album_correct");
        }

    }

}
