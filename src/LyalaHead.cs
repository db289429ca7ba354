/*
 * Catches the dragged pacifier entering the head trigger. It reports the step through
 * Lyalya_Controller.Instance and disables the pacifier's collider. It enables the blanket collider
 * so the blanket becomes tappable.
 */
using UnityEngine;

public class LyalaHead : MonoBehaviour {

    [SerializeField] private GameObject odeyalko;
    [SerializeField] private GameObject soska;

    private void Start () {

    }

    private void Update () {
    
    }
    
    private void OnTriggerEnter2D(Collider2D coll) {
        Debug.Log("TRIGGER  --- ");
        if(coll.gameObject.name == "soska")
        {
            Debug.Log("Попал РОТ --- ");
            Lyalya_Controller.Instance.Given_Soska();
            soska.GetComponent<CircleCollider2D>().enabled = false;
            odeyalko.GetComponent<CircleCollider2D>().enabled = true;
        }
    }

}
