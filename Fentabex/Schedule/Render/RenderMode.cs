namespace Fentabex.Schedule.Render {
	/// <summary>
	/// 予定項目の表示方式を指定します。
	/// </summary>
	public enum RenderMode {
		/// <summary>グラデーション表示。</summary>
		Gradation,

		/// <summary>ガラス風表示。</summary>
		Glass,

		/// <summary>タイル風表示。</summary>
		Tile,

		/// <summary>枠表示。</summary>
		Frame,

		/// <summary>シンプル表示。</summary>
		Simple
	}
}
