/*
 * Makes a sprite draggable while statusMove is true. A press plays a sound, straightens the sprite
 * and raises it to sorting layer "kraken"; dragging eases it toward the pointer. On release,
 * Update moves it back to the position saved in Start, then restores its saved rotation and
 * sorting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Photos_drag : MonoBehaviour
{
    void Start()
    {
        pos_X = transform.position.x;
        pos_Y = transform.position.y;
        pos_Z = transform.position.z;

        rot_X = transform.rotation.eulerAngles.x;
        rot_Y = transform.rotation.eulerAngles.y;
        rot_Z = transform.rotation.eulerAngles.z;

    }

    /// <summary>
    /// Maximum distance moved per frame on the way back, so the return speed depends on the frame
    /// rate.
    /// </summary>
    public float Speed_Move_Photo_Back;
    private bool status_Move_Back;
    private Vector3 newVec;
    private Transform transDefault;
    public bool statusMove = true;

    private float pos_X;
    private float pos_Y;
    private float pos_Z;

    private float rot_X;
    private float rot_Y;
    private float rot_Z;
    void Update()
    {
        if (status_Move_Back)
        {
            Move_Photo_Back();
        }
    }

    private void OnMouseDown()
    {
        AudioController.PlaySound("hp_photo");
        // The sound above plays even when dragging is off.
        if (statusMove)
        {
            status_Move_Back = false;
            transform.rotation = Quaternion.identity;
            GetComponent<SpriteRenderer>().sortingLayerName = "kraken";
            GetComponent<SpriteRenderer>().sortingOrder = 3;
            StartCoroutine(Start_Point(true));
        }
    }

    private void OnMouseUp()
    {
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
            // Each drag event moves the sprite 10% of the way to the pointer, with z flattened to
            // 0.
            newVec = Vector3.Lerp(transform.position, new Vector3(pos.x, pos.y, 0), 0.1f);
            transform.position = newVec;
        }
    }

    private IEnumerator Start_Point(bool stat)
    {

        {
            yield return new WaitForSeconds(0.5f);
        }
    }

    private void Move_Photo_Back()
    {

        transform.position = Vector3.MoveTowards(transform.position, new Vector3(pos_X, pos_Y, pos_Z), Speed_Move_Photo_Back);

        // Exact equality works because MoveTowards returns the target itself once it is within one
        // step.
        if (transform.position == new Vector3(pos_X, pos_Y, pos_Z))
        {
            Debug.Log("Вернулся на место");
            status_Move_Back = false;
            // Rotation is identity after a press, so applying the saved Euler angles from identity
            // restores the starting orientation.
            transform.Rotate(rot_X, rot_Y, rot_Z);
            GetComponent<SpriteRenderer>().sortingLayerName = "Default";
            GetComponent<SpriteRenderer>().sortingOrder = -4;
        }
    }


}
