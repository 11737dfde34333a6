namespace Fentabex {
	/// <summary>
	/// スケジュール ページ コントロールの状態を指定します。
	/// </summary>
	public enum ScheduleState {
		/// <summary>特に動作中ではない。</summary>
		Idle,

		/// <summary>ドラッグによって日時を選択しているところ。</summary>
		DraggingTimeSelection,

		/// <summary>ドラッグによって予定の移動や更新をしているところ。</summary>
		DraggingItem,

		/// <summary>予定のインライン編集をしているところ。</summary>
		EditingItemText,

		/// <summary>ドラッグによって予定の長さを変更しているところ。</summary>
		ResizingItem
	}
}
