// Stand-in for the Unity player loop (not rebuilt here): the object list, frames, message dispatch,
// invokes, coroutines, mouse and trigger messages, destroys and scene loads. The host drives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal sealed class PendingInvoke
        {
            internal readonly MonoBehaviour owner;
            internal readonly string method;
            internal readonly float at;
            internal PendingInvoke(MonoBehaviour owner, string method, float at) { this.owner = owner; this.method = method; this.at = at; }
        }

        public const float FrameTime = 1f / 60f;
        internal static int frame;
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<GameObject> loadedNow = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<string> buildList = new List<string>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static GameObject pressed;
        static bool loading;
        static string pendingScene;

        /// <summary>Where the game's output goes: Debug.Log and the stand-in's bracketed lines.</summary>
        public static TextWriter Output = Console.Out;
        /// <summary>Exceptions thrown by scripts; logged, as Unity does, and the frame goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        public static bool QuitRequested { get; internal set; }
        public static string ActiveScene { get; private set; } = "";
        public static IEnumerable<GameObject> Objects => objects.Where(o => !o.destroyed).ToList();

        internal static void Print(string line) => Output.WriteLine(line);

        /// <summary>Destroys the whole world and clears the clock, input and build list.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToList()) DestroyNow(go);
            objects.Clear(); coroutines.Clear(); invokes.Clear(); doomed.Clear();
            builders.Clear(); buildList.Clear(); touching.Clear(); Errors.Clear();
            pressed = null; pendingScene = null; loading = false; QuitRequested = false; ActiveScene = "";
            frame = 0;
            Input.Clear();
            PlayerPrefs.Unload();
            DG.Tweening.DOTween.active.Clear();
        }

        /// <summary>Adds a scene to the build list (index 0 first) with the code that builds its objects.</summary>
        public static void RegisterScene(string name, Action build)
        {
            buildList.Add(name);
            builders[name] = build;
        }

        internal static void RequestLoad(string name)
        {
            if (!builders.ContainsKey(name)) { Print($"[scene] {name} is not in the build"); return; }
            pendingScene = name;
        }

        internal static void RequestLoad(int index)
        {
            if (index < 0 || index >= buildList.Count) { Print($"[scene] build index {index} is not in the build"); return; }
            pendingScene = buildList[index];
        }

        /// <summary>Loads a scene at once (the host's start); inside the game, loads wait for the frame's end.</summary>
        public static void LoadNow(string name)
        {
            pendingScene = null;
            foreach (var go in objects.ToList())
                if (!go.transform.root.gameObject.keptOnLoad) DestroyNow(go);
            objects.RemoveAll(o => o.destroyed);
            pressed = null;
            ActiveScene = name;
            Print($"[scene] {name}");
            loading = true;
            loadedNow.Clear();
            builders[name]();
            loading = false;
            foreach (var go in loadedNow.ToList())
                if (go.activeInHierarchy)
                    foreach (var mb in go.components.OfType<MonoBehaviour>().ToList()) Wake(mb);
        }

        internal static void Created(GameObject go)
        {
            objects.Add(go);
            if (loading) loadedNow.Add(go);
        }

        internal static void ComponentAdded(Component c)
        {
            if (!loading && c is MonoBehaviour mb && c.gameObject.activeInHierarchy) Wake(mb);
        }

        static void Wake(MonoBehaviour mb)
        {
            if (mb.destroyed) return;
            if (!mb.awoken) { mb.awoken = true; mb.Send("Awake"); }
            if (mb.enabled && mb.gameObject.activeInHierarchy) mb.Send("OnEnable");
        }

        static IEnumerable<GameObject> SelfAndDescendants(GameObject go)
        {
            yield return go;
            foreach (var child in go.transform.children.ToList())
                if (child.gameObject.activeSelf)
                    foreach (var d in SelfAndDescendants(child.gameObject)) yield return d;
        }

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            if (loading) return;
            foreach (var g in SelfAndDescendants(go).ToList())
                foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
                {
                    if (nowActive) Wake(mb);
                    else if (mb.awoken && mb.enabled) mb.Send("OnDisable");
                }
            if (!nowActive) StopWork(go);
        }

        // Coroutines and invokes stop when their object is deactivated or destroyed.
        static void StopWork(GameObject go)
        {
            coroutines.RemoveAll(c => c.owner.destroyed || !c.owner.gameObject.activeInHierarchy);
            invokes.RemoveAll(i => i.owner.destroyed || !i.owner.gameObject.activeInHierarchy);
        }

        static readonly List<GameObject> doomed = new List<GameObject>();
        internal static void DestroyLater(GameObject go) { if (go) doomed.Add(go); }

        static void DestroyNow(GameObject go)
        {
            if (go.destroyed) return;
            foreach (var child in go.transform.children.ToList()) DestroyNow(child.gameObject);
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (mb.awoken && mb.enabled && go.activeInHierarchy) mb.Send("OnDisable");
                if (mb.awoken) mb.Send("OnDestroy");
            }
            foreach (var c in go.components) c.destroyed = true;
            go.destroyed = true;
            go.transform.SetParent(null);
            StopWork(go);
        }

        internal static bool Guard(MonoBehaviour owner, Func<bool> step)
        {
            try { return step(); }
            catch (Exception e)
            {
                if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
                Errors.Add(e);
                Print($"[error] {owner?.GetType().Name}: {e.GetType().Name}: {e.Message}");
                return false;
            }
        }

        static MethodInfo FindMessage(Type type, string name, int argCount)
        {
            if (messages.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argCount);
            return messages[(type, name)] = found;
        }

        /// <summary>Calls a message by name on one behaviour (private methods included), if it has one.</summary>
        internal static void Send(MonoBehaviour mb, string message, object[] args)
        {
            var method = FindMessage(mb.GetType(), message, args.Length);
            if (method == null) return;
            Guard(mb, () =>
            {
                if (method.Invoke(mb, args) is System.Collections.IEnumerator routine) mb.StartCoroutine(routine);
                return true;
            });
        }

        static void SendToAll(GameObject go, string message, params object[] args)
        {
            if (go.destroyed || !go.activeInHierarchy) return;
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList()) Send(mb, message, args);
        }

        static List<MonoBehaviour> LiveBehaviours() =>
            objects.Where(o => !o.destroyed && o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => !b.destroyed && b.enabled && b.awoken).ToList();

        /// <summary>Runs one frame: starts, mouse messages, Update, invokes and coroutines, tweens,
        /// trigger messages, then a pending scene load.</summary>
        public static void Step()
        {
            // An object already marked for destruction (say, in its Awake) gets no Start.
            foreach (var mb in LiveBehaviours().Where(b => !b.started && !doomed.Contains(b.gameObject)))
                if (!mb.started && mb.enabled && mb.gameObject.activeInHierarchy) { mb.started = true; mb.Send("Start"); }
            MouseMessages();
            foreach (var mb in LiveBehaviours())
                if (mb.started && mb.enabled && mb.gameObject.activeInHierarchy) mb.Send("Update");
            foreach (var call in invokes.Where(i => i.at <= Time.time + 1e-4f).ToList())
            {
                invokes.Remove(call);
                if (call.owner && call.owner.gameObject.activeInHierarchy) call.owner.Send(call.method);
            }
            foreach (var co in coroutines.ToList())
            {
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { coroutines.Remove(co); continue; }
                if (frame < co.resumeFrame || Time.time + 1e-4f < co.resumeAt || (co.waitFor != null && !co.waitFor.done)) continue;
                co.Advance();
                if (co.done) coroutines.Remove(co);
            }
            // Tweens advance by the fixed FrameTime on every frame. In Unity, DOTween gets the
            // measured frame time instead.
            DG.Tweening.DOTween.Tick(FrameTime);
            foreach (var animator in Objects.SelectMany(o => o.GetComponents<Animator>()).ToList()) animator.Apply();
            // Trigger messages come after Update and coroutines here. Unity sends OnTrigger
            // messages from its fixed-step physics phase, which runs before Update.
            TriggerMessages();
            foreach (var go in doomed.ToList()) DestroyNow(go);
            doomed.Clear();
            Input.EndFrame();
            frame++;
            if (pendingScene != null) LoadNow(pendingScene);
        }

        static void MouseMessages()
        {
            if (Input.GetMouseButtonDown(0))
            {
                pressed = Physics2D.ColliderAt(Camera.main.ScreenToWorldPoint(Input.mousePosition))?.gameObject;
                if (pressed) SendToAll(pressed, "OnMouseDown");
            }
            else if (Input.GetMouseButton(0) && pressed) SendToAll(pressed, "OnMouseDrag");
            if (Input.GetMouseButtonUp(0) && pressed)
            {
                var target = pressed;
                pressed = null;
                SendToAll(target, "OnMouseUp");
                if (Physics2D.ColliderAt(Camera.main.ScreenToWorldPoint(Input.mousePosition))?.gameObject == target)
                    SendToAll(target, "OnMouseUpAsButton");
            }
        }

        // A pair of enabled colliders on active objects, one a trigger and one side with a Rigidbody2D.
        static void TriggerMessages()
        {
            var live = Physics2D.LiveColliders();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider2D a = live[i], b = live[j];
                    // A pair with no trigger is skipped and gets no message. Unity would send
                    // OnCollisionEnter2D, OnCollisionStay2D and OnCollisionExit2D for such solid
                    // colliders.
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger)) continue;
                    if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null) continue;
                    if (a.Overlaps(b)) now.Add((a, b));
                }
            foreach (var (a, b) in now)
            {
                var message = touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                SendToAll(a.gameObject, message, b);
                SendToAll(b.gameObject, message, a);
            }
            foreach (var (a, b) in touching.Where(p => !now.Contains(p)).ToList())
            {
                SendToAll(a.gameObject, "OnTriggerExit2D", b);
                SendToAll(b.gameObject, "OnTriggerExit2D", a);
            }
            touching = now;
        }
    }
}
