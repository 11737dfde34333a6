/*
 * Keeps the calendar's appearance settings in one object and moves them to and from a single XML
 * file in a shared static folder. Each Color and Font is an ordinary property that other code
 * reads, paired with a hidden string property whose getter and setter convert through a type
 * converter, so the file holds text while the object holds Color and Font values. The constructor
 * supplies most starting values. Load(string) deserializes and then gives the first three
 * item-count colours a fallback, and Save writes the current object back. The Need properties and
 * GetDayBackgroundColor only read stored values to derive drawing decisions.
 */
using Common;
using ColorUtil = Common.Util.ColorUtil;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Fentabex.Calendar
{
    /// <summary>
    /// The Color and Font properties carry XmlIgnore. Each one is stored through a string twin
    /// marked with XmlElement, whose element name the saved file depends on. Renaming an element
    /// name breaks the reading of existing files. Renaming only the C# property does not.
    /// </summary>
    [Serializable]
    public class UISetting
    {
        /// <summary>
        /// FontConverter turns a Font into a single string and back, so fonts can go into XML
        /// elements. XmlSerializer cannot write Font directly.
        /// </summary>
        [NonSerialized]
        private static FontConverter fc = new FontConverter();

        /// <summary>
        /// A fixed name that FilePath joins to Folder. Being static and readonly, it is shared by
        /// every instance and is not one of the saved values, so all settings for a given Folder go
        /// into this one file.
        /// </summary>
        [NonSerialized]
        public static readonly string Filename = "UISetting.xml";
        /// <summary>
        /// Static, so every instance shares one folder, and nothing in this class assigns it. It
        /// stays null until the caller sets it, and Save and the parameterless Load both depend on
        /// it through FilePath.
        /// </summary>
        public static string Folder { get; set; }
        /// <summary>
        /// Folder must be set before Save or the parameterless Load are used. Path.Combine throws
        /// on a null Folder.
        /// </summary>
        public static string FilePath { get { return Path.Combine(Folder, Filename); } }

        #region Colors

        /// <summary>
        /// Hidden from IntelliSense because it exists only for XML serialization. Code should use
        /// the Color property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDay")]
        public string ColorDayAsString {
            // Converting back on set means an unparseable string in the file makes the converter
            // throw while the file is being read.
            get { return ColorUtil.ColorConverter.ConvertToString(ColorDay); }
            // The twin has no backing field of its own. Setting it writes straight into ColorDay,
            // and reading it always converts the current ColorDay, so the two can never disagree.
            set { this.ColorDay = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        /// <summary>
        /// Code that draws reads this value. XmlIgnore keeps the Color struct itself out of the
        /// file, so only the ColorDay element written by the twin above represents it.
        /// </summary>
        [XmlIgnore]
        public Color ColorDay { get; set; }

        /// <summary>
        /// Every colour below repeats this pair. A new colour setting needs a hidden twin with its
        /// own element name, an ignored Color property and a constructor default; without that
        /// default the property starts as Color.Empty.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDaySelected")]
        public string ColorDaySelectedAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorDaySelected); }
            set { this.ColorDaySelected = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        /// <summary>
        /// The constructor sets this to Transparent, as it does ColorDayToday, while the other day
        /// text colours start opaque.
        /// </summary>
        [XmlIgnore]
        public Color ColorDaySelected { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDayToday")]
        public string ColorDayTodayAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(this.ColorDayToday); }
            set { this.ColorDayToday = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorDayToday { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDaySaturday")]
        public string ColorDaySaturdayAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorDaySaturday); }
            set { this.ColorDaySaturday = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorDaySaturday { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDaySunday")]
        public string ColorSunddayTodayAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorDaySunday); }
            set { this.ColorDaySunday = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorDaySunday { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDayHoliday")]
        public string ColorDayHolidayAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorDayHoliday); }
            set { this.ColorDayHoliday = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorDayHoliday { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDayGrayed")]
        public string ColorDayGrayedAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorDayGrayed); }
            set { this.ColorDayGrayed = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorDayGrayed { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDaySaturdayGrayed")]
        public string ColorDaySaturdayGrayedAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorDaySaturdayGrayed); }
            set { this.ColorDaySaturdayGrayed = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorDaySaturdayGrayed { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDaySundayGrayed")]
        public string ColorDaySundayGrayedAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorDaySundayGrayed); }
            set { this.ColorDaySundayGrayed = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorDaySundayGrayed { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDayHolidayGrayed")]
        public string ColorDayHolidayGrayedAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorDayHolidayGrayed); }
            set { this.ColorDayHolidayGrayed = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorDayHolidayGrayed { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorBackground")]
        public string ColorBackgroundAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorBackground); }
            set { this.ColorBackground = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorBackground { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDayBackground")]
        public string ColorDayBackgroundAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorDayBackground); }
            set { this.ColorDayBackground = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        /// <summary>
        /// This is the base day-cell background. GetDayBackgroundColor returns it for the None
        /// pattern and for half the cells of the other patterns. NeedDayNameUnderLine and the three
        /// grid-line checks compare their line colours against it, so changing it can turn those
        /// lines off.
        /// </summary>
        [XmlIgnore]
        public Color ColorDayBackground { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDayBackgroundAlter")]
        public string ColorDayBackgroundAlterAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorDayBackgroundAlter); }
            set { this.ColorDayBackgroundAlter = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        /// <summary>
        /// In this class only GetDayBackgroundColor reads this, and only in the Check, StripColumn
        /// and StripRow cases, so with the None pattern it has no effect on the cell colour.
        /// </summary>
        [XmlIgnore]
        public Color ColorDayBackgroundAlter { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDaySelectedBackground")]
        public string ColorDaySelectedBackgroundAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorDaySelectedBackground); }
            set { this.ColorDaySelectedBackground = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorDaySelectedBackground { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDayTodayBackground")]
        public string ColorDayTodayBackgroundAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorDayTodayBackground); }
            set { this.ColorDayTodayBackground = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorDayTodayBackground { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDaySaturdayBackground")]
        public string ColorDaySaturdayBackgroundAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorDaySaturdayBackground); }
            set { this.ColorDaySaturdayBackground = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorDaySaturdayBackground { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDaySundayBackground")]
        public string ColorDaySundayBackgroundAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorDaySundayBackground); }
            set { this.ColorDaySundayBackground = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorDaySundayBackground { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDayHolidayBackground")]
        public string ColorDayHolidayBackgroundAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorDayHolidayBackground); }
            set { this.ColorDayHolidayBackground = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorDayHolidayBackground { get; set; }

        #region Color MonthName

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorMonthName")]
        public string ColorMonthNameAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorMonthName); }
            set { this.ColorMonthName = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorMonthName { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorMonthNameSelected")]
        public string ColorMonthNameSelectedAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorMonthNameSelected); }
            set { this.ColorMonthNameSelected = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorMonthNameSelected { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorMonthNameInactive")]
        public string ColorMonthNameInactiveAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorMonthNameInactive); }
            set { this.ColorMonthNameInactive = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorMonthNameInactive { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorMonthNameBackground")]
        public string ColorMonthNameBackgroundAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorMonthNameBackground); }
            set { this.ColorMonthNameBackground = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        /// <summary>
        /// NeedMonthNameUnderLine compares the month-name underline colour with this value. Giving
        /// the two the same colour makes that property false whatever the width.
        /// </summary>
        [XmlIgnore]
        public Color ColorMonthNameBackground { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorMonthNameBackgroundInactive")]
        public string ColorMonthNameBackgroundInactiveAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorMonthNameBackgroundInactive); }
            set { this.ColorMonthNameBackgroundInactive = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorMonthNameBackgroundInactive { get; set; }
        #endregion
        #region Color DayName

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDayName")]
        public string ColorDayNameAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorDayName); }
            set { this.ColorDayName = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorDayName { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorDayNameBackGround")]
        public string ColorDayNameBackGroundAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorDayNameBackGround); }
            set { this.ColorDayNameBackGround = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        /// <summary>
        /// Both underline checks compare against this colour, so it is the one background that can
        /// turn off either the month-name underline or the day-name underline.
        /// </summary>
        [XmlIgnore]
        public Color ColorDayNameBackGround { get; set; }

        #endregion
        #endregion Color

        #region Fonts
        /// <summary>
        /// fc is static, so all three font twins and every instance convert through the same
        /// FontConverter object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("FontDay")]
        public string FontDayAsString {
            // The font string keeps family, size, unit and style. Parsing it on load creates a new
            // Font each time.
            get { return fc.ConvertToString(FontDay); }
            set { this.FontDay = (Font)fc.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Font FontDay { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("FontDayName")]
        public string FontDayNameAsString {
            get { return fc.ConvertToString(this.FontDayName); }
            set { this.FontDayName = (Font)fc.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Font FontDayName { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("FontMonthName")]
        public string FontMonthNameAsString {
            get { return fc.ConvertToString(this.FontMonthName); }
            set { this.FontMonthName = (Font)fc.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Font FontMonthName { get; set; }
        #endregion

        #region BackgroundImage

        /// <summary>
        /// This property has no XmlElement attribute, so the element name comes from the C#
        /// property name. Renaming a plain property like this one therefore changes the file
        /// format, unlike renaming a colour property.
        /// </summary>
        public ImageLayout BackImageLayout { get; set; }

        /// <summary>
        /// The constructor gives this a fixed name string, and this class stores it without
        /// interpreting or checking it. BackImageFileName is not set there and starts as null.
        /// </summary>
        public string BackImageSet { get; set; }

        public string BackImageFileName { get; set; }

        public decimal BackImageRate { get; set; }

        public decimal BackImageTransparency { get; set; }
        #endregion
        #region BackgroundPattern

        /// <summary>
        /// This selects the branch in GetDayBackgroundColor. A value outside the handled cases
        /// falls through to default and gets the plain day background.
        /// </summary>
        public BackgroundPatternSet BackgroundPattern { get; set; }

        #endregion
        #region LINE

        #region month underline

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("UnderLineMonthNameColor")]
        public string UnderLineMonthNameColorAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(UnderLineMonthNameColor); }
            set { this.UnderLineMonthNameColor = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color UnderLineMonthNameColor { get; set; }

        /// <summary>
        /// An exact zero makes NeedMonthNameUnderLine false whatever the colours are. The
        /// constructor starts it at 1.
        /// </summary>
        public decimal UnderLineMonthNameWidth { get; set; }
        #endregion

        #region day underline

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("UnderLineDayNameColor")]
        public string UnderLineDayNameColorAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(UnderLineDayNameColor); }
            set { this.UnderLineDayNameColor = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color UnderLineDayNameColor { get; set; }

        /// <summary>
        /// Zero turns NeedDayNameUnderLine off. The test is only != 0, so any other value passes
        /// the width check, a negative one included.
        /// </summary>
        public decimal UnderLineDayNameWidth { get; set; }
        #endregion

        #region Transparency
        public decimal LineTransparency { get; set; }
        #endregion

        #region arround
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("LineArroundColor")]
        public string LineArroundColorAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(LineArroundColor); }
            set { this.LineArroundColor = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color LineArroundColor { get; set; }

        public decimal LineArroundWidth { get; set; }
        #endregion

        #region line vertical

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("LineVerticalColor")]
        public string LineVerticalColorAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(LineVerticalColor); }
            set { this.LineVerticalColor = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color LineVerticalColor { get; set; }

        public decimal LineVerticalWidth { get; set; }
        #endregion

        #region line horizonal

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("LineHolizonalColor")]
        public string LineHolizonalColorAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(LineHolizonalColor); }
            set { this.LineHolizonalColor = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color LineHolizonalColor { get; set; }

        public decimal LineHolizonalWidth { get; set; }
        #endregion

        #endregion
        #region arrows around month name
        /// <summary>
        /// The constructor sets a fixed name string here; this class never reads or validates it.
        /// </summary>
        public string MonthArrow { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorArrowsSelected")]
        public string ColorArrowsSelectedAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorArrowsSelected); }
            set { this.ColorArrowsSelected = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorArrowsSelected { get; set; }
        #endregion

        /// <summary>
        /// Padding is kept directly with no string twin. The constructor's Padding(1) sets all four
        /// sides to 1.
        /// </summary>
        public Padding ItemPadding { get; set; }

        public decimal CalendarMargin { get; set; }


        public decimal RadiusCornerTopLeft { get; set; }

        public decimal RadiusCornerTopRight { get; set; }

        public decimal RadiusCornerBottomLeft { get; set; }

        public decimal RadiusCornerBottomRight { get; set; }
        #region titlebar gradiation

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorTitleBar1")]
        public string ColorTitleBar1AsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorTitleBar1); }
            set { this.ColorTitleBar1 = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorTitleBar1 { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ColorTitleBar2")]
        public string ColorTitleBar2AsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ColorTitleBar2); }
            set { this.ColorTitleBar2 = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ColorTitleBar2 { get; set; }

        public System.Drawing.Drawing2D.LinearGradientMode TitleBarGradient { get; set; }

        #endregion


        public string MonthTitleFormat { get; set; }

        /// <summary>
        /// DefaultValue only tells XmlSerializer it may leave out an element equal to false. The
        /// value itself still comes from the property's initial state, not from this attribute.
        /// </summary>
        [DefaultValue(false)]
        public bool IsDayNamesAsAlpha { get; set; }

        /// <summary>
        /// The constructor does not set this, so it starts at the enum's zero value.
        /// </summary>
        public CapitalMode DayNameCapitalMode { get; set; }

        public string DayNamesFormat { get; set; }

        /// <summary>
        /// Unlike the flags below it, this has no DefaultValue attribute, and the constructor sets
        /// it to true.
        /// </summary>
        public bool DayNamesVisible { get; set; }

        public int DayNamesLength { get; set; }

        public DayOfWeek FirstDayOfWeek { get; set; }

        /// <summary>
        /// The constructor leaves this flag and the two after it alone, so they start false, which
        /// matches their DefaultValue.
        /// </summary>
        [DefaultValue(false)]
        public bool EnableTransparent { get; set; }
        [DefaultValue(false)]
        public bool SeeThroughFentabex { get; set; }
        [DefaultValue(false)]
        public bool EnableFocusOnHover { get; set; }

        #region UI_ITEM_COUNT
        /// <summary>
        /// None of the ten item-count colours gets a value in the constructor, so each starts as
        /// Color.Empty. Later only InitializeItemCountColor gives counts 1 to 3 a fallback.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ItemCount1Color")]
        public string ItemCount1ColorAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(this.ItemCount1Color); }
            set { this.ItemCount1Color = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ItemCount1Color { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ItemCount2Color")]
        public string ItemCount2ColorAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(this.ItemCount2Color); }
            set { this.ItemCount2Color = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ItemCount2Color { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ItemCount3Color")]
        public string ItemCount3ColorAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(this.ItemCount3Color); }
            set { this.ItemCount3Color = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ItemCount3Color { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ItemCount4Color")]
        public string ItemCount4ColorAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(this.ItemCount4Color); }
            set { this.ItemCount4Color = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ItemCount4Color { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ItemCount5Color")]
        public string ItemCount5ColorAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(this.ItemCount5Color); }
            set { this.ItemCount5Color = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ItemCount5Color { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ItemCount6Color")]
        public string ItemCount6ColorAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(this.ItemCount6Color); }
            set { this.ItemCount6Color = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ItemCount6Color { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ItemCount7Color")]
        public string ItemCount7ColorAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(this.ItemCount7Color); }
            set { this.ItemCount7Color = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ItemCount7Color { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ItemCount8Color")]
        public string ItemCount8ColorAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ItemCount8Color); }
            set { this.ItemCount8Color = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ItemCount8Color { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ItemCount9Color")]
        public string ItemCount9ColorAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ItemCount9Color); }
            set { this.ItemCount9Color = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ItemCount9Color { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement("ItemCount10Color")]
        public string ItemCount10ColorAsString {
            get { return ColorUtil.ColorConverter.ConvertToString(ItemCount10Color); }
            set { this.ItemCount10Color = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
        }
        [XmlIgnore]
        public Color ItemCount10Color { get; set; }

        /// <summary>
        /// Not set in the constructor, so it starts at 0m.
        /// </summary>
        public decimal ItemCountTransparency { get; set; }

        #endregion
        #region constructor
        /// <summary>
        /// Sets the starting value of most settings. Properties it skips keep their type defaults:
        /// the ten item-count colours, ItemCountTransparency, DayNameCapitalMode,
        /// BackImageFileName, IsDayNamesAsAlpha, EnableTransparent, SeeThroughFentabex and
        /// EnableFocusOnHover.
        /// </summary>
        public UISetting()
        {
            // Font with GDI charset 128 and a 9 point size. These are the defaults until a loaded
            // file overrides them.
            FontDay = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            FontDayName = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            FontMonthName = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));

            ColorBackground = System.Drawing.Color.White;
            ColorDay = System.Drawing.Color.Black;
            ColorDaySelected = System.Drawing.Color.Transparent;
            ColorDayToday = System.Drawing.Color.Transparent;
            ColorDaySaturday = System.Drawing.Color.Blue;
            ColorDaySunday = System.Drawing.Color.Red;
            ColorDayHoliday = System.Drawing.Color.Red;
            ColorDayGrayed = System.Drawing.Color.Gray;
            ColorDaySaturdayGrayed = System.Drawing.Color.CornflowerBlue;
            ColorDaySundayGrayed = System.Drawing.Color.LightSalmon;
            ColorDayHolidayGrayed = System.Drawing.Color.LightSalmon;
            ColorDayBackground = System.Drawing.Color.White;
            // Light grey, 0xDD in each channel. Used by the patterned backgrounds for alternating
            // cells.
            ColorDayBackgroundAlter = System.Drawing.Color.FromArgb(0xDD, 0xDD, 0xDD);
            ColorDaySelectedBackground = System.Drawing.Color.LightSkyBlue;
            ColorDayTodayBackground = System.Drawing.Color.DarkOrange;
            ColorDaySaturdayBackground = System.Drawing.Color.White;
            ColorDaySundayBackground = System.Drawing.Color.White;
            ColorDayHolidayBackground = System.Drawing.Color.White;
            // SystemColors values follow the system's current colour settings, so these two
            // defaults depend on the machine the constructor runs on.
            ColorMonthName = System.Drawing.SystemColors.ActiveCaptionText;
            ColorMonthNameInactive = System.Drawing.SystemColors.InactiveCaptionText;
            ColorMonthNameBackground = System.Drawing.Color.Silver;
            ColorMonthNameBackgroundInactive = System.Drawing.Color.Silver;
            ColorMonthNameSelected = System.Drawing.Color.FromArgb(0xDF, 0x22, 0xB0);
            ColorDayName = System.Drawing.Color.Black;
            ColorDayNameBackGround = System.Drawing.Color.Gainsboro;

            BackImageSet = "四季";
            BackImageLayout = System.Windows.Forms.ImageLayout.Center;
            // decimal(lo, mid, hi, isNegative, scale): 10 with scale 1 is 1.0, and 44 with scale 2
            // on the next line is 0.44.
            BackImageRate = new decimal(10, 0, 0, false, (byte)1);
            BackImageTransparency = new decimal(44, 0, 0, false, (byte)2);
            // With None, GetDayBackgroundColor returns the plain ColorDayBackground for every cell
            // until a pattern is chosen.
            BackgroundPattern = BackgroundPatternSet.None;

            // Every line colour starts Silver and every width starts at 1. The Need properties
            // below work these defaults out differently.
            UnderLineMonthNameColor = System.Drawing.Color.Silver;
            UnderLineMonthNameWidth = (decimal)1;
            UnderLineDayNameColor = System.Drawing.Color.Silver;
            UnderLineDayNameWidth = (decimal)1;
            LineArroundColor = System.Drawing.Color.Silver;
            LineArroundWidth = (decimal)1;
            LineHolizonalColor = System.Drawing.Color.Silver;
            LineHolizonalWidth = (decimal)1;
            LineVerticalColor = System.Drawing.Color.Silver;
            LineVerticalWidth = (decimal)1;
            // 7 with scale 1 gives 0.7.
            LineTransparency = new decimal(7, 0, 0, false, (byte)1);

            ColorArrowsSelected = System.Drawing.Color.Gold;
            MonthArrow = "青1";

            ItemPadding = new System.Windows.Forms.Padding(1);
            // All four corner radii start at 0, giving square corners.
            CalendarMargin = 0;
            RadiusCornerTopLeft = 0;
            RadiusCornerTopRight = 0;
            RadiusCornerBottomLeft = 0;
            RadiusCornerBottomRight = 0;

            ColorTitleBar1 = System.Drawing.Color.FromArgb(140, 198, 255);
            ColorTitleBar2 = System.Drawing.Color.FromArgb(0, 128, 255);
            TitleBarGradient = System.Drawing.Drawing2D.LinearGradientMode.Vertical;

            DayNamesVisible = true;
            // With DayNamesLength set to 2, day names are presumably shortened to two characters.
            // The format string alone does not decide this.
            DayNamesLength = 2;

            // In .NET custom DateTime formats, "ddd" is the abbreviated day-of-week name of the
            // current culture.
            DayNamesFormat = "ddd";

            // A custom DateTime format: yyyy is the four-digit year and MM the two-digit month.
            // The slash is the culture's date separator.
            MonthTitleFormat = "yyyy/MM";
            FirstDayOfWeek = DayOfWeek.Sunday;

        }
        #endregion

        /// <summary>
        /// An underline is only worth drawing when it would stand out from both areas it lies
        /// between and has a non-zero width. A line the same colour as a neighbouring background
        /// would not be seen.
        /// </summary>
        public bool NeedMonthNameUnderLine {
            get {
                // The != here is System.Drawing.Color equality, which also compares whether a
                // colour is a named one. Color.Silver and FromArgb(192, 192, 192) therefore count
                // as different, even though they look the same. With the defaults the underline
                // and ColorMonthNameBackground are both Color.Silver, so the first test fails and
                // the result is false even at width 1.
                return
                    UnderLineMonthNameColor != ColorMonthNameBackground
                    && UnderLineMonthNameColor != ColorDayNameBackGround
                    && UnderLineMonthNameWidth != 0.0M;
            }
        }

        public bool NeedDayNameUnderLine {
            // With the defaults, the Silver line differs from the Gainsboro day-name background
            // and the White day background, and its width is 1, so this starts true.
            get {
                return
                    UnderLineDayNameColor != ColorDayNameBackGround
                    && UnderLineDayNameColor != ColorDayBackground
                    && UnderLineDayNameWidth != 0.0M;
            }
        }

        /// <summary>
        /// The border, vertical and horizontal grid lines are compared only with the day
        /// background, the colour they are drawn over.
        /// </summary>
        public bool NeedArroundLine {
            get {
                return LineArroundColor != ColorDayBackground && LineArroundWidth != 0.0M;
            }
        }

        public bool NeedLineVertical {
            // Example: a White LineVerticalColor against the default White ColorDayBackground
            // gives false even at width 1, and Silver with width 0 gives false as well.
            get {
                return LineVerticalColor != ColorDayBackground && LineVerticalWidth != 0.0M;
            }
        }

        public bool NeedLineHolizonal {
            get {
                return LineHolizonalColor != ColorDayBackground && LineHolizonalWidth != 0.0M;
            }
        }

        /// <summary>
        /// 指定日と対象日の表示色を返す
        /// </summary>
        public Color GetDayBackgroundColor(System.DateTime displayMonth, System.DateTime day) {
            // Picks one day cell's background. None, and any value not handled here, always return
            // ColorDayBackground. The other patterns choose between ColorDayBackgroundAlter and
            // ColorDayBackground.
            switch (this.BackgroundPattern) {
                case BackgroundPatternSet.None:
                    return this.ColorDayBackground;
                case BackgroundPatternSet.Check:
                    // Check pattern: the shade flips with the parity of the whole-day distance
                    // from displayMonth, so neighbouring cells always differ. Example: 3 days
                    // apart gives 3 % 2 = 1, the base colour; 4 days apart gives 0, the alternate
                    // colour. Math.Abs makes days before and after displayMonth shade alike, and a
                    // zero distance takes the alternate colour.
                    return (Math.Abs(displayMonth.Subtract(day).Days) % 2) != 1 ? this.ColorDayBackgroundAlter : this.ColorDayBackground;
                case BackgroundPatternSet.StripColumn:
                    // StripColumn: the shade depends only on the weekday number, so Sunday (0),
                    // Tuesday, Thursday and Saturday take the alternate colour and the odd
                    // weekdays take the base colour, whatever FirstDayOfWeek is.
                    return ((int)day.DayOfWeek % 2) != 1 ? this.ColorDayBackgroundAlter : this.ColorDayBackground;
                case BackgroundPatternSet.StripRow:
                    // StripRow: dayIndex is the weekday number (Sunday = 0) of the first of the
                    // day's month. The row is (day + dayIndex - 1) / 7 + 1. Example: month
                    // starting on a Wednesday (3), day 5 gives (5 + 3 - 1) / 7 + 1 = 2, an even
                    // row, which takes the alternate colour. This rule assumes week rows start on
                    // Sunday, and FirstDayOfWeek is not used here.
                    int dayIndex = (int)new DateTime(day.Year, day.Month, 1).DayOfWeek;
                    // A second example: a month starting on a Saturday (6). Day 1 gives (1 + 6 -
                    // 1) / 7 + 1 = 1, an odd row and the base colour. Day 2 gives (2 + 6 - 1) / 7
                    // + 1 = 2 and the alternate colour, so the first Sunday begins a new shaded
                    // row.
                    return (((day.Day + dayIndex - 1) / 7 + 1) % 2) != 1 ? this.ColorDayBackgroundAlter : this.ColorDayBackground;
                default:
                    return this.ColorDayBackground;
            }
        }

        /// <summary>
        /// ItemCountの色を初期化
        /// </summary>
        public void InitializeItemCountColor() {
            // A colour element missing from an older file leaves the property as Color.Empty, so
            // this gives only counts 1 to 3 a visible default. Counts 4 to 10 stay Empty when they
            // are absent.
            ItemCount1Color = ItemCount1Color != Color.Empty ? ItemCount1Color : Color.Green;
            // Only Color.Empty is replaced. Transparent is a named colour and is not equal to
            // Empty, so a stored Transparent or Black is kept.
            ItemCount2Color = ItemCount2Color != Color.Empty ? ItemCount2Color : Color.Blue;
            ItemCount3Color = ItemCount3Color != Color.Empty ? ItemCount3Color : Color.Red;
        }

        /// <summary>
        /// Writes every public read/write property that lacks XmlIgnore to FilePath, so the Folder
        /// rule applies here too.
        /// </summary>
        public void Save() {
            // There is no check or try here, so any exception from FilePath or
            // SerializeUtil.Serialize reaches the caller.
            Common.SerializeUtil.Serialize(FilePath, this);
        }

        public static UISetting Load() {
            // FilePath is evaluated before Load(string) runs, so a null Folder throws from
            // Path.Combine before SerializeUtil is reached.
            return Load(FilePath);
        }

        /// <summary>
        /// Every load path goes through here, so files saved before the item-count colours existed
        /// still come back with usable values. The call order matters: the defaults must be filled
        /// after deserializing, or the stored values would override them.
        /// </summary>
        public static UISetting Load(string filePath) {
            var uiSetting = Common.SerializeUtil.Deserialize<UISetting>(filePath);
            uiSetting.InitializeItemCountColor();
            return uiSetting;
        }
    }
}
