/*
 * Lets the mouse drag an object, which returns home when let go. The code works like Drag_Gears
 * but is tied to UncleRoom_Controller. A press plays a pick-up sound and turns the room's hint
 * halo on, and a release turns it off. Update moves the object back toward its stored start
 * position until it arrives.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Drag_tryapochka : MonoBehaviour
{
    /// <summary>
    /// World units moved per frame toward home; the return rate depends on frame rate, and 0 leaves
    /// the object where it was released.
    /// </summary>
    public float Speed_Move_Photo_Back;
    private bool status_Move_Back;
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
        AudioController.PlaySound("ur_take_plaid");
        Debug.Log("Нажал на тряпку");
        // The halo is turned on before the statusMove check, so it lights even when dragging is
        // off.
        UncleRoom_Controller.Instance.Start_Or_Stop_HALLO(true);
        if (statusMove)
        {
            status_Move_Back = false;
            // Rotation is cleared while dragging; the saved angles are reapplied when the object
            // gets home.
            this.transform.rotation = Quaternion.identity;

            this.GetComponent<SpriteRenderer>().sortingLayerName = "kraken";
            this.GetComponent<SpriteRenderer>().sortingOrder = 3;
            StartCoroutine(Start_Point(true));

        }

    }

    private void OnMouseUp()
    {
        UncleRoom_Controller.Instance.Start_Or_Stop_HALLO(false);
        if (statusMove)
        {
            status_Move_Back = true;
          

        }
    }

    private void OnMouseDrag()
    {
        if (statusMove)
        {
            Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            // Each frame covers 10% of the remaining distance to the pointer, with z pinned to 0.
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
        // MoveTowards stops exactly at home, so the equality check can end the return.
        this.transform.position = Vector3.MoveTowards(this.transform.position, new Vector3(pos_X, pos_Y, pos_Z), Speed_Move_Photo_Back);
        if (this.transform.position == new Vector3(pos_X, pos_Y, pos_Z))
        {
            Debug.Log("Вернулся на место");
            status_Move_Back = false;
            // Rotating from identity by the saved Euler angles restores the starting orientation.
            this.transform.Rotate(rot_X, rot_Y, rot_Z);

            this.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
            // On arrival the object goes back to the Default layer at order 32.
            this.GetComponent<SpriteRenderer>().sortingOrder = 32;

        }
    }
}
