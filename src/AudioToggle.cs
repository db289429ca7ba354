/*
 * Binds a UI Toggle to one of three GameSettings flags. A checked toggle means the setting is off,
 * so values are negated both when loading in Start and when saving in Action.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioToggle : MonoBehaviour {
	public GameObject BG_Sound;
	public Toggles ToggleType;

	private Toggle toggle_cmp;

	public enum Toggles {
		Music,
		Sounds,
		Vibro
	}

	private void Start () {
		toggle_cmp = GetComponent<Toggle> ();
		bool value = false;
		switch (ToggleType) {
		case Toggles.Music:
			value = !GameSettings.IsMusicEnabled ();
			break;
		case Toggles.Sounds:
			value = !GameSettings.IsSoundsEnabled ();
			break;
		case Toggles.Vibro:
			value = !GameSettings.IsVibroEnabled ();
			break;
		}
		// The listeners are parked behind an empty event while isOn is set, so loading the saved
		// state does not fire Action and write it back.
		Toggle.ToggleEvent te = toggle_cmp.onValueChanged;
		toggle_cmp.onValueChanged = new Toggle.ToggleEvent ();
		toggle_cmp.isOn = value;
		toggle_cmp.onValueChanged = te;
	}

	public void Action(bool param) {
		Debug.Log ("Toggle action = " + ToggleType.ToString ());
		switch (ToggleType) {
		case Toggles.Music:
			// A checked toggle (param true) stores music as disabled.
			GameSettings.EnableMusic (!param);
			if (param) {
				GameObject.Find("BG_sound").GetComponent<BG_Sound>().Music_ON(true);
			} else {
				GameObject.Find("BG_sound").GetComponent<BG_Sound>().Music_ON(false);
			}
			break;
		case Toggles.Sounds:
			GameSettings.EnableSounds (!param);
			break;
		case Toggles.Vibro:
			GameSettings.EnableVibro (!param);
			break;
		}
	}
}
