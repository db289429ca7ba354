/*
 * Opens and closes a dialog by setting the Animator's "exit_click" integer to 2 or 1, turning the
 * linked button's collider off while the dialog is open.
 */
using UnityEngine;

public class Buy_for_parents : MonoBehaviour {
    [SerializeField]
    GameObject btn;

    // Use this for initialization
    void Start () {
        gameObject.GetComponent<Animator>().enabled = true;
    }
	
    // Update is called once per frame
    void Update () {
	
    }

    public void Open_dialog_window() {
        // Disabling the collider keeps the button from taking clicks until the dialog closes.
        btn.GetComponent<BoxCollider2D>().enabled = false;
        gameObject.GetComponent<Animator>().SetInteger("exit_click", 2);
    }

    public void Close_dialog_window(){
        btn.GetComponent<BoxCollider2D>().enabled = true;
        gameObject.GetComponent<Animator>().SetInteger("exit_click", 1);
    }

}
