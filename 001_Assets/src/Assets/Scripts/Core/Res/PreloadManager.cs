/*
 * Starts the app-wide preloads in one call: the Fight scene, the gray shader, the player animator,
 * both player models, the fight UI, two effects, audio and behaviour trees. Results that arrive
 * through ResManager callbacks are stored here. Each model's animation clips are indexed by name
 * minus its first two characters, in a male table and a female table.
 * GetAnimationClipByModelAndState then picks a table by whether the model name starts with "f_".
 */
using UnityEngine;
using Assets.Scripts.Fight.AI;
using Assets.Scripts.Manager;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using Assets.Scripts.Core.UI;

namespace Assets.Scripts.Core.Res
{
    public class PreloadManager : Singleton<PreloadManager>
    {
        //女性动作映射的DictionaryKey的预设值
        private const string FemaleModePrefix = "f_";

        /// <summary>
        /// Null until the PreLoadAnimator callback stores the first asset of the animator bundle.
        /// </summary>
        public RuntimeAnimatorController playeRuntimeAnimatorController;

        //角色的动作名称的Dictionary
        private readonly Dictionary<string, AnimationClip> m_MaleAnimationClipDictionary = new Dictionary<string, AnimationClip>();
        private readonly Dictionary<string, AnimationClip> m_FemaleAnimationClipDictionary = new Dictionary<string, AnimationClip>();

        public PreloadManager()
        {

        }

        public void EnterAppPreload()
        {
            // LoadScene in its default single mode replaces the current scene with "Fight".
            PreLoadFightScene();
            PreLoadGrayShader();
            PreLoadAnimator();
            PreLoadPlayerModel();
            PreLoadFightUi();
            PreLoadEffect();
            //预加载音效
            SingletonMonoBehavior<AudioManager>.Instance.Preload();

            //预加载行为树并且创建好实例
            Singleton<BehaviacManager>.Instance.Init();
        }

        private void PreLoadEffect()
        {
            string f = string.Format("effect/{0}.effect", "zd_ef_hitground");
            // No callbacks are passed, so nothing here uses the result; the load itself is the
            // point.
            SingletonMonoBehavior<ResManager>.Instance.Load(f, ResItemType.AssetList, null, null);

            string f2 = string.Format("effect/{0}.effect", "threepointline");
            SingletonMonoBehavior<ResManager>.Instance.Load(f2, ResItemType.AssetList, null, null);
        }

        private void PreLoadFightScene()
        {
            SceneManager.LoadScene("Fight");
        }

        private void PreLoadGrayShader()
        {
            Singleton<GrayManager>.Instance.Init();
        }

        private void PreLoadPlayerModel()
        {
            string path = "prefab/modelf.prefab";
            SingletonMonoBehavior<ResManager>.Instance.Load(path, ResItemType.AssetList, OnLoadFemalePlayer);

            path = "prefab/modelm.prefab";
            SingletonMonoBehavior<ResManager>.Instance.Load(path, ResItemType.AssetList, OnLoadMalePlayer);
        }

        private void PreLoadFightUi()
        {
            const string panelPath = "FightUI/Panel_FightUI.assetbundle";
            SingletonMonoBehavior<ResManager>.Instance.Load(string.Format("UI/{0}", panelPath), ResItemType.AssetList, null);
        }

        /// <summary>
        /// The first asset must be a GameObject with an Animator. Clip names lose their first two
        /// characters, so "m_run" is stored as "run". When two clips give the same key, the first
        /// is kept.
        /// </summary>
        private void OnLoadMalePlayer(ResLoadItem loadItem)
        {
            //清空人物动作
            var mainGameObject = (GameObject)loadItem.assetArr[0];
            var animator = mainGameObject.GetComponent<Animator>();

            m_MaleAnimationClipDictionary.Clear();

            foreach (var item in animator.runtimeAnimatorController.animationClips)
            {
                var animationName = item.name.Substring(2);
                if (!m_MaleAnimationClipDictionary.ContainsKey(animationName))
                {
                    m_MaleAnimationClipDictionary.Add(item.name.Substring(2), item);
                }
            }
        }

        private void OnLoadFemalePlayer(ResLoadItem loadItem)
        {
            //清空人物动作
            var mainGameObject = (GameObject)loadItem.assetArr[0];
            var animator = mainGameObject.GetComponent<Animator>();

            m_FemaleAnimationClipDictionary.Clear();

            foreach (var item in animator.runtimeAnimatorController.animationClips)
            {
                var animationName = item.name.Substring(2);
                if (!m_FemaleAnimationClipDictionary.ContainsKey(animationName))
                {
                    m_FemaleAnimationClipDictionary.Add(item.name.Substring(2), item);
                }
            }
        }

        /// <summary>
        /// A modelName of "f_hero" reads the female table and any other name the male table. The
        /// dictionary indexer throws for a state that was never loaded, or when called before the
        /// model callback has run.
        /// </summary>
        public AnimationClip GetAnimationClipByModelAndState(string modelName, string stateName)
        {
            if (modelName.StartsWith(FemaleModePrefix))
            {
                return m_FemaleAnimationClipDictionary[stateName];
            }
            return m_MaleAnimationClipDictionary[stateName];
        }

        public void PreLoadAnimator()
        {
            SingletonMonoBehavior<ResManager>.Instance.Load("Prefab/Animator/PlayerAnimator.assetbundle",
                            ResItemType.AssetList,
                            (resItem) =>
                            {
                                playeRuntimeAnimatorController = (RuntimeAnimatorController)resItem.assetArr[0];
                            }
                            );
        }

    }
}
