/*
 * Loads a ball model by id for UI display. After the asynchronous load it wraps the model in a new
 * root carrying this component, names it and forces the Mobile/Diffuse shader on the model, then
 * hands the controller to the callback. No physics or shadow is added.
 */
using Assets.Scripts.Core.Res;
using UnityEngine;

namespace Assets.Scripts.Fight.Ball
{
    public class UiBallController : MonoBehaviour
    {
        public static void Create(string ballId, System.Action<UiBallController> onInitBall)
        {
            ResManager.Instance.Load(string.Format("ball/{0}/main.ball", ballId), ResItemType.AssetList, resItem =>
            {
                GameObject obj = new GameObject();
                GameObject ballObj = (GameObject)Instantiate(resItem.assetArr[0]);
                ballObj.transform.SetParent(obj.transform);
                UiBallController ball = obj.AddComponent<UiBallController>();
                ball.name = string.Format("Ball: {0}", ballId);
                Utils.Util.RefreshShader(ballObj, "Mobile/Diffuse");

                onInitBall(ball);
            }, null);
        }
    }
}
