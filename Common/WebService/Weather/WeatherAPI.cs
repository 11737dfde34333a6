/*
 * Fetches a multi-day forecast for the configured area and keeps it in two caches: a static
 * in-memory snapshot and a serialized file per area, both reused for 30 minutes. GetWeather tries
 * memory, then the file, then downloads a prefecture XML feed and builds one Weather per info node
 * of the area. Each node's icon name is mapped through imageMap, and the mapped icon is downloaded
 * into a shared local folder. Initialize picks the area and fills imageMap; without it the default
 * area applies and every icon maps to "01.gif". Location, imageMap and weatherCache are static
 * state shared by all callers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using Common.Util;

namespace Common.WebService.Weather
{
	/// <summary>
	/// 天気予報取得APIです
	/// </summary>
	public static class WeatherAPI
	{
		#region 定数
		/// <summary>
		/// BrowseGoo fills {0} with Location.ID.
		/// </summary>
		private const string GooUrl = @"http://weather.goo.ne.jp/area/{0}.html";
		private const string Drk7Url = @"http://www.drk7.jp/weather/xml/{0:00}.xml";

		/// <summary>
		/// MapImage removes this prefix from the feed's img URLs, leaving a bare key such as
		/// "100.gif" for imageMap.
		/// </summary>
		private const string ImageBaseUrlDrk7 = @"http://www.drk7.jp/MT/images/MTWeather/";		// 古いリンク
		/// <summary>
		/// EnsureImageExist appends a mapped file name to this base to download any icon not yet on
		/// disk.
		/// </summary>
		private const string ImageBaseUrlTenkiJp = @"https://static.tenki.jp/images/icon/forecast-days-weather/";		// これが新しいリンク (2017/02/13)

		/// <summary>
		/// Shared by the in-memory check and FileUtil.GetCache: data stored at 12:00 is reused by
		/// calls made before 12:30.
		/// </summary>
		private static readonly TimeSpan cacheSpan = new TimeSpan(0, 30, 0);       // この時間以内であればキャッシュを使用する

		private static string WeatherCachePath
		{
			// {0} is filled with Location.ID in GetWeather and GetLastUpdateDate, so an ID of 4410
			// gives area_4410.xml and each area keeps its own file.
			get { return Path.Combine(FileUtil.CashPathBase, @"cache\weather\area_{0}.xml"); }
		}

		private static string ImageCachePath
		{
			// The trailing separator lets Path.Combine join a bare file name; icons sit in one
			// flat folder shared by all areas.
			get { return Path.Combine(FileUtil.CashPathBase, @"cache\weather\icon\"); }
		}
		#endregion

		#region メンバ変数

		/// <summary>
		/// dic["100.gif"] = "01.gif"
		/// </summary>
		private static Dictionary<string, string> imageMap = new Dictionary<string, string>();

		/// <summary>
		/// 取得した天気予報
		/// </summary>
		private class WeatherCache
		{
			/// <summary>
			/// GetWeather ignores this snapshot when it differs from the current Location.ID, so
			/// switching area forces a file lookup or a download.
			/// </summary>
			public int Location { get; private set; }

			/// <summary>
			/// Set to DateTime.Now when the snapshot is stored, even when the list was read from
			/// disk, so the 30-minute window restarts at that moment.
			/// </summary>
			public DateTime LastUpdate { get; private set; }

			/// <summary>
			/// May hold an empty list after a failed download; the in-memory check still accepts
			/// it.
			/// </summary>
			public List<Weather> Weathers { get; private set; }

			public WeatherCache(int loc, DateTime last, List<Weather> target)
			{
				Location = loc;
				LastUpdate = last;
				this.Weathers = target;
			}
		}

		/// <summary>
		/// Null until the first GetWeather call, then replaced with a new snapshot rather than
		/// changed in place.
		/// </summary>
		private static WeatherCache weatherCache = null;

		// 設定された地域
		private static Location location = null;

		public static Location DefaultLocation
		{
			// Builds a new instance on each read, with the same values as the Tokyo entry in
			// GetLocationList.
			get { return new Location(13, 4410, "東京都", "東京地方"); }
		}

		/// <summary>
		/// 設定してある地域
		/// </summary>
		public static Location Location
		{
			// Never yields null: while the field is null, the default is returned, and assigning
			// null brings the default back.
			get { return location != null ? location : DefaultLocation; }
			set { location = value; }
		}
		#endregion

		#region メソッド


		/// <summary>
		/// 地域の設定を行います
		/// </summary>
		public static void Initialize(int id)
		{
			// Find returns null when no entry has this ID; the default is then stored in its
			// place.
			location = GetLocationList().Find(loc => loc.ID == id);
			if (location == null)
			{
				Location = DefaultLocation;
			}

			// Intended to run once, because Dictionary.Add throws ArgumentException when a key is
			// already present and a second Initialize would hit the first key.
			InitializeImageMap();
		}

		/// <summary>
		/// 画像名の対応表を初期化します
		/// </summary>
		private static void InitializeImageMap()
		{
			// Keys are the feed file names left after MapImage strips the old base URL; values are
			// names requested from the newer icon base, and several keys share one value.
			imageMap.Add("100.gif", "01.gif");
			imageMap.Add("101.gif", "02.gif");
			imageMap.Add("102.gif", "03.gif");
			imageMap.Add("103.gif", "03.gif");
			imageMap.Add("104.gif", "04.gif");
			imageMap.Add("105.gif", "04.gif");
			imageMap.Add("106.gif", "04.gif");
			imageMap.Add("107.gif", "04.gif");
			imageMap.Add("108.gif", "03.gif");
			imageMap.Add("110.gif", "05.gif");
			imageMap.Add("111.gif", "05.gif");
			imageMap.Add("112.gif", "06.gif");
			imageMap.Add("113.gif", "06.gif");
			imageMap.Add("114.gif", "06.gif");
			imageMap.Add("115.gif", "07.gif");
			imageMap.Add("116.gif", "07.gif");
			imageMap.Add("117.gif", "07.gif");
			imageMap.Add("118.gif", "07.gif");
			imageMap.Add("119.gif", "06.gif");
			imageMap.Add("120.gif", "03.gif");
			imageMap.Add("121.gif", "19.gif");
			imageMap.Add("122.gif", "06.gif");
			imageMap.Add("123.gif", "03.gif");
			imageMap.Add("124.gif", "04.gif");
			imageMap.Add("125.gif", "06.gif");
			imageMap.Add("126.gif", "06.gif");
			imageMap.Add("127.gif", "06.gif");
			imageMap.Add("128.gif", "06.gif");
			imageMap.Add("129.gif", "06.gif");
			imageMap.Add("130.gif", "12.gif");
			imageMap.Add("131.gif", "12.gif");
			imageMap.Add("132.gif", "02.gif");
			imageMap.Add("140.gif", "03.gif");
			imageMap.Add("160.gif", "04.gif");
			imageMap.Add("170.gif", "04.gif");
			imageMap.Add("181.gif", "07.gif");
			imageMap.Add("200.gif", "08.gif");
			imageMap.Add("201.gif", "12.gif");
			imageMap.Add("202.gif", "10.gif");
			imageMap.Add("203.gif", "10.gif");
			imageMap.Add("204.gif", "11.gif");
			imageMap.Add("205.gif", "11.gif");
			imageMap.Add("206.gif", "11.gif");
			imageMap.Add("207.gif", "11.gif");
			imageMap.Add("208.gif", "10.gif");
			imageMap.Add("209.gif", "08.gif");
			imageMap.Add("210.gif", "12.gif");
			imageMap.Add("211.gif", "12.gif");
			imageMap.Add("212.gif", "13.gif");
			imageMap.Add("213.gif", "13.gif");
			imageMap.Add("214.gif", "13.gif");
			imageMap.Add("215.gif", "13.gif");
			imageMap.Add("216.gif", "14.gif");
			imageMap.Add("217.gif", "14.gif");
			imageMap.Add("218.gif", "14.gif");
			imageMap.Add("219.gif", "13.gif");
			imageMap.Add("220.gif", "10.gif");
			imageMap.Add("221.gif", "10.gif");
			imageMap.Add("222.gif", "13.gif");
			imageMap.Add("223.gif", "10.gif");
			imageMap.Add("224.gif", "13.gif");
			imageMap.Add("225.gif", "13.gif");
			imageMap.Add("226.gif", "13.gif");
			imageMap.Add("227.gif", "13.gif");
			imageMap.Add("228.gif", "14.gif");
			imageMap.Add("229.gif", "14.gif");
			imageMap.Add("230.gif", "14.gif");
			imageMap.Add("231.gif", "08.gif");
			imageMap.Add("240.gif", "10.gif");
			imageMap.Add("250.gif", "11.gif");
			imageMap.Add("260.gif", "11.gif");
			imageMap.Add("270.gif", "11.gif");
			imageMap.Add("281.gif", "14.gif");
			imageMap.Add("300.gif", "15.gif");
			imageMap.Add("301.gif", "16.gif");
			imageMap.Add("302.gif", "16.gif");
			imageMap.Add("303.gif", "18.gif");
			imageMap.Add("304.gif", "18.gif");
			imageMap.Add("306.gif", "15.gif");
			imageMap.Add("307.gif", "15.gif");
			imageMap.Add("308.gif", "15.gif");
			imageMap.Add("309.gif", "18.gif");
			imageMap.Add("311.gif", "19.gif");
			imageMap.Add("313.gif", "20.gif");
			imageMap.Add("314.gif", "21.gif");
			imageMap.Add("315.gif", "21.gif");
			imageMap.Add("316.gif", "27.gif");
			imageMap.Add("317.gif", "28.gif");
			imageMap.Add("320.gif", "19.gif");
			imageMap.Add("321.gif", "20.gif");
			imageMap.Add("322.gif", "26.gif");
			imageMap.Add("323.gif", "19.gif");
			imageMap.Add("324.gif", "19.gif");
			imageMap.Add("325.gif", "19.gif");
			imageMap.Add("326.gif", "21.gif");
			imageMap.Add("327.gif", "21.gif");
			imageMap.Add("328.gif", "15.gif");
			imageMap.Add("329.gif", "18.gif");
			imageMap.Add("340.gif", "18.gif");
			imageMap.Add("350.gif", "15.gif");
			imageMap.Add("361.gif", "27.gif");
			imageMap.Add("371.gif", "28.gif");
			imageMap.Add("400.gif", "23.gif");
			imageMap.Add("401.gif", "24.gif");
			imageMap.Add("402.gif", "23.gif");
			imageMap.Add("403.gif", "26.gif");
			imageMap.Add("405.gif", "15.gif");
			imageMap.Add("406.gif", "23.gif");
			imageMap.Add("407.gif", "23.gif");
			imageMap.Add("409.gif", "10.gif");
			imageMap.Add("411.gif", "27.gif");
			imageMap.Add("413.gif", "28.gif");
			imageMap.Add("414.gif", "29.gif");
			imageMap.Add("420.gif", "27.gif");
			imageMap.Add("421.gif", "28.gif");
			imageMap.Add("422.gif", "29.gif");
			imageMap.Add("423.gif", "29.gif");
			imageMap.Add("424.gif", "29.gif");
			imageMap.Add("425.gif", "23.gif");
			imageMap.Add("426.gif", "23.gif");
			imageMap.Add("427.gif", "23.gif");
			imageMap.Add("450.gif", "23.gif");
		}

		/// <summary>
		/// 設定できる地域の一覧を取得します
		/// </summary>
		/// <returns></returns>
		public static List<Location> GetLocationList()
		{
			// Builds a new list on every call, so callers may change it freely; Initialize takes
			// the first entry whose ID matches.
			List<Location> locs = new List<Location>();
			locs.Add(new Location(1, 1100, "北海道", "宗谷地方"));
			locs.Add(new Location(1, 1200, "北海道", "上川地方"));
			locs.Add(new Location(1, 1300, "北海道", "留萌地方"));
			locs.Add(new Location(1, 1400, "北海道", "石狩地方"));
			locs.Add(new Location(1, 1500, "北海道", "空知地方"));
			locs.Add(new Location(1, 1600, "北海道", "後志地方"));
			locs.Add(new Location(1, 1710, "北海道", "網走地方"));
			locs.Add(new Location(1, 1720, "北海道", "北見地方"));
			locs.Add(new Location(1, 1730, "北海道", "紋別地方"));
			locs.Add(new Location(1, 1800, "北海道", "根室地方"));
			locs.Add(new Location(1, 1900, "北海道", "釧路地方"));
			locs.Add(new Location(1, 2000, "北海道", "十勝地方"));
			locs.Add(new Location(1, 2100, "北海道", "胆振地方"));
			locs.Add(new Location(1, 2200, "北海道", "日高地方"));
			locs.Add(new Location(1, 2300, "北海道", "渡島地方"));
			locs.Add(new Location(1, 2400, "北海道", "檜山地方"));
			locs.Add(new Location(2, 3110, "青森県", "津軽"));
			locs.Add(new Location(2, 3120, "青森県", "下北"));
			locs.Add(new Location(2, 3130, "青森県", "三八上北"));
			locs.Add(new Location(3, 3310, "岩手県", "内陸"));
			locs.Add(new Location(3, 3320, "岩手県", "沿岸北部"));
			locs.Add(new Location(3, 3330, "岩手県", "沿岸南部"));
			locs.Add(new Location(4, 3410, "宮城県", "東部"));
			locs.Add(new Location(4, 3420, "宮城県", "西部"));
			locs.Add(new Location(5, 3210, "秋田県", "沿岸"));
			locs.Add(new Location(5, 3220, "秋田県", "内陸"));
			locs.Add(new Location(6, 3510, "山形県", "村山"));
			locs.Add(new Location(6, 3520, "山形県", "置賜"));
			locs.Add(new Location(6, 3530, "山形県", "庄内"));
			locs.Add(new Location(6, 3540, "山形県", "最上"));
			locs.Add(new Location(7, 3610, "福島県", "中通り"));
			locs.Add(new Location(7, 3620, "福島県", "浜通り"));
			locs.Add(new Location(7, 3630, "福島県", "会津"));
			locs.Add(new Location(13, 4410, "東京都", "東京地方"));
			locs.Add(new Location(13, 4420, "東京都", "伊豆諸島北部"));
			locs.Add(new Location(13, 4430, "東京都", "伊豆諸島南部"));
			locs.Add(new Location(13, 4440, "東京都", "小笠原諸島"));
			locs.Add(new Location(14, 4610, "神奈川県", "東部"));
			locs.Add(new Location(14, 4620, "神奈川県", "西部"));
			locs.Add(new Location(11, 4310, "埼玉県", "南部"));
			locs.Add(new Location(11, 4320, "埼玉県", "北部"));
			locs.Add(new Location(11, 4330, "埼玉県", "秩父地方"));
			locs.Add(new Location(12, 4510, "千葉県", "北西部"));
			locs.Add(new Location(12, 4520, "千葉県", "北東部"));
			locs.Add(new Location(12, 4530, "千葉県", "南部"));
			locs.Add(new Location(8, 4010, "茨城県", "北部"));
			locs.Add(new Location(8, 4020, "茨城県", "南部"));
			locs.Add(new Location(9, 4110, "栃木県", "南部"));
			locs.Add(new Location(9, 4120, "栃木県", "北部"));
			locs.Add(new Location(10, 4210, "群馬県", "南部"));
			locs.Add(new Location(10, 4220, "群馬県", "北部"));
			locs.Add(new Location(19, 4910, "山梨県", "中・西部"));
			locs.Add(new Location(19, 4920, "山梨県", "東部・富士五湖"));
			locs.Add(new Location(15, 5410, "新潟県", "下越"));
			locs.Add(new Location(15, 5420, "新潟県", "中越"));
			locs.Add(new Location(15, 5430, "新潟県", "上越"));
			locs.Add(new Location(15, 5440, "新潟県", "佐渡"));
			locs.Add(new Location(20, 4810, "長野県", "北部"));
			locs.Add(new Location(20, 4820, "長野県", "中部"));
			locs.Add(new Location(20, 4830, "長野県", "南部"));
			locs.Add(new Location(16, 5510, "富山県", "東部"));
			locs.Add(new Location(16, 5520, "富山県", "西部"));
			locs.Add(new Location(17, 5610, "石川県", "加賀"));
			locs.Add(new Location(17, 5620, "石川県", "能登"));
			locs.Add(new Location(18, 5710, "福井県", "嶺北"));
			locs.Add(new Location(18, 5720, "福井県", "嶺南"));
			locs.Add(new Location(23, 5110, "愛知県", "西部"));
			locs.Add(new Location(23, 5120, "愛知県", "東部"));
			locs.Add(new Location(21, 5210, "岐阜県", "美濃地方"));
			locs.Add(new Location(21, 5220, "岐阜県", "飛騨地方"));
			locs.Add(new Location(22, 5010, "静岡県", "中部"));
			locs.Add(new Location(22, 5020, "静岡県", "伊豆"));
			locs.Add(new Location(22, 5030, "静岡県", "東部"));
			locs.Add(new Location(22, 5040, "静岡県", "西部"));
			locs.Add(new Location(24, 5310, "三重県", "北中部"));
			locs.Add(new Location(24, 5320, "三重県", "南部"));
			locs.Add(new Location(27, 6200, "大阪府", "大阪府"));
			locs.Add(new Location(28, 6100, "京都府", "南部"));
			locs.Add(new Location(28, 6120, "京都府", "北部"));
			locs.Add(new Location(26, 6310, "兵庫県", "南部"));
			locs.Add(new Location(26, 6320, "兵庫県", "北部"));
			locs.Add(new Location(25, 6010, "滋賀県", "南部"));
			locs.Add(new Location(25, 6020, "滋賀県", "北部"));
			locs.Add(new Location(29, 6410, "奈良県", "北部"));
			locs.Add(new Location(29, 6420, "奈良県", "南部"));
			locs.Add(new Location(30, 6510, "和歌山県", "北部"));
			locs.Add(new Location(30, 6520, "和歌山県", "南部"));
			locs.Add(new Location(31, 6910, "鳥取県", "東部"));
			locs.Add(new Location(31, 6920, "鳥取県", "中・西部"));
			locs.Add(new Location(32, 6810, "島根県", "東部"));
			locs.Add(new Location(32, 6820, "島根県", "西部"));
			locs.Add(new Location(32, 6830, "島根県", "隠岐"));
			locs.Add(new Location(33, 6610, "岡山県", "南部"));
			locs.Add(new Location(33, 6620, "岡山県", "北部"));
			locs.Add(new Location(34, 6710, "広島県", "南部"));
			locs.Add(new Location(34, 6720, "広島県", "北部"));
			locs.Add(new Location(35, 8110, "山口県", "西部"));
			locs.Add(new Location(35, 8120, "山口県", "中部"));
			locs.Add(new Location(35, 8130, "山口県", "東部"));
			locs.Add(new Location(35, 8140, "山口県", "北部"));
			locs.Add(new Location(36, 7110, "徳島県", "北部"));
			locs.Add(new Location(36, 7120, "徳島県", "南部"));
			locs.Add(new Location(37, 7200, "香川県", "香川県"));
			locs.Add(new Location(38, 7310, "愛媛県", "中予"));
			locs.Add(new Location(38, 7320, "愛媛県", "東予"));
			locs.Add(new Location(38, 7330, "愛媛県", "南予"));
			locs.Add(new Location(39, 7410, "高知県", "中部"));
			locs.Add(new Location(39, 7420, "高知県", "東部"));
			locs.Add(new Location(39, 7430, "高知県", "西部"));
			locs.Add(new Location(40, 8210, "福岡県", "福岡地方"));
			locs.Add(new Location(40, 8220, "福岡県", "北九州地方"));
			locs.Add(new Location(40, 8230, "福岡県", "筑豊地方"));
			locs.Add(new Location(40, 8240, "福岡県", "筑後地方"));
			locs.Add(new Location(41, 8510, "佐賀県", "南部"));
			locs.Add(new Location(41, 8520, "佐賀県", "北部"));
			locs.Add(new Location(42, 8410, "長崎県", "南部"));
			locs.Add(new Location(42, 8420, "長崎県", "北部"));
			locs.Add(new Location(42, 8430, "長崎県", "壱岐・対馬"));
			locs.Add(new Location(42, 8440, "長崎県", "五島"));
			locs.Add(new Location(43, 8610, "熊本県", "熊本地方"));
			locs.Add(new Location(43, 8620, "熊本県", "阿蘇地方"));
			locs.Add(new Location(43, 8630, "熊本県", "天草・芦北地方"));
			locs.Add(new Location(43, 8640, "熊本県", "球磨地方"));
			locs.Add(new Location(44, 8310, "大分県", "中部"));
			locs.Add(new Location(44, 8320, "大分県", "北部"));
			locs.Add(new Location(44, 8330, "大分県", "西部"));
			locs.Add(new Location(44, 8340, "大分県", "南部"));
			locs.Add(new Location(45, 8710, "宮崎県", "南部平野部"));
			locs.Add(new Location(45, 8720, "宮崎県", "北部平野部"));
			locs.Add(new Location(45, 8730, "宮崎県", "南部山沿い"));
			locs.Add(new Location(45, 8740, "宮崎県", "北部山沿い"));
			locs.Add(new Location(46, 1000, "鹿児島県", "奄美地方"));
			locs.Add(new Location(46, 8810, "鹿児島県", "薩摩地方"));
			locs.Add(new Location(46, 8820, "鹿児島県", "大隅地方"));
			locs.Add(new Location(46, 8830, "鹿児島県", "種子島・屋久島地方"));
			locs.Add(new Location(47, 9110, "沖縄県", "本島中南部"));
			locs.Add(new Location(47, 9120, "沖縄県", "本島北部"));
			locs.Add(new Location(47, 9300, "沖縄県", "宮古島地方"));
			locs.Add(new Location(47, 9410, "沖縄県", "石垣島地方"));
			locs.Add(new Location(47, 9420, "沖縄県", "与那国島地方"));
			locs.Add(new Location(47, 9130, "沖縄県", "久米島"));
			locs.Add(new Location(47, 9200, "沖縄県", "大東島地方"));
			return locs;
		}

		/// <summary>
		/// 日付を入れてればキャッシュから、無ければインターネットから天気を取得します
		/// </summary>
		public static List<Weather> GetWeather()
		{
			// Both caches are honored; only GetWeather(true) bypasses them.
			return GetWeather(false);
		}

		/// <summary>
		/// 日付を入れてればキャッシュから、無ければインターネットから天気を取得します
		/// </summary>
		public static List<Weather> GetWeather(bool forceUpdate)
		{
			// キャッシュが有効か
			if (weatherCache != null && forceUpdate == false && weatherCache.Location == Location.ID)
			{
				// The snapshot is reused only for the same area, without forceUpdate, when younger
				// than cacheSpan and non-null. An empty list left by a failed download also passes
				// this check, so no new fetch is tried for 30 minutes.
				if (DateTime.Now.Subtract(weatherCache.LastUpdate) < cacheSpan && weatherCache.Weathers != null)
				{
					return weatherCache.Weathers;
				}
			}

			// キャッシュを探し、最近のものなら使用する
			string cachePath = String.Format(WeatherCachePath, Location.ID);
			// A file result is used only when it is non-null and non-empty, so an empty list saved
			// after a failure does not stop a fresh download, for example after a restart.
			List<Weather> weatherList = FileUtil.GetCache<List<Weather>>(cachePath, cacheSpan, forceUpdate);
			if (weatherList != null && weatherList.Count > 0)
			{
				weatherCache = new WeatherCache(Location.ID, DateTime.Now, weatherList);
				return weatherList;
			}

			// XMLをダウンロードして、パースする
			string url = String.Format(@"http://www.drk7.jp/weather/xml/{0:00}.xml?time=" + DateTime.Now.Ticks, Location.PrefID);
			// Starts empty so every failure path below still returns and caches a list, never
			// null.
			weatherList = new List<Weather>();

			try
			{
				XmlDocument doc = new XmlDocument();
				// Loads synchronously. The Ticks query makes each request URL unique, so a stored
				// copy is not served in place of fresh data, and {0:00} pads PrefID, so 1 gives
				// 01.xml. Any load error jumps to the outer catch and leaves the list empty.
				doc.Load(url);

				// An AreaName that matches no area gives an empty node list and so an empty
				// forecast, not an error.
				string key = @"/weatherforecast/pref/area[@id=""" + Location.AreaName + @"""]/info";
				XmlNodeList nodes = doc.SelectNodes(key);
				foreach (XmlNode node in nodes)
				{
					// A missing child element makes SelectSingleNode return null and InnerText
					// throw, and an unparsable date makes Parse throw; either case drops only this
					// day.
					try
					{
						// 日付
						DateTime date = DateTime.Parse(node.Attributes["date"].InnerText);

						// 説明
						String description = node.SelectSingleNode(@"weather").InnerText;

						// 画像
						string imgUrl = node.SelectSingleNode(@"img").InnerText;

						// 天気予報
						string high = node.SelectSingleNode(@"temperature/range[@centigrade=""max""]").InnerText + @"℃";
						// "℃" is appended without a check, so an empty range gives just "℃".
						string low = node.SelectSingleNode(@"temperature/range[@centigrade=""min""]").InnerText + @"℃";

						// 降水確率
						string rainfallProbability = GetRainfallProbability(node);

						// 画像
						string image = MapImage(imgUrl);
						if (!String.IsNullOrEmpty(image))
						{
							// The icon is fetched while parsing so it is already on disk for
							// GetImage; download errors are logged inside and do not drop the day.
							EnsureImageExist(image);
						}

						// Weatherを作成し、リストに追加する
						Weather weather = new Weather(date, description, high, low, rainfallProbability, image);
						// Days keep the order of the info nodes in the document.
						weatherList.Add(weather);
					}
					catch (Exception ex)
					{
						// Logged at debug level only; the remaining nodes are still parsed.
						Log.Debug("天気情報のパースに失敗しました。" + ex.Message);
					}
				}
			}
			catch (Exception ex)
			{
				// 失敗したら、あまり勢いよく再取得しないようにキャッシュを入れておく
				Log.Error("天気情報を取得できません。", ex);
			}

			// シリアライズ
			SerializeUtil.SerializeNoThrow<List<Weather>>(cachePath, weatherList);

			// キャッシュを保存する
			weatherCache = new WeatherCache(Location.ID, DateTime.Now, weatherList);

			// The same list instance is held by weatherCache and written to disk even when empty,
			// so a caller that changes the returned list also changes what later calls get from
			// memory.
			return weatherList;
		}

		/// <summary>
		/// ノードから降水確率を文字列で取得する
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		private static string GetRainfallProbability(XmlNode node)
		{
			// A missing period makes InnerText throw here, outside the try below, so the exception
			// reaches GetWeather's per-node catch and drops the whole day instead of giving "不明".
			string data0 = node.SelectSingleNode(@"rainfallchance/period[@hour=""00-06""]").InnerText;
			string data1 = node.SelectSingleNode(@"rainfallchance/period[@hour=""06-12""]").InnerText;
			string data2 = node.SelectSingleNode(@"rainfallchance/period[@hour=""12-18""]").InnerText;
			string data3 = node.SelectSingleNode(@"rainfallchance/period[@hour=""18-24""]").InnerText;

			// Non-numeric text such as "-" or an empty string makes int.Parse throw, and the
			// result becomes "不明".
			try
			{
				int i0 = int.Parse(data0);
				int i1 = int.Parse(data1);
				int i2 = int.Parse(data2);
				int i3 = int.Parse(data3);

				// Averages the four periods and rounds to the nearest ten: 10, 20, 30 and 50 give
				// 110/4 = 27.5, then 2.75, then 3, then "30%". Math.Round breaks ties to even, so
				// 0, 0, 10 and 10 give 0.5, which becomes "0%".
				int avg = ((int)(Math.Round((i0 + i1 + i2 + i3) / 4d / 10d, 0) * 10d));

				return avg.ToString() + "%";
			}
			catch
			{
				return "不明";
			}
		}

		private static string MapImage(string imgUrl)
		{
			// Replace removes the old base wherever it appears; a URL on any other base stays
			// whole, misses the map and falls through to the default.
			string image = imgUrl.Replace(ImageBaseUrlDrk7, "");
			if (imageMap.ContainsKey(image))
			{
				return imageMap[image];
			}

			// Default for names not in the map, which includes every name when Initialize has not
			// run.
			return "01.gif";
		}

		/// <summary>
		/// 天気予報ドットコムの画像を取得します
		/// </summary>
		public static Image GetImage(string filename)
		{
			// EnsureImageExist swallows download errors, so a missing icon only shows up when the
			// file is opened, and the catch then returns the placeholder.
			try
			{
				EnsureImageExist(filename);

				// ファイルを開く（gif, png）
				return ImageUtil.FromFile(Path.Combine(ImageCachePath, filename));
			}
			catch (Exception ex)
			{
				Log.Debug("画像を取得できません。ファイル名=" + filename + " 理由:" + ex.Message);
				// Resolved against the process's current directory and outside any try, so a
				// failure here goes to the caller.
				return ImageUtil.FromFile(@"icon\na.png");
			}
		}

		public static void EnsureImageExist(string filename)
		{
			// Icons are shared by file name across areas.
			string path = Path.Combine(ImageCachePath, filename);
			FileUtil.EnsureFolderExist(path);

			// An existing file is never downloaded again, so a damaged icon stays until it is
			// deleted by hand.
			if (File.Exists(path))
			{
				return;
			}

			// ダウンロードして保存する
			string url = ImageBaseUrlTenkiJp + filename;
			try
			{
				// The failure is logged and swallowed, so callers cannot tell whether the file now
				// exists; GetImage covers this with its fallback.
				HttpUtil.DownloadFile(url, path);
			}
			catch (Exception ex)
			{
				// 無視してOK
				Log.Error("ファイルをダウンロードできません。URL=" + url + " 理由:" + ex.Message);
			}
		}

		/// <summary>
		/// 最終更新日を取得する。天気が無い場合はDateTime.MinValue
		/// </summary>
		/// <returns></returns>
		public static DateTime GetLastUpdateDate()
		{
			// Reads the same per-area path that GetWeather writes, so switching area reports that
			// area's file.
			return FileUtil.GetLastUpdate(String.Format(WeatherCachePath, Location.ID));
		}

		/// <summary>
		/// Gooのページを開きます
		/// </summary>
		public static void BrowseGoo()
		{
			// The page name comes from Location.ID, the same ID used for the cache files.
			HttpUtil.Browse(string.Format(GooUrl, Location.ID));
		}

		#endregion
	}
}
