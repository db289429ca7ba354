/*
 * When the object named pirog enters this trigger, starts the oven door Animator, calls the
 * controller's Anim_Right, Sound_Play_Set_timer(2) and Start_or_stop_holo(false, 7), plays a
 * sound, then hides pirog; any other collider gets Anim_Wrong.
 */
using UnityEngine;

public class Collider_Door_Duhovka : MonoBehaviour {
    [SerializeField]
    public GameObject duhowkaDoorCount;
    [SerializeField]
    public GameObject duhowkaContaner;
    GameObject pirog;




    void OnTriggerEnter2D(Collider2D coll){

        if(coll.gameObject.name=="pirog"){
            pirog=coll.gameObject;
            Debug.Log("двери  духовки ");
            duhowkaDoorCount.GetComponent<Animator>().enabled=true;
            BabushkaRoom_Controller.Instance.Anim_Right();
            // Visible_pirog_false runs through Invoke after this callback returns, reads the pirog
            // stored above, and only then enables the door's CircleCollider2D.
            Invoke("Visible_pirog_false", 0f);
            BabushkaRoom_Controller.Instance.Sound_Play_Set_timer(2);
            BabushkaRoom_Controller.Instance.Start_or_stop_holo(false, 7);
            AudioController.PlaySound("gb_cacke");


      }
    else{


            BabushkaRoom_Controller.Instance.Anim_Wrong();
        }
    }



    void Visible_pirog_false(){
        pirog.SetActive(false);
        duhowkaDoorCount.GetComponent<CircleCollider2D>().enabled=true;



    }



}
