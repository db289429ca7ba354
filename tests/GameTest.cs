// Each test starts the game afresh through the host (new world, fresh PlayerPrefs folder, new
// static state, a store that owns nothing) and plays commands as a player would.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly string data = Path.Combine(Path.GetTempPath(), "house-game-test-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Billing.Store.Clear();
        Engine.Output = output;
        Game.Start(data);
    }

    /// <summary>Starts the game again on the same device (PlayerPrefs and store kept).</summary>
    protected void Restart() => Game.Start(data);

    protected void Play(params string[] commands)
    {
        foreach (var command in commands) Assert.True(Game.Run(command), Log);
    }

    /// <summary>From the start to the zoomed map with every window lit.</summary>
    protected void ToZoomedMap() => Play("wait 3", "wait 2.1", "click btn");

    /// <summary>Drags the item to AWAY, grabs it again while it glides back and drags it to TARGET:
    /// whether it then lies at TARGET (one frame of the glide after the release).</summary>
    protected bool FollowsWhenGrabbedAgain(string item, string away, string target)
    {
        Play($"drag {item} {away}", $"drag {item} {target}");
        Vector3 gap = Obj(item.Trim('"')).transform.position - Obj(target).transform.position;
        return Vector3.Dot(gap, gap) < 0.25f;
    }

    protected string Log => output.ToString();
    protected int Count(string line) => Log.Split('\n').Count(l => l.TrimEnd() == line);
    protected static string Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
    protected static GameObject Obj(string name) => Engine.Objects.First(o => o.name == name);
    protected static T Get<T>(string name) => Obj(name).GetComponent<T>();

    public void Dispose()
    {
        Assert.Empty(Engine.Errors);
        Engine.Output = Console.Out;
        if (Directory.Exists(data)) Directory.Delete(data, true);
    }
}
