using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Common.Util
{
    /// <summary>
    /// Registers the program to start with the user's session through a shortcut in the
    /// user's Startup folder.
    /// </summary>
    public static class ShortcutUtil
    {
        /// <summary>
        /// The user's Startup folder. Where the system has none (Mono on Linux) the autostart
        /// folder under the application-data folder ("~/.config/autostart") is used.
        /// </summary>
        private static string StartupFolder
        {
            get
            {
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "autostart");
                }
                return folder;
            }
        }

        /// <summary>
        /// True when the shortcut file name (e.g. "Fentabex.lnk") is in the Startup folder.
        /// </summary>
        public static bool IsRegistStartup(string name)
        {
            return File.Exists(ShortcutPath(name));
        }

        /// <summary>
        /// Creates the shortcut name in the Startup folder, starting this program with the given
        /// command line arguments. Where the Windows shell is not available, a desktop entry with
        /// the command line is written under that name instead. A failure is logged, not thrown.
        /// </summary>
        public static void RegistStartup(string name, string arguments)
        {
            string path = ShortcutPath(name);
            string target = Application.ExecutablePath;
            try
            {
                Directory.CreateDirectory(StartupFolder);
                Type shellType = GetShellType();
                if (shellType != null)
                {
                    CreateShellLink(shellType, path, target, arguments);
                }
                else
                {
                    CreateDesktopEntry(path, target, arguments);
                }
                Log.Info("スタートアップに登録しました。" + path);
            }
            catch (Exception ex)
            {
                Log.Error("スタートアップに登録できません。" + path, ex);
            }
        }

        /// <summary>
        /// Removes the shortcut name from the Startup folder, if it is there.
        /// </summary>
        public static void RemoveStartup(string name)
        {
            FileUtil.Delete(ShortcutPath(name));
        }

        /// <summary>
        /// The shortcut's file in the Startup folder. Without the Windows shell it is a desktop
        /// entry, which an autostart folder runs only when its name ends in ".desktop".
        /// </summary>
        private static string ShortcutPath(string name)
        {
            string path = Path.Combine(StartupFolder, name);
            return GetShellType() != null ? path : Path.ChangeExtension(path, ".desktop");
        }

        /// <summary>
        /// The COM type of the Windows Script Host shell, or null where there is none.
        /// </summary>
        private static Type GetShellType()
        {
            try
            {
                return Type.GetTypeFromProgID("WScript.Shell");
            }
            catch (NotImplementedException)
            {
                // Mono does not implement ProgIDs.
                return null;
            }
        }

        /// <summary>
        /// Writes a .lnk file through WScript.Shell (late bound, so no interop assembly is needed).
        /// </summary>
        private static void CreateShellLink(Type shellType, string path, string target, string arguments)
        {
            object shell = Activator.CreateInstance(shellType);
            try
            {
                object link = shellType.InvokeMember("CreateShortcut", BindingFlags.InvokeMethod, null, shell, new object[] { path });
                try
                {
                    Type linkType = link.GetType();
                    linkType.InvokeMember("TargetPath", BindingFlags.SetProperty, null, link, new object[] { target });
                    linkType.InvokeMember("Arguments", BindingFlags.SetProperty, null, link, new object[] { arguments ?? string.Empty });
                    linkType.InvokeMember("WorkingDirectory", BindingFlags.SetProperty, null, link, new object[] { Path.GetDirectoryName(target) });
                    linkType.InvokeMember("Save", BindingFlags.InvokeMethod, null, link, null);
                }
                finally
                {
                    Marshal.FinalReleaseComObject(link);
                }
            }
            finally
            {
                Marshal.FinalReleaseComObject(shell);
            }
        }

        /// <summary>
        /// Writes a desktop entry that runs the program in its folder (through mono, with the
        /// backslash paths mapped, when it runs under Mono).
        /// </summary>
        private static void CreateDesktopEntry(string path, string target, string arguments)
        {
            string command = "\"" + target + "\"";
            if (CommonUtil.IsMono)
            {
                command = "env MONO_IOMAP=all mono " + command;
            }
            if (!string.IsNullOrEmpty(arguments))
            {
                command += " " + arguments;
            }
            var sb = new StringBuilder();
            sb.Append("[Desktop Entry]\n");
            sb.Append("Type=Application\n");
            sb.Append("Name=" + Path.GetFileNameWithoutExtension(path) + "\n");
            sb.Append("Exec=" + command + "\n");
            sb.Append("Path=" + Path.GetDirectoryName(target) + "\n");
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }
    }
}
