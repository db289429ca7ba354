using UnityEngine.SceneManagement;

/// <summary>
/// Switches between the game's scenes; each Scenes value is the name of a scene in the build.
/// </summary>
public class SceneLoader
{
    public static SceneLoader Instance = new SceneLoader();

    public enum Scenes
    {
        StartScreen, LyalyaRoom, AlrolioRoom, AlrolioAlbom, DgimRoom, papaLeoRoom, papaLeoMiniGame,
        mamaDgosiRoom, dedushkaRoom, dedushkaSkyGame, dedushkaPaintGame, babushkaRoom,
        LouiRoom, LouiMiniGame, MeriRoom, UncleRoom, UncleMiniGame
    }

    public enum TransitionMethod
    {
        Default
    }

    public void SwitchToScene(Scenes scene, TransitionMethod method = TransitionMethod.Default, float unloadAfterDelay = -1)
    {
        SceneManager.LoadScene(scene.ToString());
    }
}
