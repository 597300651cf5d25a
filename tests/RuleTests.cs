/*
 * Checks the boundaries and branches beneath the features in `JobTests`, using the same `GameTest`
 * helpers and fresh saves. The checks cover saved-point ranges, jump and drop-through limits, mode
 * wrapping, orb mode matching, checkpoint saves, the velocity cap, the attack lock and the stone's
 * static ends.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    [Fact]
    public void ContinueMapsTheSavedPointToItsScene()
    {
        // Point 0 leaves no save at all; the other pairs are the edges of each range: 1–3 Desert,
        // 4–6 GrassLand, 7 Forest.
        foreach (var (point, scene) in new[] { (0, "Desert"), (3, "Desert"), (4, "GrassLand"), (6, "GrassLand"), (7, "Forest") })
        {
            Start("Menu", point);
            Game.Click("Continue");
            Assert.Equal(scene, Scene);
        }
    }

    [Fact]
    public void JumpsStopAtJumpCountAndOnlyGroundCanBeDroppedThrough()
    {
        Start("Desert");
        Game.Touch("Ground");
        Game.Hold(1, KeyCode.Space);
        Game.Hold(1, KeyCode.Space);
        // A third jump is refused, so the count stays at 2.
        Game.Hold(1, KeyCode.Space);
        Assert.Equal(2, Man.currentJumpCount);

        Game.Touch("Ground");
        // On Ground, S with Space disables the collider to drop through, which counts as one jump.
        Game.Hold(1, KeyCode.S, KeyCode.Space);
        Assert.Equal((false, 1), (Game.Player.GetComponent<CapsuleCollider2D>().enabled, Man.currentJumpCount));
        Game.Wait(0.3f);
        // The collider is back on within 0.3 s.
        Assert.True(Game.Player.GetComponent<CapsuleCollider2D>().enabled);
        Game.Touch("Block");
        // On Block, the same keys neither drop nor jump.
        Game.Hold(1, KeyCode.S, KeyCode.Space);
        Assert.Equal((true, 0), (Game.Player.GetComponent<CapsuleCollider2D>().enabled, Man.currentJumpCount));
    }

    [Fact]
    public void QWrapsAtTheModesHeldAndSixModesFixTheView()
    {
        Start("Desert");
        var seen = new int[3];
        for (int press = 0; press < 3; press++)
        {
            Game.Hold(1, KeyCode.Q);
            seen[press] = Views.viewType;
        }
        // With the default 3 modes, Q goes 1, 2 and then wraps to 0.
        Assert.Equal(new[] { 1, 2, 0 }, seen);
        Start("Desert", 1, 0, 6);
        // With six modes held, Q gives 6 rather than cycling.
        Game.Hold(1, KeyCode.Q);
        Assert.Equal(6, Views.viewType);
    }

    [Fact]
    public void AnOrbInAnotherModeShowsNoTipAndCannotBeCollected()
    {
        Start("Desert");
        Game.Touch("Orb");
        // The orb belongs to another mode, so in mode 0 its tip stays at zero scale and the click
        // takes nothing.
        Assert.Equal(0f, Game.Get("Tips").transform.localScale.x);
        Game.Hold(1, KeyCode.Mouse0);
        Assert.Equal(3, Views.viewGotAlready);
        Assert.NotNull(GameObject.Find("Orb"));
    }

    [Fact]
    public void AnEarlierCheckpointSavesButKeepsThePointAndTheInnerDoorLeadsToForest()
    {
        Start("Desert");
        Game.Touch("Checkpoint2");
        Game.Touch("Checkpoint1");
        // After Checkpoint2 and then Checkpoint1, the saved point reads 1 while the revive number
        // stays 2.
        Assert.Equal((1, 2), (PlayerPrefs.GetInt("NowPoint"), Man.playerReviveNumber));

        Start("GrassLand", 5, 0, 4);
        Game.Touch("Checkpoint6");
        // Checkpoint6 in GrassLand leads into Forest, resetting the saved point to 1 and placing
        // the player at Checkpoint1.
        Assert.Equal(("Forest", 1), (Scene, PlayerPrefs.GetInt("NowPoint")));
        AtCheckpoint("Checkpoint1");
    }

    [Fact]
    public void OnlyASpeedOver30IsCut()
    {
        Start("Desert");
        var body = Game.Player.GetComponent<Rigidbody2D>();
        body.velocity = new Vector2(40, 0);
        Game.Wait(Game.Step);
        // From (40, 0), one step gives (39.9, -0.1); from (-40, -10) it gives (-39.9, -9.9); (20,
        // 0) is left unchanged.
        Assert.Equal(new Vector2(39.9f, -0.1f), body.velocity);
        body.velocity = new Vector2(-40, -10);
        Game.Wait(Game.Step);
        Assert.Equal(new Vector2(-39.9f, -9.9f), body.velocity);
        body.velocity = new Vector2(20, 0);
        Game.Wait(Game.Step);
        Assert.Equal(new Vector2(20, 0), body.velocity);
    }

    [Fact]
    public void AttackBlocksWalkingOnGroundUntilItEnds()
    {
        Start("Desert");
        Game.Touch("Ground");
        Game.Hold(1, KeyCode.Mouse0);
        Game.Hold(5, KeyCode.D);
        // During the attack, holding D moves nothing; once it ends, 0.5 s later, D walks again.
        Assert.Equal(0f, X);
        Game.Wait(0.5f);
        Game.Hold(5, KeyCode.D);
        Assert.True(X > 0);
    }

    [Fact]
    public void TheRisingStoneIsStaticOnlyAtItsEnds()
    {
        Start("Desert");
        var stone = Game.Get("RisingStone");
        // The stone is static at heights 0 and 3 only; at 1.5, between them, it is not.
        foreach (var (y, isStatic) in new[] { (0f, true), (1.5f, false), (3f, true) })
        {
            stone.transform.localPosition = new Vector3(0, y, 0);
            Game.Wait(Game.Step);
            Assert.Equal(isStatic, stone.GetComponent<Status>().isStatic);
        }
    }
}
