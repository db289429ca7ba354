/*
 * Plays the room reached through mayakWinDown_1: eight vegetables go onto three fridge shelves,
 * the pie goes into the oven and the timer is raised by clicking plus. The first test reaches
 * three hours and expects the start screen with that window lit. The second tries a wrong shelf,
 * the timer before the oven door and the minus button, then leaves with Back.
 */
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;
using Xunit;

public class BabushkaRoomTests : GameTest
{
    void ToRoom() => Play("wait 3", "wait 3.1", "click btn", "click mayakWinDown_1");

    void FillTheFridge()
    {
        Play("click fridgeDoorClose");
        // Shelf 1 takes both baklaganCorz, shelf 2 three morkovkaCorz and shelf 3 three tomatCorz,
        // eight in all, as count_Added_veg then shows.
        foreach (var (vegetable, shelf) in new[] { ("baklaganCorz (1)", 1), ("baklaganCorz (2)", 1), ("morkovkaCorz (1)", 2), ("morkovkaCorz (2)", 2),
            ("morkovkaCorz (3)", 2), ("tomatCorz (1)", 3), ("tomatCorz (4)", 3), ("tomatCorz (5)", 3) })
            Play($"drag \"{vegetable}\" fridgePolka{shelf}");
    }

    static string Timer => Get<TextMesh>("timer2").text;

    [Fact]
    public void VegetablesPieOvenAndThreeHoursSendBabushkaOff()
    {
        ToRoom();
        Assert.Equal("babushkaRoom", Scene);
        FillTheFridge();
        Assert.Equal(8, BabushkaRoom_Controller.Instance.count_Added_veg);
        Assert.Equal(2, Get<Animator>("doorAnim").GetInteger("status_door"));
        Play("drag pirog duhowkaDoor", "click duhowkaDoorCont", "click timer");
        Assert.True(Get<Animator>("duhowkaContaner").enabled && Obj("timerBig").activeSelf);
        // Five clicks from 00 00 give 02 30, so each click adds thirty minutes; a sixth click
        // reaches 03 00 and plays the clap once.
        for (int i = 0; i < 5; i++) Play("click plus");
        Assert.Equal("02 30", Timer);
        Play("click plus");
        Assert.Equal("03 00", Get<TextMesh>("timer1").text);
        Assert.Equal(1, Count("[sound] gb_clap"));
        Assert.False(Status_Start_Scene.Inst.status_Scenes_all[5]);
        Play("wait 7.6");
        Assert.Equal("StartScreen", Scene);
        Assert.True(Obj("mayakWinDown_1").transform.Find("mayakWinDown_2").GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void WrongShelfTimerBeforeTheOvenMinusAndBack()
    {
        ToRoom();
        Play("click fridgeDoorClose");
        var home = Obj("baklaganCorz (1)").transform.position;
        // halo_2 stays off at 0.3 and at 0.5 seconds; the not-correct sound and the vegetable back
        // at its start are checked only after a full second.
        Play("drag \"baklaganCorz (1)\" fridgePolka2", "wait 0.3");
        Assert.False(Obj("halo_2").activeSelf);
        Play("wait 0.2");
        Assert.False(Obj("halo_2").activeSelf);
        Play("wait 0.5");
        Assert.Equal(1, Count("[sound] gb_vegetables_not_correct"));
        Assert.Equal(0, BabushkaRoom_Controller.Instance.count_Added_veg);
        Assert.True(Obj("baklaganCorz (1)").activeSelf && Obj("baklaganCorz (1)").transform.position == home);

        Play("click fridgeDoorOpen");
        FillTheFridge();
        Play("drag pirog duhowkaDoor", "click timer");
        Assert.False(Obj("timerBig").activeSelf);
        // Plus twice and then minus once leaves one thirty-minute step, 00 30.
        Play("click duhowkaDoorCont", "click timer", "click plus", "click plus", "click minus");
        Assert.Equal("00 30", Timer);

        Play("press Back", "wait 0.1");
        Assert.Equal("StartScreen", Scene);
        Assert.True(Status_Start_Scene.Inst.status_Scenes_all[5]);
    }
}
