/*
 * Drives one on-court player: it binds a LogicPlayer and a loaded PlayerModel, and turns logic
 * state changes, joystick input and per-frame checks into switches between PlayerAction objects
 * and animation clips. Each action type has one action instance, built in Awake and kept in a
 * dictionary; ChangePlayerAct ends the current action and starts the next, and Update feeds the
 * running action the animator's normalized time. Create loads the model's skin and then calls
 * SetData, which subscribes to logic state changes and builds the floor, shadow, disturb area, AI
 * agent and UI views. All players share one disturb-area object and its controller through a
 * static field.
 */
using System;
using System.Collections.Generic;
using Conf;
using Assets.Scripts.Const;
using Assets.Scripts.Core.Config;
using Assets.Scripts.Core.Res;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Effect;
using Assets.Scripts.Fight.Field;
using Assets.Scripts.Fight.UI.FightCommand;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Match.Action;
using Assets.Scripts.Fight.Player.Action;
using Assets.Scripts.Fight.UI;
using DG.Tweening;
using XLua;
using UnityEngine;
using Assets.Scripts.Utils;

namespace Assets.Scripts.Fight.Player {
    /// <summary>
    /// MonoBehaviour added to a model's player object by Create; SetData must run before the first
    /// Update, because Update, LateUpdate and the action switches use logicPlayer, floorObj,
    /// gameAnimator and curPlayerAct.
    /// </summary>
    [LuaCallCSharp]
    public class PlayerController : MonoBehaviour{
        /// <summary>
        /// Key of the clip slot that ChangeClip overrides in the AnimatorOverrideController; every
        /// animation is played by swapping the clip in this one slot.
        /// </summary>
        private const string AnimationName = "play";
        /// <summary>
        /// Animator state that ChangeClip restarts from time 0 after swapping the clip.
        /// </summary>
        private const string AnimatorStateName = "play";

        public GameObject ballPoint;
        /// <summary>
        /// Last state name passed to PlayAnim; a repeated name is ignored, so a clip is not
        /// restarted by asking for it again.
        /// </summary>
        public string curAnimState;
        /// <summary>
        /// Running action; it is null until the first ChangePlayerAct, and MoveAct,
        /// OnJoyStickChange, Interrupt and ChangeClip read it without a null check.
        /// </summary>
        public PlayerAction curPlayerAct;
        public PlayerActionType curPlayerActType;
        public Animator gameAnimator;
        public GameObject modelObj;
        public LogicPlayer logicPlayer;
        public PlayerModel playerModel;
        public GameObject floorObj;
        public Transform headTransform;
        private GameObject m_ShadowObj;
        /// <summary>
        /// One action instance per type, filled in Awake; instances are reused, so an action's
        /// fields carry over between runs unless its start or state calculation resets them.
        /// </summary>
        private readonly Dictionary<PlayerActionType, PlayerAction> m_PlayerActDict = new Dictionary<PlayerActionType, PlayerAction>();
        private readonly Dictionary<string, EffectController> m_EffectDict = new Dictionary<string, EffectController>();
        /// <summary>
        /// Static, so one disturb area is shared by every player; it is loaded once by the first
        /// InitDisturbArea call and shown or hidden through ShowDisturbArea and HideDisturbArea.
        /// </summary>
        private static PlayerDisturbAreaController m_DisturbAreaController;
        public behaviac.PlayerAIAgent agent;
        public Protocol.UnitInfo PlayerInfo {
            get { return logicPlayer.info; }
        }
        public long PlayerId {
            get { return logicPlayer.info.player_id; }
        }
        public int PlayerLocation {
            get { return logicPlayer.info.location; }
        }

        public PlayerConf PlayerConf {
            get { return logicPlayer.playerConf; }
        }

        /// <summary>
        /// Index of this player in its own side's list, or -1 when the list does not contain it.
        /// </summary>
        public int GetStandIndex() {
            List<PlayerController> playerList = MatchManager.Instance.GetPlayerListBy(logicPlayer.selfSide);
            return playerList.IndexOf(this);
        }

        public Vector3 Position {
            get { return gameObject.transform.position; }
            set {
                // The assigned value is passed through FieldAreaCheckUtil.GetPositionInField
                // first, so the position read back can differ from the one set.
                Vector3 pos = FieldAreaCheckUtil.GetPositionInField(value);
                gameObject.transform.position = pos;
            }
        }
        public PlayerNameView nameView;
        public PlayerPowerView powerView;
        float m_LastUpdatePowerTime = 0f;

        public HandWithBall handWithBall = HandWithBall.LeftHand;
        bool m_IsReqPick = false;
        /// <summary>
        /// Marks a pending pickup request. Setting it to true cancels any earlier timer and starts
        /// a 0.2 s timer that clears it, so each new request restarts the window; setting false
        /// clears the flag at once but leaves a running timer in place. ReboundAct and DiveAct do
        /// nothing while it is true.
        /// </summary>
        public bool IsReqPick {
            get { return m_IsReqPick; }
            set {
                m_IsReqPick = value;
                if (m_IsReqPick) {
                    if (m_PickTimer != null) {
                        m_PickTimer.Cancel();
                    }
                    m_PickTimer = new vp_Timer.Handle();
                    vp_Timer.In(0.2f, ResetPickStatu, m_PickTimer);
                }
            }
        }

        vp_Timer.Handle m_PickTimer;
        void ResetPickStatu() {
            m_IsReqPick = false;
        }

        /// <summary>
        /// Init binds the action to this controller and Awake runs before the action is stored;
        /// Dictionary.Add throws if two actions report the same actionType.
        /// </summary>
        private void AddAction(PlayerAction playerAction) {
            playerAction.Init(this);
            playerAction.Awake();
            m_PlayerActDict.Add(playerAction.actionType, playerAction);
        }

        /// <summary>
        /// Every action type must be registered here. ChangePlayerAct and the Block, Show, Pass and
        /// Layup helpers index the dictionary directly, so an unregistered type throws
        /// KeyNotFoundException.
        /// </summary>
        private void Awake() {
            AddAction(new PlayerMove());
            AddAction(new PlayerDribble());
            AddAction(new PlayerPickup());
            AddAction(new PlayerIdle());
            AddAction(new PlayerShoot());
            AddAction(new PlayerDunk());
            AddAction(new PlayerRebound());
            AddAction(new PlayerDive());
            AddAction(new PlayerBreak());
            AddAction(new PlayerDefence());
            AddAction(new PlayerPass());
            AddAction(new PlayerBlock());
            AddAction(new PlayerCatch());
            AddAction(new PlayerSteal());
            AddAction(new PlayerStolen());
            AddAction(new PlayerMoveDash());
            AddAction(new PlayerGuard());
            AddAction(new PlayerAskBall());
            AddAction(new PlayerHold());
            AddAction(new PlayerLayup());
            AddAction(new PlayerCollide());
            AddAction(new PlayerShow());
            AddAction(new PlayerBoxout());
            AddAction(new PlayerChipout());
            AddAction(new PlayerPickRoll());
            AddAction(new PlayerIntercept());
            AddAction(new PlayerBackdown());
            AddAction(new PlayerPostup());
        }

        /// <summary>
        /// Order per frame: advance the current action, keep the floor unrotated, add power, check
        /// the three-point state, re-check marking, then try a pickup.
        /// </summary>
        private void Update() {
            DoUpdatePlayerAction();
            // floorObj is a child of the player, so resetting its world rotation each frame keeps
            // the shadow under it from turning with the player.
            floorObj.transform.eulerAngles = Vector3.zero;
            UpdatePower();
            CheckNeedOutThreePoint();
            UpdateMarkedPlayer();
            CheckPickBall();
        }

        public float lastAskballTime = 0;
        float m_LastCheckMarkPlayerTime = 0;
        public PlayerController markPlayer;
        /// <summary>
        /// Runs at most once per second. When this player is over 3 units from its mark, it looks
        /// for a teammate who is also over 3 units from that teammate's mark while this player is
        /// under 3 units from that mark, and takes the closest such mark. Example: mark A at 4
        /// units; teammate T's mark B is 5 units from T and 2 from this player, so B is chosen
        /// (minDist becomes 2).
        /// </summary>
        void UpdateMarkedPlayer() {
            if (Time.time - m_LastCheckMarkPlayerTime > 1f) {
                m_LastCheckMarkPlayerTime = Time.time;
                if (markPlayer != null) {
                    float dist = MathUtil.DistanXz(Position, markPlayer.Position);
                    PlayerController changeMarkPlayer = null;
                    if (dist > 3f) {
                        // Starting at 3 keeps only candidates strictly under 3 units, and later
                        // candidates replace earlier ones only when nearer.
                        float minDist = 3f;
                        List<PlayerController> teammates = MatchManager.Instance.GetPlayerTeammates(this);
                        for (int i = 0; i < teammates.Count; i++) {
                            PlayerController teammate = teammates[i];
                            float d = MathUtil.DistanXz(teammate.Position, teammate.markPlayer.Position);
                            if (d > 3f) {
                                float curOwnerDist = MathUtil.DistanXz(Position, teammate.markPlayer.Position);
                                if (curOwnerDist < 3f && curOwnerDist < minDist) {
                                    minDist = curOwnerDist;
                                    changeMarkPlayer = teammate.markPlayer;
                                }
                            }
                        }
                        if (changeMarkPlayer != null) {
                            PlayerController prevMarkPlayer = markPlayer;
                            // Read before the reassignment below overwrites
                            // changeMarkPlayer.markPlayer.
                            PlayerController tmpMarkPlayer = changeMarkPlayer.markPlayer;

                            // This player and B now mark each other, and both sides' logic players
                            // store the other's location.
                            markPlayer = changeMarkPlayer;
                            changeMarkPlayer.markPlayer = this;
                            logicPlayer.markPlayerLocation = changeMarkPlayer.logicPlayer.info.location;
                            changeMarkPlayer.logicPlayer.markPlayerLocation = logicPlayer.info.location;

                            // B's former mark and this player's former mark A are paired with each
                            // other, so every marker that changed has a new mark; the teammate's
                            // own markPlayer field is not changed here.
                            tmpMarkPlayer.markPlayer = prevMarkPlayer;
                            prevMarkPlayer.markPlayer = tmpMarkPlayer;
                            tmpMarkPlayer.logicPlayer.markPlayerLocation = prevMarkPlayer.logicPlayer.info.location;
                            prevMarkPlayer.logicPlayer.markPlayerLocation = tmpMarkPlayer.logicPlayer.info.location;

                            // The disturb area is shared, so it is hidden here and shown again
                            // only when a team holds the ball and the hero is on the other team.
                            prevMarkPlayer.HideDisturbArea();
                            PlayerController hero = MatchManager.Instance.hero;
                            if (MatchManager.Instance.curHoldTeamSide != TeamSide.None &&
                                hero.logicPlayer.GetTeamSide() != MatchManager.Instance.curHoldTeamSide) {
                                hero.ShowDisturbArea();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the host adds power: 100 per tick, with ticks at least 0.1 s apart, so at most
        /// about 1000 per second; at 60 fps a tick lands about every sixth or seventh frame.
        /// </summary>
        private void UpdatePower() {
            if (logicPlayer.IsHost() && Time.time - m_LastUpdatePowerTime > 0.1f) {
                logicPlayer.Power += 100;
                m_LastUpdatePowerTime = Time.time;
            }
        }

        /// <summary>
        /// Runs after animation, so the floor follows the model's animated position; y is fixed at
        /// 0.01 so the shadow stays just above the court even during jumps.
        /// </summary>
        private void LateUpdate() {
            Vector3 florrPos = modelObj.transform.position;
            florrPos.y = 0.01f;
            floorObj.transform.position = florrPos;
        }

        private void DoUpdatePlayerAction() {
            if (curPlayerAct != null) {
                // Actions read the progress of animator layer 0 through NormalizedTime; ChangeClip
                // resets it to 0 when a clip is swapped.
                curPlayerAct.NormalizedTime = gameAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime;
                curPlayerAct.OnActionUpdate();
            }
        }

        /// <summary>
        /// Must be called once, right after the component is added. IdleAct runs here so
        /// curPlayerAct is set before any later call reads it; views and the shadow finish loading
        /// later through callbacks, so nameView, powerView and m_ShadowObj can still be null for a
        /// while.
        /// </summary>
        public void SetData(LogicPlayer data, PlayerModel model) {
            playerModel = model;
            logicPlayer = data;
            // From here on, every logic state change moves this player and may switch its action
            // through OnLogicPlayerChange.
            logicPlayer.OnStateChange += OnLogicPlayerChange;
            modelObj = model.modelObj;
            gameObject.name = "Player : " + PlayerInfo.location + "_" + PlayerInfo.nick_name;
            gameObject.transform.SetParent(MainControl.Instance.content.transform);
            gameAnimator = modelObj.GetComponent<Animator>();
            // AlwaysAnimate keeps the animator running off screen, so normalizedTime, which
            // actions use, keeps advancing.
            gameAnimator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
            gameAnimator.runtimeAnimatorController = PreloadManager.Instance.playeRuntimeAnimatorController;
            ballPoint = modelObj.transform.FindChild("Bone/Dummy001/Ball_Point").gameObject;
            headTransform = modelObj.transform.FindChild("Bone/Dummy001/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Spine3/Bip001 Neck/Bip001 Head/Bip001 HeadNub");
            floorObj = new GameObject();
            floorObj.name = "Floor";
            floorObj.transform.SetParent(gameObject.transform);
            UpdateScale();
            IdleAct();
            InitShadow();
            InitDisturbArea();
            // Only the hero is driven by the joystick; Destroy unbinds the handler again.
            if (logicPlayer.IsHero()) {
                JoyStickView.Instance.onJoyStickChange = OnJoyStickChange;
            }
            AddAgentComponent();
            PlayerNameView.Create(delegate (PlayerNameView playerNameView) {
                nameView = playerNameView;
                nameView.SetPlayer(this);
            });
            if (logicPlayer.IsHero()) {
                PlayerPowerView.Create(delegate (PlayerPowerView playerPowerView) {
                    powerView = playerPowerView;
                    powerView.SetPlayer(this);
                });
            }
        }
        /// <summary>
        /// Second ChangeSkin callback of Create. A location whose parity differs from the hero's is
        /// grayed. Example: hero at 1 and this player at 4 gives (1-4+6)%2 = 1, so the model is
        /// grayed; at 3 it gives 0 and nothing changes. InitShadow uses the same test to choose the
        /// team marker.
        /// </summary>
        public void OnLoadSkinComplete() {
            if ((Global.Instance.heroLocation - logicPlayer.info.location + 6) % 2 != 0) {
                playerModel.Gray();
            }
        }

        /// <summary>
        /// An id with no PlayerConf is ignored; otherwise the scale and skin are reapplied from the
        /// new config.
        /// </summary>
        public void ChangeHeroId(int heroId) {
            PlayerConf playerConf = ConfigManager.Instance.GetConfig<PlayerConf>(heroId);
            if (playerConf != null) {
                logicPlayer.playerConf = playerConf;
                UpdateHero();
            }
        }

        private void UpdateScale() {
            float scale = PlayerConf.scale;
            gameObject.transform.localScale = new Vector3(scale, scale, scale);
        }

        private void UpdateHero() {
            UpdateScale();
            playerModel.ChangeSkin(PlayerConf.model_name);
        }

        /// <summary>
        /// Handler for logicPlayer.OnStateChange. Non-moving action types are restarted even when
        /// the type is unchanged (forceChange true); moving types switch only when the type
        /// differs.
        /// </summary>
        private void OnLogicPlayerChange() {
            Position = logicPlayer.pos;
            bool immediateChange = !PlayerAction.IsMovingAct(logicPlayer.actType);
            ChangePlayerAct(logicPlayer.actType, immediateChange);            
        }

        private void AddAgentComponent() {
            // An AI agent is attached only when the current map config names an ai_type; aiType
            // keeps that name.
            if (!string.IsNullOrEmpty(MatchManager.Instance.curMapConf.ai_type)) {
				agent = gameObject.AddComponent<behaviac.PlayerAIAgent>();
				aiType = MatchManager.Instance.curMapConf.ai_type;
		        agent.SetBTree(MatchManager.Instance.curMapConf.ai_type);
            }
        }

        public string aiType;

        private void InitDisturbArea() {
            // hasInit is set before the asynchronous load begins, so later players skip the load
            // even while it is still running; the controller is bound to the player whose call
            // started the load.
            if (m_DisturbAreaController == null && !PlayerDisturbAreaController.hasInit) {
                PlayerDisturbAreaController.hasInit = true;
                ResManager.Instance.Load("Prefab/Effect/Common/disturbArea.assetbundle", ResItemType.AssetList, delegate (ResLoadItem resItem) {
                    GameObject disturbAreaObj = (GameObject)Instantiate(resItem.assetArr[0]);
                    disturbAreaObj.transform.parent = MainControl.Instance.content.transform;
                    m_DisturbAreaController = disturbAreaObj.AddComponent<PlayerDisturbAreaController>();
                    m_DisturbAreaController.Hide();
                    m_DisturbAreaController.SetPlayer(this);
                });
            }
        }

        /// <summary>
        /// The shadow is parented to floorObj, so it follows the player's position but not its
        /// rotation. The hero gets a pulsing heroFoot marker (scale 1 to 1.5); players whose
        /// location has the same parity as the hero's get teamFoot; all others get neither.
        /// </summary>
        private void InitShadow() {
            float scale = 0.8f;
            ResManager.Instance.Load("Prefab/Effect/Common/shadowMainScene.assetbundle", ResItemType.AssetList, delegate (ResLoadItem resItem) {
                m_ShadowObj = (GameObject)Instantiate(resItem.assetArr[0]);
                m_ShadowObj.transform.SetParent(floorObj.transform);
                m_ShadowObj.transform.localPosition = Vector3.zero;
                m_ShadowObj.transform.localScale = new Vector3(scale, scale, scale);
                if (logicPlayer.IsHero()) {
                    Transform heroFoot = m_ShadowObj.transform.FindChild("heroFoot");
                    heroFoot.gameObject.SetActive(true);
                    TweenUtil.TweenScalePingPong(heroFoot, Vector3.one, Vector3.one * 1.5f);
                    m_ShadowObj.transform.FindChild("teamFoot").gameObject.SetActive(false);
                } else {
                    if ((Global.Instance.heroLocation - logicPlayer.info.location + 6) % 2 == 0) {
                        m_ShadowObj.transform.FindChild("heroFoot").gameObject.SetActive(false);
                        m_ShadowObj.transform.FindChild("teamFoot").gameObject.SetActive(true);
                    } else {
                        m_ShadowObj.transform.FindChild("heroFoot").gameObject.SetActive(false);
                        m_ShadowObj.transform.FindChild("teamFoot").gameObject.SetActive(false);
                    }
                }
            });
        }

        /// <summary>
        /// The match action gates all input. When the current action allows moving, a zero
        /// direction returns to idle and any other starts movement; otherwise only the direction is
        /// stored, and OnFinishSpecialAnimation can use it later to resume moving.
        /// </summary>
        private void OnJoyStickChange(Vector2 dir) {
            bool canMove = MatchManager.Instance.curMatchAct.CanMove();
            if (!canMove) {
                return;
            }
            if (curPlayerAct.CanMove()) {
                if (dir == Vector2.zero) {
                    logicPlayer.UpdateDir(dir, curPlayerAct.IsMoving());
                    IdleAct();
                } else {                    
                    MoveAct(dir);
                }
            } else {
                logicPlayer.UpdateDir(dir, curPlayerAct.IsMoving());
            }

        }

        /// <summary>
        /// Resolves the clip from the model name in the player's config and the state name, and
        /// records the state on the logic player as well.
        /// </summary>
        public void PlayAnim(string stateName) {
            if (curAnimState != stateName) {
                curAnimState = stateName;
                logicPlayer.animState = stateName;
                string modelName = logicPlayer.playerConf.model_name;
                AnimationClip animationClip = PreloadManager.Instance.GetAnimationClipByModelAndState(modelName, stateName);
                ChangeClip(animationClip);
            }
        }

        /// <summary>
        /// Swaps the clip by building a new override controller over the base controller. When the
        /// current override already holds this clip, it logs and returns without restarting.
        /// Otherwise the old override is detached from the base and destroyed so overrides do not
        /// pile up, the state is played from time 0, and Update(0) applies the new pose in this
        /// frame.
        /// </summary>
        private void ChangeClip(AnimationClip clip) {
            RuntimeAnimatorController rac = gameAnimator.runtimeAnimatorController;
            AnimatorOverrideController aoc = rac as AnimatorOverrideController;
            if (aoc != null) {
                if (aoc[AnimationName] == clip) {
                    Log.ErrorSimple(string.Format("Current state is already {0},there is no need to change!", clip.name));
                    return;
                }
                // Takes the base controller out of the old override so the new override wraps the
                // base, not another override.
                rac = aoc.runtimeAnimatorController;
                aoc.runtimeAnimatorController = null;
                DestroyImmediate(aoc, true);
            }
            AnimatorOverrideController newAoc = new AnimatorOverrideController {
                runtimeAnimatorController = rac
            };
            newAoc[AnimationName] = clip;
            gameAnimator.runtimeAnimatorController = newAoc;
            gameAnimator.Play(AnimatorStateName, 0, 0);
            gameAnimator.Update(0);
            curPlayerAct.NormalizedTime = 0f;
        }

        /// <summary>
        /// True when any player on the other side passes Util.IsInDefenceArea with this player as
        /// the first argument and that player as the second.
        /// </summary>
        public bool HasDefender() {
            List<PlayerController> playerList = MatchManager.Instance.GetPlayerListBy(logicPlayer.otherSide);
            for (int i = 0; i < playerList.Count; i++) {
                if (playerList[i] != this && Util.IsInDefenceArea(this, playerList[i])) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// False without a mark; otherwise asks Util.IsInDefenceArea with the mark first and this
        /// player second, the same order IdleAct and MoveAct use.
        /// </summary>
        public bool HasDisturb() {
            if (markPlayer == null) {
                return false;
            }
            return Util.IsInDefenceArea(markPlayer, this);
        }

        public bool HasBall() {
            return LogicManager.Instance.HasBall(logicPlayer.info.location);
        }

        /// <summary>
        /// Parents the ball to the hand bone at zero local offset and rotation with physics off, so
        /// it moves with the animation. The owner view is not updated for Chipout and Intercept.
        /// </summary>
        public void AttachBall() {
            BallController ballController = MatchManager.Instance.mainBall;

            if (ballPoint != null && ballController.gameObject != null) {
                ballController.DisablePhysic();
                ballController.gameObject.transform.parent = ballPoint.transform;
                ballController.gameObject.transform.localPosition = Vector3.zero;
                ballController.gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            }
            logicPlayer.hasDribble = false;
            if (curPlayerActType != PlayerActionType.Chipout && curPlayerActType != PlayerActionType.Intercept) {
                BallOwnerView.Instance.SetPlayer(this);
            }
        }

        public void ShowDisturbArea() {
            m_DisturbAreaController.Show();
        }

        public void HideDisturbArea() {
            m_DisturbAreaController.Hide();
        }

        public void UnAttachBall() {
            BallOwnerView.Instance.SetPlayer(null);
        }

        /// <summary>
        /// Destroy(gameObject) only takes effect at the end of the frame, so the calls after it
        /// still run on a live object. A held ball is first turned into a physics ball at its
        /// current position with (0,-10,0) as the second argument, and the owner view is cleared.
        /// </summary>
        public void Destroy() {
            if (logicPlayer.IsHero()) {
                JoyStickView.Instance.onJoyStickChange = null;
            }
            if (HasBall()) {
                BallController ballController = BallController.instance;
                ballController.ChangeToPhysicsBall(ballController.Position, new Vector3(0, -10, 0), logicPlayer.info.location, logicPlayer.actType);
                BallOwnerView.Instance.SetPlayer(null);
            }
            Destroy(gameObject);
            nameView.Destroy();
            nameView = null;
            HideDisturbArea();
            if (powerView != null) {
                powerView.Destroy();
                powerView = null;
            }
        }

        /// <summary>
        /// Asynchronous factory: the first callback adds the controller, calls SetData and reports
        /// it through onCreateComplete; the second looks up the controller the first one added and
        /// applies the parity gray-out.
        /// </summary>
        public static void Create(LogicPlayer playerData, Action<PlayerController> onCreateComplete) {
            PlayerModel playerModel = new PlayerModel();
            playerModel.Init();
            playerModel.ChangeSkin(playerData.playerConf.model_name,
                delegate (PlayerModel playerModel1) {
                    PlayerController playerController = playerModel1.playerObj.AddComponent<PlayerController>();
                    playerController.SetData(playerData, playerModel1);
                    onCreateComplete(playerController);
                },
                delegate (PlayerModel playerModel1) {
                    PlayerController playerController = playerModel1.playerObj.GetComponent<PlayerController>();                    
                    playerController.OnLoadSkinComplete();
                });
        }

        /// <summary>
        /// During a match, a player with a mark whose opponents hold the ball falls back to Guard
        /// when inside the mark's defence area and to Defence otherwise; in every other case it
        /// becomes Idle.
        /// </summary>
        public void IdleAct() {
            if (MatchManager.Instance.IsInMatchGame()) {
                PlayerController ballOwner = BallController.instance.owner;
                if (ballOwner != null && ballOwner.logicPlayer.GetTeamSide() != logicPlayer.GetTeamSide() && markPlayer != null) {
                    if (Util.IsInDefenceArea(markPlayer, this)) {
                        GuardAct();
                    } else {
                        DefenceAct();
                    }
                } else {
                    ChangePlayerAct(PlayerActionType.Idle);
                }
            } else {
                ChangePlayerAct(PlayerActionType.Idle);
            }
        }

        public void DribbleAct() {
            ChangePlayerAct(PlayerActionType.Dribble);
        }

        public void DunkAct() {
            ChangePlayerAct(PlayerActionType.Dunk);
        }

        public void LayupAct() {
            // The layup state is computed before the switch so OnActionStart can read it.
            m_PlayerActDict[PlayerActionType.Layup].CalculatePlayerState();
            ChangePlayerAct(PlayerActionType.Layup);
        }

        public void ReboundAct() {
            if (!IsReqPick) {
                ChangePlayerAct(PlayerActionType.Rebound);
            }
        }

        public void DiveAct() {
            if (!IsReqPick) {
                ChangePlayerAct(PlayerActionType.Dive);
            }
        }

        public void BreakAct() {
            ChangePlayerAct(PlayerActionType.Break);
        }

        /// <summary>
        /// Block, Show, Pass and Layup compute their state before the switch, because OnActionStart
        /// reads that state.
        /// </summary>
        public void BlockAct() {
            PlayerAction playerAction = m_PlayerActDict[PlayerActionType.Block];
            playerAction.CalculatePlayerState();
            ChangePlayerAct(PlayerActionType.Block);
        }

        public void CatchAct() {
            ChangePlayerAct(PlayerActionType.Catch);
        }

        public void InterceptAct() {
            ChangePlayerAct(PlayerActionType.Intercept);
        }

        /// <summary>
        /// Ends a one-shot action using the same defending rule as IdleAct; otherwise AI players
        /// and players with no stored direction go idle, and the rest resume moving in the
        /// direction stored during the animation.
        /// </summary>
        public void OnFinishSpecialAnimation() {
            PlayerController ballOwner = BallController.instance.owner;
            if (ballOwner != null && ballOwner.logicPlayer.GetTeamSide() != logicPlayer.GetTeamSide() && markPlayer != null) {
                if (Util.IsInDefenceArea(markPlayer, this)) {
                    GuardAct();
                } else {
                    DefenceAct();
                }
            } else if (logicPlayer.dir == Vector2.zero || logicPlayer.IsAi()) {
                IdleAct();
            } else {
                MoveAct(logicPlayer.dir);
            }

            // Only the hero's action end is reported to the command UI.
            if (logicPlayer.IsHero()) {
                FightCommandChangeController.instance.OnActionEnd();
            }
        }

        /// <summary>
        /// Stores the direction, then picks speed and action. Holding the ball gives Dribble. A
        /// dash keeps going while power is above 0 and the stop-dash clip is not playing. Defending
        /// against the ball owner's team with a mark gives Defence outside the mark's area and
        /// Guard inside it. Anything else is a normal Move.
        /// </summary>
        public void MoveAct(Vector2 dir) {
            logicPlayer.UpdateDir(dir, curPlayerAct.IsMoving());
            if (HasBall()) {
                logicPlayer.speed = LogicRule.GetDefenseSpeed(PlayerConf.base_pd);
                ChangePlayerAct(PlayerActionType.Dribble);
            } else {
                PlayerController ballOwner = BallController.instance.owner;
                // The dash branch changes only the speed; the action stays MoveDash.
                if (curPlayerAct.actionType == PlayerActionType.MoveDash && logicPlayer.Power > 0 && curAnimState != "move_stop_dash") {
                    logicPlayer.speed = LogicRule.GetDashSpeed(PlayerConf.base_pd);
                } else if (ballOwner != null && markPlayer != null && ballOwner.logicPlayer.GetTeamSide() != logicPlayer.GetTeamSide()) {
                    // Already in Defence or Guard: neither speed nor action changes, so repeated
                    // input does not restart the action.
                    if (curPlayerActType != PlayerActionType.Defence && curPlayerActType != PlayerActionType.Guard) {
                        if (!Util.IsInDefenceArea(markPlayer, this)) {
                            logicPlayer.speed = LogicRule.GetDefenseSpeed(PlayerConf.base_pd);
                            ChangePlayerAct(PlayerActionType.Defence);
                        } else {
                            logicPlayer.speed = LogicRule.GetGuardSpeed(PlayerConf.base_pd);
                            ChangePlayerAct(PlayerActionType.Guard);
                        }
                    }
                } else {
                    logicPlayer.speed = LogicRule.GetBaseSpeed(PlayerConf.base_pd);
                    ChangePlayerAct(PlayerActionType.Move);
                }
            }
        }

        public void MoveDashAct(Vector2 dir) {
            logicPlayer.UpdateDir(dir, curPlayerAct.IsMoving());
            // A ball holder cannot dash; only the direction update above takes effect.
            if (!HasBall()) {
                logicPlayer.dir = dir;
                logicPlayer.speed = LogicRule.GetDashSpeed(PlayerConf.base_pd);
                ChangePlayerAct(PlayerActionType.MoveDash);
            }
        }

        public void BoxoutAct(Vector2 dir) {
            logicPlayer.dir = dir;
            logicPlayer.speed = LogicRule.GetBoxoutSpeed(PlayerConf.base_pd);
            ChangePlayerAct(PlayerActionType.Boxout, false);
        }

        public void BackdownAct(Vector2 dir) {
            logicPlayer.dir = dir;
            logicPlayer.speed = LogicRule.GetBackdownSpeed(PlayerConf.base_pd);
            ChangePlayerAct(PlayerActionType.BackDown);
        }

        public void ChipoutAct() {
            ChangePlayerAct(PlayerActionType.Chipout, false);
        }

        public void PickupAct() {
            ChangePlayerAct(PlayerActionType.Pickup);
        }

        public void ShowAct() {
            PlayerAction playerAction = m_PlayerActDict[PlayerActionType.Show];
            playerAction.CalculatePlayerState();
            ChangePlayerAct(PlayerActionType.Show, false);
        }

        public void CollideAct() {
            ChangePlayerAct(PlayerActionType.Collide);
        }

        /// <summary>
        /// Synchronisation is requested only when the caller asks for it and the current action
        /// allows it.
        /// </summary>
        public void UpdateAnimState(string animState, bool needSync = false) {
            logicPlayer.UpdateAnimState(animState, needSync && curPlayerAct.NeedSyncAnim());
        }

        public void ShootAct() {
            ChangePlayerAct(PlayerActionType.Shoot);
        }

        public void StealAct() {
            ChangePlayerAct(PlayerActionType.Steal);
        }

        public void PassAct() {
            PlayerPass playerPass = (PlayerPass)m_PlayerActDict[PlayerActionType.Pass];
            playerPass.CalculatePlayerState();
            ChangePlayerAct(PlayerActionType.Pass);
        }

        public void GuardAct() {
            ChangePlayerAct(PlayerActionType.Guard);
        }

        public void DefenceAct() {
            ChangePlayerAct(PlayerActionType.Defence);
        }

        public void StolenAct() {
            ChangePlayerAct(PlayerActionType.Stolen);
        }

        public void AskBallAct() {
            ChangePlayerAct(PlayerActionType.AskBall);
        }

        public void HoldAct() {
            ChangePlayerAct(PlayerActionType.Hold);
        }

        public void PostupAct() {
            ChangePlayerAct(PlayerActionType.Postup);
        }

        public void PickRollAct() {
            ChangePlayerAct(PlayerActionType.PickRoll);
        }

        /// <summary>
        /// Does nothing when the type is already current, unless forceChange is set. The new action
        /// is taken from the dictionary by logicPlayer.actType as stored after UpdateActType, and
        /// the old action's OnActionEnd always runs before the new one's OnActionStart.
        /// </summary>
        public void ChangePlayerAct(PlayerActionType actType, bool forceChange = false) {
            if (curPlayerActType != actType || forceChange) {
                logicPlayer.UpdateActType(actType);
                if (curPlayerAct != null) {
                    curPlayerAct.OnActionEnd();
                }
                curPlayerAct = m_PlayerActDict[logicPlayer.actType];
                curPlayerActType = curPlayerAct.actionType;
                curPlayerAct.OnActionStart();
            } 
        }

        /// <summary>
        /// True only while the shoot or fake-shoot clip is playing and past 20% of its length.
        /// Example: normalizedTime 0.15 gives false, 0.3 gives true.
        /// </summary>
        public bool IsPlayingShootAnimation() {
            bool isShootState = Util.IsPlayAnimation(gameAnimator, "shoot_m_1_a");
            bool isFakeShootState = Util.IsPlayAnimation(gameAnimator, "shoot_m_fake_1_a");
            bool shootHappen = false;
            AnimatorStateInfo stateInfo = gameAnimator.GetCurrentAnimatorStateInfo(0);
            if (stateInfo.normalizedTime > 0.2f) {
                shootHappen = true;
            }
            return (isShootState || isFakeShootState) && shootHappen;
        }

        /// <summary>
        /// The direction is always cleared; the action is replaced with IdleAct only when the
        /// current action allows interruption.
        /// </summary>
        public void Interrupt() {
            ResetDirection();
            if (curPlayerAct.CanInterrupt()) {
                IdleAct();
            }
        }

        private float m_LastPickupTime = 0;
        /// <summary>
        /// Host only, and not once the game has ended or during the Over and Extra match phases. A
        /// pickup is requested when the ball is free or in physics, under pickUpDist on the ground
        /// plane, lower than 2 units and less than 90 degrees from the facing direction, with
        /// requests at least 1 s apart. Example: ball 0.8 units away, 0.5 high, 30 degrees off the
        /// facing direction, with an interruptible action, sends a request.
        /// </summary>
        private void CheckPickBall() {
            BallController ballController = BallController.instance;
            if (logicPlayer.IsHost() && ballController != null && MatchManager.Instance.gamePhase != MatchGamePhase.End &&
                MatchManager.Instance.curMatchActType != MatchActType.Over && MatchManager.Instance.curMatchActType != MatchActType.Extra) {
                float pickDist = MatchManager.Instance.pickUpDist;
                if (ballController.logicBall.actType == Ball.Action.BallActionType.None ||
                    ballController.logicBall.actType == Ball.Action.BallActionType.Physics) {
                    Vector3 ballPos = ballController.Position;
                    float dist = MathUtil.DistanXz(Position, ballPos);
                    if (dist < pickDist && ballPos.y < 2.0f) {
                        Vector3 diffVec = ballPos - transform.position;
                        // The offset is flattened to the ground plane, so ball height does not
                        // affect the angle.
                        float angle = Vector3.Angle(transform.forward, new Vector3(diffVec.x, 0, diffVec.z));
                        if (angle < 90f) {
                            if (curPlayerAct.CanInterrupt() && Time.time - m_LastPickupTime > 1f) {
                                m_LastPickupTime = Time.time;
                                IsReqPick = true;
                                LogicManager.Instance.ReqPickup(logicPlayer.info.location);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// In the Game phase, while CanShoot is false, a ball holder inside the three-point area
        /// sets curShootSide to the holding side; the three-point line effect is removed only when
        /// the holder is on the hero's team.
        /// </summary>
        private void CheckNeedOutThreePoint() {
            if (MatchManager.Instance.curMatchActType == MatchActType.Game &&
                !MatchManager.Instance.CanShoot()) {
                if (HasBall()) {
                    bool isInThreePoint = FieldAreaCheckUtil.IsInThreePointArea(Position);
                    if (isInThreePoint) {
                        MatchManager.Instance.curShootSide = MatchManager.Instance.curHoldTeamSide;
                        if (logicPlayer.GetTeamSide() == MatchManager.Instance.hero.logicPlayer.GetTeamSide()) {
                            MatchManager.Instance.RemoveEffect("threepointline");
                        }
                    }
                }
            }
        }

        public void ResetDirection() {
            logicPlayer.UpdateDir(Vector2.zero, true);
        }

        public void ChangeHand() {
            if (handWithBall == HandWithBall.LeftHand) {
                handWithBall = HandWithBall.RightHand;
            } else {
                handWithBall = HandWithBall.LeftHand;
            }
        }
        /// <summary>
        /// Only lowers the player; a position at or below y 0 is left as it is.
        /// </summary>
        public void DownToGround() {
            if (transform.position.y > 0) {
                Vector3 pos = transform.position;
                transform.position = new Vector3(pos.x, 0, pos.z);
            }
        }
        public void HideInfo() {
            if (nameView != null) {
                nameView.Hide();
            }
            if (powerView != null) {
                powerView.Hide();
            }
        }
        public void ShowInfo() {
            if (nameView != null) {
                nameView.Show();
            }
            if (powerView != null) {
                powerView.Show();
            }
        }

        /// <summary>
        /// The shadow and the views load asynchronously, so they are null-checked; a shadow that
        /// loads after Hide is not hidden by this call.
        /// </summary>
        public void Hide() {
            playerModel.Hide();
            if (m_ShadowObj != null) {
                m_ShadowObj.SetActive(false);
            }
            HideInfo();
        }

        public void Show() {
            playerModel.Show();
            if (m_ShadowObj != null) {
                m_ShadowObj.SetActive(true);
            }
            ShowInfo();
        }

        /// <summary>
        /// Effects are cached by name. The first call loads the effect and stores it when the load
        /// finishes; later calls replay the cached effect's particles instead of loading again. The
        /// key is checked again inside the callback because the load finishes after this call
        /// returns.
        /// </summary>
        public void AddEffect(string effName, Vector3 pos, bool stayOnGround = false, bool resetEulerAngle = false, System.Action onEffectLoad = null) {
            if (!m_EffectDict.ContainsKey(effName)) {
                EffectManager.Instance.ShowEffect(effName, gameObject.transform, pos, delegate (EffectController effect) {
                    if (!m_EffectDict.ContainsKey(effName)) {
                        m_EffectDict.Add(effName, effect);
                    }
                    if (onEffectLoad != null) {
                        onEffectLoad();
                    }
                }, -1, stayOnGround, resetEulerAngle);
            } else {
                Util.PlayAllParticle(m_EffectDict[effName].gameObject);
            }
        }

        /// <summary>
        /// The entry is removed only when it holds a non-null effect; a missing name does nothing.
        /// </summary>
        public void RemoveEffect(string effName) {
            if (m_EffectDict.ContainsKey(effName)) {
                EffectController effect = m_EffectDict[effName];
                if (effect != null) {
                    effect.Destroy();
                    m_EffectDict.Remove(effName);
                }
            }
        }
    }
}
