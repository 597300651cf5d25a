/*
 * Plays each feature of the game end to end through the `GameTest` helpers. Each test starts from
 * a wiped save and a loaded scene, then drives it with clicks, touches, held keys and waits. It
 * asserts what the scene, the save keys, the player's `Swordman` and `PlayerAttributes` components
 * and named objects show afterwards. The waits come in pairs, one just before and one just after
 * the expected moment, which pins down when each timed effect happens.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Experimental.Rendering.Universal;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of the game.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void NewGameStartsInDesertAtCheckpoint1EvenAfterALaterSave()
    {
        // The save holds point 5, mode 1 and 4 modes, yet Start must ignore it and give the
        // defaults (0, 3).
        Start("Menu", 5, 1, 4);
        Game.Click("Start");
        Assert.Equal("Desert", Scene);
        AtCheckpoint("Checkpoint1");
        Assert.Equal((0, 3), (Views.viewType, Views.viewGotAlready));
    }

    [Fact]
    public void ContinueOpensTheSavedCheckpointWithTheSavedViews()
    {
        // The same save as the Start test, but Continue must honour all three saved values.
        Start("Menu", 5, 1, 4);
        Game.Click("Continue");
        Assert.Equal("GrassLand", Scene);
        AtCheckpoint("Checkpoint5");
        Assert.Equal((1, 4), (Views.viewType, Views.viewGotAlready));
    }

    [Fact]
    public void DeleteWipesTheSave()
    {
        Start("Menu", 5, 1, 4);
        Game.Click("Delete");
        // Delete removes the save keys, so Continue then falls back to Desert at Checkpoint1.
        Assert.False(PlayerPrefs.HasKey("NowPoint"));
        Game.Click("Continue");
        Assert.Equal("Desert", Scene);
        AtCheckpoint("Checkpoint1");
    }

    [Fact]
    public void InfoOpensAPanelThatCloseRemoves()
    {
        Start("Menu");
        Game.Click("Info");
        // The panel is created as a clone and must be parented under the Canvas.
        Assert.Same(Game.Get("Canvas").transform, Game.Get("InfoPanel(Clone)").transform.parent);
        Game.Click("Close");
        Assert.Null(GameObject.Find("InfoPanel(Clone)"));
    }

    [Fact]
    public void PlayerWalksFacesJumpsLandsAndDies()
    {
        Start("Desert");
        // Touching Ground first makes the player grounded before walking.
        Game.Touch("Ground");
        HoldOn(0.1f, KeyCode.D);
        Assert.True(X > 0);
        Assert.Equal("Walk", Anim);
        Assert.True(Game.Player.transform.localScale.x > 0);
        // `HoldOn` leaves D down, so it is released here; otherwise it would mix into the A press.
        Input.held.Clear();
        Game.Hold(1, KeyCode.A);
        Assert.True(Game.Player.transform.localScale.x < 0);
        // Holding A and D together must not flip the facing back, so the scale stays negative.
        Game.Hold(1, KeyCode.A, KeyCode.D);
        Assert.True(Game.Player.transform.localScale.x < 0);

        Game.Hold(1, KeyCode.Space);
        Assert.True(Game.Player.GetComponent<Rigidbody2D>().velocity.y > 0);
        Assert.Equal((1, false, "Jump"), (Man.currentJumpCount, Man.isGrounded, Anim));
        // Landing resets the jump count to 0 and the animation to Idle.
        Game.Touch("Ground");
        Assert.Equal((0, true, "Idle"), (Man.currentJumpCount, Man.isGrounded, Anim));

        Game.Hold(1, KeyCode.Alpha1);
        Assert.Equal((true, "Die"), (Man.playerIsDie, Anim));
        // The Die animation lasts under half a second before Idle returns.
        Game.Wait(0.5f);
        Assert.Equal("Idle", Anim);
    }

    [Fact]
    public void ViewModesFadeSpritesColourTheLightAndUnlockTheGate()
    {
        // Four modes held, so Q cycles through modes 0 to 3.
        Start("Desert", 1, 0, 4);
        Game.Touch("Gate", 5);
        // With the same gate touched with argument 5 and later 20, Upper moves from y 1 to y 2 and
        // Lower to -2.
        Assert.Equal(1f, Game.Get("Upper").transform.localPosition.y);
        Game.Hold(1, KeyCode.Q);
        Assert.Equal(1, Views.viewType);
        Assert.Equal(new Color(0, 0, 0), Of<Light2D>("GlobalLight").color);
        // In mode 1, Upper's sprite turns fully transparent while Ground stays opaque.
        Assert.Equal(0f, Of<SpriteRenderer>("Upper").color.a);
        Assert.Equal(1f, Of<SpriteRenderer>("Ground").color.a);
        Game.Hold(1, KeyCode.Q);
        Game.Touch("Gate", 20);
        Assert.Equal(2f, Game.Get("Upper").transform.localPosition.y);
        Assert.Equal(-2f, Game.Get("Lower").transform.localPosition.y);
        // This is the third press, 1 then 2 then 3, and mode 3 turns the global light red.
        Game.Hold(1, KeyCode.Q);
        Assert.Equal(new Color(1, 0, 0), Of<Light2D>("GlobalLight").color);
    }

    [Fact]
    public void CollectingAnOrbAddsAModeAndTellsItsStory()
    {
        Start("Desert");
        // One Q press moves to mode 1, the mode in which the orb shows its tip and can be taken.
        Game.Hold(1, KeyCode.Q);
        Game.Touch("Orb");
        Assert.Equal(100f, Game.Get("Tips").transform.localScale.x);
        Game.Hold(1, KeyCode.Mouse0);
        // Collecting raises the modes held from the default 3 to 4 and removes the orb.
        Assert.Equal(4, Views.viewGotAlready);
        Assert.Null(GameObject.Find("Orb"));
        var lines = Of<ShowStory>("Story").log;
        // Each click on Story advances one line of its log; after the third line the Story object
        // is gone.
        Assert.Equal(lines[0], Of<Text>("Text").text);
        Game.Click("Story");
        Assert.Equal(lines[1], Of<Text>("Text").text);
        Game.Click("Story");
        Assert.Equal(lines[2], Of<Text>("Text").text);
        Game.Click("Story");
        Assert.Null(GameObject.Find("Story"));
    }

    [Fact]
    public void SixModesBringTheFinale()
    {
        // Five modes held; this orb brings the count to six, which forces mode 6.
        Start("Forest", 7, 4, 5);
        Game.Touch("Orb");
        Game.Hold(1, KeyCode.Mouse0);
        Assert.Equal(6, Views.viewType);
        var flash = Of<Light2D>("FinalLight");
        Game.Wait(1f);
        // One second in, the finale light is mid-flash (5 to 30) and the background sprite is
        // cleared.
        Assert.InRange(flash.intensity, 5f, 30f);
        Assert.Null(Of<SpriteRenderer>("BackGround").sprite);
        float highest = 0;
        // Over 120 more steps, the flash must peak at 32 or more and then end at exactly 0.
        for (int frame = 0; frame < 120; frame++)
        {
            Game.Wait(Game.Step);
            highest = Math.Max(highest, flash.intensity);
        }
        Assert.True(highest >= 32f);
        Assert.Equal(0f, flash.intensity);
        // After the flash the background returns, the light is white, the music switches and the
        // barrier is removed.
        Assert.NotNull(Of<SpriteRenderer>("BackGround").sprite);
        Assert.Equal(new Color(1, 1, 1), Of<Light2D>("GlobalLight").color);
        Assert.False(Of<AudioSource>("BGM").isPlaying);
        Assert.True(Of<AudioSource>("BGM2").isPlaying);
        Assert.Null(GameObject.Find("Barrier"));
    }

    [Fact]
    public void CheckpointsSaveReviveAndExitDoorsLoadTheNextScene()
    {
        Start("Desert");
        Game.Touch("Checkpoint2");
        // Checkpoint2 saves point 2 along with the current mode 0 and the 3 modes held.
        Assert.Equal((2, 0, 3), (PlayerPrefs.GetInt("NowPoint"), PlayerPrefs.GetInt("ViewType"), PlayerPrefs.GetInt("ViewGotAlready")));
        Assert.True(Of<ParticleSystem>("Checkpoint2").isPlaying);
        Game.Hold(1, KeyCode.Alpha1);
        // After dying, the player sits at Checkpoint1 at 0.7 s and at Checkpoint2 by 0.8 s, alive
        // again.
        Game.Wait(0.7f);
        AtCheckpoint("Checkpoint1");
        Game.Wait(0.1f);
        AtCheckpoint("Checkpoint2");
        Assert.False(Man.playerIsDie);
        // Checkpoint3 acts as an exit door into GrassLand, where the player appears at
        // Checkpoint4.
        Game.Touch("Checkpoint3");
        Assert.Equal("GrassLand", Scene);
        AtCheckpoint("Checkpoint4");
    }

    [Fact]
    public void PortalLoadsItsScene()
    {
        Start("Desert");
        Game.Touch("Portal");
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void PlatformsFallComeBackRiseAndVanish()
    {
        Start("Desert");
        // The spawner creates the platform clone at its own position at load.
        var platform = Game.Get("FallingPlatform(Clone)");
        Assert.Equal(Game.Get("PlatformSpawner").transform.position, platform.transform.position);
        Game.Touch("FallingPlatform(Clone)");
        // A touched platform stays for just under 2 s, then deactivates.
        Game.Wait(1.9f);
        Assert.True(platform.activeInHierarchy);
        Game.Wait(0.1f);
        Assert.False(platform.activeInHierarchy);
        // A new clone appears between 2.9 s and 3.0 s after the spawner is touched.
        Game.Touch("PlatformSpawner");
        Game.Wait(2.9f);
        Assert.Null(GameObject.Find("FallingPlatform(Clone)"));
        Game.Wait(0.1f);
        Assert.NotNull(GameObject.Find("FallingPlatform(Clone)"));

        Game.Touch("Lift");
        // Lift enables the stone's joint for 2 s.
        Assert.True(Of<TargetJoint2D>("RisingStone").enabled);
        Game.Wait(2f);
        Assert.False(Of<TargetJoint2D>("RisingStone").enabled);

        Game.Touch("TempLand");
        Game.Wait(1f);
        // TempLand collapses to zero width with its collider off within 1 s, and returns after 3 s
        // more.
        Assert.Equal((0f, false), (Game.Get("TempLand").transform.localScale.x, Of<BoxCollider2D>("TempLand").enabled));
        Game.Wait(3f);
        Assert.Equal((1f, true), (Game.Get("TempLand").transform.localScale.x, Of<BoxCollider2D>("TempLand").enabled));
    }

    [Fact]
    public void StonesComeEveryAttackCDGoAfterTheirLifeAndKill()
    {
        Start("Desert");
        // The first stone clone appears just after 1 s, at the spawner's position.
        Game.Wait(1.02f);
        var stone = Game.Get("HurtStone(Clone)");
        Assert.Equal(Game.Get("StoneSpawner").transform.position, stone.transform.position);
        Game.Touch("HurtStone(Clone)");
        Assert.Equal((true, "Die"), (Man.playerIsDie, Anim));
        // The stone outlives its touch by between 0.9 s and 1.0 s.
        Game.Wait(0.9f);
        Assert.True(stone.activeInHierarchy);
        Game.Wait(0.1f);
        Assert.False(stone.activeInHierarchy);
    }

    [Fact]
    public void KeyIconGreysWhileItsKeyIsHeld()
    {
        Start("Desert");
        HoldOn(0.1f, KeyCode.W);
        // While W is held its icon is grey; one step after release it is white again.
        Assert.Equal(new Color32(180, 180, 180, 255), Of<Image>("W").color);
        Input.held.Clear();
        Game.Wait(Game.Step);
        Assert.Equal(new Color(1, 1, 1), Of<Image>("W").color);
    }

    [Fact]
    public void RightClickRemovesTheTutorial()
    {
        Start("Desert");
        // A right click (Mouse1) removes the tutorial.
        Game.Hold(1, KeyCode.Mouse1);
        Assert.Null(GameObject.Find("Tutorial"));
    }

    [Fact]
    public void HeightLogPrintsTheLocalHeight()
    {
        Start("Desert");
        Game.Get("RisingStone").transform.localPosition = new Vector3(0, 1.5f, 0);
        var log = new StringWriter();
        var console = Console.Out;
        // Console output is captured for one step and restored before asserting, so later output
        // goes to the real console again.
        Console.SetOut(log);
        Game.Wait(Game.Step);
        Console.SetOut(console);
        Assert.Contains("1.5" + Environment.NewLine, log.ToString());
    }
}
