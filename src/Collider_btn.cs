using UnityEngine;


/// <summary>
/// Sits on the click pointer; bubbles react when this trigger touches them.
/// </summary>
public class Collider_btn : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D coll) // коллайдер срабатывает когда кликнули по и пузырю и коллайдер обводящий член семьи
	{
		// Both the spawned "(Clone)" name and the scene original are accepted.
		if (coll.gameObject.name == "bubble(Clone)") // значить кликнули по всплывающему пузырю
		{
			coll.gameObject.GetComponent<Fly_bubbles> ().Create_bubble ();
		}
		
		if (coll.gameObject.name == "bubble") // значить кликнули по всплывающему пузырю
		{
			coll.gameObject.GetComponent<Fly_bubbles> ().Create_bubble ();
		}
	}
}
