/*
 * Removes the three-point line effect from MatchManager when this action starts; Init tags it as
 * MatchActType.None.
 */
namespace Assets.Scripts.Fight.Match.Action
{
    public class MatchNoneAction : MatchAction
    {
        public MatchNoneAction()
        {
        }

        public override void Init()
        {
            base.Init();
            this.actType = MatchActType.None;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();
            MatchManager.Instance.RemoveEffect("threepointline");
        }
    }
}
