namespace Common
{
    /// <summary>
    /// How the letters of an alphabetic day name are cased when it is drawn.
    /// </summary>
    public enum CapitalMode
    {
        /// <summary>The name is left as the date format gives it ("Sun").</summary>
        None,

        /// <summary>Only the initial letter in upper case, as the date format gives it ("Sun").</summary>
        Capital,

        /// <summary>Every letter in upper case ("SUN").</summary>
        Upper,

        /// <summary>Every letter in lower case ("sun").</summary>
        Lower,
    }
}
