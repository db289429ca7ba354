using UnityEngine;
using System.Collections;

public class Click_Buy_button_Ship : MonoBehaviour {

    [SerializeField]
    private GameObject Buy_Locations;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Turns on the press animation, which clic_off turns off again, and forwards the purchase to
    /// the PurchaseButton_Locations component on Buy_Locations.
    /// </summary>
    void OnMouseDown () {
        gameObject.GetComponent<Animator>().enabled =true;
        StartCoroutine(clic_off());
        Buy_Locations.GetComponent<PurchaseButton_Locations>().Action();
    }

    /// <summary>
    /// Switches the press animation back off after 0.2 seconds.
    /// </summary>
    System.Collections.IEnumerator clic_off() {


        yield return new WaitForSeconds (0.2f);
        gameObject.GetComponent<Animator>().enabled =false;
    }
}
