namespace Fentabex.Sync.Outlook {
  /// <summary>
  /// 重要度を規定する定数。
  /// </summary>
  public enum Importance : int {
    /// <summary>
    /// 高
    /// </summary>
    High = 0,
    /// <summary>
    /// 通常
    /// </summary>
    Normal = 1,
    /// <summary>
    /// 低
    /// </summary>
    Low = 2
  }
}
