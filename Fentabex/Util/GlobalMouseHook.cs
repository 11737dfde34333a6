using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fentabex.Util
{
    /// <summary>
    /// Reports mouse movements anywhere on the screen, also outside the application's windows.
    /// It polls the cursor position with a timer on the GUI thread, so the handler runs on that
    /// thread and may touch forms directly.
    /// </summary>
    public class GlobalMouseHook : IDisposable
    {
        /// <summary>Polling interval in milliseconds.</summary>
        private const int Interval = 50;

        /// <summary>Timer that polls the cursor.</summary>
        private Timer timer;

        /// <summary>Handler called on each movement.</summary>
        private EventHandler<MouseHookedEventArgs> handler;

        /// <summary>Cursor position seen at the last poll.</summary>
        private Point lastPoint;

        /// <summary>
        /// Starts watching the mouse. Must be created on the GUI thread.
        /// </summary>
        /// <param name="handler">Called with the new screen position whenever the mouse moves.</param>
        public GlobalMouseHook(EventHandler<MouseHookedEventArgs> handler)
        {
            this.handler = handler;
            lastPoint = Control.MousePosition;
            timer = new Timer();
            timer.Interval = Interval;
            timer.Tick += Timer_Tick;
            timer.Start();
        }

        /// <summary>
        /// Raises the handler when the cursor has moved since the last poll.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            Point p = Control.MousePosition;
            if (p == lastPoint)
            {
                return;
            }
            lastPoint = p;
            // The handler may dispose this hook; the timer is then stopped and nothing follows.
            if (handler != null)
            {
                handler(this, new MouseHookedEventArgs { Point = p });
            }
        }

        /// <summary>
        /// Stops watching the mouse.
        /// </summary>
        public void Dispose()
        {
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
                timer = null;
            }
            handler = null;
        }
    }
}
