using UnityEngine;

/// <summary>
/// The device language, named as the Resources folders of the voice lines are ("English", "Russian").
/// </summary>
public static class Languages
{
    public static string GetLanguageName()
    {
        return Application.systemLanguage.ToString();
    }
}
