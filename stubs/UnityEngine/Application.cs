// Stand-in for UnityEngine.Application: data paths set by the host (EngineLoop.SetPaths), the Android
// platform the project targets, frame-rate settings, Quit (sets EngineLoop.QuitRequested) and the
// log event fed by Debug.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        public static string dataPath { get { return EngineLoop.s_DataPath; } }
        public static string streamingAssetsPath { get { return EngineLoop.s_DataPath + "/StreamingAssets"; } }
        public static string persistentDataPath { get { return EngineLoop.s_PersistentDataPath; } }
        /// <summary>
        /// This is always Android, whatever the host is. Unity reports the platform the player
        /// actually runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static bool isPlaying { get { return true; } }
        public static string version { get; set; } = "1.0";
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static void Quit() { EngineLoop.QuitRequested = true; }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            LogCallback handler = logMessageReceived;
            if (handler == null) return;
            try
            {
                handler(condition, stackTrace, type);
            }
            catch (Exception e)
            {
                Console.Out.WriteLine("[Exception] in logMessageReceived: " + e);
            }
        }
    }
}
