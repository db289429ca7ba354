/*
 * Checks MeriRoom, reached by paying for the ship and tapping shipWin2_1. All eleven dishes go
 * into mashineContaner, and the wash runs on a timed sequence. The four sleep clothes are accepted
 * only after the wash, and only on their matching pirat slots. Leaving early by Back leaves the
 * room's status_Scenes_all[8] true.
 */
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;
using Xunit;

public class MeriRoomTests : GameTest
{
    /// <summary>
    /// The same eleven names are dragged in both tests; the wash runs only after all eleven are in.
    /// </summary>
    static readonly string[] Dishes = { "miska1_1", "miska2_1", "cup1", "cup2", "cup3", "cup4", "tarelka1", "tarelka2", "tarelka3", "tarelka4", "tarelka5" };

    void BuyTheShipAndOpenTheGalley()
    {
        Billing.Store.AnswersPaid = true;
        // AnswersPaid must be set before BuyShip so the ship windows unlock; btn zooms in and
        // shipWin2_1 opens the room.
        Play("wait 5", "click BuyShip", "click btn", "click shipWin2_1");
    }

    [Fact]
    public void ElevenDishesWashedAndFourSleepClothesSendMeriOff()
    {
        BuyTheShipAndOpenTheGalley();
        Assert.Equal("MeriRoom", Scene);
        foreach (var dish in Dishes) Play($"drag {dish} mashineContaner");
        // Cumulative from the last drop: the animator runs at 1.1 s, a bubble clone exists at 4.1
        // s, sleepShapka is still not draggable at 20.1 s, and mash_fin is 1 at 22.6 s.
        Play("wait 1.1");
        Assert.True(Get<Animator>("mashineContaner").enabled);
        Play("wait 3");
        Assert.Contains(Engine.Objects, o => o.name == "bubble(Clone)");
        Play("wait 16");
        Assert.False(Get<Collider2D>("sleepShapka").enabled);
        Play("wait 2.5");
        Assert.Equal(1, Get<Animator>("mashineContaner").GetInteger("mash_fin"));
        Play("drag sleepShapka piratBandana", "drag sleepDress piratDress", "drag sleepSapog1 piratSapog1", "drag sleepSapog2 piratSapog2");
        // Dropping on a slot puts the clothing's sprite on it, so piratBandana shows the sprite
        // named sleepShapka.
        Assert.Equal("sleepShapka", Get<SpriteRenderer>("piratBandana").sprite.name);
        Assert.False(Status_Start_Scene.Inst.status_Scenes_all[8]);
        Play("wait 7.1");
        Assert.Equal("StartScreen", Scene);
        Assert.True(Obj("shipWin2_1").transform.Find("shipWin2_2").GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void ClothesWaitForTheWashAndGoBackWhenReleasedAway()
    {
        BuyTheShipAndOpenTheGalley();
        var home = Obj("sleepDress").transform.position;
        // Before the wash a dress dropped on its slot is not counted.
        Play("drag sleepDress piratDress");
        Assert.Equal(0, MeriRoom_Controller.Instance.count_Added_dress);
        Assert.True(FollowsWhenGrabbedAgain("miska1_1", "test", "RebbecaPegam"));
        Play("wait 3");
        foreach (var dish in Dishes) Play($"drag {dish} mashineContaner");
        // After the 22 s wash, the dress dropped on the container rather than its slot is back at
        // its recorded position within 1 s, and it is still not counted.
        Play("wait 22", "drag sleepDress mashineContaner", "wait 1");
        Assert.True(Obj("sleepDress").transform.position == home);
        Assert.Equal(0, MeriRoom_Controller.Instance.count_Added_dress);

        Play("press Back", "wait 0.1");
        Assert.Equal("StartScreen", Scene);
        Assert.True(Status_Start_Scene.Inst.status_Scenes_all[8]);
    }
}
