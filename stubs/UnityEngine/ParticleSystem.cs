// Stand-in for the 2D engine's API (not the engine): ParticleSystem. No particles are drawn: the system plays for
// its duration from Play (or, with playOnAwake, from when its object is first active) and then stops, unless
// it loops. Play, Stop, Clear and Simulate reach the child systems too when withChildren.
using System;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public float duration = 1f;
        public bool loop;
        public bool playOnAwake = true;

        private Playback m_Playback;
        private bool m_HasParticles;

        public bool isPlaying { get { return m_Playback.IsRunning(duration, loop); } }

        public void Play(bool withChildren = true) { Each(withChildren, ps => { ps.m_Playback.Play(); ps.m_HasParticles = true; }); }
        public void Stop(bool withChildren = true) { Each(withChildren, ps => ps.m_Playback.Stop()); }
        public void Clear(bool withChildren = true) { Each(withChildren, ps => ps.m_HasParticles = false); }
        public void Simulate(float t, bool withChildren = true, bool restart = true)
        {
            Each(withChildren, ps => { ps.m_Playback.Simulate(t, restart); ps.m_HasParticles = true; });
        }

        // Alive while it plays, or while paused with particles shown.
        public bool IsAlive(bool withChildren = true)
        {
            if (!gameObject.activeInHierarchy) return false;
            if (isPlaying || (m_Playback.Paused && m_HasParticles)) return true;
            if (withChildren)
                for (int i = 0; i < transform.childCount; i++)
                {
                    ParticleSystem ps = transform.GetChild(i).GetComponent<ParticleSystem>();
                    if (ps != null && ps.IsAlive(true)) return true;
                }
            return false;
        }

        void Each(bool withChildren, Action<ParticleSystem> act)
        {
            act(this);
            if (!withChildren) return;
            for (int i = 0; i < transform.childCount; i++)
            {
                ParticleSystem ps = transform.GetChild(i).GetComponent<ParticleSystem>();
                if (ps != null) ps.Each(true, act);
            }
        }

        // Plays when its object is first active, as playOnAwake asks.
        internal override void EngineAwake() { if (playOnAwake) { m_Playback.Play(); m_HasParticles = true; } }
    }
}
