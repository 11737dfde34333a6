namespace Fentabex {
	/// <summary>
	/// 繰り返し設定が存在する場合に処理対象とする項目を指定します。
	/// </summary>
	public enum OperateIterationType {
		/// <summary>処理を中断する。</summary>
		Cancel,

		/// <summary>この予定のみを処理対象とする。</summary>
		One,

		/// <summary>この予定以降を処理対象とする。</summary>
		After,

		/// <summary>すべての予定を処理対象とする。</summary>
		All
	}
}
