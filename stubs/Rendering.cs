// Stand-in for Unity's rendering components and assets (Renderer, SpriteRenderer, MeshRenderer,
// MeshFilter, Mesh, Material, Texture, Sprite, Font, Camera, ParticleSystem, Animator). They hold
// state for the scripts; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }
    public class Font : Object { }

    public class Material : Object
    {
        private Dictionary<string, Vector4> _vectors = new Dictionary<string, Vector4>();
        public Texture mainTexture { get; set; }
        public void SetVector(string name, Vector4 value) { _vectors[name] = value; }
        public Vector4 GetVector(string name) { return _vectors.TryGetValue(name, out Vector4 v) ? v : new Vector4(); }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        /// <summary>
        /// Both recalculations do nothing in this stub, unlike Unity, which computes the mesh's
        /// normals and bounds.
        /// </summary>
        public void RecalculateNormals() { }
        public void RecalculateBounds() { }
    }

    public class Renderer : Component
    {
        [SerializeField] private bool m_Enabled = true;
        [SerializeField] private int m_SortingOrder;
        [SerializeField] private Material[] m_Materials = new Material[0];
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public int sortingOrder { get { return m_SortingOrder; } set { m_SortingOrder = value; } }
        /// <summary>
        /// Gives the stored array itself, unlike Unity's materials, which returns a new array of
        /// per-renderer instances on each read.
        /// </summary>
        public Material[] materials { get { return m_Materials; } set { m_Materials = value; } }
        public Material sharedMaterial { get { return m_Materials.Length > 0 ? m_Materials[0] : null; } set { m_Materials = new[] { value }; } }
    }

    public class SpriteRenderer : Renderer
    {
        [SerializeField] private Color m_Color = Color.white;
        [SerializeField] private Sprite m_Sprite;
        public Color color { get { return m_Color; } set { m_Color = value; } }
        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }
    }

    public class MeshRenderer : Renderer { }

    public class MeshFilter : Component
    {
        [SerializeField] private Mesh m_Mesh;
        public Mesh mesh { get { return m_Mesh; } set { m_Mesh = value; } }
    }

    [Flags]
    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }

    public class Camera : Behaviour
    {
        [SerializeField] private DepthTextureMode m_DepthTextureMode;
        public DepthTextureMode depthTextureMode { get { return m_DepthTextureMode; } set { m_DepthTextureMode = value; } }
    }

    public class Animator : Behaviour
    {
        private HashSet<string> _triggers = new HashSet<string>();
        /// <summary>
        /// Only adds the name to a set, unlike Unity, where a trigger sets a parameter that a
        /// transition consumes.
        /// </summary>
        public void SetTrigger(string name) { _triggers.Add(name); }
    }

    /// <summary>Plays when told and holds the particles that SetParticles gives it; it simulates nothing.</summary>
    public class ParticleSystem : Component
    {
        public struct Particle
        {
            public Vector3 position;
            public float lifetime, startLifetime, size;
        }

        private Particle[] _particles = new Particle[0];
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Clear() { _particles = new Particle[0]; }

        public int GetParticles(Particle[] particles)
        {
            int count = Math.Min(particles.Length, _particles.Length);
            Array.Copy(_particles, particles, count);
            return count;
        }

        public void SetParticles(Particle[] particles, int size)
        {
            _particles = new Particle[size];
            Array.Copy(particles, _particles, size);
        }
    }
}
