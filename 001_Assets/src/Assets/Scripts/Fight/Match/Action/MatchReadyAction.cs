/*
 * On start, sets MatchManager.isReady, then calls InitBall(10001) and InitPlayer on LogicManager.
 * After that it has MatchManager check whether initialisation is complete.
 */
using Assets.Scripts.Fight.Logic;
namespace Assets.Scripts.Fight.Match.Action
{
    public class MatchReadyAction : MatchAction
    {
        public MatchReadyAction()
        {
        }

        public override void Init()
        {
            base.Init();
            this.actType = MatchActType.Ready;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();

            MatchManager.Instance.isReady = true;

            // 初始化球员
            Singleton<LogicManager>.Instance.InitBall(10001);
            Singleton<LogicManager>.Instance.InitPlayer();
            MatchManager.Instance.CheckInitOver();
        }
    }
}
