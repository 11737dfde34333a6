/*
 * Shows a spinning spoke indicator in a small borderless window kept at the bottom-right corner of
 * a parent form. The static Start method creates the single shared instance, and Stop closes it;
 * calling Start while one is showing does nothing. A WinForms timer advances the start angle on
 * each tick and redraws the spokes into an offscreen bitmap. That bitmap is pushed to the layered
 * window with UpdateLayeredWindow and per-pixel alpha, rather than through OnPaint. The parent
 * form's Move event repositions the indicator while it is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Common.Util;

namespace Common.Controls
{
    /// <summary>
    /// アニメーション付きプログレスバー．
    /// </summary>
    public class CircleProgressLayred : Form
    {
        /// <summary>
        /// Color of every spoke when IsColorMode is false.
        /// </summary>
        protected readonly Color BarColorGray = Color.FromArgb(58, 58, 58);

        /// <summary>
        /// In color mode a spoke's color is taken at index (spokesCount + tick - i) % spokesCount,
        /// so the pattern shifts one entry per tick; the 20 entries match the default SpokeCount.
        /// </summary>
        private static Color[] BarColors = {
			                     Color.FromArgb(233, 59, 36),
				                 Color.FromArgb(234, 64, 38),
				                 Color.FromArgb(235, 97, 25),
				                 Color.FromArgb(247, 153, 0),
				                 Color.FromArgb(252, 202, 0),
				                 Color.FromArgb(255, 231, 0),
				                 Color.FromArgb(185, 198, 0),
				                 Color.FromArgb(83, 166, 57),
				                 Color.FromArgb(59, 149, 42),
				                 Color.FromArgb(35, 162, 56),
				                 Color.FromArgb(14, 151, 114),
				                 Color.FromArgb(22, 170, 129),
				                 Color.FromArgb(23, 158, 151),
				                 Color.FromArgb(58, 152, 205),
				                 Color.FromArgb(89, 113, 157),
				                 Color.FromArgb(86, 63, 127),
				                 Color.FromArgb(104, 68, 127),
				                 Color.FromArgb(169, 79, 122),
				                 Color.FromArgb(224, 61, 114),
				                 Color.FromArgb(216, 81, 113) };

        private IContainer components = null;
        /// <summary>
        /// Static so that Start and Stop work without an instance reference; at most one indicator
        /// exists at a time.
        /// </summary>
        private static CircleProgressLayred progress = null;
        private static Form parentForm = null;

        private int spokesCount = 20;
        private int startAngle = 270;
        /// <summary>
        /// Degrees between neighbouring spokes and alpha drop per spoke, both derived from
        /// spokesCount in ApplySpokeCount.
        /// </summary>
        private int angleDelta;
        private int alphaStartValue = 255;
        private int alphaDelta;
        private Pen pen;
        /// <summary>
        /// Count of redraws, used only to rotate the palette in color mode.
        /// </summary>
        private int tick;
        private Timer timer;

        public int Interval { get; set; }

        public bool IsColorMode { get; set; }

        public int SpokeCount
        {
            get { return spokesCount; }
            set { spokesCount = value; ApplySpokeCount(); }
        }

        /// <summary>
        /// Divisor of the shorter side that gives the pen width, e.g. 48 / 15 = 3 pixels in integer
        /// division.
        /// </summary>
        public int SpokeWidthInv { get; set; }

        /// <summary>
        /// Sets the defaults, subscribes to the parent's Move event and starts the timer at once.
        /// The timer copies Interval only here, so it fires every 60 ms.
        /// </summary>
        public CircleProgressLayred(Form parent)
        {
            if (!DesignMode)
            {
                ThreadUtil.CheckIfRunAsGuiThread();
            }
            InitializeComponent();

            Interval = 60;
            SpokeWidthInv = 15;
            this.ApplySpokeCount();

            pen = new Pen(Color.Black, 1);
            pen.EndCap = LineCap.Round;
            pen.StartCap = LineCap.Round;

            parentForm = parent;
            // Keeps the indicator in the parent's corner as the parent moves; Stop removes this
            // handler.
            parentForm.Move += AdjustLocation;

            timer = new Timer();
            timer.Interval = this.Interval;
            timer.Tick += OnTimerTick;
            timer.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (pen != null)
                {
                    pen.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CircleProgress
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(48, 48);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "CircleProgressLayred";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Window styles have to be supplied here because they take effect when the window handle
        /// is created. The layered style is required for UpdateLayeredWindow in SetLayeredWindow.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                int WS_EX_LAYERED = 0x00080000; // レイヤードウィンドウ
                int WS_EX_TRANSPARENT = 0x00000020; // イベント透過
                int WS_EX_TOOLWINDOW = 0x00000080; // タスクトレイに非表示
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_LAYERED;    // 透過を有効に
                cp.ExStyle |= WS_EX_TRANSPARENT;    // マウスイベントを透過
                cp.ExStyle |= WS_EX_TOOLWINDOW;    // タスクトレイに非表示
                return cp;
            }
        }

        /// <summary>
        /// Puts the rendered bitmap on screen. A GDI bitmap of the surface is selected into the
        /// source graphics' DC, and UpdateLayeredWindow is called with ULW_ALPHA so each pixel's
        /// alpha sets its transparency. The window position and size go in the same call. The old
        /// object is then selected back, the returned HBITMAP is deleted, and both DCs are
        /// released.
        /// </summary>
        private void SetLayeredWindow(Graphics gSrc, Bitmap surface)
        {
            using (Graphics gDesk = Graphics.FromHwnd(IntPtr.Zero))
            {

                IntPtr hScreenDC = gDesk.GetHdc();
                IntPtr hMemDC = gSrc.GetHdc();
                IntPtr hBitmap = surface.GetHbitmap(Color.FromArgb(0x00));
                IntPtr hOld = NativeMethods.SelectObject(hMemDC, hBitmap);

                NativeMethods.Blend blend = new NativeMethods.Blend();
                blend.BlendOp = NativeMethods.AC_SRC_OVER;
                blend.BlendFlags = 0;
                blend.SourceConstantAlpha = 255;
                blend.AlphaFormat = NativeMethods.AC_SRC_ALPHA; // アルファによる各ピクセルの透過度指定

                Point topPos = new Point(this.Left, this.Top);
                Point pointSource = new Point(0, 0);
                Size size = new Size(this.Width, this.Height);
                NativeMethods.UpdateLayeredWindow(this.Handle, hScreenDC, ref topPos, ref size, hMemDC, ref pointSource, 0x00, ref blend, NativeMethods.ULW_ALPHA);

                // The bitmap has to be selected out of the DC before it can be deleted;
                // SelectObject returns hBitmap here, which DeleteObject frees.
                NativeMethods.DeleteObject(NativeMethods.SelectObject(hMemDC, hOld));
                gDesk.ReleaseHdc(hScreenDC);
                gSrc.ReleaseHdc(hMemDC);
            }
        }

        /// <summary>
        /// Draws each spoke as a line from 0.15 to 0.3 of the shorter side out from the centre. It
        /// starts at startAngle and steps the angle back by angleDelta and the alpha down by
        /// alphaDelta, so the leading spoke is opaque and the trailing ones fade. With 20 spokes:
        /// angleDelta 18 and alphaDelta 12, so the last spoke has alpha 255 - 19 * 12 = 27.
        /// </summary>
        private void UpdateContents()
        {
            using (Bitmap snapShot = new Bitmap(this.Width, this.Height))
            using (Graphics g = Graphics.FromImage(snapShot))
            {
                g.InterpolationMode = InterpolationMode.High;
                g.SmoothingMode = SmoothingMode.HighQuality;

                int alpha = this.alphaStartValue;
                int angle = this.startAngle;

                int shortSide = this.Width < this.Height ? this.Width : this.Height;

                pen.Width = (float)(shortSide / SpokeWidthInv);

                PointF center = new PointF(this.Width / 2, this.Height / 2);

                float innerCircleRadious = 0.15f * shortSide;
                float outerCircleRadious = 0.3f * shortSide;

                for (int i = 0; i < this.spokesCount; i++)
                {
                    // Screen Y grows downward, so 270 degrees gives sin = -1 and the first spoke
                    // points straight up from the centre.
                    float rad = (float)(angle * Math.PI / 180.0f);
                    float cosA = (float)Math.Cos(rad);
                    float sinA = (float)Math.Sin(rad);

                    PointF inner = new PointF(innerCircleRadious * cosA + center.X, innerCircleRadious * sinA + center.Y);
                    PointF outer = new PointF(outerCircleRadious * cosA + center.X, outerCircleRadious * sinA + center.Y);

                    if (IsColorMode)
                    {
                        // Adding spokesCount keeps the index positive for every i; e.g. tick 3 and
                        // i 5 with 20 spokes give index 18.
                        pen.Color = Color.FromArgb(alpha, BarColors[(spokesCount + tick - i) % spokesCount]);
                    }
                    else
                    {
                        pen.Color = Color.FromArgb(alpha, BarColorGray);
                    }

                    g.DrawLine(pen, inner, outer);
                    angle -= this.angleDelta;
                    alpha -= this.alphaDelta;
                }
                this.tick++;

                SetLayeredWindow(g, snapShot);
            }


        }

        /// <summary>
        /// Returns early if an indicator already exists. AdjustLocation is called directly because
        /// the parent's Move event has not fired yet, which places the new window in the corner at
        /// once.
        /// </summary>
        public static void Start(Form parentForm, bool colorMode = true)
        {
            if (progress != null)
            {
                return;
            }

            progress = new CircleProgressLayred(parentForm);
            progress.IsColorMode = colorMode;
            progress.Show();
            progress.AdjustLocation(null, null);
        }

        /// <summary>
        /// The timer is disabled first so no tick draws into a closing window. Clearing the static
        /// reference lets a later Start create a new indicator.
        /// </summary>
        public static void Stop()
        {
            if (progress == null)
            {
                return;
            }

            progress.timer.Enabled = false;
            parentForm.Move -= progress.AdjustLocation;
            progress.Close();
            progress = null;
        }

        /// <summary>
        /// Rotates by one spoke step and wraps to 0 once the angle reaches 360. Any exception from
        /// drawing is discarded so the timer keeps running.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
            this.startAngle += this.angleDelta;
            if (startAngle >= 360)
            {
                startAngle = 0;
            }
            try
            {
                UpdateContents();
            }
            catch
            {
            }
        }

        private void AdjustLocation(object sender, EventArgs e)
        {
            // Aligns the indicator's right and bottom edges with those of the parent form.
            this.Left = parentForm.Right - this.Width;
            this.Top = parentForm.Bottom - this.Height;

        }

        /// <summary>
        /// Integer division: 20 spokes give 360 / 20 = 18 degrees and (255 - 15) / 20 = 12 alpha
        /// per spoke; a SpokeCount of 0 throws DivideByZeroException here.
        /// </summary>
        private void ApplySpokeCount()
        {
            this.angleDelta = 360 / spokesCount;
            alphaDelta = (alphaStartValue - 15) / spokesCount;
        }
    }
}
