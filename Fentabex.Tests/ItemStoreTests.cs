/*
 * Tests a round trip through ItemDBUtil: Add fills in the item's ID, Load reads it back by ID or
 * by a date range, Update changes it, and Delete removes it. The range tests check that Load(from,
 * to) returns items that overlap the range, including one that starts before it. A recurring item
 * with a Weekly rule is stored as one item per occurrence, all sharing one IterationId, and
 * DeleteIterationItem removes the chosen occurrence and every later one. SetUpWeekly fills a
 * weekly rule for these tests. Every class in the "App" collection runs one at a time, never in
 * parallel with the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fentabex.Schedule;
using Fentabex.Schedule.Iteration;
using Fentabex.Store;
using Xunit;

namespace Fentabex.Tests
{
    /// <summary>Items saved, read back, changed and deleted through ItemDBUtil, as the schedule window does.</summary>
    [Collection("App")]
    public class ItemStoreTests
    {
        /// <summary>
        /// Builds an unsaved item whose end is start plus the minutes, with a memo derived from the
        /// title: "dentist" at 10:00 for 45 minutes gives the memo "memo of dentist" and the end
        /// 10:45.
        /// </summary>
        private static Item NewItem(string title, DateTime start, int minutes)
        {
            return new Item { Title = title, Memo = "memo of " + title, Location = "room 1", StartDate = start, EndDate = start.AddMinutes(minutes), CategoryID = 0 };
        }

        [Fact]
        public void AddLoadUpdateDelete()
        {
            var start = new DateTime(2031, 3, 4, 10, 0, 0);
            Item item = NewItem("dentist", start, 45);
            Assert.True(ItemDBUtil.Add(item, Caller.Chornus));
            // Add writes the new ID back into the same object, and the assertion treats -1 as no
            // ID.
            Assert.NotEqual(-1, item.ID);

            Item loaded = ItemDBUtil.Load(item.ID);
            Assert.Equal("dentist", loaded.Title);
            Assert.Equal("memo of dentist", loaded.Memo);
            Assert.Equal("room 1", loaded.Location);
            Assert.Equal(start, loaded.StartDate);
            Assert.Equal(start.AddMinutes(45), loaded.EndDate);
            // Loading midnight to midnight must find the item, as well as loading it by ID.
            Assert.Contains(ItemDBUtil.Load(start.Date, start.Date.AddDays(1)), i => i.ID == item.ID);

            loaded.Title = "dentist's";
            loaded.EndDate = start.AddHours(2);
            Assert.True(ItemDBUtil.Update(loaded, Caller.Chornus));
            // Each check reloads from the store instead of trusting the edited object.
            Assert.Equal("dentist's", ItemDBUtil.Load(item.ID).Title);
            Assert.Equal(start.AddHours(2), ItemDBUtil.Load(item.ID).EndDate);

            Assert.True(ItemDBUtil.Delete(loaded, Caller.Chornus));
            // Load by ID returns null for a deleted item.
            Assert.Null(ItemDBUtil.Load(item.ID));
            Assert.DoesNotContain(ItemDBUtil.Load(start.Date, start.Date.AddDays(1)), i => i.ID == item.ID);
        }

        [Fact]
        public void RangeHoldsOnlyItemsThatOverlapIt()
        {
            var day = new DateTime(2031, 5, 20);
            // Runs 09:00 to 10:00 the day before, so it ends before the range starts.
            Item before = NewItem("before", day.AddDays(-1).AddHours(9), 60);
            // Runs 240 minutes from 22:00 the day before, ending at 02:00, so it overlaps the
            // range's start.
            Item spanning = NewItem("spanning", day.AddDays(-1).AddHours(22), 240);
            Item inside = NewItem("inside", day.AddHours(12), 30);
            Item after = NewItem("after", day.AddDays(1).AddHours(9), 60);
            ItemDBUtil.Add(new List<Item> { before, spanning, inside, after }, Caller.Chornus);

            // The range ends at 23:59:59, so the item starting at 09:00 the next day stays out.
            var titles = ItemDBUtil.Load(day, day.AddDays(1).AddSeconds(-1)).Select(i => i.Title).ToList();
            Assert.Contains("spanning", titles);
            Assert.Contains("inside", titles);
            Assert.DoesNotContain("before", titles);
            Assert.DoesNotContain("after", titles);
        }

        [Fact]
        public void RecurringItemIsStoredAsItsOccurrences()
        {
            var start = new DateTime(2032, 1, 5, 9, 30, 0); // a Monday
            Item item = NewItem("standup", start, 15);
            var weekly = new Weekly();
            item.Iteration = weekly;
            Assert.True(item.IsIteration);
            // Three Mondays from 5 January give occurrences on the 5th, 12th and 19th.
            SetUpWeekly(weekly, start, 3);

            Assert.True(ItemDBUtil.Add(item, Caller.Chornus));
            // Filtering by title ignores any other items stored in the 30-day window.
            List<Item> stored = ItemDBUtil.Load(start.Date, start.Date.AddDays(30)).Where(i => i.Title == "standup").OrderBy(i => i.StartDate).ToList();
            Assert.Equal(new[] { 5, 12, 19 }, stored.Select(i => i.StartDate.Day));
            Assert.All(stored, i => Assert.Equal(TimeSpan.FromMinutes(15), i.EndDate - i.StartDate));
            Assert.All(stored, i => Assert.Equal(stored[0].IterationId, i.IterationId));
            Assert.NotEqual(-1, stored[0].IterationId);

            // Deleting "this and later" from the second occurrence keeps only the first.
            Assert.True(ItemDBUtil.DeleteIterationItem(Caller.Chornus, stored[1], stored[1].StartDate));
            Assert.Equal(new[] { 5 }, ItemDBUtil.Load(start.Date, start.Date.AddDays(30)).Where(i => i.Title == "standup").Select(i => i.StartDate.Day));
        }

        /// <summary>Every Monday, <paramref name="count"/> times, filled the way ItemDetailForm fills a weekly rule.</summary>
        internal static void SetUpWeekly(Weekly weekly, DateTime start, int count)
        {
            // CalcIterationEnd runs last because it derives the end from the weekday, step, start
            // and count set before it.
            weekly.DayOfWeeks.Add(start.DayOfWeek);
            weekly.Step = 1;
            weekly.IterationStart = start;
            weekly.Count = count;
            weekly.CalcIterationEnd();
        }
    }
}
