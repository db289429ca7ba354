/*
 * Shelf trigger for the morkovka pieces: "morkovkaCorz (1)", "(2)" and "(3)" each show their shelf
 * sprite, are deactivated, raise count_Added_veg and mark Mas_ovochi_int slots 2, 3 and 4;
 * anything else calls Anim_Wrong and plays the not-correct sound.
 */
using UnityEngine;

public class Collider_Polka2 : MonoBehaviour {
    [SerializeField]
    public GameObject morkovka1;
    [SerializeField]
    public GameObject morkovka2;
    [SerializeField]
    public GameObject morkovka3;
    [SerializeField]
    public GameObject morkovka4;


    void OnTriggerEnter2D(Collider2D coll){
        // Names are compared exactly, so any other object, such as one named "morkovkaCorz (4)",
        // falls through to the wrong-answer branch.
        if(coll.gameObject.name=="morkovkaCorz (1)"){

            morkovka1.GetComponent<SpriteRenderer>().enabled=true;
            // Hiding the piece after showing its shelf sprite keeps it from re-entering and being
            // counted twice.
            coll.gameObject.SetActive(false);

            BabushkaRoom_Controller.Instance.count_Added_veg++;
            BabushkaRoom_Controller.Instance.Start_or_stop_holo(false, 7);
            BabushkaRoom_Controller.Instance.Mas_ovochi_int[2]=1;
            AudioController.PlaySound("gb_vegetables_correct");

        }
        else if(coll.gameObject.name=="morkovkaCorz (2)"){

            morkovka2.GetComponent<SpriteRenderer>().enabled=true;
            coll.gameObject.SetActive(false);
            BabushkaRoom_Controller.Instance.count_Added_veg++;
            BabushkaRoom_Controller.Instance.Start_or_stop_holo(false, 7);
            BabushkaRoom_Controller.Instance.Mas_ovochi_int[3]=1;
            AudioController.PlaySound("gb_vegetables_correct");

            }

        else if(coll.gameObject.name=="morkovkaCorz (3)"){

            morkovka3.GetComponent<SpriteRenderer>().enabled=true;
            coll.gameObject.SetActive(false);

            BabushkaRoom_Controller.Instance.count_Added_veg++;
            BabushkaRoom_Controller.Instance.Start_or_stop_holo(false, 7);
            BabushkaRoom_Controller.Instance.Mas_ovochi_int[4]=1;
            AudioController.PlaySound("gb_vegetables_correct");

        }
        else{

            BabushkaRoom_Controller.Instance.Anim_Wrong();
            AudioController.PlaySound("gb_vegetables_not_correct");
        }

    }
}
