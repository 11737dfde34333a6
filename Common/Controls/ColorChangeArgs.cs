using System;

namespace Common.Controls
{
    /// <summary>
    /// Event data of <see cref="ColorComboBox.ColorChanged"/>; the new colour is read from the
    /// combo box's SelectedColor.
    /// </summary>
    public class ColorChangeArgs : EventArgs
    {
    }
}
