/*
 * Plays the room reached through alrolioWindow1_1 (2): the pacifier dragged onto head stops the
 * crying loop, then the mobile and the radio bring sleep and the map. The tests also check that
 * the music object and ManagerGoogle come along as single copies. They check that finishing the
 * last room shows the fog with no window clickable, and that the toys wait for the pacifier.
 */
using System.Linq;
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;
using Xunit;

public class LyalyaRoomTests : GameTest
{
    void ToRoom() => Play("wait 3", "wait 3.1", "click btn", "click \"alrolioWindow1_1 (2)\"");

    /// <summary>
    /// Finds a playing AudioSource whose clip has this name, or null if none plays it.
    /// </summary>
    static AudioSource Playing(string clip) =>
        Engine.Objects.SelectMany(o => o.GetComponents<AudioSource>()).FirstOrDefault(s => s.isPlaying && s.clip.name == clip);

    [Fact]
    public void ThePacifierTheRadioAndTheMobileSendTheBabyToSleep()
    {
        ToRoom();
        var music = Obj("BG_sound");
        Assert.Equal("LyalyaRoom", Scene);
        Play("wait 1.5");
        Assert.True(Playing("lala_cry_loop").loop);
        Play("drag soska head");
        Assert.Null(Playing("lala_cry_loop"));
        Assert.Equal(1, Count("[sound] lala_happy_loop"));
        Assert.False(Obj("soska").activeSelf);
        Play("click Karusel", "click radio");
        Assert.False(Status_Start_Scene.Inst.status_Scenes_all[0]);
        // Still in the room 3.9 seconds after the radio, and on the start screen 0.3 seconds
        // later.
        Play("wait 3.9");
        Assert.Equal("LyalyaRoom", Scene);
        Play("wait 0.2", "wait 0.1");
        Assert.Equal("StartScreen", Scene);
        // The room's BG_sound is the very object found on the map, the only one of its name, and
        // its music keeps playing.
        Assert.Same(music, GameObject.Find("BG_sound"));
        Assert.Single(Engine.Objects, o => o.name == "BG_sound");
        Assert.Single(Engine.Objects, o => o.name == "ManagerGoogle");
        Assert.True(music.GetComponent<AudioSource>().isPlaying);
        Assert.False(Get<Collider2D>("alrolioWindow1_1 (2)").enabled);
        Assert.True(Obj("alrolioWindow1_1 (2)").transform.Find("alrolioWindow1_2").GetComponent<SpriteRenderer>().enabled);
        Play("wait 2", "click \"alrolioWindow1_1 (2)\"");
        Assert.Equal(1, Count("[sound] choose_room"));
        Assert.False(Obj("Tuman_Particle").activeSelf);
    }

    [Fact]
    public void WhenEveryRoomIsFinishedTheMapShowsTheFog()
    {
        // Rooms 1 to 9 are marked finished in the shared status array first, so this room, index
        // 0, is the last.
        for (int room = 1; room < 10; room++) Status_Start_Scene.Inst.status_Scenes_all[room] = false;
        ToRoom();
        Play("drag soska head", "click radio", "click Karusel", "wait 4.1", "wait 2.1");
        Assert.True(Obj("Tuman_Particle").activeSelf);
        Assert.DoesNotContain(Engine.Objects, o => o.GetComponent<Collider2D>() is Collider2D c && c.enabled && o.name.Contains("Win"));
    }

    [Fact]
    public void TheToysWaitForThePacifierAndTheBlanketAndIdleHintRespond()
    {
        ToRoom();
        Play("click radio", "click Karusel");
        Assert.False(Get<Animator>("radio").enabled || Get<Animator>("Karusel").enabled);
        Play("click odeyalko");
        Assert.True(Get<Animator>("LyalyaAll").GetBool("click_bad"));
        Assert.Equal("LyalyaTap", Get<Animator>("LyalyaAnim").playing);
        Play("wait 4.1");
        Assert.True(Obj("soska").transform.localScale.x > 0.7f);
        Play("press Back", "wait 0.1");
        Assert.Equal("StartScreen", Scene);
        Assert.True(Status_Start_Scene.Inst.status_Scenes_all[0]);
        Play("wait 0.6");
        Assert.True(Get<Collider2D>("alrolioWindow1_1 (2)").enabled);
    }
}
