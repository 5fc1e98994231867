/*
 * Runs the client side of a match as a scene singleton. It spawns NPC, player and ball views,
 * splits players into blue and red teams and pairs them for marking. It also drives a table of
 * match actions, and the current action is updated every frame. ChangeMap ends the previous fight,
 * loads the new map's config, switches the UI and starts the logic game. Players and the ball then
 * arrive through creation callbacks, and CheckInitOver picks the first action once enough of them
 * exist. The attached LogicMatch holds the act type, and its state-change event feeds back into
 * ChangeMatchAct, which keeps logicMatch.actType and curMatchAct in step.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Const;
using Assets.Scripts.Core.Config;
using Assets.Scripts.Fight.Ball;
using Assets.Scripts.Fight.Camera;
using Assets.Scripts.Fight.Effect;
using Assets.Scripts.Fight.Field;
using Assets.Scripts.Fight.LocalServer;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match.Action;
using Assets.Scripts.Fight.Player;
using Assets.Scripts.Fight.UI;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using behaviac;
using Conf;
using Protocol;
using UnityEngine;
using XLua;

namespace Assets.Scripts.Fight.Match
{
    /// <summary>
    /// Marked LuaCallCSharp so XLua generates bindings that let Lua scripts call into this class.
    /// </summary>
    [LuaCallCSharp]
    public class MatchManager : MonoBehaviour
    {
        /// <summary>
        /// Assigned by the first Awake; any second instance throws from its Awake instead of
        /// replacing it.
        /// </summary>
        private static MatchManager m_Instance;

        /// <summary>
        /// Every player view accepted through OnCreatePlayer, in arrival order. CheckInitOver
        /// rebuilds bluePlayerList and redPlayerList from it, and RemovePlayer removes from all
        /// three.
        /// </summary>
        private readonly List<PlayerController> m_PlayerList = new List<PlayerController>();
        public float curHoldTime = 0;
        public GameObject fieldObj;
        public List<PlayerController> bluePlayerList = new List<PlayerController>();
        public PlayerController hero;
        public GameObject lanbanObj;
        public BallController mainBall;
        /// <summary>
        /// Null, with mapType None, while curMapId is 0, which ChangeMap treats as no map loaded.
        /// </summary>
        public MapConf curMapConf;
        public int preMapId;
        public int curMapId;
        public MapType mapType;
        public PvpMatchType pvpMatchType;
        public List<PlayerController> redPlayerList = new List<PlayerController>();
        public float pickUpDist;
        public LogicMatch logicMatch;
        public Vector3 ballBirthPos = new Vector3(0, 0, 4);
        public MatchAction curMatchAct;
        public MatchActType curMatchActType;
        public MatchGamePhase gamePhase;
        /// <summary>
        /// One action per MatchActType, filled in Awake. ChangeMatchAct indexes it directly, so an
        /// act type with no entry throws KeyNotFoundException.
        /// </summary>
        public Dictionary<MatchActType, MatchAction> matchActDict = new Dictionary<MatchActType, MatchAction>();
        public MatchAIAgent curMatchAiAgent;
        public RoundEndType roundEndType;
        public TeamSide curHoldTeamSide;
        public TeamSide preHoldTeamSide;
        public TeamSide curShootSide;
        /// <summary>
        /// Cleared by EndFight. While false, a Ready state from the logic match on a Pvp map is
        /// forwarded to ChangeMatchAct.
        /// </summary>
        public bool isReady;
        public int shootPlayerLocation;
        /// <summary>
        /// Locations of units whose is_ai equals this client's hero location, without duplicates.
        /// EndFight empties it.
        /// </summary>
        public List<int> aiLocations = new List<int>();
        /// <summary>
        /// The is_ai value first accepted by UpdateAiInfo, with 0 meaning none yet. Reset clears it
        /// on every new map.
        /// </summary>
        public int hostLocation;


        /// <summary>
        /// Effects created by AddEffect with a negative destroyTime, keyed by effect name. A
        /// repeated AddEffect with the same name replays the stored instance instead of spawning a
        /// new one.
        /// </summary>
        private readonly Dictionary<string, EffectController> m_EffectDict = new Dictionary<string, EffectController>()
            ;

        /// <summary>
        /// Ensures ReqPlayerLoadReady goes out at most once per Pvp map: ChangeMap clears it and
        /// CheckInitOver sets it.
        /// </summary>
        private bool m_TmpIsSendReady;
        /// <summary>
        /// Fps bookkeeping: m_Time is the last whole second seen, m_Frame counts frames inside it,
        /// and m_LastFrame holds the total of the last finished second.
        /// </summary>
        private int m_Time;
        private int m_Frame;
        private int m_LastFrame;

        public static MatchManager Instance
        {
            get { return m_Instance; }
        }


        public List<PlayerController> PlayerList
        {
            get { return m_PlayerList; }
        }

        /// <summary>
        /// Linear search of m_PlayerList that returns the first match, or null when no player has
        /// the id.
        /// </summary>
        public PlayerController GetPlayerById(long id)
        {
            for (int i = 0; i < m_PlayerList.Count; i++)
            {
                if (m_PlayerList[i].PlayerId == id)
                {
                    return m_PlayerList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Linear search by seat location that returns the first match, or null when no player sits
        /// there.
        /// </summary>
        public PlayerController GetPlayerByLocation(int location)
        {
            for (int i = 0; i < m_PlayerList.Count; i++)
            {
                if (m_PlayerList[i].logicPlayer.info.location == location)
                {
                    return m_PlayerList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Enforces the single instance, then reads settings and scene objects, spawns NPCs and
        /// registers the match actions. The lookups expect a scene object named Field with the
        /// child paths below; a missing one makes the next .transform access throw.
        /// </summary>
        protected void Awake()
        {
            if (m_Instance == null)
                m_Instance = this;
            else if (m_Instance != this)
                throw new InvalidOperationException("Cannot have two instances of a SingletonMonoBehaviour : " +
                                                    typeof (MatchManager).Name);

            // float.Parse throws if the common value is absent or not numeric, which stops the
            // rest of Awake.
            pickUpDist = float.Parse(Util.GetCommonValue("PickUpDist"));
            fieldObj = GameObject.Find("Field");
            lanbanObj = fieldObj.transform.Find("scene/lanban001").gameObject;
            GameObject netObj = lanbanObj.transform.Find("netparent/net_swing").gameObject;
            Singleton<BasketNet>.Instance.Init(netObj);
            InitNpc();
            // Each action is initialised and then stored under the actType it reports;
            // Dictionary.Add throws if two actions report the same type.
            AddAction(new MatchReadyAction());
            AddAction(new MatchJumpAction());
            AddAction(new MatchGameAction());
            AddAction(new MatchOverAction());
            AddAction(new MatchExtraAction());
            AddAction(new MatchNoneAction());
            AddAction(new MatchWarmupAction());
            // The agent lives as a component on this object and is bound in behaviac under the
            // instance name matchInstance.
            curMatchAiAgent = gameObject.AddComponent<MatchAIAgent>();
            Agent.BindInstance(curMatchAiAgent, "matchInstance");
            BallOwnerView.Init();
        }

        private void AddAction(MatchAction action)
        {
            action.Init();
            matchActDict.Add(action.actType, action);
        }

        /// <summary>
        /// Ready is only forwarded for Pvp maps, once per map (a repeated Ready would build a
        /// second ball). Other map types enter Ready locally in ChangeMap. Any other phase is
        /// forwarded only when it differs from the current one, so a repeated state does not
        /// restart its action.
        /// </summary>
        private void OnMatchStateChange()
        {
            // The Lua state view refreshes on every change, even when the act itself is not
            // forwarded.
            SingletonMonoBehavior<LuaManager>.Instance.UpdateMatchStateView();
            if (logicMatch.actType == MatchActType.Ready)
            {
                if (Instance.mapType == MapType.Pvp && !isReady)
                {
                    ChangeMatchAct(logicMatch.actType);
                }
            }
            else
            {
                if (curMatchActType != logicMatch.actType)
                {
                    ChangeMatchAct(logicMatch.actType);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from the old match before subscribing to the new one, so exactly one match
        /// drives OnMatchStateChange. A null match throws at the subscription.
        /// </summary>
        public void SetLogicMatch(LogicMatch match)
        {
            if (logicMatch != null)
            {
                logicMatch.OnStateChange -= OnMatchStateChange;
            }
            logicMatch = match;
            logicMatch.OnStateChange += OnMatchStateChange;
        }

        /// <summary>
        /// Does nothing when mapId is already current. Otherwise it ends the running fight, stores
        /// the previous id and loads the new config and type, then either returns to the main UI
        /// (id 0) or opens the fight UI and starts a game. Example: switching to a Pve map resets
        /// the logic match and enters Ready at once. A Pvp map only re-arms the ready request and
        /// waits for the logic match to report Ready.
        /// </summary>
        public void ChangeMap(int mapId)
        {
            if (curMapId != mapId)
            {
                EndFight();
                preMapId = curMapId;
                curMapId = mapId;
                if (curMapId == 0)
                {
                    curMapConf = null;
                    mapType = MapType.None;
                }
                else
                {
                    curMapConf = Singleton<ConfigManager>.Instance.GetConfig<MapConf>(curMapId);
                    // map_type must spell a MapType member exactly, or Enum.Parse throws.
                    mapType = (MapType) Enum.Parse(typeof (MapType), curMapConf.map_type);
                }
                // Runs after curMapId, curMapConf and mapType are updated, so Lua sees the new
                // map.
                SingletonMonoBehavior<LuaManager>.Instance.OnChangeMap();
                if (curMapId == 0)
                {
                    SingletonMonoBehavior<LuaManager>.Instance.HideUi("FightUiView");
                    SingletonMonoBehavior<LuaManager>.Instance.ShowUi("MainUIView");
                    SingletonMonoBehavior<AudioManager>.Instance.StopBgMusic();
                    // Unused assets are unloaded only when leaving for no map.
                    Resources.UnloadUnusedAssets();
                }
                else
                {
                    SingletonMonoBehavior<LuaManager>.Instance.HideUi("MainUIView");
                    SingletonMonoBehavior<LuaManager>.Instance.HideUi("SelectHeroView");
                    SingletonMonoBehavior<LuaManager>.Instance.ShowUi("FightUiView");

                    Singleton<LogicManager>.Instance.StartGame();
                    // Reset dereferences logicMatch, which EndFight has just nulled, so a
                    // LogicMatch must be attached through SetLogicMatch before this point.
                    Reset();
                    if (Instance.mapType != MapType.Pvp)
                    {
                        ChangeMatchAct(MatchActType.Ready);
                    }
                    else
                    {
                        // On Pvp the load-ready request is re-armed; CheckInitOver sends it once
                        // the ball and enough players exist.
                        m_TmpIsSendReady = false;
                    }
                    SingletonMonoBehavior<AudioManager>.Instance.PlayBgMusic(AudioConfig.bg[0]);
                }
            }
        }

        /// <summary>
        /// Clears per-map match state: the logic match, the game action's own state and the AI host
        /// location.
        /// </summary>
        private void Reset()
        {
            logicMatch.Reset();
            (matchActDict[MatchActType.Game] as MatchGameAction).Reset();
            hostLocation = 0;
        }

        /// <summary>
        /// Only records the 1v1 mode and opens the matching view; no map or match is created here.
        /// </summary>
        public void Start1V1()
        {
            pvpMatchType = PvpMatchType.P1V1;
            SingletonMonoBehavior<LuaManager>.Instance.ShowUi("SingleMatchView");
        }

        /// <summary>
        /// Same as Start1V1 but for the 3v3 mode.
        /// </summary>
        public void Start3V3()
        {
            pvpMatchType = PvpMatchType.P3V3;
            SingletonMonoBehavior<LuaManager>.Instance.ShowUi("SingleMatchView");
        }

        /// <summary>
        /// If the hero holds the ball, releases it as a physics ball at its current position with a
        /// downward velocity of 10. The hero's location and current action type are passed along
        /// with it.
        /// </summary>
        public void BeforeHeroLeaveScene()
        {
            BallController ball = BallController.instance;
            if (ball.owner != null && ball.owner == hero)
            {
                ball.ChangeToPhysicsBall(ball.Position, new Vector3(0, -10, 0), hero.logicPlayer.info.location,
                    hero.logicPlayer.actType);
            }
        }

        /// <summary>
        /// Fight views and the logic game are only torn down while a logic match is attached.
        /// isReady, the AI locations and the local server's judge status are reset in every case.
        /// </summary>
        private void EndFight()
        {
            isReady = false;
            if (logicMatch != null)
            {
                SingletonMonoBehavior<BallOwnerView>.Instance.SetPlayer(null);
                Singleton<LogicManager>.Instance.EndGame();
                RemoveEffect("zd_ef_hitground");
                if (mainBall != null)
                {
                    mainBall.Destroy();
                    mainBall = null;
                }
                for (int i = 0; i < m_PlayerList.Count; i++)
                {
                    m_PlayerList[i].Destroy();
                }
                m_PlayerList.Clear();
                hero = null;
                // Switching to None before nulling logicMatch lets the running action's
                // OnActionEnd run; ChangeMatchAct would throw once logicMatch is null.
                ChangeMatchAct(MatchActType.None);
                logicMatch = null;
            }
            aiLocations.Clear();
            Singleton<LocalServerManager>.Instance.ResetJudgeStatu();
        }

        /// <summary>
        /// Sorts both teams by career and pairs them by index, so similar careers mark each other.
        /// Example: blue careers [3, 1] and red [2, 1] sort to blue [1, 3] and red [1, 2], pairing
        /// red[0] with blue[0] and red[1] with blue[1]. Marks are set both ways, on the views and
        /// as locations on the logic players. Red players beyond the blue count keep their previous
        /// mark.
        /// </summary>
        public void InitPlayerMark()
        {
            List<int> beMarkedList = new List<int>();
            bluePlayerList.Sort(SortByCareer);
            redPlayerList.Sort(SortByCareer);
            for (int i = 0; i < redPlayerList.Count; ++i)
            {
                PlayerController redPlayer = redPlayerList[i];
                if (bluePlayerList.Count > i)
                {
                    PlayerController bluePlayer = bluePlayerList[i];
                    if (bluePlayer != null)
                    {
                        redPlayer.markPlayer = bluePlayer;
                        bluePlayer.markPlayer = redPlayer;
                        int blueLocation = bluePlayer.logicPlayer.info.location;
                        int redLocation = redPlayer.logicPlayer.info.location;
                        redPlayer.logicPlayer.markPlayerLocation = blueLocation;
                        bluePlayer.logicPlayer.markPlayerLocation = redLocation;
                        beMarkedList.Add(blueLocation);
                        beMarkedList.Add(redLocation);
                    }
                }
            }
        }

        /// <summary>
        /// Looks only at the blue team, whatever side player is on. It first prefers an unlisted
        /// player with the same career, then any unlisted blue player in list order, and returns
        /// null when every blue location is in hasBeMarkedList.
        /// </summary>
        public PlayerController GetPlayerToMarked(PlayerController player, List<int> hasBeMarkedList)
        {
            List<PlayerController> pList = GetPlayerListBy(TeamSide.Blue, player.logicPlayer.career);
            for (int i = 0; i < pList.Count; i++)
            {
                if (!hasBeMarkedList.Contains(pList[i].logicPlayer.info.location))
                {
                    return pList[i];
                }
            }
            for (int j = 0; j < bluePlayerList.Count; j++)
            {
                if (!hasBeMarkedList.Contains(bluePlayerList[j].logicPlayer.info.location))
                {
                    return bluePlayerList[j];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the live team list rather than a copy; any side other than Blue yields the red
        /// list.
        /// </summary>
        public List<PlayerController> GetPlayerListBy(TeamSide teamSide)
        {
            return teamSide == TeamSide.Blue ? bluePlayerList : redPlayerList;
        }

        /// <summary>
        /// Builds a new list of the player's team without the player; any side other than Blue
        /// reads the red list.
        /// </summary>
        public List<PlayerController> GetPlayerTeammates(PlayerController player)
        {
            List<PlayerController> teamList = player.logicPlayer.GetTeamSide() == TeamSide.Blue
                ? bluePlayerList
                : redPlayerList;
            List<PlayerController> mates = new List<PlayerController>();
            for (int i = 0; i < teamList.Count; i++)
            {
                if (teamList[i] != player)
                {
                    mates.Add(teamList[i]);
                }
            }
            return mates;
        }


        /// <summary>
        /// Builds a new list of the side's players whose career equals carerType, in team-list
        /// order.
        /// </summary>
        public List<PlayerController> GetPlayerListBy(TeamSide teamSide, CareerType carerType)
        {
            List<PlayerController> pList = new List<PlayerController>();
            List<PlayerController> lp = teamSide == TeamSide.Blue ? bluePlayerList : redPlayerList;
            for (int i = 0; i < lp.Count; i++)
            {
                if (lp[i].logicPlayer.career == carerType)
                {
                    pList.Add(lp[i]);
                }
            }
            return pList;
        }

        /// <summary>
        /// Spawns one NPC per config entry with no completion callback; each appears when its model
        /// load calls back.
        /// </summary>
        private void InitNpc()
        {
            NpcConfList npcList = Singleton<ConfigManager>.Instance.GetConfList<NpcConfList>();
            for (int i = 0; i < npcList.list.Count; i++)
            {
                NpcController.Create(npcList.list[i], null);
            }
        }

        /// <summary>
        /// The view joins PlayerList only when PlayerController.Create calls back into
        /// OnCreatePlayer.
        /// </summary>
        public void AddPlayer(LogicPlayer player)
        {
            PlayerController.Create(player, OnCreatePlayer);
        }

        /// <summary>
        /// Unknown ids are ignored. Otherwise it destroys the view, drops it from all three lists
        /// and clears every view-level mark pointing at it; the logic players' markPlayerLocation
        /// values are left unchanged.
        /// </summary>
        public void RemovePlayer(long playerId)
        {
            PlayerController controller = GetPlayerById(playerId);
            if (controller != null)
            {
                controller.Destroy();
                m_PlayerList.Remove(controller);
                bluePlayerList.Remove(controller);
                redPlayerList.Remove(controller);
                for (int i = 0; i < m_PlayerList.Count; i++)
                {
                    if (m_PlayerList[i].markPlayer == controller)
                    {
                        m_PlayerList[i].markPlayer = null;
                    }
                }
            }
        }

        /// <summary>
        /// A controller already listed is ignored. The hero becomes the camera target and refreshes
        /// the Lua command buttons, and every newly accepted player then re-checks whether setup is
        /// complete.
        /// </summary>
        private void OnCreatePlayer(PlayerController player)
        {
            if (!m_PlayerList.Contains(player))
            {
                m_PlayerList.Add(player);
                if (player.logicPlayer.IsHero())
                {
                    hero = player;
                    SingletonMonoBehavior<LuaManager>.Instance.UpdateCommandButtonImageView();
                    SingletonMonoBehavior<MainCameraControl>.Instance.target = hero.gameObject.transform;
                }
                CheckInitOver();
            }
        }

        /// <summary>
        /// The ball becomes mainBall only when BallController.Create calls back into OnCreateBall.
        /// </summary>
        public void AddBall(LogicBall logicBall)
        {
            BallController.Create(logicBall, OnCreateBall);
        }

        public void InteruptAllPlayer()
        {
            for (int i = 0; i < m_PlayerList.Count; i++)
            {
                PlayerController player = m_PlayerList[i];
                player.Interrupt();
            }
        }

        public bool CanShoot()
        {
            return curShootSide == curHoldTeamSide;
        }

        public bool IsInMatchGame()
        {
            return gamePhase == MatchGamePhase.Progress;
        }

        /// <summary>
        /// Subscribes to ball state changes before CheckInitOver, so the first match action's
        /// changes already reach OnBallStateChange.
        /// </summary>
        private void OnCreateBall(BallController ball)
        {
            mainBall = ball;
            mainBall.OnBallStateEvt += OnBallStateChange;
            CheckInitOver();
        }

        /// <summary>
        /// Proceeds only once the ball exists and at least player_num players are listed. It
        /// rebuilds both team lists from scratch, leaving out players on neither side, and re-pairs
        /// marks. The first action then depends on the map type: Pvp sends one load-ready request,
        /// Pve starts with Jump, Warmup with Warmup, and any other type with Game. Later creations
        /// call this again, so the lists and marks are rebuilt and non-Pvp maps restart their first
        /// action.
        /// </summary>
        public void CheckInitOver()
        {
            if (mainBall != null && m_PlayerList.Count >= curMapConf.player_num)
            {
                bluePlayerList.Clear();
                redPlayerList.Clear();
                for (int i = 0; i < m_PlayerList.Count; i++)
                {
                    PlayerController player = m_PlayerList[i];
                    if (player.logicPlayer.GetTeamSide() == TeamSide.Blue)
                    {
                        bluePlayerList.Add(player);
                    }
                    else if (player.logicPlayer.GetTeamSide() == TeamSide.Red)
                    {
                        redPlayerList.Add(player);
                    }
                }
                InitPlayerMark();
                if (mapType == MapType.Pvp)
                {
                    if (!m_TmpIsSendReady)
                    {
                        m_TmpIsSendReady = true;
                        Singleton<LogicManager>.Instance.ReqPlayerLoadReady();
                    }
                }
                else if (mapType == MapType.Pve)
                {
                    ChangeMatchAct(MatchActType.Jump);
                }
                else if (mapType == MapType.Warmup)
                {
                    ChangeMatchAct(MatchActType.Warmup);
                }
                else
                {
                    ChangeMatchAct(MatchActType.Game);
                }
            }
        }

        /// <summary>
        /// Ascending by the career's integer value. Example: careers 1 and 3 give -2, so career 1
        /// sorts first.
        /// </summary>
        private int SortByCareer(PlayerController left, PlayerController right)
        {
            return (int) left.logicPlayer.career - (int) right.logicPlayer.career;
        }

        /// <summary>
        /// Attaches the effect under the field object, so a reused effect is placed at pos relative
        /// to the field.
        /// </summary>
        public void AddSceneEffect(string effectName, Vector3 pos, float destroyTime = -1)
        {
            AddEffect(effectName, fieldObj.transform, pos, destroyTime);
        }

        /// <summary>
        /// The local server is told about ball state changes only on maps whose config does not
        /// need sync.
        /// </summary>
        private void OnBallStateChange()
        {
            if (!IsMapNeedSyn())
            {
                Singleton<LocalServerManager>.Instance.OnBallStateChange();
            }
        }

        public bool IsMapNeedSyn()
        {
            return curMapConf.need_sync;
        }

        /// <summary>
        /// Frames counted during the last full wall-clock second; it stays 0 until the first second
        /// boundary passes.
        /// </summary>
        public int Fps
        {
            get { return m_LastFrame; }
        }


        /// <summary>
        /// Counts frames and publishes the count whenever the whole second of realtimeSinceStartup
        /// changes. Example: 58 frames in second 4, including the frame that crosses into second 5,
        /// make Fps read 58, and the count restarts from 0. The current match action is updated
        /// after that.
        /// </summary>
        private void Update()
        {
            m_Frame++;
            int time = (int) Time.realtimeSinceStartup;
            if (m_Time != time)
            {
                m_Time = time;
                m_LastFrame = m_Frame;
                m_Frame = 0;
            }
            if (curMatchAct != null)
            {
                curMatchAct.OnActionUpdate();
            }
        }

        /// <summary>
        /// Writes the type to logicMatch first, ends the running action, then starts the one
        /// registered for that type and reads curMatchActType back from it. Asking for the current
        /// type again still ends and restarts it, which OnMatchStateChange avoids by filtering
        /// repeats. A null logicMatch throws.
        /// </summary>
        public void ChangeMatchAct(MatchActType actType)
        {
            logicMatch.actType = actType;
            if (curMatchAct != null)
            {
                curMatchAct.OnActionEnd();
            }
            curMatchAct = matchActDict[logicMatch.actType];
            curMatchAct.OnActionStart();
            curMatchActType = curMatchAct.actType;
        }

        /// <summary>
        /// Units with is_ai 0 are skipped. When is_ai equals this client's hero location, the
        /// unit's location is recorded and hostLocation takes is_ai the first time; a later
        /// different value is only logged. Example: hero location 2, and a unit at 5 with is_ai 2,
        /// adds 5 and sets hostLocation to 2.
        /// </summary>
        public void UpdateAiInfo(UnitInfo info)
        {
            if (info.is_ai != 0)
            {
                if (info.is_ai == Global.Instance.heroLocation)
                {
                    AddAiLocation(info.location);
                    if (hostLocation == 0)
                    {
                        hostLocation = (int) info.is_ai;
                    }
                    else if (hostLocation != info.is_ai)
                    {
                        Log.ErrorSimple(string.Format("Ai info error, pre hostLocation: {0},cur hostLocation:{1}",
                            hostLocation, info.is_ai));
                    }
                }
            }
        }

        /// <summary>
        /// Keeps aiLocations free of duplicates.
        /// </summary>
        public void AddAiLocation(int aiLocation)
        {
            if (!aiLocations.Contains(aiLocation))
            {
                aiLocations.Add(aiLocation);
            }
        }

        /// <summary>
        /// Removing a location that is not listed does nothing.
        /// </summary>
        public void RemoveAiLocation(int aiLocation)
        {
            if (aiLocations.Contains(aiLocation))
            {
                aiLocations.Remove(aiLocation);
            }
        }

        /// <summary>
        /// An unknown name spawns a new effect, but only effects with a negative destroyTime are
        /// stored once created, so timed effects are never reused or removed by name. A stored
        /// effect is moved to pos relative to its existing parent, ignoring the parent argument,
        /// and its particles are replayed.
        /// </summary>
        public void AddEffect(string effName, Transform parent, Vector3 pos, float destroyTime = -1)
        {
            if (!m_EffectDict.ContainsKey(effName))
            {
                Singleton<EffectManager>.Instance.ShowEffect(effName, parent, pos, (effect) =>
                {
                    if (destroyTime < 0)
                    {
                        // Storing happens in the creation callback, so if two spawns of one name
                        // complete, the first one stored is kept.
                        if (!m_EffectDict.ContainsKey(effName))
                        {
                            m_EffectDict.Add(effName, effect);
                        }
                    }
                }, destroyTime, false, false);
            }
            else
            {
                m_EffectDict[effName].gameObject.transform.localPosition = pos;
                Util.PlayAllParticle(m_EffectDict[effName].gameObject);
            }
        }

        /// <summary>
        /// Destroys and forgets the stored effect of that name; unknown names do nothing.
        /// </summary>
        public void RemoveEffect(string effName)
        {
            if (m_EffectDict.ContainsKey(effName))
            {
                EffectController effect = m_EffectDict[effName];
                if (effect != null)
                {
                    effect.Destroy();
                    m_EffectDict.Remove(effName);
                }
            }
        }
    }
}
