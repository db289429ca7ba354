/*
 * Checks the start of play: the OBTAVEL splash gives way to the map, the map's windows become
 * clickable one after another, tapping btn zooms in, and only lit house windows open rooms while a
 * locked ship window stays inert.
 */
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void SplashLeadsToTheMapWhoseWindowsLightOneByOne()
    {
        Assert.Equal("OBTAVEL", Scene);
        // The splash is still up at 2.9 s and gone by 3.3 s.
        Play("wait 2.9");
        Assert.Equal("OBTAVEL", Scene);
        Play("wait 0.1", "wait 0.3");
        Assert.Equal("StartScreen", Scene);
        // At first only window (0) is clickable; 1.8 s later shipWin3_1 is too, while window (1)'s
        // alrolioWindow1_2 child, which other tests see turned on after its room is done, is still
        // off.
        Assert.True(Get<Collider2D>("alrolioWindow1_1 (0)").enabled);
        Assert.False(Get<Collider2D>("alrolioWindow1_1 (1)").enabled);
        Play("wait 1.8");
        Assert.True(Get<Collider2D>("shipWin3_1").enabled);
        Assert.False(Obj("alrolioWindow1_1 (1)").transform.Find("alrolioWindow1_2").GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void TappingTheHouseZoomsIn()
    {
        ToZoomedMap();
        // The zoom plays start_button once, sets status_Level, shows the Back image and disables
        // btn.
        Assert.Equal(1, Count("[sound] start_button"));
        Assert.True(Status_Start_Scene.Inst.status_Level);
        Assert.True(Get<UnityEngine.UI.Image>("Back").enabled);
        Assert.False(Get<BoxCollider2D>("btn").enabled);
    }

    [Fact]
    public void ALitWindowOpensItsRoomAndAShipWindowStaysLocked()
    {
        ToZoomedMap();
        // The locked ship window gives no touch_any_rooms sound and the scene stays the same; the
        // lit window plays choose_room and loads LyalyaRoom.
        Play("click shipWin3_1");
        Assert.Equal(0, Count("[sound] touch_any_rooms"));
        Assert.Equal("StartScreen", Scene);
        Play("click \"alrolioWindow1_1 (2)\"");
        Assert.Equal(1, Count("[sound] choose_room"));
        Assert.Equal("LyalyaRoom", Scene);
    }
}
