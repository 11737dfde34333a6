namespace Fentabex {
	/// <summary>
	/// カレンダーのタイトル行の表示方法の指定方法を指定します。
	/// </summary>
	public enum TitleBarShowType {
		/// <summary>常に表示する。</summary>
		Always,

		/// <summary>表示を隠す。</summary>
		Hiden,

		/// <summary>アラーム予定がある場合に表示する。</summary>
		OnTime
	}
}
