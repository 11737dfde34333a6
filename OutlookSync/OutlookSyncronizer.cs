/*
 * Synchronises the default Outlook calendar with the program's schedule store in both directions
 * through the Fentabex.Sync.ISyncronizer overrides. The constructor opens Outlook, its MAPI
 * namespace and the calendar folder, which TearDown releases. PrepareData loads both sides for
 * Range into dictionaries keyed by Outlook ID. CheckDifference relies on those dictionaries to
 * sort each pair or lone item into insert, update and delete lists, and Commit applies the lists,
 * store changes first and Outlook writes after. Add, Update and Delete push single Fentabex
 * changes; every Outlook write needs GeneralProperty1 and
 * SpecialThanks.AllowSyncFentabexToOutlook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using System.Runtime.InteropServices;
using System.Drawing;

namespace OutlookSync
{
    public class OutlookSyncronizer : Fentabex.Sync.ISyncronizer
    {
        /// <summary>
        /// These COM objects are opened once in the constructor and released in TearDown. nameSpace
        /// also resolves stored Outlook IDs through GetOutlookItem.
        /// </summary>
        Application outlook;
        _NameSpace nameSpace;
        MAPIFolder mapiFolder;

        protected override string SyncType => "Outlook";

        /// <summary>
        /// The counts are the sizes of the six pending lists as CheckDifference left them.
        /// </summary>
        public override string Result => 
            $"FentabexからOutlookへ同期した件数\n　登録：{insertOutlookItems.Count}件\n　更新：{updateOutlookItems.Count}件\n　削除：{deleteOutlookItems.Count}件\n" +
            $"OutlookからFentabexへ同期した件数\n　登録：{insertFentabexItems.Count}件\n　更新：{updateFentabexItems.Count}件\n　削除：{deleteFentabexItems.Count}件\n";

        public OutlookSyncronizer()
        {
            // Creating Application goes through COM to Outlook, and the folder is the profile's
            // default calendar.
            outlook = new Application();
            nameSpace = outlook.GetNamespace("MAPI");
            mapiFolder = nameSpace.GetDefaultFolder(OlDefaultFolders.olFolderCalendar);
        }

        public override void Add(Fentabex.Schedule.Item item)
        {
            if (!GeneralProperty1)
                return;

            //Outlook側から登録されたアイテムはOutlookIDが存在する。
            var outlookId = item.OutlookId;
            // CreateOutlookItem also writes the new EntryID back to the store, which links the
            // item from then on.
            if (!String.IsNullOrEmpty(outlookId)) return;

            //Outlook 側にのみ存在するアイテムを作成する。
            CreateOutlookItem(item);
        }

        public override void Update(Fentabex.Schedule.Item item)
        {
            if (!GeneralProperty1)
                return;

            // UpdateOutlookItem itself skips items that have no OutlookId.
            UpdateOutlookItem(item);
        }

        public override void Delete(Fentabex.Schedule.Item item)
        {
            if (!GeneralProperty1)
                return;

            if (!Fentabex.Util.SpecialThanks.AllowSyncFentabexToOutlook)
                return;

            var outlookId = item.OutlookId;
            if (string.IsNullOrEmpty(outlookId))
                return;

            try
            {
                // For an occurrence ID, this may show a warning dialog and return null. A failure
                // to open the series throws and lands in the catch below.
                var appt = OutlookSyncUtil.GetOutlookItem(nameSpace, item);
                //OutlookExceptionで予定が分割された場合などは
                //OutlookID が存在していてもOutlookItem が取得できない場合もある
                if (appt != null)
                {
                    // EntryID is read before Delete so it can still be logged.
                    var id = appt.EntryID;
                    appt.Delete();
                    Common.Log.Debug($"Outlookの予定を削除しました。OutlookID={id}");
                }
            }
            catch (System.Exception e)
            {
                Common.Log.Error("Outlookの予定を削除できません。", e);
            }
        }

        protected override void HandleException(System.Exception e)
        {
            Common.Log.Error("Outlookとの同期でエラーが発生しました。", e);
            Common.Controls.AdvancedDialog.ShowModal(Common.Controls.AdvancedDialogType.Error,
                "Outlook同期エラー", "Outlook同期", "Outlookとの同期でエラーが発生しました。", e.Message);
        }

        protected override void PrepareData()
        {
            // Both dictionaries must be filled before CheckDifference runs.
            GetFentabexItems();
            GetOutlookItems();
        }

        protected override void CheckDifference()
        {
            CheckDifferenceMain();

            Common.Log.Debug($"FentabexとOutlookの差分をチェックしました。");
            Common.Log.Debug($"  Outlook→Fentabex 登録:{insertFentabexItems.Count} 更新:{updateFentabexItems.Count} 削除:{deleteFentabexItems.Count}");
            Common.Log.Debug($"  Fentabex→Outlook 登録:{insertOutlookItems.Count} 更新:{updateOutlookItems.Count}");
        }

        protected override void Commit()
        {
            // The store is changed first, then Outlook. Each CreateOutlookItem also calls
            // ItemDBUtil.Update to record the new EntryID, so inserted Outlook items are written
            // to the store again.
            foreach (var item in insertFentabexItems)
            {
                Fentabex.Store.ItemDBUtil.Add(item, Fentabex.Store.Caller.OutlookSync);
            }
            foreach (var item in updateFentabexItems)
            {
                Fentabex.Store.ItemDBUtil.Update(item, Fentabex.Store.Caller.OutlookSync);
            }
            foreach (var item in deleteFentabexItems)
            {
                Fentabex.Store.ItemDBUtil.Delete(item, Fentabex.Store.Caller.OutlookSync);
            }
            foreach (var item in insertOutlookItems)
            {
                CreateOutlookItem(item);
            }
            foreach (var item in updateOutlookItems)
            {
                UpdateOutlookItem(item);
            }
        }

        public override void TearDown()
        {
            // Only COM objects are released: a managed stand-in for Outlook makes ReleaseComObject throw.
            if (Marshal.IsComObject(mapiFolder)) Marshal.ReleaseComObject(mapiFolder);
            if (Marshal.IsComObject(nameSpace)) Marshal.ReleaseComObject(nameSpace);
            if (Marshal.IsComObject(outlook)) Marshal.ReleaseComObject(outlook);
        }

        /// <summary>
        /// Store items keyed by OutlookId; items without one go to fentabexOnlyItems instead.
        /// </summary>
        private Dictionary<String, Fentabex.Schedule.Item> fentabexDic = new Dictionary<string, Fentabex.Schedule.Item>();
        private List<Fentabex.Schedule.Item> fentabexOnlyItems = new List<Fentabex.Schedule.Item>();

        /// <summary>
        /// Outlook items keyed by ID, which for occurrences carries the #yyyyMMdd suffix. After
        /// sorting, the earliest-starting item with a given ID is kept.
        /// </summary>
        private Dictionary<String, Fentabex.Sync.Outlook.OutlookItem> outlookDic = new Dictionary<string, Fentabex.Sync.Outlook.OutlookItem>();

        /// <summary>
        /// These lists are filled by CheckDifferenceMain and read by Commit and Result. All except
        /// deleteOutlookItems hold store items; the Outlook lists hold those still to be written to
        /// Outlook.
        /// </summary>
        private List<Fentabex.Schedule.Item> insertFentabexItems = new List<Fentabex.Schedule.Item>();
        private List<Fentabex.Schedule.Item> updateFentabexItems = new List<Fentabex.Schedule.Item>();
        private List<Fentabex.Schedule.Item> deleteFentabexItems = new List<Fentabex.Schedule.Item>();
        private List<Fentabex.Schedule.Item> insertOutlookItems = new List<Fentabex.Schedule.Item>();
        private List<Fentabex.Schedule.Item> updateOutlookItems = new List<Fentabex.Schedule.Item>();
        private List<string> deleteOutlookItems = new List<string>();

        private void GetFentabexItems()
        {
            try
            {
                //すべての予定を取得する
                Common.Log.Debug($"Fentabexの予定を取得します。同期範囲:{Range.Start.ToShortDateString()}～{Range.End.ToShortDateString()}");
                var list = Fentabex.Store.ItemDBUtil.Load(Range.Start, Range.End);
                foreach (var item in list)
                {
                    if (String.IsNullOrEmpty(item.OutlookId))
                    {
                        fentabexOnlyItems.Add(item);
                        continue;
                    }

                    // A second item with an OutlookId already seen is deleted from the store at
                    // once rather than queued, so it is gone even if the sync fails later.
                    if (fentabexDic.ContainsKey(item.OutlookId))
                    {
                        //OutlookIdの重複を見つけた場合、削除する。
                        Common.Log.Debug($"同じOutlookIDの予定が登録されているので予定を削除します。件名={item.Title}, OutlookId={item.OutlookId}");
                        Fentabex.Store.ItemDBUtil.Delete(item, Fentabex.Store.Caller.OutlookSync);
                        continue;
                    }
                    fentabexDic.Add(item.OutlookId, item);
                }
                Common.Log.Debug($"Fentabexの予定を取得しました。登録されている予定の数:{list.Count}");
            }
            catch (System.Exception e)
            {
                Common.Log.Error("Fentabexの予定を取得できません。", e);
                // Rethrown after logging so the failure reaches the caller and PrepareData stops
                // before the Outlook load.
                throw;
            }
        }

        private void GetOutlookItems()
        {
            Common.Log.Debug($"Outlookの予定を取得します。同期範囲:{Range.Start.ToShortDateString()}～{Range.End.ToShortDateString()}");

            var outlookItems = new List<Fentabex.Sync.Outlook.OutlookItem>();
            try
            {
                //すべての予定を取得する。
                Items items = mapiFolder.Items;
                items.IncludeRecurrences = true;
                var startDay = Range.Start;
                var endDay = Range.End;
                // The filter uses a four-digit year, month and day, e.g. 2024-03-05 gives 2024/03/05:
                // a two-digit year is read through the two-digit-year window (1930-2029 by default),
                // so a range reaching past it matched nothing and the sync deleted the linked items.
                // Items ending after midnight at the start of Range.End are excluded.
                string restrict =
                    string.Format("[Start] >= '{0:D4}/{1:D2}/{2:D2} 0:00 AM' AND [END] <= '{3:D4}/{4:D2}/{5:D2} 0:00 AM'",
                        startDay.Year, startDay.Month, startDay.Day,
                        endDay.Year, endDay.Month, endDay.Day);

                // A plain appointment becomes one OutlookItem; a recurring one is expanded into
                // one item per occurrence and changed exception.
                foreach (AppointmentItem item in items.Restrict(restrict))
                {
                    if (!item.IsRecurring)
                        outlookItems.Add(OutlookSyncUtil.ToOutlookItem(item));
                    else
                        outlookItems.AddRange(ExpandOutlookRecurrence(item));
                }

            }
            catch (System.Exception e)
            {
                Common.Log.Error("Outlookの予定を取得できません。", e);
                throw;
            }

            //時刻でソートする。
            //IncludeRecurrencesで取得した繰り返しの展開はソートされていないため。
            outlookItems.Sort((i1, i2) =>
            {
                return i1.Start.CompareTo(i2.Start);
            });

            Common.Log.Debug($"Outlookの予定を取得しました。登録されている予定の数:{outlookItems.Count}");

            //Outlookで取得した件数の分データ構築
            foreach (var item in outlookItems)
            {
                // Later items with an ID already seen are dropped, so the earliest start wins.
                if (outlookDic.ContainsKey(item.ID))
                {
                    Common.Log.Debug($"同じOutlookIDの予定が登録されています。OutlookId={item.ID}");
                    continue;
                }
                outlookDic.Add(item.ID, item);
            }
        }

        private static List<Fentabex.Sync.Outlook.OutlookItem> ExpandOutlookRecurrence(AppointmentItem parentItem)
        {
            RecurrencePattern recurrencePattern = parentItem.GetRecurrencePattern();
            var outlookItems = new List<Fentabex.Sync.Outlook.OutlookItem>();

            // Candidate dates start at the series start. Dates before Range.Start are skipped
            // without a call to Outlook, and because continue and a failed GetOccurrence both pass
            // through the finally block, the date advances on every pass.
            DateTime currentDate = parentItem.Start;
            // The loop runs while the candidate is no later than one day past both Range.End and
            // PatternEndDate; as a do-while, the body runs at least once.
            do
            {
                try
                {
                    if (currentDate < Range.Start)
                        continue;
                    // A date with no occurrence throws, and the empty catch passes over it.
                    AppointmentItem occurrence = recurrencePattern.GetOccurrence(currentDate.Date.Add(recurrencePattern.StartTime.TimeOfDay));
                    if (occurrence.RecurrenceState == OlRecurrenceState.olApptException)
                        continue;  //Exception はあとで処理するので、ここではスキップする
                    outlookItems.Add(OutlookSyncUtil.ToOutlookItemAsOccurrence(occurrence));
                }
                catch
                {
                }
                finally
                {
                    currentDate = OutlookSyncUtil.IncrementDate(currentDate, recurrencePattern);
                }
            } while (currentDate <= Range.End.AddDays(1) && currentDate <= recurrencePattern.PatternEndDate.AddDays(1));

            // Exceptions are added separately, with the suffix taken from their own start, so a
            // moved occurrence's ID carries its new date. No range check is made here, so an
            // exception outside Range is also returned.
            foreach (Microsoft.Office.Interop.Outlook.Exception exception in recurrencePattern.Exceptions)
            {
                try
                {
                    if (exception.Deleted)
                    {
                        Common.Log.Debug("      {0}の予定は削除されています。", exception.OriginalDate.ToString("yyyy/MM/dd"));
                        continue;
                    }
                    var item = OutlookSyncUtil.ToOutlookItemAsOccurrence(exception.AppointmentItem);
                    outlookItems.Add(item);
                }
                catch
                {

                }
            }
            if (recurrencePattern != null && Marshal.IsComObject(recurrencePattern))
                Marshal.ReleaseComObject(recurrencePattern);
            return outlookItems;
        }

        private void CheckDifferenceMain()
        {
            // These IDs are skipped for both inserts and updates. This check runs before the
            // insert check, so IDs in this list are not inserted.
            var dontReSyncIds = Fentabex.Store.OutlookDB.GetOutlookIds();
            foreach (var outlookItem in outlookDic.Values)
            {
                if (dontReSyncIds.Contains(outlookItem.ID))
                {
                    Common.Log.Debug($"再同期しない予定です。OutlookID={outlookItem.ID}");
                    continue;
                }

                //Outlook 側では存在するが、Fentabex側で存在しないアイテムを登録する。
                if (!fentabexDic.ContainsKey(outlookItem.ID))
                {
                    Common.Log.Debug($"OutlookからFentabexへ予定を登録します。OutlookID={outlookItem.ID}");
                    // ToItem gives the new item a fresh UUID and a null ID; Commit passes it to
                    // ItemDBUtil.Add.
                    insertFentabexItems.Add(outlookItem.ToItem());
                    continue;
                }

                //双方で存在するアイテムを更新する。
                var fentabexItem = fentabexDic[outlookItem.ID];
                // Only pairs whose fields differ are resolved. The newer LastUpdate wins, and a
                // tie goes to Outlook, so equal timestamps copy Outlook's values into the store
                // item.
                if (outlookItem.CheckDiff(fentabexItem))
                {
                    if (outlookItem.LastUpdate < fentabexItem.LastUpdate)
                    {
                        // When GeneralProperty1 is off, a newer Fentabex edit is neither pushed to
                        // Outlook nor overwritten, so both sides stay as they are.
                        if (GeneralProperty1)
                        {
                            Common.Log.Debug($"Fentabexの予定が更新されました。Outlookの予定を更新します。OutlookID={outlookItem.ID}");
                            updateOutlookItems.Add(fentabexItem);
                        }
                    }
                    else
                    {
                        Common.Log.Debug($"Outlookの予定が更新されました。Fentabexの予定を更新します。OutlookID={outlookItem.ID}");
                        // CopyTo changes fentabexItem in place, so the dictionary entry already reflects
                        // Outlook's values.
                        var item = outlookItem.CopyTo(fentabexItem);
                        updateFentabexItems.Add(item);
                    }
                }

            }

            // Every linked store item whose ID did not appear in the Outlook load is queued for
            // deletion. Items in dontReSyncIds are in outlookDic, so they are not deleted here.
            foreach (var itemId in fentabexDic.Keys)
            {
                //Fentabex 側では存在するが、Outlookで存在しないアイテムを削除する。
                if (!outlookDic.ContainsKey(itemId))
                {
                    Common.Log.Debug($"Fentabexと同期している予定がOutlookから削除されました。Fentabexの予定を削除します。OutlookID={itemId}");
                    deleteFentabexItems.Add(fentabexDic[itemId]);
                }
            }

            if (GeneralProperty1)
            {
                //Fentabex にしか存在しない予定をOutlookへ登録する
                foreach (var item in fentabexOnlyItems)
                {
                    Common.Log.Debug($"Fentabexにのみ登録されている予定をOutlookへ登録します。ID={item.ID}");
                    insertOutlookItems.Add(item);
                }
            }

            // With Outlook writes off, the Outlook lists are emptied, so Commit and Result act
            // only on the store side.
            if (!Fentabex.Util.SpecialThanks.AllowSyncFentabexToOutlook)
            {
                insertOutlookItems.Clear();
                updateOutlookItems.Clear();
                deleteOutlookItems.Clear();
            }

        }

        /// <summary>
        /// Creates and saves a new appointment from the item, then puts its EntryID on the item and
        /// in the store. On the next run GetFentabexItems therefore files the item under
        /// fentabexDic instead of fentabexOnlyItems.
        /// </summary>
        private void CreateOutlookItem(Fentabex.Schedule.Item item)
        {
            if (!Fentabex.Util.SpecialThanks.AllowSyncFentabexToOutlook)
                return;

            //Outlook 側にのみ存在するアイテムを作成する。
            AppointmentItem newItem =
                outlook.CreateItem(OlItemType.olAppointmentItem) as AppointmentItem;
            newItem.Start = item.StartDate;
            // A stored all-day end on a last day at midnight is turned back into the following
            // midnight.
            newItem.End = Fentabex.Sync.Outlook.OutlookItem.AdjustEndTimeToOutlook(item);
            newItem.AllDayEvent = item.IsAllDay;
            newItem.Subject = item.Title;
            newItem.Location = item.Location;
            newItem.Body = item.Memo;
            newItem.Categories = Fentabex.Sync.Outlook.OutlookCategoryMapping.GetCategoryMap(item.CategoryID);
            // UpdateOutlookItem does not set ReminderSet, so this value is applied only when an
            // appointment is created.
            newItem.ReminderSet = Fentabex.Sync.Outlook.OutlookSyncronizerShim.EnableOutlookReminderSet;
            // EntryID is read after Save because the new appointment is given its ID when it is
            // saved.
            newItem.Save();

            Common.Log.Debug($"Outlookに予定を登録しました。OutlookID={newItem.EntryID}");

            //OutlookRealTimeSyncronizer.SuppressRealTimeSyncID に同じ EntryID が登録されてると
            //Outlook 側の更新で Fentabex の更新を抑止してしまうので回避する。
            OutlookRealTimeSyncronizer.SuppressRealTimeSyncID.Add(newItem.EntryID);

            item.OutlookId = newItem.EntryID;
            //新しく生成されたOutlookのIDをFentabex側のデータベースに反映する。
            Fentabex.Store.ItemDBUtil.Update(item, Fentabex.Store.Caller.OutlookSync);
        }

        /// <summary>
        /// Looks up the appointment through GetOutlookItem, so an occurrence ID reaches that single
        /// occurrence or exception; when nothing is found, nothing is written.
        /// </summary>
        private void UpdateOutlookItem(Fentabex.Schedule.Item item)
        {
            if (!Fentabex.Util.SpecialThanks.AllowSyncFentabexToOutlook)
                return;

            //Fentabex側にのみ存在するアイテムは除外する。
            var outlookId = item.OutlookId;
            if (string.IsNullOrEmpty(outlookId)) return;

            try
            {
                Microsoft.Office.Interop.Outlook.AppointmentItem updateItem =
                    OutlookSyncUtil.GetOutlookItem(nameSpace, item);
                if (updateItem != null)
                {
                    updateItem.Start = item.StartDate;
                    updateItem.End = Fentabex.Sync.Outlook.OutlookItem.AdjustEndTimeToOutlook(item);
                    updateItem.AllDayEvent = item.IsAllDay;
                    updateItem.Subject = item.Title;
                    updateItem.Body = item.Memo;
                    updateItem.Location = item.Location;
                    updateItem.Categories = Fentabex.Sync.Outlook.OutlookCategoryMapping.GetCategoryMap(item.CategoryID);

                    //OutlookRealTimeSyncronizer.SuppressRealTimeSyncID に同じ EntryID が登録されてると
                    //Outlook 側の更新で Fentabex の更新を抑止してしまうので回避する。
                    OutlookRealTimeSyncronizer.SuppressRealTimeSyncID.Add(updateItem.EntryID);

                    //Outlook 側の更新を行う
                    updateItem.Save();

                    Common.Log.Debug($"Outlookの予定を更新しました。OutlookID={updateItem.EntryID}");

                    //OutlookIDに日付(#20120101)が入っている場合、OutlookIDをデータベースで更新する。
                    if (item.OutlookId.Contains("#"))
                    {
                        // The suffix is rebuilt from the item's new start date, so an occurrence
                        // moved from the 5th to the 7th changes its ID ending from 05 to 07. That
                        // matches the ID ToOutlookItemAsOccurrence gives the moved exception on
                        // the next load.
                        var parentId = item.OutlookId.Substring(0, item.OutlookId.IndexOf("#"));
                        var newOutlookId = parentId + '#' + item.StartDate.ToString("yyyyMMdd");
                        Fentabex.Store.ItemDBUtil.UpdateOutlookIdForOutlookSync(item, newOutlookId);
                    }
                }
            }
            catch (System.Exception e)
            {
                // Errors, including those from GetOutlookItem, are logged and not rethrown, so
                // Commit goes on with the next item.
                Common.Log.Error("Outlookの予定を更新できません。", e);
            }
        }

        /// <summary>
        /// Lists the session's categories with their display colours, sorted by name with
        /// CompareTo.
        /// </summary>
        public override List<Tuple<string, Color>> GetCategories()
        {
            var cates = outlook.Session.Categories;
            var cateList = new List<Tuple<string, Color>>();
            foreach (Category cate in cates)
            {
                cateList.Add(new Tuple<string, Color>(cate.Name, OlColorToColor(cate.Color)));
            }
            cateList.Sort(((v1, v2) =>
            {
                return v1.Item1.CompareTo(v2.Item1);
            }));
            // An entry with Color.Empty is put first, ahead of the sorted names, as the choice for
            // no category.
            cateList.Insert(0, new Tuple<string, Color>("分類なし", Color.Empty));
            return cateList;
        }

        /// <summary>
        /// Both olCategoryColorNone and any value without a case give Color.Empty.
        /// </summary>
        static private Color OlColorToColor(OlCategoryColor cateColor)
        {
            switch (cateColor)
            {
                // OutlookのHTMLViewプロトタイプソースより
                // #NONE:#EFEFEF, #RED:#E7A1A2, #ORANGE:#F9BA89, #PEACH:#F7DD8F, #YELLOW:#FCFA90, #GREEN:#78d168, #TEAL:#9fdcc9,
                // #OLIVE:#c6d2b0, #BLUE:#9db7e8, #PURPLE:#B5A1E2, #MAROON:#daaec2, #STEEL:#dad9dc, #DARKSTEEL:#6b7994, #GRAY:#BFBFBF,
                // #DARKGRAY:#6f6f6f, #BLACK:#4f4f4f, #DARKRED:#c1a25, #DARKORANGE:#e2620d, #DARKPEACH:#c79930, #DARKYELLOW:#b9b300,
                // #DARKGREEN:#368f2b, #DARKTEAL:#329b7a, #DARKOLIVE:#778b45, #DARKBLUE:#2858a5, #DARKPURPLE:#5c3fa3, #DARKMAROON:#93446b

                // OlCategoryColor(Enum)より
                //     olCategoryColorNone = -1,
                //     olCategoryColorRed = 0,
                //     olCategoryColorOrange = 1,
                //     olCategoryColorPeach = 2,
                //     olCategoryColorYellow = 3,
                //     olCategoryColorGreen = 4,
                //     olCategoryColorTeal = 5,
                //     olCategoryColorOlive = 6,
                //     olCategoryColorBlue = 7,
                //     olCategoryColorPurple = 8,
                //     olCategoryColorMaroon = 9,
                //     olCategoryColorSteel = 10,
                //     olCategoryColorDarkSteel = 11,
                //     olCategoryColorGray = 12,
                //     olCategoryColorDarkGray = 13,
                //     olCategoryColorBlack = 14,
                //     olCategoryColorDarkRed = 15,
                //     olCategoryColorDarkOrange = 16,
                //     olCategoryColorDarkPeach = 17,
                //     olCategoryColorDarkYellow = 18,
                //     olCategoryColorDarkGreen = 19,
                //     olCategoryColorDarkTeal = 20,
                //     olCategoryColorDarkOlive = 21,
                //     olCategoryColorDarkBlue = 22,
                //     olCategoryColorDarkPurple = 23,
                //     olCategoryColorDarkMaroon = 24

                case OlCategoryColor.olCategoryColorNone:
                    return Color.Empty;
                case OlCategoryColor.olCategoryColorRed:
                    return Color.FromArgb(0xE7, 0xA1, 0xA2);
                case OlCategoryColor.olCategoryColorOrange:
                    return Color.FromArgb(0xF9, 0xBA, 0x89);
                case OlCategoryColor.olCategoryColorPeach:
                    return Color.FromArgb(0xF7, 0xDD, 0x8F);
                case OlCategoryColor.olCategoryColorYellow:
                    return Color.FromArgb(0xFC, 0xFA, 0x90);
                case OlCategoryColor.olCategoryColorGreen:
                    return Color.FromArgb(0x78, 0xD1, 0x68);
                case OlCategoryColor.olCategoryColorTeal:
                    return Color.FromArgb(0x9F, 0xDC, 0xC9);
                case OlCategoryColor.olCategoryColorOlive:
                    return Color.FromArgb(0xC6, 0xD2, 0xB0);
                case OlCategoryColor.olCategoryColorBlue:
                    return Color.FromArgb(0x9D, 0xB7, 0xE8);
                case OlCategoryColor.olCategoryColorPurple:
                    return Color.FromArgb(0xB5, 0xA1, 0xE2);
                case OlCategoryColor.olCategoryColorMaroon:
                    return Color.FromArgb(0xDA, 0xAE, 0xC2);
                case OlCategoryColor.olCategoryColorSteel:
                    return Color.FromArgb(0xDA, 0xD9, 0xDC);
                case OlCategoryColor.olCategoryColorDarkSteel:
                    return Color.FromArgb(0x6B, 0x79, 0x94);
                case OlCategoryColor.olCategoryColorGray:
                    return Color.FromArgb(0xBF, 0xBF, 0xBF);
                case OlCategoryColor.olCategoryColorDarkGray:
                    return Color.FromArgb(0x6F, 0x6F, 0x6F);
                case OlCategoryColor.olCategoryColorBlack:
                    return Color.FromArgb(0x4F, 0x4F, 0x4F);
                case OlCategoryColor.olCategoryColorDarkRed:
                    return Color.FromArgb(0xC1, 0x1A, 0x25);
                case OlCategoryColor.olCategoryColorDarkOrange:
                    return Color.FromArgb(0xE2, 0x62, 0x0D);
                case OlCategoryColor.olCategoryColorDarkPeach:
                    return Color.FromArgb(0xC7, 0x99, 0x30);
                case OlCategoryColor.olCategoryColorDarkYellow:
                    return Color.FromArgb(0xB9, 0xB3, 0x00);
                case OlCategoryColor.olCategoryColorDarkGreen:
                    return Color.FromArgb(0x36, 0x8F, 0x2B);
                case OlCategoryColor.olCategoryColorDarkTeal:
                    return Color.FromArgb(0x32, 0x9B, 0x7A);
                case OlCategoryColor.olCategoryColorDarkOlive:
                    return Color.FromArgb(0x77, 0x8B, 0x45);
                case OlCategoryColor.olCategoryColorDarkBlue:
                    return Color.FromArgb(0x28, 0x58, 0xA5);
                case OlCategoryColor.olCategoryColorDarkPurple:
                    return Color.FromArgb(0x5C, 0x3F, 0xA3);
                case OlCategoryColor.olCategoryColorDarkMaroon:
                    return Color.FromArgb(0x93, 0x44, 0x6B);
            }

            return Color.Empty;
        }

        public override void Open(Fentabex.CalendarSelection selectMode, DateTime start, int days)
        {
            // Reuses the active Explorer, or if there is none, opens one on the calendar and shows
            // it.
            var exp = outlook.ActiveExplorer();
            if (exp == null)
            {
                var exps = outlook.Explorers;
                exp = exps.Add(mapiFolder, OlFolderDisplayMode.olFolderDisplayNormal);
                exp.Display();
            }
            exp.CurrentFolder = mapiFolder;
            var viewMode = OlCalendarViewMode.olCalendarViewDay;
            var multiDayCount = 0;
            // A selection mode with no case keeps the day view and a multi-day count of 0.
            switch (selectMode)
            {
                case Fentabex.CalendarSelection.Day:
                    viewMode = OlCalendarViewMode.olCalendarViewDay;
                    break;
                case Fentabex.CalendarSelection.WorkWeek:
                    viewMode = OlCalendarViewMode.olCalendarView5DayWeek;
                    break;
                case Fentabex.CalendarSelection.Week:
                    viewMode = OlCalendarViewMode.olCalendarViewWeek;
                    break;
                case Fentabex.CalendarSelection.Month:
                    viewMode = OlCalendarViewMode.olCalendarViewMonth;
                    break;
                case Fentabex.CalendarSelection.Manual:
                    viewMode = OlCalendarViewMode.olCalendarViewMultiDay;
                    multiDayCount = days;
                    break;
            }
            if (viewMode == OlCalendarViewMode.olCalendarViewMultiDay && multiDayCount == 1)
            {
                //bugfix: DaysInMultiDayMode=1を設定するとエラーになるので、日単位に変更する。
                viewMode = OlCalendarViewMode.olCalendarViewDay;
                multiDayCount = 0;
            }
            var view = exp.CurrentView as CalendarView;
            // If the current view is not a calendar view, nothing is changed.
            if (view == null)
                return;
            view.CalendarViewMode = viewMode;
            view.GoToDate(start);
            // The count is set after the mode and date. It is 0 for every mode except Manual with
            // a day count other than 1.
            view.DaysInMultiDayMode = multiDayCount;
            view.Save();
        }
    }
}
