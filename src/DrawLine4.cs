/*
 * Draws straight segments between nine fixed world points arranged as a closed loop. Start_Point
 * creates a LineRenderer on demand and places both ends on start point n. Update drags the free
 * end with the mouse while status_Update_set_point is true. Point_End snaps it to end point n and
 * releases the line. End n equals start n + 1 and end 9 equals start 1, so drawing 1 through 9 in
 * turn returns to the first point.
 */
using UnityEngine;
public class DrawLine4 : MonoBehaviour
{
 
    private LineRenderer line; 
    private Vector3 mousePos;
    public Material material;
    public int currLines = 0;
    public bool status_Update_set_point = false;
 
    public static DrawLine4 Instance { get; private set; }
 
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
		// Marks lines as visible on another script's Instance before the first segment appears;
		// that Instance must be set by then.
		Kraken_4.Instance.status_lines_Visible = true;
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
        // Values outside 1 to 9 match no case, so the line starts wherever mousePos last was, such
        // as the previous end point.
        switch (start_position)
		{
		case 1:
			mousePos = new Vector3 (-0.42f, 0.21f, 0f);
			break;
		case 2:
			mousePos = new Vector3 (-0.16f, 1.4f, 0f);
			break;
		case 3:
			mousePos = new Vector3 (1.22f, 1.03f, 0f);
			break;
		case 4:
			mousePos = new Vector3 (1.12f, 0.01f, 0f);
			break;
		case 5:
			mousePos = new Vector3 (2.2f, -0.75f, 0f);
			break;
		case 6:
			mousePos = new Vector3 (2.04f, -1.38f, 0f);
			break;
		case 7:
			mousePos = new Vector3 (0.41f, -1.24f, 0f);
			break;
		case 8:
			mousePos = new Vector3 (-1.23f, -1.36f, 0f);
			break;
		case 9:
			mousePos = new Vector3 (-1.84f, -0.62f, 0f);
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
			    mousePos = new Vector3 (-0.16f, 1.4f, 0f);
			    break;
		    case 2:
			    mousePos = new Vector3 (1.22f, 1.03f, 0f);
			    break;
		    case 3:
			    mousePos = new Vector3 (1.12f, 0.01f, 0f);
			    break;
		    case 4:
			    mousePos = new Vector3 (2.2f, -0.75f, 0f);
			    break;
		    case 5:
			    mousePos = new Vector3 (2.04f, -1.38f, 0f);
			    break;
		    case 6:
			    mousePos = new Vector3 (0.41f, -1.24f, 0f);
			    break;
		    case 7:
			    mousePos = new Vector3 (-1.23f, -1.36f, 0f);
			    break;
		    case 8:
			    mousePos = new Vector3 (-1.84f, -0.62f, 0f);
			    break;
		    case 9:
			    mousePos = new Vector3 (-0.42f, 0.21f, 0f);
			    break;
		    }
		    mousePos.z = 0;
            line.SetPosition(1, mousePos);

            line = null;
            // Counts finished segments; the next createLine names its object from this value,
            // giving Line0, Line1 and so on.
            currLines += 1;
        }
    }
}
