using System.Drawing;
using System.IO;

namespace Common.Util
{
    /// <summary>
    /// Image loading helpers.
    /// </summary>
    public static class ImageUtil
    {
        /// <summary>
        /// Loads an image without keeping the file open or locked, so the file can be replaced or
        /// deleted while the image is in use. A missing or unreadable file throws (e.g.
        /// FileNotFoundException), as Image.FromFile does.
        /// </summary>
        public static Image FromFile(string path)
        {
            byte[] data = File.ReadAllBytes(path);
            // GDI+ reads from the stream for the whole life of the image, so the in-memory copy
            // stays open and is collected with the image.
            return Image.FromStream(new MemoryStream(data));
        }
    }
}
