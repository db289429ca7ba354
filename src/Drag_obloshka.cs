/*
 * Gives the cover the same press, drag and halo-blink handling as the printed pages. Its return,
 * however, always heads for one fixed point and sets a fixed rotation and scale, rather than the
 * pose saved on press.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using Assets.All_Scripts.alrolio_spo;

/// <summary>
/// Draggable book cover: dropped on the book it finishes the room, released elsewhere it glides
/// back to its place.
/// </summary>
public class Drag_obloshka : MonoBehaviour {

	public float Speed_Move_Photo_Back;
	private bool status_Move_Back = false;
    /// <summary>
    /// Private and never changed here, so the cover can always be moved.
    /// </summary>
    private bool statusMove = true;
    private Vector3 newVec;
    private Transform transDefault;
	private float  pos_X;
	private float  pos_Y;
	private float  pos_Z;
	private float rot_X;
	private float rot_Y;
	private float rot_Z;
    private float m_Time_inac1 = 0;
    private bool halo_ON = true;
    private bool status_scale_halo;
    private void Start()
    {

    }

    void Update()
    {
        if (status_Move_Back)
            Move_Photo_Back();
        if (status_scale_halo)
        {
            Start_Scale_GameObject();
        }
    }

    private void OnMouseDown()
    {
        if (statusMove)
        {
            status_Move_Back = false;
            pos_X = transform.position.x;
            pos_Y = transform.position.y;
            pos_Z = transform.position.z;
            rot_X = transform.rotation.eulerAngles.x;
            rot_Y = transform.rotation.eulerAngles.y;
            rot_Z = transform.rotation.eulerAngles.z;
            // Cleared while held, so the fixed rotation applied on arrival starts from identity.
            transform.rotation = Quaternion.identity;
            GetComponent<SpriteRenderer>().sortingLayerName = "kraken";
            GetComponent<SpriteRenderer>().sortingOrder = 3;
            StartCoroutine(Start_Point(true));
        }
    }
    private void OnMouseUp()
    {
        status_scale_halo = false;
        PapaLeoRoom_Controller.Instance.halo_2.SetActive(false);
        if (statusMove)
        {
            status_Move_Back = true;
        }
    }

    private void OnMouseDrag()
    {
        status_scale_halo = true;
        if (statusMove)
        {
            Vector3 MouseEventToScreen = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // The horizontal limit is ±4.2, narrower than the pages' ±4.9; the vertical limit is
            // the same ±2.6.
            if (MouseEventToScreen.x < 4.2f && MouseEventToScreen.x > -4.2f && MouseEventToScreen.y < 2.6f && MouseEventToScreen.y > -2.6f)
            {
                // The cover closes 10% of the gap each drag frame: at 1 unit from the pointer it
                // steps 0.1, with z forced to 0.
                newVec = Vector3.Lerp(transform.position, new Vector3(MouseEventToScreen.x, MouseEventToScreen.y, 0), 0.1f);
                transform.position = newVec;
            }
        }
    }

    IEnumerator Start_Point(bool stat)
    {
        yield return new WaitForSeconds(0.5f);
    }

    private void Move_Photo_Back()
    {
        // The arrival check runs before the step, so the rotation, scale and layer reset happens
        // on the frame after MoveTowards lands exactly on the point.
        if(transform.position == new Vector3(2.901f, -1.033f, 0))
        {
            Debug.Log("Вернулся на место");
            status_Move_Back = false;
            // Rotate is relative, so these angles give the resting pose because the press set the
            // rotation to identity.
            transform.Rotate( 37.516f, -14.259f, 9.908001f );
            transform.localScale = new Vector3(1.154073f, 1.105858f, 1.105858f);
            GetComponent<SpriteRenderer>().sortingLayerName = "Default";
            // Order -30 on the Default layer puts the cover behind Default sprites that have a
            // higher order.
            GetComponent<SpriteRenderer>().sortingOrder = -30;
        }
        transform.position = Vector3.MoveTowards(transform.position, new Vector3(2.901f, -1.033f, 0), Speed_Move_Photo_Back);
    }
    private void Start_Scale_GameObject()
    {
        // This is the same 0.2-second halo blink as on the pages, and OnMouseUp switches the halo
        // off.
        if (m_Time_inac1 + 0.2f < Time.time)
        {
            m_Time_inac1 = Time.time;
            if (halo_ON)
            {
                if (PapaLeoRoom_Controller.Instance.halo_2 != null)
                {
                    PapaLeoRoom_Controller.Instance.halo_2.SetActive(true);
                }
                halo_ON = false;
            }
            else
            {
                if (PapaLeoRoom_Controller.Instance.halo_2 != null)
                {
                    PapaLeoRoom_Controller.Instance.halo_2.SetActive(false);
                }
                halo_ON = true;
            }
        }
    }
}
