/*
 * Decides which features and sync ranges are unlocked, based on encrypted key files. Load decrypts
 * the permanent key and the trial key from the roaming folder and keeps the higher level, marking
 * whether it came from the trial. It then checks the trial's expiry from the trial file's creation
 * date and asks SyncManager to apply restrictions. The Allow properties and sync spans read the
 * shared static Level, so their values change whenever Load runs. Dropped key files go through
 * SetSpecialThanksOrTrialKey, which copies them into place and reloads.
 */
#region

using System;
using System.IO;
using Fentabex.Properties;
using Fentabex.Sync;
using Common;
using Common.Controls;
using Common.Util;

#endregion

namespace Fentabex.Util
{
    public static class SpecialThanks
    {
        #region Public Static Variable...

        /// <summary>
        /// The effective level after Load, which may have been raised by the trial key.
        /// </summary>
        public static SpecialThanksLevel Level = SpecialThanksLevel.None;
        public static SpecialThanksLevel TrialLevel = SpecialThanksLevel.None;
        /// <summary>
        /// True only when the trial level was higher than the permanent one.
        /// </summary>
        public static bool IsTrial = false;
        public const string SpecialThanksFile = "SpecialThanks";
        public const string TrialKeyFile1 = "Fentabex.TrialKey";
        public const string TrialKeyFile2 = "Fentabex.TrialKey2";
        public const string TrialKeyFile3 = "Fentabex.TrialKey3";
        /// <summary>
        /// Stays at MinValue until a trial key file is found.
        /// </summary>
        public static DateTime TrialLimitDate = DateTime.MinValue.Date;
        public static bool AllowSyncFentabexToGoogle
        {
            get
            {
                // These checks rely on the enum's numeric order, None through Level5 ascending, so
                // each higher level includes the lower ones.
                return SpecialThanksLevel.Level1 <= Level;   
            }
        }
        public static bool AllowOldItemSyncToGoogle
        {
            get
            {
                return SpecialThanksLevel.Level1 <= Level;
            }
        }
        public static bool AllowRealTimeSyncGoogle
        {
            get
            {
                return SpecialThanksLevel.Level2 <= Level;
            }
        }
        public static bool AllowSyncPeriodShorten
        {
            get
            {
                return SpecialThanksLevel.Level3 <= Level;
            }
        }
        public static bool AllowSyncFentabexToOutlook
        {
            get
            {
                return SpecialThanksLevel.Level1 <= Level;
            }
        }
        public static bool AllowRealTimeSyncOutlook
        {
            get
            {
                return SpecialThanksLevel.Level2 <= Level;
            }
        }
        /// <summary>
        /// None through Level3 all give -7; Level4 gives -35 and Level5 gives -70.
        /// </summary>
        public static int SyncSpanStart
        {
            get
            {
                switch (Level)
                {
                    case SpecialThanksLevel.None:
                    case SpecialThanksLevel.Level1:
                        return -7;
                    case SpecialThanksLevel.Level2:
                        return -7;
                    case SpecialThanksLevel.Level3:
                        return -7;
                    case SpecialThanksLevel.Level4:
                        return -35;
                    case SpecialThanksLevel.Level5:
                        return -70;
                    default:
                        return -7;
                }
            }
        }
        /// <summary>
        /// Grows by level: 30, 90 and 365, then 1825 for Level4 and 3650 for Level5. Unknown values
        /// fall back to 30.
        /// </summary>
        public static int SyncSpanEnd
        {
            get
            {
                switch (Level)
                {
                    case SpecialThanksLevel.None:
                    case SpecialThanksLevel.Level1:
                        return 30;
                    case SpecialThanksLevel.Level2:
                        return 90;
                    case SpecialThanksLevel.Level3:
                        return 365;
                    case SpecialThanksLevel.Level4:
                        return 365 * 5;
                    case SpecialThanksLevel.Level5:
                        return 365 * 10;
                    default:
                        return 30;
                }
            }
        }
        public static bool AllowAll
        {
            get
            {
                return SpecialThanksLevel.Level5 <= Level;
            }
        }
        /// <summary>
        /// Trial length in days, chosen by TrialLevel rather than Level: Level1 gives 31, Level2
        /// gives 7, and anything else, None included, gives 3.
        /// </summary>
        public static int TrialPeriodDay
        {
            get
            {
                switch (TrialLevel)
                {
                    case SpecialThanksLevel.Level1:
                        return 31;
                    case SpecialThanksLevel.Level2:
                        return 7;
                    case SpecialThanksLevel.Level3:
                        return 3;
                    default:
                        return 3;
                }
            }
        }

        #endregion

        #region Public Static Method...

        public static void Load()
        {
            // Reset so a date from an earlier Load does not survive once the trial file is gone.
            TrialLimitDate = DateTime.MinValue.Date;
            string keyFile = Path.Combine(Program.RoamingFolder, SpecialThanksFile);
            string oldKeyFile = Path.Combine(Program.ApplicationFolder, SpecialThanksFile);
            string trialkeyFile = Path.Combine(Program.RoamingFolder, TrialKeyFile1);
            // Only when the roaming key fails to load and the one in the application folder
            // succeeds is the latter moved into the roaming folder, replacing whatever file was
            // there.
            if (!LoadMain(ref Level, keyFile) && LoadMain(ref Level, oldKeyFile))
            {
                FileUtil.Delete(keyFile);
                File.Move(oldKeyFile, keyFile);
            }
            // TrialLevel is left unchanged when the trial file is missing.
            LoadMain(ref TrialLevel, trialkeyFile);
            // Permanent Level1 with trial Level3 gives Level3 and IsTrial true. Permanent Level3
            // with trial Level2 keeps Level3 and IsTrial false.
            if (Level < TrialLevel)
            {
                Level = TrialLevel;
                IsTrial = true;
            }
            else
            {
                IsTrial = false;
            }
            // Uses TrialLevel, through TrialPeriodDay, to compute the limit.
            CheckTrialPeriod(trialkeyFile);
            SyncManager.SetRestrictTime();
        }

        /// <summary>
        /// Returns true only for a recognized decrypted text. A missing file returns false
        /// silently. Unknown text shows an error and sets the level to None. A decryption exception
        /// shows an error and leaves the level unchanged. The three trial texts map to the same
        /// levels as Level1 to Level3.
        /// </summary>
        private static bool LoadMain(ref SpecialThanksLevel level, string file)
        {
            if (!File.Exists(file))
            {
                return false;
            }
            using (var sr = new StreamReader(file))
            {
                string str = sr.ReadToEnd();
                try
                {
                    string decrypted = Encrypter.Decrypt(str);
                    switch (decrypted)
                    {
                        case "TrialKey":
                            level = SpecialThanksLevel.Level1;
                            return true;
                        case "TrialKey2":
                            level = SpecialThanksLevel.Level2;
                            return true;
                        case "TrialKey3":
                            level = SpecialThanksLevel.Level3;
                            return true;
                        case "Level1":
                            level = SpecialThanksLevel.Level1;
                            return true;
                        case "Level2":
                            level = SpecialThanksLevel.Level2;
                            return true;
                        case "Level3":
                            level = SpecialThanksLevel.Level3;
                            return true;
                        case "Level4":
                            level = SpecialThanksLevel.Level4;
                            return true;
                        case "Level5":
                            level = SpecialThanksLevel.Level5;
                            return true;
                        default:
                            AdvancedDialog.ShowModal(AdvancedDialogType.Error, null, "制限を解除できません。", "制限解除ファイルが不正です。");
                            Log.Debug("制限解除ファイルが不正です。復号化後の文字列:" + decrypted);
                            level = SpecialThanksLevel.None;
                            return false;
                    }
                }
                catch (Exception ex)
                {
                    AdvancedDialog.ShowModal(AdvancedDialogType.Error, null, "制限を解除できません。", "制限解除ファイルが不正です。", ex.Message);
                    Log.Debug("制限解除ファイルが不正です。復号化前の文字列:" + str);
                    return false;
                }
            }
        }

        /// <summary>
        /// The handler is chosen by file-name prefix, and names matching neither are ignored.
        /// Because "Fentabex.TrialKey" is also a prefix of the TrialKey2 and TrialKey3 names, all
        /// three trial files take the second branch and are stored under the first trial file's
        /// name. A dropped trial file is deleted after copying; a permanent key file is left where
        /// it was.
        /// </summary>
        public static void SetSpecialThanksOrTrialKey(string file, Action refreshDisplay)
        {
            FileInfo fi = new FileInfo(file);
            if (fi.Name.StartsWith(SpecialThanksFile))
            {
                if (SetSpecialThanksOrTrialKeyMain(SpecialThanksFile, file))
                {
                    refreshDisplay.Invoke();
                    // The copy step already ran Load, so the message shows the new Level and trial
                    // date.
                    DisplayUnlookMessage();
                }
            }
            else if (fi.Name.StartsWith(TrialKeyFile1))
            {
                if (SetSpecialThanksOrTrialKeyMain(TrialKeyFile1, file))
                {
                    refreshDisplay.Invoke();
                    FileUtil.Delete(file);
                    DisplayUnlookMessage();
                }
            }
        }

        private static void DisplayUnlookMessage()
        {
            if (IsTrial)
            {
                AdvancedDialog.ShowModal(AdvancedDialogType.Notify, null, "制限を一時解除しました。",
                        "制限を一時解除しました。" +
                        "\n有効期限が切れるまで応援レベル" + (int)Level + "相当の機能をご使用になれます。" +
                        "\n\n有効期限：" + TrialLimitDate.ToShortDateString());    
            }
            else
            {
                AdvancedDialog.ShowModal(AdvancedDialogType.Notify, null, "制限を解除しました。", "制限を解除しました。" + "\n応援レベルは" + (int)Level + "です。");    
            }
        }

        /// <summary>
        /// Returns true once the copy succeeds, even if the copied file then fails to decrypt,
        /// because Load reports that failure itself.
        /// </summary>
        private static bool SetSpecialThanksOrTrialKeyMain(string keyFile, string file)
        {
            string keyPath = Path.Combine(Program.RoamingFolder, keyFile);
            try
            {
                if (File.Exists(keyPath))
                {
                    // The read-only flag is cleared because File.Copy with overwrite cannot
                    // replace a read-only destination.
                    FileAttributes attr = File.GetAttributes(keyPath);
                    attr = attr & (~FileAttributes.ReadOnly);
                    File.SetAttributes(keyPath, attr);
                }
                File.Copy(file, keyPath, true);
                Load();
                Log.Info("制限を解除しました。応援レベル:" + (int)Level);
                return true;
            }
            catch (Exception e)
            {
                AdvancedDialog.ShowModal(AdvancedDialogType.Error, null, "制限を解除できません。", "制限解除ファイルをコピーできません。\n" + e.Message,
                    "\n制限解除ファイルをメーラーから直接ドロップするとこのエラーが発生します。\n一度デスクトップなどに保存してからドロップしてみてください。");
                return false;
            }
        }

        public static bool IsTargetFile(string file)
        {
            FileInfo fi = new FileInfo(file);
            // Uses the same prefix test as SetSpecialThanksOrTrialKey, so every file accepted here
            // takes one of its two branches.
            return fi.Name.StartsWith(SpecialThanksFile) || fi.Name.StartsWith(TrialKeyFile1);
        }

        /// <summary>
        /// The trial runs from the calendar date of the trial file's creation plus TrialPeriodDay.
        /// For example, a file created on day D with TrialLevel Level2 has its limit on D+7: it is
        /// still valid on D+7 and expired from D+8, because the comparison is strict.
        /// </summary>
        private static void CheckTrialPeriod(string file)
        {
            try
            {
                if (!File.Exists(file))
                {
                    return;
                }
                var file_stat = new FileInfo(file);
                DateTime limit = file_stat.CreationTime.Date;
                TrialLimitDate = limit.AddDays(TrialPeriodDay);
                Log.Debug("試用期限は" + TrialLimitDate.ToShortDateString() + "です。");

                if (TrialLimitDate < DateTime.Now.Date)
                {
                    Log.Debug("試用期限が切れました。");
                    // The trial file is deleted and Load runs again. Its nested CheckTrialPeriod
                    // then returns early because the file is gone.
                    Level = SpecialThanksLevel.None;
                    FileUtil.Delete(file);

                    var param = new AdvancedDialogParam(AdvancedDialogType.Warning, null);
                    param.Text = "試用期限が切れました。";
                    param.MainText = "試用期限が切れました。\n\n引き続きご試用になる場合は、試用キーを再度ダウンロードしてください。";
                    param.Choices = new[]
                    {
                        new Choice(Resources.Check16, "(&B)ホームページから試用キーをダウンロードする", delegate { HttpUtil.Browse(NewVersionChecker.HomepageUrl); }),
                        new Choice(Resources.Delete, "(&N)いいえ", delegate { })
                    };
                    AdvancedDialog.ShowModal(param);
                    Load();
                }
            }
            catch
            {
                // Any exception, including one from the dialog or the nested Load, lands here, and
                // the limit is then counted from today rather than from the file's creation date.
                DateTime limit = DateTime.Now.Date;
                TrialLimitDate = limit.AddDays(TrialPeriodDay);
                Log.Debug("試用期限を取得できないため、今日から有効期限を1か月にします。");
            }
        }
        #endregion
    }
}
