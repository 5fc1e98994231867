/*
 * Warm-up action in which players may always move. Syncing follows MatchManager.IsMapNeedSyn for
 * the current map.
 */
namespace Assets.Scripts.Fight.Match.Action
{
    public class MatchWarmupAction : MatchAction
    {
        public MatchWarmupAction()
        {
        }

        public override void Init()
        {
            base.Init();
            this.actType = MatchActType.Warmup;
        }

        public override bool CanMove()
        {
            return true;
        }

        public override bool NeedSync()
        {
            return MatchManager.Instance.IsMapNeedSyn();
        }
    }
}
