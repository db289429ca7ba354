// Stand-in for Unity's audio and Resources (not rebuilt here): no sound is heard; a source prints
// "[sound] <clip>" for each clip it starts and keeps time. Art and audio are missing, so
// Resources.Load of a clip gives a blank placeholder clip named after its path.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; private set; }

        /// <summary>A blank placeholder clip of the given length.</summary>
        public AudioClip(string name, float length = 1f) { this.name = name; this.length = length; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        bool playing;
        float startedAt, pausedAt, oneShotUntil = -1;

        float Elapsed => playing ? Time.time - startedAt : pausedAt;

        public bool isPlaying =>
            (playing && clip != null && (loop || Elapsed < clip.length)) || Time.time < oneShotUntil;

        public float time => clip == null ? 0 : loop ? Elapsed % clip.length : System.Math.Min(Elapsed, clip.length);

        public void Play()
        {
            if (clip == null) return;
            Engine.Print($"[sound] {clip.name}");
            playing = true;
            startedAt = Time.time;
        }

        public void Pause()
        {
            if (!playing) return;
            pausedAt = Elapsed;
            playing = false;
        }

        public void Stop()
        {
            playing = false;
            pausedAt = 0;
            oneShotUntil = -1;
        }

        public void PlayOneShot(AudioClip shot)
        {
            if (shot == null) return;
            Engine.Print($"[sound] {shot.name}");
            oneShotUntil = System.Math.Max(oneShotUntil, Time.time + shot.length);
        }
    }

    public class TextAsset : Object
    {
        public string text { get; }
        public TextAsset(string text) { this.text = text; }
    }

    /// <summary>Audio clips are blank placeholders; text assets are read from the game's Resources folder (copied beside the build).</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object =>
            typeof(T) == typeof(AudioClip) ? (T)(Object)new AudioClip(path) : null;

        public static Object Load(string path)
        {
            var dir = System.IO.Path.Combine(System.AppContext.BaseDirectory, "Resources", System.IO.Path.GetDirectoryName(path) ?? "");
            var files = System.IO.Directory.Exists(dir) ? System.IO.Directory.GetFiles(dir, System.IO.Path.GetFileName(path) + ".*") : new string[0];
            return files.Length == 0 ? null : new TextAsset(System.IO.File.ReadAllText(files[0])) { name = System.IO.Path.GetFileName(path) };
        }
    }
}
