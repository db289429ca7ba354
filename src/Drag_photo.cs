/*
 * Lets a photo be dragged with the mouse and slide back to its start on release. Start saves the
 * starting position and rotation. A press straightens the photo and lifts it to the "kraken"
 * layer, dragging eases it toward the cursor, and release sets a flag that Update follows until
 * the photo is home with its rotation and Default layer restored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Drag_photo : MonoBehaviour
{
  
    /// <summary>
    /// Distance moved per frame on the way back, in world units and not scaled by frame time; at
    /// 0.2, a photo 1 unit away gets home in 5 frames.
    /// </summary>
    public float Speed_Move_Photo_Back;
    private bool status_Move_Back = false;
    /// <summary>
    /// When false, presses still play the sound, but the photo neither moves nor returns.
    /// </summary>
    public bool statusMove = true;

    [SerializeField] public GameObject photoStart;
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
        pos_X = transform.position.x;
        pos_Y = transform.position.y;
        pos_Z = transform.position.z;

        rot_X = transform.rotation.eulerAngles.x;
        rot_Y = transform.rotation.eulerAngles.y;
        rot_Z = transform.rotation.eulerAngles.z;
    }


    void Update()
    {
        if(status_Move_Back == true)
            Move_Photo_Back();

    }



    void OnMouseDown()
    {
        AudioController.PlaySound("hp_photo");
        if (statusMove)
        {
            status_Move_Back = false;
            photoStart.GetComponent<Animator>().enabled = false;
            transform.rotation = Quaternion.identity;
            GetComponent<SpriteRenderer>().sortingLayerName = "kraken";
            GetComponent<SpriteRenderer>().sortingOrder = 3;
            StartCoroutine(Start_Point(true));
        }

    }



    void OnMouseUp()
    {
        if (statusMove)
        {
            status_Move_Back = true;
        }

    }
    void OnMouseDrag() {
        if (statusMove)
        {
            Vector3 pos_Mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Covers 10% of the remaining gap each drag frame: with the photo at x 0 and the
            // cursor at x 10, x becomes 1, then 1.9. Z is forced to 0.
            newVec = Vector3.Lerp(transform.position, new Vector3(pos_Mouse.x, pos_Mouse.y, 0.0f), 0.1f);
            transform.position = newVec;
        }
    }

    IEnumerator Start_Point(bool stat)
    {
        yield return new WaitForSeconds(0.5f);
    }

    private void Move_Photo_Back()
    {

        transform.position = Vector3.MoveTowards(transform.position, new Vector3(pos_X, pos_Y, pos_Z), Speed_Move_Photo_Back);
        if (transform.position == new Vector3(pos_X, pos_Y, pos_Z))
        {
            Debug.Log("Вернулся на место");
            status_Move_Back = false;
            // Rotation was set to identity on press, so applying the saved Euler angles here
            // restores the starting tilt.
            transform.Rotate(rot_X, rot_Y, rot_Z);
            GetComponent<SpriteRenderer>().sortingLayerName ="Default";
            GetComponent<SpriteRenderer>().sortingOrder = 6;

        }
    }

}
