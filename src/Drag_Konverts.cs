/*
 * Lets an envelope be dragged with the mouse and glide back to where it was picked up once
 * released. On press it saves the position and tilt, straightens the envelope, and lifts its child
 * sprites konvertDown, konvertUp and konvertCover onto the kraken sorting layer. Dragging eases it
 * toward the pointer. After release, Update moves it back each frame until it arrives, then
 * restores the tilt and returns the sprites to Default. Each press and release also calls
 * DedushkaRoom_Controller.Instance.Halo_ON_or_OFF, so that controller must exist in the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Drag_Konverts : MonoBehaviour
{
    /// <summary>
    /// Maximum distance moved per frame during the glide back. It is not scaled by Time.deltaTime,
    /// so the return speed depends on frame rate.
    /// </summary>
    public float Speed_Move_Photo_Back;

    bool status_Move_Back = false;

    /// <summary>
    /// While false, presses, drags and releases do nothing except the halo call.
    /// </summary>
    public bool statusMove = true;

    Vector3 newVec;

    Transform transDefault;

    /// <summary>
    /// Pose saved on press and restored when the glide back ends.
    /// </summary>
    float pos_X, pos_Y, pos_Z, rot_X, rot_Y, rot_Z;


    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        if(status_Move_Back == true)
        {
            Move_Photo_Back();
        }
    }

    void OnMouseDown()
    {
        DedushkaRoom_Controller.Instance.Halo_ON_or_OFF(true);
        if (statusMove == true)
        {
            // A press during the glide back keeps the place and tilt saved before it.
            if (status_Move_Back == false)
            {
                pos_X = this.transform.position.x;
                pos_Y = this.transform.position.y;
                pos_Z = this.transform.position.z;

                rot_X = this.transform.rotation.eulerAngles.x;
                rot_Y = this.transform.rotation.eulerAngles.y;
                rot_Z = this.transform.rotation.eulerAngles.z;
            }
            status_Move_Back = false;

            // Straightening to identity lets Move_Photo_Back restore the tilt with a plain Rotate
            // by the saved Euler angles.
            this.transform.rotation = Quaternion.identity ;

            // ******************* Верхняя графика ***************************
            gameObject.transform.Find("konvertDown").GetComponent<SpriteRenderer>().sortingLayerName = "kraken";
            // Orders 8, 9 and 10 on kraken stack konvertCover above konvertUp above konvertDown
            // while the envelope is held.
            gameObject.transform.Find("konvertDown").GetComponent<SpriteRenderer>().sortingOrder = 8;
            // ******************* Средняя графика ***************************
            gameObject.transform.Find("konvertUp").GetComponent<SpriteRenderer>().sortingLayerName = "kraken";
            gameObject.transform.Find("konvertUp").GetComponent<SpriteRenderer>().sortingOrder = 9;
            // ******************* Нижняя графика ***************************
            gameObject.transform.Find("konvertCover").GetComponent<SpriteRenderer>().sortingLayerName = "kraken";
            gameObject.transform.Find("konvertCover").GetComponent<SpriteRenderer>().sortingOrder = 10;

            StartCoroutine(Start_Point(true));
        }
    }

    void OnMouseUp()
    {
        DedushkaRoom_Controller.Instance.Halo_ON_or_OFF(false);
        if (statusMove == true)
        {
            // The glide back starts on release and runs from Update.
            status_Move_Back = true;
        }
    }


    void OnMouseDrag()
    {
        if (statusMove == true)
        {
            Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Each frame closes 10% of the remaining gap and forces z to 0, so the envelope trails
            // the pointer. For example, 2 units behind, it moves 0.2, then 0.18.
            newVec = Vector3.Lerp(transform.position, new Vector3(mousePosition.x, mousePosition.y, 0f), 0.1f);
            transform.position = newVec;
        }
    }

    IEnumerator Start_Point(bool stat)
    {
        yield return new WaitForSeconds(0.5f);
    }
    void Move_Photo_Back()
    {
        transform.position = Vector3.MoveTowards(transform.position, new Vector3(pos_X, pos_Y, pos_Z), Speed_Move_Photo_Back);
        // MoveTowards lands exactly on the target once it is within one step, so this test ends
        // the glide.
        if(transform.position == new Vector3(pos_X, pos_Y, pos_Z))
        {
            Debug.Log("Вернулся на место");
            status_Move_Back = false;
            transform.Rotate(rot_X, rot_Y, rot_Z);

            // Orders -40, -38 and -37 on Default keep the same stacking among the three sprites.
            gameObject.transform.Find("konvertDown").GetComponent<SpriteRenderer>().sortingLayerName = "Default";
            gameObject.transform.Find("konvertDown").GetComponent<SpriteRenderer>().sortingOrder = -40;
            // ******************* Средняя графика ***************************
            gameObject.transform.Find("konvertUp").GetComponent<SpriteRenderer>().sortingLayerName = "Default";
            gameObject.transform.Find("konvertUp").GetComponent<SpriteRenderer>().sortingOrder = -38;
            // ******************* Нижняя графика ***************************
            gameObject.transform.Find("konvertCover").GetComponent<SpriteRenderer>().sortingLayerName = "Default";
            gameObject.transform.Find("konvertCover").GetComponent<SpriteRenderer>().sortingOrder = -37;
        }
    }
}
