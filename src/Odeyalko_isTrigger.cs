using UnityEngine;

public class Odeyalko_isTrigger : MonoBehaviour {
    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }
    private void OnTriggerStay2D(Collider2D other)
    { 
        Debug.Log("НАходимся в тригере постоянно!");
        // The blanket's collider turns itself off while any collider stays inside it, so it cannot
        // be tapped while overlapped.
        gameObject.GetComponent<CircleCollider2D>().enabled = false;
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        Debug.Log("Вышел из тригера !");
    }

}
