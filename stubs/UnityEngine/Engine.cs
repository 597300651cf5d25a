// Stand-in for the Unity engine, not the engine: the frame loop that the host runs, messages found by
// name, Invoke, time, keys held, the log and the saved prefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>For the host: runs frames.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, double due)> invokes =
            new List<(MonoBehaviour, string, double)>();

        internal static IEnumerable<GameObject> Active() => objects.Where(o => o.activeInHierarchy);

        /// <summary>
        /// One frame: Update on every started, enabled script, the animators, the due Invokes, the
        /// Destroys, a scene load, then Start (and OnBecameVisible) for what is new before its first Update.
        /// </summary>
        public static void Frame(float step)
        {
            Time.deltaTime = step;
            Time.now += step;
            foreach (var component in Active().SelectMany(o => o.components).ToList())
            {
                if (component is MonoBehaviour script && script.started && script.enabled)
                    Send(script, "Update");
                else if (component is Animator animator)
                    animator.Tick(step);
            }
            foreach (var due in invokes.Where(i => i.due <= Time.now + 1e-6).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(due);
                Send(due.target, due.method);
            }
            foreach (var gone in destroyQueue.ToList())
                Remove(gone);
            destroyQueue.Clear();
            SceneManager.Apply();
            for (int n = 0; n < objects.Count; n++)
            {
                if (!objects[n].activeInHierarchy)
                    continue;
                foreach (var component in objects[n].components.ToList())
                {
                    if (component.started || component is MonoBehaviour { enabled: false })
                        continue;
                    component.started = true;
                    if (component is SpriteRenderer)
                        component.gameObject.SendMessage("OnBecameVisible", null);
                    else if (component is MonoBehaviour)
                        Send(component, "Start");
                }
            }
            Input.EndFrame();
        }

        private static void Remove(GameObject gone)
        {
            foreach (Transform child in gone.transform)
                Remove(child.gameObject);
            gone.transform.parent?.children.Remove(gone.transform);
            gone.destroyed = true;
            objects.Remove(gone);
            invokes.RemoveAll(i => i.target.gameObject == gone);
        }

        internal static void Clear()
        {
            objects.ForEach(o => o.destroyed = true);
            objects.Clear();
            invokes.Clear();
            destroyQueue.Clear();
        }

        /// <summary>Calls a message by name, private and on base classes too; an exception is logged, as the engine does.</summary>
        internal static void Send(Component target, string method, object value = null)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var found = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public |
                    BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (found == null)
                    continue;
                try
                {
                    found.Invoke(target, found.GetParameters().Length == 0 ? null : new[] { value });
                }
                catch (TargetInvocationException e)
                {
                    Console.Error.WriteLine($"{type.Name}.{method}: {e.InnerException.Message}");
                }
                return;
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// A plain writable field set by Engine.Frame; in Unity, deltaTime is a read-only property.
        /// </summary>
        public static float deltaTime;
        internal static double now;
    }

    /// <summary>
    /// Only these nine keys exist here, unlike Unity's KeyCode with its full set of keys.
    /// </summary>
    public enum KeyCode { A, D, S, W, Q, Space, Alpha1, Mouse0, Mouse1 }

    public static class Input
    {
        /// <summary>For the host: the keys held in the coming frames.</summary>
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !heldBefore.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && heldBefore.Contains(key);

        /// <summary>Only "Horizontal": -1, 0 or 1 from A and D, unsmoothed.</summary>
        public static float GetAxis(string axisName) => (GetKey(KeyCode.D) ? 1 : 0) - (GetKey(KeyCode.A) ? 1 : 0);

        internal static void EndFrame() => heldBefore = new HashSet<KeyCode>(held);
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard output, where Unity writes to its console and log.
        /// </summary>
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Screen
    {
        /// <summary>
        /// A plain field: setting it changes nothing here, while in Unity it switches the window
        /// between full screen and windowed.
        /// </summary>
        public static bool fullScreen;
    }

    /// <summary>Kept in PlayerPrefs.txt in the working folder, so a save outlives the run.</summary>
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.txt";

        /// <summary>
        /// Only int values are kept, whereas Unity's PlayerPrefs also holds floats and strings;
        /// each SetInt rewrites the file at once, while Unity writes the prefs to disk on quit or
        /// on PlayerPrefs.Save.
        /// </summary>
        private static Dictionary<string, int> Load() => File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        private static void Save(Dictionary<string, int> prefs) =>
            File.WriteAllLines(FileName, prefs.Select(p => p.Key + "=" + p.Value));

        public static bool HasKey(string key) => Load().ContainsKey(key);
        public static int GetInt(string key) => Load().TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            var prefs = Load();
            prefs[key] = value;
            Save(prefs);
        }

        public static void DeleteAll() => Save(new Dictionary<string, int>());
    }
}
