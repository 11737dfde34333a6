/*
 * Keeps a calendar of Japanese public holidays and other named days, and answers whether a given
 * date is a holiday. The three SpecialDay subclasses describe a day in one of three ways: by exact
 * year-month-day, by month-day within a year range, or by the nth weekday of a month. Each one
 * tests a DateTime with Match. SpecialDays holds the entries twice: a flat list that is written to
 * XML, and a dictionary keyed by month 1–12 that lookups read. CopyListToDic and CopyDicToList
 * move entries between the two. SpecialDayMaster keeps one shared SpecialDays, loads it from the
 * file or rebuilds and saves the built-in defaults, and works out substitute holidays and
 * in-between national holidays at lookup time.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Common;
using Common.Util;

namespace Fentabex.Util
{
    /// <summary>
    /// 日付指定クラス
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(SpecialDayAsYYYYMMDD))]
    [XmlInclude(typeof(SpecialDayAsMMDD))]
    [XmlInclude(typeof(SpecialDayAsNth))]
    public abstract class SpecialDay
    {
        /// <summary>
        /// 休日のソートキー
        /// </summary>
        public abstract string SortKey { get; }

        /// <summary>
        /// 休日かどうか
        /// </summary>
        public bool IsHoliday { get; set; }

        /// <summary>
        /// 休日名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 月
        /// </summary>
        public int Month { get; set; }

        /// <summary>
        /// 開始年
        /// </summary>
        public int Start { get; set; }

        /// <summary>
        /// 終了年
        /// </summary>
        public int End { get; set; }

        /// <summary>
        /// 引数のオブジェクトの休日指定指定条件と、このオブジェクトの休日指定指定条件が一致するかを調べる
        /// </summary>
        /// <param name="specialDay"></param>
        /// <returns></returns>
        public abstract bool Match(SpecialDay specialDay);

        /// <summary>
        /// 引数の日付がこのオブジェクトの休日指定指定条件と一致するかを調べる
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public abstract bool Match(DateTime dt);

        /// <summary>
        /// 日にち指定の休日の作成
        /// </summary>
        /// <param name="name"></param>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <param name="isHoliday"></param>
        /// <returns></returns>
        public static SpecialDay CreateSpecialDayAsYYYYMMDD(string name, int year, int month, int day, bool isHoliday)
        {
            // Start and End are both set to the year, so Match(DateTime) accepts this entry only
            // in that single year. Entries that XmlSerializer creates through the parameterless
            // constructor take Start and End from the file instead.
            return new SpecialDayAsYYYYMMDD(name, year, month, day)
            {
                IsHoliday = isHoliday,
                Start = year,
                End = year
            };
        }

        /// <summary>
        /// 月日指定の休日を作成
        /// </summary>
        /// <param name="name"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <param name="isHoliday"></param>
        /// <returns></returns>
        public static SpecialDay CreateSpecialDayAsMMDD(string name, int month, int day, bool isHoliday)
        {
            // With no range given, the entry applies from year 1 through 9999, which covers every
            // year a DateTime can hold.
            return CreateSpecialDayAsMMDD(name, month, day, isHoliday, 1, 9999);
        }

        /// <summary>
        /// 月日指定の休日を作成
        /// </summary>
        /// <param name="name"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <param name="isHoliday"></param>
        /// <param name="start"></param>
        /// <returns></returns>
        public static SpecialDay CreateSpecialDayAsMMDD(string name, int month, int day, bool isHoliday, int start)
        {
            // Open-ended from start: End defaults to 9999.
            return CreateSpecialDayAsMMDD(name, month, day, isHoliday, start, 9999);
        }

        /// <summary>
        /// 月日指定の休日を作成
        /// </summary>
        /// <param name="name"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <param name="isHoliday"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static SpecialDay CreateSpecialDayAsMMDD(string name, int month, int day, bool isHoliday, int start, int end)
        {
            // The object initializer sets the range and the holiday flag after the constructor
            // runs, because the constructor sets only name, month and day.
            return new SpecialDayAsMMDD(name, month, day)
            {
                Start = start,
                End = end,
                IsHoliday = isHoliday
            };
        }

        /// <summary>
        /// 第n曜日指定休日の作成
        /// </summary>
        /// <param name="name"></param>
        /// <param name="month"></param>
        /// <param name="nth"></param>
        /// <param name="dayOfWeek"></param>
        /// <param name="isHoliday"></param>
        /// <returns></returns>
        public static SpecialDay CreateSpecialDayAsNth(string name, int month, int nth, DayOfWeek dayOfWeek, bool isHoliday)
        {
            // Uses the same default range as the month-day form: years 1 to 9999.
            return CreateSpecialDayAsNth(name, month, nth, dayOfWeek, isHoliday, 1, 9999);
        }

        /// <summary>
        /// 第n曜日指定休日の作成
        /// </summary>
        /// <param name="name"></param>
        /// <param name="month"></param>
        /// <param name="nth"></param>
        /// <param name="dayOfWeek"></param>
        /// <param name="isHoliday"></param>
        /// <param name="start"></param>
        /// <returns></returns>
        public static SpecialDay CreateSpecialDayAsNth(string name, int month, int nth, DayOfWeek dayOfWeek, bool isHoliday, int start)
        {
            // Open-ended from start: End defaults to 9999.
            return CreateSpecialDayAsNth(name, month, nth, dayOfWeek, isHoliday, start, 9999);
        }

        /// <summary>
        /// 第n曜日指定休日の作成
        /// </summary>
        /// <param name="name"></param>
        /// <param name="month"></param>
        /// <param name="nth"></param>
        /// <param name="dayOfWeek"></param>
        /// <param name="isHoliday"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static SpecialDay CreateSpecialDayAsNth(string name, int month, int nth, DayOfWeek dayOfWeek, bool isHoliday, int start, int end)
        {
            // Nth is the week-of-month slot that Match(DateTime) compares against the date, and
            // dayOfWeek must match as well.
            return new SpecialDayAsNth(name, month, nth, dayOfWeek)
            {
                Start = start,
                End = end,
                IsHoliday = isHoliday
            };
        }
    }

    /// <summary>
    /// 日にち指定クラス
    /// </summary>
    [Serializable]
    public class SpecialDayAsYYYYMMDD : SpecialDay
    {
        /// <summary>
        /// 年
        /// </summary>
        public int Year { get; set; }

        /// <summary>
        /// 日
        /// </summary>
        public int Day { get; set; }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create the object before it sets
        /// the public properties read from the file.
        /// </summary>
        public SpecialDayAsYYYYMMDD()
        {
        }

        /// <summary>
        /// Leaves IsHoliday, Start and End at false, 0 and 0. With Start and End at 0,
        /// Match(DateTime) accepts no year at all, which is why the factory method sets them.
        /// </summary>
        public SpecialDayAsYYYYMMDD(string name, int year, int month, int day)
        {
            Name = name;
            Year = year;
            Month = month;
            Day = day;
        }

        /// <summary>
        /// ソートキー
        /// </summary>
        public override string SortKey
        {
            get
            {
                // Concatenates DateUtil.ToDigit2 of Month, DateUtil.ToDigit2 of Day,
                // DateUtil.ToDigit4 of Year and then Name, in that order. Sorting by this string
                // therefore orders by the month text first, then day, year and name.
                return DateUtil.ToDigit2(Month) + DateUtil.ToDigit2(Day) + DateUtil.ToDigit4(Year) + Name;
            }
        }

        /// <summary>
        /// Compares every defining field except IsHoliday. AddSpecialDay uses this to reject
        /// duplicates, so two entries that differ only in the holiday flag count as the same. Null
        /// or any other subclass gives false, because the as-cast yields null.
        /// </summary>
        public override bool Match(SpecialDay specialDay)
        {
            SpecialDayAsYYYYMMDD other = specialDay as SpecialDayAsYYYYMMDD;
            if (other == null)
            {
                return false;
            }
            if (Name == other.Name &&
                Month == other.Month &&
                Year == other.Year &&
                Day == other.Day &&
                Start == other.Start &&
                End == other.End)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Year must equal dt.Year and also lie inside Start..End. With the factory's Start = End =
        /// Year the range test changes nothing, but a loaded entry with a different range is
        /// narrowed further by it.
        /// </summary>
        public override bool Match(DateTime dt)
        {
            if (Month == dt.Month &&
                Year == dt.Year &&
                Day == dt.Day &&
                Start <= dt.Year && dt.Year <= End)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// AddSpecialDay's duplicate log message concatenates the entry, so this text is what
        /// appears in that log line.
        /// </summary>
        public override string ToString()
        {
            return Name + "," + Year + "/" + Month + "/" + Day + ",休日=" + IsHoliday.ToString() + ",開始=" + Start + ",終了=" + End;
        }
    }

    /// <summary>
    /// 月日指定クラス
    /// </summary>
    [Serializable]
    public class SpecialDayAsMMDD : SpecialDay
    {
        /// <summary>
        /// 日
        /// </summary>
        public int Day { get; set; }

        public SpecialDayAsMMDD()
        {
        }
        public SpecialDayAsMMDD(string name, int month, int day)
        {
            Name = name;
            Month = month;
            Day = day;
        }

        /// <summary>
        /// ソートキー
        /// </summary>
        public override string SortKey
        {
            get
            {
                // The literal "yyyy" fills the year slot, because this form has no single year.
                return DateUtil.ToDigit2(Month) + DateUtil.ToDigit2(Day) + "yyyy" + Name;
            }
        }

        /// <summary>
        /// Same duplicate rule as the dated form, without Year. Two entries on the same day with
        /// the same name but different year ranges are kept apart.
        /// </summary>
        public override bool Match(SpecialDay specialDay)
        {
            SpecialDayAsMMDD other = specialDay as SpecialDayAsMMDD;
            if (other == null)
            {
                return false;
            }
            if (Name == other.Name &&
                Month == other.Month &&
                Day == other.Day &&
                Start == other.Start &&
                End == other.End)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Example: 元旦 with Start 1949 and End 9999 matches 2024-01-01 but not 1948-01-01.
        /// </summary>
        public override bool Match(DateTime dt)
        {
            if (Month == dt.Month &&
                Day == dt.Day &&
                Start <= dt.Year && dt.Year <= End)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Month and day are written without padding, for example "元旦,1/1,...".
        /// </summary>
        public override string ToString()
        {
            return Name + "," + Month + "/" + Day + ",休日=" + IsHoliday.ToString() + ",開始=" + Start + ",終了=" + End;
        }
    }

    /// <summary>
    /// 第n曜日指定クラス
    /// </summary>
    [Serializable]
    public class SpecialDayAsNth : SpecialDay
    {
        /// <summary>
        /// N
        /// </summary>
        public int Nth { get; set; }

        /// <summary>
        /// 曜日
        /// </summary>
        public DayOfWeek DayOfWeek { get; set; }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to rebuild entries from the file.
        /// </summary>
        public SpecialDayAsNth()
        {
        }

        /// <summary>
        /// Start and End stay 0 here, so the entry matches no date until they are set, as the
        /// factory methods do.
        /// </summary>
        public SpecialDayAsNth(string name, int month, int nth, DayOfWeek dayOfWeek)
        {
            Name = name;
            Month = month;
            Nth = nth;
            DayOfWeek = dayOfWeek;
        }

        /// <summary>
        /// ソートキー
        /// </summary>
        public override string SortKey
        {
            get
            {
                // The key is the month text, then "n", the Nth number, the DayOfWeek enum name and
                // the name. For 成人の日 this gives the month text followed by "n2Monday成人の日".
                return DateUtil.ToDigit2(Month) + "n" + Nth + DayOfWeek + Name;
            }
        }

        public override bool Match(SpecialDay specialDay)
        {
            SpecialDayAsNth other = specialDay as SpecialDayAsNth;
            if (other == null)
            {
                return false;
            }
            if (Name == other.Name &&
                Month == other.Month &&
                Nth == other.Nth &&
                DayOfWeek == other.DayOfWeek &&
                Start == other.Start &&
                End == other.End)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// (dt.Day - 1) / 7 + 1 gives the week slot of the day within its month: days 1–7 give 1,
        /// 8–14 give 2, 15–21 give 3, and days 29–31 give 5. Example: 2024-01-08 is a Monday, and
        /// (8 - 1) / 7 + 1 = 2, so the 2nd-Monday 成人の日 entry (Start 2000) matches.
        /// </summary>
        public override bool Match(DateTime dt)
        {
            if (Month == dt.Month &&
                Nth == (dt.Day - 1) / 7 + 1 &&
                DayOfWeek == dt.DayOfWeek &&
                Start <= dt.Year && dt.Year <= End)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// DayOfWeek prints as its enum name, for example "Monday".
        /// </summary>
        public override string ToString()
        {
            return Name + "," + Month + "月 第" + Nth + " " + DayOfWeek + ",休日=" + IsHoliday.ToString() + ",開始=" + Start + ",終了=" + End;
        }
    }

    /// <summary>
    /// 特定の日にちマスターの内容
    /// </summary>
    [Serializable]
    public class SpecialDays
    {
        /// <summary>
        /// 休日指定リストのコレクション
        /// </summary>
#pragma warning disable CA1002 // ジェネリック リストは公開しない
        public List<SpecialDay> SpecialDayList
#pragma warning restore CA1002 // ジェネリック リストは公開しない
        {
            get { return specialDayList; }
            // Replacing the list does not rebuild SpecialDayDic. The dictionary keeps its old
            // entries until CopyListToDic runs.
            set { specialDayList = value; }
        }

        /// <summary>
        /// 休日指定リストのコレクション
        /// </summary>
        [XmlElement(ElementName = "SpecialDays")]
        private List<SpecialDay> specialDayList = new List<SpecialDay>();

        /// <summary>
        /// 月毎の休日指定
        /// </summary> 
        [XmlIgnore]
        public Dictionary<int, List<SpecialDay>> SpecialDayDic
        {
            // Marked XmlIgnore, so it is not in the file. It stays null until InitializeDic runs,
            // and IsSpecialDayDicInitialized reports exactly that null test.
            get;
            private set;
        }

        /// <summary>
        /// XmlSerializer needs this constructor. A new instance has an empty list and a null
        /// dictionary.
        /// </summary>
        public SpecialDays()
        {
        }

        /// <summary>
        /// 特定の日にち辞書が初期化されているか？
        /// </summary>

        public bool IsSpecialDayDicInitialized { get { return SpecialDayDic != null; } }

        /// <summary>
        /// 特定の日にち辞書を初期化する
        /// </summary>
        internal void InitializeDic()
        {
            // Creating a new dictionary throws away every previous entry. Making one empty list
            // for each month 1–12 lets AddSpecialDay index by Month without checking for missing
            // keys.
            SpecialDayDic = new Dictionary<int, List<SpecialDay>>();
            for (int i = 1; i <= 12; i++)
            {
                SpecialDayDic[i] = new List<SpecialDay>();
            }
        }

        /// <summary>
        /// 休日指定を追加する
        /// </summary>
        /// <param name="holiday"></param>
        public void AddSpecialDay(SpecialDay holiday)
        {
            // The dictionary must already exist and Month must be 1–12. Otherwise this indexer
            // throws (NullReferenceException or KeyNotFoundException), and the exception reaches
            // the caller.
            List<SpecialDay> list = SpecialDayDic[holiday.Month];
            // The method group holiday.Match is converted to a Predicate<SpecialDay>, which
            // selects the Match(SpecialDay) overload. Find therefore looks for an entry of the
            // same type with the same defining fields.
            if (list.Find(holiday.Match) == null)
            {
                list.Add(holiday);
            }
            else
            {
                // A duplicate is only traced and then dropped, so the first registered entry wins.
                Common.Log.Trace(holiday + "が複数登録されています。");
            }
        }

        /// <summary>
        /// 特定の日にち辞書（月日変換表）を初期化する
        /// </summary>
        internal void Initialize()
        {
            // Rebuilds only the dictionary. SpecialDayList keeps its previous contents until
            // CopyDicToList runs.
            InitializeDic();

            //●1月

            {
                // Holidays whose date or name changed over the years are split into consecutive
                // year ranges. For example, 成人の日 is on 1/15 through 1999 and on the 2nd Monday
                // from 2000. Match checks Start..End, so only one entry of each pair applies in a
                // given year.
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("元旦", 1, 1, true, 1949);
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("成人の日", 1, 15, true, 1949, 1999);
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsNth("成人の日", 1, 2, DayOfWeek.Monday, true, 2000);
                AddSpecialDay(holiday);
            }

            //●2月
            {
                // isHoliday false: GetSpecialDay still returns this day by name, but it never
                // makes IsHoliday true and never counts as a neighbouring holiday for substitute
                // or national holidays.
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("節分", 2, 3, false);
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("建国記念の日", 2, 11, true, 1967);
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("バレンタインデー", 2, 14, false);
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("天皇誕生日", 2, 23, true, 2020);
                AddSpecialDay(holiday);
            }

            //●3月
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("雛祭り", 3, 3, false);
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("ホワイトデー", 3, 14, false);
                AddSpecialDay(holiday);
            }

            //●4月
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("天皇誕生日", 4, 29, true, 1949, 1988);//1989年から天皇誕生日は変更になった
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("みどりの日", 4, 29, true, 1989, 2006);
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("昭和の日", 4, 29, true, 2007);//2007年からみどりの日が変更
                AddSpecialDay(holiday);
            }

            //●5月
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("憲法記念日", 5, 3, true, 1949);
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("みどりの日", 5, 4, true, 2007);
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("こどもの日", 5, 5, true, 1949);
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsNth("母の日", 5, 2, DayOfWeek.Sunday, false);
                AddSpecialDay(holiday);
            }

            //●6月
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsNth("父の日", 6, 3, DayOfWeek.Sunday, false);
                AddSpecialDay(holiday);
            }

            //●7月
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("七夕", 7, 7, false);
                AddSpecialDay(holiday);
            }
            {
                // 海の日 is fixed on 7/20 for 1996–2002 and becomes the 3rd Monday from 2003. The two
                // ranges do not overlap.
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("海の日", 7, 20, true, 1996, 2002);
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsNth("海の日", 7, 3, DayOfWeek.Monday, true, 2003);
                AddSpecialDay(holiday);
            }

            //●8月
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("山の日", 8, 11, true, 2016);
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("終戦記念日", 8, 15, false);
                AddSpecialDay(holiday);
            }

            //●9月
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("敬老の日", 9, 15, true, 1966, 2002);
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsNth("敬老の日", 9, 3, DayOfWeek.Monday, true, 2003);
                AddSpecialDay(holiday);
            }

            //●10月
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("体育の日", 10, 10, true, 1966, 1999);
                AddSpecialDay(holiday);
            }
            {
                // 体育の日 and スポーツの日 use the same 2nd-Monday rule and are split at 2019/2020. Their
                // names differ, so Match(SpecialDay) never treats them as duplicates.
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsNth("体育の日", 10, 2, DayOfWeek.Monday, true, 2000, 2019);
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsNth("スポーツの日", 10, 2, DayOfWeek.Monday, true, 2020);
                AddSpecialDay(holiday);
            }

            //●11月
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("文化の日", 11, 3, true, 1948);
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("七五三", 11, 15, false);
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("勤労感謝の日", 11, 23, true, 1948);
                AddSpecialDay(holiday);
            }

            //●12月
            {
                // Until 2018; from 2020 the holiday is on February 23 (no Emperor's Birthday in 2019).
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("天皇誕生日", 12, 23, true, 1989, 2018);
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("クリスマスイブ", 12, 24, false);
                AddSpecialDay(holiday);
            }
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsMMDD("クリスマス", 12, 25, false);
                AddSpecialDay(holiday);
            }


            //●日にち指定
            //昭和天皇の大喪の礼
            {
                // Dated entries are filed under their own month. This one goes into the list for
                // month 2.
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsYYYYMMDD("昭和天皇の大喪の礼", 1989, 2, 24, true);
                AddSpecialDay(holiday);
            }
            //明仁親王の結婚の儀
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsYYYYMMDD("明仁親王の結婚の儀", 1959, 4, 10, true);
                AddSpecialDay(holiday);
            }
            //徳仁親王の結婚の儀
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsYYYYMMDD("徳仁親王の結婚の儀", 1993, 6, 9, true);
                AddSpecialDay(holiday);
            }
            //即位の礼正殿の儀
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsYYYYMMDD("即位の礼正殿の儀", 1990, 11, 12, true);
                AddSpecialDay(holiday);
            }
            //天皇の即位
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsYYYYMMDD("天皇の即位", 2019, 5, 1, true);
                AddSpecialDay(holiday);
            }
            //即位礼正殿の儀
            {
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsYYYYMMDD("即位礼正殿の儀", 2019, 10, 22, true);
                AddSpecialDay(holiday);
            }
            //春分
            //秋分
            for (int i = 1950; i <= 2050; i++)
            {
                // Equinox days are computed for each year 1950–2050. That span lies inside the
                // ranges GetShunbunDay and GetShuubunDay cover, so -1 is never returned here. Each
                // result becomes a one-year dated entry, which adds 202 entries in total.
                int shunbunDay = GetShunbunDay(i);
                SpecialDay holiday = SpecialDay.CreateSpecialDayAsYYYYMMDD("春分", i, 3, shunbunDay, true);

                int shuubunDay = GetShuubunDay(i);
                SpecialDay holiday2 = SpecialDay.CreateSpecialDayAsYYYYMMDD("秋分", i, 9, shuubunDay, true);

                AddSpecialDay(holiday);
                AddSpecialDay(holiday2);
            }
        }

        /// <summary>
        /// リストを辞書にコピーする
        /// </summary>
        internal void CopyListToDic()
        {
            // Clears the month lists in place rather than replacing the dictionary, so
            // InitializeDic must have run first. Entries in the list that duplicate one another by
            // Match are dropped as they are re-added.
            foreach (List<SpecialDay> list in SpecialDayDic.Values)
            {
                list.Clear();
            }
            foreach (SpecialDay day in SpecialDayList)
            {
                AddSpecialDay(day);
            }
        }

        /// <summary>
        /// 辞書をリストへコピーする
        /// </summary>
#pragma warning disable CA1002 // ジェネリック リストは公開しない
        internal List<SpecialDay> CopyDicToList()
#pragma warning restore CA1002 // ジェネリック リストは公開しない
        {
            // Clears and refills the very SpecialDayList object that the instance holds and
            // serializes, then returns that same object rather than a copy.
            SpecialDayList.Clear();
            foreach (List<SpecialDay> list in SpecialDayDic.Values)
            {
                foreach (SpecialDay day in list)
                {
                    SpecialDayList.Add(day);
                }
            }
            return SpecialDayList;
        }

        /// <summary>
        /// 指定年の春分日を取得する
        /// </summary>
        /// <param name="y"></param>
        /// <returns></returns>
        public static int GetShunbunDay(int y)
        {
            // Each branch truncates a linear estimate of the equinox day: a constant plus 0.242194
            // per year counted from 1980. It then subtracts a leap-year count, (y - 1983) / 4 or
            // (y - 1980) / 4, using C# integer division, which truncates toward zero. Example
            // 2024: 20.8431 + 0.242194 × 44 = 31.4996, which truncates to 31, and 44 / 4 = 11,
            // giving 20, i.e. March 20.
            if(1851 <= y && y <= 1899)
            {
                return (int)(19.8277 + 0.242194 * (y - 1980)) - ((y - 1983) / 4);
            }
            else if (1900 <= y && y <= 1979)
            {
                // Example 1950: 20.8357 − 7.26582 = 13.5699, which truncates to 13. (1950 − 1983)
                // / 4 = −33 / 4, which truncates to −8, so the result is 13 − (−8) = 21, i.e.
                // March 21.
                return (int)(20.8357 + 0.242194 * (y - 1980)) - ((y - 1983) / 4);
            }
            else if(1980 <= y && y <= 2099)
            {
                return (int)(20.8431 + 0.242194 * (y - 1980)) - ((y - 1980) / 4);//VBの定数と値が違います
            }
            else if(2100 <= y && y <= 2150)
            {
                return (int)(21.851 + 0.242194 * (y - 1980)) - ((y - 1980) / 4);
            }
            // Years outside 1851–2150 return -1, which is not a day of the month. A caller that
            // builds a date from the result must check for it.
            return -1;
        }

        /// <summary>
        /// 指定年の秋分の日を取得する
        /// </summary>
        /// <param name="y"></param>
        /// <returns></returns>
        public static int GetShuubunDay(int y)
        {
            // Same scheme as GetShunbunDay with the autumn constants. Example 2024: 23.2488 +
            // 10.6565 = 33.9053, which truncates to 33, minus 11 gives 22, i.e. September 22.
            if (1851 <= y && y <= 1899)
            {
                return (int)(22.2588 + 0.242194 * (y - 1980)) - ((y - 1983) / 4);
            }
            else if (1900 <= y && y <= 1979)
            {
                return (int)(23.2588 + 0.242194 * (y - 1980)) - ((y - 1983) / 4);
            }
            else if (1980 <= y && y <= 2099)
            {
                return (int)(23.2488 + 0.242194 * (y - 1980)) - ((y - 1980) / 4);
            }
            else if (2100 <= y && y <= 2150)
            {
                return (int)(24.2488 + 0.242194 * (y - 1980)) - ((y - 1980) / 4);
            }
            // -1 again marks a year outside 1851–2150.
            return -1;
        }
    }

    /// <summary>
    /// 特定の日にちマスター
    /// </summary>
    [Serializable]
    public class SpecialDayMaster
    {
        /// <summary>
        /// スペシャルデイマスターファイル名
        /// </summary>
        public static readonly string Filename = "SpecialDay.xml";

        /// <summary>
        /// インスタンス
        /// </summary>
        private static SpecialDays instance = new SpecialDays();

        /// <summary>
        /// デザインモードか？
        /// </summary>
        public static bool IsDesignMode { get; set; } = false;

        /// <summary>
        /// 指定フォルダ
        /// </summary>
        public static string Folder { get; set; }

        /// <summary>
        /// ファイルのパス
        /// </summary>
        public static string FilePath
        {
            // Recomputed on every read, so the value of Folder at the time of Load or Save decides
            // which file is used.
            get
            {
                // Folder, when set, overrides the default of a Fentabex folder under the user's
                // application data.
                if(Folder != null)
                {
                    return Path.Combine(Folder, Filename);
                }
                else
                {
                    string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    folder = Path.Combine(folder, "Fentabex");
                    return Path.Combine(folder, Filename);
                }
            }
        }


        /// <summary>
        /// 特定の日にち辞書を初期化
        /// </summary>
        public static void Initialize()
        {
            // Builds the empty month dictionary before Load, so the instance can still be looked
            // up even if both the file read and the fallback inside Load fail.
            instance.InitializeDic();
            Load();
        }

        /// <summary>
        /// 上書き保存
        /// </summary>
        public static void Save(List<SpecialDay> list)
        {
            // Only the serialized list is replaced, and it is kept by reference. SpecialDayDic,
            // which every lookup reads, keeps its old entries until Load or CopyListToDic runs. A
            // failed write is logged, not rethrown.
            instance.SpecialDayList = list;
            try
            {
                SerializeUtil.Serialize<SpecialDays>(FilePath, instance);
            }
            catch (Exception e)
            {
                Common.Log.Error("休日設定ファイルを保存できません。", e);
            }
        }

        /// <summary>
        /// 読み込み
        /// </summary>
        public static void Load()
        {
            // In design mode the file is neither read nor written. The defaults are built in
            // memory only.
            if (IsDesignMode)
            {
                instance.Initialize();
                instance.CopyDicToList();
                return;
            }
            try
            {
                // Deserialize returns a new SpecialDays whose dictionary is null because of
                // XmlIgnore. InitializeDic must therefore run before CopyListToDic.
                instance = SerializeUtil.Deserialize<SpecialDays>(FilePath);
                instance.InitializeDic();
                instance.CopyListToDic();
            }
            catch (Exception)
            {
                // Any failure here (a missing file, bad XML, or an entry with a month outside
                // 1–12) falls back to the built-in defaults, which are then written to FilePath.
                // Errors raised during this fallback are swallowed.
                Common.Log.Debug("休日設定ファイルを初期化します");
                try
                {
                    instance.Initialize();
                    instance.CopyDicToList();
                    Save(instance.SpecialDayList);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 再初期化
        /// </summary>
        public static void ReInitialize()
        {
            try
            {
                Common.Log.Info("休日設定ファイルを再初期化します。");
                // Overwrites the file with the built-in defaults and drops any user entries. A
                // failure is logged with its message only.
                instance.Initialize();
                instance.CopyDicToList();
                Save(instance.SpecialDayList);
            }
            catch(Exception e)
            {
                Common.Log.Error("休日設定ファイルの再初期化に失敗しました。" + e.Message);
            }
        }


        /// <summary>
        /// 指定した日に関するスペシャルデイを取得する
        /// </summary>
        /// <param name="dt"></param>
        /// <returns>指定した日に関するスペシャルデイのリスト</returns>
        public static List<SpecialDay> GetSpecialDay(DateTime dt)
        {
            // Lazy first load: the dictionary stays null until Initialize runs, and Initialize
            // also reads or creates the file.
            if (!instance.IsSpecialDayDicInitialized)
            {
                Initialize();
            }


            // Records whether any matching entry is a real holiday. Entries that are not holidays,
            // such as 七夕, are still collected in retVal but do not stop the derivation steps
            // below.
            bool isHoliday = false;
            List<SpecialDay> retVal = null;
            foreach (SpecialDay day in instance.SpecialDayDic[dt.Month])
            {
                if (day.Match(dt))
                {
                    if (retVal == null)
                    {
                        retVal = new List<SpecialDay>();
                    }
                    if (day.IsHoliday)
                    {
                        isHoliday = true;
                    }
                    retVal.Add(day);
                }
            }
            // A date that is itself a holiday never gets a substitute or national holiday entry
            // added.
            if (isHoliday)
            {
                return retVal;//siteiされた日が祝日だったら返す
            }

            // Substitute-holiday search: walk back from the day before across an unbroken run of
            // holidays until a Sunday holiday is found. If the day before is not a holiday, or the
            // run ends before reaching a Sunday, nothing is added.
            DateTime prevDate = dt.AddDays(-1);

            while (IsHolidayWithoutSubstituteHoliday(prevDate))//指定された日が合致する日
            {
                // Example: for dt = 2019-05-06 (a Monday), the previous day 5/5 is こどもの日 and a
                // Sunday, so "こどもの日の振替休日" dated 5/6 is returned.
                if (prevDate.DayOfWeek == DayOfWeek.Sunday)
                {
                    //prevDate =5/6
                    foreach (SpecialDay day in instance.SpecialDayDic[prevDate.Month])
                    {
                        //5/6
                        if (day.Match(prevDate) && day.IsHoliday == true)
                        {
                            // The substitute is named after the Sunday's holiday but dated dt, not
                            // the Sunday. If several holiday entries match that Sunday, the first
                            // one in the month list is used.
                            SpecialDay d = new SpecialDayAsYYYYMMDD(day.Name + "の振替休日", dt.Year, dt.Month, dt.Day);//5/7
                            d.IsHoliday = true;
                            if (retVal == null)
                            {
                                retVal = new List<SpecialDay>();
                            }
                            retVal.Add(d);
                            // Returns at once, so a substitute day is not also checked for the
                            // national-holiday rule.
                            return retVal;
                        }
                    }
                }
                else
                {
                    // Example: for dt = 2020-05-06, the walk passes 5/5 and 5/4 (both holidays)
                    // and reaches Sunday 5/3, 憲法記念日. The result is "憲法記念日の振替休日" on 5/6.
                    prevDate = prevDate.AddDays(-1);
                }
            }

            //国民の休日対応（休日の間に休日がある場合）

            prevDate = dt.AddDays(-1);
            // A day that is not itself a holiday, with holidays on both sides, becomes a holiday.
            // The neighbours are checked without derived days. Example: 2019-04-30 lies between
            // 昭和の日 on 4/29 and 天皇の即位 on 5/1, and 2019-05-02 lies between 5/1 and 憲法記念日 on 5/3.
            DateTime nextDate = dt.AddDays(1);
            if (IsHolidayWithoutSubstituteHoliday(prevDate) && IsHolidayWithoutSubstituteHoliday(nextDate))
            {
                SpecialDay d = new SpecialDayAsYYYYMMDD("国民の祝日", dt.Year, dt.Month, dt.Day);
                d.IsHoliday = true;
                if (retVal == null)
                {
                    retVal = new List<SpecialDay>();
                }
                retVal.Add(d);
            }

            // Returns null, not an empty list, when nothing matched and nothing was derived.
            // Callers must handle null.
            return retVal;
        }

        /// <summary>
        /// 指定した日が休日かどうかをかえす。
        /// </summary>
        /// <param name="date">判別する日付</param>
        /// <returns>休日の場合は、true、休日でない場合はfalse</returns>
        public static bool IsHoliday(DateTime date)
        {
            // True if any returned entry is a holiday, including the derived substitute and
            // national-holiday entries.
            List<SpecialDay> list = GetSpecialDay(date);
            if (list != null)
            {
                foreach (SpecialDay day in list)
                {
                    if (day.IsHoliday)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 指定した日が土日祝日かどうかをかえす。
        /// </summary>
        /// <param name="date">判別する日付</param>
        /// <returns>土日祝日の場合は、true、休日でない場合はfalse</returns>
        public static bool IsWeekendOrHoliday(DateTime date)
        {
            // Saturday and Sunday return true before any lookup, so they never trigger loading the
            // dictionary.
            if (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)
            {
                return true;
            }
            return IsHoliday(date);
        }

        /// <summary>
        /// すべての特定の日にちを取得
        /// </summary>
        /// <returns></returns>
        public static List<SpecialDay> GetAllSpecialDays()
        {
            // Refreshes SpecialDayList from the dictionary, then hands back a separate list.
            // Callers can change that list without touching the instance's list, although the
            // SpecialDay objects inside are shared.
            List<SpecialDay> list = new List<SpecialDay>();
            list.AddRange(instance.CopyDicToList());
            return list;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public static List<SpecialDay> Reset()
        {
            // Rebuilds the dictionary from the built-in defaults in memory only. The file is
            // unchanged until Save.
            instance.Initialize();
            return GetAllSpecialDays();
        }

        /// <summary>
        /// 登録
        /// </summary>
        /// <param name="specialDay"></param>
        public static void Regist(SpecialDay specialDay)
        {
            // Adds to the dictionary only, which must already be built by Initialize or an earlier
            // lookup. A duplicate by Match is logged and skipped. The serialized list picks up the
            // new entry the next time CopyDicToList runs.
            instance.AddSpecialDay(specialDay);
        }

        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="specialDay"></param>
        public static void Remove(SpecialDay specialDay)
        {
            // Searches every month. The SpecialDay classes shown do not override Equals, so only
            // the very instance held in the dictionary is removed, not another object with the
            // same fields. Like Regist, this changes only the dictionary.
            foreach (int month in instance.SpecialDayDic.Keys)
            {
                if (instance.SpecialDayDic[month].Count != 0)
                {
                    SpecialDay rd = null;

                    //削除する日にち指定を探す
                    foreach (SpecialDay day in instance.SpecialDayDic[month])
                    {
                        if (day.Equals(specialDay))
                        {
                            rd = day;
                        }
                    }

                    if (rd != null)
                    {
                        // Removal waits until the inner foreach has finished, because changing a
                        // List<T> while enumerating it throws InvalidOperationException. At most
                        // one instance is removed per month, namely the last one found.
                        instance.SpecialDayDic[month].Remove(rd);
                    }
                }
            }
        }

        /// <summary>
        /// 指定した日に関するスペシャルデイを取得する
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private static List<SpecialDay> GetSpecialDayWithdoutSubstituteHoliday(DateTime dt)
        {
            // Repeats only the direct matching step of GetSpecialDay. The neighbour checks
            // therefore never derive substitute or national holidays, which would call back into
            // GetSpecialDay and recurse.
            if (!instance.IsSpecialDayDicInitialized)
            {
                Initialize();
            }

            List<SpecialDay> retVal = null;

            foreach (SpecialDay day in instance.SpecialDayDic[dt.Month])
            {
                if (day.Match(dt))
                {
                    if (retVal == null)
                    {
                        retVal = new List<SpecialDay>();
                    }
                    retVal.Add(day);
                }
            }
            // Returns null when no entry in that month matches.
            return retVal;
        }

        /// <summary>
        /// 指定した日が振替休日および国民の休日を含まない休日かどうかを返す
        /// </summary>
        /// <param name="date">判別する日付</param>
        /// <returns>振替休日等を含まない休日の場合は、true、休日でない場合はfalse</returns>
        private static bool IsHolidayWithoutSubstituteHoliday(DateTime date)
        {
            // Only stored entries count. A derived substitute or national holiday on a
            // neighbouring day does not extend a run of holidays or satisfy the
            // between-two-holidays rule.
            List<SpecialDay> list = GetSpecialDayWithdoutSubstituteHoliday(date);
            if (list != null)
            {
                foreach (SpecialDay day in list)
                {
                    if (day.IsHoliday)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
