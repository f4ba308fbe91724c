// Stand-in for Unity's particle components: play state and settings only, no particles.
namespace UnityEngine
{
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
        /// <summary>
        /// Always 0 in this stub, unlike Unity, which gives the live particle count.
        /// </summary>
        public int particleCount { get { return 0; } }
        public bool isPlaying { get { return started >= 0f && (loop || (Time.time - started) * playbackSpeed < duration); } }
        public bool isStopped { get { return !isPlaying; } }
        public float time { get { return started < 0f ? 0f : (Time.time - started) * playbackSpeed; } }
        public void Play() { started = Time.time; }
        public void Play(bool withChildren) { foreach (ParticleSystem p in withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this }) p.started = Time.time; }
        public void Stop() { started = -1f; }
        public void Stop(bool withChildren) { foreach (ParticleSystem p in withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this }) p.started = -1f; }
        /// <summary>
        /// Pause, Clear, Emit and Simulate without restart do nothing here, while Unity pauses,
        /// clears, emits or advances the particles.
        /// </summary>
        public void Pause() { }
        public void Pause(bool withChildren) { }
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public void Simulate(float t) { }
        public void Simulate(float t, bool withChildren) { }
        public void Simulate(float t, bool withChildren, bool restart) { if (restart) started = Time.time - t; }
        public void Emit(int count) { }
    }

    public class ParticleEmitter : Component
    {
        public bool emit { get; set; } = true;
        public void ClearParticles() { }
    }
}
