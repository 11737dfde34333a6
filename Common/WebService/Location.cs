using System;
using System.Xml.Serialization;
using Common.Util;

namespace Common.WebService
{
    namespace Weather
    {
        /// <summary>
        /// 地域を保存するクラスです。
        /// </summary>
        [Serializable]
        public class Location
        {
            #region 公開プロパティ
            /// <summary>
            /// 都道府県IDを取得または設定します。
            /// </summary>
            public int PrefID { get; set; }
            /// <summary>
            /// IDを取得または設定します。
            /// </summary>
            public int ID { get; set; }
            /// <summary>
            /// 都道府県名を取得または設定します。
            /// </summary>
            public string PrefName { get; set; }
            /// <summary>
            /// 地域名を取得または設定します。
            /// </summary>
            public string AreaName { get; set; }
            /// <summary>
            /// 地域の文字列を取得します。
            /// </summary>
            public string Name { get { return PrefName + " " + AreaName; } }
            #endregion
            /// <summary>
            /// クラスを構築します。
            /// </summary>
            /// <param name="prefId">都道府県IDです。</param>
            /// <param name="id">IDです。</param>
            /// <param name="prefName">都道府県名です。</param>
            /// <param name="areaName">地域名です。</param>
            public Location(int prefId, int id, string prefName, string areaName)
            {
                PrefID = prefId;
                ID = id;
                PrefName = prefName;
                AreaName = areaName;
            }

            /// <summary>
            /// 文字列化します。
            /// </summary>
            /// <returns>文字列です。</returns>
            public override string ToString()
            {
                // Gives the same text as Name. A null part turns into empty text, so the
                // separating space is always there.
                return PrefName + " " + AreaName;
            }
        }
    }
}
