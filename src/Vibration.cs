using UnityEngine;

/// <summary>
/// Vibrates the device when the player has vibration on.
/// </summary>
public static class Vibration
{
    public static void Vibrate(long milliseconds)
    {
        if (GameSettings.IsVibroEnabled())
            Handheld.Vibrate();
    }
}
