// Stand-in for the Unity engine, not the engine: the UI, scene and 2D light modules that the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            private readonly List<Action> listeners = new List<Action>();
            public void AddListener(Action call) => listeners.Add(call);

            /// <summary>A click.</summary>
            public void Invoke() => listeners.ToList().ForEach(call => call());
        }
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    /// <summary>Scenes are builders that the host registers; a load takes effect at the end of the frame.</summary>
    public static class SceneManager
    {
        private static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        private static string active, pending;

        /// <summary>For the host: the order of registration is the build index.</summary>
        public static void Register(string name, Action build) => scenes.Add((name, build));

        public static Scene GetActiveScene() => new Scene { name = active };
        public static void LoadScene(string sceneName) => pending = sceneName;
        public static void LoadScene(int sceneBuildIndex) => pending = scenes[sceneBuildIndex].name;

        internal static void Apply()
        {
            if (pending == null)
                return;
            Engine.Clear();
            active = pending;
            pending = null;
            scenes.Find(s => s.name == active).build();
        }
    }
}

namespace UnityEngine.Experimental.Rendering.Universal
{
    public class Light2D : Behaviour
    {
        public Color color = Color.white;
        public float intensity = 1f;
    }
}
