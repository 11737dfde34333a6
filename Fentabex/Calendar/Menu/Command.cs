namespace Fentabex.Calendar.Menu {
  /// <summary>
  /// Every member has an explicit integer value, so the number, not the name, identifies a command.
  /// Changing or reusing a number changes which command an existing stored or cast value maps to.
  /// The values currently run from 0 to 37 with no gaps, so a new member would take 38. Names
  /// follow a fixed pattern: a group prefix (基本, カレンダー, スケジューラー, 同期, 情報, 特殊, コンテキストメニューのみ), then
  /// SEP, then the command. Value 0 is a spacer, and 1 and 2 are the context-menu and title-button
  /// separators rather than actions.
  /// </summary>
  public enum Command : int {
    /// <summary>
    /// スペーサー
    /// </summary>
    スペーサー = 0,
    /// <summary>
    /// SEP-コンテキストメニューセパレーター
    /// </summary>
    特殊SEPコンテキストメニューセパレーター = 1,
    /// <summary>
    /// SEP-タイトルボタン配置セパレーター
    /// </summary>
    特殊SEPタイトルボタン配置セパレーター = 2,
    /// <summary>
    /// SEP-予定新規登録
    /// </summary>
    基本SEP予定新規登録 = 3,
    /// <summary>
    /// SEP-カレンダー表示
    /// </summary>
    基本SEPカレンダー表示 = 4,
    /// <summary>
    /// SEP-スケジューラー表示
    /// </summary>
    基本SEPスケジューラー表示 = 5,
    /// <summary>
    /// SEP-検索
    /// </summary>
    基本SEP検索 = 6,
    /// <summary>
    /// SEP-設定
    /// </summary>
    基本SEP設定 = 7,
    /// <summary>
    /// SEP-最小化と元に戻す
    /// </summary>
    基本SEP最小化と元に戻す = 8,
    /// <summary>
    /// SEP-自動最小化一時停止
    /// </summary>
    基本SEP自動最小化一時停止 = 9,
    /// <summary>
    /// SEP-終了
    /// </summary>
    基本SEP終了 = 10,
    /// <summary>
    /// カレンダーSEP-カレンダー表示方法設定
    /// </summary>
    カレンダーSEPカレンダー表示方法設定 = 11,
    /// <summary>
    /// カレンダーSEP-表示月数切替
    /// </summary>
    カレンダーSEP表示月数切替 = 12,
    /// <summary>
    /// カレンダーSEP-表示月数切替の基準位置
    /// </summary>
    カレンダーSEP表示月数切替の基準位置 = 13,
    /// <summary>
    /// カレンダーSEP-表示月数をマウスで指定
    /// </summary>
    カレンダーSEP表示月数をマウスで指定 = 14,
    /// <summary>
    /// カレンダーSEP-表示日を一覧から選択
    /// </summary>
    カレンダーSEP表示日を一覧から選択 = 15,
    /// <summary>
    /// カレンダーSEP-表示月変更
    /// </summary>
    カレンダーSEP表示月変更 = 16,
    /// <summary>
    /// カレンダーSEP-前年に移動
    /// </summary>
    カレンダーSEP前年に移動 = 17,
    /// <summary>
    /// カレンダーSEP-前月に移動
    /// </summary>
    カレンダーSEP前月に移動 = 18,
    /// <summary>
    /// カレンダーSEP-今月に移動
    /// </summary>
    カレンダーSEP今月に移動 = 19,
    /// <summary>
    /// カレンダーSEP-次月に移動
    /// </summary>
    カレンダーSEP次月に移動 = 20,
    /// <summary>
    /// カレンダーSEP-次年に移動
    /// </summary>
    カレンダーSEP次年に移動 = 21,
    /// <summary>
    /// カレンダーSEP-画面中央に移動
    /// </summary>
    カレンダーSEP画面中央に移動 = 22,
    /// <summary>
    /// コンテキストメニューのみ-選択中の日を休日に設定
    /// </summary>
    コンテキストメニューのみSEP選択中の日を休日に設定 = 23,
    /// <summary>
    /// スケジューラーSEP-スケジューラー表示方法
    /// </summary>
    スケジューラーSEPスケジューラー表示方法 = 24,
    /// <summary>
    /// スケジューラーSEP-1日だけ表示
    /// </summary>
    スケジューラーSEP1日だけ表示 = 25,
    /// <summary>
    /// スケジューラーSEP-選択範囲を表示
    /// </summary>
    スケジューラーSEP選択範囲を表示 = 26,
    /// <summary>
    /// スケジューラーSEP-月から金曜日表示
    /// </summary>
    スケジューラーSEP月から金曜日表示 = 27,
    /// <summary>
    /// スケジューラーSEP-1週間分表示
    /// </summary>
    スケジューラーSEP1週間分表示 = 28,
    /// <summary>
    /// スケジューラーSEP-1か月分表示
    /// </summary>
    スケジューラーSEP1か月分表示 = 29,
    /// <summary>
    /// 同期SEP-Googleカレンダー同期
    /// </summary>
    同期SEPGoogleカレンダー同期 = 30,
    /// <summary>
    /// 同期SEP-Googleカレンダー表示
    /// </summary>
    同期SEPGoogleカレンダー表示 = 31,
    /// <summary>
    /// 同期SEP-Outlook同期
    /// </summary>
    同期SEPOutlook同期 = 32,
    /// <summary>
    /// 同期SEP-すべて同期
    /// </summary>
    同期SEPすべて同期 = 33,
    /// <summary>
    /// 情報SEP-情報メニュー
    /// </summary>
    情報SEP情報メニュー = 34,
    /// <summary>
    /// 情報SEP-天気予報
    /// </summary>
    情報SEP天気予報 = 35,
    /// <summary>
    /// 情報SEP-この日何の日
    /// </summary>
    情報SEPこの日何の日 = 36,
    /// <summary>
    /// 情報SEP-テレビ番組表
    /// </summary>
    情報SEPテレビ番組表 = 37
  }
}
