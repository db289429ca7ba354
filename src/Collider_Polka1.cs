/*
 * Shelf trigger for the two baklagan pieces: a piece matched by exact name gets its shelf sprite
 * shown, is deactivated, raises count_Added_veg and sets its Mas_ovochi_int slot to 1; anything
 * else calls Anim_Wrong.
 */
using UnityEngine;

public class Collider_Polka1 : MonoBehaviour {
    [SerializeField]
    public GameObject baklagan1;
    [SerializeField]
    public GameObject baklagan2;


   void OnTriggerEnter2D(Collider2D coll){
        if(coll.gameObject.name=="baklaganCorz (1)"){

            baklagan1.GetComponent<SpriteRenderer>().enabled=true;
            // Deactivating the dragged piece keeps it from entering again and adding to
            // count_Added_veg twice.
            coll.gameObject.SetActive(false);

            BabushkaRoom_Controller.Instance.count_Added_veg++;
            BabushkaRoom_Controller.Instance.Start_or_stop_holo(false, 7);
            // This shelf owns slots 0 and 1; the other shelves write 2 to 4 and 5 to 7.
            BabushkaRoom_Controller.Instance.Mas_ovochi_int[0]=1;
            AudioController.PlaySound("gb_vegetables_correct");

        }

        else if (coll.gameObject.name=="baklaganCorz (2)"){

            baklagan2.GetComponent<SpriteRenderer>().enabled=true;
            coll.gameObject.SetActive(false);
            BabushkaRoom_Controller.Instance.count_Added_veg++;
            BabushkaRoom_Controller.Instance.Start_or_stop_holo(false, 7);
            BabushkaRoom_Controller.Instance.Mas_ovochi_int[1]=1;
            AudioController.PlaySound("gb_vegetables_correct");



        }

        else{

            BabushkaRoom_Controller.Instance.Anim_Wrong();
            AudioController.PlaySound("gb_vegetables_not_correct");
        }


        }


}
