/*
 * Accepts printed pages, and then the cover, dropped onto the book. A page landing here raises the
 * room controller's page count, plays the take animation and colours the list markers green. After
 * a two-second cooldown it re-arms the book and asks the controller for another page, until three
 * pages have arrived. The third page also switches the platform off again. The cover instead sends
 * the father out and plays the win sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Assets.All_Scripts.alrolio_spo;

public class Collider_BookAll : MonoBehaviour {
    [SerializeField]
    private Image podloshka;
    [SerializeField]
    private Image panel;
    [SerializeField]
    private Image image1;
    [SerializeField]
    private Image Image2;
    [SerializeField]
    private Image Image3;
    [SerializeField]
    private GameObject platf;
    [SerializeField]
    private GameObject list1;
    [SerializeField]
    private GameObject list2;
    [SerializeField]
    private GameObject list3;
    [SerializeField]
    private Text text;
	void Start () {
		// The platform appears three seconds after the scene starts, and only when the level
		// status flag is false; otherwise it keeps the active state the scene gave it.
		if(Status_Scene_Papa_Leo.Inst.status_Level == false)
        StartCoroutine(Activation_target(true));
    }
	
	void Update () {
		
	}
    IEnumerator Activation_target( bool status)
    {
        if (status)
        {
            yield return new WaitForSeconds(3);
            platf.gameObject.SetActive(true);
        }
        else
        {
            yield return new WaitForSeconds(2);
            platf.gameObject.SetActive(false);
        }
    }
    private void Draw_Lists()
    {
        // Markers are coloured cumulatively from the current count, so a count of 2 paints the
        // first two. Any count outside 1 to 3 leaves them all unchanged. Reaching 3 also schedules
        // the platform to switch off after two seconds.
        if (PapaLeoRoom_Controller.Instance.count_printed_lists == 1)
        {
            list1.GetComponent<SpriteRenderer>().color = Color.green;
        }
        if (PapaLeoRoom_Controller.Instance.count_printed_lists == 2)
        {
            list1.GetComponent<SpriteRenderer>().color = Color.green;
            list2.GetComponent<SpriteRenderer>().color = Color.green;
        }
        if (PapaLeoRoom_Controller.Instance.count_printed_lists == 3)
        {
            list1.GetComponent<SpriteRenderer>().color = Color.green;
            list2.GetComponent<SpriteRenderer>().color = Color.green;
            list3.GetComponent<SpriteRenderer>().color = Color.green;
            StartCoroutine(Activation_target(false));
        }
    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "pagesCursor")
        {
            // Both colliders are switched off at once so the same drop cannot count twice;
            // Off_Anim_GetPages turns the book's collider back on.
            PapaLeoRoom_Controller.Instance.pagesCursor.GetComponent<BoxCollider2D>().enabled = false;
            PapaLeoRoom_Controller.Instance.count_printed_lists++;
            Debug.Log("Количество вставленых страниц - " + PapaLeoRoom_Controller.Instance.count_printed_lists);
            Debug.Log("Попал на книгу");
            gameObject.GetComponent<Animator>().SetInteger("get_pages", 1);
            gameObject.GetComponent<Collider2D>().enabled = false;
            coll.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine(Off_Anim_GetPages());
            // This runs after the increment, so the colours already include the page that just
            // landed.
            Draw_Lists();
            PapaLeoRoom_Controller.Instance.halo_2.SetActive(false);
            AudioController.PlaySound("pl_take_paper");
        }

        if (coll.gameObject.name == "bookOblogkaCursor")
        {
            // The cover sets animator state 2 and hands off to the controller; the book's collider
            // is not touched in this branch.
            gameObject.GetComponent<Animator>().SetInteger("get_pages", 2);
            PapaLeoRoom_Controller.Instance.Papa_Uhodit();
            PapaLeoRoom_Controller.Instance.halo_2.SetActive(false);
            string[] sendingArray = { "pl_take_paper", "pl_win" };
            AudioController.PlaySound(sendingArray);
        }
    }
    IEnumerator Off_Anim_GetPages()
    {
        yield return new WaitForSeconds(1f);
        // The animator returns to 0 after one second, and the collider comes back only after one
        // more second, so a page dropped within those two seconds is not counted.
        gameObject.GetComponent<Animator>().SetInteger("get_pages", 0);
        yield return new WaitForSeconds(1f);
        gameObject.GetComponent<Collider2D>().enabled = true;
        PapaLeoRoom_Controller.Instance.Start_Display_Anim();
        // The count was raised before this coroutine started, so the third page sees 3 and
        // requests no further page.
        if (PapaLeoRoom_Controller.Instance.count_printed_lists < 3)
        {
            Debug.Log("Зашел на новую печатку книги");
            PapaLeoRoom_Controller.Instance.Start_Create_Leo(false);
        }
    }
} 
