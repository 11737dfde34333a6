/*
 * Draws a click-through overlay window from a list of fill items. FillInfo describes one item: a
 * rectangle filled with a color, an image, or a drawing callback. Callers clear the list with
 * ClearFillInfo, queue items with AddFillInfo and then call UpdateContents. That call paints the
 * items in order into a bitmap the size of the form and passes it to UpdateLayeredWindow, so the
 * bitmap's per-pixel alpha sets the window's transparency. Under Mono the window is never made
 * visible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Common.Util;
using Fentabex.Controls;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Fentabex.Calendar
{
    /// <summary>
    /// Color.Transparent marks an item with no color fill; the callback constructor leaves
    /// Rectangle empty because the callback chooses where it draws.
    /// </summary>
    public struct FillInfo
    {
        public Rectangle Rectangle;

        public Color Color;

        public Image Image;

        public ImageAttributes ImageAttributes;

        public Action<Graphics> DrawAction;

        public FillInfo(Rectangle r, Color c, Image image, ImageAttributes ia, Action<Graphics> action)
        {
            this.Rectangle = r;
            this.Color = c;
            this.Image = image;
            this.ImageAttributes = ia;
            this.DrawAction = action;
        }

        public FillInfo(Rectangle r, Color c) : this(r, c, null, null, null) {
        }

        public FillInfo(Rectangle r, Image image) : this(r, Color.Transparent, image, null, null) {
        }

        public FillInfo(Rectangle r, Color c, Image image) : this(r, c, image, null, null) {
        }

        public FillInfo(Rectangle r, Image image, ImageAttributes ia) : this(r, Color.Transparent, image, ia, null) {
        }

        public FillInfo(Action<Graphics> action) : this(Rectangle.Empty, Color.Transparent, null, null, action) {
        }
    }

    public class LayredForm : Form
    {
        List<FillInfo> fillInfos = new List<FillInfo>();

        /// <summary>
        /// Alpha, from 0 to 255, applies to color fills only; images and callbacks keep their own
        /// alpha. Color.FromArgb throws for values outside that range.
        /// </summary>
        public int Alpha { get; set; }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.SuspendLayout();
			// 
			// LayredForm
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(223, 169);
            this.Name = "LayredForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Form1";
            this.ResumeLayout(false);
		}
		#endregion

        public LayredForm()
        {
            if (!this.DesignMode)
                ThreadUtil.CheckIfRunAsGuiThread();
            InitializeComponent();
            Alpha = 100;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // WS_EX_LAYERED enables UpdateLayeredWindow, WS_EX_TRANSPARENT lets mouse input
                // fall through to the windows below, and WS_EX_TOOLWINDOW keeps the window out of
                // the taskbar and Alt+Tab.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x80000; //WS_EX_LAYERED
                cp.ExStyle |= 0x20; //WS_EX_TRANSPARENT
                cp.ExStyle |= 0x80; //WS_EX_TOOLWINDOW
                return cp;
            }
        }

        /// <summary>
        /// Mono has no layered windows (UpdateLayeredWindow does nothing there and the extended
        /// styles are ignored), so the overlay would show as an empty window over the calendar and
        /// take its clicks. Under Mono it stays hidden.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value && !CommonUtil.IsMono);
        }

        private void SetLayeredWindow(Graphics gSrc, Bitmap surface)
        {
            using (Graphics gDest = Graphics.FromHwnd(IntPtr.Zero))
            {

                IntPtr hdcDest = gDest.GetHdc();
                IntPtr hdcSrc = gSrc.GetHdc();
                // GetHbitmap creates a new GDI bitmap, using transparent black as the background
                // for transparent pixels. The bitmap is selected into the source DC, and after the
                // update it is deleted once the old object has been put back.
                IntPtr oldObject = NativeMethods.SelectObject(hdcSrc, surface.GetHbitmap(Color.FromArgb(0)));

                NativeMethods.Blend blend = new NativeMethods.Blend();
                blend.BlendOp = NativeMethods.AC_SRC_OVER;
                blend.BlendFlags = 0;
                // A constant alpha of 255 leaves the bitmap's per-pixel alpha as the only source
                // of transparency.
                blend.SourceConstantAlpha = 255;
                blend.AlphaFormat = NativeMethods.AC_SRC_ALPHA;

                // Passing the form's screen position and size also places the window there on each
                // update.
                Point ptDst = new Point(this.Left, this.Top);
                //UpdateLayeredWindow
                Point ptSrc = new Point(0,0);
                Size szPos = new Size(this.Width, this.Height);
                NativeMethods.UpdateLayeredWindow(this.Handle, hdcDest, ref ptDst, ref szPos, hdcSrc, ref ptSrc, 0, ref blend, NativeMethods.ULW_ALPHA);

                NativeMethods.DeleteObject(NativeMethods.SelectObject(hdcSrc, oldObject));

                // GetHdc locks each Graphics until ReleaseHdc, so both handles are released before
                // the screen Graphics is disposed.
                gDest.ReleaseHdc(hdcDest);
                gSrc.ReleaseHdc(hdcSrc);
            }
        }

        public void ClearFillInfo()
        {
            fillInfos.Clear();
        }

        public void AddFillInfo(FillInfo fillInfo)
        {
            fillInfos.Add(fillInfo);
        }

        public void UpdateContents()
        {
            // A new 32-bit ARGB bitmap starts fully transparent, so any area that no item paints
            // stays see-through.
            using (Bitmap bitmap = new Bitmap(Width, Height))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (SolidBrush brush = new SolidBrush(Color.White))
            {
                foreach (FillInfo fillInfo in fillInfos)
                {
                    // Items with a callback or Color.Transparent get no fill. With Alpha 100, a
                    // red item is filled red at alpha 100 of 255. List order decides which item
                    // lies on top, and an item's image is drawn over its own fill.
                    if (fillInfo.Color != Color.Transparent && fillInfo.DrawAction == null)
                    {
                        brush.Color = Color.FromArgb(Alpha, fillInfo.Color);
                        g.FillRectangle(brush, fillInfo.Rectangle);
                    }

                    if (fillInfo.Image != null)
                        DrawImage(g, fillInfo);

                    if (fillInfo.DrawAction != null)
                        fillInfo.DrawAction(g);
                }
                
                SetLayeredWindow(g, bitmap);
            }
        }

        static private void DrawImage(Graphics g, FillInfo fi)
        {
            // Without attributes the image is stretched to fill the whole rectangle.
            if (fi.ImageAttributes == null)
            {
                g.DrawImage(fi.Image, fi.Rectangle);
                return;
            }

            // With attributes the image keeps its own size and is centered. For example, a 16x16
            // image in a 40x30 rectangle at (10,10) lands at (10+12, 10+7) = (22,17). A larger
            // image gets negative offsets and overhangs the rectangle.
            int width = fi.Rectangle.Width;
            int height = fi.Rectangle.Height;
            int imageWidth = fi.Image.Width;
            int imageHeight = fi.Image.Height;

            int left = fi.Rectangle.Left + (int)((width - imageWidth) * 0.5f);
            int top = fi.Rectangle.Top + (int)((height - imageHeight) * 0.5f);

            Rectangle destRect = new Rectangle(left, top, imageWidth, imageHeight);

            g.DrawImage(fi.Image, destRect, 0, 0, imageWidth, imageHeight, GraphicsUnit.Pixel, fi.ImageAttributes);
        }
    }
}
