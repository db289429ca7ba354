/*
 * Runs a dish-loading minigame: when a dirty dish enters this trigger, the code swaps it for its
 * clean copy inside the machine and reports it to MeriRoom_Controller. Each recognised name does
 * the same five steps: show the in-machine object, hide the incoming one, count it, store dact1 in
 * a fixed slot of Mas_posuda, then call Start_or_stop_holo(false, 7) and IF_FULL_Mas_dress and
 * play a dish sound. Update watches the shared counter. On the eleventh dish it starts two
 * coroutines. After one second they hide the dact objects, start the machine container's animator
 * and loop sound, and ask MeriRoom_Controller to start its bubbles.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Collider_mashineCon : MonoBehaviour
{
    [SerializeField]
    public GameObject narelkaClean0;
    [SerializeField]
    public GameObject narelkaClean1;
    [SerializeField]
    public GameObject narelkaClean2;
    [SerializeField]
    public GameObject narelkaClean3;
    [SerializeField]
    public GameObject narelkaClean4;
    [SerializeField]
    public GameObject cup1;
    [SerializeField]
    public GameObject cup2;
    [SerializeField]
    public GameObject cup3;
    [SerializeField]
    public GameObject cup4;
    [SerializeField]
    public GameObject miska1_2;
    [SerializeField]
    public GameObject miska2_2;
    [SerializeField]
    public GameObject mashineContaner;
    [SerializeField]
    public GameObject dact1;
    [SerializeField]
    public GameObject dact2;
    [SerializeField]
    public GameObject dact3;
    [SerializeField]
    public GameObject dact4;
    /// <summary>
    /// Number of dishes accepted so far. OnTriggerEnter2D has eleven cases, so it reaches 11 once
    /// every dish has gone in. Update then pushes it to 12 so the finish sequence cannot start
    /// again.
    /// </summary>
    int count_Added_posuda = 0;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This is an exact equality check, not a greater-or-equal check. It is true for only one
        // frame, because the increment below moves the count past 11 in that same frame.
        if(count_Added_posuda == 11)
        {
            StartCoroutine(Start_work_StirNash());
            // Both coroutines yield for a second before acting. Bumping the counter here, between
            // the two starts, therefore only affects the next frame's check and not the
            // coroutines.
            count_Added_posuda++;
            StartCoroutine(Start_Fly_bub());
        }
    }

    /// <summary>
    /// Dispatch is on the entering object's name. Any collider whose name is not one of the eleven
    /// listed is ignored. A matched dish deactivates itself, so it cannot fire this trigger again
    /// unless something reactivates it.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D coll)
    {
        switch (coll.gameObject.name)
        {
            // The two bowls fill slots 0 and 1, the four cups fill slots 2 to 5, and the five
            // plates fill slots 6 to 10. Each slot receives dact1, and each case plays a sound
            // chosen by dish type.
            case "miska1_1":
                miska1_2.SetActive(true);
                coll.gameObject.SetActive(false);
                count_Added_posuda++;
                MeriRoom_Controller.Instance.Mas_posuda[0] = dact1;
                // Every case makes these two calls in the same order after filling its slot.
                // IF_FULL_Mas_dress therefore runs after the array already holds the new entry.
                MeriRoom_Controller.Instance.Start_or_stop_holo(false, 7);
                MeriRoom_Controller.Instance.IF_FULL_Mas_dress();
                AudioController.PlaySound("tm_dishes_1");
                break;
            case "miska2_1":
                miska2_2.SetActive(true);
                coll.gameObject.SetActive(false);
                count_Added_posuda++;
                MeriRoom_Controller.Instance.Mas_posuda[1] = dact1;
                MeriRoom_Controller.Instance.Start_or_stop_holo(false, 7);
                MeriRoom_Controller.Instance.IF_FULL_Mas_dress();
                AudioController.PlaySound("tm_dishes_1");
                break;
            case "cup1":
                cup1.SetActive(true);
                coll.gameObject.SetActive(false);
                count_Added_posuda++;
                MeriRoom_Controller.Instance.Mas_posuda[2] = dact1;
                MeriRoom_Controller.Instance.Start_or_stop_holo(false, 7);
                MeriRoom_Controller.Instance.IF_FULL_Mas_dress();
                AudioController.PlaySound("tm_dishes_3");
                break;
            case "cup2":
                cup2.SetActive(true);
                coll.gameObject.SetActive(false);
                count_Added_posuda++;
                MeriRoom_Controller.Instance.Mas_posuda[3] = dact1;
                MeriRoom_Controller.Instance.Start_or_stop_holo(false, 7);
                MeriRoom_Controller.Instance.IF_FULL_Mas_dress();
                AudioController.PlaySound("tm_dishes_3");
                break;
            case "cup3":
                cup3.SetActive(true);
                coll.gameObject.SetActive(false);
                count_Added_posuda++;
                MeriRoom_Controller.Instance.Mas_posuda[4] = dact1;
                MeriRoom_Controller.Instance.Start_or_stop_holo(false, 7);
                MeriRoom_Controller.Instance.IF_FULL_Mas_dress();
                AudioController.PlaySound("tm_dishes_3");
                break;
            case "cup4":
                cup4.SetActive(true);
                coll.gameObject.SetActive(false);
                count_Added_posuda++;
                MeriRoom_Controller.Instance.Mas_posuda[5] = dact1;
                MeriRoom_Controller.Instance.Start_or_stop_holo(false, 7);
                MeriRoom_Controller.Instance.IF_FULL_Mas_dress();
                AudioController.PlaySound("tm_dishes_3");
                break;
            // The plate names run tarelka1 to tarelka5 but map to narelkaClean0 to narelkaClean4.
            // For example, tarelka3 shows narelkaClean2 and fills slot 8.
            case "tarelka1":
                narelkaClean0.SetActive(true);
                coll.gameObject.SetActive(false);
                count_Added_posuda++;
                MeriRoom_Controller.Instance.Mas_posuda[6] = dact1;
                MeriRoom_Controller.Instance.Start_or_stop_holo(false, 7);
                MeriRoom_Controller.Instance.IF_FULL_Mas_dress();
                AudioController.PlaySound("tm_dishes_2");
                break;
            case "tarelka2":
                narelkaClean1.SetActive(true);
                coll.gameObject.SetActive(false);
                count_Added_posuda++;
                MeriRoom_Controller.Instance.Mas_posuda[7] = dact1;
                MeriRoom_Controller.Instance.Start_or_stop_holo(false, 7);
                MeriRoom_Controller.Instance.IF_FULL_Mas_dress();
                AudioController.PlaySound("tm_dishes_2");
                break;
            case "tarelka3":
                narelkaClean2.SetActive(true);
                coll.gameObject.SetActive(false);
                count_Added_posuda++;
                MeriRoom_Controller.Instance.Mas_posuda[8] = dact1;
                MeriRoom_Controller.Instance.Start_or_stop_holo(false, 7);
                MeriRoom_Controller.Instance.IF_FULL_Mas_dress();
                AudioController.PlaySound("tm_dishes_2");
                break;
            case "tarelka4":
                narelkaClean3.SetActive(true);
                coll.gameObject.SetActive(false);
                count_Added_posuda++;
                MeriRoom_Controller.Instance.Mas_posuda[9] = dact1;
                MeriRoom_Controller.Instance.Start_or_stop_holo(false, 7);
                MeriRoom_Controller.Instance.IF_FULL_Mas_dress();
                AudioController.PlaySound("tm_dishes_2");
                break;
            case "tarelka5":
                narelkaClean4.SetActive(true);
                coll.gameObject.SetActive(false);
                count_Added_posuda++;
                MeriRoom_Controller.Instance.Mas_posuda[10] = dact1;
                MeriRoom_Controller.Instance.Start_or_stop_holo(false, 7);
                MeriRoom_Controller.Instance.IF_FULL_Mas_dress();
                AudioController.PlaySound("tm_dishes_2");
                break;
        }
    }
    /// <summary>
    /// Starts one second after the eleventh dish. It plays the happy sound, hides all four dact
    /// objects, and starts the machine by enabling the container's Animator. The container gets no
    /// trigger parameter, only the enabled component.
    /// </summary>
    IEnumerator Start_work_StirNash()
    {
        yield return new WaitForSeconds(1f);
        AudioController.PlaySound("tm_happy");
        dact1.SetActive(false);
        dact2.SetActive(false);
        dact3.SetActive(false);
        dact4.SetActive(false);
        mashineContaner.GetComponent<Animator>().enabled = true;
        AudioController.PlaySound("tm_loop");
        // Passes true to Get_residue_track for the loop track right after it starts playing.
        AudioController.Get_residue_track("tm_loop", true);
    }

    /// <summary>
    /// Waits the same one second as Start_work_StirNash, then hands bubble spawning to
    /// MeriRoom_Controller.
    /// </summary>
    IEnumerator Start_Fly_bub()
    {
        yield return new WaitForSeconds(1f);
        MeriRoom_Controller.Instance.Start_Fly_bubbles();
    }
}
