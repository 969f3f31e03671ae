// Part of the Unity engine stand-in: audio holds its values; nothing is heard. A clip plays for its
// length.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        float m_playEnd = -1f;
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        public float pitch = 1f;
        public bool mute;
        public bool playOnAwake = true;
        public float time;

        public bool isPlaying { get { return m_playEnd >= 0f && (loop || Time.time < m_playEnd); } }
        public void Play() { m_playEnd = clip == null ? -1f : Time.time + clip.length; }
        public void Play(ulong delay) { Play(); }
        public void Stop() { m_playEnd = -1f; }
        public void Pause() { m_playEnd = -1f; }
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float volumeScale) { }

        internal override void EngineEnable() { if (playOnAwake && clip != null && !isPlaying) Play(); }
        internal override void EngineDisable() { Stop(); }
    }

    public class AudioClip : Object
    {
        public float length;
        public int samples;
        public int frequency = 44100;
        public int channels = 1;
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
        public static bool pause;
    }
}
