using DG.Tweening;
using UnityEngine;

namespace Assets.Scripts.Utils
{
    public class TweenUtil
    {
        /// <summary>
        /// //时长为1秒
        /// </summary>
        public static void TweenScalePingPong(Transform transform, Vector3 from, Vector3 to)
        {
            // The tween chains itself forever with from and to swapped, a one-second leg each way.
            // The from argument is never applied, so the first leg starts wherever the transform
            // is. It only stops when the tweens are killed.
            transform.DOScale(to, 1).OnComplete(() => TweenScalePingPong(transform, to, from));
        }

        public static void TweenScaleLoop(Transform transform, Vector3 from, Vector3 to)
        {
            // The tween always heads to the same target. After each leg the scale is set back
            // to from, so every one-second tween repeats the motion.
            transform.DOScale(to, 1).OnComplete(() => { transform.localScale = from; TweenScaleLoop(transform, from, to); });
        }
        public static void TweenPositionPingPong(Transform transform, Vector3 from, Vector3 to)
        {
            transform.DOMove(to, 1).OnComplete(() => TweenPositionPingPong(transform, to, from));
        }

        public static void TweenPositionPingLoop(Transform transform, Vector3 from, Vector3 to)
        {
            transform.DOMove(to, 1).OnComplete(() => { transform.position = from; TweenPositionPingLoop(transform, from, to); });
        }
    }
}
