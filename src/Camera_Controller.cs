/*
 * Slides the camera sideways every frame while a direction is selected, and stops once a marker
 * object is rendered. rightOrLeft picks the side: 1 moves by speedMoveCamR until planetRope's
 * renderer is visible, 2 moves by speedMoveCamL until planetRope1's renderer is visible, and any
 * other value leaves the camera still. Awake publishes the component as Instance.
 */
using UnityEngine;

public class Camera_Controller : MonoBehaviour
{
    //********************** Button ***********************************
    [SerializeField] public GameObject planetRope;
    [SerializeField] public GameObject planetRope1;

    //********************** Global Param***********************************
    public float speedMoveCamR;
    public float speedMoveCamL;

    /// <summary>
    /// Only the values 1 and 2 move the camera; 0, the default, keeps it still.
    /// </summary>
    public int rightOrLeft = 0;
    public bool status_Move = false;

    bool step_Mo = false;
    /***********************************************************/
    public static Camera_Controller Instance { get; private set; }

    public void Awake()
    {
        Instance = this;
    }


    // Start is called before the first frame update
    void Start()
    {


    }
    /*********************************** Начало движения **************************************/
    void Start_Move_Camera()
    {
        if(rightOrLeft == 1)
        {
            if (planetRope.GetComponent<Renderer>().isVisible == false)
            {
                // The speed is scaled by Time.deltaTime, so it is in units per second. The speed's
                // own sign sets the direction, because neither branch flips it.
                transform.position += new Vector3(speedMoveCamR * Time.deltaTime, 0, 0);
            }
        }
        else if(rightOrLeft == 2)
        {
            if (planetRope1.GetComponent<Renderer>().isVisible == false)
            {
                transform.position += new Vector3(speedMoveCamL * Time.deltaTime, 0, 0);
            }
        }
    }
    //****************************************************

    void Update()
    {
        Start_Move_Camera();
    }

}
