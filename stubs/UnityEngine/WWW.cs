// Stand-in for UnityEngine.WWW: a plain path or file:// URL is read from disk at once; an http(s) URL
// is fetched with HttpClient on a worker task (isDone when it ends). On failure (missing file, HTTP
// error, refused connection) error is set and bytes/text are empty. assetBundle opens the path as a
// bundle (a folder, or a single file holding one asset; see AssetFile).
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_Http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        readonly string m_Url;
        readonly string m_LocalPath;
        volatile bool m_IsDone;
        byte[] m_Bytes = new byte[0];
        string m_Error;
        AssetBundle m_Bundle;
        bool m_BundleOpened;

        public WWW(string url)
        {
            m_Url = url;
            if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                Task.Run(() => Fetch(url));
                return;
            }
            m_LocalPath = url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url;
            if (File.Exists(m_LocalPath))
            {
                m_Bytes = File.ReadAllBytes(m_LocalPath);
            }
            else if (!Directory.Exists(m_LocalPath))
            {
                m_Error = "Couldn't open file " + m_LocalPath;
            }
            m_IsDone = true;
        }

        void Fetch(string url)
        {
            try
            {
                using (HttpResponseMessage response = s_Http.GetAsync(url).GetAwaiter().GetResult())
                {
                    if (response.IsSuccessStatusCode)
                    {
                        m_Bytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                    }
                    else
                    {
                        m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                m_Error = e.InnerException != null ? e.InnerException.Message : e.Message;
            }
            m_IsDone = true;
        }

        public override bool keepWaiting { get { return !m_IsDone; } }

        public string url { get { return m_Url; } }
        public bool isDone { get { return m_IsDone; } }
        public float progress { get { return m_IsDone ? 1f : 0f; } }
        public string error { get { return m_IsDone ? m_Error : null; } }
        public byte[] bytes { get { return m_IsDone && m_Error == null ? m_Bytes : new byte[0]; } }
        public string text { get { return m_IsDone && m_Error == null ? AssetFile.DecodeText(m_Bytes) : ""; } }

        public AssetBundle assetBundle
        {
            get
            {
                if (!m_BundleOpened && m_IsDone && m_Error == null && m_LocalPath != null)
                {
                    m_BundleOpened = true;
                    m_Bundle = AssetBundle.Open(m_LocalPath);
                }
                return m_Bundle;
            }
        }

        // A file is read as a clip whatever its extension; a folder gives its first clip.
        public AudioClip audioClip
        {
            get
            {
                if (!m_IsDone || m_Error != null || m_LocalPath == null) return null;
                if (File.Exists(m_LocalPath)) return AssetFile.LoadAudio(m_LocalPath);
                AudioClip[] clips = assetBundle.LoadAllAssets<AudioClip>();
                return clips.Length > 0 ? clips[0] : null;
            }
        }

        public void Dispose() { }
    }
}
