/*
 * A trigger that reacts only to an entering object named parrotTryapka1. It hides that object,
 * starts the cage animator, stops this object's own animator and records status_Parrot in the
 * shared Status_ADDED_Gears. It then calls RacconHeppy on UncleRoom_Controller, turns its hint
 * halo off and plays the parrot sound.
 */
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;


public class Collider_parrot : MonoBehaviour
{

    [SerializeField] public GameObject parrotTryapka1;
    [SerializeField] public GameObject parrotKletka;

    void Start()
    {

    }

    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        switch (coll.gameObject.name)
        {
            case "parrotTryapka1":
                parrotTryapka1.SetActive(false);
                parrotKletka.GetComponent<Animator>().enabled = true;
                this.gameObject.GetComponent<Animator>().enabled = false;
                Status_ADDED_Gears.Inst.status_Parrot = true;

                UncleRoom_Controller.Instance.RacconHeppy();
                UncleRoom_Controller.Instance.Start_Or_Stop_HALLO(false);
                AudioController.PlaySound("ur_parrot_off");

                break;

        }
    }
}
