/*
 * Drives the mamaDgosiRoom scene with scripted input and checks its wash-and-hang flow. ToRoom
 * takes play from launch into the room, and LoadTheMachine drags the five dirty items onto
 * stiralkaBase. The first test follows the full timeline: the wash starts, bubble counts are
 * sampled mid-cycle, clean items appear, pegs and items are hung, and play returns to StartScreen.
 * The second test checks the order rules: the button with only one item loaded, hanging on a spot
 * without a peg, and leaving by Back.
 */
using System.Linq;
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;
using Xunit;

public class MamaDgosiRoomTests : GameTest
{
    /// <summary>
    /// The two waits carry play past the splash screen to the map, then btn zooms in and the round
    /// window opens the room.
    /// </summary>
    void ToRoom() => Play("wait 3", "wait 3.1", "click btn", "click alrolioWindowRound_1");

    void LoadTheMachine()
    {
        // Each name is dragged onto the machine separately, so the five drops are counted one by
        // one.
        foreach (var item in new[] { "pansDirtyLoc", "skirtDirtyLoc", "nosok2DirtyLoc", "nasok1Dirty", "t-shirtDirtyLoc" })
            Play($"drag {item} stiralkaBase");
    }

    /// <summary>
    /// Counts every live object whose name starts with "bubble", so spawned copies such as
    /// "bubble(Clone)" are included.
    /// </summary>
    static int Bubbles => Engine.Objects.Count(o => o.name.StartsWith("bubble"));

    [Fact]
    public void WashedAndHungLaundrySendsMamaOff()
    {
        ToRoom();
        Assert.Equal("mamaDgosiRoom", Scene);
        LoadTheMachine();
        Assert.True(Obj("pansStiralka").activeSelf);
        Play("click stiralkaCaverOpen", "click btnStiralka");
        Assert.Equal(1, Get<Animator>("stiralkaBase").GetInteger("Start_stirka"));
        // Times are cumulative from the start button: one bubble at 0.75 s, ten at 8.05 s, and
        // stirka_end set by 15.05 s.
        Play("wait 0.75");
        Assert.Equal(1, Bubbles);
        Play("wait 7.3");
        Assert.Equal(10, Bubbles);
        Play("wait 7");
        Assert.Equal(1, Get<Animator>("stiralkaBase").GetInteger("stirka_end"));
        Assert.False(Obj("pansClean").activeSelf);
        // The clean items appear only after another 3.1 s, about 18.15 s after the start.
        Play("wait 3.1");
        Assert.True(Obj("pansClean").activeSelf);

        // The pegs go on readyClean_3 and readyClean_5 before the clothes, because the second test
        // shows that a spot without a peg sends an item back.
        Play("drag preshepkaLoc1 readyClean_3", "drag preshepkaLoc2 readyClean_5");
        Assert.True(Obj("readyClean_5").transform.Find("preshepka").GetComponent<SpriteRenderer>().enabled);
        Play("drag pansClean readyClean_1", "drag t-shirtClean readyClean_2", "drag skirtClean readyClean_3",
            "drag nosok1-2Clean readyClean_4", "drag \"nosok1-2Clean (1)\" readyClean_5");
        // Five hung items bring count_Razves_V to 5; status_Scenes_all[4] is false at once, and
        // the scene switches within the next 8.1 s.
        Assert.Equal(5, MamaDgosiRoom_Controller.Instance.count_Razves_V);
        Assert.False(Status_Start_Scene.Inst.status_Scenes_all[4]);
        Play("wait 8.1");
        Assert.Equal("StartScreen", Scene);
        Assert.True(Obj("alrolioWindowRound_1").transform.Find("alrolioWindowRound_2").GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void TheMachineAndThePegsKeepTheirOrder()
    {
        ToRoom();
        Assert.True(FollowsWhenGrabbedAgain("pansDirtyLoc", "mamaDgosi", "bubble"));
        Play("drag pansDirtyLoc stiralkaBase", "click stiralkaCaverOpen");
        Assert.Equal(1, MamaDgosiRoom_Controller.Instance.count_Added_objects);
        Play("click btnStiralka");
        // With one item loaded, the button sets reac_right to 2 on mamaDgosi and leaves
        // Start_stirka at 0, so no wash runs.
        Assert.Equal(2, Get<Animator>("mamaDgosi").GetInteger("reac_right"));
        Assert.Equal(0, Get<Animator>("stiralkaBase").GetInteger("Start_stirka"));

        Play("drag skirtDirtyLoc stiralkaBase", "drag nosok2DirtyLoc stiralkaBase", "drag nasok1Dirty stiralkaBase", "drag t-shirtDirtyLoc stiralkaBase");
        // The 15.1 s and 3.1 s waits cover the same 18.15 s cycle that the first test samples step
        // by step.
        Play("click stiralkaCaverOpen", "click btnStiralka", "wait 15.1", "wait 3.1");
        var home = Obj("skirtClean").transform.position;
        // readyClean_3 has no peg in this run, so within 1 s skirtClean is back at the position
        // recorded before the drag, and count_Razves_V stays 0.
        Play("drag skirtClean readyClean_3", "wait 1");
        Assert.True(Obj("skirtClean").activeSelf && Obj("skirtClean").transform.position == home);
        Assert.Equal(0, MamaDgosiRoom_Controller.Instance.count_Razves_V);
        Assert.True(FollowsWhenGrabbedAgain("skirtClean", "mamaDgosi", "Controller"));
        Play("drag preshepkaLoc2 readyClean_5", "drag preshepkaLoc1 mamaDgosi");
        Assert.False(Obj("halo_5").activeSelf);

        // Leaving by Back without finishing the room leaves status_Scenes_all[4] true, unlike the
        // completed run above.
        Play("press Back", "wait 0.1");
        Assert.Equal("StartScreen", Scene);
        Assert.True(Status_Start_Scene.Inst.status_Scenes_all[4]);
    }
}
