using System;
using System.Net;

namespace Plugins.Utils
{
    public static class NetUtils
    {
        /// <summary>
        /// The addresses the url's host resolves to, comma separated; empty when it can't be resolved.
        /// </summary>
        public static string GetIPAddrStr(string url)
        {
            try
            {
                IPAddress[] addrs = Dns.GetHostAddresses(new Uri(url).Host);
                return string.Join<IPAddress>(",", addrs);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
