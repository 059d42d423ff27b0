namespace Cloud.SalonFactory.Common.Types {
    /// <summary>
    /// 機能区分クラス
    /// </summary>
    public sealed class FuncKind : AbstractKindBase {
        /// <summary>
        /// メイン
        /// </summary>
        public const string MAIN = "MAIN";
        /// <summary>
        /// 予約
        /// </summary>
        public const string RESERVE = "RESV";
        /// <summary>
        /// 来店
        /// </summary>
        public const string COMING_SHOP = "COME";
        /// <summary>
        /// 伝票
        /// </summary>
        public const string SLIP = "SLIP";
        /// <summary>
        /// レジ
        /// </summary>
        public const string RECEIPT = "RECI";
        /// <summary>
        /// ポイント
        /// </summary>
        public const string POINT = "POIN";
        /// <summary>
        /// 権限
        /// </summary>
        public const string AUTHORIZE = "AUTH";
        /// <summary>
        /// ユーザ
        /// </summary>
        public const string USER = "USER";
        /// <summary>
        /// メニューマスタ
        /// </summary>
        public const string MENU = "MMNU";
        /// <summary>
        /// 商品マスタ
        /// </summary>
        public const string GOODS = "GMNU";
        /// <summary>
        /// メイン環境設定
        /// </summary>
        public const string MAIN_ENVIRONMENT = "MNEN";
        /// <summary>
        /// レジスタドロア
        /// </summary>
        public const string DRAWER = "CDRW";
        /// <summary>
        /// レジ閉局
        /// </summary>
        public const string REGISTER_PREPARE = "RGPR";
        /// <summary>
        /// レジ点検
        /// </summary>
        public const string REGISTER_CHECK = "RGCH";
        /// <summary>
        /// レジ環境設定
        /// </summary>
        public const string REGISTER_ENVIRONMENT = "RGEN";

        /// <summary>
        /// オプション機能
        /// </summary>
        public const string OPTION = "OPTN";
        /// <summary>
        /// 伝票日計
        /// </summary>
        public const string SLIP_DAILY_TOTAL = "SLDT";

        /// <summary>
        /// 指定なし
        /// </summary>
        public static FuncKind None { get { return new FuncKind(""); } }
        /// <summary>
        /// メイン
        /// </summary>
        public static FuncKind Main { get { return new FuncKind(MAIN); } }
        /// <summary>
        /// 予約
        /// </summary>
        public static FuncKind Reserve { get { return new FuncKind(RESERVE); } }
        /// <summary>
        /// 来店
        /// </summary>
        public static FuncKind ComingShop { get { return new FuncKind(COMING_SHOP); } }
        /// <summary>
        /// レジ
        /// </summary>
        public static FuncKind Receipt { get { return new FuncKind(RECEIPT); } }
        /// <summary>
        /// 伝票
        /// </summary>
        public static FuncKind Slip { get { return new FuncKind(SLIP); } }
        /// <summary>
        /// ポイント
        /// </summary>
        public static FuncKind Point { get { return new FuncKind(POINT); } }
        /// <summary>
        /// 権限
        /// </summary>
        public static FuncKind Authorize { get { return new FuncKind(AUTHORIZE); } }
        /// <summary>
        /// ユーザ
        /// </summary>
        public static FuncKind User { get { return new FuncKind(USER); } }
        /// <summary>
        /// メニューマスタ
        /// </summary>
        public static FuncKind Menu { get { return new FuncKind(MENU); } }
        /// <summary>
        /// 商品マスタ
        /// </summary>
        public static FuncKind Goods { get { return new FuncKind(GOODS); } }
        /// <summary>
        /// メイン環境設定
        /// </summary>
        public static FuncKind MainEnviroment { get { return new FuncKind(MAIN_ENVIRONMENT); } }
        /// <summary>
        /// レジスタドロア
        /// </summary>
        public static FuncKind Drawer { get { return new FuncKind(DRAWER); } }
        /// <summary>
        /// レジ閉局
        /// </summary>
        public static FuncKind RegisterPrepare { get { return new FuncKind(REGISTER_PREPARE); } }
        /// <summary>
        /// レジ点検
        /// </summary>
        public static FuncKind RegisterCheck { get { return new FuncKind(REGISTER_CHECK); } }
        /// <summary>
        /// レジ環境設定
        /// </summary>
        public static FuncKind RegisterEnvironment { get { return new FuncKind(REGISTER_ENVIRONMENT); } }
        /// <summary>
        /// オプション機能
        /// </summary>
        public static FuncKind Option { get { return new FuncKind(OPTION); } }
        /// <summary>
        /// 伝票日計
        /// </summary>
        public static FuncKind SlipDailyTotal { get { return new FuncKind(SLIP_DAILY_TOTAL); } }

        private FuncKind() { }
        private FuncKind(string kind) : base(kind) { }
        /// <summary>
        /// コピー
        /// </summary>
        /// <returns>機能区分</returns>
        public FuncKind Clone() {
            // The copy has the same code and nothing else.
            return new FuncKind(kind);
        }

        /// <summary>
        /// 区分マーク
        /// </summary>
        public string Mark {
            get {
                // Several functions share a mark: authority and user share "▽", both environment
                // settings share "◆", and register close and check share "◇".
                switch (kind) {
                    case MAIN:
                        return "＊";
                    case RESERVE:
                        return "○";
                    case COMING_SHOP:
                        return "⇒";
                    case SLIP:
                        return "◎";
                    case RECEIPT:
                        return "＄";
                    case POINT:
                        return "＝";
                    case AUTHORIZE:
                    case USER:
                        return "▽";
                    case MENU:
                        return "□";
                    case GOODS:
                        return "■";
                    case MAIN_ENVIRONMENT:
                    case REGISTER_ENVIRONMENT:
                        return "◆";
                    case DRAWER:
                        return "＃";
                    case REGISTER_PREPARE:
                    case REGISTER_CHECK:
                        return "◇";
                    case OPTION:
                        return "＋";
                    case SLIP_DAILY_TOTAL:
                        return "☆";
                    // None and any unlisted code get an empty mark with no warning, unlike the
                    // Name properties of the other kinds.
                    default:
                        return "";
                }
            }
        }
    }
}
