using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Counts photos dropped on the album; after 10 the AlrolioRoom controller plays its joy animation.
/// </summary>
public class Albom_Controller : MonoBehaviour

{
    [SerializeField]
    public GameObject[] photos;

    //счетчик для закрытия книги
    int countAddedPhoto_To_Albom;

    public bool statusColl = true;

    void Start()
    {
        float c = 2.74f;

        Debug.Log("Счет равен  - " + c);

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {

        // Assumes photos holds at least 10 entries; fewer throws an index error.
        for (int t = 0; t < 10; t++)
        {
            if (coll.gameObject.name == photos[t].name)
            {
                AudioController.PlaySound("hp_album_correct");

                photos[t].SetActive(false);
                countAddedPhoto_To_Albom++;

                if (countAddedPhoto_To_Albom == 10)
                {

                    AlrolioRoom_Controller.Instance.Start_Anim_AlrolioJoy();

                }

                //оставляем код на удаление полностью собраных элементов
                if (AlrolioRoom_Controller.Instance.Mas_All_Photos[t].name == coll.gameObject.name)
                {
                    // The name is cleared so a later match against this slot fails.
                    AlrolioRoom_Controller.Instance.Mas_All_Photos[t].name = null;
                }
                break;

            }

        }
        
    }






}
