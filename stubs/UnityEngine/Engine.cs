// Stand-in for the Unity engine's player loop (the engine can't be had here). Not part of the engine's
// API: the host's side of it, through which the host loads a scene, runs it and hands it touches, keys
// and collisions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private const float fixedDeltaTime = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<(IEnumerator routine, double at)> routines = new List<(IEnumerator, double)>();
        private static readonly List<(GameObject obj, double at)> doomed = new List<(GameObject, double)>();
        internal static double time;

        /// <summary>The live objects of the scene, inactive ones too.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Clears the scene, as loading a new one does.</summary>
        public static void Load()
        {
            objects.Clear();
            routines.Clear();
            doomed.Clear();
            time = 0;
        }

        /// <summary>Takes the object and its children out of the scene, so that it serves as a prefab.</summary>
        public static GameObject Prefab(GameObject obj)
        {
            Remove(obj);
            return obj;
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / fixedDeltaTime); i > 0; i--)
            {
                Step();
            }
        }

        /// <summary>One fixed step: new behaviours are woken and started, then FixedUpdate, coroutines and Update.</summary>
        public static void Step()
        {
            var fresh = Behaviours().Where(b => !b.started).ToList();
            fresh.ForEach(b => b.started = true);
            fresh.ForEach(b => Send(b, "Awake"));
            fresh.ForEach(b => Send(b, "Start"));
            time += fixedDeltaTime;
            Behaviours().ForEach(b => Send(b, "FixedUpdate"));
            foreach (var due in routines.Where(r => r.at <= time + 1e-6).ToList())
            {
                routines.Remove(due);
                Resume(due.routine);
            }
            Behaviours().ForEach(b => Send(b, "Update"));
            foreach (var due in doomed.Where(d => d.at <= time + 1e-6).ToList())
            {
                doomed.Remove(due);
                Remove(due.obj);
            }
            Input.touchList.Clear();
            Input.keys.Clear();
        }

        /// <summary>The first object hits the second: OnCollisionEnter goes to the first one's behaviours.</summary>
        public static void Collide(GameObject first, GameObject second)
        {
            foreach (var behaviour in first.components.OfType<MonoBehaviour>())
            {
                Send(behaviour, "OnCollisionEnter", new Collision(second));
            }
        }

        /// <summary>One moving touch in the next step.</summary>
        public static void Touch(Vector2 delta)
        {
            Input.touchList.Add(new Touch { phase = TouchPhase.Moved, deltaPosition = delta });
        }

        /// <summary>A key pressed in the next step.</summary>
        public static void Press(KeyCode key)
        {
            Input.keys.Add(key);
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
            }
        }

        internal static void Destroy(GameObject obj, float t)
        {
            doomed.Add((obj, time + t));
        }

        private static void Remove(GameObject obj)
        {
            objects.Remove(obj);
            foreach (Transform child in obj.transform)
            {
                Remove(child.gameObject);
            }
        }

        private static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        private static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
