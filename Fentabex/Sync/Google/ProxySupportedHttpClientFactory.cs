/*
 * Supplies the HTTP handler for Google API clients and adds a proxy when the settings name a proxy
 * server. The constructor builds the proxy and, when both a user name and a password are set,
 * credentials that use the decrypted password. CreateHandler returns a plain WebRequestHandler
 * when no server is set, and otherwise one that uses that proxy with cookies turned off.
 */
using System.Net;
using System.Net.Http;
using Common.Util;
using Fentabex.Properties;
using Common;

namespace Fentabex.Sync.Google
{
    /// <summary>
    /// プロキシー対応HttpClientFactory
    /// </summary>
    class ProxySupportedHttpClientFactory : global::Google.Apis.Http.HttpClientFactory
    {
        private WebProxy proxy;

        public ProxySupportedHttpClientFactory()
        {
            Settings setting = Settings.Default;

            if (string.IsNullOrEmpty(setting.ProxyServer))
            {
                // With no proxy server, proxy stays null and CreateHandler takes the no-proxy
                // branch.
                return;
            }

            //プロキシ―
            proxy = new WebProxy(setting.ProxyServer, setting.ProxyPort);
            Log.Debug("  プロキシ―サーバ：" + setting.ProxyServer + " ポート:" + setting.ProxyPort);

            //プロキシ―ユーザ―
            if (!string.IsNullOrEmpty(setting.ProxyUserName) && !string.IsNullOrEmpty(setting.ProxyPassword))
            {
                string pass = null;
                if (string.IsNullOrEmpty(setting.ProxyPassword) == false)
                {
                    try
                    {
                        // If decryption throws, pass stays null and the credential is built with a
                        // null password.
                        pass = Encrypter.Decrypt(setting.ProxyPassword);
                    }
                    catch { }

                }

                proxy.Credentials = new NetworkCredential(setting.ProxyUserName, pass);

                Log.Debug("  プロキシ―ユーザー：" + setting.ProxyUserName);
            }

        }

        protected override HttpMessageHandler CreateHandler(global::Google.Apis.Http.CreateHttpClientArgs args)
        {
            if (string.IsNullOrEmpty(Settings.Default.ProxyServer))
            {
                Log.Debug("プロキシ―なしでGoogleへ接続します。");
                return new WebRequestHandler();
            }
            else
            {
                Log.Debug("プロキシ―を指定してGoogleへ接続します。");

                return new WebRequestHandler()
                {
                    UseProxy = true,
                    Proxy = proxy,
                    //この処理を記述しないとForbidden例外が発生。
                    UseCookies = false,
                };
            }
        }
    }
}
