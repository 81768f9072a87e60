// Stand-ins for Unity's rendering, animation, particle and physics components. They hold state only
// (nothing is drawn): Camera, Renderer/Material/Shader/textures, LineRenderer, Animation and
// AnimationState, ParticleSystem, AnimationCurve, Gizmos, Graphics, LayerMask, and colliders with a
// Physics.Raycast against BoxCollider bounds.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSave = 52, HideAndDontSave = 61 }

    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Shader : Object
    {
        /// <summary>
        /// This is a fixed true in this stub, unlike Unity, which reports whether the running
        /// graphics hardware can use the shader.
        /// </summary>
        public bool isSupported { get { return true; } }
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        public Material(Shader shader) { this.shader = shader; }
        public Shader shader { get; set; }
        public HideFlags hideFlags { get; set; }
        public Vector2 mainTextureOffset { get; set; }
        public void SetFloat(string name, float value) { m_Floats[name] = value; }
        public float GetFloat(string name) { float v; m_Floats.TryGetValue(name, out v); return v; }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }
        /// <summary>
        /// Copies nothing, unlike Unity, which reads the active render target into the texture.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }
        /// <summary>Nothing is rendered here, so the picture is an empty PNG signature.</summary>
        public byte[] EncodeToPNG() { return new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }; }
    }

    public class RenderTexture : Texture { }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }

    public class Renderer : Component
    {
        Material[] m_Materials = { new Material((Shader)null) };
        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get { return m_Materials[0]; } set { m_Materials[0] = value; } }
        /// <summary>
        /// Returns the shared entry itself, so a change made through it also shows through
        /// sharedMaterial. Unity instead gives each renderer its own copy the first time this is
        /// read.
        /// </summary>
        public Material material { get { return m_Materials[0]; } set { m_Materials[0] = value; } }
        public Material[] materials { get { return m_Materials; } set { m_Materials = value; } }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        internal Vector3[] m_Positions = new Vector3[2];
        public void SetWidth(float start, float end) { }
        public void SetPosition(int index, Vector3 position) { m_Positions[index] = position; }
    }

    public class Camera : Behaviour
    {
        public float depth { get; set; }
        public float fieldOfView { get; set; } = 60f;
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Runtime.SceneObjects())
                    if (go.tag == "MainCamera" && go.activeInHierarchy)
                    {
                        Camera c = go.GetComponent<Camera>();
                        if (c != null && c.enabled) return c;
                    }
                return null;
            }
        }
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
    }

    public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public class AnimationState
    {
        public WrapMode wrapMode { get; set; }
        public string name { get; internal set; }
        public float length { get; internal set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public bool enabled { get; set; }
        public AnimationClip clip { get; internal set; }
    }

    /// <summary>Clips by name; a missing clip is a blank one of length 0. Playing only keeps state.</summary>
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();
        public AnimationClip clip { get; set; }
        public bool isPlaying { get; private set; }
        public string playing { get; private set; }

        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                if (!m_States.TryGetValue(name ?? "", out s))
                    m_States[name ?? ""] = s = new AnimationState { name = name, clip = new AnimationClip { name = name } };
                return s;
            }
        }

        public bool Play() { if (clip == null) clip = new AnimationClip { name = name }; return Play(clip.name); }
        public bool Play(string animation)
        {
            AnimationState s = this[animation];
            s.enabled = true;
            s.time = 0;
            isPlaying = true;
            playing = animation;
            // Returns true even for a name with no clip, unlike Unity, which returns false when it
            // cannot play the animation.
            return true;
        }
        /// <summary>
        /// Switches at once, unlike Unity, which blends into the new clip over fadeLength seconds.
        /// </summary>
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void Stop() { isPlaying = false; playing = null; foreach (AnimationState s in m_States.Values) s.enabled = false; }
        public void Sample() { }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public float time { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Clear() { time = 0; }
        public void Simulate(float t, bool withChildren, bool restart) { time = restart ? t : time + t; }
    }

    [Serializable]
    public struct Keyframe
    {
        public float time, value;
        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }

    /// <summary>A curve of linear segments between its keys.</summary>
    [Serializable]
    public class AnimationCurve
    {
        public Keyframe[] keys;
        public AnimationCurve() : this(new Keyframe[0]) { }
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd));
        }
        public float Evaluate(float time)
        {
            if (keys == null || keys.Length == 0) return 0;
            if (time <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (time <= keys[i].time)
                {
                    Keyframe a = keys[i - 1], b = keys[i];
                    // Unity interpolates with each key's tangents, so between keys this straight
                    // line agrees with Unity only for straight curves.
                    return b.time == a.time ? b.value : a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
                }
            return keys[keys.Length - 1].value;
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
    }

    public struct LayerMask
    {
        static readonly List<string> s_Names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        public int value;
        public static implicit operator int(LayerMask m) { return m.value; }
        public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
        /// <summary>Layers are named as the project's settings would: a new name gets the next free layer.</summary>
        public static int NameToLayer(string name)
        {
            // Unity returns -1 for a name that is not set up in the project, whereas this stub
            // always returns a layer.
            int i = s_Names.IndexOf(name);
            if (i >= 0) return i;
            while (s_Names.Count < 8) s_Names.Add("");
            s_Names.Add(name);
            return s_Names.Count - 1;
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds
        {
            get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); }
        }
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            Ray ray = new Ray(origin, direction);
            float best = float.MaxValue;
            foreach (GameObject go in Runtime.SceneObjects())
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
                // Only BoxColliders are tested, while Unity's Raycast also hits other collider
                // types.
                foreach (BoxCollider box in go.GetComponents<BoxCollider>())
                {
                    if (!box.enabled) continue;
                    float d = box.bounds.Intersect(ray);
                    // A ray that starts inside a box hits it at distance 0 here, unlike Unity,
                    // where a ray does not detect a collider it starts inside.
                    if (d >= 0 && d <= maxDistance && d < best)
                    {
                        best = d;
                        hitInfo = new RaycastHit { collider = box, distance = d, point = ray.GetPoint(d) };
                    }
                }
            }
            return best != float.MaxValue;
        }
    }
}

namespace UnityEngine
{
    public class AudioClip : Object { }

    /// <summary>Holds what it would play; nothing is heard.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }
}
