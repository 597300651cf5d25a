// The engine's host part: the game's four scenes, built in code (no scene files; art is a blank sprite).
using System.Linq;
using UnityEngine;
using UnityEngine.Experimental.Rendering.Universal;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code when SceneManager applies a load; Game's static constructor
/// calls Register, so the builders exist before the first Load.
/// </summary>
public static class Scenes
{
    /// <summary>In build order: 0 Menu, 1 Desert, 2 GrassLand, 3 Forest.</summary>
    public static void Register()
    {
        SceneManager.Register("Menu", Menu);
        // Desert gets Checkpoint1 to Checkpoint3 with Checkpoint3 as the door, ifOut true, target
        // GrassLand and orb mode 1.
        SceneManager.Register("Desert", () => Level(new[] { 1, 2, 3 }, 3, true, "GrassLand", 1));
        SceneManager.Register("GrassLand", () => Level(new[] { 4, 5, 6 }, 6, false, "Forest", 3));
        // Door 0 matches none of 1, 7 and 8, so no Forest checkpoint gets ifDoor, and target is
        // null.
        SceneManager.Register("Forest", () => Level(new[] { 1, 7, 8 }, 0, false, null, 4));
    }

    public static void Menu()
    {
        var canvas = Make("Canvas");
        MakeButton("Start", canvas).AddComponent<GameStart>();
        MakeButton("Continue", canvas).AddComponent<Starter>();
        MakeButton("Delete", canvas).AddComponent<DeleteStore>();
        // The panel has no parent and starts inactive, so Find, and with it Game.Click("Close"),
        // misses its Close child until something activates the panel.
        var panel = Make("InfoPanel", active: false);
        MakeButton("Close", panel).AddComponent<ClosePanel>();
        MakeButton("Info", canvas).AddComponent<GameInfo>().infoPanel = panel;
    }

    /// <summary>A level: its checkpoint numbers, the door among them, and the mode of its orb.</summary>
    public static void Level(int[] points, int door, bool exit, string target, int orbMode)
    {
        // Inactive, so Game.Player and Find see no player until it is set active; each
        // checkpoint's Revive keeps the reference.
        var player = Make("Player", tag: "Player", active: false);
        player.AddComponent<Swordman>();
        player.AddComponent<PlayerAttributes>();
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<CapsuleCollider2D>();
        var animator = Make("robot", parent: player).AddComponent<Animator>();
        // Attack and Die return to Idle after 0.5 s, which is 25 frames of 0.02 s; a state with no
        // entry, like Jump, lasts until another Play.
        animator.endings["Attack"] = (0.5f, "Idle");
        animator.endings["Die"] = (0.5f, "Idle");
        // A child of the player, so Game.Contact hands it the same trigger and collision messages
        // as the player.
        Make("GroundSensor", parent: player, touchable: true).AddComponent<GroundSensor>();

        // First, so that the player stands before any other Start looks him up.
        for (int i = 0; i < points.Length; i++)
        {
            // Checkpoints stand 10 apart by index at y 0: in GrassLand, Checkpoint4 is at x 0,
            // Checkpoint5 at 10, and Checkpoint6, the door, at 20.
            var checkpoint = Make("Checkpoint" + points[i], 10 * i, touchable: true);
            checkpoint.AddComponent<ParticleSystem>();
            var revive = checkpoint.AddComponent<Revive>();
            revive.revivePointNumber = points[i];
            revive.inicialPlayer = player;
            revive.ifDoor = points[i] == door;
            revive.ifOut = exit;
            revive.target = target;
        }
        // Game.Touch zeroes the player's vertical speed only for the Ground and Block tags.
        Sprite(Make("Ground", 0, -1, tag: "Ground", touchable: true)).isStandable = true;
        Sprite(Make("Block", 30, -1, tag: "Block", touchable: true)).isStandable = true;

        var globalLight = Make("GlobalLight", tag: "GlobalLight");
        globalLight.AddComponent<Light2D>();
        globalLight.AddComponent<LightControl>();
        var background = Make("BackGround", tag: "BackGround");
        background.AddComponent<SpriteRenderer>();
        background.AddComponent<SwitchBackGround>().backGround = new[] { new Sprite() };
        var finalLight = Make("FinalLight").AddComponent<Light2D>();
        finalLight.enabled = false;
        finalLight.intensity = 0;
        finalLight.gameObject.AddComponent<FinalEffect>();
        Make("BGM").AddComponent<AudioSource>().gameObject.AddComponent<BGM>();
        Make("BGM2").AddComponent<AudioSource>().gameObject.AddComponent<BGM2>();
        Make("Barrier").AddComponent<Check>();

        var story = MakeButton("Story", null);
        story.SetActive(false);
        // The text names the level's orb mode, for example "mode 3" in GrassLand.
        story.AddComponent<ShowStory>().tt = new TextAsset(
            "A new way of seeing: mode " + orbMode + ".\nWhat was hidden shows itself.\nPress Q to change the view.");
        Make("Text", parent: story).AddComponent<Text>();
        var orb = Make("Orb", 5, 0, touchable: true).AddComponent<View>();
        orb.needViewType = orbMode;
        orb.story = story;
        orb.TipsUI = Make("Tips", parent: orb.gameObject);
        orb.TipsUI.transform.localScale = Vector3.zero;

        var gate = Make("Gate", 15, 0, touchable: true).AddComponent<GateControl>();
        // Make sets localPosition after the parent, so Upper lands at world (15, 1) and Lower at
        // (15, -1).
        gate.upper = Make("Upper", 0, 1, gate.gameObject);
        gate.lower = Make("Lower", 0, -1, gate.gameObject);
        Sprite(gate.upper);
        Sprite(gate.lower);
        var gateSwitch = gate.gameObject.AddComponent<EnableScript>();
        gateSwitch.needViewType = 2;
        gateSwitch.control = gate;

        var lift = Make("Lift", 20, 0, touchable: true).AddComponent<RisingStone>();
        lift.maxY = 3;
        lift.stone = Make("RisingStone", parent: lift.gameObject);
        lift.stone.AddComponent<Rigidbody2D>();
        lift.stone.AddComponent<TargetJoint2D>();
        Sprite(lift.stone);
        lift.stone.AddComponent<TTTTT>();

        // Inactive, so Find and Touch cannot reach it; an Instantiate of it gives an active copy
        // named FallingPlatform(Clone).
        var platform = Make("FallingPlatform", touchable: true, active: false);
        platform.AddComponent<FallingPlatform>();
        platform.AddComponent<TargetJoint2D>();
        Make("PlatformSpawner", 25, 0, touchable: true).AddComponent<FallingPlatCreate>().plat = platform;
        var tempLand = Make("TempLand", 35, 0, touchable: true);
        tempLand.AddComponent<TempLan>().land = tempLand;
        // Tagged Hurt and inactive like the platform, at the spawner's place, (40, 5).
        var stone = Make("HurtStone", 40, 5, tag: "Hurt", touchable: true, active: false);
        stone.AddComponent<DestroySelf>();
        Make("StoneSpawner", 40, 5).AddComponent<StoneCreater>().hurtStone = stone;
        Make("Portal", 50, 0, touchable: true).AddComponent<Protal>();

        var keyIcons = Make("KeyIcons");
        // In the order Demo_GM's comment gives.
        keyIcons.AddComponent<Demo_GM>().UIImage = new[] { "W", "S", "A", "D", "Mouse0", "Mouse1", "Alpha1", "Space" }
            .Select(key => Make(key, parent: keyIcons).AddComponent<Image>()).ToArray();
        Make("Tutorial").AddComponent<UI_new>();
    }

    private static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null,
        string tag = "Untagged", bool touchable = false, bool active = true)
    {
        var made = new GameObject(name) { tag = tag };
        // The parent is set before localPosition: the parent setter keeps the world position, and
        // only the following line turns x and y into offsets from the parent.
        made.transform.parent = parent?.transform;
        made.transform.localPosition = new Vector3(x, y, 0);
        if (touchable)
            made.AddComponent<BoxCollider2D>();
        made.SetActive(active);
        return made;
    }

    private static GameObject MakeButton(string name, GameObject parent)
    {
        var button = Make(name, parent: parent);
        button.AddComponent<Button>();
        return button;
    }

    private static Status Sprite(GameObject made)
    {
        made.AddComponent<SpriteRenderer>();
        // Returns the Status so that Level can mark Ground and Block as standable.
        return made.AddComponent<Status>();
    }
}
