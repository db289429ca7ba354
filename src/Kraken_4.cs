/*
 * Runs a connect-the-dots puzzle of nine buttons. Each segment is drawn through the DrawLine4
 * singleton as the player presses a button and drags across the next one in order: from btn3_2 (0)
 * through btn3_2 (1) to btn3_2 (8), then back to btn3_2 (0). Update handles a press first, then
 * checks every frame while held which button is under the cursor, and on release resets the drag
 * state and the hint timers. count_added_points and one status flag per segment track progress.
 * When the ninth segment closes, a coroutine swaps the buttons for the kraken objects and hands
 * control to Main_Controller_PapaLeo, while an idle timer moves halo_2 onto the next button and
 * blinks it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Awake publishes the component through Instance, so other scripts can reach it without a scene
/// reference.
/// </summary>
public class Kraken_4 : MonoBehaviour
{
    [SerializeField]
    public GameObject btn3_2_0, btn3_2_1, btn3_2_2, btn3_2_3, btn3_2_4, btn3_2_5, btn3_2_6, btn3_2_7, btn3_2_8;
    [SerializeField]
    public GameObject one1, halo_2;
    [SerializeField]
    public GameObject kraken_0, kraken_1, kraken_2, kraken_3, kraken_5, kraken_6;

    /// <summary>
    /// hit holds the press raycast and hit1 the per-frame drag raycast.
    /// </summary>
    private RaycastHit2D hit,hit1;
    private LineRenderer line;
    /// <summary>
    /// Set in Awake; if two instances exist, the one awakened last is what Instance returns.
    /// </summary>
    public static Kraken_4 Instance { get; private set; }
    /// <summary>
    /// Sprite put on one1 after segment 1 closes.
    /// </summary>
    public Sprite sprite10;

    //проерка не тронута // не нажата 
    bool status_btn3_2_2 = true, status_btn3_2_3 = true, status_btn3_2_4 = true, status_btn3_2_5 = true,
    status_btn3_2_6 = true, status_btn3_2_7 = true, status_btn3_2_8 = true, status_btn3_2_0 = true, start_one=true;
    //проерка нажата
    bool status_btn3_2_1;//флаг для нажатия первой кнопки
    /// <summary>
    /// True from a press that opens a segment until the mouse is released; while true, Update
    /// raycasts every frame to find the button being dragged over.
    /// </summary>
    bool status_Clicked_Cursor;
    /// <summary>
    /// Number of closed segments, from 0 to 9. A press or drag on btn3_2 (k) closes segment k only
    /// when this equals k-1, and closing segment 9 on btn3_2 (0) requires 8.
    /// </summary>
    int count_added_points;
    /// <summary>
    /// Public and never set to true in this class; when it is true at release, the object named
    /// Line followed by DrawLine4.Instance.currLines is destroyed.
    /// </summary>
    public bool status_lines_Visible = false;
    /// <summary>
    /// m_Time_inac is the idle timer for the hint and m_Time_inac1 the blink timer; Start and every
    /// release reset both of them.
    /// </summary>
    float m_Time_inac, m_Time_inac1;
    /// <summary>
    /// While true, Update calls Start_Scale_GameObject to blink the halo; If_inactivity sets it and
    /// a release clears it.
    /// </summary>
    bool status_scale_obj = false;
    /// <summary>
    /// Lets the press branch for btn3_2 (1) run; that branch clears it and nothing sets it again.
    /// </summary>
    bool status_Click_nom_2 = true;
    /// <summary>
    /// Added to count_added_points to pick the hint button. Every assignment here sets it to 1, so
    /// with 3 segments closed the hint goes to btn3_2_4.
    /// </summary>
    int plus_1 = 1;//виент на нумерацию точек
    /// <summary>
    /// Idle seconds before the hint moves: 4 at scene start, 1 after a press that opens a segment,
    /// 5 after a release.
    /// </summary>
    int time_izm = 4;//время инактивности кнопок до показа
    /// <summary>
    /// Allows blinking; it is cleared on a release once all 9 segments are closed, which stops the
    /// halo from toggling.
    /// </summary>
    bool merc = true;
    static Dictionary<string, int> gz;
    static Dictionary<string, int> ha;
    /// <summary>
    /// Direction of the next blink toggle: true shows halo_2, false hides it.
    /// </summary>
    bool halo_ON = true;
    public void Awake()
    {
        //Singleton
        Instance = this;
    }
    private void Start()
    {
        // Both timers start at scene start, so the first hint appears after 4 idle seconds.
        m_Time_inac = Time.time;
        m_Time_inac1 = Time.time;
    }
    private void Update()
    {
        // On a press, a button where the chain already ends opens the next segment. A press
        // directly on the pending target instead closes that segment at once, without a drag.
        if (Input.GetMouseButtonDown(0))
        {
            Debug.Log("значение флага  " + status_Clicked_Cursor);
            Debug.Log("значение добавленых строк  " + count_added_points);
            // A ray with zero direction acts as a point query at the cursor's world position and
            // returns whichever collider lies under it.
            hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hit.collider != null)
            {
                // Matching by GameObject name means a renamed button no longer reaches its case.
                switch (hit.collider.gameObject.name)

                {
                    case "btn3_2 (0)":
                        // Only before segment 1 exists: start_one is cleared once segment 1
                        // closes, so later presses on btn3_2 (0) skip this block.
                        if (start_one == true)
                        {
                            plus_1 = 1;
                            // m_Time_inac is not reset on a press, so with time_izm at 1 the hint
                            // fires in this same frame if the last release was more than a second
                            // ago.
                            time_izm = 1;
                            status_Clicked_Cursor = true;
                            // Opening a segment always takes these steps in this order:
                            // createLine, Start_Point with the segment number, then
                            // status_Update_set_point set to true.
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(1);
                            DrawLine4.Instance.status_Update_set_point = true;
                            status_btn3_2_1 = true;
                        }
                        // A separate if, not an else: a press on btn3_2 (0) with 8 segments closed
                        // finishes the figure without a drag.
                        if (status_btn3_2_0 == true && count_added_points == 8)
                        {
                            status_btn3_2_0 = false;
                            DrawLine4.Instance.createLine();
                            // Segment 9 is created, started and ended in one step, and point
                            // updating is switched off because no segment follows it.
                            DrawLine4.Instance.Start_Point(9);
                            DrawLine4.Instance.Point_End(9);
                            DrawLine4.Instance.status_Update_set_point = false;
                            count_added_points++;

                            // The counter is 9 here, which also lets the next release set merc to
                            // false.
                            StartCoroutine(Visible_Sea1());
                            AudioController.PlaySound("pl_connect_points1");
                        }
                        break;
                    case "btn3_2 (1)":

                        // The chain already ends at btn3_2 (1): open segment 2 from it and resume
                        // drag tracking. Every later button k repeats this pattern with segment
                        // k+1.
                        if (status_btn3_2_2 == true && count_added_points == 1)
                        {
                            plus_1 = 1;
                            time_izm = 1;
                            status_Clicked_Cursor = true;//если выполнилась одна кнопка то даем добро на отслеживание вторуых
                                                         //параметров путем изменения переменной
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(2);
                            DrawLine4.Instance.status_Update_set_point = true;
                        }

                        else if ((status_btn3_2_1 == true && count_added_points == 0) || status_Click_nom_2 == true)
                        {
                            status_Click_nom_2 = false;
                            status_btn3_2_1 = false;
                            Debug.Log(" достиг 2ро кнопки");
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(1);
                            DrawLine4.Instance.status_Update_set_point = false;
                            DrawLine4.Instance.Point_End(1);
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(2);
                            DrawLine4.Instance.status_Update_set_point = true;
                            start_one = false;
                            count_added_points += 1;

                            one1.GetComponent<SpriteRenderer>().sprite = sprite10;

                            AudioController.PlaySound("pl_connect_points1");
                        }
                        break;
                    case "btn3_2 (2)":
                        // Same two-branch pattern as for every later button. The if opens the next
                        // segment when the chain ends here; the else closes this button's segment
                        // when pressed directly after one fewer segment.
                        if (status_btn3_2_3 == true && count_added_points == 2)
                        {
                            plus_1 = 1;
                            time_izm = 1;
                            status_Clicked_Cursor = true;//если выполнилась одна кнопка то даем добро на отслеживание вторуых
                                                         //параметров путем изменения переменной
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(3);
                            DrawLine4.Instance.status_Update_set_point = true;
                        }
                        else if (status_btn3_2_2 == true && count_added_points == 1)
                        {
                            status_btn3_2_2 = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(2);
                            DrawLine4.Instance.Point_End(2);
                            DrawLine4.Instance.status_Update_set_point = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(3);
                            DrawLine4.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            // With its collider off, raycasts no longer hit btn3_2 (1), so neither
                            // switch reacts to it again once segment 2 is closed.
                            btn3_2_1.GetComponent<CircleCollider2D>().enabled = false;

                            AudioController.PlaySound("pl_connect_points1");
                        }
                        break;
                    case "btn3_2 (3)":
                        if (status_btn3_2_4 == true && count_added_points == 3)
                        {
                            plus_1 = 1;
                            time_izm = 1;
                            status_Clicked_Cursor = true;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(4);
                            DrawLine4.Instance.status_Update_set_point = true;
                        }
                        else if (status_btn3_2_3 == true && count_added_points == 2)
                        {
                            status_btn3_2_3 = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(3);
                            DrawLine4.Instance.Point_End(3);
                            DrawLine4.Instance.status_Update_set_point = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(4);
                            DrawLine4.Instance.status_Update_set_point = true;
                            count_added_points += 1;

                            AudioController.PlaySound("pl_connect_points1");
                        }
                        break;
                    case "btn3_2 (4)":
                        if (status_btn3_2_5 == true && count_added_points == 4)
                        {
                            plus_1 = 1;
                            time_izm = 1;
                            status_Clicked_Cursor = true;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(5);
                            DrawLine4.Instance.status_Update_set_point = true;
                        }
                        else if (status_btn3_2_4 == true && count_added_points == 3)
                        {
                            status_btn3_2_4 = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(4);
                            DrawLine4.Instance.Point_End(4);
                            DrawLine4.Instance.status_Update_set_point = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(5);
                            DrawLine4.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            AudioController.PlaySound("pl_connect_points1");

                        }
                        break;
                    case "btn3_2 (5)":
                        if (status_btn3_2_6 == true && count_added_points == 5)
                        {
                            plus_1 = 1;
                            time_izm = 1;
                            status_Clicked_Cursor = true;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(6);
                            DrawLine4.Instance.status_Update_set_point = true;
                        }
                        else if (status_btn3_2_5 == true && count_added_points == 4)
                        {
                            status_btn3_2_5 = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(5);
                            DrawLine4.Instance.Point_End(5);
                            DrawLine4.Instance.status_Update_set_point = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(6);
                            DrawLine4.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            AudioController.PlaySound("pl_connect_points1");

                        }
                        break;
                    case "btn3_2 (6)":
                        if (status_btn3_2_7 == true && count_added_points == 6)
                        {
                            plus_1 = 1;
                            time_izm = 1;
                            status_Clicked_Cursor = true;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(7);
                            DrawLine4.Instance.status_Update_set_point = true;
                        }
                        else if (status_btn3_2_6 == true && count_added_points == 5)
                        {
                            status_btn3_2_6 = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(6);
                            DrawLine4.Instance.Point_End(6);
                            DrawLine4.Instance.status_Update_set_point = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(7);
                            DrawLine4.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            AudioController.PlaySound("pl_connect_points1");

                        }
                        break;
                    case "btn3_2 (7)":
                        if (status_btn3_2_8 == true && count_added_points == 7)
                        {
                            plus_1 = 1;
                            time_izm = 1;
                            status_Clicked_Cursor = true;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(8);
                            DrawLine4.Instance.status_Update_set_point = true;
                        }
                        else if (status_btn3_2_7 == true && count_added_points == 6)
                        {
                            status_btn3_2_7 = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(7);
                            DrawLine4.Instance.Point_End(7);
                            DrawLine4.Instance.status_Update_set_point = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(8);
                            DrawLine4.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            AudioController.PlaySound("pl_connect_points1");

                        }
                        break;
                    case "btn3_2 (8)":
                        // For btn3_2 (8) the segment opened is 9, which is closed on btn3_2 (0).
                        if (status_btn3_2_0 == true && count_added_points == 8)
                        {
                            plus_1 = 1;
                            time_izm = 1;
                            status_Clicked_Cursor = true;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(9);
                            DrawLine4.Instance.status_Update_set_point = true;
                        }
                        else if (status_btn3_2_8 == true && count_added_points == 7)
                        {
                            status_btn3_2_8 = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(8);
                            DrawLine4.Instance.Point_End(8);
                            DrawLine4.Instance.status_Update_set_point = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(9);
                            DrawLine4.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            AudioController.PlaySound("pl_connect_points1");

                        }
                        break;
                }
            }
        }


        // Drag tracking also runs in the press frame. Each case needs the counter to be one less
        // than the button's segment number, so a button the press switch just handled in this
        // frame is not counted twice.
        if (status_Clicked_Cursor == true)
        {

            // The raycast repeats every frame while held, so any button crossed mid-drag is
            // tested, not just the one under the release point.
            hit1 = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

            if (hit1.collider != null)
            {

                switch (hit1.collider.gameObject.name)

                { 
                    case "btn3_2 (1)":
                        // Dragging from btn3_2 (0) onto btn3_2 (1) ends segment 1 and at once
                        // opens segment 2 from the same button, so one continuous drag can chain
                        // through every button.
                        if (status_btn3_2_1 == true && count_added_points == 0)
                        {
                            status_btn3_2_1 = false;
                            Debug.Log(" достиг 2ро кнопки");
                            DrawLine4.Instance.status_Update_set_point = false;
                            DrawLine4.Instance.Point_End(1);
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(2);
                            DrawLine4.Instance.status_Update_set_point = true;
                            start_one = false;
                            count_added_points += 1;

                            one1.GetComponent<SpriteRenderer>().sprite = sprite10;
                            // Reaching a target hides the hint, though the blink can show it again
                            // on its next toggle while status_scale_obj stays true.
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points1");
                        }
                        break;
                    case "btn3_2 (2)":
                        if (status_btn3_2_2 == true && count_added_points == 1)
                        {
                            status_btn3_2_2 = false;
                            DrawLine4.Instance.Point_End(2);
                            DrawLine4.Instance.status_Update_set_point = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(3);
                            DrawLine4.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            btn3_2_1.GetComponent<CircleCollider2D>().enabled = false;
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points1");

                        }
                        break;
                    case "btn3_2 (3)":
                        if (status_btn3_2_3 == true && count_added_points == 2)
                        {
                            status_btn3_2_3 = false;
                            DrawLine4.Instance.Point_End(3);
                            DrawLine4.Instance.status_Update_set_point = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(4);
                            DrawLine4.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points1");

                        }
                        break;
                    case "btn3_2 (4)":
                        if (status_btn3_2_4 == true && count_added_points == 3)
                        {
                            status_btn3_2_4 = false;
                            DrawLine4.Instance.Point_End(4);
                            DrawLine4.Instance.status_Update_set_point = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(5);
                            DrawLine4.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points1");
                        }
                        break;
                    case "btn3_2 (5)":
                        if (status_btn3_2_5 == true && count_added_points == 4)
                        {
                            status_btn3_2_5 = false;
                            DrawLine4.Instance.Point_End(5);
                            DrawLine4.Instance.status_Update_set_point = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(6);
                            DrawLine4.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points1");

                        }
                        break;
                    case "btn3_2 (6)":
                        if (status_btn3_2_6 == true && count_added_points == 5)
                        {
                            status_btn3_2_6 = false;
                            DrawLine4.Instance.Point_End(6);
                            DrawLine4.Instance.status_Update_set_point = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(7);
                            DrawLine4.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points1");
                        }
                        break;
                    case "btn3_2 (7)":
                        if (status_btn3_2_7 == true && count_added_points == 6)
                        {
                            status_btn3_2_7 = false;
                            DrawLine4.Instance.Point_End(7);
                            DrawLine4.Instance.status_Update_set_point = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(8);
                            DrawLine4.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points1");

                        }
                        break;
                    case "btn3_2 (8)":
                        if (status_btn3_2_8 == true && count_added_points == 7)
                        {
                            status_btn3_2_8 = false;
                            DrawLine4.Instance.Point_End(8);
                            DrawLine4.Instance.status_Update_set_point = false;
                            DrawLine4.Instance.createLine();
                            DrawLine4.Instance.Start_Point(9);
                            DrawLine4.Instance.status_Update_set_point = true;
                            count_added_points += 1;
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points1");

                        }
                        break;
                    case "btn3_2 (0)":
                        // Closing segment 9 opens nothing new. Point updating stays off, and
                        // Visible_Sea1 runs the finish after its delay.
                        if (status_btn3_2_0 == true && count_added_points == 8)
                        {
                            status_btn3_2_0 = false;
                            DrawLine4.Instance.Point_End(9);
                            DrawLine4.Instance.status_Update_set_point = false;
                            count_added_points += 1;
                            StartCoroutine(Visible_Sea1());
                            halo_2.SetActive(false);
                            AudioController.PlaySound("pl_connect_points1");

                        }
                        break;

                }
            }
        }
        // A release ends drag tracking, sets a 5 second idle wait, restarts both timers, and stops
        // and hides the hint.
        if (Input.GetMouseButtonUp(0))
        {
            status_Clicked_Cursor = false;
            // Only after all 9 segments: merc becomes false, which blocks any further blinking.
            if (count_added_points == 9)
            {
                merc = false;
            }
            plus_1 = 1;
            time_izm = 5;
            m_Time_inac = Time.time;
            m_Time_inac1 = Time.time;
            status_scale_obj = false;
            halo_2.SetActive(false);
            // Builds the line's name from DrawLine4.Instance.currLines and destroys that object,
            // after switching point updating off so DrawLine4 stops moving it.
            if (status_lines_Visible == true)
            {
                DrawLine4.Instance.status_Update_set_point = false;
                Debug.Log("зашел на удаление ");
                status_lines_Visible = false;//переменная для удаления линий если мы уходимс разрешенных кнопок
                Destroy(GameObject.Find("Line" + DrawLine4.Instance.currLines));
            }
        }

        // Runs after the release handling, so a release in this frame has already reset the idle
        // timer before it is checked.
        If_inactivity();
        if (status_scale_obj == true)
        {
            Start_Scale_GameObject();
        }
    }

    /// <summary>
    /// Finish sequence: waits one second, then destroys Line0 to Line8 by name, hides all nine
    /// buttons, shows the kraken objects and plays a sound. One second later it starts the next
    /// quest. Objects are found by exact name, so a line named differently stays in the scene.
    /// </summary>
    IEnumerator Visible_Sea1()
    {
        yield return new WaitForSeconds(1f);
        Destroy(GameObject.Find("Line0"));
        Destroy(GameObject.Find("Line1"));
        Destroy(GameObject.Find("Line2"));
        Destroy(GameObject.Find("Line3"));
        Destroy(GameObject.Find("Line4"));
        Destroy(GameObject.Find("Line5"));
        Destroy(GameObject.Find("Line6"));
        Destroy(GameObject.Find("Line7"));
        Destroy(GameObject.Find("Line8"));
        btn3_2_0.SetActive(false);
        btn3_2_1.SetActive(false);
        btn3_2_2.SetActive(false);
        btn3_2_3.SetActive(false);
        btn3_2_4.SetActive(false);
        btn3_2_5.SetActive(false);
        btn3_2_6.SetActive(false);
        btn3_2_7.SetActive(false);
        btn3_2_8.SetActive(false);

        kraken_0.SetActive(true);
        kraken_1.SetActive(true);
        kraken_2.SetActive(true);
        kraken_3.SetActive(true);
        kraken_5.SetActive(true);
        kraken_6.SetActive(true);
        AudioController.PlaySound("pl_tin_din");
        yield return new WaitForSeconds(1f);
        Main_Controller_PapaLeo.Instance.Start_Qust_4(); 
    }
    /// <summary>
    /// Once time_izm seconds pass without a reset, restarts the timer, turns blinking on and moves
    /// halo_2 to button count_added_points + plus_1. Example: 2 closed segments give 3, so the halo
    /// goes to btn3_2_3. 8 closed segments give 9, which maps to btn3_2_0, where segment 9 ends.
    /// With 9 closed the sum is 10, no case matches and the halo stays put. While idle this repeats
    /// every time_izm seconds.
    /// </summary>
    void If_inactivity()
    {
        if (m_Time_inac + time_izm < Time.time)
        {
            m_Time_inac = Time.time;
            status_scale_obj = true;
            Debug.Log("Значение переменной счетчика - " + count_added_points);
            switch (count_added_points + plus_1)
            {
                case 0:
                    halo_2.transform.position = btn3_2_0.transform.position;
                    break;
                case 1:
                    halo_2.transform.position = btn3_2_1.transform.position;
                    break;
                case 2:
                    halo_2.transform.position = btn3_2_2.transform.position;
                    break;
                case 3:
                    halo_2.transform.position = btn3_2_3.transform.position;
                    break;
                case 4:
                    halo_2.transform.position = btn3_2_4.transform.position;
                    break;
                case 5:
                    halo_2.transform.position = btn3_2_5.transform.position;
                    break;
                case 6:
                    halo_2.transform.position = btn3_2_6.transform.position;
                    break;
                case 7:
                    halo_2.transform.position = btn3_2_7.transform.position;
                    break;
                case 8:
                    halo_2.transform.position = btn3_2_8.transform.position;
                    break;
                case 9:
                    halo_2.transform.position = btn3_2_0.transform.position;
                    break;
            }

        }
    }

    /// <summary>
    /// Blinks halo_2 by flipping its active state at most once every 0.2 seconds while merc is
    /// true, with halo_ON choosing the direction. If halo_2 is missing, the flip is skipped but
    /// halo_ON still alternates.
    /// </summary>
    void Start_Scale_GameObject()
    {
        if (m_Time_inac1 + 0.2f < Time.time && merc==true)
        {
            m_Time_inac1 = Time.time;
            if (halo_ON == true)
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
