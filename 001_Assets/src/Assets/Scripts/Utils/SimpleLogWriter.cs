/*
 * Writes tagged log lines both to the Unity console, with color markup and a level-matched log
 * call, and to a text file under the persistent data folder. The constructor opens the file, and
 * WriteLog sends each message through the handler set there. Close flushes and drops the file, so
 * later writes go to the console only. A lock shared by all instances keeps each line whole when
 * several threads log at once.
 */
using System;
using System.IO;
using UnityEngine;
using Debug = UnityEngine.Debug;
using File = System.IO.File;

namespace Assets.Scripts.Utils
{
    internal class SimpleLogWriter
    {
        /// <summary>
        /// Null when the file could not be opened or after Close; Write then skips the file part.
        /// </summary>
        private StreamWriter m_Sw;
        private static readonly object Locker = new object();
        readonly Action<string, string, LogLevel, bool> m_WriteHandler;

        public SimpleLogWriter()
        {
            // The file name always uses RuntimePlatform.Android, giving log/log_Android.txt on
            // every platform. FileMode.Create below empties any earlier file of that name each
            // time a writer is made.
            var logDir = string.Format("{0}/log", Application.persistentDataPath);
            var platform = RuntimePlatform.Android;
            var logName = string.Format("log_{0}.txt", platform);
            string logFile = string.Format("{0}/{1}", logDir, logName);
            try
            {
                if (!Directory.Exists(logDir))
                {
                    Directory.CreateDirectory(logDir);
                }
                // ReadWrite sharing lets other readers open the file while this writer holds it.
                FileStream fs = new FileStream(logFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                m_Sw = new StreamWriter(fs);
                // The handler is set here when the file opened. If it failed, the catch sets it
                // too, so console output still works without the file.
                m_WriteHandler = Write;
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
                m_WriteHandler = Write;
            }
        }

        public void WriteLog(string tag, string msg, LogLevel level, bool writeEditorLog)
        {
            m_WriteHandler(tag, msg, level, writeEditorLog);
        }

        private void Write(string tag, string msg, LogLevel level, bool writeEditorLog)
        {
            // Locker is static, so separate writer instances also wait for each other, not just
            // threads using one writer.
            lock (Locker)
            {
                try
                {
                    if (writeEditorLog == true)
                    {
                        string editorMsg = string.Format("<color=#ffff00>[{0}]</color> <color=#00ff00>[{1}]</color>: {2}", level,
                            tag, msg);

                        // Levels not listed here print nothing to the console but still reach the
                        // file.
                        switch (level)
                        {
                            case LogLevel.Debug:
                            case LogLevel.Info:
                                Debug.Log(editorMsg);
                                break;
                            case LogLevel.Warning:
                                Debug.LogWarning(editorMsg);
                                break;
                            case LogLevel.Error:
                            case LogLevel.Except:
                            case LogLevel.Critical:
                                Debug.LogError(editorMsg);
                                break;
                        }
                    }

                    if (m_Sw != null)
                    {
                        string fileMsg = string.Format("[{0}] [{1}]: {2}", level, tag, msg);
                        m_Sw.WriteLine(fileMsg);
                        // Flushing after every line keeps the file current even if the process
                        // ends without Close.
                        m_Sw.Flush();
                    }
                }
                catch (Exception e)
                {
                    Debug.LogError(e.Message);
                }
            }
        }

        public void Close()
        {
            try
            {
                if (m_Sw != null)
                {
                    m_Sw.Flush();
                    m_Sw.Close();
                    // Nulling the writer makes later Write calls skip the file instead of writing
                    // to a closed stream.
                    m_Sw = null;
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
            }
        }
    }
}
