/*
 * Plays sounds from three name-keyed clip tables (match, guide and ui), which Preload fills
 * asynchronously from three asset bundles, plus one looping background source. One-shot sounds use
 * pooled AudioItems. GetAudioItem reuses an item that has been returned, or creates a new one with
 * another AudioSource, and each item returns itself when its clip ends. Names are lowercased on
 * insert and on lookup, so matching ignores case. Awake must run before any other member, because
 * it creates the tables, the background source and the pool.
 */
namespace Assets.Scripts.Manager
{
    using Assets.Scripts.Core.Res;
    using Assets.Scripts.Utils;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using XLua;

    [LuaCallCSharp(GenFlag.No)]
    public class AudioManager : SingletonMonoBehavior<Assets.Scripts.Manager.AudioManager>
    {
        /// <summary>
        /// Keys are lowercased asset names; the values are the clips loaded from
        /// "audio/match.audio".
        /// </summary>
        private Dictionary<string, UnityEngine.AudioClip> m_MatchSounds;
        private Dictionary<string, UnityEngine.AudioClip> m_GuideSounds;
        private Dictionary<string, UnityEngine.AudioClip> m_UiSounds;
        private UnityEngine.AudioSource m_BgAudioSoure;
        /// <summary>
        /// Holds only idle items. Its peak size equals the most one-shot sounds that were ever
        /// playing at once, and each AudioSource that gets created stays on the object.
        /// </summary>
        private List<AudioItem> m_AudioItems;

        public void AddAudioItem(AudioItem item)
        {
            this.m_AudioItems.Add(item);
        }

        protected override void Awake()
        {
            base.Awake();
            this.m_MatchSounds = new Dictionary<string, UnityEngine.AudioClip>();
            this.m_GuideSounds = new Dictionary<string, UnityEngine.AudioClip>();
            this.m_UiSounds = new Dictionary<string, UnityEngine.AudioClip>();
            this.m_BgAudioSoure = base.gameObject.AddComponent<UnityEngine.AudioSource>();
            this.m_AudioItems = new List<AudioItem>();
        }

        private AudioItem GetAudioItem()
        {
            // Takes from the front, so the item that has been idle longest is reused first.
            if (this.m_AudioItems.Count > 0)
            {
                AudioItem item = this.m_AudioItems[0];
                this.m_AudioItems.RemoveAt(0);
                return item;
            }
            AudioItem item2 = new AudioItem();
            item2.Init();
            return item2;
        }

        public void Preload()
        {
            string matchBundlePath = "audio/match.audio";
            // The loads are asynchronous. A play call made before the matching callback has run
            // finds no entry and only logs an error.
            SingletonMonoBehavior<ResManager>.Instance.Load(matchBundlePath, ResItemType.AssetList, new OnLoadFinsh(this.OnLoadMatchSound), null);
            string guideBundlePath = "audio/guide.audio";
            SingletonMonoBehavior<ResManager>.Instance.Load(guideBundlePath, ResItemType.AssetList, new OnLoadFinsh(this.OnLoadGuideSound), null);
            string uiBundlePath = "audio/ui.audio";
            SingletonMonoBehavior<ResManager>.Instance.Load(uiBundlePath, ResItemType.AssetList, new OnLoadFinsh(this.OnLoadUiSound), null);
        }

        private void OnLoadGuideSound(ResLoadItem loadItem)
        {
            foreach (UnityEngine.Object asset in loadItem.assetArr)
            {
                // Dictionary.Add throws on a duplicate key, so two assets in one bundle whose
                // names differ only by case would stop the loop at the second one.
                this.m_GuideSounds.Add(asset.name.ToLower(), (UnityEngine.AudioClip)asset);
            }
        }

        private void OnLoadMatchSound(ResLoadItem loadItem)
        {
            foreach (UnityEngine.Object asset in loadItem.assetArr)
            {
                this.m_MatchSounds.Add(asset.name.ToLower(), (UnityEngine.AudioClip)asset);
            }
        }

        private void OnLoadUiSound(ResLoadItem loadItem)
        {
            foreach (UnityEngine.Object asset in loadItem.assetArr)
            {
                this.m_UiSounds.Add(asset.name.ToLower(), (UnityEngine.AudioClip)asset);
            }
        }

        /// <summary>
        /// Background music is looked up in the match table, so a track must ship in the match
        /// bundle. A new call replaces the playing clip.
        /// </summary>
        public void PlayBgMusic(string bgName)
        {
            bgName = bgName.ToLower();
            if (this.m_MatchSounds.ContainsKey(bgName))
            {
                UnityEngine.AudioClip clip = this.m_MatchSounds[bgName];
                this.m_BgAudioSoure.clip = clip;
                this.m_BgAudioSoure.Play();
                this.m_BgAudioSoure.volume = 1f;
                this.m_BgAudioSoure.loop = true;
            }
            else
            {
                Log.ErrorSimple("match音效不存在，name: " + bgName, new object[0]);
            }
        }

        public void PlayGuideSound(string soundName)
        {
            soundName = soundName.ToLower();
            if (this.m_GuideSounds.ContainsKey(soundName))
            {
                UnityEngine.AudioClip clip = this.m_GuideSounds[soundName];
                // Each call takes its own pooled item, so overlapping sounds play on separate
                // sources.
                AudioItem audioItem = this.GetAudioItem();
                audioItem.PlaySound(clip);
            }
            else
            {
                Log.ErrorSimple("guide音效不存在，name: " + soundName, new object[0]);
            }
        }

        public void PlayMatchSound(string soundName)
        {
            soundName = soundName.ToLower();
            if (this.m_MatchSounds.ContainsKey(soundName))
            {
                UnityEngine.AudioClip clip = this.m_MatchSounds[soundName];
                AudioItem audioItem = this.GetAudioItem();
                audioItem.PlaySound(clip);
            }
            else
            {
                Log.ErrorSimple("match音效不存在，name: " + soundName, new object[0]);
            }
        }

        public void PlayMusic()
        {
        }

        /// <summary>
        /// Random.Range with int bounds excludes the maximum, so the index runs from 0 to Length-1.
        /// An empty array gives Range(0,0) = 0, and sounds[0] then throws.
        /// </summary>
        public void PlayRandomMatchSound(string[] sounds)
        {
            int index = UnityEngine.Random.Range(0, sounds.Length);
            this.PlayMatchSound(sounds[index]);
        }

        public void PlayUiSound(string soundName)
        {
            soundName = soundName.ToLower();
            if (this.m_UiSounds.ContainsKey(soundName))
            {
                UnityEngine.AudioClip clip = this.m_UiSounds[soundName];
                AudioItem audioItem = this.GetAudioItem();
                audioItem.PlaySound(clip);
            }
            else
            {
                Log.ErrorSimple("ui音效不存在，name: " + soundName, new object[0]);
            }
        }

        /// <summary>
        /// Stop leaves the clip assigned; the next PlayBgMusic overwrites it.
        /// </summary>
        public void StopBgMusic()
        {
            this.m_BgAudioSoure.Stop();
        }
    }
}
