using System;
using System.IO;
using System.Reflection;

namespace Common.Util
{
    /// <summary>
    /// File helpers and the file cache of the web services.
    /// </summary>
    public static class FileUtil
    {
        private static string cashPathBase = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), GetProgramName());

        /// <summary>
        /// The program's data folder. Cache files (and the log) are kept under it. The program
        /// sets it at startup; until then it is the application-data folder named after the
        /// running program.
        /// </summary>
        public static string CashPathBase
        {
            get { return cashPathBase; }
            set { cashPathBase = value; }
        }

        /// <summary>
        /// Deletes the file if it exists, also when it is read-only. A failure is logged, not thrown.
        /// </summary>
        public static void Delete(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.SetAttributes(path, FileAttributes.Normal);
                    File.Delete(path);
                }
            }
            catch (Exception ex)
            {
                Log.Warn("ファイルを削除できません。" + path + " 理由:" + ex.Message);
            }
        }

        /// <summary>
        /// Creates the folder for path. A path whose last part has an extension (such as
        /// "icon\01.gif") is taken as a file path and its parent folder is created; any other path
        /// is created as a folder itself.
        /// </summary>
        public static void EnsureFolderExist(string path)
        {
            string folder = Path.HasExtension(path) ? Path.GetDirectoryName(Path.GetFullPath(path)) : path;
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
        }

        /// <summary>
        /// Reads a cache file written by <see cref="SerializeUtil"/>. Returns the default of T (a
        /// cache miss) when forceUpdate is set, the file is missing, it was written longer than
        /// span ago, or it cannot be read.
        /// </summary>
        public static T GetCache<T>(string path, TimeSpan span, bool forceUpdate)
        {
            if (forceUpdate || !File.Exists(path))
            {
                return default(T);
            }
            if (DateTime.Now - File.GetLastWriteTime(path) > span)
            {
                return default(T);
            }
            try
            {
                return SerializeUtil.Deserialize<T>(path);
            }
            catch (Exception ex)
            {
                Log.Debug("キャッシュを読み込めません。" + path + " 理由:" + ex.Message);
                return default(T);
            }
        }

        /// <summary>
        /// Time the file was last written, or <see cref="DateTime.MinValue"/> when it does not exist.
        /// </summary>
        public static DateTime GetLastUpdate(string path)
        {
            if (!File.Exists(path))
            {
                return DateTime.MinValue;
            }
            return File.GetLastWriteTime(path);
        }

        private static string GetProgramName()
        {
            Assembly entry = Assembly.GetEntryAssembly();
            return entry != null ? entry.GetName().Name : "Common";
        }
    }
}
