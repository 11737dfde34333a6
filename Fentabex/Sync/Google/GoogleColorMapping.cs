/*
 * Maps Google's eleven event color IDs to local colors. The table is held in a static instance
 * that is read from and written to an XML file in the roaming folder. The static constructor fills
 * a default palette of hex colors and then loads. If the file is missing or fails to deserialize,
 * a default mapping is built from that palette. Every load or save rebuilds a dictionary keyed 0
 * to 10, which the lookup methods read, falling back to the entry at key 0 for unknown IDs or
 * colors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Fentabex.Sync.Google
{
    [Serializable]
    public class GoogleColorMapping
    {
        static string Filename = "GoogleColorMapping.xml";

        [System.Xml.Serialization.XmlElement("Mapping")]
        public List<ColorMap> Mapping { get; set; }

        /// <summary>
        /// Default hex colors by index. They are filled before Load runs, so a fresh mapping can be
        /// built from them.
        /// </summary>
        public static string[] GoogleColors = new string[11];
        static GoogleColorMapping instance = new GoogleColorMapping();
        static Dictionary<int, ColorMap> dic = new Dictionary<int, ColorMap>();

        public GoogleColorMapping()
        {
            Mapping = new List<ColorMap>();
        }

        static GoogleColorMapping()
        {
            GoogleColors[0] = "#a4bdfc";
            GoogleColors[1] = "#7ae7bf";
            GoogleColors[2] = "#dbadff";
            GoogleColors[3] = "#ff887c";
            GoogleColors[4] = "#fbd75b";
            GoogleColors[5] = "#ffb878";
            GoogleColors[6] = "#46d6db";
            GoogleColors[7] = "#e1e1e1";
            GoogleColors[8] = "#5484ed";
            GoogleColors[9] = "#51b749";
            GoogleColors[10] = "#dc2127";
            // Runs after the palette is filled, since Load may need it for the defaults.
            Load();
        }


        public static void Load()
        {
            try
            {
                if (System.IO.File.Exists(Path.Combine(Fentabex.Program.RoamingFolder, Filename)) == true)
                {
                    // A deserialization error here falls through the catch to the default mapping
                    // below.
                    instance = Common.SerializeUtil.Deserialize<GoogleColorMapping>(Path.Combine(Fentabex.Program.RoamingFolder, Filename));
                    SetMappingToDic();
                    return;
                }
            }
            catch (Exception ex)
            {
                Common.Log.Warn("Googleの色変換定義ファイルが読み込めません。" + ex.Message);
                Common.Log.Info("色定義ファイルを初期化します。");
            }
            instance = new GoogleColorMapping();

            // Builds eleven default entries, one for each palette index from 0 to 10.
            for (int i = 0; i <= 10; i++)
            {
                instance.Mapping.Add(new ColorMap(i, 0, ColorTranslator.FromHtml(GoogleColors[i])));
            }

            SetMappingToDic();
        }


        public static void Save(List<ColorMap> mappings)
        {
            instance.Mapping = mappings;
            SetMappingToDic();
            Common.SerializeUtil.Serialize<GoogleColorMapping>(Path.Combine(Fentabex.Program.RoamingFolder, Filename), instance);
        }

        private static void SetMappingToDic()
        {
            dic.Clear();
            // Reads Mapping by position, so it needs at least eleven entries; entry i is stored
            // under key i whatever IDs it holds.
            for (int i = 0; i <= 10; i++)
            {
                dic[i] = instance.Mapping[i];
            }
        }

        public static ColorMap GetColorMap(int colorId)
        {
            if (dic.ContainsKey(colorId))
            {
                return dic[colorId];
            }
            // Unknown color IDs fall back to the entry stored at key 0.
            return dic[0];
        }

        public static Color GetColorFromColorID(int colorId)
        {
            return GetColorMap(colorId).Color;
        }

        public static int GetColorIdFromColor(Color color)
        {
            foreach (var map in dic.Values)
            {
                if (map.Color == color)
                {
                    // Returns the stored GoogleColorId plus 1, so a map holding 0 yields 1. When
                    // no color matches, entry 0 is used the same way.
                    return map.GoogleColorId + 1;
                }
            }

            return dic[0].GoogleColorId + 1;
        }
    }
}
