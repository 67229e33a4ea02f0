// Stand-in for the Unity engine (the host), written for this game's build: the host's frame
// loop and the few members the host needs that the engine itself does not offer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        internal class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float at;
        }

        /// <summary>Runs one frame, as the engine does: pending Main and Start, FixedUpdate,
        /// Update, coroutines and Invoke, LateUpdate, OnGUI, then destroys and a level load.</summary>
        public static void Frame()
        {
            Time.Advance();
            Input.Advance();
            foreach (MonoBehaviour mb in Running())
            {
                if (mb.started || !Runs(mb)) continue;
                mb.started = true;
                Call(mb, "Main", null);
                Call(mb, "Start", null);
            }
            // FixedUpdate runs exactly once per frame here, whereas Unity runs it zero or more
            // times per frame on its own fixed timestep; bodies then only move by their velocity,
            // with no collisions or trigger messages.
            Each("FixedUpdate");
            foreach (GameObject go in Live())
                if (go.activeInHierarchy && go.GetComponent<Rigidbody>() is Rigidbody body) body.Step();
            Each("Update");
            StepCoroutines();
            Each("LateUpdate");
            GUI.BeginFrame();
            Each("OnGUI");
            GUI.EndFrame();
            EndOfFrame();
        }

        public static void Frames(int n)
        {
            for (int i = 0; i < n; i++) Frame();
        }

        /// <summary>Empties the scene and every piece of state the stand-in keeps.</summary>
        public static void Reset()
        {
            objects.Clear();
            destroyQueue.Clear();
            coroutines.Clear();
            invokes.Clear();
            Time.Reset();
            Input.Reset();
            GUI.Reset();
            Screen.Reset();
            Application.Reset();
            Random.Reset();
            Debug.logged.Clear();
        }

        internal static List<GameObject> Live()
        {
            return objects.FindAll(go => !go.destroyed);
        }

        static List<MonoBehaviour> Running()
        {
            var found = new List<MonoBehaviour>();
            foreach (GameObject go in Live())
                foreach (Component c in go.components)
                    if (c is MonoBehaviour mb) found.Add(mb);
            return found;
        }

        static bool Runs(MonoBehaviour mb)
        {
            return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour mb in Running())
                if (mb.started && Runs(mb)) Call(mb, message, null);
        }

        internal static void Awaken(Component c)
        {
            if (!(c is MonoBehaviour mb) || mb.awoken) return;
            mb.awoken = true;
            Call(mb, "Awake", null);
        }

        static MethodInfo Find(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            if (methods.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1 && (found == null || m.GetParameters().Length > 0)) found = m;
            return methods[key] = found;
        }

        /// <summary>Calls a message method by name, public or not, with the argument where it takes
        /// one; a method that returns IEnumerator runs as a coroutine.</summary>
        internal static object Call(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = Find(mb.GetType(), name);
            if (m == null) return null;
            object result;
            try
            {
                result = m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { arg } : null);
            }
            catch (TargetInvocationException e)
            {
                // An exception from a script message leaves Frame here and stops the rest of the
                // frame, whereas Unity logs it and goes on with the other scripts.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            return result is IEnumerator routine ? StartCoroutine(mb, routine) : result;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine(owner, routine);
            coroutines.Add(c);
            Resume(c);
            return c;
        }

        static void Resume(Coroutine c)
        {
            if (!c.routine.MoveNext())
            {
                c.done = true;
                return;
            }
            object current = c.routine.Current;
            if (current is WaitForSeconds wait) c.resumeAt = Time.time + wait.seconds;
            else if (current is Coroutine other) c.waitingFor = other;
            else if (current is IEnumerator nested) c.waitingFor = StartCoroutine(c.owner, nested);
        }

        static void StepCoroutines()
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done || c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) c.done = true;
                else if (c.waitingFor != null && !c.waitingFor.done) continue;
                else if (Time.time + 1e-4f >= c.resumeAt)
                {
                    c.waitingFor = null;
                    Resume(c);
                }
            }
            coroutines.RemoveAll(c => c.done);
            foreach (Invocation i in invokes.ToArray())
            {
                if (i.owner.destroyed) invokes.Remove(i);
                else if (Time.time + 1e-4f >= i.at)
                {
                    invokes.Remove(i);
                    Call(i.owner, i.method, null);
                }
            }
        }

        static void EndOfFrame()
        {
            foreach (KeyValuePair<Object, float> d in destroyQueue.ToArray())
            {
                if (Time.time + 1e-4f < d.Value) continue;
                destroyQueue.Remove(d);
                Kill(d.Key);
            }
            // A requested level takes effect only at the end of the frame: every live object whose
            // root was not kept on load is destroyed, and no scene objects are loaded in their
            // place.
            string level = Application.requestedLevel;
            if (level == null) return;
            Application.requestedLevel = null;
            Application.loadedLevelName = level;
            foreach (GameObject go in Live())
                if (!go.transform.root.gameObject.keptOnLoad) Kill(go);
            Time.timeSinceLevelLoad = 0f;
        }

        internal static void Kill(Object o)
        {
            if (o is GameObject go)
            {
                foreach (Transform child in new List<Transform>(go.transform.children)) Kill(child.gameObject);
                foreach (Component c in go.components) c.destroyed = true;
                go.destroyed = true;
                objects.Remove(go);
                go.transform.SetParentKeepLocal(null);
            }
            else if (o is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else if (o != null) o.destroyed = true;
        }
    }
}
