/*
 * Lets a coin be dragged with the mouse and glide back when released. A press plays one of two
 * pickup sounds and, while statusMove is true, saves the coin's place, resets rotation and scale
 * and draws it on top. Dragging eases it toward the cursor and blinks halo2 on
 * DgimRoom_Controller, and release starts the glide in Update, which restores layer and scale on
 * arrival.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Drag_Coins : MonoBehaviour
{
    Vector3 newVec;

    /// <summary>
    /// Passed to MoveTowards as the distance per frame, so the return speed depends on frame rate.
    /// </summary>
    public float Speed_Move_Photo_Back;

    Transform transDefault;

    float pos_X;
    float pos_Y;
    float pos_Z;
    float rot_X;
    float rot_Y;
    float rot_Z;

    bool status_Move_Back = false;

    Vector3 default_Scale;

    public bool statusMove = true;

    float m_Time_inac1;
    bool status_scale_halo = false;


    bool halo_ON = true;
    // Start is called before the first frame update
    void Start()
    {

        
        
    
    }

    // Update is called once per frame
    void Update()
    {
        if (status_Move_Back)
        {

            Move_Photo_Back();

        }

        //Если статус активный - запускаем масштабирование игровых объектов
        if (status_scale_halo)
        {
            Start_Scale_GameObject();
        }
    }

    void OnMouseDown()
    {

        // The integer overload excludes the upper bound, so only 1 or 2 come out, each picking one
        // sound.
        switch (Random.Range(1, 3))
        {

            case 1:

                AudioController.PlaySound("j_take_coins");

                break;

            case 2:

                AudioController.PlaySound("j_take_coins2");

                break;


        }

        if (statusMove)
        {
            // Scale, position and rotation are saved on every press that is not made during the
            // glide back, so the return target is the last pickup spot, not the scene start.
            if (!status_Move_Back)
            {
                default_Scale = gameObject.transform.localScale;


                pos_X = transform.position.x;
                pos_Y = transform.position.y;
                pos_Z = transform.position.z;


                rot_X = transform.rotation.eulerAngles.x;
                rot_Y = transform.rotation.eulerAngles.y;
                rot_Z = transform.rotation.eulerAngles.z;
            }
            status_Move_Back = false;

            // Rotation and scale are reset so the coin is carried upright at unit size; both are
            // restored on arrival.
            transform.rotation = Quaternion.identity;
            transform.localScale = new Vector3(1f, 1f, 1f);
            gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "kraken";
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;

            StartCoroutine(Start_Point(true));




        }




    }

    void OnMouseUp()
    {
        status_scale_halo = false;
        // halo2 is hidden on release so the blink cannot stay on.
        DgimRoom_Controller.Instance.halo2.SetActive(false);

        if (statusMove)
        {
            status_Move_Back = true;

        }


    }
    void OnMouseDrag()
    {

        status_scale_halo = true;


        if (statusMove)
        {
            Vector3 vecMousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Moves 10% of the remaining gap each frame, e.g. 1 unit away becomes 0.9 after one
            // frame; z is held at 0.
            newVec = Vector3.Lerp(transform.position, new Vector3(vecMousePos.x, vecMousePos.y, 0f), 0.1f);
            transform.position = newVec;

        }

    }

    IEnumerator Start_Point(bool stat)
    {

        yield return new WaitForSeconds(0.5f);


    }


    void Move_Photo_Back()
    {

        transform.position = Vector3.MoveTowards(transform.position, new Vector3(pos_X, pos_Y, pos_Z), Speed_Move_Photo_Back);

        // Exact equality holds because MoveTowards returns the target itself once it is within one
        // step.
        if (transform.position == new Vector3(pos_X, pos_Y, pos_Z))
        {

            Debug.Log("Вернулся на место");

            status_Move_Back = false;

            // Rotate is applied to the identity rotation set on press, so the saved angles are
            // restored.
            transform.Rotate(rot_X, rot_Y, rot_Z);
        
            gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 4;

            transform.localScale = default_Scale;

        }

    }

    //Вызов масштабирования объектов
    void Start_Scale_GameObject()
    {
        // Toggles halo2 every 0.2 s while the coin is being dragged.
        if (m_Time_inac1 + 0.2f < Time.time)
        {
            m_Time_inac1 = Time.time;

            if (halo_ON)
            {
                if (DgimRoom_Controller.Instance.halo2 != null)
                {
                    DgimRoom_Controller.Instance.halo2.SetActive(true);
                }


                halo_ON = false;
            }
            else
            {
                if (DgimRoom_Controller.Instance.halo2 != null)
                {
                    DgimRoom_Controller.Instance.halo2.SetActive(false);

                }


                halo_ON = true;
            }



        }

    }
}
