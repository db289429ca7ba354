/*
 * Shows a hint hand once when the timer runs out. Start_timer(true) starts an 8-second timer. When
 * it expires, the hand is shown if Status_Start_Scene.status_Level and Stat_GAME.show_hand are
 * both true. Start_timer(false) hides the hand, re-arms show_hand and stops the timer. m_Time is
 * static and shared.
 */
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Start_hand_anim : MonoBehaviour
{
    [SerializeField] private GameObject Hand;
   
    public bool stat_show_hand;

    public static float m_Time = 0;
    // Start is called before the first frame update
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
        if (stat_show_hand) { ExitSleep(); }
        
    }


    private void ExitSleep()
    {
        // Example: Start_timer(true) at t=20 makes the check pass once t exceeds 28, and it is
        // retried every 8 seconds after that.
        if (m_Time + 8 < Time.time)
        {
            m_Time = Time.time;
            Debug.Log("Работает СЛИИП-----***");
            if (Status_Start_Scene.Inst.status_Level && Stat_GAME.Inst.show_hand)
            {
                // Clearing the shared flag keeps the hand from being shown again until
                // Start_timer(false) resets it.
                Stat_GAME.Inst.show_hand = false;
                Hand.SetActive(true);

            }
    
        }
     

       
    }

    public void Start_timer(bool stat)
    {
        if (stat)
        {
            m_Time = Time.time;
            stat_show_hand = true;
        }
        else
        {
            Hand.SetActive(false);
            Stat_GAME.Inst.show_hand = true;
            m_Time = Time.time;
            stat_show_hand = false;
       
        }
      
    }
    
}
