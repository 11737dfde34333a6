namespace Fentabex {
	/// <summary>
	/// 表示項目数のマーカー表示方法を指定します。
	/// </summary>
	public enum ItemCountDisplayType {
		/// <summary>表示項目数のマーカーを表示しない。</summary>
		None,

		/// <summary>既に定義されている規定の形で表示項目数のマーカーを表示する。</summary>
		Default,

		/// <summary>表示項目数のマーカーを ・ の記号で表示する。</summary>
		Dot,

		/// <summary>表示項目数のマーカーを ▲ の記号で表示する。</summary>
		Triangle,

		/// <summary>表示項目数のマーカーを ● の記号で表示する。</summary>
		Circle,

		/// <summary>表示項目数のマーカーを アラビア数字で表示する。</summary>
		Number
	}
}
