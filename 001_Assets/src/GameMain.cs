/*
 * Drives app startup as a chain of asynchronous callbacks, each starting the next step. Start adds
 * the core managers. Next come the game config XML, the file list and every listed .conf file one
 * at a time, then the shader bundle, the resource dependency table and the preloaded sprite
 * atlases. The loading view is moved to 50, 70, 75 and 92 percent along the way. Login then goes
 * through the SDK, connecting to the server named in the game-first data, or shows the Lua login
 * view when the SDK is disabled.
 */
using Assets.Plugins.Scripts;
using Assets.Scripts;
using Assets.Scripts.Core.Config;
using Assets.Scripts.Core.Net;
using Assets.Scripts.Core.Res;
using Assets.Scripts.Core.UI;
using Assets.Scripts.Manager;
using Assets.Scripts.SDK;
using Assets.Scripts.Utils;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine;

public class GameMain : SingletonMonoBehavior<GameMain>
{
    public float startLoginTime;
    /// <summary>
    /// Names built from GameConfig.confArr with ".conf" appended. m_LoadConfIndex walks them in
    /// order.
    /// </summary>
    private readonly List<string> m_ConfFileList = new List<string>();
    private readonly string[] m_PreLoadSprNameArr = new string[]{
        "texture/match.atlas.texture", 
        "texture/button.atlas.texture", 
        "ui/atlas/mainui.assetbundle"
     };
    private int m_LoadConfIndex;
    /// <summary>
    /// Run once after every conf file is loaded, then cleared.
    /// </summary>
    private Action m_OnLoadComplete;

    private void AddDevelopmentSetting()
    {
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            Application.runInBackground = true;
        }
    }

    /// <summary>
    /// Global.Init runs before the managers are added, so isKeyBoard and deviceInfo are set first.
    /// ResManager has to exist before InitRes, which Start calls next.
    /// </summary>
    private void InitGame()
    {
        Global.Instance.Init();
        base.gameObject.AddComponent<ResManager>();
        base.gameObject.AddComponent<SocketManager>();
        base.gameObject.AddComponent<SDKCallbackManager>();
        base.gameObject.AddComponent<LuaManager>();
        base.gameObject.AddComponent<UiManager>();
        this.AddDevelopmentSetting();
    }

    public void InitLogin()
    {
        Global.Instance.gatewayTime = 0;
        if (LuaUtil.IsSdkEnable())
        {
            // The callback is registered before login is requested, so the SDK's success reply
            // reaches OnSdkLoginSucc. startLoginTime records when the request began.
            SingletonMonoBehavior<SDKCallbackManager>.Instance.loginCallback = new Action(this.OnSdkLoginSucc);
            this.startLoginTime = Time.realtimeSinceStartup;
            SDKProxy.instance.login();
        }
        else
        {
            SingletonMonoBehavior<LuaManager>.Instance.ShowUi("LoginView");
        }
    }

    private void InitRes()
    {
        this.LoadConfig(new Action(this.OnLoadConfig));
    }

    public void LoadConfig(Action onLoadComplete)
    {
        this.m_OnLoadComplete = onLoadComplete;
        // The file list is requested only inside the game XML callback, because confArr is filled
        // by ParseFileList after ParseXml.
        SingletonMonoBehavior<ResManager>.Instance.Load("Config/game.assetbundle", ResItemType.Text, delegate (ResLoadItem resItem) {
            Singleton<GameConfig>.Instance.ParseXml(resItem.rawData.ToString());
            SingletonMonoBehavior<ResManager>.Instance.Load("Config/file_list.assetbundle", ResItemType.Text, delegate (ResLoadItem fileListItem) {
                Singleton<GameConfig>.Instance.ParseFileList(fileListItem.rawData.ToString());
                // With no "conf" line, confArr is null and this loop throws. An empty list makes
                // LoadSingleConf index past the end.
                foreach (string str in Singleton<GameConfig>.Instance.confArr)
                {
                    this.m_ConfFileList.Add(str + ".conf");
                }
                this.LoadSingleConf();
                SingletonMonoBehavior<Driver>.Instance.loadView.UpdateProgress(50f);
            }, null);
        }, null);
    }

    private void LoadSingleConf()
    {
        // Loads one file per call. Its callback advances the index and calls this method again, so
        // the conf files load strictly one after another.
        SingletonMonoBehavior<ResManager>.Instance.Load("conf/" + this.m_ConfFileList[this.m_LoadConfIndex], ResItemType.Bytes, delegate (ResLoadItem resItem) {
            byte[] buffer = resItem.bytes;
            string s = this.m_ConfFileList[this.m_LoadConfIndex];
            // The type name comes from the file name. For example, "hero.conf" becomes
            // "Hero.Conf", the text before ".Conf" is taken with a case-insensitive search, and
            // the result is "Conf.HeroConfList". Title casing follows the current thread culture.
            s = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(s);
            s = "Conf." + s.Substring(0, s.IndexOf(".conf", StringComparison.OrdinalIgnoreCase)) + "ConfList";
            Type type = Assembly.GetCallingAssembly().GetType(s);
            // If no type has that name, the file is skipped without a log, and the index still
            // advances.
            if (type != null)
            {
                MemoryStream source = new MemoryStream(buffer);
                try
                {
                    // Builds protobuf-net's Serializer.Deserialize<T>(Stream) for the runtime type
                    // and stores the result in ConfigManager under the type name. Errors from
                    // Invoke or a duplicate key are caught, and only their stack trace is logged.
                    MethodInfo method = typeof(Serializer).GetMethod("Deserialize", new Type[] { typeof(Stream) });
                    MethodInfo deserialize = method.MakeGenericMethod(new Type[]{type});
                    object confList = deserialize.Invoke(null, new object[]{source});
                    Singleton<ConfigManager>.Instance.confListDict.Add(s, confList);
                }
                catch (Exception exception)
                {
                    Log.InfoSimple("Deserialize error:" + exception.StackTrace, new object[0]);
                    source.Close();
                }
            }
            this.m_LoadConfIndex++;
            if (this.m_LoadConfIndex >= this.m_ConfFileList.Count)
            {
                // ParseToDict runs only once every file has been handled, whether it loaded or
                // not.
                Singleton<ConfigManager>.Instance.ParseToDict();
                if (this.m_OnLoadComplete != null)
                {
                    this.m_OnLoadComplete();
                    this.m_OnLoadComplete = null;
                }
            }
            else
            {
                this.LoadSingleConf();
            }
        }, null);
    }

    private void OnLoadConfig()
    {
        SingletonMonoBehavior<Driver>.Instance.loadView.UpdateProgress(70f);
        this.LoadShader();
    }

    private void LoadShader()
    {
        SingletonMonoBehavior<ResManager>.Instance.Load(GameCommPaths.ShaderFilePath, ResItemType.Assetbundle, new OnLoadFinsh(this.OnShaderLoaded), null);
    }

    private void OnShaderLoaded(ResLoadItem loadItem)
    {
        if (loadItem == null)
        {
            // A failed shader load still continues startup, with ShaderManager given a null
            // bundle.
            Singleton<ShaderManager>.Instance.Init(null);
        }
        else
        {
            Singleton<ShaderManager>.Instance.Init(loadItem.assetBundle);
        }
        // The dependency table is built in a coroutine on this object, and the next step waits for
        // its callback.
        base.StartCoroutine(SingletonMonoBehavior<ResManager>.Instance.InitDepDict(new Action(this.OnLoadDepDict)));
    }

    private void OnLoadDepDict()
    {
        SingletonMonoBehavior<Driver>.Instance.loadView.UpdateProgress(75f);
        // The per-sprite callback does nothing; only the end callback moves startup on.
        Singleton<SpriteManager>.Instance.PreLoad(this.m_PreLoadSprNameArr, new Action(this.OnPreLoadSprite), new Action(this.OnPreLoadSpriteEnd));
    }

    private void OnPreLoadSprite()
    {
    }
     
    private void OnPreLoadSpriteEnd()
    {
        SingletonMonoBehavior<Driver>.Instance.loadView.UpdateProgress(92f);
        // App-level preload starts before login, at the end of the loading chain.
        Singleton<PreloadManager>.Instance.EnterAppPreload();
        this.InitLogin();
    }

    private void OnSdkLoginSucc()
    {
        // Reads the server id, name, IP and port from the "server" node of the game-first data.
        // The id also goes to the APM logger, and the connection uses the stored static values.
        Global.UpdateServerId(int.Parse(DriverGlobal.gameFirstData["server"]["id"].ToString()));
        Global.serverName = DriverGlobal.gameFirstData["server"]["name"].ToString();
        Global.serverIp = DriverGlobal.gameFirstData["server"]["ip"].ToString();
        Global.serverPort = int.Parse(DriverGlobal.gameFirstData["server"]["port"].ToString());
        SingletonMonoBehavior<SocketManager>.Instance.ConnectLogin(Global.serverIp, Global.serverPort);
    }

    /// <summary>
    /// Unity calls Start once, so this is the single entry point of the startup chain.
    /// </summary>
    private void Start()
    {
        this.InitGame();
        this.InitRes();
    }
}
