/*
 * Blinks the scene controller's halo_2 on and off every 0.2 seconds while enabled, reaching it
 * through MamaDgosiRoom_Controller.Instance. Start_Merc arms the blinking from Update. Stop_Merc
 * disarms it and hides the halo, whatever phase it was in. This class keeps its own halo_ON phase,
 * separate from the controller's.
 */
using UnityEngine;

public class Mercanie_halo_2 : MonoBehaviour
{
    public static Mercanie_halo_2 Instance { get; private set; }
    float m_Time_inac1;
    bool status_scale_halo;
    bool halo_ON = true;

    /// <summary>
    /// Stored in Awake so other scripts can call Start_Merc and Stop_Merc through Instance.
    /// </summary>
    public void Awake()
    {
        Instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        if (status_scale_halo)
        {
            Start_Scale_GameObject();
        }
    }

    public void Start_Merc()
    {
        status_scale_halo = true;
    }

    public void Stop_Merc()
    {
        status_scale_halo = false;
        MamaDgosiRoom_Controller.Instance.halo_2.SetActive(false);
    }

    void Start_Scale_GameObject()
    {

        // The first toggle happens on the first frame after Start_Merc, because m_Time_inac1
        // starts at 0.
        if (m_Time_inac1 + 0.2f < Time.time)
        {
            m_Time_inac1 = Time.time;
            if (halo_ON)
            {
                if (MamaDgosiRoom_Controller.Instance.halo_2 != null)
                {
                    MamaDgosiRoom_Controller.Instance.halo_2.SetActive(true);
                }
                halo_ON = false;
            }
            else
            {
                if (MamaDgosiRoom_Controller.Instance.halo_2 != null)
                {
                    MamaDgosiRoom_Controller.Instance.halo_2.SetActive(false);
                }
                halo_ON = true;
            }
        }
    }

}
