/*
 * A reusable one-shot sound player. Each item adds its own AudioSource to the AudioManager's
 * object, plays a clip at full volume, and, once the clip's length has elapsed, stops, clears the
 * clip and puts itself back in the manager's free list.
 */
namespace Assets.Scripts.Manager
{
    using UnityEngine;

    public class AudioItem
    {
        private UnityEngine.AudioSource m_AudioSource;

        public void Init()
        {
            this.m_AudioSource = SingletonMonoBehavior<Assets.Scripts.Manager.AudioManager>.Instance.gameObject.AddComponent<UnityEngine.AudioSource>();
        }

        public void PlaySound(UnityEngine.AudioClip audioClip)
        {
            this.m_AudioSource.clip = audioClip;
            this.m_AudioSource.volume = 1f;
            this.m_AudioSource.Play();
            float b = audioClip.length;
            // The item is only returned to the pool after the clip length. It must not be handed a
            // second clip before then.
            vp_Timer.In(b, RecoverAudioItem);
        }

        private void RecoverAudioItem()
        {
            this.m_AudioSource.Stop();
            this.m_AudioSource.clip = null;
            SingletonMonoBehavior<Assets.Scripts.Manager.AudioManager>.Instance.AddAudioItem(this);
        }
    }
}
