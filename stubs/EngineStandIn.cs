// Stand-in for the Unity engine's own part, which a host drives in its place: the frame loop
// (Start, Update, Invoke), trigger callbacks, and what the last scene load and URL were.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineStandIn
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();

        public static string LoadedScene { get; internal set; }
        public static string OpenedUrl { get; internal set; }

        // One frame: Start once on each new script, Update on each, then the Invokes that are due.
        public static void Frame(float seconds)
        {
            Time.time += seconds;
            Time.deltaTime = seconds;
            var running = objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
            foreach (var behaviour in running.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (var behaviour in running)
                Call(behaviour, "Update");
            foreach (var call in invokes.Where(i => i.due <= Time.time).ToList())
            {
                invokes.Remove(call);
                Call(call.target, call.method);
            }
        }

        // What physics does when a collider enters a trigger.
        public static void Enter(GameObject trigger, Collider other)
        {
            foreach (var behaviour in trigger.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
                Call(behaviour, "OnTriggerEnter", other);
        }

        public static void Reset()
        {
            foreach (var o in objects.ToArray())
                Object.Destroy(o);
            invokes.Clear();
            Time.time = Time.deltaTime = 0;
            PlayerPrefs.DeleteAll();
            Screen.sleepTimeout = 0;
            LoadedScene = OpenedUrl = null;
            admob.Admob.instance = null;
            Advertisements.Advertisement.ready = false;
            Advertisements.Advertisement.shows = 0;
        }

        static void Call(MonoBehaviour target, string method, params object[] args)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            if (target)
                target.GetType().GetMethod(method, flags)?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
