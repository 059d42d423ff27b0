/*
 * Names each printable item of a slip, receipt or questionnaire layout by a three-character code,
 * with one factory property per code that builds a new instance on each read. Eleven items, Work,
 * Hobby, Motive, Marriage, Personality, Age and Free1 to Free5, correspond to common-name kinds.
 * GetKindFromCommonNameKind maps a common-name code to the item, GetCommonNameKind maps back, and
 * IsCommonNameKind tells whether that mapping exists. The three switches must list the same eleven
 * pairs, or round trips lose items. The codes are consts so they can serve as case labels.
 */
namespace Cloud.SalonFactory.Common.Types {
    using System;

    /// <summary>
    /// 帳票項目区分クラスです。
    /// </summary>
    public sealed class ReceiptContentsKind : AbstractKindBase {
        /// <summary>伝票日時</summary>
        public const string DATETIME = "SDA";
        /// <summary>伝票番号</summary>
        public const string SLIP_NUMBER = "SSN";
        /// <summary>伝票店舗名</summary>
        public const string SLIP_SHOP_NAME = "SNA";
        /// <summary>伝票店舗住所</summary>
        public const string SLIP_SHOP_ADDRESS = "SAR";
        /// <summary>伝票店舗電話番号</summary>
        public const string SLIP_SHOP_TEL = "STE";
        /// <summary>顧客名</summary>
        public const string CUSTOMER_NAME = "SCU";
        /// <summary>登録者名</summary>
        public const string REGISTER_EMPLOYEE = "SRE";
        /// <summary>担当者名</summary>
        public const string MAIN_EMPLOYEE = "SME";
        /// <summary>自由欄</summary>
        public const string SLIP_FREE = "SFR";
        /// <summary>伝票明細情報</summary>
        public const string SLIP_DETAIL = "SSM";
        /// <summary>QRコード</summary>
        public const string QR_CODE = "SQR";
        /// <summary>画像</summary>
        public const string IMAGE = "SPI";

        /// <summary>レシートの但し書き</summary>
        public const string PROVISO = "RPR";
        /// <summary>レシート店名</summary>
        public const string RECEIPT_SHOP_NAME = "RNA";
        /// <summary>レシート店舗住所</summary>
        public const string RECEIPT_SHOP_ADDRESS = "RAR";
        /// <summary>レシート店舗電話番号</summary>
        public const string RECEIPT_SHOP_TEL = "RTE";

        /// <summary>初回来店日</summary>
        public const string IN_DATE = "QID";
        /// <summary>紹介者</summary>
        public const string CHARGE_EMPLOYEE = "QEM";
        /// <summary>フリガナ</summary>
        public const string FURIGANA = "QHK";
        /// <summary>名前</summary>
        public const string NAME = "QNA";
        /// <summary>生年月日</summary>
        public const string BIRTH_DATE = "QBD";
        /// <summary>住所</summary>
        public const string ADDRESS = "QAR";
        /// <summary>電話番号</summary>
        public const string TEL = "QTE";
        /// <summary>携帯電話</summary>
        public const string MAIL = "QML";
        /// <summary>紹介者情報</summary>
        public const string INTRODUCER = "QIN";
        /// <summary>広告紹介情報</summary>
        public const string ADVERTISEMENT = "QAD";
        /// <summary>アンケート自由欄</summary>
        public const string QUESTIONNAIRE_FREE = "QFR";
        /// <summary>売上情報</summary>
        public const string SALES = "QSA";

        /// <summary>職業</summary>
        public const string WORK = "QWK";
        /// <summary>趣味</summary>
        public const string HOBBY = "QHO";
        /// <summary>来店動機</summary>
        public const string MOTIVE = "QMO";
        /// <summary>結婚</summary>
        public const string MARRIAGE = "QMA";
        /// <summary>性格</summary>
        public const string PERSONALITY = "QCR";
        /// <summary>年齢層</summary>
        public const string AGE = "QAG";
        /// <summary>フリー１</summary>
        public const string FREE1 = "QF1";
        /// <summary>フリー２</summary>
        public const string FREE2 = "QF2";
        /// <summary>フリー３</summary>
        public const string FREE3 = "QF3";
        /// <summary>フリー４</summary>
        public const string FREE4 = "QF4";
        /// <summary>フリー５</summary>
        public const string FREE5 = "QF5";

        /// <summary>伝票日時</summary>
        public static ReceiptContentsKind DateTime {
            get {
                // Like every factory property here, this builds a new instance per read, so two
                // reads are separate objects holding the same code.
                return new ReceiptContentsKind(DATETIME);
            }
        }

        /// <summary>伝票番号</summary>
        public static ReceiptContentsKind SlipNumber {
            get {
                // The slip items from here through Image have no common-name counterpart.
                return new ReceiptContentsKind(SLIP_NUMBER);
            }
        }

        /// <summary>伝票店舗名</summary>
        public static ReceiptContentsKind SlipShopName {
            get {
                return new ReceiptContentsKind(SLIP_SHOP_NAME);
            }
        }

        /// <summary>伝票店舗住所</summary>
        public static ReceiptContentsKind SlipShopAddress {
            get {
                return new ReceiptContentsKind(SLIP_SHOP_ADDRESS);
            }
        }

        /// <summary>伝票店舗電話番号</summary>
        public static ReceiptContentsKind SlipShopTel {
            get {
                return new ReceiptContentsKind(SLIP_SHOP_TEL);
            }
        }

        /// <summary>顧客名</summary>
        public static ReceiptContentsKind CustomerName {
            get {
                // Not a common-name item: IsCommonNameKind returns false for it and
                // GetCommonNameKind returns null.
                return new ReceiptContentsKind(CUSTOMER_NAME);
            }
        }

        /// <summary>登録者名</summary>
        public static ReceiptContentsKind RegisterEmployee {
            get {
                return new ReceiptContentsKind(REGISTER_EMPLOYEE);
            }
        }

        /// <summary>担当者名</summary>
        public static ReceiptContentsKind MainEmployee {
            get {
                return new ReceiptContentsKind(MAIN_EMPLOYEE);
            }
        }

        /// <summary>自由欄</summary>
        public static ReceiptContentsKind SlipFree {
            get {
                return new ReceiptContentsKind(SLIP_FREE);
            }
        }
 
        /// <summary>伝票明細情報</summary>
        public static ReceiptContentsKind SlipDetail {
            get {
                // SLIP_DETAIL also falls through all three mapping switches.
                return new ReceiptContentsKind(SLIP_DETAIL);
            }
        }

        /// <summary>QRコード</summary>
        public static ReceiptContentsKind QRCode {
            get {
                return new ReceiptContentsKind(QR_CODE);
            }
        }

        /// <summary>画像</summary>
        public static ReceiptContentsKind Image {
            get {
                return new ReceiptContentsKind(IMAGE);
            }
        }

        /// <summary>レシートの但し書き</summary>
        public static ReceiptContentsKind Proviso {
            get {
                // First of the receipt items; like the slip items above, it has no common-name
                // counterpart.
                return new ReceiptContentsKind(PROVISO);
            }
        }

        /// <summary>レシート店名</summary>
        public static ReceiptContentsKind ReceiptShopName {
            get {
                return new ReceiptContentsKind(RECEIPT_SHOP_NAME);
            }
        }

        /// <summary>レシート店舗住所</summary>
        public static ReceiptContentsKind ReceiptShopAddress {
            get {
                return new ReceiptContentsKind(RECEIPT_SHOP_ADDRESS);
            }
        }

        /// <summary>レシート店舗電話番号</summary>
        public static ReceiptContentsKind ReceiptShopTel {
            get {
                return new ReceiptContentsKind(RECEIPT_SHOP_TEL);
            }
        }

        /// <summary>初回来店日</summary>
        public static ReceiptContentsKind InDate {
            get {
                // The questionnaire items from here through Sales carry no common-name counterpart
                // either, so only the eleven from Work on take part in the mapping methods.
                return new ReceiptContentsKind(IN_DATE);
            }
        }

        /// <summary>紹介者</summary>
        public static ReceiptContentsKind ChargeEmployee {
            get {
                return new ReceiptContentsKind(CHARGE_EMPLOYEE);
            }
        }

        /// <summary>フリガナ</summary>
        public static ReceiptContentsKind Furigana {
            get {
                return new ReceiptContentsKind(FURIGANA);
            }
        }

        /// <summary>名前</summary>
        public static ReceiptContentsKind Name {
            get {
                // Returns the NAME item kind, not a label; unlike ActiveKind and RoundKind, this
                // class exposes no display-name property.
                return new ReceiptContentsKind(NAME);
            }
        }

        /// <summary>生年月日</summary>
        public static ReceiptContentsKind BirthDate {
            get {
                return new ReceiptContentsKind(BIRTH_DATE);
            }
        }

        /// <summary>住所</summary>
        public static ReceiptContentsKind Address {
            get {
                return new ReceiptContentsKind(ADDRESS);
            }
        }

        /// <summary>電話番号</summary>
        public static ReceiptContentsKind Tel {
            get {
                return new ReceiptContentsKind(TEL);
            }
        }

        /// <summary>携帯電話</summary>
        public static ReceiptContentsKind Mail {
            get {
                return new ReceiptContentsKind(MAIL);
            }
        }

        /// <summary>紹介者情報</summary>
        public static ReceiptContentsKind Introducer {
            get {
                return new ReceiptContentsKind(INTRODUCER);
            }
        }

        /// <summary>広告紹介情報</summary>
        public static ReceiptContentsKind Advertisement {
            get {
                return new ReceiptContentsKind(ADVERTISEMENT);
            }
        }

        /// <summary>アンケート自由欄</summary>
        public static ReceiptContentsKind QuestionnaireFree {
            get {
                return new ReceiptContentsKind(QUESTIONNAIRE_FREE);
            }
        }
        /// <summary>売上</summary>
        public static ReceiptContentsKind Sales {
            get {
                // Last item without a common-name counterpart; GetCommonNameKind returns null for
                // SALES.
                return new ReceiptContentsKind(SALES);
            }
        }

        /// <summary>職業</summary>
        public static ReceiptContentsKind Work {
            get {
                // GetKindFromCommonNameKind returns this for common-name code "WK", and
                // GetCommonNameKind turns WORK back into "WK".
                return new ReceiptContentsKind(WORK);
            }
        }

        /// <summary>趣味</summary>
        public static ReceiptContentsKind Hobby {
            get {
                // Paired with common-name code "HO" in both directions.
                return new ReceiptContentsKind(HOBBY);
            }
        }

        /// <summary>来店動機</summary>
        public static ReceiptContentsKind Motive {
            get {
                // Paired with common-name code "MO" in both directions.
                return new ReceiptContentsKind(MOTIVE);
            }
        }

        /// <summary>結婚</summary>
        public static ReceiptContentsKind Marriage {
            get {
                // Paired with common-name code "MA" in both directions.
                return new ReceiptContentsKind(MARRIAGE);
            }
        }

        /// <summary>性格</summary>
        public static ReceiptContentsKind Personality {
            get {
                // Paired with common-name code "PS" in both directions.
                return new ReceiptContentsKind(PERSONALITY);
            }
        }

        /// <summary>年齢層</summary>
        public static ReceiptContentsKind Age {
            get {
                // Example round trip: Age holds QAG, GetCommonNameKind on it gives
                // CommonNameKind("AG"), and passing that to GetKindFromCommonNameKind gives a new
                // Age again.
                return new ReceiptContentsKind(AGE);
            }
        }

        /// <summary>フリー１</summary>
        public static ReceiptContentsKind Free1 {
            get {
                // Paired with common-name code "F1"; Free2 to Free5 follow the same digit pattern
                // with "F2" to "F5".
                return new ReceiptContentsKind(FREE1);
            }
        }

        /// <summary>フリー２</summary>
        public static ReceiptContentsKind Free2 {
            get {
                return new ReceiptContentsKind(FREE2);
            }
        }

        /// <summary>フリー３</summary>
        public static ReceiptContentsKind Free3 {
            get {
                return new ReceiptContentsKind(FREE3);
            }
        }

        /// <summary>フリー４</summary>
        public static ReceiptContentsKind Free4 {
            get {
                return new ReceiptContentsKind(FREE4);
            }
        }

        /// <summary>フリー５</summary>
        public static ReceiptContentsKind Free5 {
            get {
                // Last of the eleven mapped items; a new mapped item needs cases in all three
                // switches below.
                return new ReceiptContentsKind(FREE5);
            }
        }

        /// <summary>
        /// The only constructor that sets a code; every factory property and Clone go through it.
        /// </summary>
        private ReceiptContentsKind(string kind) : base(kind) {
        }

        private ReceiptContentsKind() {
        }

        #region Public Methods ----------
        /// <summary>
        /// インスタンスを複製して返します。
        /// </summary>
        /// <returns>複製された帳票項目区分</returns>
        public ReceiptContentsKind Clone() {
            // Copies only the code, so the clone has the same Kind but is a distinct object.
            return new ReceiptContentsKind(this.kind);
        }

        /// <summary>
        /// 共通名称区分を表す、帳票項目区分を取得します。
        /// </summary>
        public static ReceiptContentsKind GetKindFromCommonNameKind(CommonNameKind kind) {
            // Only the eleven listed common-name codes map; any other code, including a null Kind,
            // matches no case and yields null, so callers must check the result. A null argument
            // throws when Kind is read.
            switch (kind.Kind) {
            case "AG":
                // Each case returns a new instance through the factory property, never a shared
                // one.
                return ReceiptContentsKind.Age;
            case "WK":
                return ReceiptContentsKind.Work;
            case "MA":
                return ReceiptContentsKind.Marriage;
            case "HO":
                return ReceiptContentsKind.Hobby;
            case "MO":
                return ReceiptContentsKind.Motive;
            case "PS":
                return ReceiptContentsKind.Personality;
            case "F1":
                return ReceiptContentsKind.Free1;
            case "F2":
                return ReceiptContentsKind.Free2;
            case "F3":
                return ReceiptContentsKind.Free3;
            case "F4":
                return ReceiptContentsKind.Free4;
            case "F5":
                return ReceiptContentsKind.Free5;
            }
            return null;
        }

        /// <summary>
        /// 帳票項目区分を表す、共通名称区分を取得します。
        /// </summary>
        public CommonNameKind GetCommonNameKind() {
            // Inverse of GetCommonNameKind's partner with the same eleven pairs; items outside
            // them, such as DATETIME, return null rather than a default common-name kind.
            switch (this.Kind) {
            case ReceiptContentsKind.AGE:
                // Builds a new CommonNameKind from a literal code, which must match the case label
                // in GetKindFromCommonNameKind for the round trip to hold.
                return new CommonNameKind("AG");
            case ReceiptContentsKind.WORK:
                return new CommonNameKind("WK");
            case ReceiptContentsKind.MARRIAGE:
                return new CommonNameKind("MA");
            case ReceiptContentsKind.HOBBY:
                return new CommonNameKind("HO");
            case ReceiptContentsKind.MOTIVE:
                return new CommonNameKind("MO");
            case ReceiptContentsKind.PERSONALITY:
                return new CommonNameKind("PS");
            case ReceiptContentsKind.FREE1:
                return new CommonNameKind("F1");
            case ReceiptContentsKind.FREE2:
                return new CommonNameKind("F2");
            case ReceiptContentsKind.FREE3:
                return new CommonNameKind("F3");
            case ReceiptContentsKind.FREE4:
                return new CommonNameKind("F4");
            case ReceiptContentsKind.FREE5:
                return new CommonNameKind("F5");
            }
            return null;
        }

        /// <summary>
        /// 帳票項目区分が、共通名称区分を表す場合はTrue。
        ///                  それ以外の場合はFalseを返します。
        /// </summary>
        public bool IsCommonNameKind() {
            // Answers whether GetCommonNameKind would return non-null without allocating; it must
            // list exactly the same eleven codes.
            switch (this.Kind) {
            case ReceiptContentsKind.AGE:
            case ReceiptContentsKind.WORK:
            case ReceiptContentsKind.MARRIAGE:
            case ReceiptContentsKind.HOBBY:
            case ReceiptContentsKind.MOTIVE:
            case ReceiptContentsKind.PERSONALITY:
            case ReceiptContentsKind.FREE1:
            case ReceiptContentsKind.FREE2:
            case ReceiptContentsKind.FREE3:
            case ReceiptContentsKind.FREE4:
            case ReceiptContentsKind.FREE5:
                return true;
            }
            // Every slip, receipt and other questionnaire item ends here.
            return false;
        }
        #endregion
    }
}
