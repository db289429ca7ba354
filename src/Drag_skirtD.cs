/*
 * Drag-and-return handler for a dirty skirt sprite. A press hides the dirty-location renderer,
 * activates a cursor object and raises the sprite to layer "kraken" with order 3. Drag events
 * start the Mercanie_halo_2 effect and ease the sprite toward the mouse. Release stops the effect
 * and flags Update to run Move_Photo_Back each frame. On reaching the saved start position, it
 * shows the dirty sprite again, deactivates the cursor, reapplies the start rotation and drops to
 * "Default" with order -22.
 */
using UnityEngine;
using System.Collections;

public class Drag_skirtD :  MonoBehaviour {
	
	public float Speed_Move_Photo_Back;
	private bool status_Move_Back;
	[SerializeField]
	public GameObject skirtDirtyLoc;  // вещь на грязном ввиде
	[SerializeField]
	public GameObject skirtDirtyCursor;

	private Vector3 newVec;
	private Transform transDefault;	
	private float pos_X;
	private float pos_Y;
	private float pos_Z;
	private float rot_X;
	private float rot_Y;
	private float rot_Z;
	
    /// <summary>
    /// Public so other code can freeze dragging. Only movement and return check it; the halo calls
    /// do not.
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

			// Only the renderer is disabled, so the object stays active while the skirt is held.
			skirtDirtyLoc.GetComponent<SpriteRenderer>().enabled = false;
			
			skirtDirtyCursor.SetActive(true);

			transform.rotation = Quaternion.identity;
			gameObject.GetComponent<SpriteRenderer> ().sortingLayerName = "kraken";
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;

			StartCoroutine (Start_Point (true));
		}
	}
	
	void OnMouseUp()
	{
		// Runs on every release, whether or not dragging is enabled.
		Mercanie_halo_2.Instance.Stop_Merc();
        if (statusMove) {
			status_Move_Back = true;
		}
	}
	
	void OnMouseDrag()
	{
		// Called on each drag event, not just once per drag.
		Mercanie_halo_2.Instance.Start_Merc();
        if (statusMove) {
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Closes 10% of the gap to the cursor per event, for example 0.4 of 4 units. Z is set
			// to 0.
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
		// Steps Speed_Move_Photo_Back units per frame toward the start; the speed is not scaled by
		// frame time.
		transform.position = Vector3.MoveTowards(transform.position, new Vector3(pos_X,pos_Y,pos_Z),Speed_Move_Photo_Back) ;
		// MoveTowards returns the target exactly on its last step, so this comparison does become
		// true.
		if (transform.position == new Vector3(pos_X,pos_Y,pos_Z)) 
		{
			skirtDirtyLoc.GetComponent<SpriteRenderer>().enabled = true; 
			
			skirtDirtyCursor.SetActive(false);
			
			Debug.Log("Вернулся на место");
			status_Move_Back = false;
			// Relative rotation applied after the press set identity, which reproduces the start
			// angles.
			transform.Rotate(rot_X,rot_Y,rot_Z);
			gameObject.GetComponent<SpriteRenderer> ().sortingLayerName = "Default";
			GetComponent<SpriteRenderer> ().sortingOrder = -22;
		}
	}	
	
}
