namespace Fentabex {
	/// <summary>
	/// カレンダーの予定同期の遅延方法を指定します。
	/// </summary>
	public enum DelaySyncType {
		/// <summary>遅延はありません。</summary>
		None,

		/// <summary>予定の追加があった場合に遅延が発生します。</summary>
		Add,

		/// <summary>予定の更新があった場合に遅延が発生します。</summary>
		Update,

		/// <summary>予定の削除があった場合に遅延が発生します。</summary>
		Delete
	}
}
