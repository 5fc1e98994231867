/*
 * Hosts one XLua environment for the game. On Awake it creates the environment, registers the pb
 * builtin, exposes itself to Lua as the global luaMgr and runs the main Lua module. It then caches
 * delegates to a fixed set of global Lua functions. The public methods pass socket, UI and
 * match-view events straight to those delegates, so each named global must be defined by main
 * before Awake finishes. Unity's Start, Update and OnDestroy are relayed to Lua when those globals
 * exist, and Update also ticks the environment about once a second.
 */
using System;
using UnityEngine;
using XLua;

namespace Assets.Scripts.Manager
{
    [LuaCallCSharp(GenFlag.No)]
    public class LuaManager : SingletonMonoBehavior<LuaManager>
    {
        /// <summary>
        /// Created in InitLua; every cached delegate below is bound to a global of this
        /// environment.
        /// </summary>
        private LuaEnv m_LuaEnv;

        /// <summary>
        /// Lifecycle hooks may be null when main defines no matching global, which is why Start,
        /// Update and OnDestroy test them before calling.
        /// </summary>
        private Action m_LuaStart;
        private Action m_LuaUpdate;
        private Action m_LuaOnDestroy;

        /// <summary>
        /// The forwarding delegates from here on are called with no null check, so a public method
        /// whose Lua global is missing throws NullReferenceException when called.
        /// </summary>
        private Action<string> m_LuaShowUi;
        private Action<string> m_LuaHideUi;
        private Action<string, GameObject> m_LuaInitUi;

        private Action m_LuaSocketConnSucc;
        private Action m_LuaSocketConnFail;
        private Action m_LuaSocketConnClose;
        private Action m_LuaSocketReconnBegin;
        private Action m_LuaSocketReconnSucc;
        private Action m_LuaSocketReconnFail;

        private Action m_UpdateMatchTypeView;

        private Action m_UpdateCommandButtonImageView;
        private Action<int, bool> m_SetFightCommandButtonSlotEnable;

        /// <summary>
        /// Receives a 16-bit command id and the packet bytes exactly as the caller passes them.
        /// </summary>
        private Action<UInt16, byte[]> m_LuaSocketData;
        private Action m_LuaChangeMap;

        private Action<string> m_LuaShowCommonTip;

        private Action m_UpdateStartBallView;
        private Action m_UpdateJumpBallView;

        private Action<string> m_ShowMatchTip;
        private Action m_UpdateLeftMatchTime;

        private Action m_UpdateMatchStateView;

        private Action m_StartLeftCd;
        private Action m_UpdateHoldView;
        private Action m_HideHoldView;

        /// <summary>
        /// Minimum seconds of Time.time between two LuaEnv.Tick calls in Update.
        /// </summary>
        internal const float GcInterval = 1f;
        /// <summary>
        /// Static, so the tick schedule is shared by every instance; starting at 0 means the first
        /// tick happens once Time.time passes 1 second.
        /// </summary>
        internal static float lastGcTime = 0;

        protected override void Awake()
        {
            base.Awake();

            // Must run before the lookups below, because the globals only exist after main has
            // been executed.
            InitLua();

            // Awake is kept in a local and called only after all other delegates are cached, so
            // Lua code in Awake can already call back through luaMgr into the forwarding methods.
            Action luaAwake = m_LuaEnv.Global.Get<Action>("Awake");
            m_LuaStart = m_LuaEnv.Global.Get<Action>("Start");
            m_LuaUpdate = m_LuaEnv.Global.Get<Action>("Update");
            m_LuaOnDestroy = m_LuaEnv.Global.Get<Action>("OnDestroy");

            m_LuaShowUi = m_LuaEnv.Global.Get<Action<string>>("ShowUI");
            m_LuaHideUi = m_LuaEnv.Global.Get<Action<string>>("HideUI");
            m_LuaInitUi = m_LuaEnv.Global.Get<Action<string, GameObject>>("InitUI");

            m_LuaSocketConnSucc = m_LuaEnv.Global.Get<Action>("OnConnectSucc");
            m_LuaSocketConnFail = m_LuaEnv.Global.Get<Action>("OnConnectFail");
            m_LuaSocketConnClose = m_LuaEnv.Global.Get<Action>("OnConnectClose");
            m_LuaSocketReconnBegin = m_LuaEnv.Global.Get<Action>("OnReconnectBegin");
            m_LuaSocketReconnSucc = m_LuaEnv.Global.Get<Action>("OnReconnectSucc");
            m_LuaSocketReconnFail = m_LuaEnv.Global.Get<Action>("OnReconnectFail");
            m_LuaSocketData = m_LuaEnv.Global.Get<Action<UInt16, byte[]>>("OnSocketData");

            m_LuaChangeMap = m_LuaEnv.Global.Get<Action>("OnChangeMap");

            m_LuaShowCommonTip = m_LuaEnv.Global.Get<Action<string>>("ShowCommonTip");

            m_UpdateMatchTypeView = m_LuaEnv.Global.Get<Action>("UpdateMatchTypeView");
            m_UpdateCommandButtonImageView = m_LuaEnv.Global.Get<Action>("UpdateCommandButtonImageView");
            m_SetFightCommandButtonSlotEnable = m_LuaEnv.Global.Get<Action<int, bool>>("SetFightCommandButtonSlotEnable");
            m_UpdateStartBallView = m_LuaEnv.Global.Get<Action>("UpdateStartBallView");
            m_UpdateJumpBallView = m_LuaEnv.Global.Get<Action>("UpdateJumpBallView");
            m_ShowMatchTip = m_LuaEnv.Global.Get<Action<string>>("ShowMatchTip");
            m_UpdateLeftMatchTime = m_LuaEnv.Global.Get<Action>("UpdateLeftMatchTime");
            m_UpdateMatchStateView = m_LuaEnv.Global.Get<Action>("UpdateMatchStateView");
            m_StartLeftCd = m_LuaEnv.Global.Get<Action>("StartLeftCd");
            m_UpdateHoldView = m_LuaEnv.Global.Get<Action>("UpdateHoldView");
            m_HideHoldView = m_LuaEnv.Global.Get<Action>("HideHoldView");

            if (luaAwake != null)
            {
                luaAwake();
            }
        }

        void Destroy()
        {
            DisposeLua();
        }

        private void InitLua()
        {
            m_LuaEnv = new LuaEnv();
            // Registers the built-in pb module before main runs, so main and its requires can load
            // it.
            m_LuaEnv.AddBuildin("pb", XLua.LuaDLL.Lua.LoadPb);
            m_LuaEnv.Global.Set("luaMgr", this);
            // Executes require 'main' under the chunk name main, which defines the globals looked
            // up in Awake.
            m_LuaEnv.DoString("require 'main'", "main");
        }

        public void InitUi(string panelName, GameObject parentGameObject)
        {
            m_LuaInitUi(panelName, parentGameObject);
        }

        public void ShowUi(string panelName)
        {
            m_LuaShowUi(panelName);
        }

        public void HideUi(string panelName)
        {
            m_LuaHideUi(panelName);
        }

        public void OnSocketConnSucc()
        {
            m_LuaSocketConnSucc();
        }

        public void OnSocketConnFail()
        {
            m_LuaSocketConnFail();
        }
        public void OnSocketClose()
        {
            m_LuaSocketConnClose();
        }
        public void OnSocketReconnBegin()
        {
            m_LuaSocketReconnBegin();
        }

        public void UpdateMatchTypeView()
        {
            m_UpdateMatchTypeView();
        }

        public void UpdateLeftMatchTime()
        {
            m_UpdateLeftMatchTime();
        }

        public void UpdateMatchStateView()
        {
            m_UpdateMatchStateView();
        }

        public void UpdateCommandButtonImageView()
        {
            m_UpdateCommandButtonImageView();
        }

        public void SetFightCommandButtonSlotEnable(int slotIndex, bool isEnabled)
        {
            m_SetFightCommandButtonSlotEnable(slotIndex, isEnabled);
        }

        public void OnSocketReconnSucc()
        {
            m_LuaSocketReconnSucc();
        }

        public void OnSocketReconnFail()
        {
            m_LuaSocketReconnFail();
        }

        public void OnSocketData(UInt16 cmd, byte[] packData)
        {
            m_LuaSocketData(cmd, packData);
        }

        public void OnChangeMap()
        {
            m_LuaChangeMap();
        }

        /// <summary>
        /// Looks the global up by name on every call instead of caching it; when the lookup yields
        /// null nothing is called.
        /// </summary>
        public void CallLuaFunc(string funcName)
        {
            Action luaFunc = null;
            m_LuaEnv.Global.Get(funcName, out luaFunc);
            if (luaFunc != null)
            {
                luaFunc();
            }
        }

        public void ShowCommonTip(string tipStr)
        {
            m_LuaShowCommonTip(tipStr);
        }

        public void StartLeftCd()
        {
            m_StartLeftCd();
        }

        public void UpdateStartBallView()
        {
            m_UpdateStartBallView();
        }

        public void UpdateJumpBallView()
        {
            m_UpdateJumpBallView();
        }

        public void ShowMatchTip(string tip)
        {
            m_ShowMatchTip(tip);
        }

        public void UpdateHoldView()
        {
            m_UpdateHoldView();
        }

        public void HideHoldView()
        {
            m_HideHoldView();
        }


        void Start()
        {
            if (m_LuaStart != null)
            {
                m_LuaStart();
            }
        }

        void Update()
        {
            if (m_LuaUpdate != null)
            {
                m_LuaUpdate();
            }

            // Ticks the environment at most once per GcInterval; e.g. with lastGcTime 3.2 the next
            // tick happens on the first frame where Time.time exceeds 4.2.
            if (Time.time - lastGcTime > GcInterval)
            {
                m_LuaEnv.Tick();
                lastGcTime = Time.time;
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // The Lua OnDestroy hook runs before DisposeLua clears the lifecycle delegates.
            if (m_LuaOnDestroy != null)
            {
                m_LuaOnDestroy();
            }

            DisposeLua();
        }

        /// <summary>
        /// Clears only the three lifecycle delegates; the other cached delegates and m_LuaEnv stay
        /// referenced.
        /// </summary>
        private void DisposeLua()
        {
            m_LuaOnDestroy = null;
            m_LuaUpdate = null;
            m_LuaStart = null;
        }
    }
}
