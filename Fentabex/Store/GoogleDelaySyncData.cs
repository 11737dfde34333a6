namespace Fentabex.Store
{
    /// <summary>
    /// 遅延同期データ
    /// </summary>
    public struct GoogleDelaySyncData
    {
        /// <summary>
        /// 同期するID
        /// </summary>
        public long ItemId{

            get;
            set;
        }

        /// <summary>
        /// 操作
        /// </summary>
        public DelaySyncType Operation
        {
            get;
            set;
        }

        /// <summary>
        /// GoogleId
        /// </summary>
        public string GoogleId
        {
            get;
            set;
        }

        /// <summary>
        /// 同期先カレンダー
        /// </summary>
        public string Calendar
        {
            get;
            set;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="itemId">アイテムID</param>
        /// <param name="operation">操作</param>
        /// <param name="googleId">GoogleId</param>
        /// <param name="calendar">カレンダー</param>
        public GoogleDelaySyncData(long itemId,DelaySyncType operation,string googleId, string calendar)
            : this()
        {
            ItemId=itemId;
            Operation = operation;
            GoogleId = googleId;
            Calendar = calendar;
        }
    }
}
