#region

using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Fentabex.Forms;
using Fentabex.Properties;
using Common;
using Common.Controls;
using Common.Util;
using Ionic.Zip;
using Microsoft.VisualBasic.FileIO;
using Settings = Fentabex.Properties.Settings;

#endregion

namespace Fentabex.Util
{
    internal static class MigrationManager
    {
        #region Constant Variables...

        /// <summary>
        /// Name of the temp folder, and also the default zip file name.
        /// </summary>
        private const string TopFolder = "Fentabex.data";
        private const string Roaming = "Roaming";
        /// <summary>
        /// Relative path inside the temp folder and the archive, not an absolute location.
        /// </summary>
        private const string Local = @"Local\user.config";
        private const string FentabexDB = "Fentabex.db";

        #endregion

        #region Public Method...

        public static void Export()
        {
            ExportDataSelectForm selectForm = new ExportDataSelectForm();
            if (selectForm.ShowDialog(SettingForm.Instance) != DialogResult.OK)
            {
                AdvancedDialog.ShowModal(SettingForm.Instance, AdvancedDialogType.Notify, null, "お知らせ", "予定データ・設定ファイルの保存をキャンセルしました。");
                return;
            }
            // Both parts unchecked means nothing to export, so it is treated as a cancel.
            if (!selectForm.SaveScheduleData && !selectForm.SaveSettingData)
            {
                AdvancedDialog.ShowModal(SettingForm.Instance, AdvancedDialogType.Notify, null, "お知らせ", "保存するファイルが指定されませんでした。\n予定データ・設定ファイルの保存をキャンセルします。");
                return;
            }
            string exportFile = SelectExoprtFile();
            if (string.IsNullOrEmpty(exportFile))
            {
                AdvancedDialog.ShowModal(SettingForm.Instance, AdvancedDialogType.Notify, null, "お知らせ", "予定データ・設定ファイルの保存をキャンセルしました。");
                return;
            }
            try
            {
                string tempFolder = Path.Combine(Path.GetTempPath(), TopFolder);
                // Cleared first so leftovers from an earlier run do not end up in the archive.
                DeleteFolderNoThrow(tempFolder);
                Directory.CreateDirectory(tempFolder);
                string orgSettingFolder = Program.RoamingFolder;
                string dstSettingFolder = Path.Combine(tempFolder, Roaming);
                string srcSchedulePath = Path.Combine(orgSettingFolder, FentabexDB);
                string dstSchedulePath = Path.Combine(dstSettingFolder, FentabexDB);

                // The settings choice copies the whole roaming folder, which also holds the
                // schedule database. Results by choice: settings only gives that folder and the
                // config file without the database; schedules only gives Roaming\Fentabex.db
                // alone; both gives the folder and the config file.
                if (selectForm.SaveSettingData)
                {
                    FileSystem.CopyDirectory(orgSettingFolder, dstSettingFolder);
                    string orgSettingPath = UserConfigPath();
                    string dstSettingPath = Path.Combine(tempFolder, Local);
                    FileSystem.CopyFile(orgSettingPath, dstSettingPath);

                    if (!selectForm.SaveScheduleData)
                    {
                        // The copied folder already exists at this point, and File.Delete does not
                        // throw when the database file itself is absent.
                        File.Delete(dstSchedulePath);
                    }
                }
                if (!selectForm.SaveSettingData && selectForm.SaveScheduleData)
                {
                    // File.Copy does not create directories, so the Roaming folder is made first.
                    Directory.CreateDirectory(dstSettingFolder);
                    File.Copy(srcSchedulePath, dstSchedulePath);
                }
                ZipFile zipFile = new ZipFile();
                // The temp folder's contents go in at the archive root, so the archive holds
                // Roaming and Local at its top level. That is the layout Import expects after
                // extracting.
                zipFile.AddDirectory(tempFolder);
                zipFile.Save(exportFile);
                AdvancedDialog.ShowModal(SettingForm.Instance, AdvancedDialogType.Notify, null, "お知らせ", "予定データ・設定ファイルを保存しました。", "ファイル名:" + exportFile);
                // Reached only on success. After an exception the temp folder is left behind until
                // the next export or import clears it.
                DeleteFolderNoThrow(tempFolder);
            }
            catch (Exception e)
            {
                Log.Error("予定データ・設定をエクスポートできませんでした。" + e.Message);
                AdvancedDialog.ShowModal(SettingForm.Instance, AdvancedDialogType.Error, null, "お知らせ", "予定データ・設定ファイルを保存できません。", e.Message);
            }
        }

        public static void Import()
        {
            // Choosing to save runs a full Export, with its own dialogs, before the import file is
            // picked. The other choice does nothing.
            AdvancedDialogParam param = new AdvancedDialogParam(AdvancedDialogType.Question, null)
            {
                Parent = SettingForm.Instance,
                MainText = "復元する前に現在のデータを保存しますか？",
                Choices = new[]
                {
                    new Choice(Resources.Check16, "(&Y)保存する", delegate { Export(); }),
                    new Choice(Resources.Delete, "(&N)保存しない", delegate { })
                }
            };
            AdvancedDialog.ShowModal(param);
            string importFile = SelectImportFile();
            if (string.IsNullOrEmpty(importFile))
            {
                AdvancedDialog.ShowModal(SettingForm.Instance, AdvancedDialogType.Notify, null, "お知らせ", "予定データ・設定ファイルの復元をキャンセルしました。");
                return;
            }
            string tempFolder = Path.Combine(Path.GetTempPath(), TopFolder);
            // The folder is deleted without being recreated; ExtractAll writes into the path.
            DeleteFolderNoThrow(tempFolder);
            try
            {
                ReadOptions options = new ReadOptions();
                // Entry names are decoded as Shift-JIS rather than with the library's default
                // encoding.
                options.Encoding = Encoding.GetEncoding("Shift-JIS");
                using (ZipFile zipFile = ZipFile.Read(importFile, options))
                {
                    zipFile.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
                    zipFile.ExtractAll(tempFolder);
                }

                string orgSettingFolder = Path.Combine(tempFolder, Roaming);
                string dstSettingFolder = Program.RoamingFolder;
                // With overwrite set, same-named files are replaced and files absent from the
                // archive stay in place. An archive without a Roaming folder makes this throw,
                // which the catch reports.
                FileSystem.CopyDirectory(orgSettingFolder, dstSettingFolder, true);
                string orgSettingFile = Path.Combine(tempFolder, Local);
                // The config file is optional, since a schedules-only export leaves it out.
                if (File.Exists(orgSettingFile))
                {
                    string dstSettingFile = UserConfigPath();
                    FileSystem.CopyFile(orgSettingFile, dstSettingFile, true);
                }
                
                DeleteFolderNoThrow(tempFolder);
                // Settings are re-read into memory, yet the notice still asks the user to restart.
                Settings.Default.Reload();
                AdvancedDialog.ShowModal(SettingForm.Instance, AdvancedDialogType.Notify, null, "お知らせ", "予定データ・設定ファイルを復元しました。\nFentabexを再起動してください。");
            }
            catch (Exception e)
            {
                Log.Error("予定データ・設定を復元できませんでした。" + e.Message);
                AdvancedDialog.ShowModal(AdvancedDialogType.Error, null, "お知らせ", "予定データ・設定ファイルを復元できません。", e.Message);
            }
        }

        #endregion

        #region Private Method...

        /// <summary>
        /// Recursive delete. A missing folder or a failure to delete is swallowed, so callers carry
        /// on regardless.
        /// </summary>
        private static void DeleteFolderNoThrow(string path)
        {
            try
            {
                Directory.Delete(path, true);
            }
            catch
            {
                // 例外は無視
            }
        }

        /// <summary>
        /// The user.config file the settings are saved in. Mono's ConfigurationManager names a file
        /// that its own settings provider does not use, so under Mono the provider's file is taken.
        /// </summary>
        private static string UserConfigPath()
        {
            // Looked up by name through reflection. When the type or property is absent, path
            // stays null and the ConfigurationManager path is used even under Mono.
            Type provider = typeof(SettingsProvider).Assembly.GetType("System.Configuration.CustomizableFileSettingsProvider");
            PropertyInfo path = provider == null ? null : provider.GetProperty("UserLocalFullPath", BindingFlags.Static | BindingFlags.NonPublic);
            if (CommonUtil.IsMono && path != null)
            {
                return (string)path.GetValue(null, null);
            }
            // PerUserRoamingAndLocal yields the per-user local user.config path.
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
        }

        private static string SelectExoprtFile()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = TopFolder + ".zip";
            sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            sfd.Filter = "ZIPファイル|*.zip|すべてのファイル(*.*)|*.*";
            sfd.FilterIndex = 1;
            sfd.Title = "保存先のファイルを選択してください";
            sfd.RestoreDirectory = true;
            // Returns null on cancel, which Export treats the same as its other cancels.
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                Log.Debug("予定データ・設定ファイルの保存をキャンセルします。");
                return null;
            }
            return sfd.FileName;
        }

        private static string SelectImportFile()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = TopFolder + ".zip";
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            ofd.Filter = "ZIPファイル|*.zip|すべてのファイル(*.*)|*.*";
            ofd.FilterIndex = 1;
            ofd.Title = "復元するファイルを選択してください";
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                Log.Debug("予定データ・設定ファイルの復元をキャンセルします。");
                return null;
            }
            return ofd.FileName;
        }

        #endregion
    }
}
