// Part of the Unity engine stand-in: legacy animation. Play marks a state playing for its clip's
// length (advanced each frame); nothing is posed.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour, IEnumerable
    {
        List<AnimationState> m_states = new List<AnimationState>();
        public AnimationClip clip;
        public bool playAutomatically = true;
        public WrapMode wrapMode = WrapMode.Default;
        public bool animatePhysics;

        public AnimationState this[string name] { get { return Find(name); } }
        public bool isPlaying { get { foreach (AnimationState s in m_states) if (s.m_playing) return true; return false; } }

        AnimationState Find(string name)
        {
            foreach (AnimationState s in m_states) if (s.name == name) return s;
            return null;
        }

        public void AddClip(AnimationClip c, string newName)
        {
            if (c == null) return;
            AnimationState s = Find(newName);
            if (s == null) { s = new AnimationState(); s.name = newName; m_states.Add(s); }
            s.clip = c;
            s.wrapMode = c.wrapMode;
            if (clip == null) clip = c;
        }
        public void RemoveClip(string name) { m_states.RemoveAll(s => s.name == name); }
        public AnimationClip GetClip(string name) { AnimationState s = Find(name); return s == null ? null : s.clip; }
        public int GetClipCount() { return m_states.Count; }

        public bool Play()
        {
            if (clip != null && Find(clip.name) == null) AddClip(clip, clip.name);
            if (clip != null) return Play(clip.name);
            return m_states.Count > 0 && Play(m_states[0].name);
        }
        public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }
        /// <summary>
        /// The mode is ignored and every other state stops, whatever its layer. Unity leaves an
        /// already playing clip where it is, but this rewinds it.
        /// </summary>
        public bool Play(string name, PlayMode mode)
        {
            AnimationState s = Find(name);
            if (s == null) return false;
            foreach (AnimationState o in m_states) if (o != s) o.m_playing = false;
            s.time = 0f;
            s.m_playing = s.length > 0f;
            s.enabled = true;
            return true;
        }
        /// <summary>
        /// No CrossFade overload fades: each starts the clip at once.
        /// </summary>
        public void CrossFade(string name) { Play(name); }
        public void CrossFade(string name, float fadeLength) { Play(name); }
        public void CrossFade(string name, float fadeLength, PlayMode mode) { Play(name); }
        /// <summary>
        /// Unity plays a queued copy after the current clip ends, but this plays the state itself
        /// at once.
        /// </summary>
        public AnimationState PlayQueued(string name) { Play(name); return Find(name); }
        public bool IsPlaying(string name) { AnimationState s = Find(name); return s != null && s.m_playing; }
        public void Stop() { foreach (AnimationState s in m_states) { s.m_playing = false; s.enabled = false; s.time = 0f; } }
        public void Stop(string name) { AnimationState s = Find(name); if (s != null) { s.m_playing = false; s.enabled = false; s.time = 0f; } }
        public void Sample() { }
        public void Rewind() { foreach (AnimationState s in m_states) s.time = 0f; }

        internal override void EngineEnable()
        {
            if (playAutomatically && !isPlaying && clip != null) Play();
        }

        internal override void EngineUpdate()
        {
            foreach (AnimationState s in m_states)
            {
                if (!s.m_playing) continue;
                s.time += Time.deltaTime * s.speed;
                WrapMode w = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
                if (s.time >= s.length && w != WrapMode.Loop && w != WrapMode.PingPong && w != WrapMode.ClampForever)
                {
                    // Unity rewinds a finished Once clip to the start, but here its time stays at
                    // or past the length.
                    s.m_playing = false;
                    s.enabled = false;
                }
            }
        }

        internal override void ResetCopy()
        {
            List<AnimationState> copy = new List<AnimationState>();
            foreach (AnimationState s in m_states) copy.Add((AnimationState)s.MemberwiseCopy());
            m_states = copy;
        }

        public IEnumerator GetEnumerator() { return m_states.ToArray().GetEnumerator(); }
    }

    public class AnimationState
    {
        internal bool m_playing;
        public string name;
        public AnimationClip clip;
        public bool enabled;
        public float time;
        public float speed = 1f;
        public float weight = 1f;
        public int layer;
        public WrapMode wrapMode = WrapMode.Default;
        public float length { get { return clip == null ? 0f : clip.length; } }
        public float normalizedTime
        {
            get { return length > 0f ? time / length : 0f; }
            set { time = value * length; }
        }
        internal object MemberwiseCopy() { return MemberwiseClone(); }
    }

    public class AnimationClip : Object
    {
        public float length;
        public float frameRate = 30f;
        public WrapMode wrapMode = WrapMode.Default;
    }

    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
}
