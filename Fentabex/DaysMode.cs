namespace Fentabex {
	/// <summary>
	/// 表示の日数を指定します。
	/// </summary>
	public enum DaysMode {
		/// <summary>短い日数です。</summary>
		Short,

		/// <summary>可変の日数です。</summary>
		Expanded
	}
}
