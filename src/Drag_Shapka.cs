/*
 * Lets the player drag a clothing sprite and slides it back home on release, in the same way as
 * Drag_Posuda. It also records the starting local scale and puts it back on each press, unless the
 * sprite currently shown is piratDress. On a press, four specific item names each send their own
 * number to MeriRoom_Controller.Start_or_stop_holo, and every release sends false with 7. On
 * arrival, sleepShapka and sleepDress receive their own sorting orders.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Drag_Shapka : MonoBehaviour {
    public float Speed_Move_Photo_Back;
    private bool status_Move_Back;
    /// <summary>
    /// Local scale captured in Start and reapplied on every press, undoing any scale set while the
    /// item sat elsewhere.
    /// </summary>
    private float locScaleX, locScaleY, locScaleZ;
    private Vector3 newVec;
    public bool statusMove = true;
    private Transform transDefault;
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
        locScaleX = gameObject.transform.localScale.x;
        locScaleY = gameObject.transform.localScale.y;
        locScaleZ = gameObject.transform.localScale.z;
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
        // Fly_to_veshalka's dress swap sets this object's scale when it hands over a sprite; this
        // check keeps that scale while piratDress is shown.
        if (gameObject.GetComponent<SpriteRenderer>().sprite.name != "piratDress")
        {
            gameObject.transform.localScale = new Vector3(locScaleX, locScaleY, locScaleZ);
        }
        // Lowered before the statusMove check, so it happens for locked items too; OnMouseUp
        // raises it again.
        MeriRoom_Controller.Instance.coin_merc = false;
        if (statusMove)
        {
            status_Move_Back = false;
            transform.rotation = Quaternion.identity;
            gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "kraken";
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            StartCoroutine(Start_Point(true));
        }
        // sleepShapka passes 5, sleepDress 2, sleepSapog1 4 and sleepSapog2 3; other names make no
        // true call here.
        if (gameObject.name == "sleepShapka")
        {
            MeriRoom_Controller.Instance.Start_or_stop_holo(true, 5);
        }
        if (gameObject.name == "sleepDress")
        {
            MeriRoom_Controller.Instance.Start_or_stop_holo(true, 2);
        }
        if (gameObject.name == "sleepSapog1")
        {
            MeriRoom_Controller.Instance.Start_or_stop_holo(true, 4);
        }
        if (gameObject.name == "sleepSapog2")
        {
            MeriRoom_Controller.Instance.Start_or_stop_holo(true, 3);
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

        // The return speed is per frame and not scaled by Time.deltaTime; the equality check ends
        // the return on the exact final step.
        transform.position = Vector3.MoveTowards(transform.position, new Vector3(pos_X, pos_Y, pos_Z), Speed_Move_Photo_Back);

        if (transform.position == new Vector3(pos_X, pos_Y, pos_Z))
        {
            status_Move_Back = false;
            // The rotation is identity from the press, so applying the stored Euler angles
            // restores the starting orientation.
            transform.Rotate(rot_X, rot_Y, rot_Z);
            gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
           
            // Only these two names get a new order; the boots keep order 3 from the drag while
            // going back to the Default layer.
            if (gameObject.name == "sleepShapka")
            {
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = -35;
            }
            if(gameObject.name == "sleepDress")
            {
                gameObject.GetComponent<SpriteRenderer>().sortingOrder = -37;
            }
        }
    }
}
