/*
 * Moves schedules between the item store and the user. Counting and pruning go to ItemDB, iCal
 * files come in by drag and drop or by a direct call, and schedules go out as iCal or CSV. Methods
 * with an object parameter fit ThreadPool's WaitCallback shape, so imports and exports can run off
 * the UI thread with the file name or names passed as that object. Imports go through LoadICal,
 * which maps DDay.iCal events to Item, and then through RegistItems, which hands them to
 * ItemDBUtil.Add in blocks of MaxCountPerRegist. After an import the calendar and schedule forms
 * are repainted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Threading;

using Common.Util;
using Fentabex.Forms;
using Fentabex.Schedule;
using Fentabex.Store;
using Common;
using DDay.iCal;

using Common.Controls;

namespace Fentabex.Store
{
    /// <summary>
    /// データの操作を行うクラス
    /// </summary>
    class DataManager
    {
        #region イベント
        /// <summary>
        /// 予定件数を更新する時に発生するイベント
        /// </summary>
        public event EventHandler RefreshItemCount;
        #endregion

        #region メソッド

        /// <summary>
        /// すべてのデータ数を取得します。
        /// </summary>
        public int GetTotalScheduleNum()
        {
            ItemDB db = new ItemDB();
            // The range DateTime.MinValue to DateTime.MaxValue covers every representable date, so
            // all stored schedules fall inside it.
            return db.GetScheduleNum(DateTime.MinValue, DateTime.MaxValue);
        }

        /// <summary>
        /// 古いデータ数を取得します。
        /// </summary>
        public int GetOldScheduleNum()
        {
            ItemDB db = new ItemDB();
            // Same query as above, but the upper bound is the time of the call instead of
            // DateTime.MaxValue.
            return db.GetScheduleNum(DateTime.MinValue, DateTime.Now);
        }

        /// <summary>
        /// 指定した日付以前の予定を削除し、削除件数を返します。
        /// </summary>
        public int DeleteOldData(DateTime oldDate)
        {
            ItemDB db = new ItemDB();
            // Returns whatever count ItemDB reports for the deletion.
            return db.DeleteOldData(oldDate);
        }

        /// <summary>
        /// ドラッグエンター処理
        /// </summary>
        /// <param name="e"></param>
        public static void DragEnter(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);

                //ファイルチェック
                foreach (string name in fileNames)
                {
                    // Any path that is not an existing file, such as a folder, returns early and
                    // leaves Effect unchanged, which refuses the drop.
                    if (!File.Exists(name))
                    {
                        return;
                    }
                }

                // Copy is set only after every dropped path has passed the check.
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// ドラッグドロップ処理
        /// </summary>
        /// <param name="e"></param>
        public static void DragDrop(DragEventArgs e)
        {
            // A fresh DataManager is created for each drop. The import runs on a thread-pool
            // thread with the path array as its state object.
            DataManager d = new DataManager();

            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            ThreadPool.QueueUserWorkItem(d.ImportICals, fileNames);
        }

        /// <summary>
        /// iCalファイルをインポートします。
        /// </summary>
        public void ImportICal(object o)
        {
            ThreadUtil.MarkThread("DataManager.ImportICal");

            // Expects a single path. Any other object gives a null name, which LoadICal's own
            // catch turns into a null result.
            string fileName = o as string;

            try
            {
                List<Item> items = LoadICal(fileName);

                // LoadICal returns null when the file cannot be loaded and an empty list when the
                // file holds no events. Both cases end here without touching the store.
                if (items == null || items.Count == 0)
                {
                    MessageBox.Show("iCalファイルから予定を取得できませんでした。", "インポートできません。",
                        MessageBoxButtons.OK);
                    return;
                }

                // Nothing is registered unless the user answers Yes.
                if (MessageBox.Show(items.Count.ToString() + "件のデータをインポートします。\n続行しますか？",
               "確認", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }

                RegistItems(items);
                CalendarForm.Instance.ForceRepaint();
                // RefreshItemCount is raised with null arguments after the items are stored, and
                // only when a handler is attached.
                if (RefreshItemCount != null)
                {
                    RefreshItemCount(this, null);
                }
                CalendarForm.Instance.ForceRepaint();
                ScheduleForm.Instance.ForceRepaint();

                MessageBox.Show("インポートが完了しました。");
            }
            catch (Exception ex)
            {
                // Any exception from registration or repainting ends here. The user sees a generic
                // message, and the file name goes to the log.
                MessageBox.Show("iCalファイルのインポートに失敗しました。");
                Log.Error("iCalファイルのインポートに失敗しました。ファイル名:" + fileName, ex);
            }
        }

        /// <summary>
        /// 呼び出し方はImportICalと同一、ドラッグアンドドロップによる複数ファイルのインポートに対応。
        /// </summary>
        /// <param name="o"></param>
        public void ImportICals(object o)
        {
            ThreadUtil.MarkThread("DataManager.ImportICals");

            string[] fileNameArr = o as string[];

            // Anything other than a non-empty string array is logged and ignored.
            if (fileNameArr == null || fileNameArr.Length == 0)
            {
                Log.Debug("インポートするファイルはありません。");
                return;
            }

            int itemCount = 0;

            foreach(var fileName in fileNameArr)
            {
                // Each file has its own try block, so one failing file is reported and the loop
                // moves on to the next.
                try
                {
                    List<Item> items = LoadICal(fileName);

                    if (items == null || items.Count == 0)
                    {
                        Log.Warn("予定をインポートできません。ファイル名:" + fileName);
                        continue;
                    }

                    Log.Debug(fileName + "をインポートします。データ件数:" + items.Count);
                    // The total grows before RegistItems runs, so items from a file whose
                    // registration then throws are still included in the count shown.
                    itemCount += items.Count;
                    RegistItems(items);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("iCalファイルのインポートに失敗しました。\r\nファイル名:" + fileName);
                    Log.Error("iCalファイルのインポートに失敗しました。ファイル名:" + fileName, ex);
                }
            }

            // The repaints and the summary happen once, after all files, not once per file.
            CalendarForm.Instance.ForceRepaint();
            ScheduleForm.Instance.ForceRepaint();

            //終了メッセージ表示処理
            FormUtil.InvokeAsGuiThread(CalendarForm.Instance, new Action(() =>
            {
                // The dialog is built inside InvokeAsGuiThread on CalendarForm.Instance because
                // this method runs on a pool thread. An itemCount of 0 selects the failure text.
                AdvancedDialogParam param = new AdvancedDialogParam(AdvancedDialogType.Information, "iCalのインポート完了");
                if (itemCount != 0)
                {
                    param.MainText = "iCalファイルをインポートしました。";
                    param.SubText = "インポートした予定数：" + itemCount;
                }
                else
                {
                    param.MainText = "予定をインポートできません。";
                    param.SubText =
                          "考えられる理由\n"
                        + "  予定件数が0件である。\n"
                        + "  指定したファイルがiCal形式でない。\n"
                        + "  指定したファイルがファイルが壊れている。";
                }
                param.Choices = new Choice[]
                {
                    new Choice(Properties.Resources.Check16, "&OK", null),
                };
                AdvancedDialog.ShowModal(param);
            }));
        }

        /// <summary>
        /// iCalファイルを読み込みます
        /// </summary>
        /// <param name="filename">ファイル名</param>
        /// <returns>読み込んだ予定リスト</returns>
        private List<Item> LoadICal(string filename)
        {
            iCalendarCollection iCals = new iCalendarCollection();
            List<Item> items = new List<Item>();

            try
            {
                // Load errors are logged and turned into null, which callers treat the same as a
                // file with no events.
                iCals.AddRange(iCalendar.LoadFromFile(filename));
            }
            catch (Exception ex)
            {
                Log.Error("iCalファイルが読み込めません。", ex);
                return null;
            }

            foreach (IICalendar ical in iCals)
            {
                // Every event in every calendar of the file becomes one Item.
                foreach (Event ev in ical.Events)
                {
                    Item item = new Item();

                    // A null or empty summary or description becomes an empty string; otherwise
                    // its line breaks go through StringUtil.AdjustLinefeedCode. Location is copied
                    // unchanged and may stay null.
                    item.Title = (string.IsNullOrEmpty(ev.Summary) ? "" : StringUtil.AdjustLinefeedCode(ev.Summary));
                    item.Memo = (string.IsNullOrEmpty(ev.Description) ? "" : StringUtil.AdjustLinefeedCode(ev.Description));
                    item.Location = ev.Location;
                    item.IsAllDay = ev.IsAllDay;
                    item.StartDate = ev.Start.Value;

                    //終了日がないことがあるので対応
                    if (ev.End != null)
                    {
                        item.EndDate = ev.End.Value;
                    }
                    else
                    {
                        Log.Info("開始日=" + item.StartDate.ToShortDateString() + "、件名=" + item.Title + "の終了日時を取得できません。終了日時を開始日時+30分とします。");
                        // For example, an event that starts at 09:00 and has no end is stored as
                        // 09:00 to 09:30.
                        item.EndDate = item.StartDate.AddMinutes(30);
                    }

                    int categoryId;
                    // Only the first category is used, and only if it parses as an integer: "3"
                    // gives 3, while "Work" or no category gives 0. ExportICal writes CategoryID
                    // as this same integer text, so exported categories load back unchanged.
                    if (ev.Categories != null && ev.Categories.Count > 0 && !String.IsNullOrEmpty(ev.Categories[0]) && int.TryParse(ev.Categories[0], out categoryId))
                    {
                        item.CategoryID = categoryId;
                    }
                    else
                    {
                        item.CategoryID = 0; //カテゴリなし
                    }

                    items.Add(item);
                }
            }

            return items;
        }

        /// <summary>
        /// 予定リストを１０００件を上限としたトランザクションに分けて登録します。
        /// 
        /// トランザクションを分けると、きちんとロールバックされない問題への対応
        /// </summary>
        private void RegistItems(List<Item> items)
        {
            if (items == null || items.Count == 0)
            {
                return;
            }

            // With 2500 items, tranNum is 2: passes 0 and 1 take 1000 each, and pass 2 takes 2500
            // - 2000 = 500. With exactly 2000 items, the last pass gets 0 items and still passes
            // an empty list to ItemDBUtil.Add.
            int tranNum = items.Count / MaxCountPerRegist;

            for (int i = 0; i <= tranNum; i++)
            {
                List<Item> registItems = new List<Item>();

                int itemNum = i == tranNum ? items.Count - i * MaxCountPerRegist : MaxCountPerRegist;
                for (int j = 0; j < itemNum; j++)
                {
                    // The index i * MaxCountPerRegist + j walks the list in order, so blocks never
                    // overlap and each item is sent once.
                    registItems.Add(items[i * MaxCountPerRegist + j]);
                }

                //登録
                ItemDBUtil.Add(registItems, Caller.Chornus);
            }
        }

        /// <summary>
        /// 指定したパスにiCalフォーマットで予定ファイルを出力します。
        /// </summary>
        /// <param name="o">出力先ファイル</param>
        public void ExportICal(object o)
        {
            ThreadUtil.MarkThread("DataManager.ExportICal");
            
            //ファイル出力先を取得
            string filePath = o as string;

            //予定リスト取得
            List<Item> items = ItemDBUtil.Load(DateTime.MinValue, DateTime.MaxValue);
            // A null or empty result stops here, before any file is created.
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("登録済みの予定を取得できませんでした。", "エクスポートできません。", MessageBoxButtons.OK);
                return;
            }

            //iCalに変換
            iCalendar ical = new iCalendar();

            foreach (var item in items)
            {
                Event ev = new Event();
                ev.Summary = item.Title;
                ev.Description = item.Memo;
                ev.Location = item.Location;
                ev.IsAllDay = item.IsAllDay;
                ev.Start = new iCalDateTime(item.StartDate);
                ev.End = new iCalDateTime(item.EndDate);
                // CategoryID is written as its decimal text, the form LoadICal parses back into an
                // integer.
                ev.Categories = new List<String>() { item.CategoryID.ToString() };

                ical.Events.Add(ev);
            }

            //iCal形式にシリアライズする
            DDay.iCal.Serialization.ISerializationContext ctx = new DDay.iCal.Serialization.SerializationContext();
            //Serializerの取得
            DDay.iCal.Serialization.IStringSerializer serializer = new DDay.iCal.Serialization.iCalendar.SerializerFactory().Build(ical.GetType(), ctx) as DDay.iCal.Serialization.IStringSerializer;
            serializer.SerializeToString(ical);

            //ファイル出力
            using (FileStream fs = new FileStream(filePath, FileMode.Create))
            {
                // FileMode.Create replaces an existing file. The method has no try block, so a
                // serialization or write failure propagates out of it.
                serializer.Serialize(ical, fs, Encoding.UTF8);
            }

            MessageBox.Show(items.Count + "件の予定をエクスポートしました。");
        }

        /// <summary>
        /// 指定したパスにCSVフォーマットで予定ファイルを出力します。
        /// </summary>
        /// <param name="o"></param>
        public void ExportCSV(object o)
        {
            ThreadUtil.MarkThread("DataManager.ExportCSV");

            //予定リスト取得
            List<Item> items = ItemDBUtil.Load(DateTime.MinValue, DateTime.MaxValue);
            // A null or empty result stops here, before the file is opened.
            if (items == null || items.Count == 0)
            {
                MessageBox.Show("登録済みの予定を取得できませんでした。", "エクスポートできません。", MessageBoxButtons.OK);
                return;
            }

            string filePath = o as string;
            // The false argument to StreamWriter overwrites an existing file instead of appending
            // to it.
            try
            {
                //CSV形式にシリアライズする
                using (StreamWriter sw = new StreamWriter(filePath, false, Encoding.UTF8))
                {
                    // The header has nine columns, in the same order as the fields written for
                    // each row.
                    sw.WriteLine("開始日,開始時間,終了日,終了時間,終日,件名,本文,場所,カテゴリ");

                    // Dates and times use the current culture's short formats, and IsAllDay prints
                    // as True or False. Title, memo and location are quoted with inner quotes
                    // doubled, so say "hi" becomes "say ""hi""". The category name is written
                    // unquoted.
                    foreach (var item in items)
                    {
                        //Excelのフォーマットに準拠しています。
                        //Excelのフォーマットにある列は表示用カテゴリ、解除を表示に合わせ、残りのデータは未対応です。
                        //連絡先、重要度、プライベート、分類項目、ファイル名、拡張プロパティ

                        string s = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}",
                            item.StartDate.ToShortDateString(),
                            item.StartDate.ToShortTimeString(),
                            item.EndDate.ToShortDateString(),
                            item.EndDate.ToShortTimeString(),
                            item.IsAllDay,
                            "\"" + item.Title.Replace("\"", "\"\"") + "\"",
                            "\"" + item.Memo.Replace("\"", "\"\"") + "\"",
                            "\"" + item.Location.Replace("\"", "\"\"") + "\"",
                            CategoryMaster.GetCategory(item.CategoryID).Name
                            );

                        sw.WriteLine(s);
                    }
                }
                MessageBox.Show(items.Count + "件の予定をエクスポートしました。");
            }
            catch (Exception ex)
            {
                // Any failure, including failing to open the file, shows the exception message. By
                // then the file may be partly written.
                MessageBox.Show("予定をエクスポートできません。" + ex.Message);
            }
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// 1回の登録件数
        /// </summary>
        private readonly int MaxCountPerRegist = 1000;
        #endregion
    }
}
