/*
 * Remembers window bounds per form and per monitor layout, and saves them to a JSON file in the
 * roaming folder. The static constructor loads the file and subscribes to display changes.
 * SetLocation records a form's bounds and saves at once. LoadLocation applies a stored rectangle
 * or, for three known forms, defaults from application settings, and then calls FormUtil.Relocate.
 * When the display settings change, the three main windows are reloaded under the key for the new
 * layout.
 */
#region

using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Fentabex.Forms;
using Fentabex.Properties;
using Common.Util;
using Microsoft.Win32;

#endregion

namespace Fentabex.Util
{
    public static class LocationManager
    {
        #region Constant Variables...

        private const string FileName = "Locations.json";

        #endregion

        #region Static Varialbes...

        /// <summary>
        /// Keyed by CreateKey; each value holds both location and size.
        /// </summary>
        private static Dictionary<string, Rectangle> locations;

        #endregion

        #region Public Method...

        static LocationManager()
        {
            SystemEvents.DisplaySettingsChanged += DisplaySettingChanged;
            // A null result is replaced by an empty dictionary, so later lookups never meet null.
            locations = JsonUtil.Desialize<Dictionary<string, Rectangle>>(Path.Combine(Program.RoamingFolder, FileName), "ウィンドウ位置の情報");
            if (locations == null)
            {
                locations = new Dictionary<string, Rectangle>();
            }
        }

        private static void Save()
        {
            JsonUtil.Serialize(Path.Combine(Program.RoamingFolder, FileName), locations, "ウィンドウ位置の情報");
        }

        /// <summary>
        /// Builds the form name plus each screen's size in Screen.AllScreens order. A form
        /// "ScheduleForm" on a 1920x1080 and a 1280x1024 screen gives
        /// "ScheduleForm:1920x1080:1280x1024". Screen positions are not part of the key, so
        /// rearranging same-sized monitors reuses the same entry.
        /// </summary>
        private static string CreateKey(Form form)
        {
            string key = form.Name;
            foreach (Screen screen in Screen.AllScreens)
            {
                key += string.Format(":{0}x{1}", screen.Bounds.Width, screen.Bounds.Height);
            }
            return key;
        }

        public static bool IsRegistered(Form form)
        {
            string key = CreateKey(form);
            return locations.ContainsKey(key);
        }

        public static void SetLocation(Form form)
        {
            string key = CreateKey(form);
            // Overwrites any earlier entry for this layout. Every call rewrites the whole file.
            locations[key] = new Rectangle(form.Location, form.Size);
            Save();
        }

        /// <summary>
        /// Returns false only for a null form. Otherwise it returns true, even when nothing is
        /// stored and the name is not one of the three known forms; in that case the form keeps its
        /// position and is only relocated.
        /// </summary>
        public static bool LoadLocation(Form form, bool canResize = true)
        {
            if (form == null)
            {
                return false;
            }
            string key = CreateKey(form);
            if (locations.ContainsKey(key))
            {
                Rectangle bounds = locations[key];
                form.Location = bounds.Location;
                if (canResize)
                {
                    form.Size = bounds.Size;
                }
            }
            else
            {
                // No entry exists yet for this form on the current monitor layout, so the known
                // main forms fall back to sizes and positions from application settings.
                if (form.Name == "CalendarForm")
                {
                    form.Location = Settings.Default.Location;
                    if (canResize)
                    {
                        form.Size = Settings.Default.ClientSize;
                    }
                }
                else if (form.Name == "ScheduleForm")
                {
                    form.Location = Settings.Default.ScheduleLocation;
                    if (canResize)
                    {
                        form.Size = Settings.Default.ScheduleClientSize;
                    }
                }
                else if (form.Name == "MinimizeForm")
                {
                    form.Location = Settings.Default.MinimizedLocation;
                    if (canResize)
                    {
                        // The minimized form is square, with one setting for both sides.
                        form.Size = new Size(Settings.Default.MinimizedSize, Settings.Default.MinimizedSize);
                    }
                }
            }
            
            // Runs in every non-null case, including forms that were left unchanged above.
            FormUtil.Relocate(form);
            return true;
        }

        #endregion

        #region Private Method...

        private static void DisplaySettingChanged(object sender, System.EventArgs e)
        {
            // The calendar form reloads through its own LoadLocation, while its minimized form and
            // the schedule form go through this class directly.
            CalendarForm.Instance.LoadLocation();
            LocationManager.LoadLocation(CalendarForm.Instance.MinForm);
            LocationManager.LoadLocation(ScheduleForm.Instance);
        }

        #endregion
    }
}
