// Plain stand-in of the Unity engine: the frame loop that the host drives. Unity has no such public
// class; the host (example/) needs it to step frames, press keys and list the build scenes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    internal static class Engine
    {
        internal const float FrameTime = 1f / 60f;
        internal const float FixedStep = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        internal static (string name, Action build)[] buildScenes = Array.Empty<(string, Action)>();
        internal static Scene activeScene;
        internal static int? sceneToLoad;
        internal static float time;
        internal static bool justLoaded;
        static float fixedTime;
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Starts afresh: no objects, normal time, no keys, prefs read from the file, scene 0 built.</summary>
        internal static void Boot((string, Action)[] scenes, string prefsFile)
        {
            buildScenes = scenes;
            PlayerPrefs.Open(prefsFile);
            Time.timeScale = 1;
            time = fixedTime = 0;
            held.Clear();
            Load(0);
        }

        internal static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed && held.Add(key)) down.Add(key);
            if (!pressed && held.Remove(key)) up.Add(key);
        }

        /// <summary>One frame: fixed steps with physics, Update, coroutines, LateUpdate, then Destroy and a pending load.</summary>
        internal static void Frame()
        {
            justLoaded = false;
            time += FrameTime * Time.timeScale;
            for (; fixedTime + FixedStep <= time + 1e-5f; fixedTime += FixedStep)
            {
                Time.deltaTime = FixedStep;
                Broadcast("FixedUpdate");
                Physics2D.Simulate(FixedStep);
            }
            Time.deltaTime = FrameTime * Time.timeScale;
            Broadcast("Update");
            foreach (var c in coroutines.ToArray())
                if (coroutines.Contains(c) && time >= c.resumeAt) Step(c);
            Broadcast("LateUpdate");
            down.Clear();
            up.Clear();
            foreach (var obj in toDestroy.ToArray()) Remove(obj);
            toDestroy.Clear();
            if (sceneToLoad is int index) Load(index);
        }

        /// <summary>
        /// Destroying an object or unloading a scene sends no OnDisable or OnDestroy here, unlike
        /// Unity, which sends OnDestroy to the scripts of a destroyed object.
        /// </summary>
        static void Remove(Object obj)
        {
            if (obj is GameObject g)
            {
                foreach (var child in objects.Where(o => o.transform.parent == g.transform).ToArray()) Remove(child);
                foreach (var component in g.components) component.destroyed = true;
                objects.Remove(g);
            }
            else if (obj is Component c) c.gameObject.components.Remove(c);
            obj.destroyed = true;
            coroutines.RemoveAll(co => co.owner.destroyed);
        }

        static void Load(int index)
        {
            sceneToLoad = null;
            foreach (var g in objects.ToArray()) Remove(g);
            coroutines.Clear();
            Physics2D.Reset();
            activeScene = new Scene(index, buildScenes[index].name);
            buildScenes[index].build();
            justLoaded = true;
        }

        internal static void Step(Coroutine c)
        {
            if (!c.routine.MoveNext()) { coroutines.Remove(c); return; }
            // Any yield other than WaitForSeconds resumes at the next coroutine pass, including
            // null and a nested Coroutine. A coroutine started in Update yielding null therefore
            // runs on later in the same frame. Unity waits a frame after null and waits for a
            // nested coroutine to finish.
            c.resumeAt = c.routine.Current is WaitForSeconds wait ? time + wait.seconds : time;
        }

        /// <summary>Calls a message on every enabled script of the scene; Start runs first where it has not yet.</summary>
        internal static void Broadcast(string message)
        {
            foreach (var script in Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (!script.enabled || script.destroyed) continue;
                if (!script.started) { script.started = true; Send(script, "Start"); }
                Send(script, message);
            }
        }

        internal static void Send(MonoBehaviour script, string message, params object[] args)
        {
            var key = (script.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
            {
                method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                messages[key] = method = method?.GetParameters().Length == args.Length ? method : null;
            }
            method?.Invoke(script, args);
        }
    }
}
