/*
 * Sets this object's MeshRenderer sorting order to 200 when it starts.
 */
using UnityEngine;

public class Scr_timer2 : MonoBehaviour {

	void Start () {
		gameObject.GetComponent<MeshRenderer>().sortingOrder=200;
	}
	

	void Update () {
	
	}
}
