using System;

namespace Fentabex {
	/// <summary>
	/// ウィンドウの端（角と辺）を指定します。
	/// </summary>
	[Flags()]
	public enum Corners {
		/// <summary>なし。</summary>
		None = 0,

		/// <summary>左上角。</summary>
		NorthWest = 2,

		/// <summary>右上角。</summary>
		NorthEast = 4,

		/// <summary>右下角。</summary>
		SouthEast = 8,

		/// <summary>左下角。</summary>
		SouthWest = 16,

		/// <summary>上辺。</summary>
		North = NorthWest | NorthEast,

		/// <summary>下辺。</summary>
		South = SouthEast | SouthWest,

		/// <summary>右辺。</summary>
		East = NorthEast | SouthEast,

		/// <summary>左辺。</summary>
		West = NorthWest | SouthWest,

		/// <summary>すべての辺と角。（辺と角の定義による。）</summary>
		All = NorthWest | NorthEast | SouthEast | SouthWest
	}
}
