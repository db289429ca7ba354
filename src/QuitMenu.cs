/*
 * Handles a quit confirmation menu. Escape from KeyListener disables btn's collider and calls
 * ShowMenu, Cancel re-enables the collider and calls ShowMenu again, and OK quits the application.
 * Start sets the panel offset, clear and unclickable.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class QuitMenu : MonoBehaviour {
	#region Singleton
	public static QuitMenu Instance {get; private set;}

	public void Awake() {
		Instance = this;
	}
	#endregion

	#region Animation variables
	Vector2 MenuShift = new Vector2 (0, 1000);
	float TargetAlpha = 0.8f;
	float AnimationDuration = 0.25f;

	private bool isMoving = false;
	private bool menuShown = false;
	#endregion

	public GraphicRaycaster PanelRaycaster;
	public GameObject BackObject;
	public RectTransform QuitMenuPanel;
	public Image BackPanel;

	Sequence seq;

	#region Key intercept
	public void ProcessKey(KeyCode key) {
		if (key == KeyCode.Escape) {
			btn.GetComponent<BoxCollider2D> ().enabled = false;
			ShowMenu ();
		}
	}

	[SerializeField] GameObject btn;
	#endregion

	private void Start() {
		BackObject.SetActive (false);
		PanelRaycaster.enabled = false;
		BackPanel.color = new Color (0, 0, 0, 0);
		// MenuShift moves the panel 1000 units up in local space.
		QuitMenuPanel.localPosition = MenuShift;
		menuShown = isMoving = false;
	}

	#region Subscribing
	/// <summary>
	/// The subscription follows the enabled state, so a disabled menu ignores Escape and leaves no
	/// handler on the static event.
	/// </summary>
	void OnEnable() {
		KeyListener.OnKeyPressed += ProcessKey;
	}

	void OnDisable() {
		KeyListener.OnKeyPressed -= ProcessKey;
	}
	#endregion

	public void OkPressed() {
		Application.Quit ();
	}

	public void CancelPressed() {
		btn.GetComponent<BoxCollider2D> ().enabled = true;
		ShowMenu ();
	}

	void HideMenuDone() {
		// The backdrop is deactivated only after a hiding animation, not a showing one.
		isMoving = false;
		if (!menuShown)
			BackObject.SetActive (false);
	}
}
