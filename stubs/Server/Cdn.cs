// CDN side of the server stand-in: serves the files of one folder over HTTP on 127.0.0.1.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Server
{
    public class Cdn
    {
        private readonly string m_Dir;
        private readonly HttpListener m_Listener = new HttpListener();

        public Cdn(string dir, int port)
        {
            m_Dir = dir;
            m_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            m_Listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_Listener.Stop();
        }

        private void Serve()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = m_Listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string name = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/');
                string path = Path.GetFullPath(Path.Combine(m_Dir, name));
                Console.WriteLine("[Server] GET " + ctx.Request.Url.PathAndQuery);
                if (path.StartsWith(Path.GetFullPath(m_Dir)) && File.Exists(path))
                {
                    byte[] body = File.ReadAllBytes(path);
                    ctx.Response.ContentLength64 = body.Length;
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    ctx.Response.StatusCode = 404;
                }
                ctx.Response.Close();
            }
        }
    }
}
