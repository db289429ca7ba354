using UnityEngine;
using System.Collections;
using Assets.All_Scripts.alrolio_spo;

public class BG_Sound : MonoBehaviour {

	// Use this for initialization
	void Awake(){
	}
	void Start () {

		// Only the first instance persists and may start music; the flag stays set, so a later
		// instance, built when its scene loads again, destroys itself.
		if (Stat_GAME.Inst.sozdan == 0) {
			Stat_GAME.Inst.sozdan = 1;
			
			Debug.Log("СОЗДАЛ КЛОНА !!!!!!!!!!!");
			
			DontDestroyOnLoad (this.gameObject);

			if (GameSettings.IsMusicEnabled()) {
				StartCoroutine(stat());
			}
		}
		else
			Destroy(gameObject);
		
	}
	// Update is called once per frame
	void Update () {
	
	}
	
	public void Music_ON(bool st){

		if (st == true) {
			Debug.Log("Включил муз") ;

			this.gameObject.GetComponent<AudioSource>().Pause();

		}
		else{
			Debug.Log("Откл муз") ;

				AudioController.EnableMusic(false);
				
			this.gameObject.GetComponent<AudioSource>().Play();
		}

	}

	IEnumerator stat(){

		yield return new WaitForSeconds(3f);
		
		// The false branch is the one that plays.
		Music_ON(false);
		
	}
	
}
