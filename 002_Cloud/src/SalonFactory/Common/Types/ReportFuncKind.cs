namespace Cloud.SalonFactory.Common.Types {
    /// <summary>
    /// 日報メールの機能区分クラス（値は FuncKind と同じ）
    /// </summary>
    public sealed class ReportFuncKind : AbstractKindBase {
        /// <summary>指定なし</summary>
        public static ReportFuncKind None { get { return new ReportFuncKind(""); } }
        /// <summary>メイン</summary>
        public static ReportFuncKind Main { get { return new ReportFuncKind(FuncKind.MAIN); } }
        /// <summary>予約</summary>
        public static ReportFuncKind Reserve { get { return new ReportFuncKind(FuncKind.RESERVE); } }
        /// <summary>来店</summary>
        public static ReportFuncKind ComingShop { get { return new ReportFuncKind(FuncKind.COMING_SHOP); } }
        /// <summary>伝票</summary>
        public static ReportFuncKind Slip { get { return new ReportFuncKind(FuncKind.SLIP); } }
        /// <summary>レジ</summary>
        public static ReportFuncKind Receipt { get { return new ReportFuncKind(FuncKind.RECEIPT); } }
        /// <summary>ポイント</summary>
        public static ReportFuncKind Point { get { return new ReportFuncKind(FuncKind.POINT); } }
        /// <summary>メニューマスタ</summary>
        public static ReportFuncKind Menu { get { return new ReportFuncKind(FuncKind.MENU); } }
        /// <summary>レジスタドロア</summary>
        public static ReportFuncKind Drawer { get { return new ReportFuncKind(FuncKind.DRAWER); } }
        /// <summary>レジ閉局・点検の編集</summary>
        public static ReportFuncKind RegisterEdit { get { return new ReportFuncKind(FuncKind.REGISTER_PREPARE); } }
        /// <summary>レジ環境設定</summary>
        public static ReportFuncKind RegisterEnvironment { get { return new ReportFuncKind(FuncKind.REGISTER_ENVIRONMENT); } }
        /// <summary>ユーザ</summary>
        public static ReportFuncKind User { get { return new ReportFuncKind(FuncKind.USER); } }
        /// <summary>権限</summary>
        public static ReportFuncKind Authorize { get { return new ReportFuncKind(FuncKind.AUTHORIZE); } }
        /// <summary>メイン環境設定</summary>
        public static ReportFuncKind MainEnviroment { get { return new ReportFuncKind(FuncKind.MAIN_ENVIRONMENT); } }
        /// <summary>オプション機能</summary>
        public static ReportFuncKind Option { get { return new ReportFuncKind(FuncKind.OPTION); } }

        /// <summary>
        /// Both constructors are private, so values come only from the getters above, each a new
        /// instance; compare by Kind, not by reference.
        /// </summary>
        private ReportFuncKind() { }
        /// <summary>
        /// The codes are FuncKind's constants, so a code read here can be checked against FuncKind
        /// directly, and changing a FuncKind constant changes the code here too.
        /// </summary>
        private ReportFuncKind(string kind) : base(kind) { }

        /// <summary>
        /// コピー
        /// </summary>
        public ReportFuncKind Clone() {
            // ReportFuncOperationKind.Clone calls this to copy its function part, so it must
            // return a separate instance.
            return new ReportFuncKind(kind);
        }
    }
}
