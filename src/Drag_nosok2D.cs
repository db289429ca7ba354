/*
 * Drag-and-return handler for the second dirty sock. A press hides the dirty-location sprite
 * renderer and turns on a cursor object. Dragging triggers Mercanie_halo_2.Start_Merc and eases
 * the sprite toward the mouse. Release calls Stop_Merc and flags Update to move the sprite back to
 * its saved start pose. On arrival, the dirty sprite and cursor are restored to their earlier
 * states, the rotation is reapplied, and the sorting is set to "Default" with order -22.
 */
using UnityEngine;
using System.Collections;

public class Drag_nosok2D : MonoBehaviour {

	public float Speed_Move_Photo_Back;
	private bool status_Move_Back;
	[SerializeField]
	public GameObject nosok2DirtyLoc;  // вещь на грязном ввиде
	[SerializeField]
	public GameObject nosok2DirtyCursor;

	private Vector3 newVec;
	private Transform transDefault;	
	private float pos_X;
	private float pos_Y;
	private float pos_Z;
	private float rot_X;
	private float rot_Y;
	private float rot_Z;
	
   /// <summary>
   /// When set false from outside, movement and return are skipped, but the Mercanie_halo_2 calls
   /// in OnMouseUp and OnMouseDrag still happen.
   /// </summary>
   public bool statusMove = true;
	// Use this for initialization

	void Start () 
	{
		// Дефолтное позиционирование
		pos_X = transform.position.x;
		pos_Y = transform.position.y;
		pos_Z = transform.position.z;
		
		rot_X = transform.rotation.eulerAngles.x;
		rot_Y = transform.rotation.eulerAngles.y;
		rot_Z = transform.rotation.eulerAngles.z;
		// Дефолтное позиционирование
	}
	
	
	void Update () 
	{
		if (status_Move_Back) 
		{
			Move_Photo_Back();
		}
	}
	
	void OnMouseDown()
	{
        if (statusMove) {
			status_Move_Back = false;

			// Hides only the renderer; the object itself stays active.
			nosok2DirtyLoc.GetComponent<SpriteRenderer>().enabled = false;

			nosok2DirtyCursor.SetActive(true);
			transform.rotation = Quaternion.identity;
			gameObject.GetComponent<SpriteRenderer> ().sortingLayerName = "kraken";
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;

			StartCoroutine (Start_Point (true));
		}
	}
	
	void OnMouseUp()
	{
		// Stop_Merc is outside the statusMove check and runs on every release.
		Mercanie_halo_2.Instance.Stop_Merc();
        if (statusMove) {
			status_Move_Back = true;
		}
	}
	
	void OnMouseDrag()
	{
		// Start_Merc is called on every drag event for as long as the button is held.
		Mercanie_halo_2.Instance.Start_Merc();
        if (statusMove) {
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Lerp by 0.1 toward the cursor: a gap of 1 unit gives a 0.1 step, so the sprite lags
			// behind the mouse. Z is set to 0.
			newVec = Vector3.Lerp(transform.position, new Vector3(mousePos.x, mousePos.y, 0), 0.1f);
			transform.position = newVec;

		}
	}
	IEnumerator Start_Point(bool stat)
	{
		yield return new WaitForSeconds(0.5f);		
	}
	
	/// <summary>
	/// Перемещение приложения на место
	/// </summary>
	void Move_Photo_Back () 
	{
		// The step size is Speed_Move_Photo_Back per frame and is not scaled by frame time.
		transform.position = Vector3.MoveTowards(transform.position, new Vector3(pos_X,pos_Y,pos_Z),Speed_Move_Photo_Back) ;
		// The exact match works because MoveTowards returns the target once the gap is no larger
		// than one step.
		if (transform.position == new Vector3(pos_X,pos_Y,pos_Z)) 
		{
			nosok2DirtyLoc.GetComponent<SpriteRenderer>().enabled = true; 
			
			nosok2DirtyCursor.SetActive(false);
			
			Debug.Log("Вернулся на место");
			status_Move_Back = false;
			// Rotate is relative. Because the press set rotation to identity, this rebuilds the
			// saved start rotation.
			transform.Rotate(rot_X,rot_Y,rot_Z);
			gameObject.GetComponent<SpriteRenderer> ().sortingLayerName = "Default";
			GetComponent<SpriteRenderer> ().sortingOrder = -22;
		}
	}	
	
}
