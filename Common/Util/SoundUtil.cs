using System.Windows.Forms;

namespace Common.Util
{
    /// <summary>
    /// Sound related helpers.
    /// </summary>
    public static class SoundUtil
    {
        /// <summary>
        /// KeyPress handler for a single-line text box: marks Enter as handled so that the box
        /// does not beep. The KeyDown handler still sees the key.
        /// </summary>
        public static void SuppressBeep(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == '\n')
            {
                e.Handled = true;
            }
        }
    }
}
