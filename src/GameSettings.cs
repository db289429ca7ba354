using UnityEngine;

/// <summary>
/// The player's saved settings: music, sounds and vibration, all on until switched off.
/// </summary>
public static class GameSettings
{
    public static bool IsMusicEnabled() { return PlayerPrefs.GetInt("music", 1) == 1; }
    public static bool IsSoundsEnabled() { return PlayerPrefs.GetInt("sounds", 1) == 1; }
    public static bool IsVibroEnabled() { return PlayerPrefs.GetInt("vibro", 1) == 1; }

    public static void EnableMusic(bool enable) { PlayerPrefs.SetInt("music", enable ? 1 : 0); }
    public static void EnableSounds(bool enable) { PlayerPrefs.SetInt("sounds", enable ? 1 : 0); }
    public static void EnableVibro(bool enable) { PlayerPrefs.SetInt("vibro", enable ? 1 : 0); }
}
