namespace Fentabex {
	/// <summary>
	/// スケジュール ページ コントロールの時間単位を指定します。
	/// </summary>
	public enum TimeScale {
		/// <summary>1時間単位です。</summary>
		SixtyMinutes = 60,

		/// <summary>30分単位です。</summary>
		ThirtyMinutes = 30,

		/// <summary>15分単位です。</summary>
		FifteenMinutes = 15,

		/// <summary>10分単位です。</summary>
		TenMinutes = 10,

		/// <summary>6分単位です。</summary>
		SixMinutes = 6,

		/// <summary>5分単位です。</summary>
		FiveMinutes = 5
	}
}
