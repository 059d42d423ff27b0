namespace Cloud.SalonFactory.Client.Net
{
    /// <summary>
    /// 通信状態
    /// </summary>
    public enum CommunicationStatus
    {
        /// <summary>通信終了</summary>
        Close = 0,
        /// <summary>サーバー接続</summary>
        Connect = 1,
        /// <summary>データ送信</summary>
        Send = 2,
        /// <summary>データ受信</summary>
        Receive = 3,
        /// <summary>Close の別名（画面側の呼び名）</summary>
        None = Close,
        /// <summary>Connect の別名</summary>
        Connected = Connect,
        /// <summary>Send の別名</summary>
        Sending = Send,
        /// <summary>Receive の別名</summary>
        Receiveing = Receive,
    }
}
