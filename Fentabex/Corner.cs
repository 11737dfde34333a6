namespace Fentabex {
	/// <summary>
	/// 四隅の指定オプションを指定します。
	/// </summary>
	public enum Corner {
		/// <summary>どこにも属さない。</summary>
		None,

		/// <summary>左上。</summary>
		TopLeft,

		/// <summary>右上。</summary>
		TopRight,

		/// <summary>左下。</summary>
		BottomLeft,

		/// <summary>右下。</summary>
		BottomRight
	}
}
