/*
 * Receives incoming envelopes on a 2D trigger and records each delivery with the room controller.
 * Each of the three envelope names hides the incoming object and one star image, and shows the
 * matching packed envelope. It then bumps count_Sended_Massages and lets Exit_GrP check for the
 * third delivery. It also advances the star sound sequence and marks its Mas_konwerts slot so idle
 * reminders skip it.
 */
using UnityEngine;

public class ImagesStar_Collider : MonoBehaviour
{
    //********************** Button ***********************************
    [SerializeField] public GameObject KonwertRadPack;
    [SerializeField] public GameObject KonwertGreenPack;
    [SerializeField] public GameObject KonwertBluePack;
    [SerializeField] public GameObject imageStar1;
    [SerializeField] public GameObject imageStar2;
    [SerializeField] public GameObject imageStar3;

    private void OnTriggerEnter2D(Collider2D coll)
    {
        // Blue clears imageStar1 and slot 0, red clears imageStar2 and slot 1, and green clears
        // imageStar3 and slot 2. Each slot receives imageStar1 as the marker If_inactivity skips
        // by name, so Mas_konwerts needs at least three slots.
        if(coll.gameObject.name == "konwertBlueComing")
        {
            AudioController.PlaySound("gp_pack_envelope");
            coll.gameObject.SetActive(false);
            imageStar1.SetActive(false);
            KonwertBluePack.SetActive(true);
            // The count goes up before Exit_GrP runs, so the third delivery is seen as exactly 3.
            DedushkaRoom_Controller.Instance.count_Sended_Massages++;
            DedushkaRoom_Controller.Instance.Exit_GrP();
            DedushkaRoom_Controller.Instance.flag_sound = false;
            DedushkaRoom_Controller.Instance.Start_This_Star();
            DedushkaRoom_Controller.Instance.Mas_konwerts[0] = imageStar1;
            // Stops halo blinking and hides halo_2 unless an envelope pulse is running.
            DedushkaRoom_Controller.Instance.Halo_ON_or_OFF(false);
        }
        if (coll.gameObject.name == "konwertRedComing")
        {
            AudioController.PlaySound("gp_pack_envelope");
            coll.gameObject.SetActive(false);
            imageStar2.SetActive(false);
            KonwertRadPack.SetActive(true);
            DedushkaRoom_Controller.Instance.count_Sended_Massages++;
            DedushkaRoom_Controller.Instance.Exit_GrP();
            DedushkaRoom_Controller.Instance.flag_sound = false;
            DedushkaRoom_Controller.Instance.Start_This_Star();
            DedushkaRoom_Controller.Instance.Mas_konwerts[1] = imageStar1;
            DedushkaRoom_Controller.Instance.Halo_ON_or_OFF(false);
        }
        if (coll.gameObject.name == "konwertGreenComing")
        {
            AudioController.PlaySound("gp_pack_envelope");
            coll.gameObject.SetActive(false);
            imageStar3.SetActive(false);
            KonwertGreenPack.SetActive(true);
            DedushkaRoom_Controller.Instance.count_Sended_Massages++;
            DedushkaRoom_Controller.Instance.Exit_GrP();
            DedushkaRoom_Controller.Instance.flag_sound = false;
            DedushkaRoom_Controller.Instance.Start_This_Star();
            DedushkaRoom_Controller.Instance.Mas_konwerts[2] = imageStar1;
            DedushkaRoom_Controller.Instance.Halo_ON_or_OFF(false);
        }
    }
}
