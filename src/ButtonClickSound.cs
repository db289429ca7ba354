/*
 * Plays a named click sound and a short vibration, and keeps the latest instance in a static
 * Instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonClickSound : MonoBehaviour 
{
	public static ButtonClickSound Instance { get; private set;}

	private string ClickSound = "Button - Click";

	public void Awake() {
		Instance = this;	
	}

	public void PlaySound() {
		AudioController.PlaySound(ClickSound);
		Vibration.Vibrate (10);
	}
}
