namespace Fentabex.Util {
  /// <summary>
  /// 謝辞の種別を示す値を規定します。
  /// </summary>
  public enum SpecialThanksLevel {
    /// <summary>
    /// なし。
    /// </summary>
    None = 0,
    /// <summary>
    /// レベル1。
    /// </summary>
    Level1 = 1,
    /// <summary>
    /// レベル2。
    /// </summary>
    Level2 = 2,
    /// <summary>
    /// レベル3。
    /// </summary>
    Level3 = 3,
    /// <summary>
    /// レベル4。
    /// </summary>
    Level4 = 4,
    /// <summary>
    /// レベル5。
    /// </summary>
    Level5 = 5
  }
}
