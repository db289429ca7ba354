// Helpers the scene builders share: objects at a position, UI buttons, and the filling of a
// script's unset object fields from the scene's object of the same name, as the editor would
// (a field with no such object stays unset).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

static class Build
{
    /// <summary>
    /// Objects created since the current scene's builder began; Scene clears it, Obj adds every new
    /// object to it, and Fill searches it first when matching a field name.
    /// </summary>
    static readonly List<GameObject> made = new List<GameObject>();

    /// <summary>Runs a scene's builder, then fills the unset fields of every script it placed.</summary>
    public static Action Scene(Action body) => () =>
    {
        // Clearing first keeps the previous scene's objects out of both the fill pass and the name
        // lookup.
        made.Clear();
        body();
        // Filling runs only after the whole builder has finished, so every object is already
        // placed and named. A field the builder assigned by hand counts as set and is kept.
        foreach (var script in made.ToList().SelectMany(o => o.GetComponents<MonoBehaviour>())) Fill(script);
    };

    /// <summary>
    /// The parent is set before the position, so x and y are world coordinates even under a parent;
    /// z is always 0.
    /// </summary>
    public static GameObject Obj(string name, float x = 0, float y = 0, Transform parent = null, params Type[] components)
    {
        var go = new GameObject(name, components);
        go.transform.SetParent(parent);
        go.transform.position = new Vector3(x, y, 0);
        made.Add(go);
        return go;
    }

    public static T Obj<T>(string name, float x = 0, float y = 0, Transform parent = null) where T : Component =>
        Obj(name, x, y, parent, typeof(T)).GetComponent<T>();

    /// <summary>
    /// The MainCamera tag is what Camera.main looks for, and z of -10 puts the camera in front of
    /// the objects at z 0.
    /// </summary>
    public static GameObject Camera()
    {
        var cam = Obj("Main Camera", 0, 0, null, typeof(Camera));
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 0, -10);
        return cam;
    }

    /// <summary>
    /// Game.Press walks up from a button and refuses it while any canvas above has this raycaster
    /// disabled.
    /// </summary>
    public static GameObject Canvas(string name, Transform parent = null) => Obj(name, 0, 0, parent, typeof(RectTransform), typeof(GraphicRaycaster));

    public static Button Button(string name, Transform parent, UnityAction onClick, bool shown = true)
    {
        var go = Obj(name, 0, 0, parent, typeof(RectTransform), typeof(Image), typeof(Button));
        // With shown false the Image is disabled but the Button still exists, and Press reports it
        // as hidden.
        go.GetComponent<Image>().enabled = shown;
        if (onClick != null) go.GetComponent<Button>().onClick.AddListener(onClick);
        return go.GetComponent<Button>();
    }

    /// <summary>
    /// For a circle, width is the diameter: width 1.6 gives radius 0.8. Any other collider type
    /// gets only the trigger flag.
    /// </summary>
    public static T Collider<T>(GameObject go, float width = 1, float height = 1, bool trigger = false) where T : Collider2D
    {
        var c = go.AddComponent<T>();
        c.isTrigger = trigger;
        if (c is BoxCollider2D box) box.size = new Vector2(width, height);
        if (c is CircleCollider2D circle) circle.radius = width / 2;
        return c;
    }

    /// <summary>
    /// The field is looked up by name on the runtime type, private ones included. A name that
    /// matches no field makes GetField return null, and SetValue then throws.
    /// </summary>
    public static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);

    static void Fill(MonoBehaviour script)
    {
        // Walks from the script's own type up to, but not including, MonoBehaviour. DeclaredOnly
        // lists each level's fields once, including private fields of base classes.
        for (var type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                // Only fields the editor would show count: public ones or those marked
                // SerializeField.
                bool serialized = field.IsPublic || field.GetCustomAttribute<SerializeField>() != null;
                bool objectField = field.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(field.FieldType);
                // The cast to UnityEngine.Object uses Unity's boolean test, so a missing object
                // counts as unset and an assigned one is left alone.
                if (!serialized || !objectField || field.GetValue(script) as UnityEngine.Object) continue;
                // An object this builder made wins over any other of the same name. If several
                // share the name, the first one made is used.
                var go = made.FirstOrDefault(o => o.name == field.Name) ?? GameObject.Find(field.Name);
                // For a component field, the component of that type is taken from the matched
                // object.
                if (go != null) field.SetValue(script, field.FieldType == typeof(GameObject) ? go : go.GetComponent(field.FieldType));
            }
    }
}
