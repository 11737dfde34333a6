namespace Common
{
    /// <summary>
    /// How the letters of an alphabetic day name are cased when it is drawn.
    /// </summary>
    public enum CapitalMode
    {
        /// <summary>The name is left as the date format gives it.</summary>
        None,

        /// <summary>Capitalized word ("Sun").</summary>
        Capital,

        /// <summary>Only the initial letter in upper case ("Sun").</summary>
        Inicial,

        /// <summary>Every letter in upper case ("SUN").</summary>
        Upper,

        /// <summary>Every letter in lower case ("sun").</summary>
        Lower,
    }
}
