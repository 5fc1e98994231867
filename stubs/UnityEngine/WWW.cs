// Stand-in for UnityEngine.WWW: a plain path or file:// URL is read from disk at once; an http(s) URL
// is fetched with HttpClient on a worker task (isDone when it ends). Host names resolve through Hosts
// (name -> "ip[:port]", set by the host like a hosts file); a request goes to this machine only, so a
// host that is not loopback after that fails. On failure (missing file, HTTP error, refused
// connection, unresolved host) error is set and bytes/text are empty. assetBundle opens the path as a
// bundle (a folder, or a single file holding one asset; see AssetFile).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_Http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        public static readonly Dictionary<string, string> Hosts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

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
                string local = Resolve(url);
                if (local != null)
                {
                    Task.Run(() => Fetch(local));
                    return;
                }
                m_Error = "Cannot resolve destination host " + new Uri(url).Host;
                m_IsDone = true;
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

        // The URL with its host replaced by the Hosts entry; null unless it then names this machine.
        static string Resolve(string url)
        {
            UriBuilder b = new UriBuilder(url);
            string mapped;
            if (Hosts.TryGetValue(b.Host, out mapped))
            {
                string[] hostPort = mapped.Split(':');
                b.Host = hostPort[0];
                if (hostPort.Length > 1)
                {
                    b.Port = int.Parse(hostPort[1]);
                }
            }
            IPAddress ip;
            bool loopback = b.Host == "localhost" || (IPAddress.TryParse(b.Host, out ip) && IPAddress.IsLoopback(ip));
            return loopback ? b.Uri.AbsoluteUri : null;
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
