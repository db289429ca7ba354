/*
 * Makes a 2D trigger spot where clean clothing can be hung, once per spot. The spot's number, 1 to
 * 5, comes from its own GameObject name each time something enters. On a match, the item's sprite
 * is copied to that spot's display object, the item is hidden, the spot's Animator is turned on,
 * and its collider and gate are switched off. The shared MamaDgosiRoom_Controller singleton then
 * gets a count increment, Mama_Exit and a positive Start_React_Right call. Spots 3 and 5 first
 * need a clip object, which changes that controller's All_clothing and calls
 * ON_Merc_halo_in_stiralka, before they accept clothing.
 */
using UnityEngine;

public class Ciiider_hang_things : MonoBehaviour
{
    /// <summary>
    /// Display targets for spots 1 to 5. A given instance writes only to the one whose number
    /// matches its own name, so the others may stay unassigned on that instance.
    /// </summary>
    [SerializeField]
    public GameObject staffClean1;
    [SerializeField]
    public GameObject staffClean2;
    [SerializeField]
    public GameObject staffClean3;
    [SerializeField]
    public GameObject staffClean4;
    [SerializeField]
    public GameObject staffClean5;
    /// <summary>
    /// Both halo objects are deactivated together when a clip is attached at spot 3 or 5, whichever
    /// clip it was.
    /// </summary>
    [SerializeField]
    public GameObject halo_4;
    [SerializeField]
    public GameObject halo_5;
    /// <summary>
    /// Object written into the controller's All_clothing array when a clip is attached: slot 5 for
    /// the first clip, slot 6 for the second.
    /// </summary>
    [SerializeField]
    public GameObject nasok2Stiralka;

    /// <summary>
    /// Spot number taken from the GameObject name on each trigger. If the name matches none of the
    /// five, the field keeps its last value, which starts at 0. No case handles 0, so such an
    /// object ignores every trigger.
    /// </summary>
    private int positions;
    /// <summary>
    /// One-shot gate: true until a garment is hung here, then false for good. Attaching a clip does
    /// not close it, so a spot 3 or 5 stays open for its garment after the clip.
    /// </summary>
    private bool status_access_Trigger = true;
    /// <summary>
    /// Read only at spots 3 and 5. It stays true until either clip enters, and while it is true
    /// those spots accept clips only. Spots 1, 2 and 4 never read it, so they take clothing
    /// straight away.
    /// </summary>
    private bool status_Added_prishepki = true;
    /// <summary>
    /// Reset to true at the start of every clip check and cleared only when a clip name matches.
    /// What is left afterwards decides whether the controller gets the negative reaction.
    /// </summary>
    private bool status_Reaction_mama = true;
    /// <summary>
    /// Cached in Start and read by every trigger for its name, Animator and BoxCollider2D, so a
    /// trigger needs Start to have run first.
    /// </summary>
    private GameObject this_gameObj;

    // Start is called before the first frame update
    void Start()
    {
        // Caches the object this component sits on. Its name later selects the spot number, e.g.
        // "readyClean_4" gives positions = 4.
        this_gameObj = this.gameObject;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Runs for every 2D collider entering this trigger. It works out the spot number from this
    /// object's name, then checks the entering object's exact name against the names that spot
    /// accepts. Names that match nothing are ignored, and the gate stays open for later objects.
    /// </summary>
    void OnTriggerEnter2D(Collider2D coll)
    {
        // After a successful hang this stays false, so later entries, even of accepted items, do
        // nothing here.
        if (status_access_Trigger == true) {
            // The lookup repeats on every call rather than once in Start. The result only depends
            // on the name, so a renamed object would change its behaviour at its next trigger.
            switch (this_gameObj.name)
            {
                case "readyClean_1":
                    positions = 1;
                    break;
                case "readyClean_2":
                    positions = 2;
                    break;
                case "readyClean_3":
                    positions = 3;
                    break;
                case "readyClean_4":
                    positions = 4;
                    break;
                case "readyClean_5":
                    positions = 5;
                    break;
            }
            // Cases 1, 2 and 4 go straight to clothing. Cases 3 and 5 go through the clip step
            // first. All five cases use the same five accepted garment names.
            switch (positions)
            {
                case 1:
                    // Comparison is by exact name. A duplicated sock carrying Unity's " (1)"
                    // suffix needs its own check further down. The checks are separate ifs rather
                    // than else-if, but one name can equal only one string, so at most one block
                    // runs per call.
                    if (coll.gameObject.name == "pansClean")
                    {
                        // Uses the entering item's own sprite, so whichever of the five garments
                        // arrives is the one shown on the spot's display object.
                        staffClean1.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        // Deactivating the dragged item makes it disappear from the scene once its
                        // look has been copied.
                        coll.gameObject.SetActive(false);
                        // The Animator is switched on at this point, so its playback is tied to
                        // the moment of hanging.
                        this_gameObj.GetComponent<Animator>().enabled = true;
                        // Because the gate and the collider both close below, each spot adds at
                        // most 1 to this shared counter.
                        MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                        MamaDgosiRoom_Controller.Instance.Mama_Exit();
                        // Turning off the collider stops further trigger contacts with this spot.
                        // The flag below also blocks the handler itself.
                        this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                        status_access_Trigger = false;
                        // true marks an accepted hang. The clip step passes false when a wrong
                        // object enters.
                        MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                        AudioController.PlaySound("hang");
                    }
                    // Same hang sequence for the t-shirt, targeting staffClean1.
                    if (coll.gameObject.name == "t-shirtClean")
                    {
                        staffClean1.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        coll.gameObject.SetActive(false);
                        this_gameObj.GetComponent<Animator>().enabled = true;
                        MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                        MamaDgosiRoom_Controller.Instance.Mama_Exit();
                        this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                        status_access_Trigger = false;
                        MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                        AudioController.PlaySound("hang");
                    }
                    // Same hang sequence for the skirt.
                    if (coll.gameObject.name == "skirtClean")
                    {
                        staffClean1.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        coll.gameObject.SetActive(false);
                        this_gameObj.GetComponent<Animator>().enabled = true;
                        MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                        MamaDgosiRoom_Controller.Instance.Mama_Exit();
                        this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                        status_access_Trigger = false;
                        MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                        AudioController.PlaySound("hang");
                    }
                    // First sock. The next block handles the duplicate sock, whose name differs
                    // only by the " (1)" suffix.
                    if (coll.gameObject.name == "nosok1-2Clean")
                    {
                        staffClean1.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        coll.gameObject.SetActive(false);
                        this_gameObj.GetComponent<Animator>().enabled = true;
                        MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                        MamaDgosiRoom_Controller.Instance.Mama_Exit();
                        this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                        status_access_Trigger = false;
                        MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                        AudioController.PlaySound("hang");
                    }
                    // Duplicate sock: without this exact-name check it would not be accepted at
                    // this spot.
                    if (coll.gameObject.name == "nosok1-2Clean (1)")
                    {
                        staffClean1.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        coll.gameObject.SetActive(false);
                        this_gameObj.GetComponent<Animator>().enabled = true;
                        MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                        MamaDgosiRoom_Controller.Instance.Mama_Exit();
                        this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                        status_access_Trigger = false;
                        MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                        AudioController.PlaySound("hang");
                    }
                    break;
                // Spot 2 accepts the same five garments and shows them on staffClean2.
                case 2:
                    // Logged on every call at spot 2, including objects that then match no name.
                    Debug.Log($"ПОГНАЛ ОТБОР  22");
                    if (coll.gameObject.name == "pansClean")
                    {
                        staffClean2.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        coll.gameObject.SetActive(false);
                        this_gameObj.GetComponent<Animator>().enabled = true;
                        MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                        MamaDgosiRoom_Controller.Instance.Mama_Exit();
                        this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                        status_access_Trigger = false;
                        MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                        AudioController.PlaySound("hang");
                    }
                    if (coll.gameObject.name == "t-shirtClean")
                    {
                        staffClean2.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        coll.gameObject.SetActive(false);
                        this_gameObj.GetComponent<Animator>().enabled = true;
                        MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                        MamaDgosiRoom_Controller.Instance.Mama_Exit();
                        this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                        status_access_Trigger = false;
                        MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                        AudioController.PlaySound("hang");
                    }
                    if (coll.gameObject.name == "skirtClean")
                    {
                        staffClean2.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        coll.gameObject.SetActive(false);
                        this_gameObj.GetComponent<Animator>().enabled = true;
                        MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                        MamaDgosiRoom_Controller.Instance.Mama_Exit();
                        this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                        status_access_Trigger = false;
                        MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                        AudioController.PlaySound("hang");
                    }
                    if (coll.gameObject.name == "nosok1-2Clean")
                    {
                        staffClean2.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        coll.gameObject.SetActive(false);
                        this_gameObj.GetComponent<Animator>().enabled = true;
                        MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                        MamaDgosiRoom_Controller.Instance.Mama_Exit();
                        this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                        status_access_Trigger = false;
                        MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                        AudioController.PlaySound("hang");
                    }
                    if (coll.gameObject.name == "nosok1-2Clean (1)")
                    {
                        staffClean2.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        coll.gameObject.SetActive(false);
                        this_gameObj.GetComponent<Animator>().enabled = true;
                        MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                        MamaDgosiRoom_Controller.Instance.Mama_Exit();
                        this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                        status_access_Trigger = false;
                        MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                        AudioController.PlaySound("hang");
                    }
                    break;
                case 3:
                    Debug.Log($"ПОГНАЛ ОТБОР  33");
                    // Clip step for spot 3, compressed onto a few lines. It is the same logic as
                    // the expanded version under case 5. While no clip has been attached, garments
                    // entering here are not hung and only bring the negative reaction.
                    if (status_Added_prishepki == true) { status_Reaction_mama = true; 
                        // First clip: shows the "preshepka" child sprite and its child
                        // "preshepka2", hides the clip object and both halos, and puts
                        // nasok2Stiralka into All_clothing[5]. The write comes before
                        // ON_Merc_halo_in_stiralka, so that call runs with the slot already
                        // replaced. Neither the counter nor Mama_Exit is touched here.
                        if (coll.gameObject.name == "preshepkaLoc1") { status_Added_prishepki = false; gameObject.transform.Find("preshepka").GetComponent<SpriteRenderer>().enabled = true; gameObject.transform.Find("preshepka").transform.Find("preshepka2").GetComponent<SpriteRenderer>().enabled = true; coll.gameObject.SetActive(false); MamaDgosiRoom_Controller.Instance.Start_React_Right(true);  status_Reaction_mama = false; halo_4.SetActive(false); halo_5.SetActive(false); MamaDgosiRoom_Controller.Instance.All_clothing[5] = nasok2Stiralka; MamaDgosiRoom_Controller.Instance.ON_Merc_halo_in_stiralka(); AudioController.PlaySound("tin"); } 
                        // Second clip: same steps, but All_clothing[6] is the slot written. After
                        // either clip, status_Added_prishepki is false, so the next entry goes to
                        // the clothing branch below.
                        if (coll.gameObject.name == "preshepkaLoc2") { status_Added_prishepki = false; gameObject.transform.Find("preshepka").GetComponent<SpriteRenderer>().enabled = true; gameObject.transform.Find("preshepka").transform.Find("preshepka2").GetComponent<SpriteRenderer>().enabled = true; coll.gameObject.SetActive(false); MamaDgosiRoom_Controller.Instance.Start_React_Right(true); status_Reaction_mama = false; halo_4.SetActive(false); halo_5.SetActive(false); MamaDgosiRoom_Controller.Instance.All_clothing[6] = nasok2Stiralka; MamaDgosiRoom_Controller.Instance.ON_Merc_halo_in_stiralka(); AudioController.PlaySound("tin"); }
                        // Reached with true only when neither clip name matched. For example, a
                        // skirt entering spot 3 before any clip gets Start_React_Right(false) and
                        // stays active.
                        if (status_Reaction_mama == true) { MamaDgosiRoom_Controller.Instance.Start_React_Right(false); } } 
                    else
                    {
                        // Clip already attached: spot 3 now hangs the five garments on staffClean3
                        // with the full sequence, which also closes the gate.
                        if (coll.gameObject.name == "pansClean")
                        {
                            staffClean3.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                            coll.gameObject.SetActive(false);
                            this_gameObj.GetComponent<Animator>().enabled = true;
                            MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                            MamaDgosiRoom_Controller.Instance.Mama_Exit();
                            this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                            status_access_Trigger = false;
                            MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                            AudioController.PlaySound("hang");
                        }
                        // T-shirt at spot 3, same sequence.
                        if (coll.gameObject.name == "t-shirtClean")
                        {
                            staffClean3.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                            coll.gameObject.SetActive(false);
                            this_gameObj.GetComponent<Animator>().enabled = true;
                            MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                            MamaDgosiRoom_Controller.Instance.Mama_Exit();
                            this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                            status_access_Trigger = false;
                            MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                            AudioController.PlaySound("hang");
                        }
                        // Skirt at spot 3.
                        if (coll.gameObject.name == "skirtClean")
                        {
                            staffClean3.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                            coll.gameObject.SetActive(false);
                            this_gameObj.GetComponent<Animator>().enabled = true;
                            MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                            MamaDgosiRoom_Controller.Instance.Mama_Exit();
                            this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                            status_access_Trigger = false;
                            MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                            AudioController.PlaySound("hang");
                        }
                        // First sock at spot 3.
                        if (coll.gameObject.name == "nosok1-2Clean")
                        {
                            staffClean3.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                            coll.gameObject.SetActive(false);
                            this_gameObj.GetComponent<Animator>().enabled = true;
                            MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                            MamaDgosiRoom_Controller.Instance.Mama_Exit();
                            this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                            status_access_Trigger = false;
                            MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                            AudioController.PlaySound("hang");
                        }
                        // Duplicate sock at spot 3.
                        if (coll.gameObject.name == "nosok1-2Clean (1)")
                        {
                            staffClean3.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                            coll.gameObject.SetActive(false);
                            this_gameObj.GetComponent<Animator>().enabled = true;
                            MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                            MamaDgosiRoom_Controller.Instance.Mama_Exit();
                            this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                            status_access_Trigger = false;
                            MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                            AudioController.PlaySound("hang");
                        }
                    }
                    break;
                // Spot 4 has no clip step: it hangs garments on staffClean4 directly, like spots 1
                // and 2.
                case 4:
                    // Logged for every entry at spot 4, matched or not.
                    Debug.Log($"ПОГНАЛ ОТБОР  44");
                    if (coll.gameObject.name == "pansClean")
                    {
                        staffClean4.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        coll.gameObject.SetActive(false);
                        this_gameObj.GetComponent<Animator>().enabled = true;
                        MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                        MamaDgosiRoom_Controller.Instance.Mama_Exit();
                        this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                        status_access_Trigger = false;
                        MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                        AudioController.PlaySound("hang");
                    }
                    // T-shirt at spot 4.
                    if (coll.gameObject.name == "t-shirtClean")
                    {
                        staffClean4.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        coll.gameObject.SetActive(false);
                        this_gameObj.GetComponent<Animator>().enabled = true;
                        MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                        MamaDgosiRoom_Controller.Instance.Mama_Exit();
                        this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                        status_access_Trigger = false;
                        MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                        AudioController.PlaySound("hang");
                    }
                    // Skirt at spot 4.
                    if (coll.gameObject.name == "skirtClean")
                    {
                        staffClean4.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        coll.gameObject.SetActive(false);
                        this_gameObj.GetComponent<Animator>().enabled = true;
                        MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                        MamaDgosiRoom_Controller.Instance.Mama_Exit();
                        this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                        status_access_Trigger = false;
                        MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                        AudioController.PlaySound("hang");
                    }
                    // First sock at spot 4.
                    if (coll.gameObject.name == "nosok1-2Clean")
                    {
                        staffClean4.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        coll.gameObject.SetActive(false);
                        this_gameObj.GetComponent<Animator>().enabled = true;
                        MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                        MamaDgosiRoom_Controller.Instance.Mama_Exit();
                        this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                        status_access_Trigger = false;
                        MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                        AudioController.PlaySound("hang");
                    }
                    // Duplicate sock at spot 4.
                    if (coll.gameObject.name == "nosok1-2Clean (1)")
                    {
                        staffClean4.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                        coll.gameObject.SetActive(false);
                        this_gameObj.GetComponent<Animator>().enabled = true;
                        MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                        MamaDgosiRoom_Controller.Instance.Mama_Exit();
                        this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                        status_access_Trigger = false;
                        MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                        AudioController.PlaySound("hang");
                    }
                    break;
                // Spot 5 repeats spot 3's two-stage flow, clip first and then one garment, showing
                // the garment on staffClean5.
                case 5:
                    Debug.Log($"ПОГНАЛ ОТБОР  55");
                    // status_Added_prishepki belongs to this instance only. A clip attached at
                    // spot 3 does not open spot 5, which needs its own clip.
                    if (status_Added_prishepki == true) 
                    {
                        // Reset before the checks so a result from an earlier call cannot suppress
                        // or force the negative reaction.
                        status_Reaction_mama = true;
                        if (coll.gameObject.name == "preshepkaLoc1")
                        {
                            status_Added_prishepki = false;
                            // transform.Find returns null when no child has that name, and
                            // GetComponent on it would then throw. This object must have a
                            // "preshepka" child, and that child a "preshepka2" child.
                            gameObject.transform.Find("preshepka").GetComponent<SpriteRenderer>().enabled = true;
                            gameObject.transform.Find("preshepka").transform.Find("preshepka2").GetComponent<SpriteRenderer>().enabled = true;
                            coll.gameObject.SetActive(false);
                            // The positive reaction is sent here, but the counter and Mama_Exit
                            // are left for the later garment hang.
                            MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                            status_Reaction_mama = false;
                            halo_4.SetActive(false);
                            halo_5.SetActive(false);
                            // Writes slot 5 of the controller's shared array. A clip at spot 3
                            // writes the same slot, so whichever happens last stays in place.
                            MamaDgosiRoom_Controller.Instance.All_clothing[5] = nasok2Stiralka;
                            // Called after the array write so the controller acts on the updated
                            // slot.
                            MamaDgosiRoom_Controller.Instance.ON_Merc_halo_in_stiralka();
                            AudioController.PlaySound("tin");
                        }
                        if (coll.gameObject.name == "preshepkaLoc2")
                        {
                            // Second clip name: identical steps except the array slot.
                            status_Added_prishepki = false;
                            gameObject.transform.Find("preshepka").GetComponent<SpriteRenderer>().enabled = true;
                            gameObject.transform.Find("preshepka").transform.Find("preshepka2").GetComponent<SpriteRenderer>().enabled = true;
                            coll.gameObject.SetActive(false);
                            MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                            status_Reaction_mama = false;
                            halo_4.SetActive(false);
                            halo_5.SetActive(false);
                            // Slot 6 instead of 5. Both halos are still hidden regardless of which
                            // clip arrived.
                            MamaDgosiRoom_Controller.Instance.All_clothing[6] = nasok2Stiralka;
                            MamaDgosiRoom_Controller.Instance.ON_Merc_halo_in_stiralka();
                            AudioController.PlaySound("tin");
                        }
                        // Only when neither clip matched, e.g. a t-shirt arriving before any clip.
                        if (status_Reaction_mama == true) 
                        {
                            MamaDgosiRoom_Controller.Instance.Start_React_Right(false); 
                        }
                    }
                    else 
                    {
                        // Garment branch at spot 5, open only after a clip. A successful hang here
                        // closes the gate and disables the collider, like the other spots.
                        if (coll.gameObject.name == "pansClean")
                        {
                            staffClean5.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                            coll.gameObject.SetActive(false);
                            this_gameObj.GetComponent<Animator>().enabled = true;
                            MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                            MamaDgosiRoom_Controller.Instance.Mama_Exit();
                            this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                            status_access_Trigger = false;
                            MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                            AudioController.PlaySound("hang");
                        }
                        // T-shirt at spot 5.
                        if (coll.gameObject.name == "t-shirtClean")
                        {
                            staffClean5.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                            coll.gameObject.SetActive(false);
                            this_gameObj.GetComponent<Animator>().enabled = true;
                            MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                            MamaDgosiRoom_Controller.Instance.Mama_Exit();
                            this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                            status_access_Trigger = false;
                            MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                            AudioController.PlaySound("hang");
                        }
                        // Skirt at spot 5.
                        if (coll.gameObject.name == "skirtClean")
                        {
                            staffClean5.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                            coll.gameObject.SetActive(false);
                            this_gameObj.GetComponent<Animator>().enabled = true;
                            MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                            MamaDgosiRoom_Controller.Instance.Mama_Exit();
                            this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                            status_access_Trigger = false;
                            MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                            AudioController.PlaySound("hang");
                        }
                        // First sock at spot 5.
                        if (coll.gameObject.name == "nosok1-2Clean")
                        {
                            staffClean5.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                            coll.gameObject.SetActive(false);
                            this_gameObj.GetComponent<Animator>().enabled = true;
                            MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                            MamaDgosiRoom_Controller.Instance.Mama_Exit();
                            this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                            status_access_Trigger = false;
                            MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                            AudioController.PlaySound("hang");
                        }
                        // Duplicate sock at spot 5, matched by its suffixed name.
                        if (coll.gameObject.name == "nosok1-2Clean (1)")
                        {
                            staffClean5.GetComponent<SpriteRenderer>().sprite = coll.gameObject.GetComponent<SpriteRenderer>().sprite;
                            coll.gameObject.SetActive(false);
                            this_gameObj.GetComponent<Animator>().enabled = true;
                            MamaDgosiRoom_Controller.Instance.count_Razves_V += 1;
                            MamaDgosiRoom_Controller.Instance.Mama_Exit();
                            this_gameObj.GetComponent<BoxCollider2D>().enabled = false;
                            status_access_Trigger = false;
                            MamaDgosiRoom_Controller.Instance.Start_React_Right(true);
                            AudioController.PlaySound("hang");
                        }
                    }
                    // Ends spot 5. An entry that matched no name leaves every flag unchanged, so
                    // the spot keeps waiting.
                    break;
            }
        }
    }
}
