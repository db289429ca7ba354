/*
 * Drags a printed page sprite with the mouse and glides it back to where the press began once it
 * is released. Update runs two per-frame behaviours from flags that the mouse handlers set: the
 * return movement, and a 0.2-second blink of the room controller's shared halo while the page is
 * dragged. Start records the scene pose, so a return has a target even before the first press.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using Assets.All_Scripts.alrolio_spo;

public class Drag_List_print : MonoBehaviour {

	/// <summary>
	/// World units per frame passed to MoveTowards, so the return speed depends on the frame rate.
	/// </summary>
	public float Speed_Move_Photo_Back;
	private bool status_Move_Back = false;
    /// <summary>
    /// When false, presses, drags and releases leave the page in place, though a drag still starts
    /// the halo blink.
    /// </summary>
    public bool statusMove = true;
    private Vector3 newVec;
    private Transform transDefault;
	private float  pos_X;
	private float  pos_Y;
	private float  pos_Z;
	private float rot_X;
	private float rot_Y;
	private float rot_Z;
    /// <summary>
    /// Time.time of the last halo toggle.
    /// </summary>
    private float m_Time_inac1 = 0;
    private bool halo_ON = true;
    private bool status_scale_halo;
    private void Start()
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
        if (status_Move_Back)
        {
            Move_Photo_Back();
        }
        if (status_scale_halo)
        {
            Start_Scale_GameObject();
        }
    }
    /// <summary>
    /// Each press re-records the home pose, except a press during the return, which keeps the
    /// home it glides to. Layer "kraken" order 3 keeps it on top while held.
    /// </summary>
    private void OnMouseDown()
    {
        if (statusMove)
        {
            if (!status_Move_Back)
            {
                pos_X = transform.position.x;
                pos_Y = transform.position.y;
                pos_Z = transform.position.z;
                rot_X = transform.rotation.eulerAngles.x;
                rot_Y = transform.rotation.eulerAngles.y;
                rot_Z = transform.rotation.eulerAngles.z;
            }
            status_Move_Back = false;
            // Rotation is cleared while the page is held; Move_Photo_Back later reapplies the
            // recorded Euler angles starting from this identity rotation.
            transform.rotation = Quaternion.identity;
            GetComponent<SpriteRenderer>().sortingLayerName = "kraken";
            GetComponent<SpriteRenderer>().sortingOrder = 3;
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
            // The page follows only while the pointer is inside x in (-4.9, 4.9) and y in (-2.6,
            // 2.6); outside that box the page stops where it is.
            if (MouseEventToScreen.x < 4.9f && MouseEventToScreen.x > -4.9f && MouseEventToScreen.y < 2.6f && MouseEventToScreen.y > -2.6f)
            {
                // Each drag frame closes 10% of the gap and pins z to 0: a page 2 units from the
                // pointer moves 0.2 units.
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
        transform.position = Vector3.MoveTowards(transform.position, new Vector3(pos_X, pos_Y, pos_Z), Speed_Move_Photo_Back);
        // The exact comparison succeeds because MoveTowards returns the target itself once it is
        // within one step.
        if (transform.position == new Vector3(pos_X, pos_Y, pos_Z))
        {
            Debug.Log("Вернулся на место");
            status_Move_Back = false;
            // Rotate applied from the identity set on press rebuilds the recorded angles, and the
            // page goes back to the Default layer at order 6.
            transform.Rotate( rot_X, rot_Y, rot_Z );
            GetComponent<SpriteRenderer>().sortingLayerName = "Default";
            GetComponent<SpriteRenderer>().sortingOrder = 6;
        }
    }
    private void Start_Scale_GameObject()
    {
        // The halo toggles at most once per 0.2 s, so it shows for roughly 0.2 s and then hides
        // for 0.2 s. The null checks let the page be dragged when the controller has no halo.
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
