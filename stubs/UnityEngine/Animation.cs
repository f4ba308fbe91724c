// Stand-in for Unity's Animation, AnimationState and Animator: no poses; states play for their clip's
// length in game time, so code waiting for an animation to end goes on.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Animation keeps one AnimationState per name, made on first lookup. A state's time is
    /// measured from Time.time at its start, and it stops playing once that time passes the clip
    /// length, unless it loops or has zero speed. Animator only stores parameters and the last
    /// state name.
    /// </summary>
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }

    public class AnimationState
    {
        internal float startTime = -1f;
        public AnimationClip clip { get; internal set; }
        public string name { get; internal set; }
        public float speed { get; set; } = 1f;
        public float weight { get; set; } = 1f;
        public int layer { get; set; }
        public bool enabled { get; set; }
        public WrapMode wrapMode { get; set; }
        public float length { get { return clip.length; } }
        public float time
        {
            get { return enabled && startTime >= 0f ? (Time.time - startTime) * speed : 0f; }
            set { startTime = Time.time - (speed == 0f ? 0f : value / speed); }
        }
        public float normalizedTime { get { return length > 0f ? time / length : 1f; } set { time = value * length; } }
        internal bool Playing
        {
            get { return enabled && (wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || wrapMode == WrapMode.ClampForever || speed == 0f || (speed < 0f ? time > 0f : time < length)); }
        }
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public AnimationClip clip;
        public bool playAutomatically = true;
        public WrapMode wrapMode;

        /// The state of a clip by name; a clip named so is taken to exist (its prefab would hold it).
        public AnimationState this[string name]
        {
            get
            {
                // Unity's indexer gives null for a clip the component lacks. Here any name gets a
                // state with a new clip that lasts one second.
                if (!states.TryGetValue(name, out AnimationState s))
                    states[name] = s = new AnimationState { name = name, clip = new AnimationClip { name = name }, wrapMode = wrapMode };
                return s;
            }
        }
        public AnimationClip GetClip(string name) { return this[name].clip; }
        public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState { name = newName, clip = clip, wrapMode = clip.wrapMode }; }
        public int GetClipCount() { return states.Count; }

        public bool isPlaying { get { foreach (AnimationState s in states.Values) if (s.Playing) return true; return false; } }
        public bool IsPlaying(string name) { return states.TryGetValue(name, out AnimationState s) && s.Playing; }

        public bool Play() { return (object)clip != null && Play(clip.name); }
        public bool Play(PlayMode mode) { return Play(); }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        public bool Play(string animation, PlayMode mode)
        {
            AnimationState s = this[animation];
            foreach (AnimationState o in states.Values) if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) o.enabled = false;
            s.enabled = true;
            s.time = 0f;
            return true;
        }
        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }
        /// <summary>
        /// Unity queues the clip behind the others and returns a duplicate state. Here the clip
        /// starts at once and its own state is returned.
        /// </summary>
        public AnimationState PlayQueued(string animation) { Play(animation); return this[animation]; }
        public void Stop() { foreach (AnimationState s in states.Values) s.enabled = false; }
        public void Stop(string name) { if (states.TryGetValue(name, out AnimationState s)) s.enabled = false; }
        public void Rewind() { foreach (AnimationState s in states.Values) s.time = 0f; }
        public void Rewind(string name) { this[name].time = 0f; }
        public void Sample() { }
    }

    public struct AnimatorStateInfo
    {
        internal string stateName;
        /// The hash of the full name ("Base Layer." + state).
        public int nameHash { get { return Animator.StringToHash(FullName); } }
        string FullName { get { return stateName != null && stateName.Contains('.') ? stateName : "Base Layer." + stateName; } }
        public float normalizedTime { get; internal set; }
        public float length { get; internal set; }
        public bool IsName(string name) { return stateName == name || FullName == name; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        string state = "";
        public float speed { get; set; } = 1f;
        /// A stable hash of a state or parameter name.
        public static int StringToHash(string name)
        {
            unchecked { int h = (int)2166136261; foreach (char c in name ?? "") h = (h ^ c) * 16777619; return h; }
        }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && v is bool b && b; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public float GetFloat(string name) { return parameters.TryGetValue(name, out object v) && v is float f ? f : 0f; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) && v is int i ? i : 0; }
        /// <summary>
        /// Unity clears a trigger once a transition uses it; here it stays true.
        /// </summary>
        public void SetTrigger(string name) { parameters[name] = true; }
        public void Play(string stateName) { state = stateName; }
        public void Play(string stateName, int layer) { state = stateName; }
        public void Play(string stateName, int layer, float normalizedTime) { state = stateName; }
        /// <summary>
        /// Always reports the state as finished (normalized time 1), where Unity gives real
        /// progress, so code waiting on it goes on at once.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { stateName = state, normalizedTime = 1f, length = 0f }; }
    }
}
