/*
 * Base for the button behaviour of one ball situation. Every press and release handler is empty
 * here and is overridden per situation. While the action is active, OnActionUpdate enables or
 * disables button 3 from the hero's Power, calling the controller only when that state changes.
 */
using UnityEngine;
using Assets.Scripts.Manager;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Player;

namespace Assets.Scripts.Fight.UI.FightCommand
{
    public class FightCommandAction
    {

        public FightCommandType fightCommandType;

        /// <summary>
        /// Held per instance and reset on each start, so the first update after switching to this
        /// action disables button 3 again if Power is low.
        /// </summary>
        bool m_IsBtn3Gray;

        public virtual void Init()
        {

        }

        public virtual void OnDownBtn1()
        {

        }

        public virtual void OnDownBtn2()
        {

        }

        public virtual void OnDownBtn3()
        {

        }

        public virtual void OnUpBtn1()
        {

        }

        public virtual void OnUpBtn2()
        {

        }

        public virtual void OnUpBtn3()
        {

        }

        public virtual void OnActionStart()
        {
            SingletonMonoBehavior<LuaManager>.Instance.UpdateCommandButtonImageView();
            m_IsBtn3Gray = false;
        }

        public virtual void OnActionEnd()
        {

        }

        public virtual void OnActionUpdate()
        {
            var hero = MatchManager.Instance.hero;
            if(hero != null)
            {
                // The threshold is 5000: Power 4999 disables button 3 once, and rising to 5000
                // enables it once.
                if (hero.logicPlayer.Power < 5000)
                {
                    if(!m_IsBtn3Gray)
                    {
                        m_IsBtn3Gray = true;
                        FightCommandChangeController.instance.SetEnableBtn(3, false);
                    }
                }
                else
                {
                    if(m_IsBtn3Gray)
                    {
                        m_IsBtn3Gray = false;
                        FightCommandChangeController.instance.SetEnableBtn(3, true);
                    }
                }
            }
        }
    }
}
