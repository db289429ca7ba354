/*
 * A gear slot that checks any gear dropped on it and, when the gear fits, builds the gear chain
 * and finishes the level. Each slot object carries the name of the gear that fits it, so a match
 * is just a name comparison. On a match the slot records its index in
 * Status_ADDED_Gears.mas_added, and Iterate_Added_Gears redraws the chain from that shared array.
 * The indicator animator shows 1 for a right gear and 2 for a wrong one, and falls back to 0 after
 * a second. When all five gears are in place, Final_animation plays the ending and loads
 * UncleRoom.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Collider_Gears : MonoBehaviour
{
    /// <summary>
    /// Mounted gear objects, shown when their slot is filled in chain order; each has a child pin
    /// named after its colour plus "Pin", looked up with transform.Find.
    /// </summary>
    [SerializeField] public GameObject yellowGears;
    [SerializeField] public GameObject pinkGears;
    [SerializeField] public GameObject blueGears;
    [SerializeField] public GameObject violetGears;
    [SerializeField] public GameObject greenGears;

    [SerializeField] public GameObject pinkClone;
    [SerializeField] public GameObject blueClone;
    [SerializeField] public GameObject violetClone;
    [SerializeField] public GameObject greenClone;

    /// <summary>
    /// Its sprite is turned on together with the final sequence once the green gear is mounted.
    /// </summary>
    [SerializeField] public GameObject greyGearsStart;
    [SerializeField] public GameObject indikator;
    [SerializeField] public GameObject finalAnim;

    /// <summary>
    /// These two are swapped at completion: the static version is hidden and the animated one
    /// shown.
    /// </summary>
    [SerializeField] private GameObject greyGearsStart_Static;
    [SerializeField] private GameObject greyGearsStart_Anim;

    /// <summary>
    /// Entering objects with names other than the five gear names are ignored. A gear whose name
    /// differs from this slot's name gets only wrong-gear feedback.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D coll)
    {
        Debug.Log("Зашел какой то обект -" + coll.gameObject.name);
        switch (coll.gameObject.name)
        {
            case "yellowGears":

                // Yellow is index 0 and first in the chain, so it is mounted directly here;
                // Iterate_Added_Gears has no branch for index 0.
                if( this.gameObject.name== "yellowGears")
                {
                    // Turning off this slot's collider stops later entries from running the
                    // placement again or reporting a wrong gear here.
                    this.gameObject.GetComponent<CircleCollider2D>().enabled = false;
                    yellowGears.GetComponent<SpriteRenderer>().enabled = true;
                    yellowGears.transform.Find("yellowPin").GetComponent<SpriteRenderer>().enabled = true;
                    // The dragged gear is hidden, and the mounted copy takes its place.
                    coll.gameObject.SetActive(false);
                    // This must be set before Iterate_Added_Gears, which reads mas_added to decide
                    // what to draw.
                    Status_ADDED_Gears.Inst.mas_added[0] = 1;
                    Iterate_Added_Gears();
                    // State 1 marks a right gear, 2 a wrong one, and 3 completion;
                    // Off_anim_indikator returns the state to 0 after one second.
                    indikator.GetComponent<Animator>().SetInteger("status_indikator", 1);
                    StartCoroutine(Off_anim_indikator());
                    UncleMiniGame_Controller.Instance.Stop_Merc_Hallo();
                    // Mas_Objects_for_skale has its own order: yellow 0, blue 1, green 2, violet
                    // 3, pink 4. Putting the indicator in a slot takes that gear out of the idle
                    // pulse, because If_inactivity skips entries named "indikator".
                    UncleMiniGame_Controller.Instance.Mas_Objects_for_skale[0] = indikator;
                    AudioController.PlaySound("ur_cogwheel_correct");
                }
                else
                {
                    // For a wrong gear only feedback is given; the slot stays open and the dragged
                    // gear keeps its own drag behaviour.
                    indikator.GetComponent<Animator>().SetInteger("status_indikator",2);
                    StartCoroutine(Off_anim_indikator());
                    AudioController.PlaySound("ur_cogwheel_not_correct");
                }

                break;

            case "pinkGears":

                if (this.gameObject.name == "pinkGears")
                {

                    this.gameObject.GetComponent<CircleCollider2D>().enabled = false;
                 
                    // Pink first shows as its clone; Iterate_Added_Gears swaps it for pinkGears if
                    // yellow is already placed.
                    pinkClone.GetComponent<SpriteRenderer>().enabled = true;
                    coll.gameObject.SetActive(false);
                    Status_ADDED_Gears.Inst.mas_added[1] = 1;
                    Iterate_Added_Gears();
                    indikator.GetComponent<Animator>().SetInteger("status_indikator", 1);
                    StartCoroutine(Off_anim_indikator());
                    UncleMiniGame_Controller.Instance.Stop_Merc_Hallo();
                    UncleMiniGame_Controller.Instance.Mas_Objects_for_skale[4] = indikator;
                    AudioController.PlaySound("ur_cogwheel_correct");
                }
                else
                {
                    indikator.GetComponent<Animator>().SetInteger("status_indikator", 2);
                    StartCoroutine(Off_anim_indikator());
                    AudioController.PlaySound("ur_cogwheel_not_correct");
                }


                break;

            case "blueGears":

                if (this.gameObject.name == "blueGears")
                {
                    this.gameObject.GetComponent<CircleCollider2D>().enabled = false;
                 
                    blueClone.GetComponent<SpriteRenderer>().enabled = true;
                    coll.gameObject.SetActive(false);
                    Status_ADDED_Gears.Inst.mas_added[2] = 1;
                    Iterate_Added_Gears();
                    indikator.GetComponent<Animator>().SetInteger("status_indikator", 1);
                    StartCoroutine(Off_anim_indikator());
                    UncleMiniGame_Controller.Instance.Stop_Merc_Hallo();
                    UncleMiniGame_Controller.Instance.Mas_Objects_for_skale[1] = indikator;
                    AudioController.PlaySound("ur_cogwheel_correct");
                }
                else
                {
                    indikator.GetComponent<Animator>().SetInteger("status_indikator", 2);
                    StartCoroutine(Off_anim_indikator());
                    AudioController.PlaySound("ur_cogwheel_not_correct");
                }


                break;

            case "violetGears":

                if (this.gameObject.name == "violetGears")
                {
                    this.gameObject.GetComponent<CircleCollider2D>().enabled = false;
               
                    violetClone.GetComponent<SpriteRenderer>().enabled = true;
                    coll.gameObject.SetActive(false);
                    Status_ADDED_Gears.Inst.mas_added[3] = 1;
                    Iterate_Added_Gears();
                    indikator.GetComponent<Animator>().SetInteger("status_indikator", 1);
                    StartCoroutine(Off_anim_indikator());
                    UncleMiniGame_Controller.Instance.Stop_Merc_Hallo();
                    UncleMiniGame_Controller.Instance.Mas_Objects_for_skale[3] = indikator;
                    AudioController.PlaySound("ur_cogwheel_correct");
                }
                else
                {

                    indikator.GetComponent<Animator>().SetInteger("status_indikator", 2);
                    StartCoroutine(Off_anim_indikator());
                    AudioController.PlaySound("ur_cogwheel_not_correct");
                }


                break;

            case "greenGears":

                if (this.gameObject.name == "greenGears")
                {

                    this.gameObject.GetComponent<CircleCollider2D>().enabled = false;
                  
                    greenClone.GetComponent<SpriteRenderer>().enabled = true;
                    coll.gameObject.SetActive(false);
                    Status_ADDED_Gears.Inst.mas_added[4] = 1;
                    Iterate_Added_Gears();
                    indikator.GetComponent<Animator>().SetInteger("status_indikator", 1);
                    StartCoroutine(Off_anim_indikator());
                    UncleMiniGame_Controller.Instance.Stop_Merc_Hallo();
                    UncleMiniGame_Controller.Instance.Mas_Objects_for_skale[2] = indikator;
                    AudioController.PlaySound("ur_cogwheel_correct");
                }
                else
                {

                    indikator.GetComponent<Animator>().SetInteger("status_indikator", 2);
                    StartCoroutine(Off_anim_indikator());
                    AudioController.PlaySound("ur_cogwheel_not_correct");
                }


                break;

        }
    }

    /// <summary>
    /// Walks mas_added from index 0 and stops at the first empty slot, so a gear is mounted only
    /// when every gear before it is placed. Example: with {1,0,1,0,0} the loop breaks at i=1 and
    /// blue stays a clone. After pink is placed, {1,1,1,0,0} mounts pink at i=1 and blue at i=2,
    /// then breaks at i=3. Reaching i=4 therefore means all five are placed.
    /// </summary>
    private void Iterate_Added_Gears()
    {

        for (int i = 0; i < 5; i++)
        {

            if (Status_ADDED_Gears.Inst.mas_added[i] == 1)
            {
                if (i == 1)
                {
                    pinkGears.GetComponent<SpriteRenderer>().enabled = true;
                    pinkGears.transform.Find("pinkPin").GetComponent<SpriteRenderer>().enabled = true;
                    pinkClone.GetComponent<SpriteRenderer>().enabled = false;
                }

                if (i == 2)
                {
                    blueGears.GetComponent<SpriteRenderer>().enabled = true;
                    blueGears.transform.Find("bluePin").GetComponent<SpriteRenderer>().enabled = true;
                    blueClone.GetComponent<SpriteRenderer>().enabled = false;
                }

                if (i == 3)
                {
                    violetGears.GetComponent<SpriteRenderer>().enabled = true;
                    violetGears.transform.Find("violetPin").GetComponent<SpriteRenderer>().enabled = true;
                    violetClone.GetComponent<SpriteRenderer>().enabled = false;
                }

                if (i == 4)
                {
                    greenGears.GetComponent<SpriteRenderer>().enabled = true;
                    greenGears.transform.Find("greenPin").GetComponent<SpriteRenderer>().enabled = true;
                    greenClone.GetComponent<SpriteRenderer>().enabled = false;
                    // Completion: this branch starts the final sequence and swaps the grey gear
                    // from static to animated.
                    greyGearsStart.GetComponent<SpriteRenderer>().enabled = true;
                    StartCoroutine(Final_animation());
                    greyGearsStart_Static.SetActive(false);
                    greyGearsStart_Anim.SetActive(true);
                    
                   
                }
                
            }
            else
            {break;}
            

        }
    }

    /// <summary>
    /// Puts the indicator back in its idle state 0 one second after a feedback state was set.
    /// </summary>
    IEnumerator Off_anim_indikator()
    {
        yield return new WaitForSeconds(1f);
        indikator.GetComponent<Animator>().SetInteger("status_indikator", 0);


    }

    /// <summary>
    /// Starts finalAnim and waits 4 seconds. It then sets the indicator to 3 and switches the
    /// mechanism loop from the broken track to the good one. After 3 more seconds it marks the
    /// level finished and loads UncleRoom, about 7 seconds after the last gear.
    /// </summary>
    IEnumerator Final_animation()
    {
        finalAnim.GetComponent<Animator>().enabled = true;
        
        yield return new WaitForSeconds(4f);
        indikator.GetComponent<Animator>().SetInteger("status_indikator", 3);
        AudioController.Get_residue_track("ur_loop_meh_broken", false);
        AudioController.PlaySound("ur_loop_meh_good");
        AudioController.Get_residue_track("ur_loop_meh_good", true);
        yield return new WaitForSeconds(3f);
        // Set before the scene switch so the flag is already in the shared Status_ADDED_Gears
        // instance when UncleRoom loads.
        Status_ADDED_Gears.Inst.status_Level = true;
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.UncleRoom, SceneLoader.TransitionMethod.Default, -1f);

    }

    /// <summary>
    /// Returns to UncleRoom with a click sound; unlike Final_animation it does not set
    /// status_Level.
    /// </summary>
    public void Exit_Level()
    {

        ButtonClickSound.Instance.PlaySound();
        SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.UncleRoom, SceneLoader.TransitionMethod.Default, -1f);
    }
}
