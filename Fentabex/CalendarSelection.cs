namespace Fentabex {
	/// <summary>
	/// 予定を複数指定するときの方法を指定します。
	/// </summary>
	public enum CalendarSelection {
		/// <summary>手動で選択したすべてを対象にする。</summary>
		Manual,

		/// <summary>一日単位で対象にする。</summary>
		Day,

		/// <summary>土日を除いた1週間を単位で対象にする。</summary>
		WorkWeek,

		/// <summary>1週間を単位で対象にする。</summary>
		Week,

		/// <summary>1か月を単位で対象にする。</summary>
		Month,
		/// <summary>選択範囲を変えない。</summary>
		Test
	}
}
