/*
 * Ends the match. It shows match tip "1", opens JieSuanView on Pvp maps only, and after 3 s calls
 * MatchManager.ChangeMap(0).
 */
namespace Assets.Scripts.Fight.Match.Action
{
    public class MatchOverAction : MatchAction
    {
        private vp_Timer.Handle m_Timer;

        public MatchOverAction()
        {
        }

        public override void Init()
        {
            base.Init();
            this.actType = MatchActType.Over;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();

            SingletonMonoBehavior<Manager.LuaManager>.Instance.ShowMatchTip("1");
            if (MatchManager.Instance.mapType == MapType.Pvp)
            {
                SingletonMonoBehavior<Manager.LuaManager>.Instance.ShowUi("JieSuanView");
            }

            m_Timer = new vp_Timer.Handle();
            vp_Timer.In(3, () => {
                MatchManager.Instance.ChangeMap(0);
            }, m_Timer);
        }

        public override void OnActionEnd()
        {
            base.OnActionEnd();
            // Cancelling the timer when the action ends early keeps ChangeMap(0) from running
            // afterwards.
            if (m_Timer != null)
            {
                m_Timer.Cancel();
                m_Timer = null;
            }
        }
    }
}
