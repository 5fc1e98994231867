/*
 * Shows a character in UI. Create builds a PlayerModel, attaches this component to its root as
 * soon as the skeleton prefab is ready, and hands the component to the caller once the skin is
 * merged. SetData wires the animator, finds the ball and head points, and attaches a ball.
 * PlayAnim drives a single state whose clip is swapped through an override controller.
 */
using Assets.Scripts.Core;
using Assets.Scripts.Core.Res;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Utils;
using System;
using UnityEngine;

/// <summary>
/// ui玩家基本逻辑
/// </summary>
namespace Assets.Scripts.Fight.Player
{
    public class UiPlayerController : MonoBehaviour
    {

        private const string AnimationName = "play";

        private const string AnimatorStateName = "play";

        public PlayerModel playerModel;

        public GameObject modelObj;

        /// <summary>
        /// 动作状态
        /// </summary>
        public Animator gameAnimator;

        public GameObject ballPoint;

        public Transform headTransform;

        public string curAnimState;

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="model">Model.</param>
        public void SetData(PlayerModel model)
        {
            playerModel = model;
            modelObj = model.modelObj;

            gameAnimator = modelObj.GetComponent<Animator>();
            // AlwaysAnimate keeps the animator running even when no camera sees the renderer.
            gameAnimator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
            gameAnimator.runtimeAnimatorController = Singleton<PreloadManager>.Instance.playeRuntimeAnimatorController;

            // Both paths must exist in the prefab. A missing Ball_Point makes .gameObject throw,
            // while a missing head leaves headTransform null.
            ballPoint = modelObj.transform.FindChild("Bone/Dummy001/Ball_Point").gameObject;
            headTransform = modelObj.transform.FindChild("Bone/Dummy001/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Spine3/Bip001 Neck/Bip001 Head/Bip001 HeadNub");
            AddUIBall();
        }

        /// <summary>
        /// 添加球
        /// </summary>
        public void AddUIBall()
        {
            UiBallController.Create("0008", OnBallLoad);
        }

        void OnBallLoad(UiBallController uiBall)
        {
            // The ball sits at the ball point with zero offset and rotation, and it takes this
            // object's layer so the same camera culling applies to it.
            uiBall.gameObject.transform.parent = ballPoint.transform;
            uiBall.gameObject.transform.localPosition = Vector3.zero;
            uiBall.gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            UiUtil.SetLayer(uiBall.gameObject, LayerMask.LayerToName(this.gameObject.layer));
        }

        public void PlayAnim(string stateName)
        {
            // Repeating the current state name does nothing. The clip comes from the preload cache
            // for this skin and state.
            if (curAnimState != stateName)
            {
                curAnimState = stateName;
                string modelName = playerModel.modelName;

                AnimationClip clip = Singleton<PreloadManager>.Instance.GetAnimationClipByModelAndState(modelName, stateName);

                ChangeClip(clip);
            }
        }

        void ChangeClip(AnimationClip clip)
        {
            // An existing override is unwrapped to its base controller and destroyed, so overrides
            // never stack. If it already plays the requested clip, the method logs and stops
            // without replaying.
            RuntimeAnimatorController ac = gameAnimator.runtimeAnimatorController;
            AnimatorOverrideController oldOc = ac as AnimatorOverrideController;
            if (oldOc != null)
            {
                if (oldOc[AnimationName] == clip)
                {
                    Log.ErrorSimple(string.Format("Current state is already {0},there is no need to change!", clip.name));
                    return;
                }

                ac = oldOc.runtimeAnimatorController;
                oldOc.runtimeAnimatorController = null;
                UnityEngine.Object.DestroyImmediate(oldOc, true);
            }
            AnimatorOverrideController newOc = new AnimatorOverrideController();
            newOc.runtimeAnimatorController = ac;
            // Only the clip named play is replaced. The play state is then restarted on layer 0
            // from normalized time 0, and Update(0) applies its first pose at once.
            newOc[AnimationName] = clip;
            gameAnimator.runtimeAnimatorController = newOc;
            gameAnimator.Play(AnimatorStateName, 0, 0);
            gameAnimator.Update(0);
        }

        public void ChangeShader()
        {
            Util.ChangeShader(gameObject, "Unlit/UIModelShader");
        }

        public void Destory()
        {
            // Acts only once modelObj is set. Destroying this object also removes modelObj and
            // Body, since they are its children.
            if (modelObj != null)
            {
                modelObj = null;
                gameAnimator = null;
                ballPoint = null;
                headTransform = null;
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }

        /// <summary>
        /// 创建模型
        /// </summary>
        /// <param name="modelName"></param>
        public static void Create(string modelName, Action<UiPlayerController> onCreateComplete)
        {
            PlayerModel model = new PlayerModel();
            model.Init();
            // onCreateComplete is called without a null check, so it must be given. The first
            // callback adds the component, and the second reads it back from the same playerObj.
            model.ChangeSkin(
                modelName,
                //加载模型完成，但未加载皮肤
                delegate (PlayerModel playerModel)
                {
                    var uiPlayerController = playerModel.playerObj.AddComponent<UiPlayerController>();
                    uiPlayerController.SetData(playerModel);
                },
                //加载完成
                delegate (PlayerModel playerModel)
                {
                    var uiPlayerController = playerModel.playerObj.GetComponent<UiPlayerController>();
                    onCreateComplete(uiPlayerController);
                });
        }
    }
}
