/*
 * Holds one day of forecast; every value but Date is display text that already carries its unit,
 * e.g. "25℃" or "30%". WeatherAPI builds these from the forecast XML and saves lists of them to a
 * per-area cache file, so renaming a property changes the layout of that file.
 */
using System;

namespace Common.WebService.Weather
{
	[Serializable]
	public class Weather
	{
		#region プロパティ

		/// <summary>
		/// 予報日付
		/// </summary>
		public DateTime Date { get; set; }

		/// <summary>
		/// 天気
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// 最高気温
		/// </summary>
		public string HighestTemperature { get; set; }

		/// <summary>
		/// 最低気温
		/// </summary>
		public string LowestTemperature { get; set; }

		/// <summary>
		/// 降水確率
		/// </summary>
		public string RainfallProbability { get; set; }

		/// <summary>
		/// 画像ファイル名(goo.gif, ten_s.gif)
		/// </summary>
		public string Image { get; set; }
		#endregion

		#region コンストラクタ
		public Weather()
		{
		}

		public Weather(DateTime date, string desc, string high, string low, string rainfallProbability, string image)
		{
			this.Date = date;
			this.Description = desc;
			this.HighestTemperature = high;
			this.LowestTemperature = low;
			this.RainfallProbability = rainfallProbability;
			this.Image = image;
		}
		#endregion

		public override string ToString()
		{
			// Gives text such as "晴れ 25℃/15℃ 降水確率30%", because the temperature and percent
			// suffixes are already stored in the values.
			return $"{Description} {HighestTemperature}/{LowestTemperature} 降水確率{RainfallProbability}";
		}
	}
}
