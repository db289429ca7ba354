/*
 * Draws straight segments between six fixed world points, one per Start_Point and Point_End pair.
 * Start_Point makes a LineRenderer only when none is pending, so repeated calls before Point_End
 * move the same line rather than adding one. While status_Update_set_point is true, Update keeps
 * the free end on the mouse. Point_End n lands on start point n + 1; end 5 is the only point with
 * no matching start.
 */
using UnityEngine;
public class DrawLine3 : MonoBehaviour
{
 
    private LineRenderer line; 
    private Vector3 mousePos;
    public Material material;
    public int currLines = 0;
    public bool status_Update_set_point = false;
 
    public static DrawLine3 Instance { get; private set; }
 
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
		Liniya_3.Instance.status_lines_Visible = true;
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
			mousePos = new Vector3 (-0.4923498f, -0.003858f, 0f);
			break;
		case 2:
			mousePos = new Vector3 (-1.07f, 0.6f, 0f);
			break;
		case 3:
			mousePos = new Vector3 (-0.45f, 1.31f, 0f);
			break;
		case 4:
			mousePos = new Vector3 (-0.29f, 1.9f, 0f);
			break;
		case 5:
			mousePos = new Vector3 (0.48f, 2f, 0f);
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
        // Unity's object test is false when line is null, so Point_End without a pending line does
        // nothing and currLines is not advanced.
        if (line)
        {
            switch (end_position)
		    {
		    case 1:
			    mousePos = new Vector3 (-1.07f, 0.6f, 0f);
			    break;
		    case 2:
			    mousePos = new Vector3 (-0.45f, 1.31f, 0f);
			    break;
		    case 3:
			    mousePos = new Vector3 (-0.29f, 1.9f, 0f);
			    break;
		    case 4:
			    mousePos = new Vector3 (0.48f, 2f, 0f);
			    break;
		    case 5:
			    mousePos = new Vector3 (0.67f, 1.4f, 0f);
			    break;
		    }
		    mousePos.z = 0;
            line.SetPosition(1, mousePos);

            // Point_End leaves status_Update_set_point as it is; the caller has to clear it,
            // because Point_Muve needs a line and there is none now.
            line = null;
            currLines += 1;
        }
    }
}
