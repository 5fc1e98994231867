// Stand-in for UnityEngine.Input (legacy input manager) fed by the host: keys through SetKey, touches
// through SetTouches. A key change made between frames is seen by the next frame; GetKeyDown/GetKeyUp
// are true during that one frame only.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
        static readonly Dictionary<KeyCode, int> s_DownFrame = new Dictionary<KeyCode, int>();
        static readonly Dictionary<KeyCode, int> s_UpFrame = new Dictionary<KeyCode, int>();
        static Touch[] s_Touches = new Touch[0];

        // Host feed: press or release a key.
        public static void SetKey(KeyCode key, bool down)
        {
            if (down == s_Held.Contains(key))
            {
                return;
            }
            int frame = EngineLoop.FrameCount + 1;
            if (down)
            {
                s_Held.Add(key);
                s_DownFrame[key] = frame;
            }
            else
            {
                s_Held.Remove(key);
                s_UpFrame[key] = frame;
            }
        }

        // Host feed: the fingers now on the screen (none lifts them all); kept until the next call.
        public static void SetTouches(params Touch[] touches)
        {
            s_Touches = touches == null ? new Touch[0] : (Touch[])touches.Clone();
        }

        public static bool GetKey(KeyCode key)
        {
            return s_Held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            int frame;
            return s_DownFrame.TryGetValue(key, out frame) && frame == EngineLoop.FrameCount;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            int frame;
            return s_UpFrame.TryGetValue(key, out frame) && frame == EngineLoop.FrameCount;
        }

        public static Touch[] touches
        {
            get { return (Touch[])s_Touches.Clone(); }
        }

        public static int touchCount
        {
            get { return s_Touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return s_Touches[index];
        }
    }
}
