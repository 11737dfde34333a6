using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Common.Controls;
using Common.Properties;

namespace Common.Util
{
    /// <summary>
    /// Checks the update server for a newer version of the program and offers to install it.
    /// The version file at VersionCheckUrl holds the newest version as text (e.g. "4.3.0.0").
    /// </summary>
    public static class NewVersionChecker
    {
        /// <summary>
        /// Name of the program's form that downloads and installs the new version.
        /// </summary>
        private const string UpdateFormName = "AutoUpdateForm";

        /// <summary>
        /// The program's homepage.
        /// </summary>
        public static string HomepageUrl { get; set; }

        /// <summary>
        /// URL of the text file holding the newest version.
        /// </summary>
        public static string VersionCheckUrl { get; set; }

        /// <summary>
        /// URL of the page describing what the newest version changes.
        /// </summary>
        public static string VersionDescriptionUrl { get; set; }

        /// <summary>
        /// The newest version published at VersionCheckUrl, or null when it cannot be read.
        /// </summary>
        public static string GetNewestVersion()
        {
            if (string.IsNullOrEmpty(VersionCheckUrl))
            {
                return null;
            }
            string contents = HttpUtil.GetContents(VersionCheckUrl, Encoding.UTF8);
            if (contents == null)
            {
                return null;
            }

            string newest = contents.Trim().Split('\r', '\n')[0].Trim();
            Version version;
            if (!Version.TryParse(newest, out version))
            {
                Log.Warn("最新バージョンの形式が正しくありません。" + newest);
                return null;
            }
            return newest;
        }

        /// <summary>
        /// Compares the newest published version with the assembly's version and, when it is
        /// newer, asks the user whether to update. An automatic check (manual = false) runs only
        /// as often as Settings.VersionCheckMode allows and does not offer a version the user
        /// chose to skip. A manual check always runs and also reports when there is nothing new.
        /// Errors are logged, never thrown.
        /// </summary>
        public static void CheckUpdated(Assembly assembly, bool manual)
        {
            try
            {
                Settings settings = Settings.Default;
                if (!manual)
                {
                    // Counted in calendar days, so the daily timer never misses a due day by a few
                    // seconds.
                    int? interval = GetCheckIntervalDays(settings.VersionCheckMode);
                    if (interval == null || (DateTime.Today - settings.LastVersionCheck.Date).TotalDays < interval.Value)
                    {
                        return;
                    }
                }

                string newest = GetNewestVersion();
                if (newest == null)
                {
                    Log.Info("最新バージョンを確認できませんでした。");
                    if (manual)
                    {
                        AdvancedDialog.ShowModal(AdvancedDialogType.Error, null, "バージョンチェック", "最新バージョンを確認できませんでした。", "インターネットへの接続を確認してください。");
                    }
                    return;
                }

                settings.LastVersionCheck = DateTime.Now;
                SaveSettings();

                Version current = assembly.GetName().Version;
                Log.Debug("バージョンチェック 現在:" + current + " 最新:" + newest);
                if (new Version(newest) <= current)
                {
                    if (manual)
                    {
                        AdvancedDialog.ShowModal(AdvancedDialogType.Info, null, "バージョンチェック", "お使いのバージョンは最新です。", "バージョン " + current);
                    }
                    return;
                }

                if (!manual && newest == settings.LastCheckedVersion)
                {
                    Log.Debug("スキップが選ばれたバージョンのため通知しません。" + newest);
                    return;
                }

                OfferUpdate(assembly, current, newest);
            }
            catch (Exception ex)
            {
                Log.Error("バージョンチェックに失敗しました。", ex);
            }
        }

        /// <summary>
        /// Asks whether to update now, skip this version, or decide later.
        /// </summary>
        private static void OfferUpdate(Assembly assembly, Version current, string newest)
        {
            AdvancedDialogParam param = new AdvancedDialogParam(AdvancedDialogType.Question, "新しいバージョン");
            param.MainText = "新しいバージョン " + newest + " が公開されています。更新しますか？";
            param.SubText = "現在のバージョン: " + current;
            if (!string.IsNullOrEmpty(VersionDescriptionUrl))
            {
                param.SetLink("更新内容を見る", VersionDescriptionUrl);
            }
            param.Choices = new Choice[]
            {
                new Choice("(&U)今すぐ更新する", o => ShowUpdateForm(assembly)),
                new Choice("(&S)このバージョンをスキップする", o =>
                {
                    Settings.Default.LastCheckedVersion = newest;
                    SaveSettings();
                }),
                new Choice("(&L)後で", null),
            };
            AdvancedDialog.ShowModal(param);
        }

        /// <summary>
        /// Opens the program's update form on the GUI thread; without one, opens the homepage.
        /// </summary>
        private static void ShowUpdateForm(Assembly assembly)
        {
            try
            {
                Type formType = assembly.GetTypes().FirstOrDefault(t => t.Name == UpdateFormName && typeof(Form).IsAssignableFrom(t));
                Form mainForm = AdvancedDialog.MainForm;
                if (formType == null || mainForm == null)
                {
                    Log.Warn("更新用の画面を開けないため、ホームページを開きます。");
                    HttpUtil.Browse(HomepageUrl);
                    return;
                }
                mainForm.InvokeAsGuiThread(() => ((Form)Activator.CreateInstance(formType)).Show());
            }
            catch (Exception ex)
            {
                Log.Error("更新用の画面を開けません。", ex);
            }
        }

        /// <summary>
        /// Saves the settings. Mono's settings provider writes a setting that was never assigned as
        /// an empty value, so each one is assigned to itself first.
        /// </summary>
        private static void SaveSettings()
        {
            foreach (System.Configuration.SettingsProperty property in Settings.Default.Properties)
            {
                Settings.Default[property.Name] = Settings.Default[property.Name];
            }
            Settings.Default.Save();
        }

        /// <summary>
        /// Days between two automatic checks for the mode; null when the mode turns automatic
        /// checks off.
        /// </summary>
        private static int? GetCheckIntervalDays(VersionCheckMode mode)
        {
            switch (mode)
            {
                case VersionCheckMode.Never:
                    return null;
                case VersionCheckMode.EveryDay:
                    return 1;
                default:
                    return 7;
            }
        }
    }
}
