using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace Common.Util
{
    /// <summary>
    /// Saves objects to JSON files and reads them back. Failures are logged with the given
    /// description of the data and never thrown.
    /// </summary>
    public static class JsonUtil
    {
        /// <summary>
        /// Reads an object of type T from the JSON file at path. Returns the default of T (null for
        /// classes) when the file is missing or cannot be read.
        /// </summary>
        public static T Desialize<T>(string path, string description)
        {
            try
            {
                if (!File.Exists(path))
                {
                    Log.Debug(description + "のファイルがありません。" + path);
                    return default(T);
                }
                return JsonConvert.DeserializeObject<T>(File.ReadAllText(path, Encoding.UTF8));
            }
            catch (Exception ex)
            {
                Log.Error(description + "を読み込めません。" + path, ex);
                return default(T);
            }
        }

        /// <summary>
        /// Writes obj as indented JSON (UTF-8) to path, creating the folder when needed. A failure
        /// is logged.
        /// </summary>
        public static void Serialize<T>(string path, T obj, string description)
        {
            try
            {
                string json = JsonConvert.SerializeObject(obj, Formatting.Indented);
                string folder = Path.GetDirectoryName(Path.GetFullPath(path));
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                File.WriteAllText(path, json, new UTF8Encoding(false));
            }
            catch (Exception ex)
            {
                Log.Error(description + "を保存できません。" + path, ex);
            }
        }
    }
}
