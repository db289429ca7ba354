/*
 * Lets other scripts draw straight lines between six fixed world points, one segment at a time.
 * Start_Point creates a LineRenderer on demand and puts both ends on the chosen start point.
 * Update moves the free end to the mouse while status_Update_set_point is true. Point_End fixes
 * the free end and releases the line. End position n reuses start position n + 1, so start 2 with
 * end 2 joins (-2.79, -0.1) to (-1.51, -0.43).
 */
using UnityEngine;
public class DrawLine2 : MonoBehaviour
{
 
    private LineRenderer line; 
    private Vector3 mousePos;
    public Material material;
    public int currLines = 0;
    public bool status_Update_set_point = false;
 
    public static DrawLine2 Instance { get; private set; }
 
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
		Liniya_2.Instance.status_lines_Visible = true;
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
		switch (start_position)
		{
		case 1:
			mousePos = new Vector3 (-3.65f, -0.24f, 0f);
			break;
		case 2:
			mousePos = new Vector3 (-2.79f, -0.1f, 0f);
			break;
		case 3:
			mousePos = new Vector3 (-1.51f, -0.43f, 0f);
			break;
		case 4:
			mousePos = new Vector3 (0f, 0f, 0f);
			break;
		case 5:
			mousePos = new Vector3 (1.89f, -0.37f, 0f);
			break;
		}
		mousePos.z = 0;
        line.SetPosition(0, mousePos);
        line.SetPosition(1, mousePos);

    }
 
    /// <summary>
    /// Needs a line from Start_Point. The converted cursor point gets z set to 0 so the free end
    /// stays in the same plane as the fixed points.
    /// </summary>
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
			    mousePos = new Vector3 (-2.79f, -0.1f, 0f);
			    break;
		    case 2:
			    mousePos = new Vector3 (-1.51f, -0.43f, 0f);
			    break;
		    case 3:
			    mousePos = new Vector3 (0f, 0f, 0f);
			    break;
		    case 4:
			    mousePos = new Vector3 (1.89f, -0.37f, 0f);
			    break;
		    case 5:
			    mousePos = new Vector3 (3.4f, -0.1f, 0f);
			    break;
		    }
		    mousePos.z = 0;
            line.SetPosition(1, mousePos);

            line = null;
            currLines += 1;
        }
    }
}
