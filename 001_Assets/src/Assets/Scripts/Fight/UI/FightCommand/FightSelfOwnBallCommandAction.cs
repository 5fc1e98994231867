/*
 * Turns the three action-button presses into moves for the local hero, MatchManager.Instance.hero.
 * Button 1 picks a jump shot, layup or dunk from the hero's spot, facing, stick direction and
 * current action. Button 2 passes, and button 3 does a back-down or a break, depending on the
 * hero's career. Shot timing is shared state: RealShoot records the press, and whichever comes
 * first, the button-1 release or the CheckShootStatu coroutine, clears m_IsClickShoot and picks
 * the fake or the full shot animation. OnActionStart, OnActionUpdate and OnActionEnd keep button 3
 * greyed while Power is below 5000.
 */
using System.Collections;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Field;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Match.Action;
using Assets.Scripts.Fight.Player.Action;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Scripts.Fight.UI.FightCommand
{
    public class FightSelfOwnBallCommandAction : FightCommandAction
    {
        /// <summary>
        /// True from RealShoot until the press is resolved, either by the button-1 release in
        /// OnUpBtn1 or by the 0.3 s timeout in CheckShootStatu; whichever clears it first stops the
        /// other from acting.
        /// </summary>
        private bool m_IsClickShoot;

        /// <summary>
        /// Taken from scaled Time.time, unlike m_LastThreeAreaTipTime, which uses unscaled real
        /// time.
        /// </summary>
        private float m_ClickShootTime;
        //3区投篮提示时间
        private float m_LastThreeAreaTipTime;
        //能量不足会
        private bool m_IsBtn3Gray;

        public override void Init()
        {
            fightCommandType = FightCommandType.SelfOwnBall;
        }

        public override void OnDownBtn1()
        {
            base.OnDownBtn1();
            var hero = MatchManager.Instance.hero;
            var matchAct = MatchManager.Instance.curMatchAct as MatchGameAction;
            //三区投篮
            if (matchAct != null && !MatchManager.Instance.CanShoot() && MatchManager.Instance.mapType != MapType.Train)
            {
                // Shows the tip at most once every 2 real seconds: presses at 10.0 s and 11.5 s
                // show one tip, and a press at 12.1 s shows another.
                if (Time.realtimeSinceStartup - m_LastThreeAreaTipTime > 2)
                {
                    m_LastThreeAreaTipTime = Time.realtimeSinceStartup;
                    LuaManager.Instance.ShowMatchTip("13");
                }
                return;
            }
            // If the current action can't be interrupted, the press is ignored and nothing is
            // recorded.
            if (hero.curPlayerAct.CanInterrupt())
            {
                //扣瞄篮
                if (FieldAreaCheckUtil.IsInDunkArea(hero.Position))
                {
                    // Vector from the hero to the basket's ground point; both angles below are
                    // measured against it in the XZ plane.
                    var dirFrom = FieldConst.BasketNetGroundCenter - hero.Position;
                    //方向与篮筐的夹角
                    var dirAngle = MathUtil.GetXzRotateAngle(hero.transform.forward, dirFrom);
                    //摇杆方向与篮筐的夹角
                    var dir = hero.logicPlayer.dir;
                    // The stick's 2D direction is placed on the ground plane, with stick y
                    // becoming world z.
                    var joyAngle = MathUtil.GetXzRotateAngle(new Vector3(dir.x, 0, dir.y), dirFrom);
                    // Read only on the dribble path, where the value is compared with 0.3.
                    var startTime = hero.curPlayerAct.ActionStartTime;
                    if (hero.curPlayerAct.actionType == PlayerActionType.Dribble)
                    {
                        //持续运球
                        if (startTime < 0.3f)
                        {
                            var distance = MathUtil.DistanXz(hero.Position, FieldConst.BasketNetGroundCenter);
                            // Far from the rim, even inside the dunk area, it is always a jump
                            // shot: at 2.5 m it shoots, while at 1.5 m with facing and stick both
                            // at 30° it lays up.
                            if (distance >= 2)
                            {
                                RealShoot(hero);
                                return;
                            }
                            //方向与篮筐夹角小于45度(摇杆没用)，摇杆方向与篮筐夹角45度以内点投
                            bool isUnderBasket = Mathf.Abs(dirAngle) < 45 && Mathf.Abs(joyAngle) < 45;
                            if (isUnderBasket)
                            {
                                hero.LayupAct();
                            }
                            else
                            {
                                RealShoot(hero);
                            }
                        }
                        else
                        {
                            //距离小于1米，正面
                            if (MathUtil.DistanXz(hero.Position, FieldConst.BasketNetGroundCenter) <= 1)
                            {
                                // Within 1 m the hero shoots whatever the facing.
                                RealShoot(hero);
                            }
                            else if (dirAngle < 45 && dirAngle > -45)
                            {
                                // The dunk-or-layup choice rests on two config stats passed to
                                // LogicRule.IsDuck.
                                if (LogicRule.IsDuck(hero.PlayerConf.base_kl, hero.PlayerConf.base_pdsl))
                                {
                                    hero.DunkAct();
                                }
                                else
                                {
                                    hero.LayupAct();
                                }
                            }
                            else
                            {
                                RealShoot(hero);
                            }
                        }
                    }
                    else
                    {
                        // Any action other than dribbling inside the dunk area falls back to a
                        // jump shot.
                        RealShoot(hero);
                    }
                }
                else
                {
                    RealShoot(hero);
                }
            }
        }

        public override void OnDownBtn2()
        {
            base.OnDownBtn2();
            // With a single player in PlayerList the press does nothing.
            if (MatchManager.Instance.PlayerList.Count > 1)
            {
                var hero = MatchManager.Instance.hero;
                hero.PassAct();
            }
        }

        public override void OnDownBtn3()
        {
            base.OnDownBtn3();
            var hero = MatchManager.Instance.hero;
            //大前和中锋可以背打
            if (hero.logicPlayer.career == CareerType.Pf || hero.logicPlayer.career == CareerType.C)
            {
                hero.BackdownAct(hero.logicPlayer.dir);
            }
            else
            {
                // Non-Pf/C careers break only with at least 4000 power.
                if (hero.logicPlayer.Power >= 4000)
                {
                    hero.BreakAct();
                }
            }
        }

        public override void OnUpBtn3()
        {
            base.OnUpBtn3();
            var hero = MatchManager.Instance.hero;
            // Releasing button 3 during a back-down turns it into a post-up.
            if (hero != null && hero.curPlayerActType == PlayerActionType.BackDown)
            {
                hero.PostupAct();
            }
        }

        public override void OnUpBtn1()
        {
            base.OnUpBtn1();
            // Acts only while the ball is attached and a shot press is still pending. Example: a
            // release 0.2 s after RealShoot plays the fake; after 0.3 s the coroutine has already
            // cleared the flag, so the release does nothing.
            if (BallController.instance.logicBall.actType == Ball.Action.BallActionType.Attach && m_IsClickShoot)
            {
                m_IsClickShoot = false;
                if (MatchManager.Instance.hero != null)
                {
                    if (Time.time - m_ClickShootTime < 0.3f)
                    {
                        MatchManager.Instance.hero.UpdateAnimState("shoot_m_fake_1_a",true);
                    }
                    else
                    {
                        MatchManager.Instance.hero.UpdateAnimState("shoot_m_1_a",true);
                    }
                }
            }
        }

        /// <summary>
        /// Starts a shot press. It records the press, shows the ready pose, starts the shot action
        /// and launches the watcher that ends the press at 0.3 s if the button is still held.
        /// </summary>
        private void RealShoot(Player.PlayerController hero)
        {
            m_IsClickShoot = true;
            m_ClickShootTime = Time.time;
            hero.UpdateAnimState("shoot_ready",false);
            hero.ShootAct();
            CoroutineUtil.StartMonoCoroutine(CheckShootStatu());
        }

        /// <summary>
        /// Waits one frame, then polls every frame until m_IsClickShoot is cleared. If the button
        /// is still held when 0.3 s have passed, it ends the press itself with the full shot
        /// animation.
        /// </summary>
        private IEnumerator CheckShootStatu()
        {
            yield return 0;
            while (m_IsClickShoot)
            {
                if (Time.time - m_ClickShootTime >= 0.3f)
                {
                    m_IsClickShoot = false;
                    Player.PlayerController hero = MatchManager.Instance.hero;
                    if (hero != null)
                    {
                        hero.UpdateAnimState("shoot_m_1_a",true);
                    }
                }
                yield return 0;
            }
        } 

        /// <summary>
        /// Disabling is unconditional, but enabling happens only in the Progress phase.
        /// </summary>
        public override void OnActionStart()
        {
            base.OnActionStart();
            var hero = MatchManager.Instance.hero;
            //能量不足
            if (hero.logicPlayer.Power < 5000)
            {
                m_IsBtn3Gray = true;
                FightCommandChangeController.instance.SetEnableBtn(3, false);
            }
            else
            {
                m_IsBtn3Gray = false;
                if (MatchManager.Instance.gamePhase == MatchGamePhase.Progress)
                {
                    FightCommandChangeController.instance.SetEnableBtn(3, true);
                }
            }
        }

        /// <summary>
        /// Clears the grey state and re-enables button 3 regardless of power, so the next command
        /// set starts with it enabled.
        /// </summary>
        public override void OnActionEnd()
        {
            base.OnActionEnd();
            m_IsBtn3Gray = false;
            FightCommandChangeController.instance.SetEnableBtn(3, true);
        }

        /// <summary>
        /// Calls SetEnableBtn only when power crosses 5000 in either direction, tracked by
        /// m_IsBtn3Gray, rather than every frame; unlike OnActionStart, it re-enables without
        /// checking the game phase.
        /// </summary>
        public override void OnActionUpdate()
        {
            base.OnActionUpdate();
            var hero = MatchManager.Instance.hero;
            if (hero.logicPlayer.Power < 5000)
            {
                if (!m_IsBtn3Gray)
                {
                    m_IsBtn3Gray = true;
                    FightCommandChangeController.instance.SetEnableBtn(3, false);
                }
            }
            else if (m_IsBtn3Gray)
            {
                m_IsBtn3Gray = false;
                FightCommandChangeController.instance.SetEnableBtn(3, true);
            }
        }
    }
}
