/*
 * Static logging front end, also exposed to Lua. Each message must pass a tag block list and a
 * minimum level, is formatted with an optional stack trace and timestamp, and is handed to a
 * SimpleLogWriter. Setup reads the settings from an XML element and also fills SocketManager's
 * blocked protocol ids. It subscribes to Unity's log stream so exceptions are logged and reported
 * to ApmSimpleLogger. Close releases the writer.
 */
using System;
using System.Linq;
using UnityEngine;
using Assets.Scripts.Core.Net;
using System.Diagnostics;
using XLua;

namespace Assets.Scripts.Utils
{
    [LuaCallCSharp(GenFlag.No)]
    public class Log
    {
        /// <summary>
        /// Minimum level written; it stays LogLevel.None until Setup reads the logLevel attribute.
        /// </summary>
        public static LogLevel curLogLevel = LogLevel.None;

        public static bool isShowDate = true;
        public static bool isShowStack = true;
        public static bool isShowEditor = true;

        /// <summary>
        /// Tags whose messages are dropped; a null or empty array lets every tag through.
        /// </summary>
        public static string[] blockTagArr;

        private static SimpleLogWriter m_LogWriter = new SimpleLogWriter();

        public Log()
        {
        }

        public static void Setup(System.Security.SecurityElement xmlNode)
        {
            string blockProtoID = xmlNode.Attribute("blockProtoId");
            if (!string.IsNullOrEmpty(blockProtoID))
            {
                // Comma-separated ids; int.Parse throws on any non-numeric entry, which leaves the
                // rest of Setup undone.
                string[] blockStrArr = blockProtoID.Split(new char[] { ',' });
                SocketManager.Instance.blockProtoIdArr = new int[blockStrArr.Length];
                for (int i = 0; i < blockStrArr.Length; i++)
                {
                    SocketManager.Instance.blockProtoIdArr[i] = int.Parse(blockStrArr[i]);
                }
            }

            // logLevel, isShowDate and isShowStack are required, since a missing or malformed
            // attribute makes the parse throw.
            curLogLevel = (LogLevel)(int.Parse(xmlNode.Attribute("logLevel")));
            isShowDate = bool.Parse(xmlNode.Attribute("isShowDate"));
            isShowStack = bool.Parse(xmlNode.Attribute("isShowStack"));
            // Setup always turns editor output off, whatever the XML holds.
            isShowEditor = false;
            
            string blockTag = xmlNode.Attribute("blockTag");
            if (!string.IsNullOrEmpty(blockTag))
            {
                blockTagArr = blockTag.Split(new char[] { ',' });
            }
            // Each call adds one more subscription, so a second Setup would report each Unity
            // exception twice.
            Application.logMessageReceived += ProcessExceptionReport;
        }


        public static void InfoSimple(string message, params object[] argv)
        {
            Info(LogTag.other, message, argv);
        }

        public static void Info(string tag, string message, params object[] argv)
        {
            WriteLog(tag, LogLevel.Info, message, argv);
        }

        public static void WarnSimple(string message, params object[] argv)
        {
            Warn(LogTag.other, message, argv);
        }

        public static void Warn(string tag, string message, params object[] argv)
        {
            WriteLog(tag, LogLevel.Warning, message, argv);
        }

        public static void ErrorSimple(string message, params object[] argv)
        {
            Error(LogTag.other, message, argv);
        }

        public static void Error(string tag, string message, params object[] argv)
        {
            WriteLog(tag, LogLevel.Error, message, argv);
        }

        private static void WriteLog(string tag, LogLevel level, string message, params object[] argv)
        {
            // The tag filter runs first and the level filter second; formatting and stack capture
            // only happen for messages that pass both.
            if (!IsHandleLogTag(tag))
            {
                return;
            }

            if (!IsHandleLogLevel(level))
            {
                return;
            }

            string logText = LoggerStringFormat(message, isShowStack, argv);
            m_LogWriter.WriteLog(tag, logText, level, isShowEditor);
        }

        /// <summary>
        /// Bypasses the tag and level filters and writes only when running in the Windows editor.
        /// </summary>
        public static void DebugWriteOnlyLog(string message, bool showStack, params object[] argv)
        {
            // 只有在PC才输出日志
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                string logText = LoggerStringFormat(message, showStack, argv);
                m_LogWriter.WriteLog("Debug", logText, LogLevel.Debug, false);
            }
        }

        private static void ProcessExceptionReport(string message, string stackTrace, LogType type)
        {
            LogLevel level = LogLevel.Debug;
            switch (type)
            {
                case LogType.Log:
                    level = LogLevel.Debug;
                    break;
                case LogType.Error:
                    level = LogLevel.Error;
                    break;
                case LogType.Exception:
                    level = LogLevel.Except;
                    break;
                case LogType.Assert:
                    level = LogLevel.Debug;
                    break;
                case LogType.Warning:
                    level = LogLevel.Warning;
                    break;
            }

            // Only levels at or above LogLevel.Except are re-logged under the system tag and sent
            // to APM; in the mapping above, only LogType.Exception gives Except.
            if (level >= LogLevel.Except)
            {
                string logText = string.Format("消息：{0}\r\n堆栈：{1}", message, stackTrace);
                Error(LogTag.system, logText);
                ApmSimpleLogger.Error((int)ApmErrorCode.CORE_ERROR_EXCEPTION, logText);
            }
        }
        
        /// <summary>
        /// 前后端配置的过滤可以打印的日志
        /// </summary>
        public static bool IsHandleLogTag(string tag)
        {
            if (blockTagArr == null || blockTagArr.Length == 0)
            {
                return true;
            }

            return blockTagArr.Contains(tag) ? false : true;
        }

        /// <summary>
        /// 前端运行时配置的只处理某一级别的日志
        /// </summary>
        private static bool IsHandleLogLevel(LogLevel level)
        {
            return level >= Log.curLogLevel ? true : false;
        }

        /// <summary>
        /// 日志格式化
        /// </summary>
        private static string LoggerStringFormat(string message, bool showStack, params object[] argv)
        {
            string logText;
            try
            {
                // Without arguments the message is used verbatim, so braces in it need no
                // escaping.
                if (argv == null || argv.Length == 0)
                {
                    logText = message;
                }
                else
                {
                    logText = string.Format(message, argv);
                }
            }
            catch (Exception e)
            {
                // A format error replaces the message with the exception text instead of throwing
                // to the caller.
                logText = e.ToString();
            }

            if (showStack)
            {
                logText = logText + "\r\n" + GetStackInfo();
            }

            if (isShowDate)
            {
                // The prefix uses local time down to milliseconds, followed by a space.
                logText = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss,fff ") + logText;
            }

            return logText;
        }

        private static string GetStackInfo()
        {
            // Skips 3 frames, which for Info, Warn and Error are GetStackInfo, LoggerStringFormat
            // and WriteLog, so the trace begins at that public method.
            StackTrace st = new StackTrace(3, true);
            return st.ToString();
        }

        public static void Close()
        {
            if (m_LogWriter != null)
            {
                m_LogWriter.Close();
                m_LogWriter = null;
            }
        }
    }
}
