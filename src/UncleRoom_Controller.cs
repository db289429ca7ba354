/*
 * Runs the uncle's room scene. Start reads the shared Status_ADDED_Gears flags to pick the
 * broken-mechanism opening or, when status_Level is set, the repaired one, each with its own sound
 * chain and animation coroutine. Update handles clicks on the parrot and the mechanism, triggers a
 * parrot attack and a random voice line every few seconds, pulses an object after eight idle
 * seconds and blinks halo_2 on request. Exit_on_Scene waits for status_Parrot before the departure
 * sequence; Exit_Level clears the progress and leaves at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UncleRoom_Controller : MonoBehaviour
{
	
	[SerializeField]
	public GameObject racconUnkle;
	[SerializeField]
	public GameObject mehanizm;
	[SerializeField]
	public GameObject parrot;
	[SerializeField]
	public GameObject parrotTrypka1;
	[SerializeField]
	public GameObject parrotKletka;
	[SerializeField]
	public GameObject parrotTryapka2;
	[SerializeField]
	public GameObject kraken;
	[SerializeField]
	public GameObject btbPlatformUncle;
	[SerializeField]
	public GameObject btbPlatformUncleClone;
	[SerializeField]
	public GameObject dark;

	[SerializeField] 
	public GameObject Sound_Controller;
	
	private RaycastHit2D hit;

	 /// <summary>
	 /// Static, so the timer for the periodic parrot attack is shared by every instance and keeps
	 /// its value across scene loads.
	 /// </summary>
	 public static float m_Time = 0f;
	private bool Move_Uncle = false;

	private bool Exit = false;

	private bool off_parrot = true;

	/// <summary>
	/// Time of the last click; If_inactivity compares it against an eight-second idle limit.
	/// </summary>
	private float m_Time_inac = 0;
	
	[SerializeField] 
	public GameObject halo_2;

	private float m_Time_inac1 = 0;
	
	/// <summary>
	/// a and b hold the direction of the pulse in Start_Scale_GameObject: a set means growing, b
	/// set means shrinking.
	/// </summary>
	private bool b = false;
	
	private bool status_scale_obj = false;
	
	private bool a = true;
	
	/// <summary>
	/// Must be set together with status_scale_obj for the pulse to run; any click clears both.
	/// </summary>
	private bool coin_merc = false;
	
	private bool halo_ON = true;
	
	private GameObject object_for_scale = null;

	private bool aaa = false;

	public static UncleRoom_Controller Instance { get; private set; }

	public void Awake() {
		// Each new controller overwrites Instance, so it points at the one awakened last.
		Instance = this;
	}
	
	
	private void Start()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
			
		// Repaired path: parrotTrypka1 becomes clickable, the mechanism collider is turned off so
		// it no longer opens the mini-game, and sound chain 4→5 starts after 2 s.
		if (Status_ADDED_Gears.Inst.status_Level)
		{
			AudioController.PlaySound("ur_loop_meh_broken");
			AudioController.Get_residue_track("ur_loop_meh_broken", true);
			parrotTrypka1.GetComponent<Collider2D>().enabled = true;
			Start_oll_sounds_way(4, 2f);

			// With the parrot flag set as well, parrotTrypka1 is hidden, parrotTryapka2 shown, and
			// the parrot stops animating and taking clicks.
			if (Status_ADDED_Gears.Inst.status_Parrot)
			{
				parrotTrypka1.SetActive(false);
				parrot.GetComponent<Animator>().enabled = false;
				parrot.GetComponent<Collider2D>().enabled = false;
				parrotTryapka2.SetActive(true);
			}
			
			mehanizm.GetComponent<Collider2D>().enabled = false;
			StartCoroutine(Start_Animation_Click_After());
		}
		else
		{
			AudioController.PlaySound("ur_loop_meh_broken");
			AudioController.Get_residue_track("ur_loop_meh_broken", true);
			Start_oll_sounds_way(1, 1f);
			StartCoroutine(Start_Animation_Click());
		}

		// Starts the idle timer at scene start, so the first pulse comes eight seconds in.
		m_Time_inac = Time.time;
	}


	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			m_Time_inac = Time.time;
			
			status_scale_obj = false;
			coin_merc = false;
			
			// A zero-direction ray returns only the collider under the pointer itself.
			hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			
			if (hit.collider != null)
			{
				// Targets are matched by GameObject name, so renaming the parrot or the mechanism
				// in the scene stops its click from working.
				switch (hit.collider.gameObject.name)
				{
					case "parrot":
						parrot.GetComponent<Animator>().SetInteger("attack_parrot", 1);
						StartCoroutine(Stop_Animation_Attack());
						break;

					case "mehanizm":
						AudioController.Get_residue_track("ur_loop_meh_broken", false);
						AudioController.EnableMusic(false);
						SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.UncleMiniGame);
						break;
				}
			}
		}


		if (m_Time + UnityEngine.Random.Range(3,4) < Time.time)
		{
			Debug.Log("Статус прибавленого времени  = "+ m_Time);
			m_Time = Time.time;
			Random_Animation_Attack();
			
			if (!Status_ADDED_Gears.Inst.status_Parrot)
			{
				Start_oll_sounds_way(UnityEngine.Random.Range(7,10), 0);
			}
			
		}


		
		if (Move_Uncle)
		{
			// Translate works in local space; after the 180° turn in Exit_on_Scene local right is
			// world left, so x falls by 2 per second until it reaches -10.
			if (racconUnkle.transform.position.x > -10f)
			{
				racconUnkle.transform.Translate(Vector3.right * 2 * Time.deltaTime);
			}
		}
		
		// Exit is set when Exit_on_Scene ran before the parrot flag was set; restarting it here
		// polls the flag once per frame until it becomes true.
		if (Exit)
		{
			Exit = false;
			StartCoroutine(Exit_on_Scene());
		}

		If_inactivity();

		if (status_scale_obj)
		{
			Start_Scale_GameObject();
		}
		
		if (aaa)
		{
			Action_Hallo();
		}
		
		
	}

	IEnumerator Start_Animation_Click()
	{
		yield return new WaitForSeconds(3f);
		racconUnkle.GetComponent<Animator>().SetInteger("status_raccoon", 1);
		yield return new WaitForSeconds(1f);
		mehanizm.GetComponent<Animator>().enabled = true;

	}

	IEnumerator Stop_Animation_Attack()
	{
		yield return new WaitForSeconds(0.5f);
		parrot.GetComponent<Animator>().SetInteger("attack_parrot", 0);
	}

	IEnumerator Off_Anim_Happy()
	{
		yield return new WaitForSeconds(0.3f);
		racconUnkle.GetComponent<Animator>().SetInteger("status_raccoon", 0);
	}

	/// <summary>
	/// Repaired opening: about 2 s of raccoon animation with the good loop, then the kraken and
	/// mechanism animate and Exit_on_Scene begins waiting for the parrot flag.
	/// </summary>
	IEnumerator Start_Animation_Click_After()
	{
		yield return new WaitForSeconds(1f);
		racconUnkle.GetComponent<Animator>().SetInteger("status_raccoon", 1);
		AudioController.PlaySound("ur_loop_meh_good");
		AudioController.Get_residue_track("ur_loop_meh_good", true);
		yield return new WaitForSeconds(1f);
		racconUnkle.GetComponent<Animator>().SetInteger("status_raccoon", 2);
		StartCoroutine(Off_Anim_Happy());
		kraken.GetComponent<Animator>().SetInteger("kraken_status", 1);
		mehanizm.GetComponent<Animator>().enabled = true;
		mehanizm.GetComponent<Animator>().SetInteger("status_mehanizm", 1);
		StartCoroutine(Exit_on_Scene());

	}

	private void Random_Animation_Attack()
	{
		parrot.GetComponent<Animator>().SetInteger("attack_parrot", 1);
		StartCoroutine(Stop_Animation_Attack());
	}

	/// <summary>
	/// Departure sequence of about 10.5 s in total (5 + 1.5 + 1 + 3); status_Scenes_all[9] is
	/// cleared at its start, before any wait.
	/// </summary>
	IEnumerator Exit_on_Scene()
	{
		if (Status_ADDED_Gears.Inst.status_Parrot)
		{
			Status_Start_Scene.Inst.status_Scenes_all[9] = false;
			yield return new WaitForSeconds(5f);
			btbPlatformUncle.GetComponent<SpriteRenderer>().enabled = false;
			// A child named mehanBtn must exist under btbPlatformUncle, or Find returns null,
			// GetComponent throws and the coroutine ends here.
			btbPlatformUncle.transform.Find("mehanBtn").GetComponent<SpriteRenderer>().enabled = false;
			btbPlatformUncleClone.SetActive(true);
			racconUnkle.GetComponent<Animator>().SetInteger("status_raccoon", 3);
			yield return new WaitForSeconds(1.5f);
			racconUnkle.transform.rotation = Quaternion.Euler(0,180,0);
			Move_Uncle = true;
			yield return new WaitForSeconds(1f);
			dark.GetComponent<Animator>().enabled = true;
			Start_oll_sounds_way(6, 0);

			yield return new WaitForSeconds(3f);

			// Stops the loops Start began: the broken one, and with status_Level set the good one
			// as well.
			if (!Status_ADDED_Gears.Inst.status_Level)
			{
				AudioController.Get_residue_track("ur_loop_meh_broken", false);
			}
              
            if (Status_ADDED_Gears.Inst.status_Level)
            {
	            AudioController.Get_residue_track("ur_loop_meh_good", false);
	            AudioController.Get_residue_track("ur_loop_meh_broken", false);
            }

            AudioController.EnableMusic(false);
            SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen);
            
		}
		else
		{
			Exit = true;
		}
		
	}

	public void RacconHeppy()
	{
		// Raccoon state 2 is reset to 0 after 0.3 s by Off_Anim_Happy.
		racconUnkle.GetComponent<Animator>().SetInteger("status_raccoon", 2);
		StartCoroutine(Off_Anim_Happy());
	}

	public void Exit_Level()
	{
		AudioController.EnableMusic(false);
		ButtonClickSound.Instance.PlaySound();
		
		// The good loop plays only while the mechanism is repaired, so it is stopped before the
		// progress is cleared; the broken loop, which Start begins either way, is stopped after.
		if (Status_ADDED_Gears.Inst.status_Level)
		{
			AudioController.Get_residue_track("ur_loop_meh_good", false);
		}

		// Clears the level and parrot flags and the five mas_added slots, so the next visit starts
		// with the broken opening.
		Status_ADDED_Gears.Inst.status_Level = false;
		Status_ADDED_Gears.Inst.status_Parrot = false;
		Status_ADDED_Gears.Inst.mas_added[0] = 0;
		Status_ADDED_Gears.Inst.mas_added[1] = 0;
		Status_ADDED_Gears.Inst.mas_added[2] = 0;
		Status_ADDED_Gears.Inst.mas_added[3] = 0;
		Status_ADDED_Gears.Inst.mas_added[4] = 0;
		
		if (!Status_ADDED_Gears.Inst.status_Level)
		{
			AudioController.Get_residue_track("ur_loop_meh_broken", false);
		}

		SceneLoader.Instance.SwitchToScene(SceneLoader.Scenes.StartScreen);

	}
	
	
	public void Start_oll_sounds_way (int nom_call_soun, float time)
	{
		StartCoroutine(Start_oll_sounds( nom_call_soun,  time));
	}

	private IEnumerator Start_oll_sounds(int nom_call_soun, float time)
	{
		// Each case waits time seconds and plays the matching Uncle sound; 1 and 4 chain into 2
		// and 5 after the delay Get_residue_track returns, and those two repeat every 10 s until
		// the object is destroyed.
		switch (nom_call_soun)
		{
			case 1:
				yield return new WaitForSeconds(time);
				Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Uncle", 1);
				StartCoroutine(Start_oll_sounds(2, Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().Get_residue_track()));
				
				yield return new WaitForSeconds(2.5f);	
				AudioController.PlaySound("ur_broken");
				
				break;
			
			case 2:
				yield return new WaitForSeconds(time);
				Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Uncle", 2);
				while (true)
				{
					yield return new WaitForSeconds(10f);
					Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Uncle", 2);

				}
				
			case 3:
				yield return new WaitForSeconds(time);
				Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Uncle", 3);

				break;
			
			case 4:
				yield return new WaitForSeconds(time);
				Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Uncle", 4);
				StartCoroutine(Start_oll_sounds(5, Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().Get_residue_track()));
				
				break;
			
			case 5:
				yield return new WaitForSeconds(time);
				Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Uncle", 5);
				while (true)
				{
					yield return new WaitForSeconds(10f);
					if (!Status_ADDED_Gears.Inst.status_Parrot)
					{
					  Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Uncle", 5);
					}

				}

			case 6:
				yield return new WaitForSeconds(time);
				Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Uncle", 6);
				
				break;
			
			case 7:
				yield return new WaitForSeconds(time);
				Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Uncle", 7);
				Debug.Log("Запрос 7");
				
				break;
			
			case 8:
				yield return new WaitForSeconds(time);
				Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Uncle", 8);
				Debug.Log("Запрос 8");
				
				break;
			
			case 9:
				yield return new WaitForSeconds(time);
				Sound_Controller.GetComponent<Sounds_Controller_Spokki2>().StartSoundForScene("Uncle", 9);
				Debug.Log("Запрос 9");
				
				break;
		}

	}

	private void If_inactivity()
	{
		if (m_Time_inac + 8f < Time.time)
		{
			// Resetting the timer re-arms the pulse every 8 s of continued idleness.
			m_Time_inac = Time.time;

			if (Status_ADDED_Gears.Inst.status_Level)
			{
				object_for_scale = parrotTrypka1;
			}
			else
			{
				object_for_scale = mehanizm;
			}
			
			status_scale_obj = true;
			coin_merc = true;
			
		}
	}

	

	private void Action_Hallo()
	{
		// Toggles halo_2 at most once per 0.2 s, so it blinks with a period of about 0.4 s.
		if (m_Time_inac1 +.2f < Time.time)
		{
			
			Debug.Log("ЗАШЕЛ НА МЕОЦАНИЕ ХОЛА ");
			m_Time_inac1 = Time.time;
			
			if (halo_ON)
			{
				if (halo_2 != null)
				{
					halo_2.SetActive(true);
				}
				
				halo_ON = false;
			}
			else
			{
				if (halo_2 != null)
				{
					halo_2.SetActive(false);
				}
				
				halo_ON = true;
			}
		}
	}
	
	public void Start_Or_Stop_HALLO(bool vers)
	{
		if (vers)
		{
			m_Time_inac1 = Time.time;
			aaa = true;
		}
		else
		{
			aaa = false;
			halo_2.SetActive(false);
		}
	}
	
	private void Start_Scale_GameObject()
	{
		if (coin_merc)
		{
			// Each frame the scale grows by 0.007 until x reaches 1.1, then shrinks until x is
			// back to 1, then grows again; from 1.0 that is about 15 frames each way, so the pulse
			// speed follows the frame rate.
			if (object_for_scale.transform.localScale.x < 1.1f && a)
			{
				object_for_scale.transform.localScale = object_for_scale.transform.localScale + new Vector3(.007f,.007f,0);
			}
			else
			{
				a = false;	
				b = true;
				if (object_for_scale.transform.localScale.x > 1f && b)
				{
					object_for_scale.transform.localScale = object_for_scale.transform.localScale - new Vector3(.007f,.007f,0);

				}
				else
				{
					a = true;	
					b = false;
				}
			}
		}
	}

}
