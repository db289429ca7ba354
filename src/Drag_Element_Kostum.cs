/*
 * Lets a costume piece be dragged and glide back to the place it had at Start. It mirrors the coin
 * dragging but keeps its scale, uses halo4 as the blinking halo and returns to sorting order 0.
 * For kostyum2 it also clears DgimRoom_Controller's status_opened_dor on press and drag and sets
 * it on release, which holds door3 open while the piece is carried.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Drag_Element_Kostum : MonoBehaviour
{
    Vector3 newVec;

    public float Speed_Move_Photo_Back;

    Transform transDefault;

    float pos_X;
    float pos_Y;
    float pos_Z;
    float rot_X;
    float rot_Y;
    float rot_Z;

    bool status_Move_Back = false;

    public bool statusMove = true;

    float m_Time_inac1;
    bool status_scale_halo = false;

    bool halo_ON = true;
    // Start is called before the first frame update
    void Start()
    {
        // The return point is captured once here, so every release glides back to the scene start
        // position.
        pos_X = transform.position.x;
        pos_Y = transform.position.y;
        pos_Z = transform.position.z;

        rot_X = transform.rotation.eulerAngles.x;
        rot_Y = transform.rotation.eulerAngles.y;
        rot_Z = transform.rotation.eulerAngles.z;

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

        AudioController.PlaySound("j_correct_items");

        if (statusMove)
        {
            status_Move_Back = false;

            // Marks the costume as held so CloseDors(3) keeps door3 open.
            if (gameObject.name == "kostyum2")
            {
                DgimRoom_Controller.Instance.status_opened_dor = false;
            }

            transform.rotation = Quaternion.identity;

            gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "kraken";
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;

        }




    }

    void OnMouseUp()
    {
        status_scale_halo = false;
        DgimRoom_Controller.Instance.halo4.SetActive(false);

        if (statusMove)
        {
            status_Move_Back = true;

            // Release allows door3 to close on its next recheck.
            if (gameObject.name == "kostyum2")
            {
                DgimRoom_Controller.Instance.status_opened_dor = true;
            }
        }


    }
    void OnMouseDrag()
    {
        status_scale_halo = true;

        if (statusMove)
        {
            Vector3 vecMousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            newVec = Vector3.Lerp(transform.position, new Vector3(vecMousePos.x, vecMousePos.y, 0f), 0.1f);
            transform.position = newVec;

            // Set again each drag frame, so the door stays held for the whole drag.
            if (gameObject.name == "kostyum2")
            {
                DgimRoom_Controller.Instance.status_opened_dor = false;
            }

        }

    }

    IEnumerator Start_Point(bool stat)
    {

        yield return new WaitForSeconds(0.5f);


    }


    void Move_Photo_Back()
    {

        // Speed is per frame, and exact equality works because MoveTowards lands on the target.
        transform.position = Vector3.MoveTowards(transform.position, new Vector3(pos_X, pos_Y, pos_Z), Speed_Move_Photo_Back);

        if (transform.position == new Vector3(pos_X, pos_Y, pos_Z))
        {

            Debug.Log("Вернулся на место");

            status_Move_Back = false;

            // Rotation was set to identity on press, so Rotate restores the angles saved in Start.
            transform.Rotate(rot_X, rot_Y, rot_Z);

            gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 0;

        }

    }


    //Вызов масштабирования объектов
    void Start_Scale_GameObject()
    {
        // Toggles halo4 every 0.2 s while the piece is being dragged.
        if (m_Time_inac1 + 0.2f < Time.time)
        {
            m_Time_inac1 = Time.time;

            if (halo_ON)
            {
                if (DgimRoom_Controller.Instance.halo4 != null)
                {
                    DgimRoom_Controller.Instance.halo4.SetActive(true);
                }


                halo_ON = false;
            }
            else
            {
                if (DgimRoom_Controller.Instance.halo4 != null)
                {
                    DgimRoom_Controller.Instance.halo4.SetActive(false);

                }


                halo_ON = true;
            }



        }

    }
}
