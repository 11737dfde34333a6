/*
 * Holds every color, font and layout number a schedule view is drawn with, and saves or loads them
 * as a single XML file. Each Color or Font lives in an XmlIgnore property and is mirrored by a
 * hidden string property that converts it to and from text, so the file carries text while code
 * works with the typed value. The constructor fills every property through SetDefaultTheme, so a
 * new instance is complete before any file is read over it. The static Folder is shared by all
 * instances and must be set before FilePath, Save or the parameterless Load are used, because all
 * three combine it with the fixed Filename.
 */
namespace Fentabex.Schedule
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Xml.Serialization;

    using Common;
    using Common.Util;
    using System.ComponentModel;



    /// <summary>
    /// スケジュールUIの設定を管理するクラスです。
    /// </summary>
    [Serializable]
    public class ScheduleUISetting
    {
        #region フィールド /////////////////////////////////////////////////////

        /// <summary>
        /// One FontConverter shared by all instances, used only by FontAsString and
        /// DisplayRangeFontAsString; being static and private it never becomes part of the saved
        /// data.
        /// </summary>
        [NonSerialized]
        static FontConverter fc = new FontConverter();


        #endregion ////////////////////////////////////////////////////フィールド


        #region プロパティ /////////////////////////////////////////////////////

        /// <summary>
        /// Static, so one folder applies to every instance and to both Load overloads that depend
        /// on FilePath; it starts as null and nothing in this class assigns it.
        /// </summary>
        public static string Folder
        {
            get;
            set;
        }


        /// <summary>
        /// Computed on every read rather than cached, so changing Folder between calls changes
        /// where the next Save or Load() goes; for example Folder "settings" gives "settings", the
        /// platform directory separator, then "ScheduleUISetting.xml".
        /// </summary>
        public static string FilePath
        {
            // Path.Combine throws ArgumentNullException when Folder is still null, and when Folder
            // is an empty string it returns Filename alone, which then resolves against the
            // process's current directory.
            get { return System.IO.Path.Combine(Folder, Filename); }
        }


        /// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("WeekDayBackground")]
        public string WeekDayBackgroundAsString
        {
            // No storage of its own: the text is produced from WeekDayBackground each time it is
            // read, so the file always gets the value current at save time. The XmlElement name,
            // not the property name, fixes the element in the file, so renaming a property keeps
            // old files readable only if the attribute string stays the same.
            get { return ColorUtil.ColorConverter.ConvertToString(WeekDayBackground); }
            // The cast unboxes the converter's result, so a result that is not a Color throws
            // InvalidCastException and a null result throws NullReferenceException; in both cases
            // the assignment never happens and WeekDayBackground keeps its previous value.
            set { WeekDayBackground = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 週単位時間帯表示列の背景色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color WeekDayBackground {
            // SetDefaultTheme gives this the same hex value as DisplayRangeBackgroundColor, but
            // the two are separate properties and changing one leaves the other as it was.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayBackgroundEven")]
        public string DayBackgroundEvenAsString
        {
            // Serialization reads DayBackgroundEven through this getter; the Color property itself
            // is XmlIgnore because XmlSerializer cannot round-trip a System.Drawing.Color value.
            get { return ColorUtil.ColorConverter.ConvertToString(DayBackgroundEven); }
            // During loading this setter is the only path by which the stored text reaches
            // DayBackgroundEven.
            set { DayBackgroundEven = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示行の時刻が偶数時の背景色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DayBackgroundEven {
            // The default equals DayBackgroundOdd's, so with the default theme even and odd hour
            // rows share one background until either is changed.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayBackgroundOdd")]
        public string DayBackgroundOddAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(DayBackgroundOdd); }
            set { DayBackgroundOdd = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示行の時刻が奇数時の背景色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DayBackgroundOdd {
            // Read together with DayBackgroundEven; each is saved under its own element, so a file
            // may hold different values for the two.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayBackgroundSelected")]
        public string DayBackgroundSelectedAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(DayBackgroundSelected); }
            set { DayBackgroundSelected = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示行の選択時の背景色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DayBackgroundSelected {
            // Defaults to the same hex value as TimeUnitBackground, though the two are saved and
            // changed independently.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayBorder")]
        public string DayBorderAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(DayBorder); }
            set { DayBorder = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示行の境界線の色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DayBorder {
            // Six properties default to this one hex value: DayBorder, DayTopBorder,
            // DayTopSelectedBorder, ItemBorder, WeekHeaderBorder and WeekHeaderText; changing the
            // default here affects only DayBorder.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayHeaderText")]
        public string DayHeaderTextAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(DayHeaderText); }
            set { DayHeaderText = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示列のヘッダーの文字（平日の）色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DayHeaderText {
            // Covers weekday headers only; Saturday, Sunday and holiday headers read their own
            // properties, each with its own default.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayHeaderSaturdayText")]
        public string DayHeaderSaturdayTextAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(DayHeaderSaturdayText); }
            set { DayHeaderSaturdayText = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示列のヘッダーの文字（土曜の）色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DayHeaderSaturdayText {
            // Defaults to a named color rather than a hex value, so SetDefaultTheme assigns it
            // directly without ColorUtil.FromHex.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayHeaderSundayText")]
        public string DayHeaderSundayTextAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(DayHeaderSundayText); }
            set { DayHeaderSundayText = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示列のヘッダーの文字（日曜の）色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DayHeaderSundayText {
            // Defaults to the same named color as DayHeaderHolidayText; both are saved under
            // separate elements.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayHeaderHolidayText")]
        public string DayHeaderHolidayTextAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(DayHeaderHolidayText); }
            set { DayHeaderHolidayText = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示列のヘッダーの文字（祝日の）色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DayHeaderHolidayText {
            // Separate from DayHeaderSundayText so that a holiday on a weekday and a Sunday can be
            // colored differently by changing either value.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayTopBorder")]
        public string DayTopBorderAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(DayTopBorder); }
            set { DayTopBorder = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示の上段（終日日時）の境界線の色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DayTopBorder {
            // Shares its default hex value with DayTopSelectedBorder.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayTopSelectedBorder")]
        public string DayTopSelectedBorderAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(DayTopSelectedBorder); }
            set { DayTopSelectedBorder = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示の上段（終日日時）の選択時の境界線の色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DayTopSelectedBorder {
            // Because the default equals DayTopBorder's, the selected and unselected states of the
            // all-day row have the same border color under the default theme.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayTopBackground")]
        public string DayTopBackgroundAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(DayTopBackground); }
            set { DayTopBackground = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示の上段（終日日時）の背景色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DayTopBackground {
            // Defaults to the same hex value as TimeUnitBorderDark.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayTopSelectedBackground")]
        public string DayTopSelectedBackgroundAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(DayTopSelectedBackground); }
            set { DayTopSelectedBackground = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示の上段（終日日時）の選択時の背景色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DayTopSelectedBackground {
            // Defaults to the same hex value as ItemSecondaryText.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ItemBorder")]
        public string ItemBorderAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(ItemBorder); }
            set { ItemBorder = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// アイテムの境界線の色を取得、設定します。
        /// </summary>
        /// <remarks>
        /// アイテムとは、週単位時間帯表示、月単位時間帯表示に表示させるもので、日単位時間帯表示で「上段（終日日時帯）」のアイテムのことと、日単位時間帯表示の下段のアイテムは別です。
        /// </remarks>
        [XmlIgnore]
        public Color ItemBorder {
            // One of the six properties that default to the DayBorder hex value.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ItemSecondaryText")]
        public string ItemSecondaryTextAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(ItemSecondaryText); }
            set { ItemSecondaryText = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// アイテムの文字（時間）の色を取得、設定します。
        /// </summary>
        /// <remarks>
        /// アイテムとは、週単位時間帯表示、月単位時間帯表示に表示させるもので、日単位時間帯表示で「上段（終日日時帯）」のアイテムのことと、日単位時間帯表示の下段のアイテムは別です。
        /// </remarks>
        [XmlIgnore]
        public Color ItemSecondaryText {
            // Shares its default hex value with DayTopSelectedBackground.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ItemShadow")]
        public string ItemShadowAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(ItemShadow); }
            set { ItemShadow = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// アイテムの影の色を取得、設定します。
        /// </summary>
        /// <remarks>
        /// アイテムとは、週単位時間帯表示、月単位時間帯表示に表示させるもので、日単位時間帯表示で「上段（終日日時帯）」のアイテムのことと、日単位時間帯表示の下段のアイテムは別です。
        /// </remarks>
        [XmlIgnore]
        public Color ItemShadow {
            // The default built in SetDefaultTheme carries an alpha below 255, so whatever draws
            // with it blends rather than covers; a value loaded from the file keeps whatever alpha
            // the converter reads back.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ItemSelectedBorder")]
        public string ItemSelectedBorderAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(ItemSelectedBorder); }
            set { ItemSelectedBorder = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// アイテムの選択時の境界線の色を取得、設定します。
        /// </summary>
        /// <remarks>
        /// アイテムとは、週単位時間帯表示、月単位時間帯表示に表示させるもので、日単位時間帯表示で「上段（終日日時帯）」のアイテムのことと、日単位時間帯表示の下段のアイテムは別です。
        /// </remarks>
        [XmlIgnore]
        public Color ItemSelectedBorder {
            // Defaults to a named color, the same one used for DayHeaderText and
            // DisplayRangeForeColor.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("WeekHeaderBackground")]
        public string WeekHeaderBackgroundAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(WeekHeaderBackground); }
            set { WeekHeaderBackground = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 週単位時間帯表示の一番上段（年月週表示）の上側の色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color WeekHeaderBackground {
            // Has its own default hex value, distinct from WeekHeaderBorder's.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("WeekHeaderBorder")]
        public string WeekHeaderBorderAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(WeekHeaderBorder); }
            set { WeekHeaderBorder = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 週単位時間帯表示の一番上段（年月週表示）の下側の色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color WeekHeaderBorder {
            // One of the six properties that default to the DayBorder hex value.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("WeekHeaderText")]
        public string WeekHeaderTextAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(WeekHeaderText); }
            set { WeekHeaderText = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 年月週表示ヘッダーの文字色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color WeekHeaderText {
            // Defaults to the same hex value as WeekHeaderBorder.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("WeekDayName")]
        public string WeekDayNameAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(WeekDayName); }
            set { WeekDayName = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 月,日を表示しているヘッダー部分の文字色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color WeekDayName {
            // Three properties default to this hex value: WeekDayName, TimeScaleHours and
            // TimeScaleLine.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("TodayBorder")]
        public string TodayBorderAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(TodayBorder); }
            set { TodayBorder = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 本日の境界線の色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color TodayBorder {
            // Defaults to a hex value set apart from the other borders; the TodayHeader properties
            // also have defaults of their own.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("TimeScaleLine")]
        public string TimeScaleLineAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(TimeScaleLine); }
            set { TimeScaleLine = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 時刻帯の時間の境界線の色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color TimeScaleLine {
            // Defaults to the same hex value as TimeScaleHours, so the line and the hour labels
            // match under the default theme.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("TimeScaleHours")]
        public string TimeScaleHoursAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(TimeScaleHours); }
            set { TimeScaleHours = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 時刻帯の時間の色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color TimeScaleHours {
            // One of the three properties defaulting to the WeekDayName hex value.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("TimeUnitBackground")]
        public string TimeUnitBackgroundAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(TimeUnitBackground); }
            set { TimeUnitBackground = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 単位時間部分の背景色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color TimeUnitBackground {
            // Shares its default with DayBackgroundSelected.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("TimeUnitHighlightedBackground")]
        public string TimeUnitHighlightedBackgroundAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(TimeUnitHighlightedBackground); }
            set { TimeUnitHighlightedBackground = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 単位時間部分の強調表示時の背景色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color TimeUnitHighlightedBackground {
            // Defaults to a named color assigned directly in SetDefaultTheme.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("TimeUnitSelectedBackground")]
        public string TimeUnitSelectedBackgroundAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(TimeUnitSelectedBackground); }
            set { TimeUnitSelectedBackground = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 単位時間部分の選択時の背景色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color TimeUnitSelectedBackground {
            // Defaults to a named color rather than a hex value.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("TimeUnitBorderLight")]
        public string TimeUnitBorderLightAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(TimeUnitBorderLight); }
            set { TimeUnitBorderLight = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 単位時間部分の境界線の色（時刻が正時）を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color TimeUnitBorderLight {
            // Paired with TimeUnitBorderDark; each has its own default hex value, and the Dark one
            // equals DayTopBackground's default.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("TimeUnitBorderDark")]
        public string TimeUnitBorderDarkAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(TimeUnitBorderDark); }
            set { TimeUnitBorderDark = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 単位時間部分の境界線の色（正時として扱う時刻）を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color TimeUnitBorderDark {
            // Saved independently of TimeUnitBorderLight, so the two can be set to one value to
            // draw every unit boundary alike.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayOverflowBorder")]
        public string DayOverflowBorderAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(DayOverflowBorder); }
            set { DayOverflowBorder = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示の上段（終日日時帯）内のアイテムが複数行になった際に、２行目以降が隠れていて「さらに存在しますよ」という合図のボタンの境界線の色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DayOverflowBorder {
            // Defaults to a named color assigned directly.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayOverflowBackground")]
        public string DayOverflowBackgroundAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(DayOverflowBackground); }
            set { DayOverflowBackground = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示の上段（終日日時帯）内のアイテムが複数行になった際に、２行目以降が隠れていて「さらに存在しますよ」という合図のボタンの背景色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DayOverflowBackground {
            // Defaults to SystemColors.ControlLight, a system color rather than a fixed hex value;
            // how that color comes out in the file depends on the ColorUtil converter.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayHeaderTopStart")]
        public string DayHeaderTopStartAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(DayHeaderTopStart); }
            set { DayHeaderTopStart = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示の最上段の、日付ヘッダ列の下の部分の上側の色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DayHeaderTopStart {
            // DayHeaderTopStart and DayHeaderTopEnd form one start/end pair with two different
            // default hex values; changing only one alters the pair.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayHeaderTopEnd")]
        public string DayHeaderTopEndAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(DayHeaderTopEnd); }
            set { DayHeaderTopEnd = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示の最上段の、日付ヘッダ列の下の部分の下側の色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DayHeaderTopEnd {
            // End value of the pair that starts with DayHeaderTopStart.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayHeaderBottomStart")]
        public string DayHeaderBottomStartAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(DayHeaderBottomStart); }
            set { DayHeaderBottomStart = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示でいうところの下段（時刻帯）の、日付ヘッダ列の下の部分の上側の色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DayHeaderBottomStart {
            // Start value of the lower pair; its default hex value differs from
            // DayHeaderBottomEnd's.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayHeaderBottomEnd")]
        public string DayHeaderBottomEndAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(DayHeaderBottomEnd); }
            set { DayHeaderBottomEnd = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示でいうところの下段（時刻帯）の、日付ヘッダ列の下の部分の下側の色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DayHeaderBottomEnd {
            // End value paired with DayHeaderBottomStart.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("TodayHeaderTopStart")]
        public string TodayHeaderTopStartAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(TodayHeaderTopStart); }
            set { TodayHeaderTopStart = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示の最上段の、「本日」の日付ヘッダ列の下の部分の上側の色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color TodayHeaderTopStart {
            // Defaults to the same hex value as TodayHeaderTopEnd, so under the default theme both
            // ends of this pair are identical.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("TodayHeaderTopEnd")]
        public string TodayHeaderTopEndAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(TodayHeaderTopEnd); }
            set { TodayHeaderTopEnd = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示の最上段の、「本日」の日付ヘッダ列の下の部分の下側の色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color TodayHeaderTopEnd {
            // Equal by default to TodayHeaderTopStart; giving one of them a new value is what
            // makes the two ends differ.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("TodayHeaderBottomStart")]
        public string TodayHeaderBottomStartAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(TodayHeaderBottomStart); }
            set { TodayHeaderBottomStart = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示でいうところの下段（時刻帯）の、「本日」の日付ヘッダ列の下の部分の上側の色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color TodayHeaderBottomStart {
            // Start of the lower pair for today's header; its default differs from
            // TodayHeaderBottomEnd's.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("TodayHeaderBottomEnd")]
        public string TodayHeaderBottomEndAsString
        {
            get { return ColorUtil.ColorConverter.ConvertToString(TodayHeaderBottomEnd); }
            set { TodayHeaderBottomEnd = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }

        /// <summary>
        /// 日単位時間帯表示でいうところの下段（時刻帯）の、「本日」の日付ヘッダ列の下の部分の下側の色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color TodayHeaderBottomEnd {
            // End value paired with TodayHeaderBottomStart.
            get;
            set;
        }
        
        /// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("BorderColorIsAqua")]
        public bool BorderColorIsAqua {
            // Value types such as bool, decimal and int serialize directly, so this and the
            // numeric settings below need no string mirror; SetDefaultTheme sets this to false.
            get;
            set;
        }
		
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("TimeScaleUnitHeight")]
        public decimal TimeScaleUnitHeight {
            // Held as decimal, so a fractional value such as 22.5 survives a save and load without
            // rounding; the default is 22.
            get;
            set;
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("Renderer")]
        public string Renderer {
            // Stored as free text; nothing in this class checks a loaded value against the default
            // string SetDefaultTheme assigns.
            get;
            set;
        }
        
        /// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ItemTextMargin")]
        public int ItemTextMargin {
            // Default 3, set in SetDefaultTheme; saved as a plain integer element.
            get;
            set;
        }
        
        /// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ItemShadowPadding")]
        public int ItemShadowPadding {
            // Default 4, set in SetDefaultTheme.
            get;
            set;
        }
        
        /// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ItemRoundness")]
        public int ItemRoundness {
            // Default 5, set in SetDefaultTheme.
            get;
            set;
        }
        
        /// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DayHeaderHeightMargin")]
        public int DayHeaderHeightMargin {
            // Default 4, the same number as ItemShadowPadding but an independent setting.
            get;
            set;
        }
        
        /// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ItemHeightMargin")]
        public int ItemHeightMargin {
            // Default 2, set in SetDefaultTheme.
            get;
            set;
        }
        
		/// <summary>
        /// フォントを取得、設定します。
        /// </summary>
		[XmlIgnore]
        public Font Font {
            // Font has no parameterless constructor, so XmlSerializer cannot build one; the value
            // reaches the file only through FontAsString.
            get;
            set;
        }
        
        /// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("Font")]
        public string FontAsString{
            // ConvertToString without a culture argument formats with the current culture, so the
            // list separator and number format in the file follow whatever culture was current at
            // save time.
            get {  return fc.ConvertToString(Font); }
            // ConvertFromString also parses with the current culture, so a file written under a
            // culture with different separators may not read back; Font is a reference type, so a
            // null result is stored as null without error.
            set { Font = (Font)fc.ConvertFromString(value); }
        }
		
		/// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DisplayDisplayRange")]
        public bool DisplayDisplayRange {
            // Saved under its own element with a default of true, assigned in SetDefaultTheme.
            get;
            set;
        }
        
        /// <summary>
        /// 表示範囲のフォントを取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Font DisplayRangeFont {
            // Like Font, this cannot be serialized directly and travels through
            // DisplayRangeFontAsString using the same shared FontConverter.
            get;
            set;
        }
        
        /// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DisplayRangeFont")]
        public string DisplayRangeFontAsString{
            // Produced from DisplayRangeFont each time it is read, with the same culture rules as
            // FontAsString.
            get {  return fc.ConvertToString(DisplayRangeFont); }
            // A failed conversion or cast throws before assignment, leaving DisplayRangeFont
            // unchanged.
            set { DisplayRangeFont = (Font)fc.ConvertFromString(value); }
        }
        
        /// <summary>
        /// 設定ファイルのファイル名です。
        /// </summary>
        [NonSerialized]
        public static readonly string Filename = "ScheduleUISetting.xml";
        
        /// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DisplayRangeBackgroundColor")]
        public string DisplayRangeBackgroundColorAsString{
            // Text is generated from DisplayRangeBackgroundColor on every read; the property keeps
            // no copy of it.
            get {  return ColorUtil.ColorConverter.ConvertToString(DisplayRangeBackgroundColor); }
            // The unboxing cast throws on a non-Color or null result, leaving the previous color
            // in place.
            set { DisplayRangeBackgroundColor = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        
        /// <summary>
        /// 表示範囲の背景色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DisplayRangeBackgroundColor {
            // Defaults to the same hex value as WeekDayBackground; the two are saved and changed
            // independently.
            get;
            set;
        }
        
        /// <summary>
        /// このクラスをXmlで保存するだけのプロパティです。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("DisplayRangeForeColor")]
        public string DisplayRangeForeColorAsString{
            // Mirrors DisplayRangeForeColor for the file in the same way as the other color
            // strings.
            get {  return ColorUtil.ColorConverter.ConvertToString(DisplayRangeForeColor); }
            set { DisplayRangeForeColor = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        
        /// <summary>
        /// 表示範囲の文字色を取得、設定します。
        /// </summary>
        [XmlIgnore]
        public Color DisplayRangeForeColor {
            // Defaults to a named color, the same one DayHeaderText and ItemSelectedBorder use.
            get;
            set;
        }


        #endregion ////////////////////////////////////////////////////プロパティ


        #region メソッド ///////////////////////////////////////////////////////

        /// <summary>
        /// A serializer that builds objects through this public parameterless constructor, as
        /// XmlSerializer does, finds the defaults already in place, so any element missing from a
        /// file leaves that property at its default.
        /// </summary>
        public ScheduleUISetting()
            : base()
        {
            // SetDefaultTheme assigns every instance property, so no color or font is left unset
            // after construction.
            this.SetDefaultTheme();;
        }


        /// <summary>
        /// デフォルトテーマを適用します。
        /// </summary>
        public void SetDefaultTheme()
        {
            // SetDefaultTheme overwrites every instance property, so calling it on a loaded object
            // discards all loaded values; the static Folder is not touched. Hex strings go through
            // ColorUtil.FromHex, while named and system colors are assigned directly.
            this.DayBackgroundEven = ColorUtil.FromHex("#FFFFFF");
            this.DayBackgroundOdd = ColorUtil.FromHex("#FFFFFF");
            this.DayBackgroundSelected = ColorUtil.FromHex("#E6EDF7");
            this.DayBorder = ColorUtil.FromHex("#5D8CC9");
            this.DayHeaderBottomEnd = ColorUtil.FromHex("#D0DEEF");
            this.DayHeaderBottomStart = ColorUtil.FromHex("#C2D4EB");
            this.DayHeaderHolidayText = Color.Tomato;
            this.DayHeaderSaturdayText = Color.DodgerBlue;
            this.DayHeaderSundayText = Color.Tomato;
            this.DayHeaderText = Color.Black;
            this.DayHeaderTopEnd = ColorUtil.FromHex("#D6E2F1");
            this.DayHeaderTopStart = ColorUtil.FromHex("#E4ECF6");
            // A system color, not a hex value, unlike most of the defaults here.
            this.DayOverflowBackground = SystemColors.ControlLight;
            this.DayOverflowBorder = Color.White;
            this.DayTopBackground = ColorUtil.FromHex("#A5BFE1");
            this.DayTopBorder = ColorUtil.FromHex("#5D8CC9");
            this.DayTopSelectedBackground = ColorUtil.FromHex("#294C7A");
            this.DayTopSelectedBorder = ColorUtil.FromHex("#5D8CC9");
            this.ItemBorder = ColorUtil.FromHex("#5D8CC9");
            this.ItemSecondaryText = ColorUtil.FromHex("#294C7A");
            this.ItemSelectedBorder = Color.Black;
            // Alpha 50 out of 255 keeps black's RGB but makes it about 20 percent opaque (50 / 255
            // ≈ 0.196), so the shadow tints rather than hides what lies beneath it.
            this.ItemShadow = Color.FromArgb(50, Color.Black);
            this.TimeScaleHours = ColorUtil.FromHex("#6593CF");
            this.TimeScaleLine = ColorUtil.FromHex("#6593CF");
            this.TimeUnitBackground = ColorUtil.FromHex("#E6EDF7");
            this.TimeUnitBorderDark = ColorUtil.FromHex("#A5BFE1");
            this.TimeUnitBorderLight = ColorUtil.FromHex("#D5E1F1");
            this.TimeUnitHighlightedBackground = Color.White;
            this.TimeUnitSelectedBackground = Color.Gainsboro;
            this.TodayBorder = ColorUtil.FromHex("#EE9311");
            this.TodayHeaderBottomEnd = ColorUtil.FromHex("#F7C966");
            this.TodayHeaderBottomStart = ColorUtil.FromHex("#F2AA36");
            this.TodayHeaderTopEnd = ColorUtil.FromHex("#F8D478");
            this.TodayHeaderTopStart = ColorUtil.FromHex("#F8D478");
            this.WeekDayBackground = ColorUtil.FromHex("#E3EFFF");
            this.WeekDayName = ColorUtil.FromHex("#6593CF");
            this.WeekHeaderBackground = ColorUtil.FromHex("#DFE8F5");
            this.WeekHeaderBorder = ColorUtil.FromHex("#5D8CC9");
            this.WeekHeaderText = ColorUtil.FromHex("#5D8CC9");
            this.BorderColorIsAqua = false;
            // Stored as text, so code that chooses a renderer by this value sees exactly this
            // string after a round trip.
            this.Renderer = "グラデーション";
			
			// SystemFonts.CaptionFont returns a new Font on each read, so this value reflects the
			// system caption font only as it was at construction and does not follow later system
			// changes.
			this.Font = SystemFonts.CaptionFont;
            
            // A decimal literal from an int; changing the default to a fraction needs the m
            // suffix, e.g. 22.5m.
            this.TimeScaleUnitHeight = 22;

            // The integer layout defaults below are independent values, each saved under its own
            // element.
            this.ItemTextMargin = 3;

            this.ItemShadowPadding = 4;
            
            this.ItemRoundness = 5;
            
            this.DayHeaderHeightMargin = 4;
            
            this.ItemHeightMargin = 2;
			
			// True by default; a file that sets it false overrides this after construction.
			this.DisplayDisplayRange = true;

			// Font(string, float) measures 11 in points and takes only the caption font's family
			// name, so the caption font's size and style are not carried over.
			this.DisplayRangeFont = new Font(SystemFonts.CaptionFont.Name,11);
			
			// Same hex value as WeekDayBackground's default.
			this.DisplayRangeBackgroundColor = ColorUtil.FromHex("#E3EFFF");
			
			// The last assignment; any new property added to the class needs its default set here
			// too, or a fresh instance leaves it at the type's default value.
			this.DisplayRangeForeColor = Color.Black;

        }
        
        
        /// <summary>
        /// Writes this instance to FilePath through SerializeUtil; FilePath reads the static Folder
        /// at call time, so every instance saved without changing Folder targets the same path, and
        /// a null Folder throws before SerializeUtil is reached.
        /// </summary>
        public void Save()
        {
            // Passing the type argument explicitly ties the serialized shape to ScheduleUISetting.
            SerializeUtil.Serialize<ScheduleUISetting>(FilePath, this);
        }
        
        /// <summary>
        /// Resolves the path from the static Folder at call time and hands it to Load(string), so
        /// Folder must be set first or Path.Combine throws.
        /// </summary>
        public static ScheduleUISetting Load()
        {
            return Load(FilePath);
        }
        
        /// <summary>
        /// Takes any path directly, so a caller can read a settings file from outside Folder
        /// without changing the shared static value.
        /// </summary>
        public static ScheduleUISetting Load(string filePath)
        {
            // Returns whatever SerializeUtil.Deserialize produces for this path; this method adds
            // no check or fallback of its own.
            return SerializeUtil.Deserialize<ScheduleUISetting>(filePath);
        }

        #endregion ////////////////////////////////////////////////////メソッド
    }
}
