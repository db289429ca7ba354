/*
 * Lets the mouse drag a gear, which returns home when let go. Start stores the home position and
 * rotation. A press flashes the gear's halo through UncleMiniGame_Controller and lifts the gear
 * onto the "kraken" sorting layer. Dragging eases the gear toward the pointer. On release the halo
 * stops, and Update moves the gear back each frame until it reaches home, where its rotation and
 * sorting are restored. Collider_Gears deactivates the gear when it is dropped on its matching
 * slot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Drag_Gears : MonoBehaviour
{
    /// <summary>
    /// World units moved per frame toward home, so return speed depends on frame rate; with 0 the
    /// gear never moves back and the return stays pending.
    /// </summary>
    public float Speed_Move_Photo_Back;
    private bool status_Move_Back;
    /// <summary>
    /// When false, dragging and returning are off, but a press still starts the halo and a release
    /// still stops it.
    /// </summary>
    public bool statusMove = true;
    private Vector3 newVec;
    private Transform transDefault;
    private float pos_X;
    private float pos_Y;
    private float pos_Z;
    private float rot_X;
    private float rot_Y;
    private float rot_Z;

    void Start()
    {
        pos_X = this.transform.position.x;
        pos_Y = this.transform.position.y;
        pos_Z = this.transform.position.z;
        rot_X = this.transform.rotation.eulerAngles.x;
        rot_Y = this.transform.rotation.eulerAngles.y;
        rot_Z = this.transform.rotation.eulerAngles.z;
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
        // Gear names map to halo numbers: green 1, violet 2, blue 3, pink 4, yellow 5.
        switch (this.gameObject.name)
        {
            case "yellowGears":

                UncleMiniGame_Controller.Instance.Start_Merc_Hallo(5);

                break;

            case "blueGears":

                UncleMiniGame_Controller.Instance.Start_Merc_Hallo(3);

                break;

            case "greenGears":

                UncleMiniGame_Controller.Instance.Start_Merc_Hallo(1);

                break;

            case "violetGears":

                UncleMiniGame_Controller.Instance.Start_Merc_Hallo(2);

                break;

            case "pinkGears":

                UncleMiniGame_Controller.Instance.Start_Merc_Hallo(4);

                break;

        }

        
        if (statusMove)
        {
            status_Move_Back = false;
            // Rotation is cleared while dragging; Move_Photo_Back reapplies the saved angles from
            // this identity state.
            this.transform.rotation = Quaternion.identity;
            this.GetComponent<SpriteRenderer>().sortingLayerName = "kraken";
            this.GetComponent<SpriteRenderer>().sortingOrder = 3;
            StartCoroutine(Start_Point(true));

        }

    }

    private void OnMouseUp()
    {
        UncleMiniGame_Controller.Instance.Stop_Merc_Hallo();
        if (statusMove)
        {
            status_Move_Back = true;
       

        }
    }

    private void OnMouseDrag()
    {
        // Clearing coin_merc pauses the idle pulse in UncleMiniGame_Controller until its next
        // 6-second check sets it again.
        UncleMiniGame_Controller.Instance.coin_merc = false;
        if (statusMove)
        {
            Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            // Each drag frame covers 10% of the remaining distance, e.g. 10 units away gives a
            // 1-unit step, so the gear trails the pointer; z is pinned to 0.
            newVec = Vector3.Lerp(transform.position, new Vector3(pos.x, pos.y, 0), 0.1f);
            transform.position = newVec;
        }
    }

    IEnumerator Start_Point(bool stat)
    {
        yield return new WaitForSeconds(.5f);

    }

    private void Move_Photo_Back()
    {
        // MoveTowards never overshoots the target, so the gear lands on home and the equality
        // check below can end the return.
        this.transform.position = Vector3.MoveTowards(this.transform.position, new Vector3(pos_X, pos_Y, pos_Z), Speed_Move_Photo_Back);
        if (this.transform.position == new Vector3(pos_X, pos_Y, pos_Z))
        {
            Debug.Log("Вернулся на место");
            status_Move_Back = false;
            // Because OnMouseDown set the rotation to identity, rotating by the saved Euler angles
            // brings back the starting orientation.
            this.transform.Rotate(rot_X, rot_Y, rot_Z);
            this.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
            // Sorting orders per gear: 25 for yellow and blue, 27 violet, 29 pink, 31 green.
            this.GetComponent<SpriteRenderer>().sortingOrder = 25;
            if(this.gameObject.name== "greenGears")
            {
                this.GetComponent<SpriteRenderer>().sortingOrder = 31;
            }
           
            if (this.gameObject.name == "violetGears")
            {
                this.GetComponent<SpriteRenderer>().sortingOrder = 27;
            }
            if (this.gameObject.name == "pinkGears")
            {
                this.GetComponent<SpriteRenderer>().sortingOrder = 29;
            }
        }
    }
}
