/*
 * On mouse release, sets BabushkaRoom_Controller's status_AVTO_TIME to false and minORplus to 0.
 */
using UnityEngine;

public class Timer_BIG : MonoBehaviour {

	void Start () {
	
	}
	

	void Update () {
	
	}

    void OnMouseUp(){

        BabushkaRoom_Controller.Instance.status_AVTO_TIME=false;
        BabushkaRoom_Controller.Instance.minORplus=0;
    }




}
