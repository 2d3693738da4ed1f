// Stand-in for the Unity engine: the built-in components that the game's scripts use, as plain state.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool mute, isPlaying;
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> valores = new Dictionary<string, bool>();
        public void SetBool(string nombre, bool valor) => valores[nombre] = valor;
        public bool GetBool(string nombre) => valores.TryGetValue(nombre, out bool v) && v;
    }

    public class ParticleSystem : Component
    {
        public float emissionRate;
        public int maxParticles;
    }

    /// <summary>Each fixed step moves its object by the velocity.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        /// <summary>
        /// This stub centres the bounds on the position and ignores rotation and offset, unlike
        /// Unity, which accounts for both.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position, new Vector3(size.x * Mathf.Abs(transform.localScale.x), size.y * Mathf.Abs(transform.localScale.y), 0));
    }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
    }

    public class Sprite : Object
    {
    }
}
