/*
 * Draws a borderless window by hand and makes it behave like a framed one. Each paint fills an
 * off-screen bitmap with a key colour, then CalcSize lays out the title bar, boxes, body and
 * resize grip from the current size and title font. Each part is painted, and ApplyRegion builds
 * the window region by sampling the rounded top corners of that bitmap for key-coloured pixels.
 * The mouse handlers hit-test the live cursor against the rectangles stored by the last paint. A
 * left press on a box acts at once; any other press arms a drag that moves the window or resizes
 * it from the bottom-right grip until release. Double-clicking the title text collapses the form
 * to its title bar and restores it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Common.Util;

namespace Common.Controls
{
    /// <summary>
    /// 改造したフォームクラス
    /// </summary>
    public class StylishForm : Form
    {
        /// <summary>フォームの角の半径</summary>
        private const int CornerRadius = 5;
        /// <summary>3D状の 境界線の下側の幅</summary>
        private const int Pad = 2;

        private const int SnapSize = 5;
        /// <summary>ウインドウサイズ変更が有効な範囲の幅.</summary>
        private const int ResizeAreaSize = 10;
        /// <summary>
        /// Width reserved for an icon left of the title text when ShowIcon is on and Icon is set.
        /// </summary>
        private const int IconSize = 16;
        /// <summary>
        /// Side length of the close and minimise boxes, which CalcSize centres vertically in the
        /// title bar.
        /// </summary>
        private const int ButtonSize = 14;

        //サイズ計算 ----------------------
        private int windowHeight;
        /// <summary>
        /// Height is the measured title text height plus 4, set on each paint; it stays empty until
        /// the first paint.
        /// </summary>
        private System.Drawing.Rectangle rectTitleBar;
        /// <summary>
        /// Also the hit area for dragging from the title bar and for double-click collapsing.
        /// </summary>
        private System.Drawing.Rectangle rectTitleText;
        /// <summary>
        /// Each 10x10 square inscribes a quarter arc of radius 5 (CornerRadius); ApplyRegion scans
        /// the top half of each square pixel by pixel.
        /// </summary>
        private System.Drawing.Rectangle rectLeftCorner;
        private System.Drawing.Rectangle rectRightCorner;
        /// <summary>
        /// Zero-sized while the box is hidden, and a zero-sized rectangle contains no point, so the
        /// hidden box never matches a hit-test.
        /// </summary>
        private System.Drawing.Rectangle rectMin;
        private System.Drawing.Rectangle rectClose;
        /// <summary>
        /// Everything below the title bar; a press here also drags the window.
        /// </summary>
        private System.Drawing.Rectangle rectBody;
        /// <summary>
        /// 12x12 hit area for the resize grip, reaching to the form's bottom-right edge.
        /// </summary>
        private System.Drawing.Rectangle rectResize;
        /// <summary>
        /// Key colour painted over the whole buffer first; corner pixels still in this colour after
        /// drawing are left out of the window region.
        /// </summary>
        private System.Drawing.Color transparentColor = Color.Pink;

        //状態 --------------------
        private bool isMouseDown;
        /// <summary>
        /// Once a move starts it continues on every mouse move, even if a fast drag leaves the
        /// title or body rectangle.
        /// </summary>
        private bool isWindowMoving;
        /// <summary>
        /// Likewise keeps a resize going after the cursor leaves the 12x12 grip.
        /// </summary>
        private bool isWindowResizing;
        /// <summary>
        /// Set by the Disposed event; after that IsInArea reports false without reading the cursor.
        /// </summary>
        private bool isDisposing;
        /// <summary>
        /// Hover states, compared in InvalidateButton so a box is repainted only when the cursor
        /// enters or leaves it.
        /// </summary>
        private bool onCloseButton;
        private bool onMinButton;
        /// <summary>
        /// False while collapsed to the title bar; FillBody and the resize grip are skipped then.
        /// </summary>
        private bool isBodyDisplayed = true;

        /// <summary>マウスカーソルが直前にあった位置</summary>
        private Point mousePosition;

        private System.ComponentModel.Container components;

        /// <summary>
        /// ウィンドウをリサイズ可能とするか.
        /// </summary>
        public bool CanResize
        {
            get
            {
                return canResize;
            }
            set
            {
                // Invalidate only queues a paint, so the flag assigned after it is already in
                // place when the repaint runs.
                this.Invalidate();
                this.canResize = value;
            }
        }

        private bool canResize = true;

        /// <summary>
        /// 最小化ボックスを表示可能にするかどうか
        /// </summary>
        public bool CanMinimumize
        {
            get
            {
                return canMinimumize;
            }
            set
            {
                // Clears the hit rectangle at once so the box is not clickable before the next
                // paint recomputes it.
                this.rectMin = System.Drawing.Rectangle.Empty;
                this.Invalidate();
                this.canMinimumize = value;
            }
        }
        private bool canMinimumize = true;
        /// <summary>
        /// 閉じるボタンを表示可能とするか.
        /// </summary>
        public bool CanClose
        {
            get
            {
                return canClose;
            }
            set
            {
                // Same as for the minimise box: the close box stops responding immediately and is
                // laid out again on the next paint.
                this.rectClose = System.Drawing.Rectangle.Empty;
                this.Invalidate();
                this.canClose = value;
            }
        }
        private bool canClose = true;

        /// <summary>
        /// タイトルバーのみでウィンドウを消すかどうか
        /// </summary>
        public bool CanTitlebarOnly { get; set; }

        /// <summary>
        /// タイトル背景のグラデーションの方向
        /// </summary>
        public LinearGradientMode TitleGradientMode
        {
            get
            {
                return titleGradientMode;
            }
            set
            {
                this.titleGradientMode = value;
                this.Invalidate();
            }
        }

        LinearGradientMode titleGradientMode = LinearGradientMode.Vertical;

        /// <summary>
        /// タイトル文字色
        /// </summary>
        public Color TitleColor { get; set; }

        /// <summary>
        /// タイトル背景色1
        /// </summary>
        public Color TitleBackColor1 { get; set; }
        /// <summary>
        /// タイトル背景色2
        /// </summary>
        public Color TitleBackColor2 { get; set; }
        /// <summary>
        /// リサイズ領域の表示色
        /// </summary>
        public Color ResizeAreaColor { get; set; }
        /// <summary>
        /// 外周枠線色1.
        /// </summary>
        public Color OutlineColor1 { get; set; }
        /// <summary>
        /// 外周枠線色2.
        /// </summary>
        public Color OutlineColor2 { get; set; }
        /// <summary>
        /// ボタン色1
        /// </summary>
        public Color ButtonColor1 { get; set; }
        /// <summary>
        /// ボタン色2
        /// </summary>
        public Color ButtonColor2 { get; set; }

        /// <summary>
        /// タイトルバーの文字描画フォント
        /// </summary>
        public Font TitleFont { get; set; }
        /// <summary>
        /// タイトルバーの高さ（コード変更不可）
        /// </summary>
        public int TitlebarHeight
        {
            get
            {
                // Reflects the last paint, so it reads 0 before the form has been painted.
                return rectTitleBar.Height;
            }
        }
        /// <summary>
        /// 外周枠線の太さ.
        /// </summary>
        public int OutlineSize { get; set; }
        /// <summary>
        /// 本体部分の最小の高さ
        /// </summary>
        public int MinHeight { get; set; }
        /// <summary>
        /// 本体部分の最小の幅
        /// </summary>
        public int MinWidth { get; set; }

        /// <summary>
        /// アイコで表示する画像
        /// </summary>
        public Bitmap Image { get; set; }

        /// <summary>
        /// 初期化.
        /// </summary>
        public StylishForm()
        {
            // The constructor only sets styles and defaults; no layout is computed until the first
            // paint calls CalcSize.
            this.InitializeComponent();

            //ダブルバッファリングの設定.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // With Opaque set the background is not erased first; OnPaint covers the whole area
            // itself, starting with the key colour.
            this.SetStyle(ControlStyles.Opaque, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, false); //透過したら位置おかしい。
            this.UpdateStyles();

            //デフォルト値を設定.
            this.CanClose = true;
            this.CanResize = true;
            // These go through the property setters, so the button rectangles are cleared and a
            // repaint is queued.
            this.CanMinimumize = true;
            // Enables double-click collapsing by default.
            this.CanTitlebarOnly = true;
            this.TitleColor = Color.FromArgb(90, 90, 90);
            this.TitleBackColor1 = Color.White;
            this.TitleBackColor2 = Color.FromArgb(220, 220, 220);
            this.BackColor = Color.White;
            this.ResizeAreaColor = Color.FromArgb(220, 220, 220);
            this.ButtonColor1 = Color.FromArgb(148, 148, 148);
            this.ButtonColor2 = Color.FromArgb(16, 16, 16);
            this.OutlineColor1 = Color.FromArgb(255, 160, 160, 160);
            this.OutlineColor2 = Color.FromArgb(255, 220, 220, 220);
            this.TitleFont = new Font("Meiryo UI", 10, FontStyle.Regular);
            this.OutlineSize = 1;
            // MinHeight and MinWidth are read only by ResizeWindow, so they bound the grip drag
            // and not sizes set from code.
            this.MinHeight = 200;
            this.MinWidth = 200;
        }
        public StylishForm(Form parent) : this()
        {
            // Setting Owner keeps the form tied to the parent, such as being minimised and closed
            // along with it.
            this.Owner = parent;
        }

        /// <summary>
        /// The border style is None because the title bar and frame are painted by OnPaint;
        /// Disposed is hooked here to set isDisposing.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // StylishForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
            this.ClientSize = new System.Drawing.Size(244, 203);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StylishForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Disposed += new EventHandler(OnDisposed);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// リソースのクリーンアップ
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Any exception thrown by the base disposal is caught and discarded.
            try
            {
                base.Dispose(disposing);
            }
            catch { }
        }

        /// <summary>
        /// マウス押下時の処理
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Only the left button acts; other buttons neither click boxes nor start a drag.
            if (e.Button != MouseButtons.Left) return;

            // The boxes respond on press, not release, using the rectangles from the last paint.
            if (IsInCloseButton()) {
                this.Close();
                return;
            }
            if (IsInMinButton()) {
                this.WindowState = FormWindowState.Minimized;
                return;
            }
            // Any other left press arms a drag; OnMouseMove decides from the cursor position
            // whether it becomes a resize or a move.
            this.isMouseDown = true;
            this.mousePosition = Control.MousePosition;
        }

        /// <summary>
        /// マウスを離したときの処理
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (e.Button != MouseButtons.Left) return;

            // Releasing the left button ends both kinds of drag.
            this.isMouseDown = this.isWindowMoving = this.isWindowResizing = false;
        }

        /// <summary>
        /// マウス移動中の処理
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            //移動処理.
            if (this.isMouseDown)
            {
                // Resizing takes precedence over moving, and once started it keeps going until
                // release.
                if (this.isWindowResizing || this.IsInResizeArea())
                {
                    //リサイズ.
                    this.ResizeWindow();
                }
                else if (this.isWindowMoving || this.IsInTitleArea() || this.IsInBody())
                {
                    //移動.
                    this.MoveWindow();
                }
                // While the button is held, the cursor shape and box hover states are not updated.
                return;
            }

            //カーソル表示を切り替え.
            if (CanResize)
            {
                // The cursor is only changed when resizing is allowed; otherwise it is left as it
                // is.
                this.Cursor = IsInResizeArea() ? Cursors.SizeNWSE : Cursors.Arrow;
            }

            //ボタンの色表示を切り替え.
            this.InvalidateButton(IsInCloseButton(), ref this.onCloseButton, this.rectClose);
            // InvalidateButton compares against the stored flag, so the boxes repaint only when
            // the hover state actually changes.
            this.InvalidateButton(IsInMinButton(), ref this.onMinButton, this.rectMin);
        }

        /// <summary>
        /// ダブルクリック検出で発火.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);

            // Collapsing is refused unless CanTitlebarOnly is set, and only from the title text
            // area and outside both boxes.
            if(!CanTitlebarOnly)
            {
                return;
            }
            if (!IsInTitleArea())
            {
                return;
            }
            if (IsInCloseButton() || IsInMinButton())
            {
                return;
            }

            // Example: with a measured text height of 18 the title bar is 22 high and
            // rectTitleText is 20, so the collapsed height is 22, which is exactly the title bar.
            if (this.isBodyDisplayed)
            {
                this.isBodyDisplayed = false;
                this.windowHeight = this.Height;
                this.Height = this.rectTitleText.Height + 2;
            }
            else
            {
                // windowHeight is written only when collapsing, so restoring brings back the
                // height from just before the collapse.
                this.isBodyDisplayed = true;
                this.Height = this.windowHeight;
            }
        }

        /// <summary>
        /// このフォームが破棄された時の処理.
        /// </summary>
        private void OnDisposed(object sender, EventArgs e)
        {
            // Lets later hit-tests return false once the form is gone.
            this.isDisposing = true;
        }

        /// <summary>
        /// 各種パーツの描画位置を計算するほか、それぞれの判定領域を作る.
        /// </summary>
        protected void CalcSize(System.Drawing.Graphics g)
        {
            //各種のサイズ計算.
            this.rectLeftCorner = new Rectangle(0, 0, ResizeAreaSize, ResizeAreaSize);
            // The right corner square starts 11 pixels from the right edge; at width 244 it is x
            // 233 to 243.
            this.rectRightCorner = new Rectangle(this.Width - ResizeAreaSize - 1, 0, ResizeAreaSize, ResizeAreaSize);

            //テキスト長計算.
            SizeF titleTextSize = g.MeasureString(this.Text, this.TitleFont);

            //タイトルバーの高さはテキストの高さから推測,
            this.rectTitleBar = new Rectangle(0, 0, Width, (int)titleTextSize.Height + 4);

            //閉じるボタン位置計算.
            this.rectClose = new Rectangle(0, 0, 0, 0);
            // The close box sits 21 pixels from the right edge; at width 244 and a 22-pixel title
            // bar it is at (223, 4), 14 pixels square.
            if (this.CanClose)
            {
                this.rectClose.X = this.Width - 21;
                this.rectClose.Y = (this.rectTitleBar.Height - ButtonSize) / 2;
                this.rectClose.Width = ButtonSize;
                this.rectClose.Height = ButtonSize;
            }

            //最小化ボタン位置計算.
            this.rectMin = new Rectangle(0, 0, 0, 0);
            if (this.CanMinimumize)
            {
                // The minimise box sits 18 pixels left of the close box, or takes the close box's
                // slot when there is none; at width 244 it starts at x 205.
                this.rectMin.X = this.CanClose ? Width - 39 : Width - 21;
                this.rectMin.Y = (this.rectTitleBar.Height - ButtonSize) / 2;
                this.rectMin.Width = ButtonSize;
                this.rectMin.Height = ButtonSize;
            }

            //タイトルテキスト位置計算.
            this.rectTitleText = new System.Drawing.Rectangle();
            // Centres the text vertically in the bar, one pixel lower.
            this.rectTitleText.Y = (int)((this.rectTitleBar.Height - titleTextSize.Height) / 2) + 1;
            this.rectTitleText.Height = 2 + (int)titleTextSize.Height;
            // rectTitleText.X is still 0 here, so the text starts at x 5, or at x 23 after a
            // 16-pixel icon and a 2-pixel gap.
            this.rectTitleText.X = ShowIcon && Icon != null ? 5 + rectTitleText.X + IconSize + 2 : 5;
            // The text runs to 2 pixels before the leftmost visible box, or to 7 pixels before the
            // right edge; at width 244 with both boxes and no icon it is 205 - 5 - 2 = 198 wide.
            this.rectTitleText.Width = CanMinimumize ? rectMin.X - rectTitleText.X - 2 : CanClose ? rectClose.X - rectTitleText.X - 2 : Width - rectTitleText.X - 5 - 2;

            //本体部分.
            this.rectBody = new Rectangle(0, this.rectTitleBar.Height, this.Width, this.Height - this.rectTitleBar.Height);

            //リサイズ可の枠線.
            if (CanResize && this.isBodyDisplayed)
            {
                // The grip rectangle is only rebuilt while resizing is allowed and the body is
                // shown; at width 244 it covers x 232 to 243.
                this.rectResize = new Rectangle(0, 0, 0, 0);
                this.rectResize.X = Width - 2 - ResizeAreaSize;
                this.rectResize.Y = Height - 2 - ResizeAreaSize;
                this.rectResize.Height = 12;
                this.rectResize.Width = 12;
            }
        }

        /// <summary>
        /// ペイントイベント.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // A full-size bitmap is built on each paint, and ApplyRegion reads pixels back from
            // it.
            using (Bitmap paintBuffer = new Bitmap(this.Width, this.Height))
            {
                using (Graphics g = Graphics.FromImage(paintBuffer))
                {
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
                    // Each stage switches the smoothing mode: high speed for fills, high quality
                    // for the icon, none for the crisp box and outline lines, and antialias for
                    // text.
                    g.SmoothingMode = SmoothingMode.HighSpeed;

                    //透明で初期化.
                    this.FillTransparent(g);

                    //描写位置の計算.
                    this.CalcSize(g);

                    //タイトル領域を塗りつぶす.
                    this.FillTitleBar(g);

                    // The body is filled after the title bar and is skipped while collapsed,
                    // leaving that area in the key colour.
                    this.FillBody(g);

                    //アイコン描画.
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    this.DrawIcon(g);

                    //ボタン描画.
                    g.SmoothingMode = SmoothingMode.None;
                    // Each button method also enlarges its rectangle by a pixel after drawing,
                    // which widens the hit area used by the mouse handlers.
                    this.DrawCloseButton(g);
                    this.DrawMinimizeButton(g);

                    //リサイズ右下.
                    this.DrawResizeMark(g);

                    //文字
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    this.DrawTitleText(g);

                    //外周枠線.
                    g.SmoothingMode = SmoothingMode.None;
                    // The outline is drawn last so it lies on top of the title bar and body.
                    this.DrawOutline(g);

                    // The region is built only after all drawing, because it samples the finished
                    // corner pixels.
                    this.ApplyRegion(paintBuffer);

                    //ウィンドウの描画.
                    e.Graphics.DrawImageUnscaled(paintBuffer, 0, 0, this.Width, this.Height);
                }
            }
        }

        /// <summary>
        /// ApplyRegionで使う。
        /// </summary>
        private void FillTransparent(Graphics g)
        {
            // The brush colour is the key colour that ApplyRegion later compares against.
            using (SolidBrush alphaBrush = new SolidBrush(transparentColor))
            {
                g.FillRectangle(alphaBrush, 0, 0, Width, Height);
            }
        }

        /// <summary>
        /// チトル部分を塗りつぶす
        /// </summary>
        private void FillTitleBar(Graphics g)
        {
            // The brush is the three-stop gradient from CreateBrush, spanning the whole title bar.
            using (Brush brush = this.CreateBrush(this.TitleGradientMode, rectTitleBar, this.TitleBackColor1, this.TitleBackColor2))
            using (GraphicsPath rectPath = new GraphicsPath())
            using (GraphicsPath cornerPath = new GraphicsPath())
            {
                //左上と右上の角.
                cornerPath.AddArc(rectLeftCorner, 180, 90);
                // Within one figure the two arcs are joined by a straight segment along the top
                // edge, giving the rounded top outline.
                cornerPath.AddArc(rectRightCorner, 270, 90);

                //これは↓なる. 距離は左上の向きを0として角度単位でカウント
                //   X=0    X=width
                //Y=0  /──\__  
                //     \      \

                //塗りつぶし.
                rectPath.AddRectangle(new Rectangle(0, CornerRadius, rectTitleBar.Width - 1, rectTitleBar.Height));
                // The rectangle starts at y 5 (CornerRadius), so the top five rows are filled only
                // where the arc figure covers them, leaving the corners outside the arcs in the
                // key colour.
                rectPath.AddPath(cornerPath, true);
                // Flatten replaces the arc curves with line segments before the fill.
                rectPath.Flatten();
                g.FillPath(brush, rectPath);
            }
        }

        /// <summary>
        /// アイコンの描画.
        /// </summary>
        private void DrawIcon(Graphics g)
        {
            // Nothing is drawn unless ShowIcon is on and an Image is set.
            if (!this.ShowIcon || Image == null)
            {
                return;
            }

            //アイコン描画.
            g.DrawImageUnscaled(this.Image, 4, (this.rectTitleBar.Height - this.rectTitleBar.Height) / 2 + 3);
        }


        /// <summary>
        /// Draws the close box as four one-pixel sides that stop short of the corners, then an X
        /// inset 3 pixels.
        /// </summary>
        private void DrawCloseButton(Graphics g)
        {
            //閉じるボタンが非表示なら描かない.
            if (!CanClose) return;

            //閉じるボタンを描く
            using (Pen pen = new Pen(onCloseButton ? ButtonColor2 : ButtonColor1, 1))
            {
                //枠
                pen.Width = 1;
                g.DrawLine(pen, rectClose.X + 1, rectClose.Y, rectClose.X + rectClose.Width - 1, rectClose.Y);
                g.DrawLine(pen, rectClose.X, rectClose.Y + 1, rectClose.X, rectClose.Y + rectClose.Height - 1);
                g.DrawLine(pen, rectClose.X + rectClose.Width, rectClose.Y + 1, rectClose.X + rectClose.Width, rectClose.Y + rectClose.Height - 1);
                g.DrawLine(pen, rectClose.X + 1, rectClose.Y + rectClose.Height, rectClose.X + rectClose.Width - 1, rectClose.Y + rectClose.Height);
                //中身
                pen.Width = 2;
                g.DrawLine(pen, rectClose.X + 3, rectClose.Y + 3, rectClose.X + rectClose.Width - 3, rectClose.Y + rectClose.Height - 3);
                g.DrawLine(pen, rectClose.X + rectClose.Width - 3, rectClose.Y + 3, rectClose.X + 3, rectClose.Y + rectClose.Height - 3);
            }

            // The right and bottom sides are drawn at X+Width and Y+Height, so growing by one
            // makes Contains cover them; CalcSize recreates the rectangle on each paint, so the
            // growth never builds up.
            rectClose.Width++;
            rectClose.Height++;
        }

        /// <summary>
        /// Same frame as the close box, with a 2-pixel bar 3 pixels above the bottom instead of an
        /// X.
        /// </summary>
        private void DrawMinimizeButton(Graphics g)
        {
            //最小化ボタンが無効なら書かない.
            if (!CanMinimumize) return;

            //枠.
            using (Pen pen = new Pen(this.onMinButton ? this.ButtonColor2 : this.ButtonColor1, 1))
            {
                pen.Width = 1;
                g.DrawLine(pen, this.rectMin.X + 1, this.rectMin.Y, this.rectMin.X + rectMin.Width - 1, this.rectMin.Y);
                g.DrawLine(pen, this.rectMin.X, this.rectMin.Y + 1, this.rectMin.X, this.rectMin.Y + rectMin.Height - 1);
                g.DrawLine(pen, this.rectMin.X + this.rectMin.Width, rectMin.Y + 1, rectMin.X + rectMin.Width, rectMin.Y + rectMin.Height - 1);
                g.DrawLine(pen, this.rectMin.X + 1, rectMin.Y + rectMin.Height, rectMin.X + rectMin.Width - 1, rectMin.Y + rectMin.Height);

                //棒.
                pen.Width = 2;
                g.DrawLine(pen, rectMin.X + 3, rectMin.Y + rectMin.Height - 3, rectMin.X + rectMin.Width - 2, rectMin.Y + rectMin.Height - 3);
            }

            // Grows the hit area by one pixel to cover the frame's right and bottom lines, as for
            // the close box.
            rectMin.Width++;
            rectMin.Height++;
        }


        /// <summary>
        /// タイトルテキストの描画.
        /// </summary>
        private void DrawTitleText(System.Drawing.Graphics g)
        {
            using(StringFormat sf = new StringFormat())
            using (SolidBrush brush = new System.Drawing.SolidBrush(TitleColor))
            {
                // Text is drawn on one line from the left, without ellipsis; anything past the
                // layout rectangle is clipped.
                sf.Alignment = StringAlignment.Near;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                sf.Trimming = StringTrimming.None;
                g.DrawString(this.Text, TitleFont, brush, rectTitleText, sf);
            }
        }


        private void FillBody(Graphics g)
        {
            // While collapsed the body is not filled, so that area stays in the key colour.
            if (!this.isBodyDisplayed) return;

            using (SolidBrush brush = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(brush, this.rectBody );
            }
        }


        /// <summary>
        /// 右下のリサイズ領域の表示.
        /// </summary>
        private void DrawResizeMark(System.Drawing.Graphics g)
        {
            //リサイズ無効なら描かない.
            if (!CanResize|| !isBodyDisplayed) return;

            // Recomputes the same 12x12 grip rectangle as CalcSize.
            rectResize = new Rectangle(0, 0, 0, 0);
            rectResize.X = Width - 2 - ResizeAreaSize;
            rectResize.Y = Height - 2 - ResizeAreaSize;
            rectResize.Height = 12;
            rectResize.Width = 12;

            //位置とかもろもろ.
            PointF[] mark =
            {
                new PointF(Width - 2, Height - 2),
                new PointF(Width - 2 - 8, Height - 2),
                new PointF(Width - 2, Height - 2 - 8),
            };
            // Fills a right triangle with 8-pixel legs whose corner is 2 pixels in from the form's
            // bottom-right corner.
            using (GraphicsPath path = new GraphicsPath())
            using (SolidBrush brush = new SolidBrush(ResizeAreaColor))
            {
                path.AddLines(mark);

                //描画.
                g.FillPath(brush, path);
            }
        }

        /// <summary>
        /// ウインドウ外周の枠線
        /// </summary>
        private void DrawOutline(Graphics g)
        {
            Color color1 = this.OutlineColor1;
            Color color2 = this.OutlineColor2;
            int cornerRadius = CornerRadius;
            int outlineSize = this.OutlineSize;

            // The pen width is OutlineSize; each straight edge is stroked with its own gradient
            // brush.
            using (Pen outlinePen = new Pen(color2, this.OutlineSize))
            {
                //線が太いため。
                using (LinearGradientBrush upLine = new LinearGradientBrush(new Rectangle(cornerRadius - outlineSize, 0, Width - cornerRadius, outlineSize), color1, color2, LinearGradientMode.Horizontal))
                {
                    // The top edge shades from OutlineColor1 on the left to OutlineColor2 on the
                    // right, between the two corner arcs.
                    outlinePen.Brush = upLine;
                    g.DrawLine(outlinePen, cornerRadius, 0, Width - cornerRadius, 0);
                }

                using (LinearGradientBrush rightLine = new LinearGradientBrush(new Rectangle(Width - 1 - outlineSize, cornerRadius, Width - 1, Height), color2, color1, LinearGradientMode.Vertical))
                {
                    outlinePen.Brush = rightLine;
                    // The right edge shades from colour 2 at the top to colour 1 at the bottom,
                    // and the bottom edge from colour 2 on the left to colour 1 on the right.
                    g.DrawLine(outlinePen, Width - 1, cornerRadius, Width - 1, Height);
                }

                using (LinearGradientBrush downLine = new LinearGradientBrush(new Rectangle(0, Height - 1 - outlineSize, Width, Height - 1), color2, color1, LinearGradientMode.Horizontal))
                {
                    outlinePen.Brush = downLine;
                    g.DrawLine(outlinePen, 0, Height - 1, Width, Height - 1);
                }

                using (LinearGradientBrush leftLine = new LinearGradientBrush(new Rectangle(0, cornerRadius, outlineSize, Height), color1, color2, LinearGradientMode.Vertical))
                {
                    outlinePen.Brush = leftLine;
                    // The left edge shades from colour 1 at the top to colour 2 at the bottom.
                    g.DrawLine(outlinePen, 0, cornerRadius - outlineSize, 0, Height);
                    // Setting Color replaces the gradient brush with a solid one for the corner
                    // arcs. It is set while the brush lives: libgdiplus reads the pen's brush
                    // there, and a disposed one crashes the process.
                    outlinePen.Color = color1;
                }

                // Each arc uses the colour where its neighbouring edges begin: colour 1 on the
                // left, colour 2 on the right.
                g.DrawArc(outlinePen, this.rectLeftCorner, 180, 90);
                outlinePen.Color = color2;
                g.DrawArc(outlinePen, this.rectRightCorner, 270, 90);
            }
        }

        private void ApplyRegion(Bitmap bmp)
        {
            // The previous region is disposed and detached before the new one is built.
            if (Region != null)
            {
                Region.Dispose();
                Region = null;
            }

            using (GraphicsPath rectPath = new GraphicsPath())
            {
                //左リージョン.
                for (int x = rectLeftCorner.X; x < rectLeftCorner.Width; x++)
                {
                    // Only rows 0 to 4, the top half of the 10x10 square, are sampled; each
                    // non-key pixel becomes a 1x1 rectangle in the path.
                    for (int y = rectLeftCorner.Y; y < rectLeftCorner.Height / 2; y++)
                    {
                        if (!ColorUtil.IsSameColor(bmp.GetPixel(x, y), this.transparentColor))
                        {
                            rectPath.AddRectangle(new Rectangle(x, y, 1, 1));
                        }
                    }
                }

                //右リージョン.
                for (int x = rectRightCorner.X + 1; x < rectRightCorner.X + rectRightCorner.Width + 1; x++)
                {
                    // Scans x from Width-10 to Width-1; at width 244 that is 234 to 243, over the
                    // same five rows.
                    for (int y = rectRightCorner.Y; y < rectRightCorner.Y + rectRightCorner.Height / 2; y++)
                    {
                        if (!ColorUtil.IsSameColor(bmp.GetPixel(x, y), this.transparentColor))
                        {
                            rectPath.AddRectangle(new Rectangle(x, y, 1, 1));
                        }
                    }
                }


                //残りの部分.
                rectPath.AddRectangle(new Rectangle(rectLeftCorner.Width, 0, Width - 20, rectLeftCorner.Height / 2));
                // The strip between the corner squares for rows 0 to 4, plus everything from row 5
                // down, is added whole with no sampling.
                rectPath.AddRectangle(new Rectangle(0, rectLeftCorner.Height / 2, Width, Height));

                // The window is then shaped by this path, so key-coloured corner pixels become
                // click-through and invisible.
                Region = new Region(rectPath);
            }
        }

        /// <summary>
        /// マウスの移動に合わせてフォーム移動
        /// </summary>
        private void MoveWindow()
        {
            // Moves by the screen-space delta; a cursor going from (100, 50) to (104, 47) shifts
            // the form 4 right and 3 up.
            Point cur = Control.MousePosition;
            int x = cur.X - this.mousePosition.X + Location.X;
            int y = cur.Y - this.mousePosition.Y + Location.Y;

            this.Location = new Point(x, y);   
            this.mousePosition = cur;        
            // Marks a move in progress so later mouse moves keep dragging regardless of hit-tests.
            this.isWindowMoving = true;
        }
        /// <summary>
        /// マウス移動に従ってリサイズ.
        /// </summary>
        private void ResizeWindow()
        {
            // Grows or shrinks the size by the cursor delta since the last step, keeping the
            // top-left corner fixed.
            Point cur = Control.MousePosition;
            int w = cur.X - this.mousePosition.X + Size.Width;
            int h = cur.Y - this.mousePosition.Y + Size.Height;

            // When clamped, the reference point becomes the form's right or bottom edge, so growth
            // resumes only after the cursor passes back beyond that edge.
            if (w < this.MinWidth)
            {
                w = MinWidth;
                cur.X = Right;
            }
            if (h < this.MinHeight)
            {
                h = MinHeight;
                cur.Y = Bottom;
            }

            this.Size = new Size(w, h);
            // Marks a resize in progress so the drag continues outside the grip rectangle.
            this.isWindowResizing = true;
            this.mousePosition = cur;
        }

        /// <summary>
        /// 通知フラグが更新されていたら、カーソルの位置に関わらず更新.
        /// </summary>
        private void InvalidateButton(bool isInArea, ref bool flag, Rectangle rect)
        {
            // Repaints only on a change of hover state; the false argument keeps child controls
            // from being invalidated.
            if (isInArea)
            {
                if (!flag) this.Invalidate(rect, false);
                flag = true;
            }
            else
            {
                if (flag) this.Invalidate(rect, false);
                flag = false;
            }
        }

        /// <summary>
        /// 3色ブラシを作る.
        /// </summary>
        private Brush CreateBrush(LinearGradientMode mode, Rectangle rect, Color c1, Color c2)
        {
            //ブラシを作成.とりあえず2色初期化.
            LinearGradientBrush brush = new LinearGradientBrush(rect, c1, c2, mode);

            //3色グラデーション作る.
            ColorBlend blend = new ColorBlend();
            // Four stops: c1 at 0, the ColorUtil.BlendColor mix of c1 and c2 at 0.3, then c2 at
            // 0.5 and 1, so the second half of the rectangle is solid c2.
            blend.Colors = new[]{
                c1,
                ColorUtil.BlendColor( c1, c2, 0.5f ),
                c2,
                c2
            };
            blend.Positions = new[] {
                0f,
                0.3f,
                0.5f,
                1f
            };
            brush.InterpolationColors = blend;

            // The caller owns and disposes the returned brush, as FillTitleBar does with a using
            // block.
            return brush;
        }

        /// <summary>
        /// 渡された矩形範囲の内側かどうか、マウスカーソル位置を判断する.
        /// </summary>
        private bool IsInArea(Rectangle rect)
        {
            // Once the form is disposed, every hit-test reports false.
            if (this.isDisposing)
            {
                return false;
            }
            // The live cursor position is used, not an event's coordinates, so tests hold
            // whichever control raised the event.
            return rect.Contains(PointToClient(Control.MousePosition));
        }

        /// <summary>
        /// マウスカーソルがタイトルテキスト表示領域にあるか.
        /// </summary>
        private bool IsInTitleArea()
        {
            // Tests the title text rectangle, not the whole bar, so presses on the icon area or
            // the gaps beside the boxes neither move nor collapse the window.
            return this.IsInArea(this.rectTitleText);
        }

        /// <summary>
        /// マウスカーソルが×ボタン領域にあるか.
        /// </summary>
        private bool IsInCloseButton() { return this.IsInArea(rectClose); }

        /// <summary>
        /// マウスカーソルが－ボタン領域にあるか.
        /// </summary>
        private bool IsInMinButton() { return this.IsInArea(rectMin); }

        /// <summary>
        /// マウスカーソルが本体部分にあるか.
        /// </summary>
        private bool IsInBody()
        {
            // Presses anywhere in the body start a move unless they fall on the resize grip.
            return this.IsInArea(rectBody);
        }

        /// <summary>
        /// マウスカーソルがリサイズ領域にあるか.
        /// </summary>
        private bool IsInResizeArea() { return this.IsInArea(this.rectResize); }

        /// <summary>
        /// テキストラベルでのマウスボタン押下時の処理
        /// </summary>
        protected void LabelMouseDown(object sender, MouseEventArgs e)
        {
            // For child labels; because hit-tests read the live cursor, their events can be
            // forwarded without converting coordinates.
            this.OnMouseDown(e);
        }

        /// <summary>
        /// テキストラベルでのマウス移動時の処理
        /// </summary>
        protected void LabelMouseMove(object sender, MouseEventArgs e)
        {
            // Forwarding moves keeps dragging working while the cursor is over a label.
            this.OnMouseMove(e);
        }

        /// <summary>
        /// テキストラベルでのマウスボタンを離した時の処理
        /// </summary>
        protected void LabelMouseUp(object sender, MouseEventArgs e)
        {
            // Forwarding the release ends a drag that started over a label.
            this.OnMouseUp(e);
        }
    }
}
