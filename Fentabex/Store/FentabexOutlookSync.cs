using System;

namespace Fentabex.Store
{
    /// <summary>
    /// Fentabex側のOutlookに関する同期情報
    /// </summary>
    public struct FentabexOutlookSync
    {
        /// <summary>
        /// ID
        /// </summary>
        public long Id
        {
            get;
            set;
        }

        /// <summary>
        /// 繰り返しID
        /// </summary>
        public long IterationId
        {
            get;
            set;
        }

        /// <summary>
        /// OutlookId
        /// </summary>
        public string OutlookId
        {
            get;
            set;
        }

        /// <summary>
        /// 最終更新日時
        /// </summary>
        public DateTime Updated
        {
            get;
            set;
        }
    }
}
