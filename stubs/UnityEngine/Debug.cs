// Stand-in for UnityEngine.Debug: writes "[Log] ", "[Warning] ", "[Error] ", "[Exception] " lines to
// Console.Out and raises Application.logMessageReceived on the main thread (messages from other threads
// are delivered at the start of the next frame).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        static readonly object s_Lock = new object();
        static readonly Queue<KeyValuePair<string, KeyValuePair<string, LogType>>> s_Threaded = new Queue<KeyValuePair<string, KeyValuePair<string, LogType>>>();

        public static void Log(object message) { Write(LogType.Log, message); }
        /// <summary>
        /// Every context argument here is dropped; Unity attaches it to the log entry so the editor
        /// can select that object.
        /// </summary>
        public static void Log(object message, Object context) { Write(LogType.Log, message); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message); }

        public static void LogException(Exception exception) { LogException(exception, null); }

        public static void LogException(Exception exception, Object context)
        {
            Emit(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "");
        }

        static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            // Log entries get no stack trace here, whereas Unity records a script stack trace for
            // Log messages too by default.
            string trace = type == LogType.Log ? "" : new System.Diagnostics.StackTrace(2, false).ToString();
            Emit(type, text, trace);
        }

        static void Emit(LogType type, string text, string trace)
        {
            lock (s_Lock)
            {
                Console.Out.WriteLine(Prefix(type) + text);
                if (!EngineLoop.IsMainThread)
                {
                    s_Threaded.Enqueue(new KeyValuePair<string, KeyValuePair<string, LogType>>(text, new KeyValuePair<string, LogType>(trace, type)));
                    return;
                }
            }
            Application.RaiseLog(text, trace, type);
        }

        static string Prefix(LogType type)
        {
            switch (type)
            {
                case LogType.Warning: return "[Warning] ";
                case LogType.Error: return "[Error] ";
                case LogType.Exception: return "[Exception] ";
                default: return "[Log] ";
            }
        }

        internal static void FlushThreaded()
        {
            while (true)
            {
                KeyValuePair<string, KeyValuePair<string, LogType>> item;
                lock (s_Lock)
                {
                    if (s_Threaded.Count == 0) return;
                    item = s_Threaded.Dequeue();
                }
                Application.RaiseLog(item.Key, item.Value.Key, item.Value.Value);
            }
        }
    }
}
