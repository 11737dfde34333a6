namespace Common.Util
{
    /// <summary>
    /// Result of <see cref="DateUtil.CalcRokuyou"/>.
    /// </summary>
    public class RokuyouInfo
    {
        internal RokuyouInfo(string rokuyou)
        {
            this.Rokuyou = rokuyou;
        }

        /// <summary>
        /// Name of the rokuyou (大安, 赤口, 先勝, 友引, 先負 or 仏滅).
        /// </summary>
        public string Rokuyou { get; private set; }
    }
}
