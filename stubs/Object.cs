// Stand-in for the Unity engine (not rebuilt here): objects, components, transforms and the
// MonoBehaviour life cycle, with Unity's null rules. Only what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public class Object
    {
        internal bool destroyed;
        string objectName;

        public string name { get => objectName ?? ""; set => objectName = value; }

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);

        /// <summary>Destroys a GameObject at the end of the frame; null is ignored.</summary>
        public static void Destroy(Object obj) => Engine.DestroyLater(obj as GameObject);
        public static void DestroyObject(Object obj) => Destroy(obj);

        /// <summary>A copy of the object, its children and its components' field values, beside it.</summary>
        public static GameObject Instantiate(GameObject original) => Clone(original, original.transform.parent);

        /// <summary>
        /// Instantiate passes the original's parent here, so the copy sits beside it, unlike Unity,
        /// where Instantiate with no parent argument leaves the clone at the scene root.
        /// </summary>
        static GameObject Clone(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.transform.SetParent(parent);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.rotation = original.transform.rotation;
            foreach (var c in original.components.FindAll(c => !(c is Transform) && !c.destroyed))
            {
                var clone = (Component)Activator.CreateInstance(c.GetType());
                // Every writable instance field is copied as is, private or not, so references
                // still point at the original's objects, unlike Unity, which copies only
                // serialized fields and repoints references inside the cloned hierarchy.
                for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                        if (!f.IsInitOnly) f.SetValue(clone, f.GetValue(c));
                if (clone is MonoBehaviour mb) mb.awoken = mb.started = false;
                clone.gameObject = copy;
                copy.components.Add(clone);
                Engine.ComponentAdded(clone);
            }
            foreach (var child in original.transform.children.ToArray()) Clone(child.gameObject, copy.transform);
            return copy;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            go.transform.root.gameObject.keptOnLoad = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        public bool activeSelf { get; private set; } = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name, params Type[] componentTypes)
        {
            this.name = name;
            transform = Array.IndexOf(componentTypes, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.Created(this);
            foreach (var type in componentTypes)
                if (type != typeof(RectTransform) && type != typeof(Transform)) AddComponent(type);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>The old name: whether the object is active in the scene.</summary>
        public bool active => activeInHierarchy;
        public GameObject gameObject => this;

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was != activeInHierarchy) Engine.ActivationChanged(this, activeInHierarchy);
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T found && !c.destroyed) return found;
            return default;
        }

        public Component GetComponent(Type type) => components.Find(c => type.IsInstanceOfType(c) && !c.destroyed);

        public T[] GetComponents<T>() => components.FindAll(c => c is T && !c.destroyed).ConvertAll(c => (T)(object)c).ToArray();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Engine.ComponentAdded(c);
            return c;
        }

        /// <summary>
        /// A name holding '/' is compared whole, unlike Unity, which reads it as a path through the
        /// hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (var go in Engine.Objects)
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public new string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion rotation;

        /// <summary>
        /// The step is added to localPosition, so the object's rotation is ignored and parent scale
        /// enlarges it, unlike Unity, which by default moves along the object's own axes in world
        /// units.
        /// </summary>
        public void Translate(Vector3 translation) => localPosition = localPosition + translation;

        public void Rotate(float x, float y, float z) =>
            rotation = Quaternion.Euler(rotation.eulerAngles.x + x, rotation.eulerAngles.y + y, rotation.eulerAngles.z + z);

        public Transform parent { get => parentTransform; set => SetParent(value); }

        /// <summary>
        /// localPosition is kept, so the world position changes with the new parent, unlike Unity's
        /// SetParent, which by default keeps the world position.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
        }

        public Transform root => parentTransform == null ? this : parentTransform.root;

        // Rotation is recorded, not applied: world = parent world + parent scale * local.
        public Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + Vector3.Scale(parentTransform.lossyScale, localPosition);
            set => localPosition = parentTransform == null ? value : Vector3.Unscale(value - parentTransform.position, parentTransform.lossyScale);
        }

        public Transform Find(string childName)
        {
            foreach (var child in children)
                if (child.gameObject.name == childName && !child.destroyed) return child;
            return null;
        }
    }

    public class RectTransform : Transform { }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (value == isEnabled) return;
                isEnabled = value;
                if (this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy)
                    mb.Send(value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal int resumeFrame;
        internal float resumeAt;
        internal Coroutine waitFor;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator body) { this.owner = owner; stack.Push(body); }

        // Runs the body up to its next yield and records what it waits for.
        internal void Advance()
        {
            while (stack.Count > 0)
            {
                var top = stack.Peek();
                if (!Engine.Guard(owner, () => top.MoveNext()))
                {
                    stack.Pop();
                    continue;
                }
                resumeFrame = Engine.frame + 1;
                resumeAt = 0;
                waitFor = null;
                switch (top.Current)
                {
                    case WaitForSeconds wait: resumeAt = Time.time + wait.seconds; return;
                    case IEnumerator nested: stack.Push(nested); continue;
                    case Coroutine other: waitFor = other; return;
                    default: return;
                }
            }
            done = true;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(this, routine);
            co.Advance();
            if (!co.done) Engine.coroutines.Add(co);
            return co;
        }

        public void StopAllCoroutines() => Engine.coroutines.RemoveAll(c => c.owner == this);

        public void Invoke(string methodName, float time) => Engine.invokes.Add(new Engine.PendingInvoke(this, methodName, Time.time + time));

        internal void Send(string message, params object[] args) => Engine.Send(this, message, args);
    }
}
