/*
 * Holds a cash amount as a total plus a count for each yen denomination from 10,000 down to 1, a
 * note subtotal, a remark and an InputMoneyKind, with static helpers that format amounts for
 * display. All values are plain decimals set by callers; nothing here derives Total or NoteMoney
 * from the counts, so callers keep them consistent. Clone makes a new Money and fills it through
 * Copy, which writes every field into a target instance and returns it. GetMoneyText and
 * GetCurrencyFormat build "count 枚＝ amount" strings using a whole-number currency format with a
 * backslash symbol.
 */
using System.Globalization;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// 金額情報クラス
    /// </summary>
    public sealed class Money
    {
        #region コンストラクタ

        /// <summary>
        /// The parameterless form chains to the kind constructor with InputMoneyKind.None, so both
        /// constructors share one set of defaults.
        /// </summary>
        public Money() : this(InputMoneyKind.None)
        {
        }

        /// <summary>
        /// Sets every amount to zero and the remark to empty; fiveNumber has no assignment here and
        /// keeps the decimal default, which is also zero.
        /// </summary>
        public Money(InputMoneyKind kind)
        {
            this.total = 0;
            this.tenThousandNumber = 0;
            this.fiveThousandNumber = 0;
            this.twoThousandNumber = 0;
            this.thousandNumber = 0;
            this.fiveHundredNumber = 0;
            this.hundredNumber = 0;
            this.fiftyNumber = 0;
            this.tenNumber = 0;
            this.oneNumber = 0;
            this.noteMoney = 0;
            this.remark = "";
            // The kind is stored as given; Copy later calls Clone on it.
            inputMoneyKind = kind;
        }

        #endregion

        #region 合計金額プロパティ

        /// <summary>
        /// Total is stored on its own and is not recalculated when a denomination count changes.
        /// </summary>
        private decimal total;

        /// <summary>
        /// 合計金額を取得または設定します
        /// </summary>
        public decimal Total
        {
            get { return this.total; }
            set { this.total = value; }
        }

        #endregion

        #region 1万円数プロパティ

        /// <summary>
        /// Counts are decimals rather than integers, so they multiply directly with decimal amounts
        /// in GetMoneyText.
        /// </summary>
        private decimal tenThousandNumber;

        /// <summary>
        /// 1万円数を取得または設定します
        /// </summary>
        public decimal TenThousandNumber
        {
            get { return this.tenThousandNumber; }
            set { this.tenThousandNumber = value; }
        }

        #endregion

        #region 5千円数プロパティ

        private decimal fiveThousandNumber;

        /// <summary>
        /// 5千円数を取得または設定します
        /// </summary>
        public decimal FiveThousandNumber
        {
            get { return this.fiveThousandNumber; }
            set { this.fiveThousandNumber = value; }
        }

        #endregion

        #region 2千円数プロパティ

        private decimal twoThousandNumber;

        /// <summary>
        /// 2千円数を取得または設定します
        /// </summary>
        public decimal TwoThousandNumber
        {
            get { return this.twoThousandNumber; }
            set { this.twoThousandNumber = value; }
        }

        #endregion

        #region 千円数プロパティ

        private decimal thousandNumber;

        /// <summary>
        /// 千円数を取得または設定します
        /// </summary>
        public decimal ThousandNumber
        {
            get { return this.thousandNumber; }
            set { this.thousandNumber = value; }
        }

        #endregion

        #region 5百円数プロパティ

        private decimal fiveHundredNumber;

        /// <summary>
        /// 5百円数を取得または設定します
        /// </summary>
        public decimal FiveHundredNumber
        {
            get { return this.fiveHundredNumber; }
            set { this.fiveHundredNumber = value; }
        }

        #endregion

        #region 百円数プロパティ

        private decimal hundredNumber;

        /// <summary>
        /// 百円数を取得または設定します
        /// </summary>
        public decimal HundredNumber
        {
            get { return this.hundredNumber; }
            set { this.hundredNumber = value; }
        }

        #endregion

        #region 5十円数プロパティ

        private decimal fiftyNumber;

        /// <summary>
        /// 5十円数を取得または設定します
        /// </summary>
        public decimal FiftyNumber
        {
            get { return this.fiftyNumber; }
            set { this.fiftyNumber = value; }
        }

        #endregion

        #region 十円数プロパティ

        private decimal tenNumber;

        /// <summary>
        /// 十円数を取得または設定します
        /// </summary>
        public decimal TenNumber
        {
            get { return this.tenNumber; }
            set { this.tenNumber = value; }
        }

        #endregion

        #region 5円数プロパティ

        private decimal fiveNumber;

        /// <summary>
        /// 5円数を取得または設定します
        /// </summary>
        public decimal FiveNumber
        {
            get { return this.fiveNumber; }
            set { this.fiveNumber = value; }
        }

        #endregion

        #region 1円数プロパティ

        private decimal oneNumber;

        /// <summary>
        /// 1円数を取得または設定します
        /// </summary>
        public decimal OneNumber
        {
            get { return this.oneNumber; }
            set { this.oneNumber = value; }
        }

        #endregion

        #region 紙幣合計プロパティ

        /// <summary>
        /// Set directly by callers; nothing here sums the note counts into it.
        /// </summary>
        private decimal noteMoney;

        /// <summary>
        /// 紙幣合計を取得または設定します
        /// </summary>
        public decimal NoteMoney
        {
            get { return this.noteMoney; }
            set { this.noteMoney = value; }
        }

        #endregion

        #region 備考プロパティ

        /// <summary>
        /// Starts empty from the constructor; Copy passes the same string to the target, which is
        /// harmless because strings are immutable.
        /// </summary>
        private string remark;

        /// <summary>
        /// 備考を取得または設定します
        /// </summary>
        public string Remark
        {
            get { return this.remark; }
            set { this.remark = value; }
        }

        #endregion

        #region 金種区分プロパティ

        private InputMoneyKind inputMoneyKind;

        /// <summary>
        /// 金種区分を取得または設定します
        /// </summary>
        public InputMoneyKind InputMoneyKind
        {
            get { return this.inputMoneyKind; }
            set { this.inputMoneyKind = value; }
        }

        #endregion

        #region 自己参照プロパティ

        /// <summary>
        /// 金額情報を複製する
        /// </summary>
        /// <returns></returns>
        public Money Clone()
        {
            // The new Money starts with kind None, which Copy then overwrites with a clone of this
            // instance's kind.
            Money clone = new Money();
            Copy(clone);
            return clone;
        }

        /// <summary>
        /// 金額情報を指定金額に複製する
        /// </summary>
        /// <param name="money"></param>
        public Money Copy(Money money)
        {
            // Copy writes into the given instance rather than creating one, and returns that same
            // instance so Clone can return it directly; money must not be null, because its
            // setters are called at once.
            money.Total = this.total;
            money.TenThousandNumber = this.tenThousandNumber;
            money.FiveThousandNumber = this.fiveThousandNumber;
            money.TwoThousandNumber = this.twoThousandNumber;
            money.ThousandNumber = this.thousandNumber;
            money.FiveHundredNumber = this.fiveHundredNumber;
            money.HundredNumber = this.hundredNumber;
            money.FiftyNumber = this.fiftyNumber;
            money.TenNumber = this.tenNumber;
            money.FiveNumber = this.fiveNumber;
            money.OneNumber = this.oneNumber;
            money.NoteMoney = this.noteMoney;
            money.Remark = this.remark;
            // The kind goes through its own Clone method instead of being shared by reference.
            money.InputMoneyKind = this.inputMoneyKind.Clone();
            return money;
        }

        #endregion

        #region 金種情報

        /// <summary>
        /// 金種毎の金額集計情報を取得する
        /// </summary>
        /// <param name="money">対象金額</param>
        /// <param name="count">対象枚数</param>
        /// <returns></returns>
        public static string GetMoneyText(int money, decimal count)
        {
            // The money argument is cast to decimal before multiplying, so large amounts do not
            // overflow int arithmetic. count.ToString uses the current culture, while the amount
            // uses GetCurrencyFormat. For money 1000 and count 3 the result is 3枚＝ followed by the
            // backslash symbol and 3,000.
            return count.ToString() + "枚＝" + ((decimal)money * count).ToString("C", GetCurrencyFormat());
        }

        /// <summary>
        /// 通貨の書式情報を取得する
        /// </summary>
        /// <returns></returns>
        public static NumberFormatInfo GetCurrencyFormat()
        {
            // A new NumberFormatInfo starts with invariant-culture settings, such as a comma group
            // separator in groups of three, so only the settings below differ.
            NumberFormatInfo format = new NumberFormatInfo();
            // Zero decimal digits make amounts print as whole numbers, with any fraction rounded
            // away.
            format.CurrencyDecimalDigits = 0;
            format.CurrencySymbol = "\\";
            // Pattern 1 puts the minus sign before the symbol, so -500 prints as a minus sign,
            // then the backslash symbol, then 500.
            format.CurrencyNegativePattern = 1;
            return format;
        }

        #endregion
    }
}
