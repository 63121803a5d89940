// Stand-in for Unity's scene objects: Object, GameObject, Component, Transform and the components the game uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; } = "";

        /// <summary>
        /// Only a null reference is false here; in Unity, an object that has been destroyed is
        /// false as well.
        /// </summary>
        public static implicit operator bool(Object o) => o != null;

        /// <summary>Components of type T on objects active in the hierarchy.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object =>
            GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();

        public override string ToString() => name + " (" + GetType().Name + ")";
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public string tag = "Untagged";

        public Transform transform { get; }

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = Attach(new Transform());
            all.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // Only this object's own scripts get OnDisable here, and turning the object back on
            // sends no OnEnable; Unity also calls OnDisable on the scripts of active children, and
            // OnEnable when the object comes back.
            bool was = activeInHierarchy;
            active = value;
            if (was && !value)
                foreach (var b in components.OfType<MonoBehaviour>().Where(b => b.enabled && b.awoken).ToList())
                    Engine.Call(b, "OnDisable");
        }

        /// <summary>
        /// Awake waits for the next Engine.Frame here; Unity calls Awake inside AddComponent when
        /// the object is active.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() => Attach(new T());

        /// <summary>Fills the public fields as Unity's serializer does: styles named after their field, empty arrays and strings.</summary>
        T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (field.GetValue(component) == null)
                    field.SetValue(component, field.FieldType == typeof(GUIStyle) ? new GUIStyle { name = field.Name }
                        : field.FieldType.IsArray ? Array.CreateInstance(field.FieldType.GetElementType(), 0)
                        : field.FieldType == typeof(string) ? "" : null);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls the method on each of the object's scripts, as the host sends mouse and physics messages.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(b, methodName, value);
        }

        public static GameObject Find(string name) => all.FirstOrDefault(g => g.activeInHierarchy && g.name == name);

        public static GameObject[] FindGameObjectsWithTag(string tag) => all.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();

        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        // As in the engine versions with SceneManager and Advertisement.Banner, the shortcuts are errors to use.
        [Obsolete("Use GetComponent<Renderer>() instead.", true)]
        public Renderer renderer => GetComponent<Renderer>();

        [Obsolete("Use GetComponent<AudioSource>() instead.", true)]
        public AudioSource audio => GetComponent<AudioSource>();

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position { get; set; }

        public Quaternion localRotation { get; set; } = new Quaternion(0, 0, 0, 1);

        /// <summary>
        /// Only the object's own rotation counts here; Unity's forward, right and up use the world
        /// rotation, which includes each parent's rotation.
        /// </summary>
        public Vector3 forward => localRotation * new Vector3(0, 0, 1);

        public Vector3 right => localRotation * new Vector3(1, 0, 0);

        public Vector3 up => localRotation * Vector3.up;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform GetChild(int index) => children[index];

        public void Rotate(Vector3 axis, float angle) => localRotation *= Quaternion.AngleAxis(angle, axis);

        /// <summary>Turns by Euler angles in local space: z, then x, then y.</summary>
        public void Rotate(Vector3 eulers) => localRotation *= Quaternion.AngleAxis(eulers.y, Vector3.up)
            * Quaternion.AngleAxis(eulers.x, new Vector3(1, 0, 0)) * Quaternion.AngleAxis(eulers.z, new Vector3(0, 0, 1));
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get; set; }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;

        internal bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);

        public void StartCoroutine(string methodName, object value) => Engine.Run((IEnumerator)Engine.Call(this, methodName, value));

        public void Invoke(string methodName, float time) => Engine.Run(Later(methodName, time));

        IEnumerator Later(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Engine.Call(this, methodName);
        }

        public static void print(object message) => Debug.Log(message);
    }

    public class Camera : Behaviour
    {
        public float depth { get; set; }
    }

    public class Canvas : Behaviour
    {
    }

    public class Renderer : Component
    {
        public Material material { get; set; } = new Material();
    }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public Collision(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
    }

    /// <summary>Plays a clip for its length in real time.</summary>
    public class AudioSource : Behaviour
    {
        double end;

        public AudioClip clip { get; set; }

        public bool isPlaying => Time.real < end;

        public void Play() => PlayOneShot(clip);

        /// <summary>
        /// A null clip throws a NullReferenceException here; Unity logs an error and plays nothing
        /// instead.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => end = Time.real + clip.length;
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    /// <summary>Holds what a shader would receive; its text lists them.</summary>
    public class Material : Object
    {
        readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

        public Color color { get; set; } = Color.white;

        public void SetFloat(string name, float value) => values[name] = value;

        public void SetVector(string name, Vector2 value) => values[name] = value;

        public override string ToString() => name + string.Concat(values.Select(v => FormattableString.Invariant($" {v.Key}={v.Value}")));
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class RenderTexture : Texture
    {
    }

    public class Font : Object
    {
    }

    public static class Graphics
    {
        /// <summary>Passes the frame through the material; no destination is the screen.</summary>
        public static void Blit(RenderTexture source, RenderTexture dest, Material mat) =>
            Engine.Drawn.Add("blit " + source.name + " through " + mat + " to " + (dest?.name ?? "screen"));
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
    }
}
