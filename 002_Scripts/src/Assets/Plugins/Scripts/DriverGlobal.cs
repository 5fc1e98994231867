/*
 * Shared static startup settings. Driver copies its inspector flags here and stores the loaded
 * game assembly and the parsed game_first JSON. It reads the frame rate and URL list from here.
 * The fixed 1920x1080 reference resolution is compared with the screen's aspect ratio.
 */
using System.Reflection;

using UnityEngine;
using LitJson;


namespace Assets.Plugins.Scripts
{
    public class DriverGlobal
    {
        public static readonly string AbFilePostfix = ".assetbundle";

        public static Assembly assembly = null;
        public static int defaultFrame = 30;
        public static int lowFrame = 10;

        public static UrlList urlList = new UrlList();
        public static bool ignorePersistentAssetFiles = false;

        #region #2560*1600
        public static readonly int GameResolutionWidth = 1920;                      //1920
        public static readonly int GameResolutionHeight = 1080;                     //1080
        public static bool isFitHeight = true;
        public static bool isCheckUpdate = true;
        public static bool isVersionNameUpdated = false;
        #endregion

        /// <summary>
        /// 是否宽度填充 scaleFact_by_widthOrHeight_cur_anchorStandardArea
        /// </summary>
        public static bool IsFitWidth
        {
            // True when the screen is narrower than 16:9. For example, 1024x768 gives 1.33 < 1.78,
            // which is true, while 2560x1080 gives 2.37, which is false.
            get { return (float)Screen.width / (float)Screen.height < (float)GameResolutionWidth / (float)GameResolutionHeight; }
        }

        public static bool MixFlag
        {
            get { return false; }
        }

        public static JsonData gameFirstData;
    }
}
