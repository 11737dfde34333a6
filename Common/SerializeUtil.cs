using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Common
{
    /// <summary>
    /// Saves objects to XML files and reads them back with <see cref="XmlSerializer"/>.
    /// </summary>
    public static class SerializeUtil
    {
        /// <summary>
        /// Writes obj as XML (UTF-8) to path, creating the folder when needed. The whole document
        /// is built before the file is touched, so a failing serialization leaves an existing file
        /// as it was. Errors are thrown.
        /// </summary>
        public static void Serialize<T>(string path, T obj)
        {
            var serializer = new XmlSerializer(typeof(T));
            var settings = new XmlWriterSettings
            {
                Encoding = new UTF8Encoding(false),
                Indent = true,
            };
            using (var buffer = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(buffer, settings))
                {
                    serializer.Serialize(writer, obj);
                }
                string folder = Path.GetDirectoryName(Path.GetFullPath(path));
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                File.WriteAllBytes(path, buffer.ToArray());
            }
        }

        /// <summary>
        /// Like <see cref="Serialize{T}"/>, but a failure is only logged.
        /// </summary>
        public static void SerializeNoThrow<T>(string path, T obj)
        {
            try
            {
                Serialize<T>(path, obj);
            }
            catch (Exception ex)
            {
                Log.Warn("ファイルを保存できません。" + path + " 理由:" + ex.Message);
            }
        }

        /// <summary>
        /// Reads an object of type T from the XML file at path. A missing or unreadable file throws.
        /// </summary>
        public static T Deserialize<T>(string path)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return (T)serializer.Deserialize(stream);
            }
        }
    }
}
