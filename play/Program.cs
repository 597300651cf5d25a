// The play example: loads Menu, then reads commands from standard input, one a line, and prints the
// status after each: click NAME, hold KEYS [FRAMES], touch NAME [FRAMES], leave NAME, wait SECONDS, show NAME.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

// Invariant culture makes float.Parse read "wait 0.5" with a dot, and makes the F2 numbers in
// Status print with one, whatever the machine's locale.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
// Game.Load only queues the scene and runs one frame, in which the scene is built and its scripts
// started, so the first Status already names Menu.
Game.Load("Menu");
Console.WriteLine(Status());
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    try
    {
        // Every command reads a third word as its frame count, 1 when it is absent: "hold D+Space
        // 5" gives 5, and "wait 2 x" fails with FormatException.
        int frames = words.Length > 2 ? int.Parse(words[2]) : 1;
        switch (words[0])
        {
            case "click": Game.Click(words[1]); break;
            case "hold": Game.Hold(frames, words[1].Split('+').Select(Key).ToArray()); break;
            case "touch": Game.Touch(words[1], frames); break;
            case "leave": Game.Leave(words[1]); break;
            case "wait": Game.Wait(float.Parse(words[1])); break;
            case "show": Show(Game.Get(words[1])); break;
            default: Console.WriteLine("unknown command " + words[0]); break;
        }
    }
    catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
    {
        // A missing name gives IndexOutOfRangeException, an unknown object or key
        // ArgumentException, and a bad number FormatException; each prints its message and the
        // loop goes on, while any other exception ends the run.
        Console.WriteLine(e.Message);
    }
    Console.WriteLine(Status());
}

// Enum.IsDefined with a string matches names exactly, so "space" or "1" is refused and "Space" or
// "Alpha1" is accepted.
static KeyCode Key(string name) =>
    Enum.IsDefined(typeof(KeyCode), name) ? Enum.Parse<KeyCode>(name) : throw new ArgumentException("no key " + name);

static string Status()
{
    var scene = "scene=" + SceneManager.GetActiveScene().name;
    var player = Game.Player;
    if (player == null)
        return scene + " player=none";
    var swordman = player.GetComponent<Swordman>();
    var attributes = player.GetComponent<PlayerAttributes>();
    var at = player.transform.position;
    // facing follows the sign of the player's x scale, which PlayerController.Filp sets.
    return $"{scene} player=({at.x:F2},{at.y:F2}) anim={swordman.m_Anim.state} " +
        $"facing={(player.transform.localScale.x < 0 ? "left" : "right")} view={attributes.viewType}/{attributes.viewGotAlready} " +
        $"jumps={swordman.currentJumpCount} grounded={swordman.isGrounded} dead={swordman.playerIsDie}";
}

// One line a component with its public values.
static void Show(GameObject shown)
{
    // Members declared on Component or Object, such as tag and name, are left out; so are methods
    // and references, which give null or fail the value-type-or-string test.
    foreach (var component in shown.GetComponents<Component>())
        Console.WriteLine(component.GetType().Name + ":" + string.Concat(
            from member in component.GetType().GetMembers()
            where member.DeclaringType != typeof(Component) && member.DeclaringType != typeof(UnityEngine.Object)
            let value = member is FieldInfo field ? field.GetValue(component)
                : member is PropertyInfo property && property.GetIndexParameters().Length == 0 ? property.GetValue(component) : null
            where value is ValueType || value is string
            select $" {member.Name}={value}"));
}
