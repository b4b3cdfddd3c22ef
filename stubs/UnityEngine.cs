// Stand-in for the Unity engine's scripting API: only the members the game's scripts call, kept in
// plain objects. No rendering, physics or sound; EngineStandIn plays the engine's frame loop.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
#pragma warning disable CS0660, CS0661
    public class Object
    {
        public string name;
        internal bool destroyed, kept;

        static bool IsNull(Object o) => o is null || o.destroyed;

        // As in the engine, a destroyed object compares equal to null and is false.
        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>
        /// Destroys at once, unlike Unity, which delays destruction until after the current Update
        /// loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!obj) return;
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                EngineStandIn.objects.Remove(go);
                go.components.ForEach(c => c.destroyed = true);
                foreach (var child in EngineStandIn.objects.ToArray())
                    if (child.transform.parent is Transform parent && ReferenceEquals(parent.gameObject, go)) Destroy(child);
            }
        }

        /// <summary>
        /// Marks only the object passed, so its children, or the GameObject of a component passed,
        /// are still destroyed on a load, unlike Unity, which keeps the whole GameObject with its
        /// children.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => target.kept = true;
    }
#pragma warning restore CS0660, CS0661

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            EngineStandIn.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (var component in components)
                if (component is T found) return found;
            return default;
        }

        /// <summary>
        /// A tag no object carries gives null in this stub, whereas Unity throws when the tag is
        /// not defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => EngineStandIn.objects.Find(o => o.activeSelf && o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => EngineStandIn.invokes.Add((this, methodName, Time.time + time));

        public static void print(object message) => Console.WriteLine(message);
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 eulerAngles;

        public void Rotate(float xAngle, float yAngle, float zAngle) =>
            eulerAngles = new Vector3(eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);
    }

    public class Collider : Component { }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Renderer : Component
    {
        public Material sharedMaterial;
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public Vector4 GetVector(string name) => vectors.GetValueOrDefault(name);
        public float GetFloat(string name) => floats.GetValueOrDefault(name);
        public void SetVector(string name, Vector4 value) => vectors[name] = value;
        public void SetFloat(string name, float value) => floats[name] = value;
    }

    public class AudioSource : Behaviour { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Vector4 operator *(Vector4 a, float d) => new Vector4(a.x * d, a.y * d, a.z * d, a.w * d);
    }

    public static class Mathf
    {
        public static float Repeat(float t, float length) => Math.Clamp(t - MathF.Floor(t / length) * length, 0.0f, length);
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Application
    {
        public static void OpenURL(string url) => EngineStandIn.OpenedUrl = url;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Loading a scene ends every object that DontDestroyOnLoad did not keep.
        public static void LoadScene(string sceneName)
        {
            EngineStandIn.LoadedScene = sceneName;
            foreach (var o in EngineStandIn.objects.ToArray())
                if (!o.kept) Object.Destroy(o);
        }
    }
}
