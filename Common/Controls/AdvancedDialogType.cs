namespace Common.Controls
{
    /// <summary>
    /// Kind of an AdvancedDialog. It picks the icon and, for a dialog without choices, the text of
    /// its only button. Info and Information, Notify and Notice are the same kind.
    /// </summary>
    public enum AdvancedDialogType
    {
        /// <summary>Information icon.</summary>
        Information,
        /// <summary>Same as Information.</summary>
        Info = Information,
        /// <summary>Warning icon.</summary>
        Warning,
        /// <summary>Error icon.</summary>
        Error,
        /// <summary>Stop icon, for errors that stop the work.</summary>
        Critical,
        /// <summary>Question icon.</summary>
        Question,
        /// <summary>Question icon; the caller gives the yes and no choices.</summary>
        YesNo,
        /// <summary>Information icon for a plain message.</summary>
        Message,
        /// <summary>Question icon for a confirmation written as a sentence.</summary>
        Sentence,
        /// <summary>Tips icon, for choosing how to go on.</summary>
        Normal,
        /// <summary>Information icon for a notice.</summary>
        Notice,
        /// <summary>Same as Notice.</summary>
        Notify = Notice,
        /// <summary>Notice whose button reads "close" instead of "OK".</summary>
        NotifyCloseButton,
        /// <summary>Information icon and an OK button.</summary>
        OK,
        /// <summary>No icon.</summary>
        NoIconDialog,
        /// <summary>Question icon; the choices are listed in a drop-down list with an OK button.</summary>
        Dropdown,
    }
}
