/*
 * Bootstraps the fight scene when the component starts: Init runs InitControl and then LoadField,
 * whose body is empty. InitControl attaches MainCameraControl to the main camera, looks up the
 * Content object and the camera at UIRoot/UI Camera, adds MatchManager and then initializes
 * LogicManager. On application quit it closes the socket and the log before quitting.
 */
using Assets.Scripts.Core.Res;
using Assets.Scripts.Fight.Camera;
using Assets.Scripts.Fight.Logic;
using Assets.Scripts.Fight.Match;
using Assets.Scripts.Utils;
using Assets.Scripts.Core.Net;
using UnityEngine;

namespace Assets.Scripts.Fight
{
    public class MainControl : SingletonMonoBehavior<MainControl>
    {
        public GameObject content;
        public GameObject mainCamera;

        public UnityEngine.Camera uiCamera;
        public UnityEngine.Camera gameCamera;

        void Start()
        {
            Init();
        }

        public void Init()
        {
            InitControl();
            LoadField();
        }

        void InitControl()
        {
            mainCamera = UnityEngine.Camera.main.gameObject;
            mainCamera.AddComponent<MainCameraControl>();

            content = GameObject.Find("Content");

            uiCamera = GameObject.Find("UIRoot/UI Camera").GetComponent<UnityEngine.Camera>();
            gameCamera = UnityEngine.Camera.main;

            AddComponent<MatchManager>();

            LogicManager.Instance.Init();
        }

        void LoadField()
        {

        }

        void OnLoadField(ResLoadItem resItem)
        {

        }

        void OnApplicationQuit()
        {
            SocketManager.Instance.Close();
            Log.Close();
            Application.Quit();
        }
    }
}
