/*
 * Draws straight lines between sixteen fixed world points. Start_Point creates a LineRenderer if
 * none is current and pins both ends to a numbered point; while status_Update_set_point is true,
 * Update makes the free end follow the mouse; Point_End snaps that end to a point and releases the
 * line so the next Start_Point makes a new one. Instance holds the last component to run Awake.
 */
using UnityEngine;

public class DrawLine_PaintDed : MonoBehaviour {

    private LineRenderer line;
    private Vector3 mousePos;
    public Material material;
    public int currLines;

    public static  DrawLine_PaintDed Instance {get;private set;}

    public bool status_Update_set_point;

     public void Awake()
     {
          Instance = this;
     }
    void Update () {

       if(status_Update_set_point)
       {
        Point_Muve();
       }


    }

    public void createLine()
    {
        Liniya.Instance.status_lines_Visible=true;

        // currLines rises with each Point_End, so lines get distinct names such as Line0, Line1.
        line = new GameObject("Line"+currLines).AddComponent<LineRenderer>();



            line.material = material;
            // Index 0 is the fixed start and index 1 the moving, then final, end.
            line.SetVertexCount(2);
            line.SetWidth(0.15f, 0.15f);
            line.useWorldSpace = true;


    }
        public void Start_Point(int start_position){
        if (line == null)
        {
        createLine();
        }

        // A number outside 1 to 16 matches no case and leaves mousePos at its previous value.
        switch(start_position){

            case 1:
            mousePos = new Vector3(-1.11f,-0.31f,0);
            break;

            case 2:
            mousePos = new Vector3(-2.2f,0.018f,0);
            break;

            case 3:
            mousePos = new Vector3(-1.226f,0.75f,0);
            break;

            case 4:
            mousePos = new Vector3(-1.432f,1.54f,0);
            break;

            case 5:
            mousePos = new Vector3(-0.545f,1.43f,0);
            break;

            case 6:
            mousePos = new Vector3(-0.4f,2.37f,0);
            break;

            case 7:
            mousePos = new Vector3(0.452f,1.65f,0);
            break;

            case 8:
            mousePos = new Vector3(1.34f,2.01f,0);
            break;

            case 9:
            mousePos = new Vector3(1.254f,1.13f,0);
            break;

            case 10:
            mousePos = new Vector3(2.352f,0.81f,0);
            break;

            case 11:
            mousePos = new Vector3(1.447f,0.15f,0);
            break;

            case 12:
            mousePos = new Vector3(1.79f,-0.86f,0);
            break;

            case 13:
            mousePos = new Vector3(0.782f,-0.55f,0);
            break;

            case 14:
            mousePos = new Vector3(0.505f,-1.223f,0);
            break;

            case 15:
            mousePos = new Vector3(-0.127f,-0.717f,0);
            break;

            case 16:
            mousePos = new Vector3(-1.07f,-1.29f,0);
            break;


        }
        // Keeps the start on the z = 0 plane even when no case matched and mousePos is carried
        // over.
        mousePos.z = 0;
        line.SetPosition (0, mousePos);
        line.SetPosition (1, mousePos);
    }

    public void Point_Muve(){

    // Runs each frame from Update and needs a current line, so status_Update_set_point should be
    // true only between Start_Point and Point_End, which sets line to null.
    mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    mousePos.z = 0;
    line.SetPosition (1, mousePos);


    }

        public void Point_End(int end_position){

        // With no current line the call does nothing and currLines stays the same.
        if (line){

          // The end table is the start table shifted by one: end k is start point k+1 and 16 wraps
          // to point 1, so Start_Point(3) at (-1.226, 0.75) then Point_End(3) reaches (-1.432,
          // 1.54).
          switch(end_position){

            case 1:
            mousePos = new Vector3(-2.2f,0.018f,0);
            break;

            case 2:
            mousePos = new Vector3(-1.226f,0.75f,0);
            break;

            case 3:
            mousePos = new Vector3(-1.432f,1.54f,0);
            break;

            case 4:
            mousePos = new Vector3(-0.545f,1.43f,0);
            break;

            case 5:
            mousePos = new Vector3(-0.4f,2.37f,0);
            break;

            case 6:
            mousePos = new Vector3(0.452f,1.65f,0);
            break;

            case 7:
            mousePos = new Vector3(1.34f,2.01f,0);
            break;

            case 8:
            mousePos = new Vector3(1.254f,1.13f,0);
            break;

            case 9:
            mousePos = new Vector3(2.352f,0.81f,0);
            break;

            case 10:
            mousePos = new Vector3(1.447f,0.15f,0);
            break;

            case 11:
            mousePos = new Vector3(1.79f,-0.86f,0);
            break;

            case 12:
            mousePos = new Vector3(0.782f,-0.55f,0);
            break;

            case 13:
            mousePos = new Vector3(0.505f,-1.223f,0);
            break;

            case 14:
            mousePos = new Vector3(-0.127f,-0.717f,0);
            break;

            case 15:
            mousePos = new Vector3(-1.07f,-1.29f,0);
            break;

            case 16:
            mousePos = new Vector3(-1.11f,-0.31f,0);
            break;


        }
        mousePos.z = 0;
        line.SetPosition (1, mousePos);
        // Dropping the reference leaves the finished line in the scene and makes the next
        // Start_Point create a fresh one.
        line= null;
        currLines++;




    }


    }






}
