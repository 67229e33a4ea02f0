// Stand-in for the Unity engine (the host), written for this game's build: the engine's built-in
// components and assets the scripts use. A renderer draws nothing and physics detects nothing;
// a rigidbody moves by its velocity, an audio source keeps the clips it played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Vector2 mainTextureOffset, mainTextureScale = new Vector2(1, 1);
    }

    public class AudioClip : Object { }

    public struct Bounds
    {
        public Vector3 center, size;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        public Vector3 extents { get { return size * 0.5f; } }
        public Vector3 min { get { return center - extents; } }
    }

    public class Renderer : Component
    {
        public bool enabled = true;

        // The stand-in's meshes are unit cubes, so the bounds follow the transform.
        public Bounds bounds { get { return new Bounds(transform.position, transform.localScale); } }
        public Material sharedMaterial = new Material();
        public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
    }

    public class Collider : Component
    {
        public bool enabled = true;

        public Bounds bounds { get { return new Bounds(transform.position, transform.localScale); } }
    }

    public class WheelCollider : Collider
    {
        public float motorTorque, steerAngle, rpm;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity, centerOfMass;
        public float drag;
        public bool isKinematic, useGravity = true, freezeRotation;

        // Each frame a body that is not kinematic moves by its velocity; nothing collides.
        internal void Step()
        {
            if (isKinematic) return;
            velocity *= Mathf.Clamp01(1f - drag * Time.deltaTime);
            transform.position += velocity * Time.deltaTime;
        }
    }

    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public class CharacterController : Collider
    {
        public CollisionFlags Move(Vector3 motion)
        {
            transform.position += motion;
            return CollisionFlags.None;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f, depth, far = 1000f;
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
        public Color color = Color.white;
    }

    public class Animation : Behaviour
    {
        /// <summary>Host: the animations asked for, in order.</summary>
        public readonly List<string> played = new List<string>();

        public bool Play(string animation) { played.Add(animation); return true; }
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1f;

        /// <summary>Host: the clips this source played, in order.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip) { played.Add(clip); }
    }

    public class GUIElement : Behaviour { }

    public class GUIText : GUIElement
    {
        public string text = "";
        public Material material = new Material();
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Color color = Color.white;
    }

    public struct Particle
    {
        public Vector3 position;
        public float energy;
        public Color color;
    }

    public class ParticleEmitter : Component
    {
        public Particle[] particles = new Particle[0];
        public int particleCount { get { return particles.Length; } }
        public bool enabled = true;
    }
}
