/*
 * Drag-and-return handler for a clothespin sprite that blinks a halo while it is dragged. Each
 * drag event sets status_scale_halo, and Update then calls Start_Scale_GameObject every frame.
 * Every 0.2 s that method toggles halo_4 if preshepka2's renderer is off, or otherwise halo_5 if
 * preshepka1's renderer is off. Release clears the flag, hides both halos and starts the glide
 * back to the start pose captured in Start.
 */
using UnityEngine;
using System.Collections;

public class Drag_preshepkaS : MonoBehaviour 
{
	[SerializeField]
	private GameObject halo_4; 
	[SerializeField]
	private GameObject halo_5; 
	[SerializeField]
	private GameObject preshepka1;
	[SerializeField]
	private GameObject preshepka2;

	public float Speed_Move_Photo_Back;
	private bool status_Move_Back;
	/// <summary>
	/// Time.time of the last halo toggle, used to space toggles 0.2 s apart.
	/// </summary>
	private float m_Time_inac1;
	private bool status_scale_halo;
	private Vector3 newVec;
	private Transform transDefault;	
	private float pos_X;
	private float pos_Y;
	private float pos_Z;
	private float rot_X;
	private float rot_Y;
	private float rot_Z;

	private bool statusMove = true;
	/// <summary>
	/// When true, the next toggle turns a halo on. Both halos share this flag, so switching targets
	/// mid-drag can start with an off step.
	/// </summary>
	private bool halo_ON = true;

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

		// True from the first drag event until release, so the blinking only runs while the sprite
		// is held.
		if (status_scale_halo ) {

			Start_Scale_GameObject(); 
			
		}

	}

	void OnMouseDown()
	{
		if (statusMove) 
		{
			status_Move_Back = false;
			transform.rotation = Quaternion.identity;
			gameObject.GetComponent<SpriteRenderer> ().sortingLayerName = "kraken";
			gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 6;
			StartCoroutine (Start_Point (true));
		}
	}
	
	void OnMouseUp()
	{

		status_scale_halo = false;
		// Both halos are hidden on release, whichever of them was on at that moment.
		halo_4.SetActive(false);
		halo_5.SetActive(false);

		if (statusMove) 
		{
			status_Move_Back = true;
		}
	}
	
	void OnMouseDrag()
	{

		status_scale_halo = true;

		if (statusMove) 
		{
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			newVec = Vector3.Lerp(transform.position, new Vector3(mousePos.x, mousePos.y, 0), 0.1f);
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
		if (transform.position == new Vector3(pos_X,pos_Y,pos_Z)) 
		{
			Debug.Log("Вернулся на место");
			status_Move_Back = false;
			// Arrival restores position and rotation only. The sorting layer stays "kraken" with
			// order 6.
			transform.Rotate(rot_X,rot_Y,rot_Z);

		}
	}


	private void Start_Scale_GameObject()
	{
		// Throttles toggling to once per 0.2 s. For example, after a toggle at 1.0 the next one
		// comes on the first frame past 1.2, giving about 0.2 s on and 0.2 s off.
		if (m_Time_inac1 + 0.2f < Time.time) 
		{
			m_Time_inac1 = Time.time;
			// preshepka2 is checked first, so if both renderers are off only halo_4 blinks. If
			// both are on, no halo blinks.
			if (!preshepka2.GetComponent<SpriteRenderer>().enabled ) 
			{
				if (halo_ON) 
				{
					// A missing halo_4 is skipped here, but halo_ON still flips.
					if (halo_4 != null) 
					{
						halo_4.SetActive(true);
						
					}
					halo_ON = false;
				}
				else 
				{
					if (halo_4 != null) 
					{
						halo_4.SetActive(false);
					}
					halo_ON = true;
				}
				
			}

			else 	if (!preshepka1.GetComponent<SpriteRenderer>().enabled ) 
			{
				if (halo_ON) 
				{
					if (halo_5 != null) 
					{
						halo_5.SetActive(true);
						
					}
					halo_ON = false;
				}
				else 
				{
					if (halo_5 != null) 
					{
						halo_5.SetActive(false);
					}
					halo_ON = true;
				}
				
			}
		}
		
	}




}
