/*
 * Chooses each frame which of four command actions the hero's buttons map to, based on who holds
 * or is receiving the ball, and forwards presses and releases to that action. Awake registers the
 * actions by type and publishes the static instance that the actions use to toggle buttons. A
 * switch calls OnActionEnd on the old action and OnActionStart on the new one. Press flags
 * remember held buttons, so a press refused during an uninterruptible act is replayed when
 * OnActionEnd is called.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Assets.Scripts.Utils;
using Assets.Scripts.Manager;
using Assets.Scripts.Fight.Player;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Ball.Action;
using XLua;

namespace Assets.Scripts.Fight.UI.FightCommand
{
    /// <summary>
    /// Marks the class for Lua access through xLua.
    /// </summary>
    [LuaCallCSharp(GenFlag.No)]
    public class FightCommandChangeController : MonoBehaviour
    {
        /// <summary>
        /// Keyed by the type each action sets in its Init. AddAction runs Init first so the key is
        /// valid, and a duplicate type makes Add throw.
        /// </summary>
        readonly Dictionary<FightCommandType, FightCommandAction> m_PlayerActDict = new Dictionary<FightCommandType, FightCommandAction>();

        public FightCommandType curFightCommandType;

        public FightCommandAction curFightCommandAction;

        public static FightCommandChangeController instance;

        bool m_Btn1Pressed = false;

        bool m_Btn2Pressed = false;

        bool m_Btn3Pressed = false;

        void Awake()
        {
            instance = this;

            var fightNoneAct = new FightNoneOwnBallCommandAction();
            AddAction(fightNoneAct);

            var fightSelfAct = new FightSelfOwnBallCommandAction();
            AddAction(fightSelfAct);

            var fightTeammateAct = new FightTeammateOwnBallCommandAction();
            AddAction(fightTeammateAct);

            var fightEnemyAct = new FightEnemyOwnBallCommandAction();
            AddAction(fightEnemyAct);
        }

        private void AddAction(FightCommandAction fightCommandAction)
        {
            fightCommandAction.Init();
            m_PlayerActDict.Add(fightCommandAction.fightCommandType, fightCommandAction);
        }

        public void SetEnableBtn(int buttonIndex, bool enable)
        {
            SingletonMonoBehavior<LuaManager>.Instance.SetFightCommandButtonSlotEnable(buttonIndex, enable);
        }

        public void Update()
        {
            BallController ballController = BallController.instance;

            // Nothing changes while no ball exists.
            if (ballController != null)
            {
                PlayerController controller = ballController.owner;
                // For a loose ball, the chosen action depends on where the ball is headed, taken
                // from the player at the ball's logic location.
                if (controller == null)
                {
                    var hero = MatchManager.Instance.hero;
                    var catchPlayer = MatchManager.Instance.GetPlayerByLocation(ballController.logicBall.playerLocation);
                    BallAction cur = ballController.curBallAction;
                    BallActionType curActionType = ballController.curBallActType;
                    bool passState = curActionType == BallActionType.Pass;
                    // A shot counts only when ActionStartTime is below 0.5 and that player is not
                    // the hero. A later shot, or one where the hero is that player, falls to
                    // NoneOwnBall.
                    bool shootState = curActionType == BallActionType.Shoot && cur.ActionStartTime < 0.5f && (hero != catchPlayer);

                    if (passState || shootState)
                    {
                        // A null target also lands on EnemyOwnBall, and a pass toward a teammate
                        // gives TeammateOwnBall. The hero must exist here.
                        if (catchPlayer != null && hero.logicPlayer.GetTeamSide() == catchPlayer.logicPlayer.GetTeamSide())
                        {
                            ChangeFightCommandAct(FightCommandType.TeammateOwnBall);
                        }
                        else
                        {
                            ChangeFightCommandAct(FightCommandType.EnemyOwnBall);
                        }
                    }
                    else
                    {
                        ChangeFightCommandAct(FightCommandType.NoneOwnBall);
                    }
                }
                else
                {
                    // For a held ball, the hero itself gives SelfOwnBall, the same team side gives
                    // TeammateOwnBall, and anyone else gives EnemyOwnBall.
                    PlayerController playerController = MatchManager.Instance.hero;
                    if (controller.Equals(playerController))
                    {
                        ChangeFightCommandAct(FightCommandType.SelfOwnBall);
                    }
                    else if (controller.logicPlayer.GetTeamSide() == playerController.logicPlayer.GetTeamSide())
                    {
                        ChangeFightCommandAct(FightCommandType.TeammateOwnBall);
                    }
                    else
                    {
                        ChangeFightCommandAct(FightCommandType.EnemyOwnBall);
                    }
                }

                if(curFightCommandAction != null)
                {
                    curFightCommandAction.OnActionUpdate();
                }
            }
        }

        public void ChangeFightCommandAct(FightCommandType actType)
        {
            // Switches only when the type changes or when no action is set yet, so the first call
            // works even if the type field already holds the requested value. An unregistered type
            // makes the lookup throw.
            if (curFightCommandType != actType || curFightCommandAction == null)
            {
                if (curFightCommandAction != null)
                {
                    curFightCommandAction.OnActionEnd();
                }
                curFightCommandType = actType;
                curFightCommandAction = m_PlayerActDict[actType];
                curFightCommandAction.OnActionStart();
            }
        }

        public void OnDownBtn1()
        {
            // The flag is set before the gate, so a press refused because the current act cannot
            // be interrupted stays remembered for OnActionEnd.
            m_Btn1Pressed = true;
            if (curFightCommandAction != null)
            {
                var playerController = MatchManager.Instance.hero;
                if (playerController != null)
                {
                    if (!playerController.curPlayerAct.CanInterrupt())
                    {
                        return;
                    }
                    curFightCommandAction.OnDownBtn1();
                }
            }
        }

        public void OnDownBtn2()
        {
            m_Btn2Pressed = true;
            var playerController = MatchManager.Instance.hero;
            if (playerController != null)
            {
                if (curFightCommandAction != null)
                {
                    if (!playerController.curPlayerAct.CanInterrupt())
                    {
                        return;
                    }
                    curFightCommandAction.OnDownBtn2();
                }
            }
        }

        public void OnDownBtn3()
        {
            m_Btn3Pressed = true;
            var playerController = MatchManager.Instance.hero;
            if (playerController != null)
            {
                if (curFightCommandAction != null)
                {
                    // Button 3 is gated by CanMove, not CanInterrupt.
                    if (!playerController.curPlayerAct.CanMove())
                    {
                        return;
                    }
                    curFightCommandAction.OnDownBtn3();
                }
            }
        }

        public void OnUpBtn1()
        {
            // Releases are forwarded without any gating.
            m_Btn1Pressed = false;
            if (curFightCommandAction != null)
            {
                curFightCommandAction.OnUpBtn1();
            }
        }

        public void OnUpBtn2()
        {
            m_Btn2Pressed = false;
            if (curFightCommandAction != null)
            {
                curFightCommandAction.OnUpBtn2();
            }
        }

        public void OnUpBtn3()
        {
            m_Btn3Pressed = false;
            if (curFightCommandAction != null)
            {
                curFightCommandAction.OnUpBtn3();
            }
        }

        /// <summary>
        /// Replays at most one held button, checked in the order 1, 2, 3.
        /// </summary>
        public void OnActionEnd()
        {
            if (m_Btn1Pressed)
            {
                OnDownBtn1();
            }
            else if (m_Btn2Pressed)
            {
                OnDownBtn2();
            }
            else if (m_Btn3Pressed)
            {
                OnDownBtn3();
            }
        }

        /// <summary>
        /// Disabling a slot is treated as releasing it, which clears the flag so the press is not
        /// replayed. Other indexes are ignored.
        /// </summary>
        public void OnDisableSlotAction(int slotIndex)
        {
            switch (slotIndex)
            {
                case 1:
                    OnUpBtn1();
                    break;
                case 2:
                    OnUpBtn2();
                    break;
                case 3:
                    OnUpBtn3();
                    break;
            }
        }
    }
}
