// Stand-in for UnityEngine.AudioSource: no sound is made; it keeps the playing state. A playing source
// advances with game time (times pitch) and stops at the clip's end unless it loops.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        static readonly List<AudioSource> s_All = new List<AudioSource>();

        bool m_Playing;
        bool m_Paused;
        float m_Time;

        static AudioSource()
        {
            EngineLoop.Updated += AdvanceAll;
        }

        public AudioSource()
        {
            s_All.Add(this);
        }

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }

        public bool isPlaying
        {
            get { return m_Playing && !m_Paused; }
        }

        /// <summary>
        /// Play does not check enabled or active here, so a disabled source starts and is stopped
        /// at the next AdvanceAll; Unity instead warns that it can not play a disabled audio source
        /// and does not start it.
        /// </summary>
        public void Play()
        {
            if (clip == null)
            {
                return;
            }
            m_Playing = true;
            m_Paused = false;
            m_Time = 0f;
        }

        public void Stop()
        {
            m_Playing = false;
            m_Paused = false;
            m_Time = 0f;
        }

        public void Pause()
        {
            m_Paused = m_Playing;
        }

        static void AdvanceAll()
        {
            s_All.RemoveAll(a => a.m_Destroyed);
            float dt = Time.deltaTime;
            foreach (AudioSource a in s_All)
            {
                if (!a.isPlaying)
                {
                    continue;
                }
                if (!a.isActiveAndEnabled || a.clip == null)
                {
                    a.Stop();
                    continue;
                }
                a.m_Time += dt * a.pitch;
                float length = a.clip.length;
                if (a.m_Time >= length)
                {
                    if (a.loop && length > 0f)
                    {
                        a.m_Time %= length;
                    }
                    else
                    {
                        a.Stop();
                    }
                }
            }
        }
    }
}
