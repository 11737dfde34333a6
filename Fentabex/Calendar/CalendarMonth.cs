/*
 * Lays out one month as a six-week grid of 42 CalendarDay cells that starts on the first weekday
 * set in the owning MonthView's UI settings, and takes the seven weekday headers from the first
 * row. It also keeps a per-day list of schedule items. The grid's position comes from Location,
 * while its size always comes from the MonthView.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Fentabex.Schedule;


namespace Fentabex.Calendar {
  class CalendarMonth {
    #region Properties
    public MonthView MonthView {
      get;
      private set;
    }

    public CalendarDay[] Days {
      get;
      set;
    }

    public Rectangle Bounds {
      get {
        return new Rectangle(this.Location, this.Size);
      }
    }

    public Point Location {
      get;
      set;
    }

    public Size Size {
      get {
        return this.MonthView.CalendarSize;
      }
    }

    public string[] DayHeaders {
      get;
      set;
    }

    public Rectangle[] DayNamesBounds {
      get;
      set;
    }

    public Rectangle MonthNameBounds {
      get;
      set;
    }

    /// <summary>
    /// Always the 1st of the month passed to the constructor; the time part of that date is
    /// dropped.
    /// </summary>
    public DateTime FirstDay {
      get;
      private set;
    }

    /// <summary>
    /// One less than the index of the 1st in Days. For example, with Sunday first and a month
    /// starting on Wednesday, diff is -3, so this is 2 while the 1st sits at Days[3]. It is -1 when
    /// the month starts on the first weekday.
    /// </summary>
    public int FirstDayIndex {
      get;
      private set;
    }
    #endregion
    #region Methods
    internal CalendarMonth(MonthView monthView, DateTime date) {
      this.MonthView = monthView;
      this.FirstDay = new DateTime(date.Year, date.Month, 1);

      // Step back from the 1st to the nearest first weekday on or before it. Any positive gap is
      // moved back a week, so diff always ends up between -6 and 0.
      int diff = (int)(this.MonthView.UISetting.FirstDayOfWeek) - (int)(this.FirstDay.DayOfWeek);
      if(diff > 0) {
        diff -= 7;
      }
      this.FirstDayIndex = -diff - 1;

      this.DayHeaders = new string[7];
      // Six weeks of seven days always cover a month, whatever weekday it starts on. Cells before
      // the 1st and after month end belong to the neighbouring months.
      this.Days = new CalendarDay[42];
      for(int i = 0; i < this.Days.Length; i++) {
        var day = this.FirstDay.AddDays(diff + i);
        this.Days[i] = new CalendarDay(day);
        if(i < 7) {
          this.DayHeaders[i] = monthView.GetDayName(day);
        }
      }
    }

    // Items
    private Dictionary<CalendarDay, List<Schedule.Item>> items = new Dictionary<CalendarDay, List<Schedule.Item>>();

    /// <summary>
    /// For a known day, this returns the stored list itself, so a caller's changes show up here.
    /// For an unknown day, it returns a fresh empty list that is not kept.
    /// </summary>
    public List<Schedule.Item> GetItems(CalendarDay day) {
      if(this.items.ContainsKey(day) == false) {
        return new List<Schedule.Item>();
      }
      return this.items[day];
    }

    public int CountItem(CalendarDay day) {
      if(this.items.ContainsKey(day) == false) {
        return 0;
      }
      return this.items[day].Count;
    }

    public void AddItem(CalendarDay day, Schedule.Item item) {
      if(this.items.ContainsKey(day) == false) {
        this.items[day] = new List<Item>();
      }
      this.items[day].Add(item);
    }

    public void RemoveItem(CalendarDay day, Item item) {
      if(this.items.ContainsKey(day) == false) {
        return;
      }
      // Removes every entry that item.IsEqual accepts. An emptied list stays in the dictionary, so
      // CountItem then returns 0.
      this.items[day].RemoveAll(item.IsEqual);
    }

    public void ClearAllItems() {
      this.items.Clear();
    }
    #endregion
  }
}
