/*
 * Checks the map screen. Back zooms out and resets the per-room state, tap targets keep working
 * after returning from a room, and the hint hand appears on a timer. Other tests cover the quit
 * menu, settings that persist across Restart, and banner timing. Store purchases for removing ads
 * and unlocking the ship rooms are tested too, along with the parents dialog.
 * Billing.Store.AnswersPaid decides whether a purchase goes through; while it is false the store
 * logs an unpaid line and nothing changes.
 */
using AdmobAdLib;
using Assets.All_Scripts.alrolio_spo;
using Telbevex.SpriteDeformerTools;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MapTests : GameTest
{
    [Fact]
    public void BackZoomsOutAndResetsEveryRoom()
    {
        ToZoomedMap();
        // Three pieces of state are changed first, so the test can see Back put them back to their
        // defaults.
        Status_Start_Scene.Inst.status_Scenes_all[3] = false;
        DedushkaRoom_StatusScene.Inst.status_Level = 2;
        Status_ADDED_Gears.Inst.mas_added[4] = 1;
        // At 0.9 s the camera already has status_cam 2 but status_Scenes_all[3] is still false;
        // the reset lands in the next 0.1 s.
        Play("press Back", "wait 0.9");
        Assert.Equal(2, Get<Animator>("Main Camera").GetInteger("status_cam"));
        Assert.False(Status_Start_Scene.Inst.status_Scenes_all[3]);
        Play("wait 0.1");
        Assert.All(Status_Start_Scene.Inst.status_Scenes_all, Assert.True);
        Assert.Equal(0, DedushkaRoom_StatusScene.Inst.status_Level);
        Assert.Equal(0, Status_ADDED_Gears.Inst.mas_added[4]);
        Assert.False(Status_Start_Scene.Inst.status_Level);
        // btn stays disabled for a while after Back and is enabled again by the 2.0 s mark.
        Assert.False(Get<BoxCollider2D>("btn").enabled);
        Play("wait 1");
        Assert.True(Get<BoxCollider2D>("btn").enabled);
        Assert.True(Obj("SettingsOverflowHolder").activeSelf);
        Play("click btn");
        // Two start_button sounds: one from the tap in ToZoomedMap and one from this click.
        Assert.Equal(2, Count("[sound] start_button"));
    }

    [Fact]
    public void TheMapsTapTargetsAreOnTheScreenBackFromARoomAndAfterTheMapsBack()
    {
        ToZoomedMap();
        // The test enters a room, goes back, and then taps a different window, which shows the
        // map's targets still respond after the return.
        Play("click \"alrolioWindow1_1 (2)\"", "wait 2", "press Back", "wait 2", "click mayakWinDown_1");
        Assert.Equal("babushkaRoom", Scene);
        // The first Back leaves the room and the second zooms the map out; btn then zooms in
        // again, which makes the second start_button sound.
        Play("press Back", "wait 2", "press Back", "wait 2.1", "click btn", "wait 2", "click alrolioWindowRound_1");
        Assert.Equal(2, Count("[sound] start_button"));
        Assert.Equal("mamaDgosiRoom", Scene);
    }

    [Fact]
    public void TheHintHandShowsOnce8SecondsAfterTheZoomAndBackRearmsIt()
    {
        ToZoomedMap();
        // The hand is still hidden at 7.9 s and shown by 8.1 s after the zoom.
        Play("wait 7.9");
        Assert.False(Obj("Hand").activeSelf);
        Play("wait 0.2");
        Assert.True(Obj("Hand").activeSelf);
        Play("press Back");
        Assert.False(Obj("Hand").activeSelf);
        // After Back, show_hand is true again while the hand is hidden, so it can show after the
        // next zoom.
        Assert.True(Stat_GAME.Inst.show_hand);
    }

    [Fact]
    public void TheQuitMenuSlidesInAndOutAndOkQuits()
    {
        Play("wait 5");
        // Game.Run returns false for OK while the quit menu is closed.
        Assert.False(Game.Run("press OK"));
        Play("press Exit", "wait 0.25");
        // After 0.25 s the panel has reached y 0 and the backdrop alpha 0.8, compared to three
        // decimals.
        Assert.Equal(0, Get<RectTransform>("QuitMenuPanel").localPosition.y, 3);
        Assert.Equal(0.8f, Get<Image>("QuitBackdrop").color.a, 3);
        // While the quit menu is open the map's btn gives no start_button sound.
        Play("click btn");
        Assert.Equal(0, Count("[sound] start_button"));
        Play("press Cancel", "wait 0.3");
        Assert.False(Obj("QuitBackdrop").activeSelf);
        // Cancel hides the backdrop and returns the panel to y 1000; after that, btn responds
        // again.
        Assert.Equal(1000, Get<RectTransform>("QuitMenuPanel").localPosition.y, 3);
        Play("click btn");
        Assert.Equal(1, Count("[sound] start_button"));
        // The Escape key opens the same menu as Exit.
        Play("key Escape", "wait 0.3", "press OK");
        Assert.True(Engine.QuitRequested);
        Assert.Contains("[quit]", Log);
    }

    [Fact]
    public void SettingsSilenceMusicSoundsAndVibrationAndAreKept()
    {
        Play("wait 3", "wait 3.1");
        Assert.True(Get<AudioSource>("BG_sound").isPlaying);
        // Pressing each toggle once silences music, sounds and vibration; the click and Back that
        // follow make no sound and no vibration log.
        Play("press Music", "press Sounds", "press Vibro");
        Assert.False(Get<AudioSource>("BG_sound").isPlaying);
        Play("click btn", "press Back");
        Assert.Equal(0, Count("[sound] start_button"));
        Assert.Equal(0, Count("[vibrate]"));

        // After Restart all three toggles read isOn and the music stays off, so the pressed
        // settings outlive the restart.
        Restart();
        Play("wait 3", "wait 3.1");
        Assert.True(Get<Toggle>("Music").isOn && Get<Toggle>("Sounds").isOn && Get<Toggle>("Vibro").isOn);
        Assert.Equal(1, Count("Toggle action = Music"));
        Assert.False(Get<AudioSource>("BG_sound").isPlaying);
        // Pressing Vibro again turns vibration back on; the click and Back then log exactly one
        // vibrate.
        Play("press Vibro", "click btn", "press Back");
        Assert.Equal(1, Count("[vibrate]"));
    }

    [Fact]
    public void TheBannerShows2SecondsAfterTheZoom()
    {
        ToZoomedMap();
        // The banner is hidden at 1.9 s and visible by 2.1 s after the zoom.
        Assert.False(AdmobAd.Instance().BannerVisible);
        Play("wait 1.9");
        Assert.False(AdmobAd.Instance().BannerVisible);
        Play("wait 0.2");
        Assert.True(AdmobAd.Instance().BannerVisible);
    }

    [Fact]
    public void RemovingAdsTakesEffectOnlyWhenPaid()
    {
        // While unpaid, NoAds logs the unpaid store line and its button stays visible.
        Play("wait 5", "press NoAds");
        Assert.Contains("[store] com.example.app.remove_ads: unpaid", Log);
        Assert.True(Obj("NoAds").activeSelf);

        Billing.Store.AnswersPaid = true;
        Play("press NoAds");
        Assert.True(AdmobManager.Instance.isAdvertsDisabled);
        Assert.False(Obj("NoAds").activeSelf);
        // The wait runs past the 2 s banner delay, and the banner still stays hidden after the
        // paid purchase.
        Play("click btn", "wait 2.1");
        Assert.False(AdmobAd.Instance().BannerVisible);
    }

    [Fact]
    public void ShipRoomsStayLockedUntilPaidAndThePurchaseIsRestored()
    {
        // A locked ship shows lvl_block, shadow_ship and flag_bleak, and its windows make no
        // touch_any_rooms sound when clicked.
        Play("wait 5", "click BuyShip");
        Assert.Contains("[store] com.example.app.unlock_locations: unpaid", Log);
        Assert.True(Obj("lvl_block").activeSelf && Obj("shadow_ship").activeSelf);
        Assert.Equal("flag_bleak", Get<SpriteDeformerBlendShape>("flag1").sprite.name);
        Play("click btn", "click shipWin3_1", "click shipWin2_1", "click shipWin1_1");
        Assert.Equal(0, Count("[sound] touch_any_rooms"));

        Billing.Store.AnswersPaid = true;
        Play("click BuyShip");
        // Once paid, the blockers hide, flag2 shows flag_wite, and shipWin3_1 becomes clickable at
        // once; BuyShip's animator is off within 0.2 s.
        Assert.False(Obj("lvl_block").activeSelf || Obj("shadow_ship").activeSelf);
        Assert.Equal("flag_wite", Get<SpriteDeformerBlendShape>("flag2").sprite.name);
        Assert.True(Get<CircleCollider2D>("shipWin3_1").enabled);
        Play("wait 0.2");
        Assert.False(Get<Animator>("BuyShip").enabled);
        Play("click shipWin3_1");
        Assert.Equal(1, Count("[sound] touch_any_rooms"));
        Assert.Contains("[scene] LouiRoom", Log);

        // AnswersPaid is reset before Restart, so the unlock seen after restarting must come from
        // the stored purchase and not from a new paid answer.
        Billing.Store.AnswersPaid = false;
        Restart();
        Play("wait 3", "wait 0.1");
        Assert.True(AdmobManager.Instance.isAdvertsDisabled_locations);
        Assert.False(Obj("lvl_block").activeSelf);
    }

    [Fact]
    public void TheParentsDialogOpensAndClosesAndTheLinksOpen()
    {
        Play("wait 5", "press Parents");
        // exit_click is 2 while the dialog is open and 1 after closing; btn is disabled only while
        // the dialog is open.
        Assert.Equal(2, Get<Animator>("ParentsDialog").GetInteger("exit_click"));
        Assert.False(Get<BoxCollider2D>("btn").enabled);
        Play("press ParentsClose");
        Assert.Equal(1, Get<Animator>("ParentsDialog").GetInteger("exit_click"));
        Assert.True(Get<BoxCollider2D>("btn").enabled);
        // Rate and Site each log the url they open.
        Play("press Rate", "press Site");
        Assert.Contains("[url] market://details?id=com.example.app", Log);
        Assert.Contains("[url] http://www.studio.example/", Log);
    }
}
