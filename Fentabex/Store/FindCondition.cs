using System;


namespace Fentabex.Store {
	/// <summary>
	/// 予定の検索方法を指定します。
	/// </summary>
	public struct FindCondition {
		/// <summary>
		/// 検索する単語。
		/// </summary>
		public string FindWord;

		/// <summary>
		/// 検索対象。
		/// </summary>
		public FindTarget FindTarget;

		/// <summary>
		/// 検索の開始日時。
		/// </summary>
		public DateTime FindStart;

		/// <summary>
		/// 検索の終了日時。
		/// </summary>
		public DateTime FindEnd;

		/// <summary>
		/// オプション引数 SortKey、SortAscending によって制御されるソートの対象となる基準。指定しない場合はソートされない。
		/// </summary>
		public string SortKey;

		/// <summary>
		/// 昇順でソートする場合は true、降順の場合は false。
		/// </summary>
		public bool SortAscending;

		/// <summary>
		/// 表示するカテゴリーの ID。すべて表示する場合は null。
		/// </summary>
		public int? CategoryID;

		/// <summary>
		/// 冒頭がアラーム予定の項目のみ表示する場合は true。
		/// </summary>
		public bool? Alarm;

		/// <summary>
		/// 1日を通したアイテムのみ表示する場合は true。
		/// </summary>
		public bool? IsAllday;

		/// <summary>
		/// 表示する最大件数。
		/// </summary>
		public int MaxCount;
	}
}
