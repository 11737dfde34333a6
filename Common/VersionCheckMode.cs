namespace Common
{
    /// <summary>
    /// How often the program looks for a new version. The check itself is offered once a day.
    /// </summary>
    public enum VersionCheckMode
    {
        /// <summary>Never look for a new version.</summary>
        Never,

        /// <summary>Look at every daily check.</summary>
        EveryDay,

        /// <summary>Look when a week has passed since the last check (the default).</summary>
        EveryWeek,
    }
}
