/*
 * Moves dirty clothes into the washing machine when they are dropped on it. When another 2D
 * collider enters this trigger, its name is compared against five dirty-item names. On a match,
 * the dirty location object is hidden, the matching in-machine object is shown, the shared
 * MamaDgosiRoom_Controller counter goes up and it gets a positive reaction, a slot of All_clothing
 * is written, the halo effect stops and a sound plays. An entering object that matches none of the
 * names gets a negative reaction instead.
 */
using UnityEngine;


public class Collider_Stiralka : MonoBehaviour
{
	[SerializeField]
	public  GameObject nasok2Stiralka;
	[SerializeField]
	public  GameObject nasok1Stiralka;
	[SerializeField]
	public  GameObject skirtStiralka;
	[SerializeField]
   public  GameObject t_shirtStiralka;
	[SerializeField]
	public  GameObject pansStiralka;
	[SerializeField]
	public  GameObject pansDirtyLoc;
	[SerializeField]
	public  GameObject skirtDirtyLoc;
	[SerializeField]
	public  GameObject nosok2DirtyLoc;
	[SerializeField]
	public  GameObject nosok1DirtyLoc;
	[SerializeField]
	public  GameObject t_shirtDirtyLoc;
	
	/// <summary>
	/// Set back to true on every entry; a matching branch clears it, so only unmatched entries
	/// reach the negative reaction at the end.
	/// </summary>
	private bool status_collider_using = true;



	// Use this for initialization
	void Start ()
	{
	
	}

	// Update is called once per frame
	void Update ()
	{

	}
	
	/// <summary>
	/// The name checks are exact, case-sensitive string comparisons, so renaming a scene object
	/// makes it stop matching without any error.
	/// </summary>
	void OnTriggerEnter2D(Collider2D coll)
	{
		Debug.Log("Что то  пришло к стиралки");
		// Reset first so that a match from an earlier entry cannot suppress the negative reaction
		// for this one.
		status_collider_using = true;
		
		// The branches are separate ifs, but an object has only one name, so at most one of them
		// runs per entry.
		if (coll.gameObject.name == "pansDirtyLoc")// Куда положить 
		{
			pansDirtyLoc.SetActive (false);	
			pansStiralka.SetActive (true);	
			MamaDgosiRoom_Controller.Instance.count_Added_objects++;
			MamaDgosiRoom_Controller.Instance.Start_React_Right (true);
			status_collider_using = false;
			// Each branch writes a fixed slot in All_clothing: pans 0, skirt 1, nosok2 2, nosok1
			// 3, t-shirt 4.
			MamaDgosiRoom_Controller.Instance.All_clothing [0] = nasok2Stiralka;
			
			Mercanie_halo_2.Instance.Stop_Merc ();
			AudioController.PlaySound("take_dress");
			
		}
		
		if (coll.gameObject.name == "skirtDirtyLoc")// Куда положить 
		{
			skirtDirtyLoc.SetActive (false);	
			skirtStiralka.SetActive (true);	
			MamaDgosiRoom_Controller.Instance.count_Added_objects++;
			MamaDgosiRoom_Controller.Instance.Start_React_Right (true);
			status_collider_using = false;
			MamaDgosiRoom_Controller.Instance.All_clothing [1] = nasok2Stiralka;
			
			Mercanie_halo_2.Instance.Stop_Merc ();
			AudioController.PlaySound("take_dress");
		}
		
		if (coll.gameObject.name == "nosok2DirtyLoc")// Куда положить 
		{
			nosok2DirtyLoc.SetActive (false);	
			nasok2Stiralka.SetActive (true);	
			MamaDgosiRoom_Controller.Instance.count_Added_objects++;
			MamaDgosiRoom_Controller.Instance.Start_React_Right (true);
			status_collider_using = false;
			MamaDgosiRoom_Controller.Instance.All_clothing [2] = nasok2Stiralka;
			
			Mercanie_halo_2.Instance.Stop_Merc ();
			AudioController.PlaySound("take_dress");
			
		}
		
		// This branch compares against "nasok1Dirty", not a name ending in "DirtyLoc" like the
		// other four.
		if (coll.gameObject.name == "nasok1Dirty")// Куда положить 
		{
			nosok1DirtyLoc.SetActive (false);	
			nasok1Stiralka.SetActive (true);	
			MamaDgosiRoom_Controller.Instance.count_Added_objects++;
			MamaDgosiRoom_Controller.Instance.Start_React_Right (true);
			status_collider_using = false;
			MamaDgosiRoom_Controller.Instance.All_clothing [3] = nasok2Stiralka;
			
			Mercanie_halo_2.Instance.Stop_Merc ();
			AudioController.PlaySound("take_dress");
		}
		
		if (coll.gameObject.name == "t-shirtDirtyLoc")// Куда положить 
		{
			t_shirtDirtyLoc.SetActive (false);	
			t_shirtStiralka.SetActive (true);	
			MamaDgosiRoom_Controller.Instance.count_Added_objects++;
			MamaDgosiRoom_Controller.Instance.Start_React_Right (true);
			status_collider_using = false;
			MamaDgosiRoom_Controller.Instance.All_clothing [4] = nasok2Stiralka;
			
			Mercanie_halo_2.Instance.Stop_Merc ();
			AudioController.PlaySound("take_dress");
		}
		
		// Still true only when no branch matched, for example when a non-clothing object enters,
		// so the controller is told the drop was wrong.
		if (status_collider_using) {
			MamaDgosiRoom_Controller.Instance.Start_React_Right (false);
		} 
	}
}
