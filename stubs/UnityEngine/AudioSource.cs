// Stand-in for the 2D engine's API (not the engine): AudioSource. Nothing is heard: a clip plays from Play until
// its length (over pitch) has passed, unless it loops; Stop rewinds.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        private Playback m_Playback;
        private float m_OneShotEnd = float.NegativeInfinity;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }

        private float length { get { return clip == null ? 0f : clip.length / pitch; } }

        public bool isPlaying { get { return m_Playback.IsRunning(length, loop) || Time.time < m_OneShotEnd; } }

        public void Play() { if (clip != null) m_Playback.Play(); }
        public void Stop() { m_Playback.Stop(); m_OneShotEnd = float.NegativeInfinity; }
        public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }
        public void PlayOneShot(AudioClip clip, float volumeScale) { m_OneShotEnd = Mathf.Max(m_OneShotEnd, Time.time + clip.length / pitch); }
    }
}
