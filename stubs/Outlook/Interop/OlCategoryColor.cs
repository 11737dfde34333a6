// Stand-in for Outlook's interop enum Microsoft.Office.Interop.Outlook.OlCategoryColor (Outlook is not on these
// machines), with Outlook's values.
namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The colours of categories.
    /// </summary>
    public enum OlCategoryColor
    {
        olCategoryColorNone = -1,
        olCategoryColorRed = 0,
        olCategoryColorOrange = 1,
        olCategoryColorPeach = 2,
        olCategoryColorYellow = 3,
        olCategoryColorGreen = 4,
        olCategoryColorTeal = 5,
        olCategoryColorOlive = 6,
        olCategoryColorBlue = 7,
        olCategoryColorPurple = 8,
        olCategoryColorMaroon = 9,
        olCategoryColorSteel = 10,
        olCategoryColorDarkSteel = 11,
        olCategoryColorGray = 12,
        olCategoryColorDarkGray = 13,
        olCategoryColorBlack = 14,
        olCategoryColorDarkRed = 15,
        olCategoryColorDarkOrange = 16,
        olCategoryColorDarkPeach = 17,
        olCategoryColorDarkYellow = 18,
        olCategoryColorDarkGreen = 19,
        olCategoryColorDarkTeal = 20,
        olCategoryColorDarkOlive = 21,
        olCategoryColorDarkBlue = 22,
        olCategoryColorDarkPurple = 23,
        olCategoryColorDarkMaroon = 24
    }
}
