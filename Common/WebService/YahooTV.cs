/*
 * Opens Yahoo! TV programme listings in the browser for a chosen area, day and time slot, and
 * supplies the fixed lists of time slots and areas to choose from. Browse fills the URL template
 * with an area code, the date as yyyyMMdd and a start hour, then passes the result to
 * HttpUtil.Browse. GetTimeList and GetAreaList build new lists on each call. Their TVTime.Time and
 * TVArea.Code values are the values Browse takes as time and areaCode. Both structs return Name
 * from ToString, so a list control showing them displays the label.
 */
using Common.Util;
using System;
using System.Collections.Generic;

namespace Common.WebService
{
    /// <summary>
    /// YahooTVAPIです。
    /// </summary>
    public static class YahooTV
    {
        /// <summary>
        /// URLです。
        /// </summary>
        const string Url = "http://tv.yahoo.co.jp/listings/{0}/?d={1}&st={2}&vb=1&vc=0&vd=0&ve=0&va=6";
        /// <summary>
        /// Yahoo!テレビを表示します。
        /// </summary>
        /// <param name="areaCode">地域のコードです。</param>
        /// <param name="date">日付です。</param>
        /// <param name="time">時間です。</param>
        public static void Browse(int areaCode, DateTime date, int time)
        {
            // The template puts areaCode in the listings path, the date in the d value and time in
            // the st value; areaCode 23 with time 18 puts 23 in the path and st=18 in the query,
            // and the other query values stay fixed.
            HttpUtil.Browse(string.Format(Url, areaCode, date.ToString("yyyyMMdd"), time));
        }

        /// <summary>
        /// 時間を取得します。
        /// </summary>
        /// <returns>時間一覧です。</returns>
        public static List<TVTime> GetTimeList()
        {
            // Time values 0, 6, 12 and 18 start the six-hour slots their names describe; -1 is the
            // entry labelled as the current time slot and is passed on unchanged as st.
            return new List<TVTime> {
                new TVTime{ Time=-1, Name="現在の時間帯"},
                new TVTime{ Time=0, Name="0時～6時"},
                new TVTime{ Time=6, Name="6時～12時"},
                new TVTime{ Time = 12, Name="12時～18時"},
                new TVTime{ Time = 18, Name="18時～24時"}
            };
        }

        /// <summary>
        /// 地域を取得します。
        /// </summary>
        /// <returns>地域一覧です。</returns>
        public static List<TVArea> GetAreaList()
        {
            // The 53 entries use each code from 10 to 62 exactly once, listed in display order
            // rather than by code, so an entry's position says nothing about its code.
            return new List<TVArea> {
                new TVArea{ Code=10, Name="北海道（札幌）"},
                new TVArea{ Code=11, Name="北海道（函館）"},
                new TVArea{ Code=12, Name="北海道（旭川）"},
                new TVArea{ Code=13, Name="北海道（帯広）"},
                new TVArea{ Code=14, Name="北海道（釧路）"},
                new TVArea{ Code=15, Name="北海道（北見）"},
                new TVArea{ Code=16, Name="北海道（室蘭）"},
                new TVArea{ Code=22, Name="青森"},
                new TVArea{ Code=20, Name="岩手"},
                new TVArea{ Code=17, Name="宮城"},
                new TVArea{ Code=18, Name="秋田"},
                new TVArea{ Code=19, Name="山形"},
                new TVArea{ Code=21, Name="福島"},
                new TVArea{ Code=23, Name="東京"},
                new TVArea{ Code=24, Name="神奈川"},
                new TVArea{ Code=29, Name="埼玉"},
                new TVArea{ Code=27, Name="千葉"},
                new TVArea{ Code=26, Name="茨城"},
                new TVArea{ Code=28, Name="栃木"},
                new TVArea{ Code=25, Name="群馬"},
                new TVArea{ Code=32, Name="山梨"},
                new TVArea{ Code=31, Name="新潟"},
                new TVArea{ Code=30, Name="長野"},
                new TVArea{ Code=37, Name="富山"},
                new TVArea{ Code=34, Name="石川"},
                new TVArea{ Code=36, Name="福井"},
                new TVArea{ Code=33, Name="愛知"},
                new TVArea{ Code=39, Name="岐阜"},
                new TVArea{ Code=35, Name="静岡"},
                new TVArea{ Code=38, Name="三重"},
                new TVArea{ Code=40, Name="大阪"},
                new TVArea{ Code=42, Name="兵庫"},
                new TVArea{ Code=41, Name="京都"},
                new TVArea{ Code=45, Name="滋賀"},
                new TVArea{ Code=44, Name="奈良"},
                new TVArea{ Code=43, Name="和歌山"},
                new TVArea{ Code=49, Name="鳥取"},
                new TVArea{ Code=48, Name="島根"},
                new TVArea{ Code=47, Name="岡山"},
                new TVArea{ Code=46, Name="広島"},
                new TVArea{ Code=50, Name="山口"},
                new TVArea{ Code=53, Name="徳島"},
                new TVArea{ Code=52, Name="香川"},
                new TVArea{ Code=51, Name="愛媛"},
                new TVArea{ Code=54, Name="高知"},
                new TVArea{ Code=55, Name="福岡"},
                new TVArea{ Code=61, Name="佐賀"},
                new TVArea{ Code=57, Name="長崎"},
                new TVArea{ Code=56, Name="熊本"},
                new TVArea{ Code=60, Name="大分"},
                new TVArea{ Code=59, Name="宮崎"},
                new TVArea{ Code=58, Name="鹿児島"},
                new TVArea{ Code=62, Name="沖縄"},
            };
        }
        #region 各構造体
        /// <summary>
        /// TV時間を保存する構造体です。
        /// </summary>
        public struct TVTime
        {
            /// <summary>
            /// 時間を取得または設定します。
            /// </summary>
            public int Time { get; set; }
            /// <summary>
            /// 名前を取得または設定します。
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// 文字列化します。
            /// </summary>
            /// <returns>文字列です。</returns>
            public override string ToString()
            {
                // Name is null on a default struct, so ToString then returns null.
                return this.Name;
            }
        }
        /// <summary>
        /// TV地方を保存する構造体です。
        /// </summary>
        public struct TVArea
        {
            /// <summary>
            /// 地方コードを取得または設定します。
            /// </summary>
            public int Code { get; set; }
            /// <summary>
            /// 名前を取得または設定します。
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// 文字列化します。
            /// </summary>
            /// <returns>文字列です。</returns>
            public override string ToString()
            {
                // As with TVTime, the label is the text shown, while Code is the value Browse
                // needs.
                return this.Name;
            }
        }
        #endregion
    }
}
