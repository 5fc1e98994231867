/*
 * Spawns a named effect asynchronously. The asset is loaded and instantiated, given an
 * EffectController, parented and positioned, and put on the parent's layer. Its particles are then
 * started and the controller is passed to the optional callback.
 */
using System;
using Assets.Scripts.Core.Res;
using UnityEngine;

namespace Assets.Scripts.Fight.Effect
{
    public class EffectManager : Singleton<EffectManager>
    {
        public void ShowEffect(string name, Transform parent, Vector3 effectPos, Action<EffectController> onLoadEffect,
            float destroyTime = -1f, bool stayOnGround = false, bool resetEulerAngle=false)
        {
            ResManager.Instance.Load(string.Format("effect/{0}.effect", name), ResItemType.AssetList, resItem =>
            {
                GameObject effect = (GameObject)UnityEngine.Object.Instantiate(resItem.assetArr[0]);
                EffectController ctrl = effect.AddComponent<EffectController>();
                // destroyTime must be set before Setup, which reads it to schedule the timed
                // Destroy.
                ctrl.destroyTime = destroyTime;
                ctrl.Setup();
                ctrl.stayOnGround = stayOnGround;
                effect.transform.SetParent(parent);
                effect.transform.localPosition = effectPos;
                if(resetEulerAngle)
                    effect.transform.localEulerAngles = Vector3.zero;
                // parent must be non-null, since its layer is read here.
                Utils.Util.SetLayer(effect, parent.gameObject.layer);
                Utils.Util.RefreshShaderInEditor(effect);
                Utils.Util.PlayAllParticle(effect);
                if (onLoadEffect != null)
                {
                    onLoadEffect(ctrl);
                }
            }, null);
        }
    }
}
