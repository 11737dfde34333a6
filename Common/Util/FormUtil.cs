using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Common.Controls;

namespace Common.Util
{
    /// <summary>
    /// Helpers for forms and controls: GUI-thread invocation, placement on screen and small lookups.
    /// </summary>
    public static class FormUtil
    {
        /// <summary>
        /// ShowWindow: activate the window and restore it if it is minimized.
        /// </summary>
        private const int SW_RESTORE = 9;

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Brings the main window of another running instance of this program to the front.
        /// </summary>
        public static void ActiveOtherInstance()
        {
            try
            {
                using (Process current = Process.GetCurrentProcess())
                {
                    foreach (Process process in Process.GetProcessesByName(current.ProcessName))
                    {
                        using (process)
                        {
                            if (process.Id == current.Id)
                            {
                                continue;
                            }
                            IntPtr hWnd = process.MainWindowHandle;
                            if (hWnd == IntPtr.Zero)
                            {
                                Log.Debug("起動中のインスタンスのウィンドウが見つかりません。PID=" + process.Id);
                                continue;
                            }
                            NativeMethods.ShowWindow(hWnd, SW_RESTORE);
                            SetForegroundWindow(hWnd);
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("起動中のインスタンスをアクティブにできません。", ex);
            }
        }

        /// <summary>
        /// Distance in pixels between two points, rounded to the nearest integer.
        /// </summary>
        public static int CalcDistance(Point p1, Point p2)
        {
            double dx = p1.X - p2.X;
            double dy = p1.Y - p2.Y;
            return (int)Math.Round(Math.Sqrt(dx * dx + dy * dy));
        }

        /// <summary>
        /// The first checked radio button among the controls, or null when none is checked.
        /// </summary>
        public static RadioButton GetCheckedRadioButton(this Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                RadioButton radioButton = control as RadioButton;
                if (radioButton != null && radioButton.Checked)
                {
                    return radioButton;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the action on the GUI thread of the control and waits for it. Exceptions of the
        /// action reach the caller. A control without a window handle yet is reached through
        /// AdvancedDialog.MainForm, which lives on the same GUI thread.
        /// </summary>
        public static void InvokeAsGuiThread(this Control control, Action action)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            if (control.IsDisposed)
            {
                throw new ObjectDisposedException(control.Name, "破棄されたコントロールでは実行できません。");
            }

            Control target = control;
            if (!control.IsHandleCreated)
            {
                Form mainForm = AdvancedDialog.MainForm;
                if (mainForm != null && !mainForm.IsDisposed && mainForm.IsHandleCreated)
                {
                    target = mainForm;
                }
            }

            if (target.InvokeRequired)
            {
                try
                {
                    target.Invoke(action);
                }
                catch (TargetInvocationException ex) when (ex.InnerException != null)
                {
                    // Mono wraps the action's exception; the caller gets the original, as on .NET.
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                }
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Same as InvokeAsGuiThread, but any exception (a disposed control included) is logged
        /// and swallowed.
        /// </summary>
        public static void InvokeAsGuiThreadNoThrow(this Control control, Action action)
        {
            try
            {
                InvokeAsGuiThread(control, action);
            }
            catch (Exception ex)
            {
                Log.Error("GUIスレッドでの処理に失敗しました。", ex);
            }
        }

        /// <summary>
        /// Loads a cursor file (.cur). When the file cannot be read, the default cursor is returned.
        /// </summary>
        public static Cursor LoadCursor(string path)
        {
            try
            {
                return new Cursor(path);
            }
            catch (Exception ex)
            {
                Log.Warn("カーソルファイルを読み込めません。" + path + " 理由:" + ex.Message);
                return Cursors.Default;
            }
        }

        /// <summary>
        /// Moves the form back fully inside the working area of the screen it is mostly on. A form
        /// larger than that area is aligned to its top-left corner.
        /// </summary>
        public static void Relocate(Form form)
        {
            Rectangle bounds = form.Bounds;
            Rectangle area = Screen.FromRectangle(bounds).WorkingArea;
            Point location = FitInto(bounds, area);
            if (location != bounds.Location)
            {
                form.Location = location;
            }
        }

        /// <summary>
        /// Keeps a popup shown beside the mouse cursor on the cursor's screen. Where it would run
        /// past the right or bottom edge, it is mirrored to the other side of the cursor, so it
        /// does not cover the cursor; then it is pulled fully inside the working area.
        /// </summary>
        public static void RelocatePopup(Popup popup)
        {
            Point cursor = Cursor.Position;
            Rectangle area = Screen.FromPoint(cursor).WorkingArea;
            Rectangle bounds = popup.Bounds;

            if (bounds.Right > area.Right && bounds.Left >= cursor.X)
            {
                bounds.X = cursor.X - (bounds.Right - cursor.X);
            }
            if (bounds.Bottom > area.Bottom && bounds.Top >= cursor.Y)
            {
                bounds.Y = cursor.Y - (bounds.Bottom - cursor.Y);
            }

            Point location = FitInto(bounds, area);
            if (location != popup.Location)
            {
                popup.Location = location;
            }
        }

        /// <summary>
        /// The location that puts bounds inside area, moving it as little as possible.
        /// </summary>
        private static Point FitInto(Rectangle bounds, Rectangle area)
        {
            int x = bounds.X;
            int y = bounds.Y;
            if (x + bounds.Width > area.Right)
            {
                x = area.Right - bounds.Width;
            }
            if (y + bounds.Height > area.Bottom)
            {
                y = area.Bottom - bounds.Height;
            }
            if (x < area.Left)
            {
                x = area.Left;
            }
            if (y < area.Top)
            {
                y = area.Top;
            }
            return new Point(x, y);
        }
    }
}
