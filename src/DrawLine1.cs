/*
 * Draws two-point lines between fixed world positions for other scripts. Start_Point makes a
 * LineRenderer when none is in progress and puts both ends on a numbered start point. While
 * status_Update_set_point is true, Update drags the second end to the mouse. Point_End snaps that
 * end to a numbered target and drops the reference, so the next Start_Point builds a new line. End
 * n equals start n + 1, so start 1 with end 1 joins the first two of six points.
 */
using UnityEngine;
public class DrawLine1 : MonoBehaviour
{
 
    private LineRenderer line; 
    private Vector3 mousePos;
    public Material material;
    public int currLines = 0;
    public bool status_Update_set_point = false;
 
    public static DrawLine1 Instance { get; private set; }
 
    public void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        if (status_Update_set_point == true) 
        {
            Point_Muve ();
        }
    }
    public void createLine()
    {
		PapaLeoMiniRoom_Controller.Instance.status_lines_Visible = true;
        line = new GameObject("Line" + currLines).AddComponent<LineRenderer>();// creates and adds a line component

        line.material = material;
        line.SetVertexCount(2);
        line.SetWidth(0.15f, 0.15f);

        line.useWorldSpace = true;
    }
     
    public void Start_Point(int start_position)
    {
        if (line == null)
        {
            createLine();
        }
		// Values outside 1 to 5 match no case, leaving mousePos at whatever it last held.
		switch (start_position)
		{
		case 1:
			mousePos = new Vector3 (-3.62f, -1.33f, 0f);
			break;
		case 2:
			mousePos = new Vector3 (-2.32f, -1.11f, 0f);
			break;
		case 3:
			mousePos = new Vector3 (-0.76f, -1.45f, 0f);
			break;
		case 4:
			mousePos = new Vector3 (0.9f, -1.1f, 0f);
			break;
		case 5:
			mousePos = new Vector3 (2.6f, -1.44f, 0f);
			break;
		}
		mousePos.z = 0;
        line.SetPosition(0, mousePos);
        line.SetPosition(1, mousePos);

    }
 
    public void Point_Muve()
    {
        mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mousePos.z = 0;
        line.SetPosition(1, mousePos); 
    }  

    public void Point_End(int end_position)
    {
        if (line)
        {
            switch (end_position)
		    {
		    case 1:
			    mousePos = new Vector3 (-2.32f, -1.11f, 0f);
			    break;
		    case 2:
			    mousePos = new Vector3 (-0.76f, -1.45f, 0f);
			    break;
		    case 3:
			    mousePos = new Vector3 (0.9f, -1.1f, 0f);
			    break;
		    case 4:
			    mousePos = new Vector3 (2.6f, -1.44f, 0f);
			    break;
		    case 5:
			    mousePos = new Vector3 (3.59f, -1.17f, 0f);
			    break;
		    }
		    mousePos.z = 0;
            line.SetPosition(1, mousePos);

            // Clearing the reference ends this line; its GameObject is not destroyed here, and
            // currLines gives the next one a fresh name.
            line = null;
            currLines += 1;
        }
    }
}
