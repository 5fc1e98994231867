/*
 * Stages a jump ball. OnActionStart takes the ball out of physics, parents it under MainControl's
 * content at (0, 3.05, 8), places blue players on the negative-x side facing +90 degrees and red
 * players on the positive-x side facing -90, and blocks movement. A 4 s vp_Timer then allows
 * movement, switches the ball to its jump action and refreshes the command buttons. OnActionEnd
 * cancels that timer if the action is left first.
 */
namespace Assets.Scripts.Fight.Match.Action
{
    public class MatchJumpAction : MatchAction
    {
        private vp_Timer.Handle m_JumpTimer;

        private bool m_CanMove;

        public MatchJumpAction()
        {
        }

        public override void Init()
        {
            base.Init();
            this.actType = MatchActType.Jump;
        }

        public override void OnActionStart()
        {
            base.OnActionStart();

            var mainBall = MatchManager.Instance.mainBall;
            mainBall.DisablePhysic();
            var ball = MatchManager.Instance.mainBall.transform;
            ball.SetParent(SingletonMonoBehavior<MainControl>.Instance.content.transform);
            // The logic position and the transform position are set to the same point before the
            // logic ball is reset.
            mainBall.logicBall.position = new UnityEngine.Vector3(0, 3.05f, 8);
            ball.position = new UnityEngine.Vector3(0, 3.05f, 8);
            mainBall.logicBall.Reset();

            // Slots are filled in list order. Index 0 stands 1.2 from the centre at z 8, and the
            // others stand 3.4 out at z 9.5 and z 6.5; red mirrors blue in x.
            UnityEngine.Vector3[] blueTeamPositions = new UnityEngine.Vector3[3] 
            {
                new UnityEngine.Vector3(-1.2f, 0, 14 - 6),
                new UnityEngine.Vector3(-3.4f, 0, 15.5f - 6),
                new UnityEngine.Vector3(-3.4f, 0, 12.5f - 6),
            };
            UnityEngine.Vector3[] redTeamPositions = new UnityEngine.Vector3[3] 
            {
                new UnityEngine.Vector3(1.2f, 0, 14 - 6),
                new UnityEngine.Vector3(3.4f, 0, 15.5f - 6),
                new UnityEngine.Vector3(3.4f, 0, 12.5f - 6),
            };

            var player1TeamList = MatchManager.Instance.bluePlayerList;
            var player2TeamList = MatchManager.Instance.redPlayerList;

            for (int i = 0; i < player1TeamList.Count; ++i)
            {
                player1TeamList[i].Position = blueTeamPositions[i];
                player1TeamList[i].transform.rotation = UnityEngine.Quaternion.Euler(0, 90, 0);
            }

            for (int i = 0; i < player2TeamList.Count; ++i)
            {
                player2TeamList[i].Position = redTeamPositions[i];
                player2TeamList[i].transform.rotation = UnityEngine.Quaternion.Euler(0, -90, 0);
            }

            m_CanMove = false;
            SingletonMonoBehavior<Manager.LuaManager>.Instance.UpdateJumpBallView();
            SingletonMonoBehavior<Manager.LuaManager>.Instance.UpdateCommandButtonImageView();

            m_JumpTimer = new vp_Timer.Handle();
            vp_Timer.In(4, () =>
                {
                    m_CanMove = true;
                    MatchManager.Instance.mainBall.ChangeToJump();
                    SingletonMonoBehavior<Manager.LuaManager>.Instance.UpdateCommandButtonImageView();
                }, m_JumpTimer);
        }

        /// <summary>
        /// Comparison that orders players by ascending career value. It is negative when left's
        /// career value is lower.
        /// </summary>
        private int SortByCareer(Player.PlayerController left, Player.PlayerController right)
        {
            return (int)left.logicPlayer.career - (int)right.logicPlayer.career;
        }

        public override void OnActionEnd()
        {
            base.OnActionEnd();
            if (m_JumpTimer != null)
            {
                m_JumpTimer.Cancel();
                m_JumpTimer = null;
            }
        }

        /// <summary>
        /// Sync is required for the whole jump ball.
        /// </summary>
        public override bool NeedSync()
        {
            return true;
        }

        public override bool CanMove()
        {
            // Stays false until the 4 s timer fires.
            return m_CanMove;
        }
    }
}
