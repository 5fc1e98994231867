// Stand-in for UnityEngine.ParticleSystem: no particles are made; it keeps the playing state.
// Play and Stop act on this system and, by default, on the systems below it.
namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        bool m_Playing;

        public bool isPlaying
        {
            get { return m_Playing; }
        }

        public void Play(bool withChildren = true)
        {
            SetPlaying(true, withChildren);
        }

        public void Stop(bool withChildren = true)
        {
            SetPlaying(false, withChildren);
        }

        void SetPlaying(bool playing, bool withChildren)
        {
            if (!withChildren)
            {
                m_Playing = playing;
                return;
            }
            foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true))
            {
                ps.m_Playing = playing;
            }
        }
    }
}
