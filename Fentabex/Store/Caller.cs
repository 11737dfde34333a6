namespace Fentabex.Store {
	/// <summary>
	/// アプリケーションの予定変更呼び出し元を指定します。
	/// </summary>
	public enum Caller {
		/// <summary>予定の変更が Chornus により呼び出された。</summary>
		Chornus,

		/// <summary>予定の変更が Google カレンダー同期により呼び出された。</summary>
		GoogleSync,

		/// <summary>予定の変更が Outlook カレンダー同期により呼び出された。</summary>
		OutlookSync
	}
}
