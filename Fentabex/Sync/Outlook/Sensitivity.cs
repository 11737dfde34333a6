namespace Fentabex.Sync.Outlook {
  /// <summary>
  /// 機密の状態
  /// </summary>
  public enum Sensitivity : int {
    /// <summary>
    /// 機密
    /// </summary>
    Confidential = 0,
    /// <summary>
    /// 通常
    /// </summary>
    Normal = 1,
    /// <summary>
    /// 個人
    /// </summary>
    Personal = 2,
    /// <summary>
    /// プライベート
    /// </summary>
    Private = 3
  }
}
