// Stand-in for Unity's rendering (not rebuilt here): renderers and animators only record their
// state (nothing is drawn; a clip is only the positions it holds objects at); the orthographic
// camera maps screen pixels to world units.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object
    {
        /// <summary>Its rectangle in local units: a blank 1 x 1 square about its pivot.</summary>
        public Bounds bounds = new Bounds(Vector3.zero, new Vector3(1, 1, 0));
    }

    /// <summary>A mesh: its vertices and their colours.</summary>
    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public Color[] colors = new Color[0];
    }

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
        public string sortingLayerName = "Default";
        public int sortingOrder;
        /// <summary>Drawn: on, active, and its position inside the main camera's view.</summary>
        public bool isVisible => enabled && gameObject.activeInHierarchy && Camera.main is Camera c && c.Sees(transform.position);
    }

    public class MeshRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text = "";
    }

    /// <summary>A line: its points and widths are recorded.</summary>
    public class LineRenderer : Renderer
    {
        public bool useWorldSpace = true;
        public Vector3[] positions = new Vector3[0];
        public float startWidth, endWidth;

        public void SetVertexCount(int count) => System.Array.Resize(ref positions, count);
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetPosition(int index, Vector3 position) => positions[index] = position;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();
        readonly HashSet<string> triggers = new HashSet<string>();
        public string playing { get; private set; }

        public void SetInteger(string name, int value) => integers[name] = value;
        public int GetInteger(string name) => integers.TryGetValue(name, out var v) ? v : 0;
        public void SetTrigger(string name) => triggers.Add(name);
        public bool GetBool(string name) => triggers.Contains(name);
        public void Play(string stateName) => playing = stateName;

        /// <summary>The host's stand-in for a clip: the local positions it holds objects at while enabled.</summary>
        public readonly Dictionary<Transform, Vector3> clipPositions = new Dictionary<Transform, Vector3>();

        internal void Apply()
        {
            if (enabled && gameObject.activeInHierarchy)
                foreach (var pose in clipPositions) pose.Key.localPosition = pose.Value;
        }
    }

    /// <summary>The legacy animation component: only whether it is on.</summary>
    public class Animation : Behaviour { }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main =>
            Engine.Objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        float UnitsPerPixel => 2 * orthographicSize / Screen.height;

        internal bool Sees(Vector3 p) =>
            System.Math.Abs(p.x - transform.position.x) <= orthographicSize * Screen.width / Screen.height && System.Math.Abs(p.y - transform.position.y) <= orthographicSize;

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            var c = transform.position;
            return new Vector3((w.x - c.x) / UnitsPerPixel + Screen.width / 2f, (w.y - c.y) / UnitsPerPixel + Screen.height / 2f, w.z - c.z);
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
        public static int sleepTimeout { get; set; }
    }
}
