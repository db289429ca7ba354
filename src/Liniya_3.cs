/*
 * Drives a six-point connect-the-dots step in which btn1_2 (0) to btn1_2 (5) must be joined
 * strictly in order, by dragging through them or clicking the next one. Update raycasts under the
 * mouse, matches the collider's GameObject name and, when the point is next in turn, drives
 * DrawLine3's singleton through createLine, Start_Point, Point_End and status_Update_set_point,
 * raising count_added_points. The counter plus one flag per point decide which case may act. The
 * fifth segment starts Visible_Sea1, which clears the lines, reveals kraken_4 and kraken_7 and
 * calls Start_Particle. While the player is idle, If_inactivity and Start_Scale_GameObject place
 * halo_2 on a target point and blink it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The static Instance is set in Awake; with several instances in a scene, the last to wake is the
/// one stored.
/// </summary>
public class Liniya_3 : MonoBehaviour
{
    /// <summary>
    /// Points in connection order. Update identifies points by the collider name "btn1_2 (N)";
    /// these references are used only for halo placement, disabling point 1's collider and hiding
    /// the points in the finale.
    /// </summary>
    [SerializeField] public GameObject btn1_2_0;
    [SerializeField] public GameObject btn1_2_1;
    [SerializeField] public GameObject btn1_2_2;
    [SerializeField] public GameObject btn1_2_3;
    [SerializeField] public GameObject btn1_2_4;
    [SerializeField] public GameObject btn1_2_5;
    /// <summary>
    /// Hint marker placed by If_inactivity and blinked by Start_Scale_GameObject; it is hidden on
    /// each drag connection and on every release.
    /// </summary>
    [SerializeField] public GameObject halo_2;
    /// <summary>
    /// Stay hidden until Visible_Sea1 activates them after the last segment.
    /// </summary>
    [SerializeField] public GameObject kraken_4;
    [SerializeField] public GameObject kraken_7;

    /// <summary>
    /// Raycast result taken on mouse-down; hit1 is the per-frame raycast taken while a drag is
    /// armed.
    /// </summary>
    RaycastHit2D hit;
    RaycastHit2D hit1;
    LineRenderer line;
    /// <summary>
    /// Set by pressing point 0; it allows the drag onto point 1 while count_added_points is 0, and
    /// is cleared once point 1 connects.
    /// </summary>
    bool status_btn1_2_1;
    /// <summary>
    /// Each status_btn1_2_N is true until point N connects. It guards both joining point N and
    /// arming a drag from point N-1.
    /// </summary>
    bool status_btn1_2_2 = true;
    bool status_btn1_2_3 = true;
    bool status_btn1_2_4 = true;
    bool status_btn1_2_5 = true;
    /// <summary>
    /// Armed by a press that starts a drag and cleared on release; while set, the cursor is raycast
    /// every frame.
    /// </summary>
    bool status_Clicked_Cursor;
    /// <summary>
    /// Point 0 can start the chain only until point 1 has been joined.
    /// </summary>
    bool start_one = true;
    /// <summary>
    /// True until the click-connect of point 1 clears it. While it is set, clicking point 1 joins
    /// segment 0-1 even without a prior press on point 0.
    /// </summary>
    bool status_Click_nom_2 = true;
    /// <summary>
    /// Joined segments, 0 to 5. Point N is accepted only at count N-1, and reaching 5 starts the
    /// finale.
    /// </summary>
    int count_added_points;
    /// <summary>
    /// Public. It is read and cleared only on release, where a true value destroys the object named
    /// "Line" plus DrawLine3's currLines.
    /// </summary>
    public bool status_lines_Visible;
    /// <summary>
    /// Added to count_added_points to choose the hint target; every assignment in this class sets
    /// it to 1.
    /// </summary>
    int plus_1 = 1;
    /// <summary>
    /// Start of the idle interval, restarted by If_inactivity when it fires and by every release.
    /// </summary>
    private float m_Time_inac;
    /// <summary>
    /// Idle seconds before the hint. It starts at 4, is 1 after a press that arms a drag or closes
    /// a segment, 5 after release, and 40 once the finale has run.
    /// </summary>
    int time_izm = 4;
    /// <summary>
    /// Time of the last halo toggle, used for the 0.2 s blink period.
    /// </summary>
    private float m_Time_inac1;
    /// <summary>
    /// Set when the idle time runs out and cleared on release; while set, the blink routine runs
    /// every frame.
    /// </summary>
    bool status_scale_obj;
    /// <summary>
    /// Blinking is allowed only while true; it is cleared by the first release after all five
    /// segments are joined.
    /// </summary>
    bool merc = true;
    /// <summary>
    /// True means the next toggle shows halo_2, false means it hides it.
    /// </summary>
    bool halo_ON = true;



    public static Liniya_3 Instance { get; private set; }

    /// <summary>
    /// Because Awake precedes every Start, Liniya_3.Instance is already set when other scripts'
    /// Start methods run.
    /// </summary>
    public void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Timers start at scene time. With time_izm 4, the first hint comes after about 4 s, on point
    /// 1, since 0 + plus_1 is 1.
    /// </summary>
    void Start()
    {
        m_Time_inac = Time.time;
        m_Time_inac1 = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        //Если случилось нажатие на кнопку
        if (Input.GetMouseButtonDown(0))
        {
            // Logs the drag flag and the segment count on every press.
            Debug.Log("значение флага  " + status_Clicked_Cursor);
            Debug.Log("значение добавленых строк  " + count_added_points);
            // A zero-length ray from the cursor's world position reports the collider under it, if
            // any.
            hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hit.collider != null)
            {
                // Matching is by scene object name, so a renamed point silently loses its case.
                switch (hit.collider.gameObject.name)
                {
                    case "btn1_2 (0)":
                        if (start_one)
                        {
                            plus_1 = 1; time_izm = 1;
                            status_Clicked_Cursor = true;
                            DrawLine3.Instance.createLine();
                            // Start_Point gets the pressed point's index plus one, whereas
                            // Point_End gets the reached point's index: pressing point 0 calls
                            // Start_Point(1), and reaching point 1 calls Point_End(1).
                            DrawLine3.Instance.Start_Point(1);
                            DrawLine3.Instance.status_Update_set_point = true;
                            status_btn1_2_1 = true;
                        }
                        break;
                    // At count 1, pressing the joined point 1 arms a drag for segment 1-2;
                    // otherwise a direct click joins segment 0-1.
                    case "btn1_2 (1)":
                        if (status_btn1_2_2 && count_added_points == 1)
                        {
                            plus_1 = 1; time_izm = 1;
                            status_Clicked_Cursor = true;
                            DrawLine3.Instance.createLine();
                            DrawLine3.Instance.Start_Point(2);
                            DrawLine3.Instance.status_Update_set_point = true;
                        }
                        else if ((status_btn1_2_1 && count_added_points == 0) || status_Click_nom_2) // это изначальная точка
                        {
                            // Closes segment 0-1 in one sequence and immediately opens the next
                            // line with Start_Point(2), leaving status_Update_set_point set as a
                            // drag would.
                            status_btn1_2_1 = false; status_Click_nom_2 = false; // если находишься точка 0 и начинаешь нажимать на точку 1 без перетаскивания ,то ....
                            Debug.Log(" достиг 2ро кнопки");
                            DrawLine3.Instance.createLine();
                            DrawLine3.Instance.Start_Point(1);
                            DrawLine3.Instance.status_Update_set_point = false;
                            DrawLine3.Instance.Point_End(1);
                            DrawLine3.Instance.createLine();
                            DrawLine3.Instance.Start_Point(2);
                            DrawLine3.Instance.status_Update_set_point = true;
                            start_one = false;
                            count_added_points += 1;
                            AudioController.PlaySound("pl_connect_points2");
                        }
                        break;
                    case "btn1_2 (2)":
                        // Point 2: arms a drag at count 2, or is joined by a direct click at count
                        // 1.
                        if (status_btn1_2_3 && count_added_points == 2)
                        {
                            plus_1 = 1; time_izm = 1;
                            status_Clicked_Cursor = true;
                            DrawLine3.Instance.createLine();
                            DrawLine3.Instance.Start_Point(3);
                            DrawLine3.Instance.status_Update_set_point = true;
                        }
                        else if (status_btn1_2_2 && count_added_points == 1) // находишь это кнопку сразу без перетаскивания
                        {
                            status_btn1_2_2 = false;
                            DrawLine3.Instance.createLine();
                            DrawLine3.Instance.Start_Point(2);
                            DrawLine3.Instance.Point_End(2);
                            DrawLine3.Instance.status_Update_set_point = false;
                            DrawLine3.Instance.createLine();
                            DrawLine3.Instance.Start_Point(3);
                            DrawLine3.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            // Disabling point 1's collider makes later raycasts miss it; the drag
                            // path does the same.
                            btn1_2_1.GetComponent<CircleCollider2D>().enabled = false;
                            AudioController.PlaySound("pl_connect_points2");
                        }
                        break;
                    // Point 3: arms a drag at count 3, or is joined by a direct click at count 2.
                    case "btn1_2 (3)":
                        if (status_btn1_2_4 && count_added_points == 3)
                        {
                            plus_1 = 1; time_izm = 1;
                            status_Clicked_Cursor = true;
                            DrawLine3.Instance.createLine();
                            DrawLine3.Instance.Start_Point(4);
                            DrawLine3.Instance.status_Update_set_point = true;
                        }
                        else if (status_btn1_2_3 && count_added_points == 2) // находишь это кн  баку сразу без перетаск
                        {
                            status_btn1_2_3 = false;
                            DrawLine3.Instance.createLine();
                            DrawLine3.Instance.Start_Point(3);
                            DrawLine3.Instance.Point_End(3);
                            DrawLine3.Instance.status_Update_set_point = false;
                            DrawLine3.Instance.createLine();
                            DrawLine3.Instance.Start_Point(4);
                            DrawLine3.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            AudioController.PlaySound("pl_connect_points2");
                        }
                        break;
                    // Point 4: arms a drag at count 4, or is joined by a direct click at count 3.
                    case "btn1_2 (4)":
                        if (status_btn1_2_5 && count_added_points == 4)
                        {
                            plus_1 = 1; time_izm = 1;
                            status_Clicked_Cursor = true;
                            DrawLine3.Instance.createLine();
                            DrawLine3.Instance.Start_Point(5);
                            DrawLine3.Instance.status_Update_set_point = true;
                        }
                        else if (status_btn1_2_4 && count_added_points == 3) // находишь это кн  баку сразу без перетаск
                        {
                            status_btn1_2_4 = false;
                            DrawLine3.Instance.createLine();
                            DrawLine3.Instance.Start_Point(4);
                            DrawLine3.Instance.Point_End(4);
                            DrawLine3.Instance.status_Update_set_point = false;
                            DrawLine3.Instance.createLine();
                            DrawLine3.Instance.Start_Point(5);
                            DrawLine3.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            AudioController.PlaySound("pl_connect_points2");
                        }
                        break;
                    // The last point never arms a drag. A click at count 4 closes the final line
                    // without opening another and starts the finale.
                    case "btn1_2 (5)":
                        if (status_btn1_2_5 && count_added_points == 4)
                        {
                            plus_1 = 1; time_izm = 1;
                            status_btn1_2_5 = false;
                            DrawLine3.Instance.createLine();
                            DrawLine3.Instance.Start_Point(5);
                            DrawLine3.Instance.Point_End(5);
                            DrawLine3.Instance.status_Update_set_point = false;
                            // As a coroutine, the finale spans the next two seconds while Update
                            // continues each frame.
                            StartCoroutine(Visible_Sea1());
                            count_added_points += 1;
                            AudioController.PlaySound("pl_connect_points2");
                        }
                        break;

                }
            }

        }
        //если нажали на кнопку и перетащили 
        if (status_Clicked_Cursor)
        {
            // Runs every frame while a drag is armed, even on the press frame. Each case demands a
            // count one below its own index, so the just-pressed point cannot match; sweeping over
            // points in order joins them all in a single gesture.
            hit1 = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hit1.collider != null)
            {
                switch (hit1.collider.gameObject.name)
                {
                    // Reaching point 1 from point 0 closes the first line and opens the next with
                    // Start_Point(2).
                    case "btn1_2 (1)":
                        if (status_btn1_2_1 && count_added_points == 0)
                        {
                            status_btn1_2_1 = false;
                            Debug.Log(" достиг 2ро кнопки");
                            DrawLine3.Instance.status_Update_set_point = false;
                            DrawLine3.Instance.Point_End(1);
                            DrawLine3.Instance.createLine();
                            DrawLine3.Instance.Start_Point(2);
                            DrawLine3.Instance.status_Update_set_point = true;
                            start_one = false;
                            count_added_points += 1;
                            // Progress hides the hint right away.
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points2");
                        }
                        break;
                    case "btn1_2 (2)":
                        if (status_btn1_2_2 && count_added_points == 1)
                        {
                            status_btn1_2_2 = false;
                            DrawLine3.Instance.Point_End(2);
                            DrawLine3.Instance.status_Update_set_point = false;
                            DrawLine3.Instance.createLine();
                            DrawLine3.Instance.Start_Point(3);
                            DrawLine3.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            // Point 1 stops taking raycasts once point 2 is joined.
                            btn1_2_1.GetComponent<CircleCollider2D>().enabled = false;
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points2");
                        }
                        break;
                    case "btn1_2 (3)":
                        if (status_btn1_2_3 && count_added_points == 2)
                        {
                            status_btn1_2_3 = false;
                            DrawLine3.Instance.Point_End(3);
                            DrawLine3.Instance.status_Update_set_point = false;
                            DrawLine3.Instance.createLine();
                            DrawLine3.Instance.Start_Point(4);
                            DrawLine3.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points2");
                        }
                        break;
                    case "btn1_2 (4)":
                        if (status_btn1_2_4 && count_added_points == 3)
                        {
                            status_btn1_2_4 = false;
                            DrawLine3.Instance.Point_End(4);
                            DrawLine3.Instance.status_Update_set_point = false;
                            DrawLine3.Instance.createLine();
                            DrawLine3.Instance.Start_Point(5);
                            DrawLine3.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points2");
                        }
                        break;
                    // Final drag connection: the line is closed, none is opened and the finale
                    // coroutine starts.
                    case "btn1_2 (5)":
                        if (status_btn1_2_5 && count_added_points == 4)
                        {
                            status_btn1_2_5 = false;
                            DrawLine3.Instance.Point_End(5);
                            DrawLine3.Instance.status_Update_set_point = false;
                            StartCoroutine(Visible_Sea1());
                            count_added_points += 1;
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points2");
                        }
                        break;

                }
            }

        }

        


        // Release disarms the drag and restarts both timers, so the hint waits 5 s afresh.
        if (Input.GetMouseButtonUp(0))
        {
            status_Clicked_Cursor = false;
            // Once all five segments are joined, blinking stops; nothing in this class sets merc
            // true again.
            if (count_added_points == 5)
            {
                merc = false;
            }
            plus_1 = 1; time_izm = 5;
            m_Time_inac = Time.time;
            m_Time_inac1 = Time.time;
            status_scale_obj = false;
            halo_2.SetActive(false);

            // If status_lines_Visible is set, the line named "Line" plus currLines is destroyed
            // and the flag is cleared.
            if (status_lines_Visible)
            {
                DrawLine3.Instance.status_Update_set_point = false;//удаляем созданную линию
                Debug.Log("зашел на удаление ");
                status_lines_Visible = false;
                Destroy(GameObject.Find("Line" + DrawLine3.Instance.currLines));
            }
        }


        // A press sets time_izm to 1 without restarting m_Time_inac. For example, released at t=20
        // and pressed at t=23: 20+1<23, so the hint fires during that drag.
        If_inactivity();
        if (status_scale_obj)
        {
            Start_Scale_GameObject();
        }
    }


    /// <summary>
    /// Finale: after 1 s it destroys Line0 to Line4 by name, hides the six points, shows kraken_4
    /// and kraken_7 and plays a sound; after another 1 s it calls Start_Particle.
    /// </summary>
    private IEnumerator Visible_Sea1()
    {
        yield return new WaitForSeconds(1f);
        Destroy(GameObject.Find("Line" + 0));
        Destroy(GameObject.Find("Line" + 1));
        Destroy(GameObject.Find("Line" + 2));
        Destroy(GameObject.Find("Line" + 3));
        Destroy(GameObject.Find("Line" + 4));

        btn1_2_0.SetActive(false);
        btn1_2_1.SetActive(false);
        btn1_2_2.SetActive(false);
        btn1_2_3.SetActive(false);
        btn1_2_4.SetActive(false);
        btn1_2_5.SetActive(false);

        kraken_4.SetActive(true);
        kraken_7.SetActive(true);
        AudioController.PlaySound("pl_tin_din");
        // Stretches the idle interval to 40 s; the next release sets it back to 5, and with five
        // segments joined If_inactivity places the halo nowhere.
        time_izm = 40;

        yield return new WaitForSeconds(1f);
        Main_Controller_PapaLeo.Instance.Start_Particle();
    }

    /// <summary>
    /// Fires once per time_izm seconds of idleness, restarting its timer and turning blinking on.
    /// </summary>
    void If_inactivity()
    {
        if (m_Time_inac + time_izm < Time.time)
        {
            m_Time_inac = Time.time;
            status_scale_obj = true;
            // The target index is count_added_points plus plus_1. With 4 segments joined, 4+1=5
            // puts the halo on point 5; at count 5 the sum is 6, no case matches and the halo does
            // not move.
            switch (count_added_points + plus_1)
            {
                case 0:
                    halo_2.transform.position = btn1_2_0.transform.position;
                    break;
                case 1:
                    halo_2.transform.position = btn1_2_1.transform.position;
                    break;
                case 2:
                    halo_2.transform.position = btn1_2_2.transform.position;
                    break;
                case 3:
                    halo_2.transform.position = btn1_2_3.transform.position;
                    break;
                case 4:
                    halo_2.transform.position = btn1_2_4.transform.position;
                    break;
                case 5:
                    halo_2.transform.position = btn1_2_5.transform.position;
                    break;
            }
        }
    }

    /// <summary>
    /// Toggles halo_2 every 0.2 s while merc is true, alternating show and hide through halo_ON;
    /// Update calls it only while status_scale_obj is set.
    /// </summary>
    void Start_Scale_GameObject()
    {

        // For example, with the last toggle at t=5.0, nothing happens at t=5.15 and the halo flips
        // at t=5.21.
        if (m_Time_inac1 + 0.2f < Time.time && merc)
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
