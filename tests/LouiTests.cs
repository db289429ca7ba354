/*
 * Plays the ship cabin, reached once the store answers paid and BuyShip is clicked. Nine jellyfish
 * tapped in the mini game sink the octopus and bring back the room with LouiInBed shown. Then six
 * crickets are clicked, some after toy1, toy4 or tumbaDoor (1), and the map shows the window lit.
 * The second test taps a jellyfish twice and leaves both scenes with Back.
 */
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;
using Xunit;

public class LouiTests : GameTest
{
    /// <summary>The player buys the ship rooms on the map through the purchase sign (the store told to answer paid).</summary>
    void BuyTheShipAndOpenTheCabin()
    {
        Billing.Store.AnswersPaid = true;
        Play("wait 5", "click BuyShip", "click btn", "click shipWin3_1");
    }

    [Fact]
    public void NineJellyfishSinkTheOctopusAndSixCricketsSendLouiToSleep()
    {
        BuyTheShipAndOpenTheCabin();
        Assert.Equal("LouiRoom", Scene);
        Play("click window");
        Assert.Equal("LouiMiniGame", Scene);
        // Nine distinct jellyfish, (0) to (8). The second test taps (0) to (7) and then (7) again,
        // only eight, and still sits in the mini game 8 seconds later.
        for (int i = 0; i < 9; i++) Play($"click \"meduzaCont ({i})\"");
        var octopus = Obj("krakenMiniGame");
        Play("wait 2.1");
        Assert.False(octopus.GetComponent<Animation>().enabled);
        Play("wait 3.5");
        Assert.True(octopus.transform.position.y < 1);
        Play("wait 2");
        Assert.Equal("LouiRoom", Scene);
        Assert.True(LouiRoom_Status_Scene.Inst.status_Level && Obj("LouiInBed").activeSelf);

        Play("click \"sverchok (0)\"", "click \"sverchok (4)\"", "click \"sverchok (5)\"", "click toy1", "click \"sverchok (1)\"",
            "click toy1", "click \"sverchok (1)\"", "click toy4", "click \"sverchok (2)\"");
        Assert.True(Status_Start_Scene.Inst.status_Scenes_all[7]);
        Play("click \"tumbaDoor (1)\"", "click \"sverchok (3)\"");
        // The status flag turns false only with the sixth cricket, sverchok (3), clicked after
        // tumbaDoor (1).
        Assert.False(Status_Start_Scene.Inst.status_Scenes_all[7]);
        Play("wait 2.1");
        Assert.Equal(1, Get<Animator>("LouiInBed").GetInteger("sleep"));
        Play("wait 3.1");
        Assert.Equal("StartScreen", Scene);
        Assert.True(Obj("shipWin3_1").transform.Find("shipWin3_2").GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void AJellyfishTappedTwiceCountsOnceAndTheBackButtonsLeave()
    {
        BuyTheShipAndOpenTheCabin();
        Play("click window");
        for (int i = 0; i < 8; i++) Play($"click \"meduzaCont ({i})\"");
        Play("click \"meduzaCont (7)\"", "wait 8");
        Assert.Equal("LouiMiniGame", Scene);
        Play("press Back", "wait 0.1");
        Assert.Equal("LouiRoom", Scene);
        Assert.False(LouiRoom_Status_Scene.Inst.status_Level);
        Play("press Back", "wait 0.1");
        Assert.Equal("StartScreen", Scene);
        Assert.True(Status_Start_Scene.Inst.status_Scenes_all[7]);
    }
}
