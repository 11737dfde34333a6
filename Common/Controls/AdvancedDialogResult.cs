namespace Common.Controls
{
    /// <summary>
    /// What the user did in a modal AdvancedDialog.
    /// </summary>
    public class AdvancedDialogResult
    {
        /// <summary>
        /// The "don't show again" control when the user ticked it and closed the dialog with an
        /// answer; otherwise null.
        /// </summary>
        public object DontAskAgainButton { get; set; }
    }
}
