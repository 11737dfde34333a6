/*
 * Supplies the calendar's images: month navigation arrows, corner arrows read from disk on each
 * access, and a background that is either one fixed picture or a set of per-month pictures loaded
 * on demand. GetBackImage fits the chosen background to a rectangle by centring, tiling or
 * stretching it. It keeps one rendered result per month, keyed by file name, layout, size and
 * scale, so repeated paints of an unchanged view reuse the bitmap. A single background image is
 * cached under month 0.
 */
using Common;
using Common.Util;
using Fentabex.Properties;
using System.Collections.Generic;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common.Controls;

namespace Fentabex.Util
{
    public static class ImageManager
    {
        static ImageManager()
        {
            // The built-in resources are used until LoadMonthArrow succeeds.
            PrevMonth = Resources.PrevMonth;
            NextMonth = Resources.NextMonth;
        }

        private static string SetName { get; set; }
        public static Image PrevMonth { get; private set; }
        public static Image NextMonth { get; private set; }

        public static Image ArrowBottomLeft
        {
            get
            {
                // Each get reads the file again through ImageUtil.FromFile; nothing is cached.
                return ImageUtil.FromFile(Path.Combine(PositionArrowImageDir, "ArrowBottomLeft.png"));
            }
        }

        public static Image ArrowBottomRight
        {
            get
            {
                return ImageUtil.FromFile(Path.Combine(PositionArrowImageDir, "ArrowBottomRight.png"));
            }
        }

        public static Image ArrowTopLeft
        {
            get
            {
                return ImageUtil.FromFile(Path.Combine(PositionArrowImageDir, "ArrowTopLeft.png"));
            }
        }

        public static Image ArrowTopRight
        {
            get
            {
                return ImageUtil.FromFile(Path.Combine(PositionArrowImageDir, "ArrowTopRight.png"));
            }
        }

        public static void LoadMonthArrow(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            // Files are named with _b for previous and _f for next; e.g. name blue gives
            // blue_b.png and blue_f.png in the arrow folder.
            var prev = MonthArrowDir + name + "_b.png";
            var next = MonthArrowDir + name + "_f.png";
            try
            {
                PrevMonth = ImageUtil.FromFile(prev);
                NextMonth = ImageUtil.FromFile(next);
            }
            catch
            {
                // If either file fails, both arrows revert to the resources, so the two arrows
                // never come from different sets.
                PrevMonth = Resources.PrevMonth;
                NextMonth = Resources.NextMonth;
            }
        }

        public static bool IsPaintBackImage
        {
            get { return BackImage != null || BackImages != null; }
        }

        public static Image BackImage { get; private set; }
        public static void LoadBackImage(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                BackImage = null;
                return;
            }
            // If loading fails, the previous BackImage is kept, not cleared.
            try
            {
                BackImage = ImageUtil.FromFile(filename);
                // The path is kept in Tag because the render cache builds its key from it.
                BackImage.Tag = filename;
            }
            catch { }
        }

        public static Image[] BackImages { get; private set; }
        public static void LoadBackImages(string setName)
        {
            if (string.IsNullOrEmpty(setName) || setName == "なし")
            {
                BackImages = null;
                return;
            }
            // Thirteen slots let a month number index the array directly; files are read later, on
            // first request, in GetBackImages. Cache keys include the set's file paths, so
            // renderings from an older set are not reused.
            BackImages = new Image[13];
            SetName = setName;
        }

        public static string ImageDir
        {
            get { return Program.ApplicationFolder + @"\image\"; }
        }

        public static string ImageSetDir
        {
            get { return Program.ApplicationFolder + @"\image\set\"; }
        }

        public static string MonthArrowDir
        {
            get { return Program.ApplicationFolder + @"\icon\arrow\"; }
        }

        public static string CategoryImageDir
        {
            get { return Program.ApplicationFolder + @"\icon\category\"; }
        }

        public static string PositionArrowImageDir
        {
            get { return Program.ApplicationFolder + @"\icon\position\"; }
        }

        public static Image GetBackImage(int month, Rectangle bounds, ImageLayout layout, float rate)
        {
            // A loaded set takes precedence over a single image.
            if (BackImages != null)
            {
                return GetNormalizedImage(month, GetBackImages(month), layout, bounds, rate);
            }
            if (BackImage != null)
            {
                // The single image uses cache slot 0 whatever month is asked for.
                return GetNormalizedImage(0, BackImage, layout, bounds, rate);
            }
            return null;
        }

        private static Image GetBackImages(int month)
        {
            // A month's file is read only on first request; a failed read leaves the slot null, so
            // the next call tries again.
            if (BackImages[month] == null)
            {
                // e.g. set Spring and month 4 give image\set\Spring\4.png under the application
                // folder.
                var filename = ImageSetDir + SetName + @"\" + month + ".png";
                try
                {
                    // Read through System.IO like the other images: GDI+ opens the file itself,
                    // which under Mono does not take this path's backslashes.
                    BackImages[month] = ImageUtil.FromFile(filename);
                    BackImages[month].Tag = filename;
                }
                catch (Exception ex)
                {
                    Log.Warn("背景画像を読み込めませんでした。セット名：" + SetName + "の" + month + "月用の画像");
                    Log.Debug("理由:" + ex.Message);
                }
            }
            return BackImages[month];
        }

        /// <summary>
        /// 指定されたレイアウトで領域に合わせた画像を作成します。
        /// </summary>
        /// <param name="image">調整対象の画像オブジェクト。</param>
        /// <param name="bounds">調整範囲を表す矩形。</param>
        public static Image GetNormalizedImage(int month, Image image, ImageLayout layout, Rectangle bounds, float rate)
        {
            if (image == null)
            {
                return null;
            }
            // ImageLayout.None, and below any layout other than Center, Tile or Stretch, returns
            // null, so nothing is drawn.
            if (layout == ImageLayout.None)
            {
                return null;
            }
            // Returning the cached rendering avoids redrawing on each paint while the file,
            // layout, size and scale stay the same.
            var cache = GetNormalizedImageCache(month, image, layout, bounds, rate);
            if (cache != null)
            {
                return cache;
            }
            Image backImage = null;
            try
            {
                switch (layout)
                {
                    case ImageLayout.Center:
                        backImage = GetCenterImage(image, bounds, rate);
                        break;
                    case ImageLayout.Tile:
                        backImage = GetTiledImage(image, bounds, rate);
                        break;
                    case ImageLayout.Stretch:
                        backImage = GetStretchedImage(image, bounds);
                        break;
                    default:
                        return null;
                }
            }
            catch (Exception ex)
            {
                Log.Debug("画像の読み込みに失敗しました。" + ex.Message + "\n" + ex.StackTrace);
                return null;
            }
            // The source's Tag is used as the file-name part of the key, matching the lookup in
            // GetNormalizedImageCache.
            SetNormalizedImageCache(month, image.Tag as string, backImage, layout, bounds, rate);
            return backImage;
        }

        private static Image GetCenterImage(Image image, Rectangle bounds, float rate)
        {
            if (image == null)
            {
                return null;
            }
            // A zero scale is raised to 0.01 so the crop sizes below, which divide by rate, stay
            // finite.
            if (rate == 0)
            {
                rate = 0.01f;
            }
            Bitmap bmp = new Bitmap(bounds.Width, bounds.Height);
            Graphics g = Graphics.FromImage(bmp);
            
            int sw = (int)(image.Width * rate);
            int sh = (int)(image.Height * rate);
            int dx = 0;
            int dy = 0;
            int sx = 0;
            int sy = 0;
            int cropWidth = 0;
            int cropHeight = 0;

            // Each axis is handled separately: a scaled image that fits is centred whole with
            // margins, and one that does not is cropped around its centre. E.g. width 800 at rate
            // 0.5 into bounds 300: sw 400 exceeds 300, so cropWidth 600 source pixels starting at
            // sx 100 are drawn 300 wide.
            if (sw <= bounds.Width)
            {
                dx = (int)((bounds.Width - sw) * 0.5F);
                
                cropWidth = image.Width;
            }
            else
            {
                cropWidth = (int)(bounds.Width / rate);
                sx = (int)((image.Width - cropWidth) * 0.5F);

                sw = bounds.Width;
            }
            // Uses < where width uses <=, so a height exactly equal to the bounds takes the crop
            // branch, which still draws the whole height.
            if (sh < bounds.Height)
            {
                dy = (int)((bounds.Height - sh) * 0.5F);

                cropHeight = image.Height;
            }
            else
            {
                cropHeight = (int)(bounds.Height / rate);
                sy = (int)((image.Height - cropHeight) * 0.5F);

                sh = bounds.Height;
            }

            Rectangle dest = new Rectangle(dx, dy, sw, sh);
            g.DrawImage(image, dest, sx, sy, cropWidth, cropHeight, GraphicsUnit.Pixel);

            return bmp;
        }

        private static Image GetTiledImage(Image image, Rectangle bounds, float rate)
        {
            // A zero scale gives no image.
            if (rate == 0)
            {
                return null;
            }

            // Each tile is at least 1 pixel, and one extra tile per axis covers the remainder,
            // partly outside the bitmap; e.g. bounds 250 wide with 100-pixel tiles gives 250/100+1
            // = 3 tiles at 0, 100 and 200.
            int w = Math.Max((int)(image.Width * rate), 1);
            int h = Math.Max((int)(image.Height * rate), 1);

            int numX = (bounds.Width / w) + 1;
            int numY = (bounds.Height / h) + 1;

            Image backImage = new Bitmap(bounds.Width, bounds.Height);
            Graphics g = Graphics.FromImage(backImage);

            Rectangle sou = new Rectangle(0, 0, image.Width, image.Height);

            for (int y = 0; y < numY; y++)
            {
                for (int x = 0; x < numX; x++)
                {
                    Rectangle dst = new Rectangle(x * w, y * h, w, h);
                    g.DrawImage(image, dst, sou, GraphicsUnit.Pixel);
                }
            }

            return backImage;
        }

        private static Image GetStretchedImage(Image image, Rectangle bounds)
        {
            Bitmap bmp = new Bitmap(bounds.Width, bounds.Height);
            Graphics g = Graphics.FromImage(bmp);

            Rectangle dst = new Rectangle(0, 0, bounds.Width, bounds.Height);
            // Ignores rate and the aspect ratio: the whole source is stretched to fill the bounds.
            g.DrawImage(image, dst, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);

            return bmp;
        }

        private struct Cache
        {
            public string Name;
            public Image Image;
        }

        /// <summary>
        /// Holds one entry per month, so a new size or layout for that month replaces the older
        /// rendering.
        /// </summary>
        private static Dictionary<int, Cache> cache = new Dictionary<int, Cache>();

        private static Image GetNormalizedImageCache(int month, Image image, ImageLayout layout, Rectangle bounds, float rate)
        {
            if (!cache.ContainsKey(month))
            {
                return null;
            }

            // Must be built exactly like the key in SetNormalizedImageCache, or every lookup
            // misses; e.g. 4.png,Tile,800,600,0.5.
            var key = (image.Tag as string) + "," + layout.ToString() + "," + bounds.Width + "," + bounds.Height + "," + rate;
            if (cache[month].Name != key)
            {
                return null;
            }
            return cache[month].Image;
        }

        private static void SetNormalizedImageCache(int month, string filename, Image image, ImageLayout layout, Rectangle bounds, float rate)
        {
            if (!cache.ContainsKey(month))
            {
                cache[month] = new Cache();
            }
            var key = filename + "," + layout.ToString() + "," + bounds.Width + "," + bounds.Height + "," + rate;
            // Only a different key overwrites the entry; the replaced Image is dropped here
            // without being disposed.
            if (cache[month].Name != key)
            {
                cache[month] = new Cache() { Name = key, Image = image };
            }
        }
    }
}
