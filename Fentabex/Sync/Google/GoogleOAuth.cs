/*
 * Authorizes against Google Calendar with OAuth and builds a CalendarService whose HTTP traffic
 * goes through the proxy-aware client factory. GetCalendarService decrypts the built-in client ID
 * and secret and runs the Google authorization broker for the "user" key with the Calendar scope.
 * On any error it logs the error, shows an error dialog and returns null. TryAuthenticate calls it
 * and then lists calendars as a live check, showing a completion dialog on success and an error
 * dialog on failure.
 */
using System;
using System.Collections.Generic;
using Common.Util;
using Fentabex.Properties;
using Common;
using System.Threading;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3;
using Google.Apis.Services;
using System.Threading.Tasks;
using Common.Controls;

namespace Fentabex.Sync.Google
{
    /// <summary>
    /// Google用OAuth認証クラス
    /// </summary>
    class GoogleOAuth
    {
        /// <summary>
        /// デフォルトのクライアントIDとシークレットは暗号化して保持する。
        /// </summary>
        private const string DefaultClientID =
            "ENCRYPTED_CLIENT_ID_PLACEHOLDER";

        /// <summary>
        /// Both client values are kept encrypted and are decrypted only when passed to the
        /// authorization broker.
        /// </summary>
        private const string DefaultClientSecret =
        "ENCRYPTED_CLIENT_SECRET_PLACEHOLDER";
        
        /// <summary>
        /// Googleカレンダーサービスを取得
        /// </summary>
        /// <returns>サービス or Null(エラー) </returns>
        public static async Task<CalendarService> GetCalendarService()
        {
            try
            {         
                var credential = await GoogleWebAuthorizationBroker.AuthorizeAsync(
                     new ClientSecrets
                     {
                         ClientId = Encrypter.Decrypt(DefaultClientID),
                         ClientSecret =Encrypter.Decrypt(DefaultClientSecret),
                     },
                    new[] { CalendarService.Scope.Calendar },
                    "user",
                    CancellationToken.None,
                    null); //dataStore

                return new CalendarService(new BaseClientService.Initializer()
                {
                    ApplicationName = "Fentabex",
                    HttpClientInitializer = credential,
                    HttpClientFactory = new ProxySupportedHttpClientFactory(),
                });

            }
            catch (Exception e)
            {
                Log.Error("Googleカレンダーの認証で不明なエラーが発生しました。", e);
                AdvancedDialog.ShowModal(
                    AdvancedDialogType.Error,
                    null,
                    "認証できません",
                    "不明なエラーが発生しました。",
                    e.Message);
                // Callers must handle a null service; the error has already been logged and shown
                // to the user.
                return null;
            }
        }

        /// <summary>
        /// 認証を試行する。失敗したらダイアログで警告する。
        /// </summary>
        /// <returns></returns>
        public async Task<bool> TryAuthenticate()
        {
            try
            {
                var service = await GetCalendarService();

                Log.Info("Googleカレンダーの認証に成功しました。");

                // Listing calendars confirms the credential works. If GetCalendarService returned
                // null, this line throws, and the catch below shows its retry dialog after the
                // first error dialog.
                if (service.CalendarList.List().Execute() != null)
                {
                    AdvancedDialog.ShowModal(
                        AdvancedDialogType.Information,
                        null,
                        "認証完了",
                        "認証コードを保存しました。",
                        "タイトルバーの「G」マークをクリックすると\n" +
                        "Googleカレンダーからインポートできます。");
                    return true;
                }
            }
            catch(Exception ex)
            {
                Log.Error("認証に失敗しました。",ex);
                AdvancedDialog.ShowModal(
                    AdvancedDialogType.Error,
                    null,
                    "認証できません",
                    "再度お試しください。");
            }

            // Reached after any exception, or when the list call returns null.
            return false;
        }
    }
}
