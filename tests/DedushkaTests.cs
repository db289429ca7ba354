/*
 * Plays the room reached through mayakWinUp_1 in three stages counted by
 * DedushkaRoom_StatusScene.Inst.status_Level. Seven stars tapped in the sky scene raise it to 1,
 * and sixteen dots joined in the paint scene raise it to 2. Three envelopes dragged onto
 * imagesStar end at the lit window on the map. StarSky and StarPainting replay the first two
 * stages for later tests.
 */
using System.Linq;
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;
using Xunit;

public class DedushkaTests : GameTest
{
    void ToRoom() => Play("wait 3", "wait 3.1", "click btn", "click mayakWinUp_1");

    void StarSky()
    {
        // By the 2-second wait after the third star, the camera has gone from x below -3 to above
        // 3, and 4.1 seconds after the seventh star the room scene is back.
        Play("click window", "wait 1", "click starContaner", "click starContaner1", "click starContaner2", "wait 2");
        Play("click starContaner3", "click starContaner4", "click starContaner5", "click starContaner6", "wait 4.1");
    }

    void StarPainting() =>
        Play("click albumSmall", "drag " + string.Join(" ", Enumerable.Range(0, 16).Append(0).Select(i => "btn" + i)), "wait 2.1");

    /// <summary>
    /// One LineRenderer object per joined pair: 16 for the closed star, 0 when the order is broken.
    /// </summary>
    static int Lines => Engine.Objects.Count(o => o.GetComponent<LineRenderer>() != null);

    [Fact]
    public void SevenStarsTappedOnceEachOpenTheAlbumStage()
    {
        ToRoom();
        Play("click window", "wait 1");
        Assert.Equal("dedushkaSkyGame", Scene);
        Assert.True(Camera.main.transform.position.x < -3);
        // starContaner is tapped twice, yet the level rises only with the seventh distinct star.
        Play("click starContaner", "click starContaner", "click starContaner1", "click starContaner2", "wait 2");
        Assert.True(Camera.main.transform.position.x > 3);
        Play("click starContaner3", "click starContaner4", "click starContaner5");
        Assert.Equal(0, DedushkaRoom_StatusScene.Inst.status_Level);
        Play("click starContaner6");
        Assert.Equal(1, DedushkaRoom_StatusScene.Inst.status_Level);
        Play("wait 3.9");
        Assert.Equal("dedushkaSkyGame", Scene);
        Play("wait 0.2");
        Assert.Equal("dedushkaRoom", Scene);
        Assert.True(Get<Collider2D>("albumSmall").enabled && !Get<Collider2D>("window").enabled);
    }

    [Fact]
    public void JoiningTheSixteenDotsPaintsTheStar()
    {
        ToRoom();
        StarSky();
        Play("click albumSmall");
        Assert.Equal("dedushkaPaintGame", Scene);
        // Clicks on btn1 to btn15 and then btn0 give 16 lines; the last, Line15, runs from btn15
        // to btn0.
        foreach (var i in Enumerable.Range(1, 15).Append(0)) Play($"click btn{i}");
        Assert.Equal(16, Lines);
        var closing = Obj("Line15").GetComponent<LineRenderer>();
        Assert.True(closing.positions[0] == Obj("btn15").transform.position && closing.positions[1] == Obj("btn0").transform.position);
        Play("wait 2.1");
        Assert.Equal(2, DedushkaRoom_StatusScene.Inst.status_Level);
        Assert.Equal("dedushkaRoom", Scene);
    }

    [Fact]
    public void ThreeEnvelopesOnTheStarsSendDedushkaOff()
    {
        ToRoom();
        StarSky();
        StarPainting();
        Play("wait 3.1", "drag konwertBlueComing imagesStar", "drag konwertRedComing imagesStar", "drag konwertGreenComing imagesStar");
        Assert.True(Obj("KonwertGreenPack").activeSelf);
        Assert.False(Status_Start_Scene.Inst.status_Scenes_all[6]);
        Play("wait 5.2");
        Assert.Equal("StartScreen", Scene);
        Assert.True(Obj("mayakWinUp_1").transform.Find("mayakWinUp_2").GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void DotsOutOfOrderEnvelopesAwayAndTheBackButtons()
    {
        ToRoom();
        StarSky();
        // Starting at btn2, or dragging from btn0 straight to btn2, skips btn1, so no line is
        // drawn.
        Play("click albumSmall", "click btn2", "drag btn0 btn2 btn3");
        Assert.Equal(0, Lines);
        Play("press Back", "wait 0.1");
        Assert.Equal("dedushkaRoom", Scene);
        Assert.Equal(1, DedushkaRoom_StatusScene.Inst.status_Level);

        StarPainting();
        Play("wait 3.1");
        var home = Obj("konwertRedComing").transform.position;
        Play("drag konwertRedComing planet1", "wait 1");
        Assert.True(Obj("konwertRedComing").activeSelf && Obj("konwertRedComing").transform.position == home);
        Play("press Back", "wait 0.1");
        Assert.Equal("StartScreen", Scene);
        // Leaving with Back from the envelope stage resets the level to 0 and keeps the room's
        // flag true.
        Assert.Equal(0, DedushkaRoom_StatusScene.Inst.status_Level);
        Assert.True(Status_Start_Scene.Inst.status_Scenes_all[6]);
    }
}
