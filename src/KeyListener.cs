using UnityEngine;

/// <summary>
/// Tells its listeners when the back key (Escape) is pressed.
/// </summary>
public class KeyListener : MonoBehaviour
{
    public delegate void KeyCallback(KeyCode key);
    public static event KeyCallback OnKeyPressed;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && OnKeyPressed != null)
            OnKeyPressed(KeyCode.Escape);
    }
}
