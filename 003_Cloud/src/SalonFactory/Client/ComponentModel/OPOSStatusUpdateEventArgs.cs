namespace Cloud.SalonFactory.Client.ComponentModel
{
    /// <summary>
    /// レシートプリンタイベントのイベント引数
    /// </summary>
    public sealed class OPOSStatusUpdateEventArgs
    {
        /// <summary>
        /// ステータスコード
        /// </summary>
        private int statusCode;

        /// <summary>
        /// ステータスコードを取得、設定します
        /// </summary>
        public int StatusCode
        {
            // Status and result codes are passed through as raw integers from the device layer;
            // this class gives them no meaning.
            get { return this.statusCode; }
            set { this.statusCode = value; }
        }

        /// <summary>
        /// メッセージを取得、設定します
        /// </summary>
        public string Message
        {
            get { return this.message; }
            // Starts as an empty string, so a handler reading it without a set value gets "" and
            // not null.
            set { this.message = value; }
        }

        /// <summary>
        /// メッセージ
        /// </summary>
        private string message = "";

        /// <summary>
        /// リザルトコード
        /// </summary>
        private int resultCode;

        /// <summary>
        /// リザルトコードを取得、設定します
        /// </summary>
        public int ResultCode
        {
            get { return this.resultCode; }
            set { this.resultCode = value; }
        }

        /// <summary>
        /// 拡張リザルトコード
        /// </summary>
        private int resultCodeExtended;

        /// <summary>
        /// 拡張リザルトコードを取得、設定します
        /// </summary>
        public int ResultCodeExtended
        {
            get { return this.resultCodeExtended; }
            set { this.resultCodeExtended = value; }
        }

        /// <summary>
        /// デバイスタイプ
        /// </summary>
        private DeviceType deviceType;

        /// <summary>
        /// デバイスタイプを取得、設定します
        /// </summary>
        public DeviceType DeviceType
        {
            get { return this.deviceType; }
            set { this.deviceType = value; }
        }

        /// <summary>
        /// キャッシュドロアの引き出し処理を行う
        /// </summary>
        private bool insertDrawerHistory = true;

        /// <summary>
        /// キャッシュドロアの引き出し処理を行うプロパティ
        /// このフラグを立てるとキャッシュドロアの引き出し処理が実行される。
        /// </summary>
        public bool InsertDrawerHistory
        {
            // Defaults to true, so the drawer-history step runs unless a handler clears the flag;
            // the comment ties this flag to cash-drawer opening events.
            get { return this.insertDrawerHistory; }
            set { this.insertDrawerHistory = value; }
        }
    }
}
