/*
 * Shelf trigger for the tomat pieces: "tomatCorz (1)", "(4)" and "(5)" map to shelf sprites
 * tomat1, tomat4 and tomat5 and to Mas_ovochi_int slots 5, 6 and 7; an accepted piece is
 * deactivated and raises count_Added_veg, anything else calls Anim_Wrong.
 */
using UnityEngine;

public class Collider_Polka3 : MonoBehaviour {

    [SerializeField]
    public GameObject tomat1;
    [SerializeField]
    public GameObject tomat2;
    [SerializeField]
    public GameObject tomat3;
    [SerializeField]
    public GameObject tomat4;
    [SerializeField]
    public GameObject tomat5;

    void OnTriggerEnter2D(Collider2D coll){
        // Only an exact name match counts; pieces named "tomatCorz (2)" or "(3)" land in the
        // wrong-answer branch.
        if(coll.gameObject.name=="tomatCorz (1)"){

            tomat1.GetComponent<SpriteRenderer>().enabled=true;
            coll.gameObject.SetActive(false);

            BabushkaRoom_Controller.Instance.count_Added_veg++;
            BabushkaRoom_Controller.Instance.Start_or_stop_holo(false, 7);
            BabushkaRoom_Controller.Instance.Mas_ovochi_int[5]=1;
            AudioController.PlaySound("gb_vegetables_correct");

        }

     else if(coll.gameObject.name=="tomatCorz (4)"){

            tomat4.GetComponent<SpriteRenderer>().enabled=true;
            coll.gameObject.SetActive(false);

            BabushkaRoom_Controller.Instance.count_Added_veg++;
            BabushkaRoom_Controller.Instance.Start_or_stop_holo(false, 7);
            BabushkaRoom_Controller.Instance.Mas_ovochi_int[6]=1;
            AudioController.PlaySound("gb_vegetables_correct");


        }

           else if(coll.gameObject.name=="tomatCorz (5)"){

            tomat5.GetComponent<SpriteRenderer>().enabled=true;
            coll.gameObject.SetActive(false);

            BabushkaRoom_Controller.Instance.count_Added_veg++;
            BabushkaRoom_Controller.Instance.Start_or_stop_holo(false, 7);
            BabushkaRoom_Controller.Instance.Mas_ovochi_int[7]=1;
            AudioController.PlaySound("gb_vegetables_correct");

        }
        else{

            BabushkaRoom_Controller.Instance.Anim_Wrong();
            AudioController.PlaySound("gb_vegetables_not_correct");
        }

    }
}
