// The start: what Unity's player does for this game. It resets the world, registers the build
// list with a builder per scene, loads build index 0 (the splash) and turns commands into input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
    /// <summary>Starts the game afresh: a new world, a fresh static state, PlayerPrefs kept in dataPath.</summary>
    public static void Start(string dataPath)
    {
        Engine.Reset();
        ResetStatics();
        Application.persistentDataPath = dataPath;
        Engine.RegisterScene("OBTAVEL", Build.Scene(Scenes.Splash));
        Engine.RegisterScene("StartScreen", Build.Scene(Scenes.StartScreen));
        Engine.RegisterScene("LyalyaRoom", Build.Scene(Scenes.LyalyaRoom));
        Engine.RegisterScene("AlrolioRoom", Build.Scene(Scenes.AlrolioRoom));
        Engine.RegisterScene("AlrolioAlbom", Build.Scene(Scenes.AlrolioAlbom));
        Engine.RegisterScene("DgimRoom", Build.Scene(Scenes.DgimRoom));
        Engine.RegisterScene("papaLeoRoom", Build.Scene(Scenes.papaLeoRoom));
        Engine.RegisterScene("papaLeoMiniGame", Build.Scene(Scenes.papaLeoMiniGame));
        Engine.RegisterScene("mamaDgosiRoom", Build.Scene(Scenes.mamaDgosiRoom));
        Engine.RegisterScene("babushkaRoom", Build.Scene(Scenes.babushkaRoom));
        Engine.RegisterScene("dedushkaRoom", Build.Scene(Scenes.dedushkaRoom));
        Engine.RegisterScene("dedushkaSkyGame", Build.Scene(Scenes.dedushkaSkyGame));
        Engine.RegisterScene("dedushkaPaintGame", Build.Scene(Scenes.dedushkaPaintGame));
        Engine.RegisterScene("LouiRoom", Build.Scene(Scenes.LouiRoom));
        Engine.RegisterScene("LouiMiniGame", Build.Scene(Scenes.LouiMiniGame));
        Engine.RegisterScene("MeriRoom", Build.Scene(Scenes.MeriRoom));
        Engine.RegisterScene("UncleRoom", Build.Scene(Scenes.UncleRoom));
        Engine.RegisterScene("UncleMiniGame", Build.Scene(Scenes.UncleMiniGame));
        Engine.LoadNow("OBTAVEL");
        Frames(1);
    }

    // A fresh process's static state: the state holders new, numbers and flags zero, objects and
    // listeners gone. Collections the scripts fill themselves are left as they are.
    static void ResetStatics()
    {
        const BindingFlags statics = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        foreach (var type in typeof(StartScreen_Controller).Assembly.GetTypes())
            foreach (var field in type.GetFields(statics).Where(f => !f.IsInitOnly && !f.IsLiteral))
                if (field.FieldType == type && !typeof(UnityEngine.Object).IsAssignableFrom(type)) field.SetValue(null, Activator.CreateInstance(type));
                else if (field.FieldType.IsValueType) field.SetValue(null, Activator.CreateInstance(field.FieldType));
                else if (typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType) || typeof(Delegate).IsAssignableFrom(field.FieldType)) field.SetValue(null, null);
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count && !Engine.QuitRequested; i++) Engine.Step();
    }

    /// <summary>Runs one command line (see README); false when it could not be carried out.</summary>
    public static bool Run(string line)
    {
        var words = Split(line);
        if (words.Count == 0) return true;
        Engine.Output.WriteLine("> " + line.Trim());
        switch (words[0])
        {
            case "wait" when words.Count == 2 && float.TryParse(words[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var seconds):
                Frames((int)Math.Round(seconds / Engine.FrameTime));
                return true;
            case "key" when words.Count == 2 && Enum.TryParse<KeyCode>(words[1], out var key):
                Input.PressKey(key);
                Frames(1);
                return true;
            case "click" when words.Count == 2:
                return Pointer(words[1], new string[0], 0);
            case "drag" when words.Count >= 3:
                return Pointer(words[1], words.Skip(2).ToArray(), 60);
            case "press" when words.Count == 2:
                return Press(words[1]);
        }
        return Fail("unknown command: " + line.Trim());
    }

    static bool Fail(string why)
    {
        Engine.Output.WriteLine("[host] " + why);
        return false;
    }

    static List<string> Split(string line)
    {
        var words = new List<string>();
        var parts = line.Trim().Split('"');
        for (int i = 0; i < parts.Length; i++)
            if (i % 2 == 1) words.Add(parts[i]);
            else words.AddRange(parts[i].Split(' ', StringSplitOptions.RemoveEmptyEntries));
        return words;
    }

    static GameObject Active(string name) => Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

    // The screen point over an object: its collider's centre, or else its position; none when off the screen.
    static Vector3? ScreenPoint(string name)
    {
        var go = Active(name);
        if (go == null || Camera.main == null) return null;
        var collider = go.GetComponent<Collider2D>();
        Vector3 world = collider != null ? (Vector3)collider.offset + go.transform.position : go.transform.position;
        var screen = Camera.main.WorldToScreenPoint(world);
        return screen.x < 0 || screen.x > Screen.width || screen.y < 0 || screen.y > Screen.height ? null : screen;
    }

    // Presses over the object, holds on each target for the given frames, then releases.
    static bool Pointer(string name, string[] targets, int holdFrames)
    {
        var start = ScreenPoint(name);
        if (start == null) return Fail("no active object on the screen: " + name);
        Input.SetMouse(start.Value, true);
        Frames(1);
        foreach (var target in targets)
        {
            var point = ScreenPoint(target);
            if (point == null) { Input.SetMouse(Input.mousePosition, false); Frames(1); return Fail("no active object on the screen: " + target); }
            Input.SetMouse(point.Value, true);
            Frames(holdFrames);
        }
        Input.SetMouse(Input.mousePosition, false);
        Frames(1);
        return true;
    }

    // A button a player could press: active, its Image (if any) shown, and no canvas above it with
    // its raycaster off. A toggle flips.
    static bool Press(string name)
    {
        var go = Active(name);
        if (go == null) return Fail("no active object " + name);
        var image = go.GetComponent<Image>();
        for (var t = go.transform; t != null; t = t.parent)
            if (t.gameObject.GetComponent<GraphicRaycaster>() is GraphicRaycaster r && !r.enabled) return Fail(name + " takes no input now");
        if (image != null && !image.enabled) return Fail(name + " is hidden");
        if (go.GetComponent<Toggle>() is Toggle toggle) toggle.isOn = !toggle.isOn;
        else if (go.GetComponent<Button>() is Button button) button.onClick.Invoke();
        else return Fail(name + " is not a button");
        Frames(1);
        return true;
    }
}
