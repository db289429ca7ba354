/*
 * Plays the "Uncle" scene sound (argument 3) through Sounds_Controller_Spokki2 at start. It plays
 * it again whenever more than 15 seconds pass without a left mouse press. m_Time is static and so
 * shared by every instance.
 */
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Play_Sound : MonoBehaviour
{
    [SerializeField] private GameObject Sound_Controller;
    public static float m_Time = 0;
    // Start is called before the first frame update
    void Start()
    {
        m_Time = Time.time;
        Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Uncle", 3);

    }

    // Update is called once per frame
    void Update()
    {
      if(Input.GetMouseButtonDown(0))
         {
             m_Time = Time.time;
         }
       
        SleepOwl_On();

    }

    private void SleepOwl_On()
    {
        // Example: a click at t=10 delays the replay until t passes 25; without clicks it then
        // repeats every 15 seconds.
        if (m_Time + 15 < Time.time)
        {
            m_Time = Time.time;
            Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Uncle", 3);

        }
    }
}
