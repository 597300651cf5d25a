// Stand-in for the Unity engine, not the engine: objects, components and transforms as the scripts
// call them. An inactive object stands for a prefab asset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Unity makes a destroyed object compare equal to null; this class has no == operator, so a
    /// destroyed object stays non-null and shows its state only through activeInHierarchy.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>Copies the object with its children, always active, named "NAME(Clone)".</summary>
        public static GameObject Instantiate(GameObject original)
        {
            var copy = original.Copy(null);
            copy.name = original.name + "(Clone)";
            // Unity gives the copy the original's active state; this stub always activates it.
            copy.SetActive(true);
            return copy;
        }

        /// <summary>Takes effect at the end of the frame, with the object's children.</summary>
        public static void Destroy(Object obj) => Engine.destroyQueue.Add((GameObject)obj);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public bool activeInHierarchy =>
            !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            // Awake runs here at once, even on an inactive object, and OnEnable is never sent;
            // Unity waits for activation before Awake and sends OnEnable too.
            Engine.Send(component, "Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public static GameObject Find(string name) => Engine.Active().FirstOrDefault(o => o.name == name);
        /// <summary>
        /// Any tag string works here, and a tag no object wears gives null, unlike Unity, which
        /// throws for a tag not defined in its tag list.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.Active().FirstOrDefault(o => o.tag == tag);
        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

        /// <summary>Calls the method on every component that has it, private ones and disabled ones too.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var component in components.ToList())
                Engine.Send(component, methodName, value);
        }

        /// <summary>New components of the same types with the public field values; no runtime listeners.</summary>
        internal GameObject Copy(Transform parent)
        {
            var copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            foreach (var component in components.Where(c => !(c is Transform)))
            {
                var clone = (Component)Activator.CreateInstance(component.GetType());
                clone.gameObject = copy;
                foreach (var field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    field.SetValue(clone, field.GetValue(component));
                copy.components.Add(clone);
                Engine.Send(clone, "Awake");
            }
            foreach (var child in transform.children)
                child.gameObject.Copy(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string tag) => gameObject.tag == tag;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.now + time));
        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>Positions are plain offsets from the parent: no rotation, and scale does not carry over.</summary>
    public class Transform : Component, IEnumerable
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        /// <summary>Setting it keeps the world position.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public Transform root => parentTransform == null ? this : parentTransform.root;
        public Transform Find(string name) => children.FirstOrDefault(c => c.gameObject.name == name);
        public void Translate(Vector3 translation) => position += translation;
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }
}
