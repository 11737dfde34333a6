using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common.Controls
{
    /// <summary>
    /// Remembers the dialogs the user asked not to show again, with the answer chosen then, in a
    /// file in Directory. Every change is saved at once.
    /// </summary>
    public static class DontAskAgain
    {
        private const string FileName = "DontAskAgain.txt";

        private static readonly object sync = new object();

        /// <summary>Dialog id to the index of the remembered choice (-1: no choice).</summary>
        private static readonly Dictionary<string, int> answers = new Dictionary<string, int>();

        /// <summary>Folder of the file; while null nothing is read or saved.</summary>
        public static string Directory { get; set; }

        private static string FilePath
        {
            get { return string.IsNullOrEmpty(Directory) ? null : Path.Combine(Directory, FileName); }
        }

        /// <summary>
        /// Loads the remembered ids from the file in Directory, replacing those in memory.
        /// </summary>
        public static void Initialize()
        {
            lock (sync)
            {
                answers.Clear();
                string path = FilePath;
                if (path == null || !File.Exists(path))
                {
                    return;
                }
                try
                {
                    // One "index<TAB>id" per line.
                    foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                    {
                        int tab = line.IndexOf('\t');
                        int index;
                        if (tab > 0 && int.TryParse(line.Substring(0, tab), out index))
                        {
                            answers[line.Substring(tab + 1)] = index;
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Error("「今後表示しない」の設定を読み込めません。", e);
                }
            }
        }

        /// <summary>
        /// Forgets one id, so its dialog is shown again.
        /// </summary>
        public static void Clear(string id)
        {
            lock (sync)
            {
                if (id != null && answers.Remove(id))
                {
                    Save();
                }
            }
        }

        /// <summary>
        /// Forgets every id.
        /// </summary>
        public static void ClearAll()
        {
            lock (sync)
            {
                answers.Clear();
                Save();
            }
        }

        /// <summary>
        /// Tells whether the id is remembered and gives the index of the choice made then
        /// (-1 when the dialog had no choices).
        /// </summary>
        internal static bool TryGetAnswer(string id, out int choiceIndex)
        {
            lock (sync)
            {
                choiceIndex = -1;
                return id != null && answers.TryGetValue(id, out choiceIndex);
            }
        }

        /// <summary>
        /// Remembers the id with the index of the chosen answer and saves.
        /// </summary>
        internal static void Remember(string id, int choiceIndex)
        {
            lock (sync)
            {
                answers[id] = choiceIndex;
                Save();
            }
        }

        private static void Save()
        {
            string path = FilePath;
            if (path == null)
            {
                return;
            }
            try
            {
                var sb = new StringBuilder();
                foreach (var pair in answers)
                {
                    sb.Append(pair.Value).Append('\t').Append(pair.Key).Append("\r\n");
                }
                System.IO.Directory.CreateDirectory(Directory);
                File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
            }
            catch (Exception e)
            {
                Log.Error("「今後表示しない」の設定を保存できません。", e);
            }
        }
    }
}
