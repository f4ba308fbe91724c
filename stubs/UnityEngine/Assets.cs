// Stand-in for Unity's asset types (textures, materials, shaders, fonts, clips, curves, bundles): blank objects
// that keep the values set on them; no art is loaded or drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Assets only hold what is set on them. Material keeps a name-keyed property table, which its
    /// copy constructor duplicates. AddKey re-sorts a curve's keys by time, and AssetBundle passes
    /// loads to Resources.
    /// </summary>
    public enum AudioType { UNKNOWN = 0, ACC = 1, AIFF = 2, MOD = 12, MPEG = 13, OGGVORBIS = 14, S3M = 17, WAV = 20, XM = 21 }
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        /// <summary>
        /// Returns true for any non-empty bytes without decoding them, so the size stays unchanged;
        /// Unity returns false on bad data and takes the size from the image.
        /// </summary>
        public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
        public void Apply() { }
    }

    public class RenderTexture : Texture
    {
        RenderTexture() { }
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
        public int depth { get; set; }
        public void Release() { }
    }

    public class Shader : Object
    {
        static readonly HashSet<string> keywords = new HashSet<string>();
        /// <summary>
        /// Gives a new shader for any name, where Unity returns null when no shader has that name.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
        public static void EnableKeyword(string keyword) { keywords.Add(keyword); }
        public static void DisableKeyword(string keyword) { keywords.Remove(keyword); }
        public static bool IsKeywordEnabled(string keyword) { return keywords.Contains(keyword); }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; props = new Dictionary<string, object>(source.props); }
        public Shader shader { get; set; }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public int renderQueue { get; set; } = 2000;
        public bool HasProperty(string name) { return props.ContainsKey(name); }
        public void SetFloat(string name, float value) { props[name] = value; }
        public float GetFloat(string name) { return props.TryGetValue(name, out object v) && v is float f ? f : 0f; }
        public void SetColor(string name, Color value) { props[name] = value; }
        public Color GetColor(string name) { return props.TryGetValue(name, out object v) && v is Color c ? c : Color.white; }
        public void SetTexture(string name, Texture value) { props[name] = value; }
        public Texture GetTexture(string name) { return props.TryGetValue(name, out object v) ? v as Texture : null; }
        public void SetTextureScale(string name, Vector2 scale) { props[name + "_ST"] = scale; }
        public void SetTextureOffset(string name, Vector2 offset) { props[name + "_Offset"] = offset; }
    }

    public class Font : Object { }

    public class AudioClip : Object
    {
        public float length { get; set; }
        public int samples { get; set; }
        public int frequency { get; set; } = 44100;
    }

    public class AnimationClip : Object
    {
        public float length { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
        public float frameRate { get; set; } = 30f;
    }

    [Serializable]
    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;
        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0f; }
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }

    /// A curve of keys; Evaluate interpolates with the keys' tangents (Hermite), clamped at the ends.
    [Serializable]
    public class AnimationCurve
    {
        public Keyframe[] keys = new Keyframe[0];
        public AnimationCurve() { }
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
        public int length { get { return keys.Length; } }
        public Keyframe this[int index] { get { return keys[index]; } }
        public int AddKey(float time, float value)
        {
            // Unity adds nothing and returns -1 when a key already sits at that time; here a
            // duplicate is added, and the first key at that time is returned.
            List<Keyframe> list = new List<Keyframe>(keys) { new Keyframe(time, value) };
            list.Sort((a, b) => a.time.CompareTo(b.time));
            keys = list.ToArray();
            return Array.FindIndex(keys, k => k.time == time);
        }
        public float Evaluate(float time)
        {
            if (keys.Length == 0) return 0f;
            if (time <= keys[0].time) return keys[0].value;
            Keyframe last = keys[keys.Length - 1];
            if (time >= last.time) return last.value;
            for (int i = 0; i < keys.Length - 1; i++)
            {
                Keyframe a = keys[i], b = keys[i + 1];
                if (time > b.time) continue;
                float dt = b.time - a.time;
                if (dt <= 0f) return b.value;
                float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
                return (2f * t3 - 3f * t2 + 1f) * a.value + (t3 - 2f * t2 + t) * dt * a.outTangent
                     + (-2f * t3 + 3f * t2) * b.value + (t3 - t2) * dt * b.inTangent;
            }
            return last.value;
        }
        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float s = (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, s), new Keyframe(timeEnd, valueEnd, s, 0f));
        }
        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd));
        }
    }

    public class AssetBundle : Object
    {
        /// <summary>
        /// Always null, and Load reads through Resources rather than the bundle's contents as in
        /// Unity.
        /// </summary>
        public Object mainAsset { get { return null; } }
        public Object Load(string name) { return Resources.Load(name); }
        public Object Load(string name, Type type) { return Resources.Load(name, type); }
        public void Unload(bool unloadAllLoadedObjects) { }
    }
}
