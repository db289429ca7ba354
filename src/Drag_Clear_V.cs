/*
 * Lets the player drag a clean clothing sprite and then glides it back to where it started. On
 * press, the in-machine object chosen by this object's name is hidden, and this sprite is shown
 * above the others. Dragging pulls it toward the cursor. Releasing sets a flag so that Update
 * calls Move_Photo_Back every frame. On arrival it reapplies the start rotation, hides its own
 * sprite and shows the in-machine object again. Visible_V_false and Visible_V_true must list the
 * same names so that each hide is undone.
 */
using UnityEngine;
using System.Collections;

public class Drag_Clear_V : MonoBehaviour 
{
	[SerializeField]
	private GameObject nasok2Stiralka;
	[SerializeField]
	private GameObject nasok1Stiralka;
	[SerializeField]
	private GameObject skirtStiralka;
	[SerializeField]
	private GameObject t_shirtStiralka;
	[SerializeField]
	private GameObject pansStiralka;

	/// <summary>
	/// World units covered per frame by MoveTowards. It is not scaled by Time.deltaTime, so the
	/// return speed depends on frame rate; for example, 0.5 covers 3 units in 6 frames.
	/// </summary>
	public float Speed_Move_Photo_Back;
	private bool status_Move_Back;
	private SpriteRenderer my_SP;
	private Vector3 newVec;
	private Transform transDefault;	
	private float pos_X;
	private float pos_Y;
	private float pos_Z;
	private float rot_X;
	private float rot_Y;
	private float rot_Z;
    
	private bool statusMove = true;

	// Use this for initialization
	void Start () 
	{
		my_SP = gameObject.GetComponent<SpriteRenderer> ();
		// Дефолтное позиционирование
		pos_X = transform.position.x;
		// The start pose is captured once in Start and is the fixed target of every return.
		pos_Y = transform.position.y;
		pos_Z = transform.position.z;
		
		// Euler angles are kept so that arrival can rebuild the start rotation after the press
		// resets it.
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
		if (statusMove) 
		{
			status_Move_Back = false;

			Visible_V_false() ;
			Debug.Log ("попал на вещь");
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			// Rotation is zeroed during the drag. Because of this, the Rotate call on arrival,
			// which applies the angles relative to the current rotation, reproduces the start
			// rotation.
			transform.rotation = Quaternion.identity;
			// Layer "kraken" with order 6 draws the dragged sprite on top. The return path does
			// not reset these values.
			gameObject.GetComponent<SpriteRenderer> ().sortingLayerName = "kraken";
			gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 6;
			StartCoroutine (Start_Point (true));


		}
	}
	
	void OnMouseUp()
	{
		
		if (statusMove) 
		{
			// Release starts the glide back. A new press clears the flag, so grabbing the sprite
			// mid-return stops it where it is.
			status_Move_Back = true;
		}
	}
	
	void OnMouseDrag()
	{
		if (statusMove) 
		{
			Vector3 mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			// Lerp at 0.1 moves a tenth of the remaining gap per drag event, so the sprite trails
			// the cursor; for example, 2 units away gives a 0.2 step. Z is forced to 0.
			newVec = Vector3.Lerp (transform.position, new Vector3 (mousePos.x, mousePos.y, 0), 0.1f);
			transform.position = newVec;
		}
	}
	
	IEnumerator Start_Point(bool stat)
	{
		yield return new WaitForSeconds(0.5f);		
	}
	
	// Перемещение приложения на место
	void Move_Photo_Back () 
	{
		transform.position = Vector3.MoveTowards(transform.position, new Vector3(pos_X,pos_Y,pos_Z), Speed_Move_Photo_Back);
		// Exact equality is reached because MoveTowards returns the target itself once it is
		// within one step.
		if (transform.position == new Vector3(pos_X,pos_Y,pos_Z)) 
		{
			Debug.Log("Вернулся на место");
			status_Move_Back = false;
			transform.Rotate(rot_X,rot_Y,rot_Z);
			gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			Visible_V_true ();
		}
	}

	private void Visible_V_false()
	{
		// Any name not listed hides nothing, and then Visible_V_true shows nothing on return.
		switch (gameObject.name) {
		case "pansClean":
			pansStiralka.SetActive(false);
			break;
		case "t-shirtClean":
			t_shirtStiralka.SetActive(false);
			break;
		case "skirtClean":
			skirtStiralka.SetActive(false);
			break;
		case "nosok1-2Clean":
			nasok1Stiralka.SetActive(false);
			break;
		case "nosok1-2Clean (1)":
			nasok2Stiralka.SetActive (false);
			break;
		}
	}

	private void Visible_V_true()
	{
		switch (gameObject.name) {
		case "pansClean":
			pansStiralka.SetActive(true);
			break;
		case "t-shirtClean":
			t_shirtStiralka.SetActive(true);
			break;
		case "skirtClean":
			skirtStiralka.SetActive(true);
			break;
		case "nosok1-2Clean":
			nasok1Stiralka.SetActive(true);
			break;
		case "nosok1-2Clean (1)":
			nasok2Stiralka.SetActive (true);
			break;
		}
	}
}
