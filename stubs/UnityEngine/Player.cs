// Stand-in for the Unity engine: the player loop that the host drives frame by frame, time,
// coroutines' waits, scene loading, quitting and the console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host's handle on the player: the scene's objects, the build settings and the frames.</summary>
    public static class Player
    {
        /// <summary>Every object of the scene, in the order made.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>The build settings: scene names by build index, and the host's code that builds one.</summary>
        public static string[] scenes = new string[0];
        public static Action<string> build;
        public static bool quitting;
        internal static int frame, active = -1, pending = -1;
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal class Routine { public IEnumerator body; public int frame; public float wait; }

        /// <summary>Replaces the whole scene with the one asked for by SceneManager.LoadScene, if any.</summary>
        public static void Load()
        {
            if (pending < 0) return;
            active = pending;
            pending = -1;
            objects.Clear();
            touching.Clear();
            build(scenes[active]);
        }

        public static void Frame(float realSeconds)
        {
            Load();
            frame++;
            Time.deltaTime = realSeconds * Time.timeScale;
            MonoBehaviour[] scripts = Scripts();
            foreach (MonoBehaviour s in scripts)
                if (Live(s) && !s.started) { s.started = true; Send(s, "Start"); }
            foreach (MonoBehaviour s in scripts) if (Live(s)) Send(s, "Update");
            foreach (MonoBehaviour s in scripts) if (Live(s)) Send(s, "FixedUpdate");
            Triggers();
            foreach (MonoBehaviour s in Scripts())
                foreach (Routine r in s.routines.ToArray())
                    if (r.frame < frame && !Step(s, r)) s.routines.Remove(r);
            foreach (MonoBehaviour s in Scripts()) if (Live(s)) Send(s, "LateUpdate");
            foreach (GameObject go in destroyed) Remove(go);
            destroyed.Clear();
        }

        static MonoBehaviour[] Scripts() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
        static bool Live(Behaviour b) => b.enabled && b.gameObject.activeInHierarchy && objects.Contains(b.gameObject);

        static void Remove(GameObject go)
        {
            objects.Remove(go);
            go.transform.parent?.children.Remove(go.transform);
            foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
        }

        /// <summary>Calls a script's message (a private method of that name) if it has one.</summary>
        static void Send(MonoBehaviour s, string message, params object[] args)
        {
            Type[] types = args.Select(a => a.GetType()).ToArray();
            for (Type t = s.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(message, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, types, null);
                if (m == null) continue;
                try { m.Invoke(s, args); }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
                return;
            }
        }

        /// <summary>Runs a coroutine up to its next yield once its wait is over; false when it has ended.</summary>
        internal static bool Step(MonoBehaviour s, Routine r)
        {
            r.wait -= Time.deltaTime;
            if (r.frame < frame && r.wait > 1e-5f) return true;
            r.frame = frame;
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e) { Debug.LogException(e); return false; }
            r.wait = r.body.Current is WaitForSeconds w ? w.seconds : 0;
            return true;
        }

        /// <summary>Sends OnTriggerEnter to both objects on the frame that two active colliders start to overlap.</summary>
        static void Triggers()
        {
            Collider[] all = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<Collider>().ToArray();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    Vector3 d = all[i].transform.position - all[j].transform.position;
                    bool near = Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) < all[i].radius + all[j].radius;
                    if (!near) touching.Remove((all[i], all[j]));
                    else if (touching.Add((all[i], all[j])))
                    {
                        foreach (MonoBehaviour s in all[i].gameObject.components.OfType<MonoBehaviour>().ToArray()) Send(s, "OnTriggerEnter", all[j]);
                        foreach (MonoBehaviour s in all[j].gameObject.components.OfType<MonoBehaviour>().ToArray()) Send(s, "OnTriggerEnter", all[i]);
                    }
                }
        }
    }

    public static class Time
    {
        /// <summary>The frame's real time times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    /// <summary>Counts scaled time: with timeScale 0 it never ends.</summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Application
    {
        public static void Quit() => Player.quitting = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("error: " + message);
        public static void LogException(Exception e) => LogError(e.GetType().Name + ": " + e.Message);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        /// <summary>The new scene replaces the whole scene at the next frame.</summary>
        public static void LoadScene(string sceneName)
        {
            int index = Array.IndexOf(Player.scenes, sceneName);
            if (index < 0) Debug.LogError("Scene '" + sceneName + "' is not in the build settings");
            else Player.pending = index;
        }
        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= Player.scenes.Length) Debug.LogError("Scene " + sceneBuildIndex + " is not in the build settings");
            else Player.pending = sceneBuildIndex;
        }
        public static Scene GetActiveScene() =>
            new Scene { name = Player.active < 0 ? "" : Player.scenes[Player.active], buildIndex = Player.active };
    }
}
