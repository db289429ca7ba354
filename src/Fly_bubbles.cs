/*
 * Moves one soap bubble sprite that floats upward and drifts sideways, restarting at the bottom
 * when it leaves the top or is tapped. Start_Action begins the motion; after that, Update moves it
 * every frame. A never-ending coroutine flips the sideways direction every two seconds. The shared
 * status_bubble_Visible flag on MamaDgosiRoom_Controller decides what happens at the top: the
 * bubble restarts while the flag is true, and is destroyed once it is false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fly_bubbles : MonoBehaviour
{
    float speed_UP;
    float speed_RIGHT;
    float speed_LEFT;
    float loc_scale;
    bool Start_Act;
    bool Navigation_bubbles = true;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// The coroutine runs right away up to its first yield, which flips Navigation_bubbles.
    /// Create_bubble then picks a new random direction, so that first flip is overwritten.
    /// </summary>
    public void Start_Action()
    {
        Start_Act = true;
        StartCoroutine(Napravleniye());
        Create_bubble();
    }

    // Update is called once per frame
    void Update()
    {
        if (Start_Act)
        {
            Muve_Up_bubble();
            // Above y 5.1 the bubble is reused rather than destroyed. Create_bubble moves it back
            // to y -0.22 with new random size, speeds and direction.
            if (gameObject.transform.position.y > 5.1f && MamaDgosiRoom_Controller.Instance.status_bubble_Visible)
            {
                Create_bubble();
            }
        }
        // This check runs even when Start_Action was never called. Any bubble above 5.1 is removed
        // once the wash has ended.
        if (!MamaDgosiRoom_Controller.Instance.status_bubble_Visible)
        {
            if (gameObject.transform.position.y > 5.1f)
            {
                Destroy(gameObject);
            }

        }
    }

    public void Create_bubble()
    {
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
        loc_scale = Random.Range(0.5f, 1.1f);
        speed_UP = Random.Range(0.5f, 0.7f);
        speed_RIGHT = Random.Range(0.2f, 0.5f);
        speed_LEFT = Random.Range(0.2f, 0.5f);
        // A float draw in 1 to 10 is below 5 about 4 times in 9, so bubbles start drifting right
        // slightly less often than left.
        if (Random.Range(1f, 10f) < 5f)
        {
            Navigation_bubbles = true;
        }
        else
        {
            Navigation_bubbles = false;
        }
        gameObject.transform.position = new Vector3(Random.Range(2.5f, 4.4f), -0.22f, 0f);
        gameObject.transform.localScale = new Vector3(loc_scale, loc_scale, 0f);

    }

    void Muve_Up_bubble()
    {
        gameObject.transform.Translate(Vector3.up * speed_UP * Time.deltaTime);
        if (Navigation_bubbles)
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
        // The integer overload excludes the upper bound, so this picks 1, 2 or 3, one per bubble
        // sound.
        switch (Random.Range(1, 4))
        {
            case 1:
                AudioController.PlaySound("bubble1");
                break;
            case 2:
                AudioController.PlaySound("bubble2");
                break;
            case 3:
                AudioController.PlaySound("bubble3");
                break;
        }
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
        // The hidden bubble keeps moving during the 0.2 seconds. Create_bubble then makes it
        // visible again at a new spot at the bottom.
        Invoke("Create_bubble", 0.2f);
    }

    /// <summary>
    /// Calls itself after each two-second wait, so direction flips for as long as the object lives.
    /// </summary>
    IEnumerator Napravleniye()
    {
        if (Navigation_bubbles)
        {
            Navigation_bubbles = false;
        }
        else
        {
            Navigation_bubbles = true;
        }
        yield return new WaitForSeconds(2f);
        StartCoroutine(Napravleniye());
    }

}
