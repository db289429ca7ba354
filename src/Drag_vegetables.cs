/*
 * Lets a sprite be dragged with the mouse and glides it back to its starting place on release.
 * Start saves the start position and rotation, OnMouseDown straightens it and raises its draw
 * order, OnMouseDrag follows the cursor and schedules Who_I, and after OnMouseUp, Update calls
 * Move_Photo_Back until the start is reached.
 */
using UnityEngine;
using System.Collections;

public class Drag_vegetables : MonoBehaviour {

	public bool statusMove=true;
	private Vector3 newVec;
	private Transform transDefault;
	private float pos_X;
	private float pos_Y;
	private float pos_Z;
	private float rot_X;
	private float rot_Y;
	private float rot_Z;
	public float Speed_Move_Photo_Back;
	private bool status_Move_Back=false;

	// Use this for initialization
	void Start () {
		pos_X = transform.position.x;
		pos_Y = transform.position.y;
		pos_Z = transform.position.z;
		rot_X = transform.rotation.eulerAngles.x;
		rot_Y = transform.rotation.eulerAngles.y;
		rot_Z = transform.rotation.eulerAngles.z;



	}

	// Update is called once per frame
	void Update () {
		if(status_Move_Back==true)
		{
			Move_Photo_Back();
		}
	}
	void OnMouseDown() {
		if(statusMove) {
			status_Move_Back=false;
			transform.rotation=Quaternion.identity;
			GetComponent<SpriteRenderer> ().sortingLayerName = "kraken";
			GetComponent<SpriteRenderer> ().sortingOrder =3;
			StartCoroutine (Start_Point (true));
		}
	}
	void OnMouseUp()
	{
		if(statusMove){
			status_Move_Back=true;
		}
		// Hint coroutines still waiting from the last drag frames are dropped, so none re-shows
		// the hint hidden here.
		StopAllCoroutines();
		BabushkaRoom_Controller.Instance.Start_or_stop_holo(false, 7);


	}
	void OnMouseDrag() {
		// A new Who_I starts on every drag frame, so many can be waiting at once.
		StartCoroutine (Who_I ());
		if(statusMove)
		{
			Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			// Each drag frame covers a tenth of the gap to the cursor: from x 0 toward x 10 the
			// object goes to x 1, then 1.9.
			newVec = Vector3.Lerp(transform.position, new Vector3 (mousePos.x, mousePos.y,0), .1f);
			transform.position = newVec;
		}
	}

	IEnumerator Start_Point(bool stat){
		yield return new WaitForSeconds (0.5f);

	}


	void Move_Photo_Back()
	{
		// Speed_Move_Photo_Back is a distance per frame; MoveTowards lands exactly on the target
		// once within one step, so the check below ends the return.
		transform.position = Vector3.MoveTowards(transform.position,new Vector3(pos_X,pos_Y,pos_Z),Speed_Move_Photo_Back);
		if(transform.position==new Vector3(pos_X,pos_Y,pos_Z))
		{
			Debug.Log( "Вернулся на место");
			status_Move_Back=false;
			// Rotate is relative, and OnMouseDown set identity, so applying the saved angles
			// restores the starting orientation.
			transform.Rotate(rot_X,rot_Y,rot_Z);
			GetComponent<SpriteRenderer> ().sortingLayerName = "Default";
			GetComponent<SpriteRenderer> ().sortingOrder = -25;

		}

	}


	IEnumerator Who_I(){
		yield return new WaitForSeconds (0.2f);

		// After 0.2 seconds the object's name picks the code passed to Start_or_stop_holo:
		// baklagan 2, morkovka 1, tomat 3, pirog 4.
		if(gameObject.name == "baklaganCorz (1)" || gameObject.name == "baklaganCorz (2)")
		{
			BabushkaRoom_Controller.Instance.Start_or_stop_holo(true,2);
		}

		if(gameObject.name == "morkovkaCorz (1)" || gameObject.name == "morkovkaCorz (2)" || gameObject.name == "morkovkaCorz (3)")
		{
			BabushkaRoom_Controller.Instance.Start_or_stop_holo(true,1);
		}
		if(gameObject.name == "tomatCorz (1)" || gameObject.name == "tomatCorz (4)" || gameObject.name == "tomatCorz (5)")
		{
			BabushkaRoom_Controller.Instance.Start_or_stop_holo(true,3);
		}
		if(gameObject.name == "pirog")
		{
			BabushkaRoom_Controller.Instance.Start_or_stop_holo(true,4);
		}

	}

}
