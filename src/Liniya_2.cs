/*
 * Runs a connect-the-dots step over six points named btn1_2 (0) to btn1_2 (5), which must be
 * joined strictly in order. The player can press a point and drag across the next ones, or click
 * the next point directly. Each frame Update raycasts under the mouse and matches the hit collider
 * by GameObject name. When that point is the next expected one, it drives DrawLine2's singleton
 * through createLine, Start_Point, Point_End and status_Update_set_point, then raises
 * count_added_points. That counter and the per-point status flags gate every case; after the fifth
 * segment Visible_Sea1 clears the lines, shows the waves and calls Main_Controller_PapaLeo.
 * Between presses, If_inactivity and Start_Scale_GameObject place halo_2 on a target point and
 * blink it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reachable through the static Instance, which Awake assigns; if several instances exist, the last
/// one to wake is the one stored.
/// </summary>
public class Liniya_2 : MonoBehaviour
{
    /// <summary>
    /// The six points in connection order. Update matches points by the collider's GameObject name
    /// "btn1_2 (N)", not by these references. The references are used only to place halo_2, to
    /// disable point 1's collider and to hide the points at the end.
    /// </summary>
    [SerializeField] public GameObject btn1_2_0;
    [SerializeField] public GameObject btn1_2_1;
    [SerializeField] public GameObject btn1_2_2;
    [SerializeField] public GameObject btn1_2_3;
    [SerializeField] public GameObject btn1_2_4;
    [SerializeField] public GameObject btn1_2_5;
    /// <summary>
    /// Hint marker that If_inactivity moves onto a point and Start_Scale_GameObject blinks; it is
    /// hidden on each drag connection and on every mouse release.
    /// </summary>
    [SerializeField] public GameObject halo_2;
    /// <summary>
    /// Hidden until Visible_Sea1 activates all three after the last segment.
    /// </summary>
    [SerializeField] public GameObject wave1;
    [SerializeField] public GameObject wave2;
    [SerializeField] public GameObject wave3;
    /// <summary>
    /// Result of the raycast made on mouse-down; hit1 holds the per-frame raycast made while a drag
    /// is armed.
    /// </summary>
    RaycastHit2D hit;
    RaycastHit2D hit1;
    LineRenderer line;
    /// <summary>
    /// Set when point 0 is pressed; it lets point 1 connect while count_added_points is 0 and is
    /// cleared once it does.
    /// </summary>
    bool status_btn1_2_1;
    /// <summary>
    /// Each status_btn1_2_N stays true until point N is connected. It gates both connecting point N
    /// and starting a drag from point N-1, so each point connects at most once through these
    /// branches.
    /// </summary>
    bool status_btn1_2_2 = true;
    bool status_btn1_2_3 = true;
    bool status_btn1_2_4 = true;
    bool status_btn1_2_5 = true;
    /// <summary>
    /// True from a press that arms a drag until the mouse is released; while true, Update raycasts
    /// every frame to catch the cursor entering the next point.
    /// </summary>
    bool status_Clicked_Cursor;
    /// <summary>
    /// Allows starting from point 0 only until point 1 has been connected, after which pressing
    /// point 0 does nothing.
    /// </summary>
    bool start_one = true;
    /// <summary>
    /// Starts true and is cleared only by the click-connect of point 1. While it is still true,
    /// clicking point 1 joins segment 0-1 even if point 0 was never pressed.
    /// </summary>
    bool status_Click_nom_2 = true;
    /// <summary>
    /// Number of joined segments, 0 to 5. Point N is accepted only when this equals N-1, which
    /// enforces the order; reaching 5 starts the finale.
    /// </summary>
    int count_added_points;
    /// <summary>
    /// Public. On mouse release Update checks it, and if it is true, clears it and destroys the
    /// object named "Line" plus DrawLine2's currLines.
    /// </summary>
    public bool status_lines_Visible;
    /// <summary>
    /// Offset added to count_added_points to pick the hint target; every assignment in this class
    /// sets it to 1.
    /// </summary>
    int plus_1 = 1;
    /// <summary>
    /// Start of the current idle interval; If_inactivity restarts it each time it fires, and so
    /// does every mouse release.
    /// </summary>
    private float m_Time_inac;
    /// <summary>
    /// Idle seconds before the hint fires. It starts at 4, is set to 1 by each press that arms a
    /// drag or closes a segment, and is set to 5 on release.
    /// </summary>
    int time_izm = 4;
    /// <summary>
    /// Time of the last halo toggle, used for the 0.2 s blink period.
    /// </summary>
    private float m_Time_inac1;
    /// <summary>
    /// Set by If_inactivity when the idle time has run out; while true, Update calls the blink
    /// routine every frame until the next release clears it.
    /// </summary>
    bool status_scale_obj;
    /// <summary>
    /// Blinking happens only while this is true; it is cleared on the first release after all five
    /// segments are joined.
    /// </summary>
    bool merc = true;
    /// <summary>
    /// Chooses what the next blink toggle does: true shows halo_2, false hides it.
    /// </summary>
    bool halo_ON = true;
    public static Liniya_2 Instance { get; private set; }

    /// <summary>
    /// Awake runs before any Start, so other scripts that read Liniya_2.Instance in their own Start
    /// find it already set.
    /// </summary>
    public void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Both timers begin at scene time. With time_izm 4, count_added_points 0 and plus_1 1, the
    /// first hint appears after about 4 s on point 1.
    /// </summary>
    void Start()
    {
        m_Time_inac = Time.time;
        m_Time_inac1 = Time.time;
    }

    void Update()
    {
        //Если случилось нажатие на кнопку
        if (Input.GetMouseButtonDown(0))
        {
            // A zero-length ray cast from the cursor's world position returns the collider under
            // the cursor, if there is one.
            hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hit.collider != null)
            {
                // Cases match scene object names, so renaming a point's GameObject silently
                // disables its case.
                switch (hit.collider.gameObject.name)
                {
                    case "btn1_2 (0)":
                        if (start_one)
                        {
                            plus_1 = 1; time_izm = 1;
                            status_Clicked_Cursor = true;
                            DrawLine2.Instance.createLine();
                            // Start_Point receives the pressed point's index plus one, while
                            // Point_End later receives the reached point's index. For example,
                            // pressing point 0 calls Start_Point(1), and reaching point 1 calls
                            // Point_End(1).
                            DrawLine2.Instance.Start_Point(1);
                            DrawLine2.Instance.status_Update_set_point = true;
                            status_btn1_2_1 = true;
                        }
                        break;
                    // First branch: point 1 is already joined (count 1), so pressing it arms a
                    // drag for the next segment. Second branch: point 1 is clicked directly to
                    // finish segment 0-1 without dragging.
                    case "btn1_2 (1)":
                        if (status_btn1_2_2 && count_added_points == 1)
                        {
                            plus_1 = 1; time_izm = 1;
                            status_Clicked_Cursor = true;
                            DrawLine2.Instance.createLine();
                            DrawLine2.Instance.Start_Point(2);
                            DrawLine2.Instance.status_Update_set_point = true;
                        }
                        else if ((status_btn1_2_1 && count_added_points == 0) || status_Click_nom_2) // это изначальная точка
                        {
                            // Builds the 0-1 segment in one sequence: a line started with
                            // Start_Point(1) and closed with Point_End(1), then a new line opened
                            // with Start_Point(2) and status_Update_set_point set, matching the
                            // state a drag would leave.
                            status_btn1_2_1 = false; status_Click_nom_2 = false; // если находишься точка 0 и начинаешь нажимать на точку 1 без перетаскивания ,то ....
                            DrawLine2.Instance.createLine();
                            DrawLine2.Instance.Start_Point(1);

                            Debug.Log(" достиг 2ро кнопки");
                            DrawLine2.Instance.status_Update_set_point = false;
                            DrawLine2.Instance.Point_End(1);
                            DrawLine2.Instance.createLine();
                            DrawLine2.Instance.Start_Point(2);
                            DrawLine2.Instance.status_Update_set_point = true;
                            start_one = false;
                            count_added_points += 1;
                            AudioController.PlaySound("pl_connect_points1");
                        }
                        break;
                    // Same two-way pattern for point 2: pressing it arms a drag when count is 2,
                    // and clicking it joins segment 1-2 when count is 1.
                    case "btn1_2 (2)":
                        if (status_btn1_2_3 && count_added_points == 2)
                        {
                            plus_1 = 1; time_izm = 1;
                            status_Clicked_Cursor = true;
                            DrawLine2.Instance.createLine();
                            DrawLine2.Instance.Start_Point(3);
                            DrawLine2.Instance.status_Update_set_point = true;
                        }
                        else if (status_btn1_2_2 && count_added_points == 1) // находишь это кнопку сразу без перетаскивания
                        {
                            status_btn1_2_2 = false;
                            DrawLine2.Instance.createLine();
                            DrawLine2.Instance.Start_Point(2);

                            DrawLine2.Instance.Point_End(2);
                            DrawLine2.Instance.status_Update_set_point = false;
                            DrawLine2.Instance.createLine();
                            DrawLine2.Instance.Start_Point(3);

                            DrawLine2.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            // With point 1's collider off, later raycasts no longer hit it; the
                            // drag path below does the same on reaching point 2.
                            btn1_2_1.GetComponent<CircleCollider2D>().enabled = false;
                            AudioController.PlaySound("pl_connect_points1");
                        }
                        break;
                    // Point 3: pressing it arms a drag at count 3, and a direct click joins
                    // segment 2-3 at count 2.
                    case "btn1_2 (3)":
                        if (status_btn1_2_4 && count_added_points == 3)
                        {
                            plus_1 = 1; time_izm = 1;
                            status_Clicked_Cursor = true;
                            DrawLine2.Instance.createLine();
                            DrawLine2.Instance.Start_Point(4);
                            DrawLine2.Instance.status_Update_set_point = true;
                        }
                        else if (status_btn1_2_3 && count_added_points == 2) // находишь это кн  баку сразу без перетаск
                        {
                            status_btn1_2_3 = false;
                            DrawLine2.Instance.createLine();
                            DrawLine2.Instance.Start_Point(3);

                            DrawLine2.Instance.Point_End(3);
                            DrawLine2.Instance.status_Update_set_point = false;
                            DrawLine2.Instance.createLine();
                            DrawLine2.Instance.Start_Point(4);

                            DrawLine2.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            AudioController.PlaySound("pl_connect_points1");
                        }
                        break;
                    // Point 4: pressing it arms a drag at count 4, and a direct click joins
                    // segment 3-4 at count 3.
                    case "btn1_2 (4)":
                        if (status_btn1_2_5 && count_added_points == 4)
                        {
                            plus_1 = 1; time_izm = 1;
                            status_Clicked_Cursor = true;
                            DrawLine2.Instance.createLine();
                            DrawLine2.Instance.Start_Point(5);
                            DrawLine2.Instance.status_Update_set_point = true;
                        }
                        else if (status_btn1_2_4 && count_added_points == 3) // находишь это кн  баку сразу без перетаск
                        {
                            status_btn1_2_4 = false;
                            DrawLine2.Instance.createLine();
                            DrawLine2.Instance.Start_Point(4);

                            DrawLine2.Instance.Point_End(4);
                            DrawLine2.Instance.status_Update_set_point = false;
                            DrawLine2.Instance.createLine();
                            DrawLine2.Instance.Start_Point(5);

                            DrawLine2.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            AudioController.PlaySound("pl_connect_points1");
                        }
                        break;
                    // Point 5 is the last, so pressing it never arms a drag. A click with four
                    // segments joined closes the final line, opens no new one and starts the
                    // finale.
                    case "btn1_2 (5)":
                        if (status_btn1_2_5 && count_added_points == 4)
                        {
                            status_btn1_2_5 = false;
                            plus_1 = 1; time_izm = 1;
                            DrawLine2.Instance.createLine();
                            DrawLine2.Instance.Start_Point(5);

                            DrawLine2.Instance.Point_End(5);
                            DrawLine2.Instance.status_Update_set_point = false;

                            // Running as a coroutine, the finale unfolds over the next two seconds
                            // while Update keeps running.
                            StartCoroutine(Visible_Sea1());
                            count_added_points += 1;

                            AudioController.PlaySound("pl_connect_points1");
                        }
                        break;
                }
            }

        }
        //если нажали на кнопку и перетащили 
        if (status_Clicked_Cursor)
        {
            // Runs every frame while a drag is armed, including the frame of the press itself.
            // Each case needs count_added_points one below its own index, so the point just
            // pressed never matches here; passing over several points in order chains them in one
            // gesture.
            hit1 = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hit1.collider != null)
            {
                switch (hit1.collider.gameObject.name)
                {
                    // Dragging from point 0 onto point 1 closes the first line and opens the next
                    // with Start_Point(2).
                    case "btn1_2 (1)":
                        if (status_btn1_2_1 && count_added_points == 0)
                        {
                            status_btn1_2_1 = false;
                            Debug.Log(" достиг 2ро кнопки");
                            DrawLine2.Instance.status_Update_set_point = false;
                            DrawLine2.Instance.Point_End(1);
                            DrawLine2.Instance.createLine();
                            DrawLine2.Instance.Start_Point(2);
                            DrawLine2.Instance.status_Update_set_point = true;
                            start_one = false;
                            count_added_points += 1;
                            // The hint is hidden as soon as a drag makes progress.
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points1");
                        }
                        break;
                    case "btn1_2 (2)":
                        if (status_btn1_2_2 && count_added_points == 1)
                        {
                            status_btn1_2_2 = false;
                            DrawLine2.Instance.Point_End(2);
                            DrawLine2.Instance.status_Update_set_point = false;
                            DrawLine2.Instance.createLine();
                            DrawLine2.Instance.Start_Point(3);
                            DrawLine2.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            // As with the click path, point 1 stops taking raycasts once point 2
                            // is joined.
                            btn1_2_1.GetComponent<CircleCollider2D>().enabled = false;
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points1");
                        }
                        break;
                    case "btn1_2 (3)":
                        if (status_btn1_2_3 && count_added_points == 2)
                        {
                            status_btn1_2_3 = false;
                            DrawLine2.Instance.Point_End(3);
                            DrawLine2.Instance.status_Update_set_point = false;
                            DrawLine2.Instance.createLine();
                            DrawLine2.Instance.Start_Point(4);
                            DrawLine2.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points1");
                        }
                        break;
                    case "btn1_2 (4)":
                        if (status_btn1_2_4 && count_added_points == 3)
                        {
                            status_btn1_2_4 = false;
                            DrawLine2.Instance.Point_End(4);
                            DrawLine2.Instance.status_Update_set_point = false;
                            DrawLine2.Instance.createLine();
                            DrawLine2.Instance.Start_Point(5);
                            DrawLine2.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points1");
                        }
                        break;
                    // Final drag connection: the last line is closed, no new one is opened and the
                    // finale coroutine starts.
                    case "btn1_2 (5)":
                        if (status_btn1_2_5 && count_added_points == 4)
                        {
                            status_btn1_2_5 = false;

                            DrawLine2.Instance.Point_End(5);
                            DrawLine2.Instance.status_Update_set_point = false;
                            StartCoroutine(Visible_Sea1());
                            count_added_points += 1;
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points1");

                        }
                        break;
                }
            }
           
        }


        // Release ends any drag and restarts both timers, so the hint waits a fresh 5 s.
        if (Input.GetMouseButtonUp(0))
        {
            status_Clicked_Cursor = false;
            // After all five segments are joined, blinking is switched off; nothing in this class
            // sets merc back to true.
            if(count_added_points == 5)
            {
                merc = false;
            }
            plus_1 = 1; time_izm = 5;
            m_Time_inac = Time.time;
            m_Time_inac1 = Time.time;
            status_scale_obj = false;
            halo_2.SetActive(false);

            // If status_lines_Visible is true, the current line, named "Line" plus currLines, is
            // destroyed and the flag is cleared.
            if (status_lines_Visible)
            {
                DrawLine2.Instance.status_Update_set_point = false;//удаляем созданную линию
                Debug.Log("зашел на удаление ");
                status_lines_Visible = false;
                Destroy(GameObject.Find("Line" + DrawLine2.Instance.currLines));
            }

        }


        // A press sets time_izm to 1 but does not restart m_Time_inac. For example, released at
        // t=10 and pressed at t=12: 10+1<12, so the hint fires at once during that drag.
        If_inactivity();
        if (status_scale_obj)
        {
            Start_Scale_GameObject();
        }


    }





    /// <summary>
    /// Finale: after 1 s it destroys the objects named Line0 to Line4, hides all six points, shows
    /// the waves and plays a sound. After another 1 s it calls Start_Qust_2; only objects with
    /// exactly those names are removed.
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

        wave1.SetActive(true);
        wave2.SetActive(true);
        wave3.SetActive(true);
        AudioController.PlaySound("pl_tin_din");

        yield return new WaitForSeconds(1f);
        Main_Controller_PapaLeo.Instance.Start_Qust_2();
    }


    /// <summary>
    /// Fires once per time_izm seconds of idle time and restarts its own timer, so the halo is
    /// re-placed periodically and blinking is switched on.
    /// </summary>
    void If_inactivity()
    {
        if (m_Time_inac + time_izm < Time.time)
        {
            m_Time_inac = Time.time;
            status_scale_obj = true;
            // The target index is count_added_points plus plus_1. With 2 segments joined, 2+1=3
            // puts the halo on point 3; after the fifth segment the sum is 6, no case matches and
            // the halo stays where it was.
            switch ( count_added_points + plus_1)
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
    /// Blinks halo_2 by flipping it every 0.2 s while merc is true. Update calls it only while
    /// status_scale_obj is set, and each release hides the halo and restarts m_Time_inac1.
    /// </summary>
    void Start_Scale_GameObject()
    {

        // For example, with the last toggle at t=3.0, nothing happens at t=3.1 and the halo flips
        // at t=3.25.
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
