using System;
using System.Drawing;

namespace Fentabex.Util
{
    /// <summary>
    /// Data of one mouse movement seen by <see cref="GlobalMouseHook"/>.
    /// </summary>
    public class MouseHookedEventArgs : EventArgs
    {
        /// <summary>Mouse position in screen coordinates.</summary>
        public Point Point { get; set; }
    }
}
