using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Drives the game as the play example joins it: its scenes, its actions.</summary>
public abstract class GameTest
{
    protected static T Of<T>(string name) => Game.Get(name).GetComponent<T>();
    protected static Swordman Man => Game.Player.GetComponent<Swordman>();
    protected static PlayerAttributes Views => Game.Player.GetComponent<PlayerAttributes>();
    protected static string Anim => Of<Animator>("robot").state;
    protected static string Scene => SceneManager.GetActiveScene().name;
    protected static float X => Game.Player.transform.position.x;

    /// <summary>A fresh save, then the scene.</summary>
    protected static void Start(string scene, int point = 0, int viewType = 0, int viewGotAlready = 3)
    {
        Input.held.Clear();
        PlayerPrefs.DeleteAll();
        if (point > 0)
        {
            PlayerPrefs.SetInt("NowPoint", point);
            PlayerPrefs.SetInt("ViewType", viewType);
            PlayerPrefs.SetInt("ViewGotAlready", viewGotAlready);
        }
        Game.Load(scene);
    }

    /// <summary>Keys held across frames, for what shows only while they are down.</summary>
    protected static void HoldOn(float seconds, KeyCode key)
    {
        Input.held.Add(key);
        Game.Wait(seconds);
    }

    protected static void AtCheckpoint(string name) =>
        Assert.Equal(Game.Get(name).transform.position, Game.Player.transform.position);
}
