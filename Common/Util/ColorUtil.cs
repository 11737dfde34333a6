using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Common.Util
{
    /// <summary>
    /// Colour helpers. Several are extension methods on <see cref="Color"/> and colour strings.
    /// </summary>
    public static class ColorUtil
    {
        private static readonly TypeConverter colorConverter = new System.Drawing.ColorConverter();

        /// <summary>
        /// Converts colours to and from the text kept in settings files and the database
        /// (names such as "Red" or values such as "#FF8000").
        /// </summary>
        public static TypeConverter ColorConverter
        {
            get { return colorConverter; }
        }

        /// <summary>
        /// Mix of c1 and c2: ratio 0 gives c1, 1 gives c2, 0.5 the halfway colour.
        /// </summary>
        public static Color BlendColor(Color c1, Color c2, float ratio)
        {
            ratio = Clamp(ratio);
            return Color.FromArgb(
                Mix(c1.A, c2.A, ratio),
                Mix(c1.R, c2.R, ratio),
                Mix(c1.G, c2.G, ratio),
                Mix(c1.B, c2.B, ratio));
        }

        /// <summary>
        /// Colour from hex text "#RRGGBB" or "#AARRGGBB" (the '#' may be left out). Throws
        /// <see cref="FormatException"/> for other text.
        /// </summary>
        public static Color FromHex(this string hex)
        {
            string digits = (hex ?? string.Empty).Trim().TrimStart('#');
            int value;
            if ((digits.Length != 6 && digits.Length != 8)
                || !int.TryParse(digits, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value))
            {
                throw new FormatException("色の形式が正しくありません。" + hex);
            }
            if (digits.Length == 6)
            {
                value |= unchecked((int)0xFF000000);
            }
            return Color.FromArgb(value);
        }

        /// <summary>
        /// The colour moved towards black by ratio (0 keeps it, 1 gives black). Alpha is kept.
        /// </summary>
        public static Color GetDarkColor(this Color color, float ratio)
        {
            return BlendColor(color, Color.FromArgb(color.A, 0, 0, 0), ratio);
        }

        /// <summary>
        /// The colour moved towards white by ratio (0 keeps it, 1 gives white). Alpha is kept.
        /// </summary>
        public static Color GetLightColor(this Color color, float ratio)
        {
            return BlendColor(color, Color.FromArgb(color.A, 255, 255, 255), ratio);
        }

        /// <summary>
        /// True when both colours have the same ARGB value, whatever their names. Two fully
        /// transparent colours are the same, as nothing of their RGB shows.
        /// </summary>
        public static bool IsSameColor(Color c1, Color c2)
        {
            if (c1.A == 0 && c2.A == 0)
            {
                return true;
            }
            return c1.ToArgb() == c2.ToArgb();
        }

        /// <summary>
        /// Replaces in image every pixel of the colour from (see <see cref="IsSameColor"/>) with
        /// the colour to, and returns the image. The image is changed in place.
        /// </summary>
        public static Bitmap ReplaceColor(Bitmap image, Color from, Color to)
        {
            var rect = new Rectangle(0, 0, image.Width, image.Height);
            BitmapData data = image.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            try
            {
                int[] pixels = new int[data.Width];
                int toArgb = to.ToArgb();
                for (int y = 0; y < data.Height; y++)
                {
                    IntPtr row = data.Scan0 + y * data.Stride;
                    Marshal.Copy(row, pixels, 0, pixels.Length);
                    for (int x = 0; x < pixels.Length; x++)
                    {
                        if (IsSameColor(Color.FromArgb(pixels[x]), from))
                        {
                            pixels[x] = toArgb;
                        }
                    }
                    Marshal.Copy(pixels, 0, row, pixels.Length);
                }
            }
            finally
            {
                image.UnlockBits(data);
            }
            return image;
        }

        private static float Clamp(float ratio)
        {
            return ratio < 0f ? 0f : ratio > 1f ? 1f : ratio;
        }

        private static int Mix(int a, int b, float ratio)
        {
            return (int)Math.Round(a + (b - a) * ratio);
        }
    }
}
