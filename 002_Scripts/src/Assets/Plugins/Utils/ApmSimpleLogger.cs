using System;
using System.IO;
using UnityEngine;

/// <summary>
/// APM error codes.
/// </summary>
public enum ApmErrorCode
{
    CORE_ERROR_EXCEPTION = 2001,
    CORE_ERROR_NO_SDK_LOGIN_FAILED = 2002,
    CORE_ERROR_SDK_LOGIN_TIME_OUT = 2003,
}

/// <summary>
/// APM (error telemetry) client: each report is tagged with the server and user and appended to
/// persistentDataPath/apm/apm.txt.
/// </summary>
public class ApmSimpleLogger
{
    public static readonly ApmSimpleLogger instance = new ApmSimpleLogger();

    public int server_id { get; set; }
    public string uid { get; set; }

    public static void Error(int code, string msg)
    {
        string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} code:{1} server_id:{2} uid:{3} {4}",
            DateTime.Now, code, instance.server_id, instance.uid, msg);
        Debug.LogWarning("[APM] " + line);
        try
        {
            string dir = Application.persistentDataPath + "/apm";
            Directory.CreateDirectory(dir);
            File.AppendAllText(dir + "/apm.txt", line + "\n");
        }
        catch (Exception e)
        {
            Debug.LogWarning("[APM] " + e.Message);
        }
    }
}
