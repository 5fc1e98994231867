/*
 * Drives the on-court ball. It owns the ball's rigidbody, sphere collider, ground shadow and
 * attached effects, and switches among BallAction objects that each run one kind of ball movement.
 * Player-driven calls such as Shoot, Pass, Attach or ChangeToPhysicsBall first write the acting
 * player's location and action type into the shared LogicBall. They then go through ChangeState,
 * which ends the old action, starts the new one and raises OnBallStateEvt. Update ticks the
 * current action and a ground-hit sound, LateUpdate keeps the shadow under the ball, and a trigger
 * hit on the net decides whether a falling shot scored.
 */
using Assets.Scripts.Const;
using Assets.Scripts.Core.Res;
using Assets.Scripts.Fight.Ball.Action;
using Assets.Scripts.Fight.Camera;
using Assets.Scripts.Fight.Effect;
using Assets.Scripts.Fight.Field;
using Assets.Scripts.Fight.LocalServer;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Fight.Match.Action;
using Assets.Scripts.Fight.Player;
using Assets.Scripts.Fight.Player.Action;
using Assets.Scripts.Manager;
using Assets.Scripts.Utils;
using Conf;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace Assets.Scripts.Fight.Ball
{
    [LuaCallCSharp(GenFlag.No)]
    public class BallController : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake, so it refers to the most recently created ball; MainCameraControl reads it
        /// for the ball's height.
        /// </summary>
        public static BallController instance;
        /// <summary>
        /// Shared logical state that the state-change calls write before switching actions: player
        /// location, player action type, position, force, and the success flag set on a score.
        /// </summary>
        public LogicBall logicBall;

        [NonSerialized]
        public PlayerController owner;
        [NonSerialized]
        public BallAction curBallAction;
        [NonSerialized]
        public BallActionType curBallActType;


        /// <summary>
        /// Raised at the end of ChangeState, after the new action has started, so handlers already
        /// see curBallAction and curBallActType updated.
        /// </summary>
        public event System.Action OnBallStateEvt;

        public BallConf BallConf
        {
            get
            {
                return logicBall.ballConf;
            }
        }

        public Rigidbody Rigidbody
        {
            get
            {
                return m_Rigidbody;
            }
        }

        /// <summary>
        /// Holds one action per action type and is filled in Awake; ChangeState looks actions up
        /// here, so a type with no registered action throws KeyNotFoundException.
        /// </summary>
        private Dictionary<BallActionType, BallAction> m_BallActionDictionary;
        private GameObject m_BallObj;
        private Rigidbody m_Rigidbody;
        private GameObject m_ShadowObj;
        private SphereCollider m_SphereCollider;
        private readonly Dictionary<string, EffectController> m_EffectDict = new Dictionary<string, EffectController>();
        private bool m_IsShawdowVisible = true;
        private const string Netparent= "netparent";

        public Texture ballTexture;
        public MeshRenderer ballMeshRenderer;

        private void Awake()
        {
            // Awake runs inside AddComponent in Create, so the action table exists before SetData
            // and before any state change.
            instance = this;
            InitBallActionDictionary();
        }

        private void InitBallActionDictionary()
        {
            m_BallActionDictionary = new Dictionary<BallActionType, BallAction>();
            AddAction(new BallManualAction());
            AddAction(new BallAttachAction());
            AddAction(new BallJumpAction());
            AddAction(new BallPassAction());
            AddAction(new BallPhysicsAction());
            AddAction(new BallShootAction());
        }

        private void AddAction(BallAction ballAction)
        {
            // Each action is handed this controller before registration; Add throws if two actions
            // report the same actionType.
            ballAction.Init(this);
            m_BallActionDictionary.Add(ballAction.actionType, ballAction);
        }

        /// <summary>
        /// Links the model and logic ball, parents the root under the scene content, places it at
        /// the match's ball spawn point, then adds physics and starts the asynchronous shadow load.
        /// </summary>
        public void SetData(LogicBall mLogicBall, GameObject ballObj)
        {
            m_BallObj = ballObj;
            ballMeshRenderer = ballObj.GetComponent<MeshRenderer>();
            ballTexture = ballMeshRenderer.material.mainTexture;
            logicBall = mLogicBall;
            name = string.Format("Ball : {0}", BallConf.model_name);

            gameObject.transform.SetParent(MainControl.Instance.content.transform);
            // 设置球位置
            gameObject.transform.position = MatchManager.Instance.ballBirthPos;
            AddPhysicComponent();
            Util.RefreshShaderInEditor(gameObject);
            InitShadow();
        }

        private void InitShadow()
        {
            // Loaded asynchronously: m_ShadowObj is assigned only in this callback, so code that
            // runs before the load finishes sees null.
            ResManager.Instance.Load("Prefab/Effect/Common/shadowMainScene.assetbundle", ResItemType.AssetList, resItem =>
            {
                m_ShadowObj = (GameObject)Instantiate(resItem.assetArr[0]);
                Util.RefreshShaderInEditor(m_ShadowObj);
                m_ShadowObj.transform.SetParent(gameObject.transform);
                m_ShadowObj.transform.localPosition = new Vector3(0, 0.4f, 0);
                m_ShadowObj.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                // The heroFoot and teamFoot children of the shared prefab are switched off under
                // the ball.
                m_ShadowObj.transform.FindChild("heroFoot").gameObject.SetActive(false);
                m_ShadowObj.transform.FindChild("teamFoot").gameObject.SetActive(false);
            }, null);
        }

        public void SetShadowVisible(bool isShawdowVisible)
        {
            // Acts only on an actual change; while the shadow is hidden, LateUpdate also stops
            // moving it.
            if (m_IsShawdowVisible != isShawdowVisible)
            {
                m_IsShawdowVisible = isShawdowVisible;
                m_ShadowObj.SetActive(isShawdowVisible);
            }
        }

        private void Update()
        {
            DoUpdateBallAction();
            PlayBallHitGroundSound();
        }

        private bool m_HasPlayBallHitGroundSound = true;
        /// <summary>
        /// Uses two heights so the sound does not repeat. It plays once when the ball drops below
        /// 0.2 and is rearmed only after the ball climbs above 0.5, so a ball resting or jittering
        /// near the floor does not replay it. The flag starts true, so a ball spawned on the floor
        /// stays silent until it first rises above 0.5.
        /// </summary>
        private void PlayBallHitGroundSound()
        {
            if (transform.position.y < 0.2f)
            {
                if (!m_HasPlayBallHitGroundSound)
                {
                    m_HasPlayBallHitGroundSound = true;
                    AudioManager.Instance.PlayRandomMatchSound(AudioConfig.ballHitGround);
                }
            }
            else
            {
                if (transform.position.y > 0.5f && m_HasPlayBallHitGroundSound)
                {
                    m_HasPlayBallHitGroundSound = false;
                }
            }

        }

        private void DoUpdateBallAction()
        {
            if (curBallAction != null)
            {
                curBallAction.OnActionUpdate();
            }
        }

        private Vector3 m_RotateDir = new Vector3(0, 0, 1);
        /// <summary>
        /// Spins only the model child around its local z axis, 10 degrees per call; the physics
        /// root is not rotated.
        /// </summary>
        public void RotateBall()
        {
            m_BallObj.transform.Rotate(m_RotateDir, 10f, Space.Self);
        }

        void LateUpdate()
        {
            if (m_IsShawdowVisible)
            {
                if (m_ShadowObj != null)
                {
                    // The shadow is a child of the ball root, so its world rotation is reset to
                    // keep it level whatever the root's rotation. It is then set to y 0.01
                    // directly under the model.
                    m_ShadowObj.transform.rotation = Quaternion.Euler(0, 0, 0);
                    Vector3 pos = m_BallObj.transform.position;
                    pos.y = 0.01f;
                    m_ShadowObj.transform.position = pos;
                }
            }
        }

        private void AddPhysicComponent()
        {
            m_Rigidbody = gameObject.AddComponent<Rigidbody>();
            m_Rigidbody.mass = 0.625f;
            m_Rigidbody.drag = 0.6f;
            m_Rigidbody.useGravity = true;
            m_Rigidbody.isKinematic = false;

            m_SphereCollider = gameObject.AddComponent<SphereCollider>();
            m_SphereCollider.radius = 0.123f;
            // A new physic material for this collider, so its bounciness is not shared with other
            // colliders.
            PhysicMaterial pm = new PhysicMaterial();
            pm.bounciness = 0.8f;
            m_SphereCollider.material = pm;
        }

        public void Shoot(int location, PlayerActionType playerActType)
        {
            // In PvE only, the previous holder's location is kept in prePlayerId before
            // playerLocation is overwritten. Pass, ChangeToPhysicsBall and ChangeToManual repeat
            // this step; Attach does not.
            if (MatchManager.Instance.mapType == MapType.Pve)
            {
                logicBall.prePlayerId = logicBall.playerLocation;
            }
            logicBall.playerLocation = location;
            logicBall.playerActType = playerActType;

            // The shoot action computes its state from the location and action type just written
            // to logicBall, before ChangeState starts it.
            BallAction ballItem = m_BallActionDictionary[BallActionType.Shoot];
            ballItem.CalculateBallState();
            
            ChangeState(BallActionType.Shoot);
        }

        public void Pass(int location, PlayerActionType playerActType)
        {
            if (MatchManager.Instance.mapType == MapType.Pve)
            {
                logicBall.prePlayerId = logicBall.playerLocation;
            }
            logicBall.playerLocation = location;
            logicBall.playerActType = playerActType;
            ChangeState(BallActionType.Pass);
        }

        /// <summary>
        /// Position and force are stored on logicBall before the switch, so they are in place when
        /// the physics action starts; this method does not touch the rigidbody itself.
        /// </summary>
        public void ChangeToPhysicsBall(Vector3 pos, Vector3 force, int location, PlayerActionType playerActType)
        {
            if (MatchManager.Instance.mapType == MapType.Pve)
            {
                logicBall.prePlayerId = logicBall.playerLocation;
            }
            logicBall.position = pos;
            logicBall.force = force;
            logicBall.playerLocation = location;
            logicBall.playerActType = playerActType;
            ChangeState(BallActionType.Physics);
        }
        
        public void ChangeToManual(int location, PlayerActionType playerActType, bool isSync = true)
        {
            if (MatchManager.Instance.mapType == MapType.Pve)
            {
                logicBall.prePlayerId = logicBall.playerLocation;
            }
            logicBall.playerLocation = location;
            logicBall.playerActType = playerActType;
            // Switches to the action registered under BallActionType.None.
            ChangeState(BallActionType.None);
        }

        public void ChangeToJump()
        {
            ChangeState(BallActionType.Jump);
        }

        public void Attach(int location, PlayerActionType playerActType, bool isSync = true)
        {
            logicBall.playerLocation = location;
            logicBall.playerActType = playerActType;
            ChangeState(BallActionType.Attach);
        }

        public void DisablePhysic()
        {
            // With the body kinematic and the collider off, the ball moves only by code and cannot
            // trigger OnTriggerEnter on the net.
            m_Rigidbody.isKinematic = true;
            m_SphereCollider.enabled = false;
        }

        public void EnablePhysic()
        {
            m_Rigidbody.isKinematic = false;
            m_SphereCollider.enabled = true;
        }

        public void AddForce(Vector3 force)
        {
            // Sets the velocity directly, replacing the current velocity instead of adding an
            // impulse, so the argument acts as a velocity.
            m_Rigidbody.velocity = force;
        }

        /// <summary>
        /// Order matters. logicBall is updated first, with isFromServer passed through. Then the
        /// old action ends and the new one is looked up and started, and only after that do
        /// listeners run. Switching to the current type again still ends and restarts that action.
        /// </summary>
        public void ChangeState(BallActionType ballActType, bool isFromServer = false)
        {
            logicBall.UpdateActType(ballActType, isFromServer);
           
            if (curBallAction != null)
            {
                curBallAction.OnActionEnd();
            }
            curBallAction = m_BallActionDictionary[ballActType];
            curBallActType = curBallAction.actionType;
            curBallAction.OnActionStart();

            if (OnBallStateEvt != null)
            {
                OnBallStateEvt();
            }
        }

        /// <summary>
        /// Asynchronous: onInitBall is called only after the model asset has loaded. The model goes
        /// under a new empty root that carries this controller and the physics components, and it
        /// takes the root's layer.
        /// </summary>
        public static void Create(LogicBall logicBall, System.Action<BallController> onInitBall)
        {
            ResManager.Instance.Load(string.Format("ball/{0}/main.ball", logicBall.ballConf.model_name), ResItemType.AssetList, resItem =>
            {
                GameObject obj = new GameObject();
                GameObject ballObj = (GameObject)Instantiate(resItem.assetArr[0]);
                ballObj.transform.SetParent(obj.transform);
                Util.SetLayer(ballObj, obj.layer);
                BallController ball = obj.AddComponent<BallController>();
                ball.SetData(logicBall, ballObj);

                onInitBall(ball);
            }, null);
        }

        /// <summary>
        /// An effect not yet attached is loaded and recorded; one already present just has its
        /// particles replayed. onAddEffect runs only on the loading path.
        /// </summary>
        public void AddEffect(string effName, System.Action onAddEffect = null)
        {
            if (!m_EffectDict.ContainsKey(effName))
            {
                EffectManager.Instance.ShowEffect(effName, gameObject.transform, Vector3.zero, effect =>
                {
                    // Checked again because two calls made before the first load completes both
                    // start a load; only the first loaded effect is recorded.
                    if (!m_EffectDict.ContainsKey(effName))
                    {
                        m_EffectDict.Add(effName, effect);
                    }
                    if (onAddEffect != null)
                    {
                        onAddEffect();
                    }
                });
            }
            else
            {
                Util.PlayAllParticle(m_EffectDict[effName].gameObject);
            }
        }

        public void RemoveEffect(string effName)
        {
            // An entry whose controller has already been destroyed compares equal to null in Unity
            // and is left in the dictionary.
            if (m_EffectDict.ContainsKey(effName))
            {
                EffectController eff = m_EffectDict[effName];
                if (eff != null)
                {
                    eff.Destroy();
                    m_EffectDict.Remove(effName);
                }
            }
        }

        public Vector3 Position
        {
            get { return transform.position; }
        }

        private bool m_HasDestroy;
        public void Destroy()
        {
            // The flag makes repeated calls destroy the root only once.
            if (!m_HasDestroy)
            {
                Destroy(gameObject);
                m_HasDestroy = true;
            }
        }



        private void OnTriggerEnter(Collider otherCollider)
        {
            // Only the object named netparent counts, and only while the match is in its Game or
            // Warmup action.
            if (otherCollider.gameObject.name.Equals(Netparent))
            {
                if (MatchManager.Instance.curMatchActType != MatchActType.Game && MatchManager.Instance.curMatchActType != MatchActType.Warmup)
                {
                    return;
                }
                var velocity = Rigidbody.velocity;
                // A rising ball is ignored, so only a ball falling through the net can score.
                if (velocity.y < 0)
                {
                    // Traces back along the reversed velocity to the point where the ball crossed
                    // height 3. Example: a ball at y 2.8 moving straight down has direction (0,
                    // -1, 0), so dis = 0.2 and the point sits at y 3 above the ball. The shot
                    // passes when that point is within 0.3 of BasketNetCenter in the xz plane.
                    var direction = velocity.normalized;
                    var ballPosition = transform.position;
                    var startDir = direction*-1;
                    var dis = (3 - ballPosition.y)/ Mathf.Abs(direction.y);
                    var point = ballPosition + startDir * dis;
                    if ( MathUtil.DistanXz(point, FieldConst.BasketNetCenter) < 0.3f)
                    {
                        // The net swings for any falling ball that passes this test; scoring also
                        // needs the ball in the Physics action after a Dunk, Shoot or Layup.
                        BasketNet.Instance.PlaySwing(direction);
                        if (curBallActType == BallActionType.Physics)
                        {
                            var playerActType = logicBall.playerActType;
                            if (playerActType == PlayerActionType.Dunk || playerActType == PlayerActionType.Shoot || playerActType == PlayerActionType.Layup)
                            {
                                logicBall.isSuccess = true;
                                Rigidbody.velocity = direction*0.8f;
                                var hero = MatchManager.Instance.hero;

                                // Synced maps ask the server to add one score; other maps score
                                // locally through ProcessPveScore.
                                if (MatchManager.Instance.IsMapNeedSyn())
                                {
                                    int delta = 1;

                                    LogicManager.Instance.ReqScore(delta);
                                }
                                else
                                {
                                    LogicManager.Instance.ProcessPveScore();
                                }

                                // selfTeamScore plays when the holding side is the hero's team,
                                // and always on Warmup maps; otherwise enemyTeamScore plays.
                                if (MatchManager.Instance.curHoldTeamSide == hero.logicPlayer.GetTeamSide() || MatchManager.Instance.mapType == MapType.Warmup)
                                {
                                    AudioManager.Instance.PlayRandomMatchSound(AudioConfig.selfTeamScore);
                                }
                                else
                                {
                                    AudioManager.Instance.PlayRandomMatchSound(AudioConfig.enemyTeamScore);
                                }
                                //挂节点
                                if (logicBall.isThreePoint)
                                {
                                    // Attached to lanbanObj at local offset (0, 0.4, 0.6) with 3
                                    // as the last argument; the non-three-point branch uses the
                                    // same placement with a different effect.
                                    MatchManager.Instance.AddEffect("ef_3point", MatchManager.Instance.lanbanObj.transform, new Vector3(0, 0.4f, 0.6f), 3f);
                                }
                                else
                                {
                                    MatchManager.Instance.AddEffect("ef_chenggong", MatchManager.Instance.lanbanObj.transform, new Vector3(0, 0.4f, 0.6f), 3f);
                                }
                                

                                AudioManager.Instance.PlayRandomMatchSound(AudioConfig.hitBasketNet);
                            }            
                        }
                    }
                }
            }
        }


        public void ShowBlockEffect()
        {
            MatchManager.Instance.AddSceneEffect("zd_ef_blocks_001",transform.position,3F);
            AudioManager.Instance.PlayRandomMatchSound(AudioConfig.blockSuccess);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }
    }
}
