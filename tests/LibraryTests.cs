// The library parts through their public calls: JSON, the string table, the sprite deformer, the
// camera drag and the geometry helpers.
using System;
using SimpleJSON;
using Telbevex.CameraUtilities;
using Telbevex.GeometryMath;
using Telbevex.SpriteDeformerTools;
using UnityEngine;
using Xunit;

public class LibraryTests : IDisposable
{
    /// <summary>
    /// No game is started here: each test builds only the objects it needs after Engine.Reset, and
    /// Dispose fails the test if the engine recorded errors.
    /// </summary>
    public LibraryTests() => Engine.Reset();
    public void Dispose() => Assert.Empty(Engine.Errors);

    [Fact]
    public void JsonReadsBackWritesOutAndAddsMissingKeysWhenAssigned()
    {
        var node = JSON.Parse("{\"a\": {\"b\": 5}, \"list\": [1, \"two\", true], \"name\": \"say \\\"hi\\\"\", \"pi\": 3.5, \"ok\": false}");
        Assert.Equal(5, node["a"]["b"].AsInt);
        Assert.Equal(3, node["list"].Count);
        Assert.Equal("two", node["list"][1].Value);
        Assert.True(node["list"][2].AsBool);
        Assert.Equal("say \"hi\"", node["name"].Value);
        Assert.Equal(3.5, node["pi"].AsDouble);
        Assert.False(node["ok"].AsBool);

        // Reading a missing key gives an empty value without adding it, so the count stays 5; only
        // assigning through that path adds new, making 6.
        Assert.Equal("", node["new"]["deep"].Value);
        Assert.Equal(5, node.Count);
        node["new"]["deep"].AsInt = 7;
        Assert.Equal(6, node.Count);

        // Writing out and parsing again keeps the nested value, the escaped quotes and the list
        // entry.
        var again = JSON.Parse(node.ToString());
        Assert.Equal(7, again["new"]["deep"].AsInt);
        Assert.Equal("say \"hi\"", again["name"].Value);
        Assert.Equal("two", again["list"][1].Value);
        Assert.Throws<FormatException>(() => JSON.Parse("{\"a\": }"));
    }

    [Fact]
    public void StringsComeInTheDeviceLanguageOrEnglish()
    {
        var language = Application.systemLanguage;
        // Application.systemLanguage is shared state, so it is restored in finally.
        try
        {
            LocalizationManager.Init();
            Application.systemLanguage = SystemLanguage.Russian;
            Assert.Equal("Выйти из игры?", LocalizationManager.GetString("quit"));
            // German falls back to English, an unknown key gives ####, and three languages are
            // loaded.
            Application.systemLanguage = SystemLanguage.German;
            Assert.Equal("For parents: rate, write, share", LocalizationManager.GetString("parents"));
            Assert.Equal("####", LocalizationManager.GetString("missing"));
            Assert.Equal(3, LocalizationManager.languages.Count);
        }
        finally { Application.systemLanguage = language; }
    }

    [Fact]
    public void TheDeformersCentrePointCirclesAndChangesColour()
    {
        var go = new GameObject("flag");
        var example = go.AddComponent<EXAMPLE_createSpriteDeformer>();
        example.sprite = new Sprite();
        // One step lets the example add a SpriteDeformerStatic. Its mesh holds the default 1 x 1
        // sprite's corners, from (-0.5,-0.5) to (0.5,0.5), plus a fifth point at index 4.
        Engine.Step();
        var deformer = go.GetComponent<SpriteDeformerStatic>();
        Assert.Equal(5, deformer.mesh.vertices.Length);
        Assert.True(deformer.mesh.vertices[0] == new Vector3(-0.5f, -0.5f, 0) && deformer.mesh.vertices[2] == new Vector3(0.5f, 0.5f, 0));
        // After 30 more frames, that point lies 0.3 from the origin at angle Time.time minus one
        // frame, and its red and blue add up to 1.
        for (int i = 0; i < 30; i++) Engine.Step();
        var centre = deformer.mesh.vertices[4];
        Assert.Equal(0.3, Math.Sqrt(centre.x * centre.x + centre.y * centre.y), 4);
        Assert.Equal(Mathf.Cos(Time.time - Engine.FrameTime) * 0.3f, centre.x, 4);
        var colour = deformer.mesh.colors[4];
        Assert.True(colour.r > 0 && colour.b > 0 && Math.Abs(colour.r + colour.b - 1) < 1e-4);
    }

    [Fact]
    public void DraggingTheCameraKeepsTheGrabbedPointUnderThePointer()
    {
        var camera = new GameObject("Main Camera", typeof(Camera));
        // Camera.main finds only objects tagged MainCamera, so the tag is set before the first
        // step.
        camera.tag = "MainCamera";
        camera.AddComponent<DragCamera2D>();
        Engine.Step();
        var grabbed = camera.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(400, 300, 0));
        // With the button held, moving from (400,300) to (700,100) shifts the camera so the first
        // grabbed world point is under the pointer again; moves after release leave the camera
        // there.
        Input.SetMouse(new Vector3(400, 300, 0), true);
        Engine.Step();
        Input.SetMouse(new Vector3(700, 100, 0), true);
        Engine.Step();
        Assert.True(camera.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(700, 100, 0)) == grabbed);
        Input.SetMouse(new Vector3(700, 100, 0), false);
        Engine.Step();
        Input.SetMouse(new Vector3(100, 100, 0), false);
        Engine.Step();
        Assert.True(camera.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(700, 100, 0)) == grabbed);
    }

    [Fact]
    public void PlanesAndEdgesGiveTheRightPoints()
    {
        var plane = new Plane3d(new Vector3(0, 0, 5), Quaternion.identity);
        Assert.True(plane.rayCast(new Ray(new Vector3(1, 2, 0), new Vector3(0, 0, 2))) == new Vector3(1, 2, 5));
        Assert.True(plane.globalToLocal(new Vector3(3, 4, 6)) == new Vector3(3, 4, 1));
        // Turned 90 degrees about y, local z points along world x: (3,1,0) lies one unit past the
        // origin (2,0,0) along x, so it is local (0,1,1).
        var turned = new Plane3d(new Vector3(2, 0, 0), Quaternion.Euler(0, 90, 0));
        Assert.True(turned.rayCast(new Ray(new Vector3(0, 1, 0), new Vector3(1, 0, 0))) == new Vector3(2, 1, 0));
        Assert.True(turned.globalToLocal(new Vector3(3, 1, 0)) == new Vector3(0, 1, 1));

        SpritePoint a = new SpritePoint(0, 0), b = new SpritePoint(2, 0);
        var edge = new Edge(a, b);
        // GetClosest clamps to the segment: (1,1) gives (1,0), (3,1) past b gives b, and (-1,-1)
        // before a gives a.
        Assert.True((Vector3)edge.GetClosest(new Vector2(1, 1)) == new Vector3(1, 0, 0));
        Assert.True((Vector3)edge.GetClosest(new Vector2(3, 1)) == new Vector3(2, 0, 0));
        Assert.True((Vector3)edge.GetClosest(new Vector2(-1, -1)) == Vector3.zero);
        // ContainsPoint is true for b but false for a new SpritePoint at the same (2,0).
        Assert.True(edge.ContainsPoint(b) && !edge.ContainsPoint(new SpritePoint(2, 0)));
    }
}
