namespace Fentabex.Store {
	/// <summary>
	/// 予定の検索対象を指定します。
	/// </summary>
	public enum FindTarget {
		/// <summary>件名のみを検索する。</summary>
		TitleOnly,

		/// <summary>本文のみを検索する。</summary>
		MemoOnly,

		/// <summary>件名と本文を検索する。</summary>
		TitleAndMemo
	}
}
