// Stand-in for the Unity engine (the host), written for this game's build: Component,
// Behaviour and MonoBehaviour (coroutines, Invoke, the Unity-4 shortcuts and `active`).
using System;
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject gameObjectRef;

        public GameObject gameObject { get { return gameObjectRef; } }
        public Transform transform { get { return gameObjectRef.transform; } }

        public override string name
        {
            get { return gameObjectRef.name; }
            set { gameObjectRef.name = value; }
        }

        public string tag
        {
            get { return gameObjectRef.tag; }
            set { gameObjectRef.tag = value; }
        }

        public bool active
        {
            get { return gameObjectRef.active; }
            set { gameObjectRef.active = value; }
        }

        public T GetComponent<T>() where T : Component { return gameObjectRef.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObjectRef.GetComponent(type); }
        public Component GetComponent(string type) { return gameObjectRef.GetComponent(type); }
        public Component[] GetComponentsInChildren(Type type) { return gameObjectRef.GetComponentsInChildren(type); }

        public void SendMessage(string methodName) { gameObjectRef.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { gameObjectRef.SendMessage(methodName, value); }

        public Rigidbody rigidbody { get { return gameObjectRef.rigidbody; } }
        public Renderer renderer { get { return gameObjectRef.renderer; } }
        public Collider collider { get { return gameObjectRef.collider; } }
        public Camera camera { get { return gameObjectRef.camera; } }
        public Light light { get { return gameObjectRef.light; } }
        public AudioSource audio { get { return gameObjectRef.audio; } }
        public Animation animation { get { return gameObjectRef.animation; } }
        public GUIText guiText { get { return gameObjectRef.guiText; } }
        public ParticleEmitter particleEmitter { get { return gameObjectRef.particleEmitter; } }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field in this stub, so switching it calls no OnEnable or OnDisable, unlike
        /// Unity's enabled property; the stub's frame loop only reads it to skip a disabled script.
        /// </summary>
        public bool enabled = true;
    }

    public class Coroutine
    {
        internal readonly IEnumerator routine;
        internal readonly MonoBehaviour owner;
        internal Coroutine waitingFor;
        internal float resumeAt;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started, awoken;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        public Coroutine StartCoroutine_Auto(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in Engine.coroutines) if (c.owner == this) c.done = true;
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, at = Time.time + time });
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
