/*
 * Runs the connect-the-dots stage, in which the player links six buttons in order, btn2_2 (0) to
 * btn2_2 (5). A 2D raycast at the cursor finds the button by its GameObject name; each link
 * reached ends the current DrawLine1 segment there and starts the next one. count_added_points (0
 * to 5) and the per-button flags decide which button may act next. Buttons respond on mouse-down,
 * and also every frame while the button stays held after a drag began. Release ends the drag and
 * resets an idle timer, after which halo_2 blinks over the next button as a hint. The fifth link
 * starts Visible_Sea1, which clears the board and calls Main_Controller_PapaLeo.Start_Qust_3.
 */
using UnityEngine;
using System.Collections;
using Assets.All_Scripts.alrolio_spo;

public class PapaLeoMiniRoom_Controller : MonoBehaviour
{

    /// <summary>
    /// Hit detection matches the scene names "btn2_2 (0)" to "btn2_2 (5)", not these references;
    /// the fields are used only for hint positions, hiding, and one collider.
    /// </summary>
    [SerializeField]
    public GameObject btn2_2_0;
    [SerializeField]
    public GameObject btn2_2_1;
    [SerializeField]
    public GameObject btn2_2_2;
    [SerializeField]
    public GameObject btn2_2_3;
    [SerializeField]
    public GameObject btn2_2_4;
    [SerializeField]
    public GameObject btn2_2_5;

    /// <summary>
    /// Hint marker that is moved to the next button and blinked while the player is idle.
    /// </summary>
    [SerializeField]
    public GameObject halo_2;

    /// <summary>
    /// Shown by Visible_Sea1 when the stage is finished.
    /// </summary>
    [SerializeField]
    public GameObject wave4;
    [SerializeField]
    public GameObject wave5;
    [SerializeField]
    public GameObject wave6;



    RaycastHit2D hit;

    RaycastHit2D hit1;

    LineRenderer line;

    /// <summary>
    /// status_btn2_2_1 starts false and becomes true only when a drag starts at button (0). The
    /// other flags start true and are cleared when their button completes a link, so each link is
    /// made once.
    /// </summary>
    bool status_btn2_2_1 = false;
    bool status_btn2_2_2 = true;
    bool status_btn2_2_3 = true;
    bool status_btn2_2_4 = true;
    bool status_btn2_2_5 = true;

    /// <summary>
    /// True until link 1 is made; after that, pressing button (0) does nothing.
    /// </summary>
    bool start_one = true;

    /// <summary>
    /// True from a press that begins or resumes a drag until mouse release; it turns on the
    /// per-frame hover check.
    /// </summary>
    bool status_Clicked_Cursor = false;

    /// <summary>
    /// Number of links made, from 0 to 5. Button n acts as a target only when this equals n minus
    /// 1, and as a resume point only when it equals n.
    /// </summary>
    int count_added_points = 0;

    /// <summary>
    /// While true, the press branch for button (1) completes link 1 without button (0) being
    /// pressed first; it is cleared the first time that branch runs.
    /// </summary>
    bool status_Click_nom_2 = true;

    /// <summary>
    /// Public and set true by other code; on release it makes the unfinished line be deleted.
    /// </summary>
    public bool status_lines_Visible = false;

    /// <summary>
    /// m_Time_inac times the idle hint and m_Time_inac1 times the blink steps; release resets both.
    /// </summary>
    float m_Time_inac;
    float m_Time_inac1;

    /// <summary>
    /// Set by If_inactivity and cleared on release; while true, Update blinks the halo.
    /// </summary>
    bool status_scale_obj = false;

    /// <summary>
    /// plus_1 is always 1 in this class, so the hint targets button count_added_points + 1.
    /// time_izm is the idle delay in seconds: 4 at start, 1 after a drag begins, 5 after release.
    /// </summary>
    int plus_1 = 1;
    int time_izm = 4;

    /// <summary>
    /// Cleared on release once all five links exist, which stops the blinking for good.
    /// </summary>
    bool merc = true;

    /// <summary>
    /// Tracks whether the next blink step shows or hides the halo.
    /// </summary>
    bool halo_ON = true;

    public static PapaLeoMiniRoom_Controller Instance { get; private set; }


    public void Awake()
    {
        Instance = this;

    }

    void Start()
    {
        m_Time_inac = Time.time;
        m_Time_inac1 = Time.time;

    }

    void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {

            Debug.Log("значение флага  " + status_Clicked_Cursor);
            Debug.Log("значение добавленых строк  " + count_added_points);

            // A zero-length ray works as a point test and returns the collider under the cursor,
            // if any.
            hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

            // Если луч зацепил какой либо объект
            if (hit.collider != null)
            {
                switch (hit.collider.gameObject.name)
                {
                    case "btn2_2 (0)":

                        // Starts the chain from button (0) only before link 1 exists. It arms
                        // status_btn2_2_1 so that dragging onto button (1) completes link 1 in the
                        // hover branch.
                        if (start_one)
                        {

                            plus_1 = 1;
                            time_izm = 1;

                            status_Clicked_Cursor = true;

                            DrawLine1.Instance.createLine();
                            DrawLine1.Instance.Start_Point(1);
                            DrawLine1.Instance.status_Update_set_point = true;

                            status_btn2_2_1 = true;

                        }

                        break;

                    case "btn2_2 (1)":

                        // Resume branch: with link 1 done, pressing button (1) starts segment 2
                        // from it again.
                        if (status_btn2_2_2 && (count_added_points == 1))
                        {
                            plus_1 = 1;
                            time_izm = 1;

                            status_Clicked_Cursor = true;

                            DrawLine1.Instance.createLine();
                            DrawLine1.Instance.Start_Point(2);
                            DrawLine1.Instance.status_Update_set_point = true;
                        }

                        else if ((status_btn2_2_1 && (count_added_points == 0)) || status_Click_nom_2)
                        {


                            status_Click_nom_2 = false;

                            status_btn2_2_1 = false;

                            Debug.Log(" достиг 2ро кнопки");

                            DrawLine1.Instance.createLine();
                            DrawLine1.Instance.Start_Point(1);
                            DrawLine1.Instance.status_Update_set_point = false;
                            DrawLine1.Instance.Point_End(1);

                            DrawLine1.Instance.createLine();
                            DrawLine1.Instance.Start_Point(2);
                            DrawLine1.Instance.status_Update_set_point = true;

                            start_one = false;

                            count_added_points++;

                            AudioController.PlaySound("pl_connect_points2");
                        }

                        break;

                    case "btn2_2 (2)":

                        // Buttons (2) to (4) use the same pair of branches. Example: count is 1
                        // and button (2) is tapped; the first test needs 2 and fails, the second
                        // passes, so segment 2 is drawn, segment 3 is opened, and the count
                        // becomes 2.
                        if (status_btn2_2_3 && (count_added_points == 2))
                        {
                            plus_1 = 1;
                            time_izm = 1;

                            status_Clicked_Cursor = true;

                            DrawLine1.Instance.createLine();
                            DrawLine1.Instance.Start_Point(3);
                            DrawLine1.Instance.status_Update_set_point = true;
                        }

                        else if (status_btn2_2_2 && (count_added_points == 1))
                        {

                            status_btn2_2_2 = false;

                            DrawLine1.Instance.createLine();
                            DrawLine1.Instance.Start_Point(2);
                            DrawLine1.Instance.Point_End(2);
                            DrawLine1.Instance.status_Update_set_point = false;

                            DrawLine1.Instance.createLine();
                            DrawLine1.Instance.Start_Point(3);
                            DrawLine1.Instance.status_Update_set_point = true;

                            count_added_points++;

                            // Turns off button (1)'s collider once link 2 exists, so later clicks
                            // or drags over it no longer register. The hover branch does the same.
                            btn2_2_1.GetComponent<CircleCollider2D>().enabled = false;

                            AudioController.PlaySound("pl_connect_points2");
                        }

                        break;

                    case "btn2_2 (3)":
                        if (status_btn2_2_4 && (count_added_points == 3))
                        {
                            plus_1 = 1;
                            time_izm = 1;

                            status_Clicked_Cursor = true;

                            DrawLine1.Instance.createLine();
                            DrawLine1.Instance.Start_Point(4);
                            DrawLine1.Instance.status_Update_set_point = true;
                        }

                        else if (status_btn2_2_3 && (count_added_points == 2))
                        {
                            status_btn2_2_3 = false;

                            DrawLine1.Instance.createLine();
                            DrawLine1.Instance.Start_Point(3);
                            DrawLine1.Instance.Point_End(3);
                            DrawLine1.Instance.status_Update_set_point = false;

                            DrawLine1.Instance.createLine();
                            DrawLine1.Instance.Start_Point(4);
                            DrawLine1.Instance.status_Update_set_point = true;

                            count_added_points++;

                            AudioController.PlaySound("pl_connect_points2");
                        }

                        break;

                    case "btn2_2 (4)":
                        if (status_btn2_2_5 && (count_added_points == 4))
                        {
                            plus_1 = 1;
                            time_izm = 1;

                            status_Clicked_Cursor = true;

                            DrawLine1.Instance.createLine();
                            DrawLine1.Instance.Start_Point(5);
                            DrawLine1.Instance.status_Update_set_point = true;
                        }

                        else if (status_btn2_2_4 && (count_added_points == 3))
                        {
                            status_btn2_2_4 = false;

                            DrawLine1.Instance.createLine();
                            DrawLine1.Instance.Start_Point(4);
                            DrawLine1.Instance.Point_End(4);
                            DrawLine1.Instance.status_Update_set_point = false;

                            DrawLine1.Instance.createLine();
                            DrawLine1.Instance.Start_Point(5);
                            DrawLine1.Instance.status_Update_set_point = true;

                            count_added_points++;

                            AudioController.PlaySound("pl_connect_points2");
                        }

                        break;

                    case "btn2_2 (5)":

                        // Button (5) ends the chain, so it has no resume branch; completing link 5
                        // starts the finish sequence.
                        if (status_btn2_2_5 && (count_added_points == 4))
                        {
                            plus_1 = 1;
                            time_izm = 1;

                            status_btn2_2_5 = false;

                            DrawLine1.Instance.createLine();
                            DrawLine1.Instance.Start_Point(5);
                            DrawLine1.Instance.Point_End(5);
                            DrawLine1.Instance.status_Update_set_point = false;

                            StartCoroutine(Visible_Sea1());
                            count_added_points++;

                            AudioController.PlaySound("pl_connect_points2");
                        }

                        break;

                }

            }

        }

        // While held after a valid press, checks each frame whether the cursor has reached the
        // next button, so a drag can link buttons without another press.
        if (status_Clicked_Cursor)
        {

            hit1 = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

            // Если луч зацепил какой либо объект
            if (hit1.collider != null)
            {
                switch (hit1.collider.gameObject.name)
                {
                    case "btn2_2 (1)":

                        // This path needs the drag to have begun at button (0), shown by
                        // status_btn2_2_1.
                        if (status_btn2_2_1 && (count_added_points == 0))
                        {
                            status_btn2_2_1 = false;

                            Debug.Log(" достиг 2ро кнопки");

                            DrawLine1.Instance.status_Update_set_point = false;
                            DrawLine1.Instance.Point_End(1);

                            DrawLine1.Instance.createLine();
                            DrawLine1.Instance.Start_Point(2);
                            DrawLine1.Instance.status_Update_set_point = true;

                            start_one = false;

                            count_added_points++;

                            // Progress hides the hint marker; it only returns after the idle delay
                            // runs out again.
                            halo_2.SetActive(false);

                            AudioController.PlaySound("pl_connect_points2");
                        }

                        break;

                    case "btn2_2 (2)":

                        if (status_btn2_2_2 && (count_added_points == 1))
                        {

                            status_btn2_2_2 = false;

                            DrawLine1.Instance.Point_End(2);
                            DrawLine1.Instance.status_Update_set_point = false;

                            DrawLine1.Instance.createLine();
                            DrawLine1.Instance.Start_Point(3);
                            DrawLine1.Instance.status_Update_set_point = true;

                            count_added_points++;

                            btn2_2_1.GetComponent<CircleCollider2D>().enabled = false;

                            halo_2.SetActive(false);

                            AudioController.PlaySound("pl_connect_points2");
                        }

                        break;

                    case "btn2_2 (3)":

                        if (status_btn2_2_3 && (count_added_points == 2))
                        {
                            status_btn2_2_3 = false;

                            DrawLine1.Instance.Point_End(3);
                            DrawLine1.Instance.status_Update_set_point = false;

                            DrawLine1.Instance.createLine();
                            DrawLine1.Instance.Start_Point(4);
                            DrawLine1.Instance.status_Update_set_point = true;

                            count_added_points++;

                            halo_2.SetActive(false);

                            AudioController.PlaySound("pl_connect_points2");
                        }

                        break;

                    case "btn2_2 (4)":

                        if (status_btn2_2_4 && (count_added_points == 3))
                        {
                            status_btn2_2_4 = false;

                            DrawLine1.Instance.Point_End(4);
                            DrawLine1.Instance.status_Update_set_point = false;

                            DrawLine1.Instance.createLine();
                            DrawLine1.Instance.Start_Point(5);
                            DrawLine1.Instance.status_Update_set_point = true;

                            count_added_points++;

                            halo_2.SetActive(false);

                            AudioController.PlaySound("pl_connect_points2");
                        }
                        break;

                    case "btn2_2 (5)":

                        // The fifth link needs no new segment; the count reaches 5, which release
                        // then uses to stop the blinking.
                        if (status_btn2_2_5 && (count_added_points == 4))
                        {
                            status_btn2_2_5 = false;

                            DrawLine1.Instance.Point_End(5);
                            DrawLine1.Instance.status_Update_set_point = false;

                            StartCoroutine(Visible_Sea1());
                            count_added_points++;

                            halo_2.SetActive(false);

                            AudioController.PlaySound("pl_connect_points2");
                        }
                        break;
                }

            }

        }

        // Release ends the drag and restarts the idle timer with a five-second delay.
        if (Input.GetMouseButtonUp(0))
        {

            status_Clicked_Cursor = false;

            if (count_added_points == 5)
            {
                merc = false;

            }

            plus_1 = 1;
            time_izm = 5;

            m_Time_inac = Time.time;
            m_Time_inac1 = Time.time;
            status_scale_obj = false;

            halo_2.SetActive(false);

            if (status_lines_Visible)
            {
                DrawLine1.Instance.status_Update_set_point = false;

                Debug.Log("зашел на удаление ");

                status_lines_Visible = false;

                // Removes the line object named "Line" plus DrawLine1.currLines, the segment left
                // open when the drag stopped.
                Object.DestroyObject(GameObject.Find("Line" + DrawLine1.Instance.currLines));
            }
        }

        // Runs every frame, so the hint appears even if the player never touches the screen.
        If_inactivity();

        if (status_scale_obj)
        {
            Start_Scale_GameObject();
        }
    }

    /// <summary>
    /// The first one-second wait leaves the last segment visible. The lines are then removed by the
    /// names Line0 to Line4, one for each of the five links. The buttons are hidden and the waves
    /// shown, and a second wait comes before stage three starts.
    /// </summary>
    IEnumerator Visible_Sea1()
    {

        yield return new WaitForSeconds(1f);

        Object.DestroyObject(GameObject.Find("Line0"));
        Object.DestroyObject(GameObject.Find("Line1"));
        Object.DestroyObject(GameObject.Find("Line2"));
        Object.DestroyObject(GameObject.Find("Line3"));
        Object.DestroyObject(GameObject.Find("Line4"));

        btn2_2_0.SetActive(false);
        btn2_2_1.SetActive(false);
        btn2_2_2.SetActive(false);
        btn2_2_3.SetActive(false);
        btn2_2_4.SetActive(false);
        btn2_2_5.SetActive(false);

        wave4.SetActive(true);
        wave5.SetActive(true);
        wave6.SetActive(true);

        AudioController.PlaySound("pl_tin_din");

        yield return new WaitForSeconds(1f);

        Main_Controller_PapaLeo.Instance.Start_Qust_3();

    }

    /// <summary>
    /// Each time time_izm seconds pass since the last reset, restarts the timer, turns blinking on,
    /// and moves the halo. Example: with count_added_points 2 and plus_1 1 the switch value is 3,
    /// so the halo goes to btn2_2_3. At count 5 the value is 6, no case matches, and the halo stays
    /// where it was.
    /// </summary>
    void If_inactivity()
    {
        if (m_Time_inac + time_izm < Time.time)
        {

            m_Time_inac = Time.time;
            status_scale_obj = true;


            switch (count_added_points + plus_1)
            {
                case 0:

                    halo_2.transform.position = btn2_2_0.transform.position;

                    break;

                case 1:

                    halo_2.transform.position = btn2_2_1.transform.position;

                    break;

                case 2:

                    halo_2.transform.position = btn2_2_2.transform.position;

                    break;

                case 3:

                    halo_2.transform.position = btn2_2_3.transform.position;

                    break;

                case 4:

                    halo_2.transform.position = btn2_2_4.transform.position;

                    break;

                case 5:

                    halo_2.transform.position = btn2_2_5.transform.position;

                    break;
            }
        }
    }

    /// <summary>
    /// Flips the halo on or off every 0.2 seconds while merc is true. The null checks guard the
    /// SetActive calls, but halo_ON still flips.
    /// </summary>
    void Start_Scale_GameObject()
    {

        if ((m_Time_inac1 + 0.2f < Time.time) && merc)
        {

            m_Time_inac1 = Time.time;

            if (halo_ON)
            {
                if (halo_2 != null)
                {
                    halo_2.SetActive(true);
                }

                halo_ON = false;
            }

            else
            {
                if (halo_2 != null)
                {
                    halo_2.SetActive(false);
                }

                halo_ON = true;
            }

        }

    }


}
