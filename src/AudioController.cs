using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the game's sound effects and music by clip name from Resources, as the player's
/// settings allow. The sources live on one object of the current scene, so a scene change
/// silences what the last scene left playing.
/// </summary>
public static class AudioController
{
    static GameObject player;
    static AudioSource music;
    static Dictionary<string, AudioSource> sounds = new Dictionary<string, AudioSource>();

    static void Prepare()
    {
        if (player)
            return;
        player = new GameObject("AudioController");
        music = player.AddComponent<AudioSource>();
        music.loop = true;
        sounds.Clear();
    }

    static AudioSource Source(string name)
    {
        Prepare();
        AudioSource source;
        if (!sounds.TryGetValue(name, out source))
        {
            source = player.AddComponent<AudioSource>();
            source.clip = Resources.Load<AudioClip>(name);
            sounds[name] = source;
        }
        return source;
    }

    public static void PlaySound(string name)
    {
        if (!GameSettings.IsSoundsEnabled())
            return;
        AudioSource source = Source(name);
        source.loop = false;
        source.Play();
    }

    /// <summary>
    /// Plays the named sounds together.
    /// </summary>
    public static void PlaySound(string[] names)
    {
        foreach (string name in names)
            PlaySound(name);
    }

    /// <summary>
    /// true keeps the named sound, just started with PlaySound, looping; false stops it.
    /// </summary>
    public static void Get_residue_track(string name, bool loop)
    {
        AudioSource source = Source(name);
        if (loop)
            source.loop = true;
        else
            source.Stop();
    }

    public static void PlayMusic(string name)
    {
        if (!GameSettings.IsMusicEnabled())
            return;
        Prepare();
        music.clip = Resources.Load<AudioClip>(name);
        music.Play();
    }

    /// <summary>
    /// false stops the music channel (before other music takes over); true plays it again.
    /// </summary>
    public static void EnableMusic(bool enable)
    {
        Prepare();
        if (enable)
            music.Play();
        else
            music.Stop();
    }
}
