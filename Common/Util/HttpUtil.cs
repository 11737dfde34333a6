using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;

namespace Common.Util
{
    /// <summary>
    /// HTTP helpers: browser, downloads and the process-wide proxy.
    /// </summary>
    public static class HttpUtil
    {
        /// <summary>
        /// Time limit of the connection test in milliseconds.
        /// </summary>
        private const int TestTimeout = 10000;

        /// <summary>
        /// Opens the URL in the user's default browser. A failure is logged.
        /// </summary>
        public static void Browse(string url)
        {
            try
            {
                // Mono's shell execute does not hand a URL over to the desktop's opener, so on
                // Unix xdg-open is started with it directly.
                Process process = Environment.OSVersion.Platform == PlatformID.Unix
                    ? Process.Start(new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false })
                    : Process.Start(url);
                if (process != null)
                {
                    process.Dispose();
                }
            }
            catch (Exception ex)
            {
                Log.Error("ブラウザを起動できません。URL=" + url, ex);
            }
        }

        /// <summary>
        /// Downloads the URL to a file. The file is written only after the whole body has arrived,
        /// so a failed download leaves no partial file. Failures are thrown.
        /// </summary>
        public static void DownloadFile(string url, string path)
        {
            byte[] data;
            using (WebClient client = new WebClient())
            {
                data = client.DownloadData(url);
            }
            File.WriteAllBytes(path, data);
        }

        /// <summary>
        /// The body of the URL decoded with the encoding, or null when it cannot be fetched.
        /// </summary>
        public static string GetContents(string url, Encoding encoding)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = encoding;
                    return client.DownloadString(url);
                }
            }
            catch (Exception ex)
            {
                Log.Warn("コンテンツを取得できません。URL=" + url + " 理由:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Routes every later WebRequest, WebClient and XmlDocument.Load of this process through
        /// the proxy. An empty user name means the proxy needs no credentials.
        /// </summary>
        public static void SetProxyServer(string server, int port, string user, string password)
        {
            WebProxy proxy = new WebProxy(server, port);
            if (!string.IsNullOrEmpty(user))
            {
                proxy.Credentials = new NetworkCredential(user, password);
            }
            WebRequest.DefaultWebProxy = proxy;
        }

        /// <summary>
        /// Makes every later request of this process connect directly, without any proxy.
        /// </summary>
        public static void SetNoProxyServer()
        {
            WebRequest.DefaultWebProxy = new WebProxy();
        }

        /// <summary>
        /// Whether a GET of the URL answers 200 OK within the time limit.
        /// </summary>
        public static bool TestConnect(string url)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = TestTimeout;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (Exception ex)
            {
                Log.Warn("接続テストに失敗しました。URL=" + url + " 理由:" + ex.Message);
                return false;
            }
        }
    }
}
