// Stand-in for Unity's audio: sources keep their settings and "play" for the clip's length; nothing is heard.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        float started = -1f;
        public AudioClip clip;
        public float volume = 1f, pitch = 1f;
        public bool loop, mute, playOnAwake = true, ignoreListenerPause;
        public float time { get { return started < 0f ? 0f : Time.time - started; } set { started = Time.time - value; } }
        public bool isPlaying
        {
            get { return started >= 0f && (object)clip != null && (loop || Time.time - started < clip.length); }
        }
        public void Play() { started = Time.time; }
        public void Play(ulong delay) { Play(); }
        public void PlayDelayed(float delay) { started = Time.time + delay; }
        public void Stop() { started = -1f; }
        public void Pause() { started = -1f; }
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause { get; set; }
        public static float volume { get; set; } = 1f;
    }

    /// Stand-in for Unity's ParticleSystem: play state and settings only.
    public class ParticleSystem : Component
    {
        float started = -1f;
        public float duration = 1f;
        public bool loop;
        public float playbackSpeed = 1f;
        public bool playOnAwake = true;
        public Color startColor = Color.white;
        public float startSize = 1f, startSpeed = 1f, startLifetime = 1f, emissionRate = 10f;
        public bool enableEmission = true;
        public int particleCount { get { return 0; } }
        public bool isPlaying { get { return started >= 0f && (loop || (Time.time - started) * playbackSpeed < duration); } }
        public bool isStopped { get { return !isPlaying; } }
        public float time { get { return started < 0f ? 0f : (Time.time - started) * playbackSpeed; } }
        public void Play() { started = Time.time; }
        public void Play(bool withChildren) { foreach (ParticleSystem p in withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this }) p.started = Time.time; }
        public void Stop() { started = -1f; }
        public void Stop(bool withChildren) { foreach (ParticleSystem p in withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this }) p.started = -1f; }
        public void Pause() { }
        public void Pause(bool withChildren) { }
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public void Simulate(float t) { }
        public void Simulate(float t, bool withChildren) { }
        public void Simulate(float t, bool withChildren, bool restart) { if (restart) started = Time.time - t; }
        public void Emit(int count) { }
    }
}
