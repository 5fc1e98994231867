/*
 * Load is a coroutine the caller must run: it reports progress each frame until the
 * StreamingAssets request finishes, hands the bundle's first asset to onLoaded or an error text to
 * onError, then unloads the bundle if asked and disposes the request.
 */
using System.Collections;
using UnityEngine;

namespace Plugins.Utils
{
    /// <summary>
    /// Loads one bundle from StreamingAssets and hands over its main (first) asset.
    /// </summary>
    public class SimpleLoader
    {
        public delegate void OnLoaded(Object obj, WWW www);
        public delegate void OnError(string path, string error);
        public delegate void OnProgress(float progress);

        public static readonly SimpleLoader instance = new SimpleLoader();

        public IEnumerator Load(string path, OnLoaded onLoaded, OnError onError, OnProgress onProgress, bool unloadBundle)
        {
            WWW www = new WWW(Application.streamingAssetsPath + "/" + path);
            while (!www.isDone)
            {
                if (onProgress != null)
                    onProgress(www.progress);
                yield return null;
            }

            AssetBundle bundle = string.IsNullOrEmpty(www.error) ? www.assetBundle : null;
            Object[] assets = bundle != null ? bundle.LoadAllAssets() : null;
            if (assets == null || assets.Length == 0)
            {
                // Without a request error the message is "no asset in " plus the path, which
                // covers both a missing bundle and an empty one.
                string error = string.IsNullOrEmpty(www.error) ? "no asset in " + path : www.error;
                SimpleLogger.instance.Error("SimpleLoader: " + error);
                if (onError != null)
                    onError(path, error);
            }
            else if (onLoaded != null)
            {
                // www is disposed right after this returns, so onLoaded must take what it needs
                // from it now.
                onLoaded(assets[0], www);
            }

            // Unload(false) keeps assets that are already loaded, including the one passed on.
            if (bundle != null && unloadBundle)
                bundle.Unload(false);
            www.Dispose();
        }
    }
}
