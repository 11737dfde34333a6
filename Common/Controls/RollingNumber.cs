/*
 * Shows a decimal value as a row of digit bitmaps, odometer style, where a changed digit slides in
 * from above. The digit images are decoded from embedded base64 strings into static fields shared
 * by all instances, and their size sets the cell size and the animation length. Setting Value
 * splits the number into digits and passes them to one SingleFigure per cell. A changed digit, and
 * every cell to its right, restarts its slide at frame 0. A timer advances each figure's frame,
 * and OnPaintBackground composes the cells from left to right.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Common.Controls
{
    public class RollingNumber : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Static and shared; every new RollingNumber decodes the images again and overwrites these
        /// fields.
        /// </summary>
        private static Image[] numberImage = new Image[10];
        private static Image dummyImage = null;
        private static int numberWidth = 0;
        private static int numberHeight = 0;
        /// <summary>
        /// Set equal to the digit image height, so one frame is one pixel of slide.
        /// </summary>
        private static int totalFrame = 0;

        private List<SingleFigure> figures = new List<SingleFigure>();
        private System.Windows.Forms.Timer animationTimer = new Timer();

        /// <summary>
        /// One digit cell: a reusable bitmap buffer, the digit shown now and the digit before it,
        /// and an animation frame where totalFrame means at rest.
        /// </summary>
        public class SingleFigure : IDisposable
        {
            private Bitmap buf;
            private int frame;

            private int val;

            internal int Value
            {
                get { return this.val; }
                // Stores the old digit in PrevValue so Image can draw the outgoing digit;
                // assigning the same digit makes PrevValue equal Value.
                set { PrevValue = this.val; this.val = value; }
            }

            internal int PrevValue
            {
                get;
                private set;
            }

            internal SingleFigure()
            {
                this.buf = new Bitmap(RollingNumber.numberWidth, RollingNumber.numberHeight);
                // A new figure starts at totalFrame, so it shows at rest until ResetFrame is
                // called.
                this.frame = RollingNumber.totalFrame;
                this.Value = -1;
                this.PrevValue = -1;
            }

            internal void NextFrame()
            {
                // Advances 2 pixels per timer tick and stops once frame reaches totalFrame.
                if (frame < RollingNumber.totalFrame)
                    frame += 2;
            }

            internal void ResetFrame()
            {
                frame = 0;
            }

            /// <summary>
            /// Redraws the buffer on each read. The new digit is copied from source row totalFrame
            /// - frame into the top of the cell, and the previous digit, or dummyImage when there
            /// was none, is drawn starting at y = frame. As frame rises the old digit is pushed
            /// down and the new one appears above it; with height 20 and frame 6, the new digit's
            /// bottom 6 rows sit above the old digit's top rows. The same buffer is returned each
            /// time.
            /// </summary>
            internal Bitmap Image
            {
                get
                {
                    using (Graphics g = Graphics.FromImage(buf))
                    {
                        g.DrawImage(RollingNumber.numberImage[this.Value],
                            0, 0,
                            new Rectangle(0, RollingNumber.totalFrame - frame, RollingNumber.numberWidth, RollingNumber.totalFrame),
                            GraphicsUnit.Pixel);

                        if (PrevValue != -1)
                            g.DrawImage(RollingNumber.numberImage[this.PrevValue],
                                0, frame,
                                new Rectangle(0, 0, RollingNumber.numberWidth, RollingNumber.totalFrame - frame + 2),
                                GraphicsUnit.Pixel);
                        else
                            g.DrawImage(RollingNumber.dummyImage,
                                0, frame,
                                new Rectangle(0, 0, RollingNumber.numberWidth, RollingNumber.totalFrame - frame + 2),
                                GraphicsUnit.Pixel);

                    }

                    return buf;
                }
            }

            public void Dispose()
            {
                buf.Dispose();
            }
        }

        private decimal val;

        /// <summary>
        /// If the new value needs more digits, the DigitCount setter expands the cells, assigns
        /// digits and refreshes, so the setter returns early to avoid doing that twice. Fewer
        /// digits never shrink the count, so leading zeros show.
        /// </summary>
        public decimal Value
        {
            get { return this.val; }
            set
            {
                this.val = value;

                int c = this.GetDigitCount(value);
                if (c > this.DigitCount)
                {
                    this.DigitCount = c;
                    return;
                }
                this.SetSingleFigures();
                this.Refresh();
            }
        }

        private int digitCount = 1;
        /// <summary>
        /// ExpandDigit only ever inserts figures; the first DigitCount figures are the ones filled
        /// and drawn.
        /// </summary>
        public int DigitCount
        {
            get { return this.digitCount; }
            set
            {
                this.digitCount = value;
                this.ExpandDigit();

                this.SetSingleFigures();
                this.Refresh();
            }
        }
        private int animationSpeed = 100;

        /// <summary>
        /// The timer interval in milliseconds is 500 divided by the speed, e.g. speed 50 gives 10
        /// ms; a speed of 0 throws DivideByZeroException.
        /// </summary>
        public int AnimationSpeed
        {
            get { return this.animationSpeed; }
            set
            {
                this.animationSpeed = value;
                animationTimer.Enabled = true;
                animationTimer.Interval = 500/animationSpeed;
            }
        }

        /// <summary>
        /// Image drawn beneath a digit whose cell had no previous value.
        /// </summary>
        private string dummyImageBase64 = "iVBORw0KGgoAAAANSUhEUgAAAA8AAAAUCAYAAABSx2cSAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsIAAA7CARUoSoAAAAAlSURBVDhPY2RgYPgPxGQBJihNFhjVTCIY1UwiGNVMIhiSmhkYAB+fASd9vMoFAAAAAElFTkSuQmCC";
        /// <summary>
        /// Ten base64 images, indexed by digit value 0 to 9 through numberImage.
        /// </summary>
        private string[] numberImageBase64 = new[]{
            "iVBORw0KGgoAAAANSUhEUgAAAA8AAAAUCAIAAADdpfBFAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsMAAA7DAcdvqGQAAABpSURBVDhPzZHhCoAwCISt93/nOq6daDoYRNH3R6en6LQX2YYFx7A9FO50KQ2Fd5BiL6nBrEDSyyU+Ri0IqdB7ge/Usy2fgcV994qyeZK2IAT/84P58njV0T2YLt9KAYLqKQtaqROEa5id9T0TF0fJPToAAAAASUVORK5CYII=",
            "iVBORw0KGgoAAAANSUhEUgAAAA8AAAAUCAIAAADdpfBFAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsMAAA7DAcdvqGQAAAA1SURBVDhPYxh64D+IYAIzCQGwUiAgQjVMKRAQZzYMDLBqRihNIwAMFmLDeySFIJJfaQEYGADq0wcSIxoMKgAAAABJRU5ErkJggg==",
            "iVBORw0KGgoAAAANSUhEUgAAAA8AAAAUCAIAAADdpfBFAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsMAAA7DAcdvqGQAAABlSURBVDhPzZBBCsAwCAS1//9zupgoWxWSS6BzMcRRVLmIrgjGij0mPvY0qDCDlPUiG7QFrs7njphQU+8dN+0yd71jbKnJrurELY9e3fd2vjagXOV/Fzzbknq3KqBPKmzVgMQzRF4pCw8cl8VLawAAAABJRU5ErkJggg==",
            "iVBORw0KGgoAAAANSUhEUgAAAA8AAAAUCAIAAADdpfBFAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsMAAA7DAcdvqGQAAABmSURBVDhPzZBRCsAwCEN1979zF2wV7TI6CoW9H6WNQSMH0VFBG5VjwstaIw3O4Mu8khrQAZf2dkVsqJP3ipPqujcNMa7UrKbSjqu2vd8Ii/8mCJ6HpiurN80Ej+6ZvKk0+BBeReQG2tgPHIHtEwgAAAAASUVORK5CYII=",
            "iVBORw0KGgoAAAANSUhEUgAAAA8AAAAUCAIAAADdpfBFAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsMAAA7DAcdvqGQAAABXSURBVDhPzZDbDgAQCEDL//8zrYvlFg9szkvk1BJ8R9a4hIXERyYosCdnE9MCl2ztHS9t1CjD0W0cvSbR21NVMMsiEah974DaBT/a4IF98LWB1cYuAVAAs2UPEQBGjMcAAAAASUVORK5CYII=",
            "iVBORw0KGgoAAAANSUhEUgAAAA8AAAAUCAIAAADdpfBFAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsMAAA7DAcdvqGQAAABqSURBVDhPzZBBDsAgCASx//9z3RAhiwX1YtK5iDquilykjRG8Y8xR8dFSVTo4Y1tmg+oALVrpz1jcELIPuGnHd2NW9VFFyl6rumXZYKeiILvCU9oPO+h8/0q/jNlpW7BomZSdqs5B8yIiHfGhEB0KP2b2AAAAAElFTkSuQmCC",
            "iVBORw0KGgoAAAANSUhEUgAAAA8AAAAUCAIAAADdpfBFAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsMAAA7DAcdvqGQAAABnSURBVDhP1ZDLFoAgCESp///nmoOODYkdNi66GxQu+LCNHD2Cq8ccF09fuiqNb1iiDVYNkuRyXOPjhDC7wE473hu7+R+TVzZmtUGrNpvVaAMmHqT0tx9kVWanKkCSMxlBqg5ErGF2A/VLEh0g+KXfAAAAAElFTkSuQmCC",
            "iVBORw0KGgoAAAANSUhEUgAAAA8AAAAUCAIAAADdpfBFAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsMAAA7DAcdvqGQAAABQSURBVDhPxZBBCgAgCAS1//+5FjMREQpCnItCq+RQIawVTK05EhzSCm4wgifZ5dIgHTjR3d6wH3LYfaM5/XDaD9CS+E4xg+1OHEUG3a0VEC0wlwgZJGg9dwAAAABJRU5ErkJggg==",
            "iVBORw0KGgoAAAANSUhEUgAAAA8AAAAUCAIAAADdpfBFAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsMAAA7DAcdvqGQAAABnSURBVDhP1ZBBDsAgCASx//9zuwEXt5UmpomHzgUDw0a1jbRewdlrjYuHH12VxScYeRZt8LZANY5OXmNekJFkL7DTvt9bHjTIZks7mNWA1rfslNgYyOivPyjZpQrQZCYrKNVExDXMLvIzFhtMpgkEAAAAAElFTkSuQmCC",
            "iVBORw0KGgoAAAANSUhEUgAAAA8AAAAUCAIAAADdpfBFAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsMAAA7DAcdvqGQAAABqSURBVDhPzZBBDsAgCAS1//9zuwHZQsHGHkw6F4wMG7RtpI8KzlFrRDzkKKobfIKWZJkNZgOm6lHgGnnAtVz2AjvtuLd70A0vO20lq4pZ0QYfsks4/8cfJK+vjNlZBbi0TJddqmTh8yKtXUOcExqyCV88AAAAAElFTkSuQmCC",
};

        /// <summary>
        /// The images must be decoded before their size sets the cell height and totalFrame.
        /// DigitCount 0 followed by Value 0 leaves exactly one cell showing 0, because
        /// GetDigitCount(0) is 1.
        /// </summary>
        public RollingNumber()
        {
            this.SetStyle(
                    ControlStyles.OptimizedDoubleBuffer |
                    ControlStyles.UserPaint |
                    ControlStyles.AllPaintingInWmPaint, true
                );
            this.Name = "Counter";
            this.Size = new System.Drawing.Size(344, 56);
            this.BackColor = Color.Black;

            this.InitializeBitmap();
            RollingNumber.numberWidth = numberImage[0].Width;
            RollingNumber.numberHeight = numberImage[0].Height;

            this.Height = RollingNumber.numberHeight;

            RollingNumber.totalFrame = RollingNumber.numberHeight;

            this.DigitCount = 0;
            this.Value = 0;

            if (!this.DesignMode)
            {
                animationTimer.Enabled = true;
                animationTimer.Interval = 1000 / animationSpeed;
                animationTimer.Tick += new System.EventHandler(this.animationTimer_Tick);
            }
        }

        public void Reset()
        {
            this.DigitCount = 0;
            this.Value = 0;
        }

        /// <summary>
        /// Decodes each base64 string to bytes and converts them to an image with ImageConverter.
        /// </summary>
        private void InitializeBitmap()
        {
            ImageConverter ic = new ImageConverter();
            for (int i = 0; i <= 9; i++)
            {
                numberImage[i] = (Bitmap)ic.ConvertFrom(Convert.FromBase64String(numberImageBase64[i]));
            }
            RollingNumber.dummyImage = (Bitmap)ic.ConvertFrom(Convert.FromBase64String(dummyImageBase64));
        }

        /// <summary>
        /// Assigns each digit to its cell from left to right; once one cell changes, every cell to
        /// its right restarts too. For example, 105 to 205 rolls all three cells, while 129 to 130
        /// leaves the first cell still.
        /// </summary>
        private void SetSingleFigures()
        {
            bool needRefresh = false;
            int[] digits = this.GetDigits(this.val);
            for (int i = 0; i < this.DigitCount; i++)
            {
                SingleFigure sf = this.figures[i];
                sf.Value = digits[i];
                if (needRefresh || sf.PrevValue != digits[i])
                {
                    needRefresh = true;
                    sf.ResetFrame();
                }
            }

            this.Invalidate();
        }

        /// <summary>
        /// Divides by 10 until the value drops below 1, e.g. 345 becomes 34.5, then 3.45, then
        /// 0.345, giving 3. Values below 10, including 0 and negatives, give 1.
        /// </summary>
        private int GetDigitCount(decimal val)
        {
            int res = 1;
            while (true)
            {
                val /= 10;
                if (val < 1)
                    break;
                res++;
            }

            return res;
        }

        /// <summary>
        /// New cells are inserted at the front, which is the most significant and leftmost side, so
        /// existing cells keep the low digits. The control width then fits all the cells exactly.
        /// </summary>
        private void ExpandDigit()
        {
            int cnt = this.DigitCount - this.figures.Count;

            for (int i = 0; i < cnt; i++)
                this.figures.Insert(0, new SingleFigure());
            this.Width =  this.DigitCount * RollingNumber.numberWidth;
        }

        /// <summary>
        /// Takes the truncated quotient by each power of ten from 10^(DigitCount-1) down to 1. With
        /// 4 digits, 305 gives 0, 3, 0, 5. Fractions are dropped, so 12.7 with 2 digits gives 1, 2.
        /// Once rest reaches 0, the remaining entries keep their default of 0.
        /// </summary>
        private int[] GetDigits(decimal val)
        {
            decimal placeValue = (decimal)Math.Pow(10, this.DigitCount - 1);

            int[] digits = new int[this.DigitCount];

            decimal rest = val;
            for (int i = 0; i < this.DigitCount; i++)
            {
                int digit = (int)(rest / placeValue);
                if (rest > 0)
                {
                    rest -= (placeValue * digit);
                    digits[i] = digit;
                }
                placeValue /= 10;
            }

            return digits;
        }

        /// <summary>
        /// Advancing figures already at rest changes nothing, so the timer runs continuously.
        /// </summary>
        private void animationTimer_Tick(System.Object source, System.EventArgs e)
        {

            this.figures.ForEach(x => x.NextFrame());
            this.Invalidate();
        }

        /// <summary>
        /// The digits are drawn in the background pass; any exception while drawing is discarded.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                for (int i = 0; i < this.DigitCount; i++)
                {
                    e.Graphics.DrawImage(this.figures[i].Image, i * RollingNumber.numberWidth, 0);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Frees the timer and each figure's buffer; the shared static images are left alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                animationTimer.Dispose();
                this.figures.ForEach(x => x.Dispose());
                this.figures.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
