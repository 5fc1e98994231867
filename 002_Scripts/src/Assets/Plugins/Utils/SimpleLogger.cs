using UnityEngine;

namespace Plugins.Utils
{
    /// <summary>
    /// Driver-side logger, used before the game's Log is set up.
    /// </summary>
    public class SimpleLogger
    {
        public static readonly SimpleLogger instance = new SimpleLogger();

        public void Info(string msg)
        {
            Debug.Log("[Driver] " + msg);
        }

        public void Warning(string format, params object[] args)
        {
            Debug.LogWarning("[Driver] " + string.Format(format, args));
        }

        public void Error(string msg)
        {
            Debug.LogError("[Driver] " + msg);
        }
    }
}
