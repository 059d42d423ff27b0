namespace Cloud.SalonFactory.Common.Types {
    /// <summary>
    /// 操作区分クラス（機能利用履歴・日報メールで使用）
    /// </summary>
    public sealed class OperationKind : AbstractKindBase {
        /// <summary>登録</summary>
        public const string INSERT = "001";
        /// <summary>変更</summary>
        public const string UPDATE = "002";
        /// <summary>削除</summary>
        public const string DELETE = "003";
        /// <summary>キャンセル</summary>
        public const string CANCELL = "004";
        /// <summary>キャンセル戻し</summary>
        public const string RETURN = "005";
        /// <summary>印刷</summary>
        public const string PRINT = "006";
        /// <summary>起動</summary>
        public const string START = "008";
        /// <summary>終了</summary>
        public const string END = "009";

        /// <summary>指定なし</summary>
        public static OperationKind None { get { return new OperationKind(""); } }
        /// <summary>登録</summary>
        public static OperationKind Insert { get { return new OperationKind(INSERT); } }
        /// <summary>変更</summary>
        public static OperationKind Update { get { return new OperationKind(UPDATE); } }
        /// <summary>削除</summary>
        public static OperationKind Delete { get { return new OperationKind(DELETE); } }
        /// <summary>キャンセル</summary>
        public static OperationKind Cancell { get { return new OperationKind(CANCELL); } }
        /// <summary>キャンセル戻し</summary>
        public static OperationKind Return { get { return new OperationKind(RETURN); } }
        /// <summary>印刷</summary>
        public static OperationKind Print { get { return new OperationKind(PRINT); } }
        /// <summary>起動</summary>
        public static OperationKind Start { get { return new OperationKind(START); } }
        /// <summary>終了</summary>
        public static OperationKind End { get { return new OperationKind(END); } }

        private OperationKind() { }
        /// <summary>
        /// Private, so instances come only from the static properties, each of which returns a new
        /// object. None passes the empty code explicitly rather than using the parameterless
        /// constructor.
        /// </summary>
        private OperationKind(string kind) : base(kind) { }

        /// <summary>
        /// コピー
        /// </summary>
        public OperationKind Clone() {
            // Copies the code as it stands, keeping the three-digit zero-padded form of the
            // constants, so the copy compares equal by code.
            return new OperationKind(kind);
        }
    }
}
