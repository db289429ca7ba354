/*
 * Checks papaLeoRoom and its mini game. Three pages are printed and dragged into the book, which
 * lights the screen; tapping the screen opens papaLeoMiniGame. There, four dot puzzles are joined
 * in order, and after the last one play returns to the room. Dragging the cover onto the book then
 * completes the room. The last test covers drops in the wrong place, dots out of order, and Back
 * from both scenes.
 */
using System.Linq;
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;
using Xunit;

public class PapaLeoTests : GameTest
{
    /// <summary>
    /// The window name has a space, so it is quoted in the command.
    /// </summary>
    void ToRoom() => Play("wait 3", "wait 3.1", "click btn", "click \"alrolioWindow1_1 (1)\"");

    void PrintThreePages()
    {
        // The first page is ready 3.1 s in; after greenBtn it takes 2 s before it can be dragged,
        // and pages 2 and 3 each need a 7 s wait first.
        Play("wait 3.1", "click greenBtn", "wait 2", "drag pagesCursor book");
        for (int page = 2; page <= 3; page++) Play("wait 7", "click greenBtn", "drag pagesCursor book");
        Play("wait 2.1");
    }

    /// <summary>
    /// Builds one quoted name per index, in order; for example Dots("btn1_2", 0, 2) gives "btn1_2
    /// (0)" and "btn1_2 (2)", each in quotes and separated by a space, so one drag lists every dot.
    /// </summary>
    static string Dots(string name, params int[] order) => string.Join(" ", order.Select(i => $"\"{name} ({i})\""));

    void SolvePuzzles()
    {
        Play("drag " + Dots("btn1_2", 0, 1, 2, 3, 4, 5), "wait 2.1");
        Play("drag " + Dots("btn2_2", 0, 1, 2, 3, 4, 5), "wait 2.1");
        // The third puzzle lists ten indices ending on 0, which closes its nine dots into a loop.
        Play("drag " + Dots("btn3_2", 0, 1, 2, 3, 4, 5, 6, 7, 8, 0), "wait 2.1");
        // After the last puzzle, 2.1 s shows the final effect and a further 4.1 s returns play to
        // papaLeoRoom.
        Play("drag " + Dots("btn1_2", 0, 1, 2, 3, 4, 5), "wait 2.1", "wait 4.1");
    }

    [Fact]
    public void ThreePrintedPagesInTheBookLightTheScreen()
    {
        ToRoom();
        PrintThreePages();
        Assert.Equal(3, PapaLeoRoom_Controller.Instance.count_printed_lists);
        // Each printed page plays pl_take_paper once, and the third page's renderer ends with a
        // green channel of 1.
        Assert.Equal(3, Count("[sound] pl_take_paper"));
        Assert.Equal(1, Get<SpriteRenderer>("list3").color.g);
        Assert.True(Get<Animator>("startScreen").enabled);
        Play("click skreen", "wait 0.1");
        Assert.Equal("papaLeoMiniGame", Scene);
    }

    [Fact]
    public void FourDotPuzzlesDrawTheirLinesAndLeadBackToTheRoom()
    {
        ToRoom();
        PrintThreePages();
        Play("click skreen", "wait 1.1");
        // With dot 0 as the start, clicking dots 1 to 5 one at a time draws five LineRenderers,
        // from dot 0's position to dot 5's.
        foreach (var i in new[] { 1, 2, 3, 4, 5 }) Play($"click \"btn1_2 ({i})\"");
        var lines = Engine.Objects.Select(o => o.GetComponent<LineRenderer>()).Where(l => l != null).ToList();
        Assert.Equal(5, lines.Count);
        Assert.True(lines[0].positions[0] == Obj("btn1_2 (0)").transform.position && lines[4].positions[1] == Obj("btn1_2 (5)").transform.position);
        Play("wait 2.1");
        // 2.1 s after the shape is closed, part2 is shown and the first set of dots is hidden.
        Assert.True(Obj("part2").activeSelf && !Obj("btn1_2 (0)").activeSelf);
        Play("drag " + Dots("btn2_2", 0, 1, 2, 3, 4, 5), "wait 2.1");
        Play("drag " + Dots("btn3_2", 0, 1, 2, 3, 4, 5, 6, 7, 8, 0), "wait 2.1");
        Assert.Equal("sprite10", Get<SpriteRenderer>("one1").sprite.name);
        Play("drag " + Dots("btn1_2", 0, 1, 2, 3, 4, 5), "wait 2.1");
        Assert.True(Obj("finalEff").activeSelf);
        Play("wait 4.1");
        Assert.Equal("papaLeoRoom", Scene);
        Assert.True(Status_Scene_Papa_Leo.Inst.status_Level);
        Assert.False(Obj("pagesCursor").activeSelf);
    }

    [Fact]
    public void TheCoverOnTheBookSendsLeoOff()
    {
        ToRoom();
        PrintThreePages();
        Play("click skreen", "wait 1.1");
        SolvePuzzles();
        // Dropped on skreen, the cover returns to (2.901, -1.033, 0) within 1 s; only the book
        // accepts it.
        Play("wait 4.1", "drag bookOblogkaCursor skreen", "wait 1");
        Assert.True(Obj("bookOblogkaCursor").transform.position == new Vector3(2.901f, -1.033f, 0));
        Play("drag bookOblogkaCursor book");
        Assert.False(Status_Start_Scene.Inst.status_Scenes_all[3]);
        // On the book, status_Scenes_all[3] turns false and papaLeo gets idle_exit 2; the map
        // follows within 8.3 s, with the window's lit child shown.
        Assert.Equal(2, Get<Animator>("papaLeo").GetInteger("idle_exit"));
        Play("wait 8.3");
        Assert.Equal("StartScreen", Scene);
        Assert.True(Obj("alrolioWindow1_1 (1)").transform.Find("alrolioWindow1_2").GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void DotsOutOfOrderAPageAwayFromTheBookAndTheBackButtons()
    {
        ToRoom();
        Play("wait 5.1");
        var home = Obj("pagesCursor").transform.position;
        // A page dropped anywhere but the book returns to where it was and is not counted.
        Play("drag pagesCursor skreen", "wait 1");
        Assert.True(Obj("pagesCursor").transform.position == home);
        Assert.Equal(0, PapaLeoRoom_Controller.Instance.count_printed_lists);
        PrintThreePages();
        // Clicking dot 3 first and then dragging over dots with gaps draws no line, and part2 does
        // not appear.
        Play("click skreen", "wait 1.1", "click \"btn1_2 (3)\"", "drag " + Dots("btn1_2", 0, 2, 4, 5));
        Assert.DoesNotContain(Engine.Objects, o => o.GetComponent<LineRenderer>() != null);
        Play("wait 2.1");
        Assert.False(Obj("part2").activeSelf);

        // Back from the mini game returns to the room with status_Level false; a second Back
        // reaches the map and leaves status_Scenes_all[3] true.
        Play("press Back", "wait 0.1");
        Assert.Equal("papaLeoRoom", Scene);
        Assert.False(Status_Scene_Papa_Leo.Inst.status_Level);
        Play("press Back", "wait 0.1");
        Assert.Equal("StartScreen", Scene);
        Assert.True(Status_Start_Scene.Inst.status_Scenes_all[3]);
    }
}
