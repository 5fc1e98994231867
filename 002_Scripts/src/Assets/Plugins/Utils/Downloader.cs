using System;
using System.Collections;
using UnityEngine;

namespace Plugins.Utils
{
    /// <summary>
    /// HTTP GET with success and failure callbacks; reports the url it really requested.
    /// </summary>
    public class Downloader
    {
        public delegate void OnSuccess(WWW www);
        public delegate void OnError(string realUrl, string errorMsg);
        public delegate void OnProgress(float progress);

        public static readonly Downloader instance = new Downloader();

        public IEnumerator DownloadFile(string url, bool noCache, OnSuccess onSuccess, OnError onError, OnProgress onProgress)
        {
            // A time stamp in the query keeps caches from answering with an old file.
            string realUrl = noCache ? url + (url.Contains("?") ? "&" : "?") + "t=" + DateTime.Now.Ticks : url;
            WWW www = new WWW(realUrl);
            while (!www.isDone)
            {
                if (onProgress != null)
                    onProgress(www.progress);
                yield return null;
            }

            if (string.IsNullOrEmpty(www.error))
            {
                if (onSuccess != null)
                    onSuccess(www);
            }
            else if (onError != null)
            {
                onError(realUrl, www.error);
            }
            www.Dispose();
        }
    }
}
