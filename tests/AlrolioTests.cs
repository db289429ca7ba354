/*
 * Plays the room reached through alrolioWindow1_1 (3): both doors are clicked and ten photos are
 * dragged onto albom, after which the album scene opens. The first test then sorts photos onto the
 * album pages for three rounds and expects sleep, a cleared status flag and the lit window on the
 * map. The second drops a photo on a wrong page and leaves each stage with Back.
 */
using Assets.All_Scripts.alrolio_spo;
using UnityEngine;
using Xunit;

public class AlrolioTests : GameTest
{
    void ToRoom() => Play("wait 3", "wait 3.1", "click btn", "click \"alrolioWindow1_1 (3)\"");

    void ToAlbum()
    {
        ToRoom();
        Play("click doorRightAnim", "click doorLeftAnim");
        for (int i = 0; i < 10; i++) Play($"drag photo{i} albom");
        Play("wait 2.1");
    }

    void SortRound()
    {
        // A round drops photos 1, 3, 5 and 8 on the left slots L1 to L4, and photos 2, 4, 6 and 7
        // on the right slots R1 to R4; the first test plays three rounds, waiting 1.1 seconds
        // after each of the first two.
        foreach (var (photo, slot) in new[] { (1, "L1"), (3, "L2"), (5, "L3"), (8, "L4"), (2, "R1"), (4, "R2"), (6, "R3"), (7, "R4") })
            Play($"drag photo{photo} photoPlase{slot}");
    }

    [Fact]
    public void TenPhotosInTheAlbumThenThreeSortedRoundsSendAlrolioToSleep()
    {
        ToRoom();
        Assert.Equal("AlrolioRoom", Scene);
        Play("click doorRightAnim", "click doorLeftAnim");
        Assert.True(Get<BoxCollider2D>("photo8").enabled && Get<BoxCollider2D>("photo9").enabled);
        // Dragged away to the door and grabbed again while gliding back, photo7 must follow onto
        // photo5.
        Assert.True(FollowsWhenGrabbedAgain("photo7", "doorRightAnim", "photo5"));
        Play("wait 2");
        for (int i = 0; i < 10; i++) Play($"drag photo{i} albom");
        Assert.Equal(10, Count("[sound] hp_album_correct"));
        Assert.Equal(1, Get<Animator>("Alrolio").GetInteger("full"));
        Play("wait 2.1");
        Assert.Equal("AlrolioAlbom", Scene);

        SortRound();
        Play("wait 1.1");
        Assert.True(Obj("photo1").activeSelf);
        Assert.Equal("album photo 8", Get<SpriteRenderer>("photo1").sprite.name);
        SortRound();
        Play("wait 1.1");
        SortRound();
        Assert.Equal(1, Count("[sound] hp_trin"));
        Play("wait 5.1");
        Assert.Equal("AlrolioRoom", Scene);
        Assert.False(Obj("photos").activeSelf);
        Assert.Equal(1, Get<Animator>("Alrolio").GetInteger("sleep"));
        // The room's flag is false once the room is finished, whereas leaving with Back keeps it
        // true.
        Assert.False(Status_Start_Scene.Inst.status_Scenes_all[1]);
        Play("wait 3.1");
        Assert.Equal("StartScreen", Scene);
        Assert.True(Obj("alrolioWindow1_1 (3)").transform.Find("alrolioWindow1_2").GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void APhotoOnTheWrongPageGoesBackAndTheBackButtonsLeaveUnfinished()
    {
        ToAlbum();
        var home = Obj("photo2").transform.position;
        Play("drag photo2 photoPlaseL4");
        Assert.Equal(1, Count("[sound] hp_album_not_correct"));
        Play("wait 1");
        Assert.True(Obj("photo2").activeSelf);
        Assert.True(Obj("photo2").transform.position == home);
        Assert.Equal(10, Count("[sound] hp_album_correct"));

        Play("press Back", "wait 0.1");
        Assert.Equal("AlrolioRoom", Scene);
        Assert.True(Obj("photos").activeSelf);
        Play("press Back", "wait 0.1");
        Assert.Equal("StartScreen", Scene);
        Assert.True(Status_Start_Scene.Inst.status_Scenes_all[1]);
    }
}
