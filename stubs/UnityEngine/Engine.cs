// Stand-in for the Unity engine's player loop: the scene's objects, the frame (Start, Update, Invoke,
// Destroy) and the console that the device stand-ins write to. Unity can't run here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        public static readonly List<string> output = new List<string>();
        internal static readonly List<(MonoBehaviour behaviour, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static float clock;

        public static void log(string line) => output.Add(line);

        /// <summary>An empty scene at time 0, unpaused.</summary>
        public static void reset()
        {
            scene.Clear();
            output.Clear();
            invokes.Clear();
            destroyed.Clear();
            clock = 0f;
            Time.timeScale = 1f;
        }

        /// <summary>
        /// One frame of that many seconds: Start on each active script not yet started, Update on
        /// each active started one, the Invokes that fall due, then the destroys (OnDestroy first).
        /// </summary>
        public static void frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            List<MonoBehaviour> behaviours = scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in behaviours)
                if (!behaviour.started && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.started = true;
                    call(behaviour, "Start");
                }
            foreach (MonoBehaviour behaviour in behaviours)
                if (behaviour.started && behaviour.gameObject.activeInHierarchy) call(behaviour, "Update");
            foreach (var invoke in invokes.Where(i => i.due <= clock).ToList())
            {
                invokes.Remove(invoke);
                call(invoke.behaviour, invoke.method);
            }
            foreach (GameObject gone in destroyed)
            {
                List<GameObject> held = scene.Where(o => held_by(o, gone)).ToList();
                foreach (GameObject o in held)
                    foreach (MonoBehaviour behaviour in o.components.OfType<MonoBehaviour>()) call(behaviour, "OnDestroy");
                scene.RemoveAll(held.Contains);
            }
            invokes.RemoveAll(i => !scene.Contains(i.behaviour.gameObject));
            destroyed.Clear();
        }

        static bool held_by(GameObject o, GameObject holder)
        {
            for (Transform t = o.transform; t != null; t = t.parent)
                if (t.gameObject == holder) return true;
            return false;
        }

        /// <summary>
        /// Calls the script's method by name, if it has one. What it throws is logged and the
        /// frame goes on, as in Unity.
        /// </summary>
        public static bool call(MonoBehaviour behaviour, string method)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null) return false;
            try
            {
                info.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                log("logged: " + e.InnerException.GetType().Name + " in " + behaviour.GetType().Name + "." + method);
            }
            return true;
        }
    }
}
