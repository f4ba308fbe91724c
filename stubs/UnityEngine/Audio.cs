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
        /// <summary>
        /// The delay is ignored in this stub, so playback starts at once; Unity waits that many
        /// samples first.
        /// </summary>
        public void Play(ulong delay) { Play(); }
        public void PlayDelayed(float delay) { started = Time.time + delay; }
        public void Stop() { started = -1f; }
        /// <summary>
        /// Pause works like Stop in this stub and loses the position, while Unity keeps it for
        /// resuming.
        /// </summary>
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
}
