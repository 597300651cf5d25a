// Stand-in for the Unity engine, not the engine: the built-in components that the scripts call, holding
// their values only. No physics simulation (a velocity is a plain value: no gravity), rendering or audio.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    /// <summary>Blank art: a sprite holds no picture.</summary>
    public class Sprite : Object
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) => this.text = text;
        public string text { get; }
    }

    /// <summary>In view of the camera from its object's first frame, which then gets OnBecameVisible.</summary>
    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class CapsuleCollider2D : Collider2D
    {
    }

    public class TargetJoint2D : Behaviour
    {
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public struct ContactPoint2D
    {
    }

    /// <summary>
    /// The controller asset is missing, so the scene tells which states end, after how long and into
    /// which state. Playing the state already playing does not restart it.
    /// </summary>
    public class Animator : Component
    {
        public Dictionary<string, (float after, string into)> endings = new Dictionary<string, (float, string)>();
        public string state = "Idle";
        private float played;

        public void Play(string stateName)
        {
            if (stateName == state)
                return;
            state = stateName;
            played = 0;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);

        internal void Tick(float step)
        {
            played += step;
            if (endings.TryGetValue(state, out var end) && played >= end.after - 1e-4f)
                Play(end.into);
        }
    }

    public struct AnimatorStateInfo
    {
        private readonly string state;
        public AnimatorStateInfo(string state) => this.state = state;
        public bool IsName(string name) => state == name;
    }
}
