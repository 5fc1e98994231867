/*
 * Starts the game from the first scene. Awake applies the inspector settings and sets up the SDK
 * log. Start then runs a chain of coroutines: it shows the loading panel, loads the panel's
 * background, and then either waits for the SDK's app-version check or moves straight on. The
 * drive step downloads and parses the game_first config, retrying through a confirm dialog until
 * the config parses. It then loads the Assembly-CSharp assembly and attaches that assembly's
 * GameMain component to this object. Along the way the loading view's progress moves through 0,
 * 10, 20 and 45.
 */
using System;
using System.Reflection;

using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

using Plugins.Utils;
using Assets.Plugins.Utils;
using Assets.Plugins.Scripts;

public class Driver : SingletonMonoBehavior<Driver> {

    public bool isLoadDll = false;
    public bool isCheckUpdate = true;
    public bool isClearPersistentDataPath = false;
    public bool ignorePersistentAssetFiles = false;

    /// <summary>
    /// 是否在审核中。
    /// </summary>
    public static bool InReview = false;

    /// <summary>
    /// UIRoot
    /// </summary>
    public GameObject uiRoot;

    /// <summary>
    /// DriverLoadView
    /// </summary>
    public DriverLoadView loadView = null;

    #region Awake
    void Awake()
    {
        // Registers the singleton first, so a second Driver throws before InitGame runs and before
        // anything is marked DontDestroyOnLoad.
        base.Awake();
        InitGame();
    }

    private void InitGame()
    {
        // This object survives scene loads, so the GameMain component added to it later does too.
        DontDestroyOnLoad(this.gameObject);
        DontDestroyOnLoad(uiRoot);

        Screen.sleepTimeout = SleepTimeout.NeverSleep;   // 防止界面自动关闭
        Application.targetFrameRate = DriverGlobal.defaultFrame;

        // A run that checks for updates never ignores persistent asset files, whatever the
        // inspector says. The resulting value is then published to DriverGlobal.
        if (isCheckUpdate)
            ignorePersistentAssetFiles = false;

        DriverGlobal.ignorePersistentAssetFiles = ignorePersistentAssetFiles;

        SimpleLogger.instance.Warning("@@@@@@ [Driver settings] isLoadDll: {0}, isCheckUpdate: {1}, isClearPersistentDataPath: {2}, ignorePersistentAssetFiles: {3}",
            isLoadDll, isCheckUpdate, isClearPersistentDataPath, ignorePersistentAssetFiles);

        // 强制更新打开
        if (isClearPersistentDataPath)
            FileUtils.DeleteDir(FileUtils.root, true);

        // 更新版本
        DriverGlobal.isCheckUpdate = isCheckUpdate;

        // 游戏起始的时候需要调用SDKProxy的相关初始化函数
        if (SDKProxy.instance.isSDKEnabled())
        {
            bool isProduction = true;
            // !!!必须，初始化sdk日志
            SDKProxy.instance.initSdkLog("log_sdk.txt", isProduction);
            // 如果是正式包需要显示输出所有sdk日志的话，发布之前要删除掉正式环境设置日志显示函数。正式版默认不显示SDK外部日志，内部日志正常显示。
            if (isProduction)
            {
                // 这里开启将屏蔽部分SDK部分日志。
                SDKProxy.instance.setSdkLog("SDK LOG 初始化完成");
            }
        }

        SimpleLogger.instance.Warning("@@@@@@ version name: {0}, version code: {1}",
            SDKProxy.instance.getVersionName(), SDKProxy.instance.getVersionCode());
    }
    #endregion

    #region 
    void Start()
    {
        StartCoroutine(OnStart());
    }

    /// <summary>
    /// Each step waits for the one before it, because LoadFirstBg writes into the loadView that
    /// ShowDriverLoadUI creates.
    /// </summary>
    IEnumerator OnStart()
    {
        // 显示Loding UI界面
        yield return StartCoroutine(ShowDriverLoadUI());

        // 加载第一张图片，写死的界面
        yield return StartCoroutine(LoadFirstBg());

        SDKProxy.instance.setDefaultCallbackGameObj("Driver");

        // With the SDK enabled, nothing here starts HandleDrive. Startup goes on only when
        // callback_checkAppVersion gets a code whose case starts it.
        if (SDKProxy.instance.isSDKEnabled())
        {
            SimpleLogger.instance.Info("正在检查游戏安装包版本");
            SDKProxy.instance.checkAppVersion();
        }
        else
            StartCoroutine( HandleDrive() ) ;

        yield return true;
    }

    /// <summary>
    /// 显示Reloding界面了。
    /// </summary>
    /// <returns></returns>
    IEnumerator ShowDriverLoadUI()
    {
        SimpleLogger.instance.Info("显示DriverLoad UI");
        // Step 1
       string loadViewFilePath = DriverCommPaths.DriverLoadViewPath.ToLower();
       // Runs once the panel bundle is loaded. It instantiates the panel, adds a DriverLoadView
       // and sets progress to zero. Later steps use loadView, so they depend on this callback
       // having run.
       SimpleLoader.OnLoaded onLoadViewLoaded = (UnityEngine.Object obj, WWW www) =>
       {
            GameObject go = GameObject.Instantiate(obj) as GameObject;
            loadView = go.AddComponent<DriverLoadView>();
            loadView.UpdateProgress(0.0f);
       };
       yield return StartCoroutine(SimpleLoader.instance.Load(loadViewFilePath, onLoadViewLoaded, null, null, true));

        yield return true;
    }

    /// <summary>
    /// 加载第一张图片。
    /// </summary>
    /// <returns></returns>
    IEnumerator LoadFirstBg()
    {
        // Step 2
        string loadViewFilePath = DriverCommPaths.DriverLoadingBGPath;
        // Needs the loadView set by ShowDriverLoadUI. It sets the background texture and moves
        // progress to 10.
        SimpleLoader.OnLoaded onLoadViewLoaded = (UnityEngine.Object obj, WWW www) =>
        {
            loadView.SetBgTex(obj as Texture2D);
            loadView.UpdateProgress(10f);
        };

        yield return StartCoroutine(SimpleLoader.instance.Load(loadViewFilePath, onLoadViewLoaded, null, null, true));
        yield return true;
    }

    /// <summary>
    ///  驱动器运行
    /// </summary>
    /// <returns></returns>
    IEnumerator HandleDrive()
    {
        // The config must be downloaded and parsed before the assembly is loaded and GameMain is
        // added.
        yield return StartCoroutine( HandleGameFirst() );

        #region Load Dll
        // Loaded by name. GameStart looks up the GameMain type in this assembly.
        DriverGlobal.assembly = Assembly.Load("Assembly-CSharp"); 
        #endregion
        yield return StartCoroutine( GameStart() );
    }

    IEnumerator HandleGameFirst()
    {
        // Initialised here so that game_first_url is ready for the download below.
        DriverGlobal.urlList.Init();
        yield return StartCoroutine(DownloadConfigFile());
        yield return true;
    }

    IEnumerator DownloadConfigFile()
    {
        SimpleLogger.instance.Info("下载game_first.xml");

        bool isConfigDownloaded = false;

        string configContent = null;

        // Declared as null first so the delegate can refer to itself and pass itself as the retry
        // action of the failure dialogs.
        SDKProxy.callback onDownloadConfigFile = null;
        onDownloadConfigFile = delegate()
        {
            // Each call starts a new download coroutine. A retry from a dialog calls the delegate
            // again instead of resuming an earlier download.
            StartCoroutine(Downloader.instance.DownloadFile(DriverGlobal.urlList.game_first_url,
                true,
                (WWW www) =>
                {
                    // Drops the UTF-8 byte order mark when the file has one.
                    configContent = System.Text.Encoding.UTF8.GetString ( www.bytes ).TrimStart('\uFEFF');

                    // A body that is no JSON is a failed download: the flag stays unset and the
                    // retry dialog is shown.
                    try
                    {
                        DriverGlobal.gameFirstData = JsonMapper.ToObject(configContent);
                    }
                    catch (JsonException)
                    {
                        SDKProxy.instance.showConfirm("提示", "配置文件下载失败，请检查网络并重试(1000)", "重试", "退出", onDownloadConfigFile, new SDKProxy.callback(SDKProxy.instance.exit));
                        return;
                    }
                    // Set only after parsing succeeds. This releases the wait loop below.
                    isConfigDownloaded = true;

                    loadView.UpdateProgress(20f);
                },
                (string realUrl, string errorMsg) =>
                {
                    // Failure path: logs the real URL, the error and the resolved IP, then offers
                    // a choice. Retry reruns the whole delegate; exit ends through SDKProxy.exit.
                    string ip = NetUtils.GetIPAddrStr(realUrl);
                    string msg = string.Format("config.txt下载失败，真实请求url：{0}，错误信息：{1}, ip：{2}", realUrl, errorMsg, ip);
                    ApmSimpleLogger.Error(1201, msg);

                    SimpleLogger.instance.Error(msg);
                    SDKProxy.instance.showConfirm("提示", "配置文件下载失败，请检查网络并重试(1000)", "重试", "退出", onDownloadConfigFile, new SDKProxy.callback(SDKProxy.instance.exit));
                },
                null
           ));
        };

        onDownloadConfigFile();

        // Checks once per frame. Until a download parses, this coroutine stays here, and
        // HandleDrive waits with it.
        while (isConfigDownloaded == false)
        {
            yield return null;
        }

        yield return true;
    }

    IEnumerator GameStart()
    {
        SimpleLogger.instance.Info("开始启动游戏");

        // Adds the GameMain type from the loaded assembly to this object, which persists across
        // scenes.
        gameObject.AddComponent(DriverGlobal.assembly.GetType("GameMain"));
        loadView.UpdateProgress(45f);

        yield return null;
    }

    public void HideLoadingView()
    {
        // Setting loadView to null makes a second call do nothing.
        if (loadView != null)
        {
            GameObject.Destroy(loadView.gameObject);
            loadView = null;
        }
    }

    #endregion

    #region android call back

    public void callback_fnInitFailed(string result)
    {
        ApmSimpleLogger.Error(1001, "蜂鸟sdk初始化失败");
    }

    public void callback_showConfirm(string data)
    {
        SDKProxy.instance.callback_showConfirm(data);
    }

    public void callback_checkAppVersion(string result)
    {
        // The result arrives as a numeric string, and int.Parse throws on text that is not a
        // number. A number that matches no named case falls to default and continues as success.
        CheckAppVersionResult status = (CheckAppVersionResult)int.Parse(result);
        SimpleLogger.instance.Warning("callback_checkAppVersion(), result: {0}, status: {1}", result, status);

        // Action
        switch (status)
        {
            case CheckAppVersionResult.NoSDCard:
                ApmSimpleLogger.Error(1101, "检测不到SD卡，请确认SD卡是否存在。");
                // Retry runs checkAppVersion again; exit ends through SDKProxy.exit. The
                // version-check failure, network error and exception cases follow the same pattern
                // with their own error codes.
                SDKProxy.instance.showConfirm("提示", "检测不到SD卡，请确认SD卡是否存在。(1101)", "重试", "退出", new SDKProxy.callback(SDKProxy.instance.checkAppVersion), new SDKProxy.callback(SDKProxy.instance.exit));
                break;
            case CheckAppVersionResult.OnCancelForceUpdate:
                SDKProxy.instance.exit();
                break;
            case CheckAppVersionResult.OnCheckVersionFailure:
                ApmSimpleLogger.Error(1102, "检测安装包版本失败，请稍后重试。");
                SDKProxy.instance.showConfirm("提示", "检测安装包版本失败，请稍后重试。(1102)", "重试", "退出", new SDKProxy.callback(SDKProxy.instance.checkAppVersion), new SDKProxy.callback(SDKProxy.instance.exit));
                break;
            // Only logs. Startup does not continue from this case.
            case CheckAppVersionResult.OnForceUpdateLoading:
                SimpleLogger.instance.Info("正在下载游戏安装包");
                break;
            case CheckAppVersionResult.OnNetError:
                ApmSimpleLogger.Error(1103, "网络异常，请稍后重试。");
                SDKProxy.instance.showConfirm("提示", "网络异常，请稍后重试。(1103)", "重试", "退出", new SDKProxy.callback(SDKProxy.instance.checkAppVersion), new SDKProxy.callback(SDKProxy.instance.exit));
                break;
            case CheckAppVersionResult.OnException:
                ApmSimpleLogger.Error(1104, "安装包更新异常，请稍后重试。");
                SDKProxy.instance.showConfirm("提示", "安装包更新异常，请稍后重试。(1104)", "重试", "退出", new SDKProxy.callback(SDKProxy.instance.checkAppVersion), new SDKProxy.callback(SDKProxy.instance.exit));
                break;
            // A version in review still continues to HandleDrive, with the static InReview flag
            // set first.
            case CheckAppVersionResult.OnInReview:
                Debug.LogError("当前版本正在审核中不要更新Lua代码");
                InReview = true;
                StartCoroutine(HandleDrive());
                break;
            case CheckAppVersionResult.Good:
            // Good, a cancelled normal update and any unlisted code all continue startup.
            case CheckAppVersionResult.OnCanelNormalUpdate:
            default:
                StartCoroutine(HandleDrive());
                break;
        }
    }
    #endregion
}
