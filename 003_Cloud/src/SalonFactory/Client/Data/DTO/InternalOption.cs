/*
 * Holds one in-app option: its ID, validity start and end dates, name, option kind, contract kind,
 * pre-tax price and tax, a URL for its function notes, release date, image kind and active kind.
 * Key is the option ID alone. The three price-name methods build display text from the contract
 * kind's short name and the two amounts, formatting every amount through ToPriceString. For a free
 * contract each of them returns only the short name. Otherwise the long form shows price and tax
 * separately, the middle form appends the tax-inclusive total to the name, and the short form
 * shows the total alone.
 */
using System;

using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// アプリケーション内オプション情報DTO。
	/// </summary>
	[Serializable]
	public sealed class InternalOption : AbstractDtoBase
	{
        #region フィールド
        /// <summary>アプリケーション内オプションIDパラメータ</summary>
        private string optionID = "";
		/// <summary>有効開始日</summary>
		private DateTime startDate = SalonFactoryCommon.NULL_DATE;
		/// <summary>オプション名称</summary>
		private string optionName = "";
		/// <summary>オプション種別</summary>
		private OptionKind optionKind = OptionKind.Option;
		/// <summary>契約種別</summary>
		private ContractKind contractKind = ContractKind.Free;
		/// <summary>料金（税別）</summary>
		private int price = 0;
		/// <summary>料金（消費税）</summary>
		private int tax = 0;
        /// <summary>機能説明ファイルＵＲＬ</summary>
        private string funcNoteURL = "";
		/// <summary>リリース日</summary>
		private DateTime releaseDate = SalonFactoryCommon.NULL_DATE;
		/// <summary>画像種別</summary>
		private ImageKind imageKind = ImageKind.None;
		/// <summary>活性種別</summary>
		private ActiveKind activeKind = ActiveKind.Active;
		/// <summary>有効終了日</summary>
		private DateTime endDate = SalonFactoryCommon.NULL_DATE;
        #endregion
        #region 外部向けプロパティ
        /// <summary>アプリケーション内オプションIDパラメータ</summary>
        public string OptionID
		{
			get{ return this.optionID; }
			set{ this.optionID = value; }
		}
		/// <summary>有効開始日</summary>
		public DateTime StartDate
		{
			get{ return this.startDate; }
			set{ this.startDate = value; }
		}
		/// <summary>オプション名称</summary>
		public string OptionName
		{
			get{ return this.optionName; }
			set{ this.optionName = value; }
		}
		/// <summary>オプション種別</summary>
		public OptionKind OptionKind
		{
			get{ return this.optionKind; }
			set{ this.optionKind = value; }
		}
		/// <summary>契約種別</summary>
		public ContractKind ContractKind
		{
			get{ return this.contractKind; }
			set{ this.contractKind = value; }
		}
		/// <summary>料金（税別）</summary>
		public int Price
		{
			get{ return this.price; }
			set{ this.price = value; }
		}
		/// <summary>料金（消費税）</summary>
		public int Tax
		{
			get{ return this.tax; }
			set{ this.tax = value; }
		}
        /// <summary>機能説明ファイルＵＲＬ</summary>
        public string FuncNoteURL
        {
            get { return this.funcNoteURL; }
            set { this.funcNoteURL = value; }
        }
        /// <summary>リリース日</summary>
		public DateTime ReleaseDate
		{
			get{ return this.releaseDate; }
			set{ this.releaseDate = value; }
		}
		/// <summary>画像種別</summary>
		public ImageKind ImageKind
		{
			get{ return this.imageKind; }
			set{ this.imageKind = value; }
		}
		/// <summary>活性種別</summary>
		public ActiveKind ActiveKind
		{
			get{ return this.activeKind; }
			set{ this.activeKind = value; }
		}
		/// <summary>有効終了日</summary>
		public DateTime EndDate
		{
			get{ return this.endDate; }
			set{ this.endDate = value; }
		}
        /// <summary>
        /// オプションのキーを取得する。<br />
        /// </summary>
        public override string Key
        {
            // The key is optionID unchanged, so options are keyed by ID alone and two entries with
            // the same ID but different start dates share a key.
            get { return optionID; }
        }
        #endregion
        #region メソッド
        /// <summary>
        /// 合計価格（税込み）を取得する。
        /// </summary>
        /// <returns></returns>
        public int GetPrice()
        {
            // Tax-inclusive total as a plain int sum, e.g. price 1000 and tax 80 give 1080.
            return price + tax;
        }

        /// <summary>
        /// 料金名称（長）を取得する。
        /// </summary>
        /// <returns></returns>
        public string GetLongPriceName()
        {
            // Starts from the contract kind's short name; for a free contract nothing is appended
            // and that name is the whole result.
            string s = contractKind.GetShortName();
            if (contractKind.IsFree() == false)
            {
                // For a paid contract the pre-tax price is appended, e.g. price 1000 gives name +
                // "1,000円".
                s = s + ToPriceString(price);
                if (tax > 0)
                {
                    // The tax part is added only when tax is positive, e.g. tax 80 gives name +
                    // "1,000円＋税80円"; with tax 0 the text ends after the price.
                    s = s + "＋税" + ToPriceString(tax);
                }
            }
            return s;
        }

        /// <summary>
        /// 料金名称（中）を取得する。
        /// </summary>
        /// <returns></returns>
        public string GetMiddlePriceName()
        {
            string s = contractKind.GetShortName();
            if (contractKind.IsFree() == false)
            {
                // Appends the tax-inclusive total instead of the two parts, e.g. price 1000 and
                // tax 80 give name + "1,080円".
                s = s + ToPriceString(GetPrice());
            }
            return s;
        }

        /// <summary>
        /// 料金名称（短）を取得する。
        /// </summary>
        /// <returns></returns>
        public string GetShortPriceName()
        {
            string s = contractKind.GetShortName();
            if (contractKind.IsFree() == false)
            {
                // This replaces the name rather than appending to it, so a paid option shows only
                // the total, e.g. "1,080円", while a free one shows its short name.
                s = ToPriceString(GetPrice());
            }
            return s;
        }

        /// <summary>
        /// 値段を文字列に変換する
        /// </summary>
        /// <param name="price">値段</param>
        /// <returns></returns>
        private static string ToPriceString(int price)
        {
            // The format groups thousands and always keeps at least one digit, so 0 gives "0円" and
            // 1234567 gives "1,234,567円". The group separator comes from the current culture.
            return price.ToString("#,###,##0") + "円";
        }
		#endregion
	}
}
