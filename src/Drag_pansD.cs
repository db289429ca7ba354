/*
 * Drag-and-return handler for dirty trousers. A press hides the dirty-location renderer, activates
 * a cursor object and lifts the sprite to layer "kraken". Every drag event starts the
 * Mercanie_halo_2 effect and eases the sprite toward the mouse. Release stops the effect and sets
 * status_Move_Back, so Update calls Move_Photo_Back each frame until the sprite reaches its saved
 * start position. There it restores the dirty sprite, turns off the cursor, reapplies the start
 * rotation and moves to "Default" with order -22.
 */
using UnityEngine;
using System.Collections;

public class Drag_pansD : MonoBehaviour {

	public float Speed_Move_Photo_Back;
	private bool status_Move_Back;
	[SerializeField]
	public GameObject pansDirtyLoc;  // вещь на грязном ввиде
	[SerializeField]
	public GameObject pansDirtyCursor;

	private Vector3 newVec;
	private Transform transDefault;	
	private float pos_X;
	private float pos_Y;
	private float pos_Z;
	private float rot_X;
	private float rot_Y;
	private float rot_Z;
	
   /// <summary>
   /// Public switch that other code can set false to disable dragging; the halo calls in release
   /// and drag are not guarded by it.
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
			// Disables only the SpriteRenderer, so the object stays active and is turned visible
			// again on return.
			pansDirtyLoc.GetComponent<SpriteRenderer>().enabled = false;

			pansDirtyCursor.SetActive(true);
			transform.rotation = Quaternion.identity;
			gameObject.GetComponent<SpriteRenderer> ().sortingLayerName = "kraken";
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
			StartCoroutine (Start_Point (true));
		}
	}
	
	void OnMouseUp()
	{
		// Stop_Merc is called on every release, before the statusMove check.
		Mercanie_halo_2.Instance.Stop_Merc();
        if (statusMove) {
			status_Move_Back = true;
		}
	}
	
	void OnMouseDrag()
	{
		// Start_Merc is called again on each drag event.
		Mercanie_halo_2.Instance.Start_Merc();
        if (statusMove) {
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Moves 10% of the way to the cursor per drag event, for example 0.3 of a 3-unit gap.
			// Z is fixed at 0.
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
		// Covers Speed_Move_Photo_Back world units per frame, regardless of frame time.
		transform.position = Vector3.MoveTowards(transform.position, new Vector3(pos_X,pos_Y,pos_Z),Speed_Move_Photo_Back) ;
		// Exact equality holds once MoveTowards snaps onto the target on its final step.
		if (transform.position == new Vector3(pos_X,pos_Y,pos_Z)) 
		{
			pansDirtyLoc.GetComponent<SpriteRenderer>().enabled = true; 
			
			pansDirtyCursor.SetActive(false);
			
			Debug.Log("Вернулся на место");
			status_Move_Back = false;
			transform.Rotate(rot_X,rot_Y,rot_Z);
			gameObject.GetComponent<SpriteRenderer> ().sortingLayerName = "Default";
			// Undoes the press, which set order 3 on layer "kraken".
			GetComponent<SpriteRenderer> ().sortingOrder = -22;
		}
	}	
	
}
