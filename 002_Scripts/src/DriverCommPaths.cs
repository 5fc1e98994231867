using UnityEngine;

public class DriverCommPaths {

    public static readonly string UrlListFilePath_ForAndroid = "UrlList_Android.txt";
    public static readonly string UrlListFilePath_ForIOS = "UrlList_IOS.txt";
    public static readonly string UrlListFilePath_ForOther = "UrlList.txt";
    /// <summary>
    /// The file for the platform the build targets.
    /// </summary>
#if UNITY_ANDROID
    public static readonly string UrlListFilePath = UrlListFilePath_ForAndroid;
#elif UNITY_IOS
    public static readonly string UrlListFilePath = UrlListFilePath_ForIOS;
#else
    public static readonly string UrlListFilePath = UrlListFilePath_ForOther;
#endif
    public static readonly string DriverConfFilePath = "driver_conf";

    /// <summary>
    /// 驱动器读取的界面
    /// </summary>
    public static readonly string DriverLoadViewPath = "UI/Loading/Panel_Loading.assetbundle";

    /// <summary>
    /// 驱动器读取的背景图片
    /// </summary>
    public static readonly string DriverLoadingBGPath = "texture/bg_bg.texture";

    public static readonly string GameVersionFilePath = "GameVersion.assetbundle";
    public static readonly string GameVersionFilePath_local = "GameVersion_local.txt";
    /// <summary>
    /// Path of the game assembly bundle, under the XG/Code folder.
    /// </summary>
    public static readonly string DllFilePath = "XG/Code/Assembly-CSharp.assetbundle";

}
