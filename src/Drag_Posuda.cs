/*
 * Lets the player drag a sprite with the mouse and then slides it back to where it started. Start
 * records the home position and Euler angles. OnMouseDown clears the rotation, lifts the sprite
 * onto the "kraken" sorting layer and lowers MeriRoom_Controller's coin_merc flag. OnMouseDrag
 * eases the sprite toward the cursor, and OnMouseUp raises the return flag that Update polls each
 * frame to call Move_Photo_Back, which restores position, rotation and drawing order. Every step
 * that moves the object is gated by statusMove.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Drag_Posuda : MonoBehaviour {
    public float Speed_Move_Photo_Back;
    /// <summary>
    /// Set on release and cleared on a new press or on arrival; while true, Update calls
    /// Move_Photo_Back once per frame.
    /// </summary>
    private bool status_Move_Back;
    private Vector3 newVec;

    public bool statusMove = true;
    private Transform transDefault;
    /// <summary>
    /// Home position and rotation captured once in Start; Move_Photo_Back uses them as the fixed
    /// target.
    /// </summary>
    private float pos_X, pos_Y, pos_Z;
    private float rot_X, rot_Y, rot_Z;
    void Start()
    {
        pos_X = transform.position.x;
        pos_Y = transform.position.y;
        pos_Z = transform.position.z;

        rot_X = transform.rotation.eulerAngles.x;
        rot_Y = transform.rotation.eulerAngles.y;
        rot_Z = transform.rotation.eulerAngles.z;
    }

    // Update is called once per frame
    void Update()
    {
        if (status_Move_Back)
        {
            Move_Photo_Back();
        }
    }

    private void OnMouseDown()
    {
        // These two controller calls run even when statusMove is false, so a locked item still
        // lowers coin_merc until OnMouseUp raises it again.
        MeriRoom_Controller.Instance.coin_merc = false;
        MeriRoom_Controller.Instance.Start_or_stop_holo(true, 1);
        if (statusMove)
        {
            // Clearing the flag stops a return in progress, so Move_Photo_Back does not pull
            // against the cursor while the item is held.
            status_Move_Back = false;
            // The sprite is held upright; Move_Photo_Back later applies the stored angles on top
            // of this identity rotation.
            transform.rotation = Quaternion.identity;
           
            gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "kraken";
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            // Cups carry a child named "dact", ordered 4 so it draws above the cup's 3; if that
            // child is absent, Find returns null and the GetComponent call throws.
            if (gameObject.name == "cup1" | gameObject.name == "cup2" | gameObject.name == "cup3" | gameObject.name == "cup4")
            {
                gameObject.transform.Find("dact").GetComponent<SpriteRenderer>().sortingLayerName = "kraken";
                gameObject.transform.Find("dact").GetComponent<SpriteRenderer>().sortingOrder = 4;
            }
            StartCoroutine(Start_Point(true));
        }

    }
    private void OnMouseUp()
   {
        MeriRoom_Controller.Instance.Start_or_stop_holo(false, 7);
        MeriRoom_Controller.Instance.coin_merc = true;       
        if (statusMove)
        {
            status_Move_Back = true;
        }
    }


    private void OnMouseDrag()
    {
        if (statusMove)
        {
            Vector3 v3 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Each drag frame covers a tenth of the remaining gap, with z pulled toward 0: from x
            // = 0 with the cursor at x = 2, the sprite moves to 0.2, then 0.38.
            newVec = Vector3.Lerp(transform.position, new Vector3(v3.x, v3.y, 0), 0.1f);
            transform.position = newVec;
        }
    }
    private IEnumerator Start_Point(bool stat)
    {
        yield return new WaitForSeconds(0.5f);
    }

    private void Move_Photo_Back()
    {

        // The step is world units per frame, not scaled by Time.deltaTime: with a speed of 0.05
        // and a distance of 1, the return takes 20 frames.
        transform.position = Vector3.MoveTowards(transform.position, new Vector3(pos_X, pos_Y, pos_Z), Speed_Move_Photo_Back);

        // MoveTowards lands exactly on its target, so this comparison is met on the final step and
        // the return ends.
        if (transform.position == new Vector3(pos_X, pos_Y, pos_Z))
        {

            Debug.Log("Вернулся на место");
            status_Move_Back = false;
            // Because OnMouseDown left the rotation at identity, rotating by the stored angles
            // puts back the orientation recorded in Start.
            transform.Rotate(rot_X, rot_Y, rot_Z);
            gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            // tarelka5 also matches the plate list below, which runs later, so its order ends at
            // 17.
            if (gameObject.name == "tarelka5")
            {
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 15;
            }
            if (gameObject.name == "cup1" | gameObject.name == "cup2" | gameObject.name == "cup3" | gameObject.name == "cup4")
            {
                gameObject.transform.Find("dact").GetComponent<SpriteRenderer>().sortingLayerName = "Default";
                gameObject.transform.Find("dact").GetComponent<SpriteRenderer>().sortingOrder = 4;
            }
            // All plates and miska1_1 settle at order 17 on the Default layer.
            if(gameObject.name == "tarelka1"| gameObject.name == "tarelka2"| gameObject.name == "tarelka3"| gameObject.name == "tarelka4" |gameObject.name == "tarelka5" |  gameObject.name == "miska1_1"){
                gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = 17;
            }
        }
    }
}
