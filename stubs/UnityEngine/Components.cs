// Stand-in for the Unity engine's components and assets (the engine, its physics, renderer and sound
// can't be had here): plain holders of what the game sets, and sounds written to standard output.
using System;

namespace UnityEngine
{
    /// <summary>Holds what the game sets; no physics moves the body.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
    }

    public class Collision
    {
        internal Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public GameObject gameObject { get; }
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        public Color color = Color.white;

        public Material(Shader shader)
        {
        }

        /// <summary>Shading properties have nothing to render them here.</summary>
        public void SetFloat(string name, float value)
        {
        }
    }

    public class TextMesh : Component
    {
        public string text;
        public Color color;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound " + clip.name);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
    }
}
