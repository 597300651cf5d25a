// The engine's host part: what a player does (click, hold, touch, leave, wait), each followed by frames of
// 0.02 s. The play example and the tests drive the game through these.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    public const float Step = 0.02f;

    static Game() => Scenes.Register();

    public static GameObject Player => GameObject.FindWithTag("Player");

    /// <summary>The active object of that name.</summary>
    public static GameObject Get(string name) => GameObject.Find(name) ?? throw new ArgumentException("no " + name);

    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame(Step);
    }

    public static void Click(string name)
    {
        (Get(name).GetComponent<Button>() ?? throw new ArgumentException(name + " is no button")).onClick.Invoke();
        Engine.Frame(Step);
    }

    /// <summary>Holds the keys for that many frames, then runs one frame with them released.</summary>
    public static void Hold(int frames, params KeyCode[] keys)
    {
        Input.held.UnionWith(keys);
        Wait(frames * Step);
        Input.held.Clear();
        Engine.Frame(Step);
    }

    public static void Wait(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / Step); frame++)
            Engine.Frame(Step);
    }

    /// <summary>
    /// The player meets the object as physics would report it: Enter, then Stay in each frame. Ground
    /// and Block first stop his vertical speed.
    /// </summary>
    public static void Touch(string name, int frames = 1)
    {
        var target = Get(name);
        var player = Player ?? throw new ArgumentException("no player");
        if (target.tag == "Ground" || target.tag == "Block")
        {
            var body = player.GetComponent<Rigidbody2D>();
            body.velocity = new Vector2(body.velocity.x, 0);
        }
        Contact(target, player, "Enter");
        for (int frame = 0; frame < frames && target.activeInHierarchy; frame++)
        {
            Contact(target, player, "Stay");
            Engine.Frame(Step);
        }
    }

    public static void Leave(string name)
    {
        Contact(Get(name), Player ?? throw new ArgumentException("no player"), "Exit");
        Engine.Frame(Step);
    }

    /// <summary>The object and the player with its children get the trigger and collision messages with the other side.</summary>
    private static void Contact(GameObject target, GameObject player, string phase)
    {
        target.SendMessage("OnTrigger" + phase + "2D", player.GetComponent<CapsuleCollider2D>());
        target.SendMessage("OnCollision" + phase + "2D", new Collision2D { gameObject = player });
        var parts = new List<GameObject> { player };
        foreach (Transform child in player.transform)
            parts.Add(child.gameObject);
        foreach (var part in parts)
        {
            part.SendMessage("OnTrigger" + phase + "2D", target.GetComponent<BoxCollider2D>());
            part.SendMessage("OnCollision" + phase + "2D", new Collision2D { gameObject = target });
        }
    }
}
