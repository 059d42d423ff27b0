using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 申込者情報型（利用者登録で申し込む店舗と法人の住所・連絡先）
	/// </summary>
	public sealed class ApplicantAddress : AbstractDtoBase
	{
		/// <summary>申込者コード</summary>
		public string ApplicantCode { get; set; } = "";
		/// <summary>履歴番号</summary>
		public int HistoryNumber { get; set; }
		/// <summary>店舗名</summary>
		public string ShopName { get; set; } = "";
		/// <summary>店舗名（かな）</summary>
		public string ShopKanaName { get; set; } = "";
		/// <summary>店長名</summary>
		public Name ShopMgrName { get; set; } = new Name();
		/// <summary>店長名（かな）</summary>
		public Name ShopMgrKanaName { get; set; } = new Name();
		/// <summary>店舗住所</summary>
		public Address ShopAddress { get; set; } = new Address();
		/// <summary>店舗電話番号</summary>
		public Tel ShopTel { get; set; } = new Tel();
		/// <summary>店舗FAX番号</summary>
		public Tel ShopFax { get; set; } = new Tel();
		/// <summary>店舗メールアドレス</summary>
		public Mail ShopMail { get; set; } = new Mail();
		/// <summary>業種</summary>
		public BusinessKind BusinessKind { get; set; } = BusinessKind.None;
		/// <summary>業種（その他）</summary>
		public string BusinessKindOther { get; set; } = "";
		/// <summary>法人・個人区分</summary>
		public CorpFormKind CorpFormKind { get; set; } = CorpFormKind.None;
		/// <summary>法人名</summary>
		public string CorpName { get; set; } = "";
		/// <summary>法人名（かな）</summary>
		public string CorpKanaName { get; set; } = "";
		/// <summary>代表者名</summary>
		public Name PresidentName { get; set; } = new Name();
		/// <summary>代表者名（かな）</summary>
		public Name PresidentKanaName { get; set; } = new Name();
		/// <summary>法人住所</summary>
		public Address CorpAddress { get; set; } = new Address();
		/// <summary>法人電話番号</summary>
		public Tel CorpTel { get; set; } = new Tel();
		/// <summary>法人FAX番号</summary>
		public Tel CorpFax { get; set; } = new Tel();
		/// <summary>法人メールアドレス</summary>
		public Mail CorpMail { get; set; } = new Mail();

		/// <summary>
		/// ハッシュキー（申込者コード）
		/// </summary>
		public override string Key
		{
			// HistoryNumber is not part of the key, so every history row of one applicant has the
			// same Key.
			get { return ApplicantCode; }
		}

		/// <summary>
		/// コピーを返します。
		/// </summary>
		public ApplicantAddress Clone()
		{
			// MemberwiseClone copies the strings, the history number and the two kind references
			// as they are, so BusinessKind and CorpFormKind are shared with the source.
			ApplicantAddress clone = (ApplicantAddress)MemberwiseClone();
			// Each name, address, phone and mail is cloned so that edits on the copy leave the
			// source alone. A property set to null makes its Clone call throw.
			clone.ShopMgrName = ShopMgrName.Clone();
			clone.ShopMgrKanaName = ShopMgrKanaName.Clone();
			clone.ShopAddress = ShopAddress.Clone();
			clone.ShopTel = ShopTel.Clone();
			clone.ShopFax = ShopFax.Clone();
			clone.ShopMail = ShopMail.Clone();
			clone.PresidentName = PresidentName.Clone();
			clone.PresidentKanaName = PresidentKanaName.Clone();
			clone.CorpAddress = CorpAddress.Clone();
			clone.CorpTel = CorpTel.Clone();
			clone.CorpFax = CorpFax.Clone();
			clone.CorpMail = CorpMail.Clone();
			return clone;
		}
	}
}
