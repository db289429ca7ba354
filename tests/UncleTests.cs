/*
 * Checks UncleRoom, opened through the paid ship's shipWin1_1. Clicking mehanizm opens
 * UncleMiniGame, where each coloured gear must go on the pin of the same colour. Once all five are
 * placed, play returns to the room, and the cloth dragged onto the parrot sends Uncle off to the
 * map. Other tests check the idle voice line and a gear dropped on the wrong pin.
 */
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;
using Xunit;

public class UncleTests : GameTest
{
    /// <summary>
    /// Each colour makes both names, for example "blueGears" and "bluePin"; the five entries line
    /// up with the five slots of mas_added.
    /// </summary>
    static readonly string[] Colours = { "yellow", "pink", "blue", "violet", "green" };

    void BuyTheShipAndOpenTheWorkshop()
    {
        Billing.Store.AnswersPaid = true;
        // AnswersPaid must be set before BuyShip, or shipWin1_1 stays locked.
        Play("wait 5", "click BuyShip", "click btn", "click shipWin1_1");
    }

    void RepairTheMachine()
    {
        Play("click mehanizm");
        foreach (var colour in Colours) Play($"drag {colour}Gears {colour}Pin");
        // The 7.1 s wait covers the 3 s plus 4.1 s seen in the first test before play returns to
        // UncleRoom.
        Play("wait 7.1");
    }

    [Fact]
    public void FiveGearsInTheirSlotsRepairTheMachine()
    {
        BuyTheShipAndOpenTheWorkshop();
        Assert.Equal("UncleRoom", Scene);
        Play("click mehanizm");
        Assert.Equal("UncleMiniGame", Scene);
        foreach (var colour in Colours) Play($"drag {colour}Gears {colour}Pin");
        // Each correctly placed gear sets its slot in mas_added to 1.
        Assert.Equal(new[] { 1, 1, 1, 1, 1 }, Status_ADDED_Gears.Inst.mas_added);
        Assert.True(Obj("greenPin").GetComponent<SpriteRenderer>().enabled && Get<Animator>("finalAnim").enabled);
        Play("wait 3");
        Assert.Equal("UncleMiniGame", Scene);
        Play("wait 4.1");
        Assert.Equal("UncleRoom", Scene);
        // Back in the room, status_Level is set and the parrot cloth becomes draggable.
        Assert.True(Status_ADDED_Gears.Inst.status_Level && Get<Collider2D>("parrotTryapka1").enabled);
    }

    [Fact]
    public void TheClothOnTheParrotSendsUncleOff()
    {
        BuyTheShipAndOpenTheWorkshop();
        RepairTheMachine();
        Play("drag parrotTryapka1 parrot");
        // Dropping the cloth on the parrot sets status_Parrot and starts parrotKletka; at 2 s
        // status_Scenes_all[9] is false, and by 11.6 s the map is back with the ship window lit.
        Assert.True(Status_ADDED_Gears.Inst.status_Parrot && Get<Animator>("parrotKletka").enabled);
        Play("wait 2");
        Assert.False(Status_Start_Scene.Inst.status_Scenes_all[9]);
        Play("wait 9.6");
        Assert.Equal("StartScreen", Scene);
        Assert.True(Obj("shipWin1_1").transform.Find("shipWin1_2").GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void UncleRepeatsHisLineAfterFifteenIdleSeconds()
    {
        BuyTheShipAndOpenTheWorkshop();
        Play("click mehanizm", "wait 0.1");
        // The count taken 0.1 s after opening is the baseline; the line does not repeat by 14.9 s
        // and has played once more by 15.2 s.
        int said = Count("[sound] English/hp-80");
        Play("wait 14.8");
        Assert.Equal(said, Count("[sound] English/hp-80"));
        Play("wait 0.3");
        Assert.Equal(said + 1, Count("[sound] English/hp-80"));
    }

    [Fact]
    public void AGearOnAnotherSlotIsNotPlacedAndTheBackButtonsLeave()
    {
        BuyTheShipAndOpenTheWorkshop();
        // A gear on the wrong pin plays ur_cogwheel_not_correct, fills no slot and stays active.
        Play("click mehanizm", "drag blueGears greenPin");
        Assert.Equal(1, Count("[sound] ur_cogwheel_not_correct"));
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Status_ADDED_Gears.Inst.mas_added);
        Assert.True(Obj("blueGears").activeSelf);
        Play("wait 1");
        Assert.True(FollowsWhenGrabbedAgain("blueGears", "indikator", "yellowGears"));
        // Back from the mini game leaves status_Level false, and Back from the room leaves
        // status_Scenes_all[9] true.
        Play("press Back", "wait 0.1");
        Assert.Equal("UncleRoom", Scene);
        Assert.False(Status_ADDED_Gears.Inst.status_Level);
        Play("press Back", "wait 0.1");
        Assert.Equal("StartScreen", Scene);
        Assert.True(Status_Start_Scene.Inst.status_Scenes_all[9]);
    }
}
