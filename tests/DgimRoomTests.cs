/*
 * Plays the room reached through alrolioWindow1_1 (0): after door1, five coins go into sunduk and
 * four pieces go onto kostumer, with door3 clicked before kostyum2, and then a music album is
 * tapped. The first test ends on muzAlbom3 with sleep and the lit window on the map. The second
 * checks pieces returning from wrong drops, albums ignored before the quest and muzAlbom1 making
 * Dgim sad.
 */
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;
using Xunit;

public class DgimRoomTests : GameTest
{
    void ToRoom() => Play("wait 3", "wait 3.1", "click btn", "click \"alrolioWindow1_1 (0)\"");

    [Fact]
    public void CoinsInTheChestTheCostumeOnAndTheThirdAlbumSendDgimToSleep()
    {
        ToRoom();
        Assert.Equal("DgimRoom", Scene);
        Play("click door1", "wait 1.5");
        // Each coin name holds a space, so it is quoted as one command argument.
        for (int i = 1; i <= 5; i++) Play($"drag \"coin ({i})\" sunduk");
        Assert.Equal(5, DgimRoom_Controller.Instance.count_Added_Coins);
        Assert.True(Get<SpriteRenderer>("coin55").enabled);
        Play("drag sablya kostumer", "drag kostyum3 kostumer", "drag kostyum1 kostumer", "click door3", "drag kostyum2 kostumer");
        Assert.Equal(4, DgimRoom_Controller.Instance.count_Added_Costumer);
        Assert.True(Obj("musCenterEff").activeSelf);
        Play("click muzAlbom3");
        Assert.Equal(1, Count("[sound] j_melody"));
        Assert.False(Status_Start_Scene.Inst.status_Scenes_all[2]);
        Assert.Equal(1, Get<Animator>("Dgim").GetInteger("slip"));
        Play("wait 9.1");
        Assert.Equal("StartScreen", Scene);
        Assert.True(Obj("alrolioWindow1_1 (0)").transform.Find("alrolioWindow1_2").GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void MisplacedPiecesGoBackAndTheAlbumsWaitForTheQuest()
    {
        ToRoom();
        // Tapped before any coin or costume, muzAlbom3 leaves joy at 0.
        Play("click muzAlbom3");
        Assert.Equal(0, Get<Animator>("Dgim").GetInteger("joy"));
        var home = Obj("sablya").transform.position;
        Play("drag sablya muzAlbom1", "wait 1");
        Assert.True(Obj("sablya").activeSelf && Obj("sablya").transform.position == home);
        Assert.Equal(0, DgimRoom_Controller.Instance.count_Added_Costumer);

        Play("click door1", "wait 1.5");
        var coinHome = Obj("coin (1)").transform.position;
        // The coin goes to muzAlbom1, is grabbed mid-glide and taken to muzAlbom2; both are wrong
        // places, so a second later it is back at its start.
        Assert.True(FollowsWhenGrabbedAgain("\"coin (1)\"", "muzAlbom1", "muzAlbom2"));
        Play("wait 1");
        Assert.True(Obj("coin (1)").transform.position == coinHome);
        for (int i = 1; i <= 5; i++) Play($"drag \"coin ({i})\" sunduk");
        Play("drag sablya kostumer", "drag kostyum3 kostumer", "drag kostyum1 kostumer", "click door3", "drag kostyum2 kostumer");
        Play("click muzAlbom1");
        Assert.Equal(1, Get<Animator>("Dgim").GetInteger("sad"));
        Assert.True(Status_Start_Scene.Inst.status_Scenes_all[2]);

        Play("press Back", "wait 0.1");
        Assert.Equal("StartScreen", Scene);
        Assert.True(Status_Start_Scene.Inst.status_Scenes_all[2]);
    }
}
