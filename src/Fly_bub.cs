/*
 * Moves a bubble sprite upward with a sideways drift, recycles it at the bottom when it rises past
 * a height, and pops it on a click. Start_Action starts movement, a direction-toggling coroutine
 * and the first spawn. Create_bubble randomizes scale, speeds, direction and start point. Update
 * also destroys the bubble near the top once MeriRoom_Controller reports bubbles hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fly_bub : MonoBehaviour {
    

    private float speed_UP, speed_RIGHT, speed_LEFT, loc_scale;
    /// <summary>
    /// Reassigned in every Awake, so with several bubbles it refers to whichever one woke last.
    /// </summary>
    public static Fly_bub Instance { get; private set; }
    public void Awake()
    {
        Instance = this;
       
    }
    private bool Start_Act;
	// Use this for initialization
	void Start () {
		
	}
    public void Start_Action()
    {
        // Start_Act gates all movement in Update; before this call the bubble stays put.
        Start_Act = true;
        StartCoroutine(Napravleniye());
        Create_bubble();
    }

    private bool Navigation_bubbles = true;

	
	// Update is called once per frame
	void Update () {
        if (Start_Act)
        {
            Muve_Up_bubble();
            // While active, a bubble passing 3.5 is moved back to the bottom instead of being
            // removed.
            if (gameObject.transform.position.y > 3.5f)
            {
                Create_bubble();
            }
            
        }
        if(MeriRoom_Controller.Instance.status_bubble_Visible == false)
        {
            // This check runs even before Start_Action; the 3.4 threshold sits under the 3.5
            // recycle point, so a bubble rising in small steps is destroyed before it can be
            // recycled.
            if (gameObject.transform.position.y > 3.4f)
            {
                Debug.Log("зашел в Удаление 2222");
               Destroy(gameObject);
            }
        }
	}


    public void Delete_Object()
    {
        Destroy(gameObject);

    }

    public void Create_bubble()
    {
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
        loc_scale = Random.Range(0.5f, 1.1f);
        speed_UP = Random.Range(0.5f, 0.7f);
        speed_RIGHT = Random.Range(0.2f, 0.5f);
        speed_LEFT = Random.Range(0.2f, 0.5f);
        // The float range gives values from 1 to 10, so the drift goes right with about a 4 in 9
        // chance.
        if(Random.Range(1.0f,10.0f) < 5.0f)
        {
            Navigation_bubbles = true;
        }
        else
        {
            Navigation_bubbles = false;
        }
        gameObject.transform.position = new Vector3(Random.Range(0.45f, 1.4f), -0.98f, 0);
       
        // The scale is uniform in x and y from 0.5 to 1.1; z is set to 0.
        gameObject.transform.localScale = new Vector3(loc_scale, loc_scale, 0);
    }
    void Muve_Up_bubble()
    {

        
        // Speeds are in units per second, through Time.deltaTime, and Translate moves in the
        // object's local axes.
        gameObject.transform.Translate(Vector3.up * speed_UP * Time.deltaTime);
        if (Navigation_bubbles == true)
        {
            gameObject.transform.Translate(Vector3.right * speed_RIGHT * Time.deltaTime);
        }
        else
        {
            gameObject.transform.Translate(Vector3.left * speed_LEFT * Time.deltaTime);
        }
    }

    private void OnMouseDown()
    {
        // The integer overload excludes its maximum, so this yields 1 to 3 and only the three
        // sound cases occur.
        int musicBublkerChance = Random.Range(1, 4);
        switch (musicBublkerChance)
        {
            case 1: AudioController.PlaySound("bubble1"); break;
            case 2: AudioController.PlaySound("bubble2"); break;
            case 3: AudioController.PlaySound("bubble3"); break;
            default: break;
        }
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
        // The sprite is hidden at once and respawned 0.2 seconds later; it keeps moving while
        // hidden.
        Invoke("Create_bubble", 0.2f);
    }

    /// <summary>
    /// Flips the drift every 2 seconds, overriding the random choice from Create_bubble, and
    /// restarts itself so the flipping continues for as long as the coroutine keeps running.
    /// </summary>
    IEnumerator Napravleniye()
    {
        if (Navigation_bubbles == true)
            Navigation_bubbles = false;
        else
            Navigation_bubbles = true;
        yield return new WaitForSeconds(2.0f);
        StartCoroutine(Napravleniye());
    }
}
