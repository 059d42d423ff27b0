using System;
using static Cloud.SalonFactory.Client.Sys.ResourceManager;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 顧客情報データ転送オブジェクトクラス
	/// </summary>
	/// <create>2008/01/09</create>
	public sealed class Customer : AbstractPersonBase
	{
		/// <summary>
		/// 顧客会員Noフィールド
		/// </summary>
		private string memberCode = "";
		/// <summary>
		/// 生年月日フィールド
		/// </summary>
		private MultiDate birthday = new MultiDate();
		/// <summary>
		/// 年齢区分(CodeName)フィールド
		/// </summary>
		private string ageCode;
		/// <summary>
		/// 年齢区分名フィールド
		/// </summary>
		private string ageName;
		/// <summary>
		/// 紹介会員No
		/// </summary>
		private string introducerCode = "";
		/// <summary>
		/// 紹介会員番号
		/// </summary>
		private string introducerMemberCode = "";
		/// <summary>
		/// 紹介者名称
		/// </summary>
		private Name introducerName = new Name();
		/// <summary>
		/// 紹介者フリガナ
		/// </summary>
		private Name introducerKanaName = new Name();
		/// <summary>
		/// 担当者(会員No)フィールド
		/// </summary>
		private string chargeCode = "";
		/// <summary>
		/// 担当者名フィールド
		/// </summary>
		private Name chargeName = new Name();
		/// <summary>
		/// 備考(店舗側からのでコメント等)フィールド
		/// </summary>
		private string remark = "";
		/// <summary>
		/// トータルポイントフィールド
		/// </summary>
		private string totalPoint = "";
		/// <summary>
		/// 有効区分フィールド
		/// </summary>
		private ActiveKind activeKind = ActiveKind.Active;
		/// <summary>
		/// 職業区分(CodeName)フィールド
		/// </summary>
		private string workCode;
		/// <summary>
		/// 職業名フィールド
		/// </summary>
		private string workName;
		/// <summary>
		/// 婚姻区分(CodeName)フィールド
		/// </summary>
		private string marriageCode;
		/// <summary>
		/// 婚姻名フィールド
		/// </summary>
		private string marriageName;
		/// <summary>
		/// 趣味区分(CodeName)フィールド
		/// </summary>
		private string hobbyCode;
		/// <summary>
		/// 趣味名フィールド
		/// </summary>
		private string hobbyName;
		/// <summary>
		/// 来店動機区分(CodeName)フィールド
		/// </summary>
		private string motiveCode;
		/// <summary>
		/// 来店動機名フィールド
		/// </summary>
		private string motiveName;
		/// <summary>
		/// シリーズ区分(CodeName)フィールド
		/// </summary>
		private string personalityCode;
		/// <summary>
		/// シリ—ズ名フィールド
		/// </summary>
		private string personalityName;
		/// <summary>
		/// フリー項目1区分(CodeName)フィールド
		/// </summary>
		private string free1Code;
		/// <summary>
		/// フリー項目1名フィールド
		/// </summary>
		private string free1Name;
		/// <summary>
		/// フリー項目2区分(CodeName)フィールド
		/// </summary>
		private string free2Code;
		/// <summary>
		/// フリー項目2名フィールド
		/// </summary>
		private string free2Name;
		/// <summary>
		/// フリー項目3区分(CodeName)フィールド
		/// </summary>
		private string free3Code;
		/// <summary>
		/// フリー項目3名フィールド
		/// </summary>
		private string free3Name;
		/// <summary>
		/// フリー項目4区分(CodeName)フィールド
		/// </summary>
		private string free4Code;
		/// <summary>
		/// フリー項目4名フィールド
		/// </summary>
		private string free4Name;
		/// <summary>
		/// フリー項目5区分(CodeName)フィールド
		/// </summary>
		private string free5Code;
		/// <summary>
		/// フリー項目5名フィールド
		/// </summary>
		private string free5Name;
		/// <summary>
		/// 注意区分
		/// </summary>
		private AttentionKind attentionKind = AttentionKind.Normal;
		/// <summary>
		/// DMメール送信区分
		/// </summary>
		private DMSendKind dmMailKind = DMSendKind.Able;
		/// <summary>
		/// DM郵送送信区分
		/// </summary>
		private DMSendKind dmPostKind = DMSendKind.Able;
		/// <summary>
		/// 住所フィールド
		/// </summary>
		private Address address = new Address();
		/// <summary>
		/// 家族の人数
		/// </summary>
		private string instateCount;
		/// <summary>
		/// 世帯年収(単位：万)
		/// </summary>
		private string amount;
		/// <summary>
		/// 初回来店日
		/// </summary>
		private DateTime firstInBusinessDate;
		/// <summary>
		/// 最終来店日
		/// </summary>
		private DateTime lastInBusinessDate;
		/// <summary>
		/// 顧客区分
		/// </summary>
		private CustomerRegKind customerRegKind = CustomerRegKind.Normal;
		/// <summary>
		/// 削除フラグフィールド
		/// </summary>
		private bool isDeleted;

		/// <summary>
		/// 顧客Noプロパティ
		/// </summary>
		public string CustomerCode
		{
			get { return this.code; }
			set { this.code = value; }
		}

		/// <summary>
		/// 顧客会員Noプロパティ
		/// </summary>
		public string MemberCode
		{
			get { return this.memberCode; }
			set { this.memberCode = value; }
		}

		/// <summary>
		/// 生年月日プロパティ
		/// </summary>
		public MultiDate Birthday
		{
			get { return this.birthday; }
			set { this.birthday = value; }
		}

		/// <summary>
		/// 年齢区分(CodeName)プロパティ
		/// </summary>
		public string AgeCode
		{
			get { return this.ageCode; }
			set { this.ageCode = value; }
		}

		/// <summary>
		/// 年齢区分名プロパティ
		/// </summary>
		public string AgeName
		{
			get { return this.ageName; }
			set { this.ageName = value; }
		}

		/// <summary>
		/// 紹介会員Noプロパティ
		/// </summary>
		public string IntroducerCode
		{
			get { return this.introducerCode; }
			set { this.introducerCode = value; }
		}

		/// <summary>
		/// 紹介会員番号プロパティ
		/// </summary>
		public string IntroducerMemberCode
		{
			get { return this.introducerMemberCode; }
			set { this.introducerMemberCode = value; }
		}

		/// <summary>
		/// 紹介者名プロパティ
		/// </summary>
		public Name IntroducerName
		{
			get { return this.introducerName; }
			set { this.introducerName = value; }
		}

		/// <summary>
		/// 紹介者フリガナプロパティ
		/// </summary>
		public Name IntroducerKanaName
		{
			get { return this.introducerKanaName; }
			set { this.introducerKanaName = value; }
		}

		/// <summary>
		/// 担当者(会員No)プロパティ
		/// </summary>
		public string ChargeCode
		{
			get { return this.chargeCode; }
			set { this.chargeCode = value; }
		}

		/// <summary>
		/// 担当者名プロパティ
		/// </summary>
		public Name ChargeName
		{
			get { return this.chargeName; }
			set { this.chargeName = value; }
		}

		/// <summary>
		/// 備考(店舗側からのでコメント等)プロパティ
		/// </summary>
		public string Remark
		{
			get { return this.remark; }
			set { this.remark = value; }
		}

		/// <summary>
		/// トータルポイントプロパティ
		/// </summary>
		public string TotalPoint
		{
			get { return this.totalPoint; }
			set { this.totalPoint = value; }
		}

		/// <summary>
		/// 有効区分プロパティ
		/// </summary>
		public ActiveKind ActiveKind
		{
			get { return this.activeKind; }
			set { this.activeKind = value; }
		}

		/// <summary>
		/// 職業区分(CodeName)プロパティ
		/// </summary>
		public string WorkCode
		{
			get { return this.workCode; }
			set { this.workCode = value; }
		}

		/// <summary>
		/// 職業区分名プロパティ
		/// </summary>
		public string WorkName
		{
			get { return this.workName; }
			set { this.workName = value; }
		}

		/// <summary>
		/// 婚姻区分(CodeName)プロパティ
		/// </summary>
		public string MarriageCode
		{
			get { return this.marriageCode; }
			set { this.marriageCode = value; }
		}

		/// <summary>
		/// 婚姻区分名プロパティ
		/// </summary>
		public string MarriageName
		{
			get { return this.marriageName; }
			set { this.marriageName = value; }
		}

		/// <summary>
		/// 趣味区分(CodeName)プロパティ
		/// </summary>
		public string HobbyCode
		{
			get { return this.hobbyCode; }
			set { this.hobbyCode = value; }
		}

		/// <summary>
		/// 趣味区分名プロパティ
		/// </summary>
		public string HobbyName
		{
			get { return this.hobbyName; }
			set { this.hobbyName = value; }
		}

		/// <summary>
		/// 来店動機区分(CodeName)プロパティ
		/// </summary>
		public string MotiveCode
		{
			get { return this.motiveCode; }
			set { this.motiveCode = value; }
		}

		/// <summary>
		/// 来店動機区分名プロパティ
		/// </summary>
		public string MotiveName
		{
			get { return this.motiveName; }
			set { this.motiveName = value; }
		}

		/// <summary>
		/// シリーズ区分(CodeName)プロパティ
		/// </summary>
		public string PersonalityCode
		{
			get { return this.personalityCode; }
			set { this.personalityCode = value; }
		}

		/// <summary>
		/// シリ—ズ名プロパティ
		/// </summary>
		public string PersonalityName
		{
			get { return this.personalityName; }
			set { this.personalityName = value; }
		}

		/// <summary>
		/// フリー項目1区分(CodeName)プロパティ
		/// </summary>
		public string Free1Code
		{
			get { return this.free1Code; }
			set { this.free1Code = value; }
		}

		/// <summary>
		/// フリー項目1名プロパティ
		/// </summary>
		public string Free1Name
		{
			get { return this.free1Name; }
			set { this.free1Name = value; }
		}

		/// <summary>
		/// フリー項目2区分(CodeName)プロパティ
		/// </summary>
		public string Free2Code
		{
			get { return this.free2Code; }
			set { this.free2Code = value; }
		}

		/// <summary>
		/// フリー項目2名プロパティ
		/// </summary>
		public string Free2Name
		{
			get { return this.free2Name; }
			set { this.free2Name = value; }
		}

		/// <summary>
		/// フリー項目3区分(CodeName)プロパティ
		/// </summary>
		public string Free3Code
		{
			get { return this.free3Code; }
			set { this.free3Code = value; }
		}

		/// <summary>
		/// フリー項目3名プロパティ
		/// </summary>
		public string Free3Name
		{
			get { return this.free3Name; }
			set { this.free3Name = value; }
		}

		/// <summary>
		/// フリー項目4区分(CodeName)プロパティ
		/// </summary>
		public string Free4Code
		{
			get { return this.free4Code; }
			set { this.free4Code = value; }
		}

		/// <summary>
		/// フリー項目4名プロパティ
		/// </summary>
		public string Free4Name
		{
			get { return this.free4Name; }
			set { this.free4Name = value; }
		}

		/// <summary>
		/// フリー項目5区分(CodeName)プロパティ
		/// </summary>
		public string Free5Code
		{
			get { return this.free5Code; }
			set { this.free5Code = value; }
		}

		/// <summary>
		/// フリー項目5名プロパティ
		/// </summary>
		public string Free5Name
		{
			get { return this.free5Name; }
			set { this.free5Name = value; }
		}

		/// <summary>
		/// 注意区分プロパティ
		/// </summary>
		public AttentionKind AttentionKind
		{
			get { return attentionKind; }
			set { attentionKind = value; }
		}

		/// <summary>
		/// DMメール送信区分プロパティ
		/// </summary>
		public DMSendKind DMMailKind
		{
			get { return this.dmMailKind; }
			set { this.dmMailKind = value; }
		}

		/// <summary>
		/// DM郵送送信区分プロパティ
		/// </summary>
		public DMSendKind DMPostKind
		{
			get { return this.dmPostKind; }
			set { this.dmPostKind = value; }
		}

		/// <summary>
		/// 住所プロパティ
		/// </summary>
		public Address Address
		{
			get { return this.address; }
			set { this.address = value; }
		}

		/// <summary>
		/// 家族人数プロパティ
		/// </summary>
		public string InstateCount
		{
			get { return this.instateCount; }
			set { this.instateCount = value; }
		}

		/// <summary>
		/// 世帯年収プロパティ
		/// </summary>
		public string Amount
		{
			get { return this.amount; }
			set { this.amount = value; }
		}

		/// <summary>
		/// 初回来店日プロパティ
		/// </summary>
		public DateTime FirstInBusinessDate
		{
			get { return this.firstInBusinessDate; }
			set { this.firstInBusinessDate = value; }
		}

		/// <summary>
		/// 最終来店日プロパティ
		/// </summary>
		public DateTime LastInBusinessDate
		{
			get { return this.lastInBusinessDate; }
			set { this.lastInBusinessDate = value; }
		}

		/// <summary>
		/// 顧客区分プロパティ
		/// </summary>
		public CustomerRegKind CustomerRegKind
		{
			get { return this.customerRegKind; }
			set { this.customerRegKind = value; }
		}

		/// <summary>
		/// 削除フラグ(登録側で使用する)
		/// </summary>
		public bool IsDeleted
		{
			get { return this.isDeleted; }
			set { this.isDeleted = value; }
		}

		/// <summary>
		/// 会員IDを取得するメソッド
		/// </summary>
		public string GetIdentifyCode()
		{
			// Which field identifies a customer depends on the UseMemberCode user setting. When it
			// is on, the member number is returned. Otherwise the customer number is returned,
			// which is the base class's code field.
			if (UserConfig.Customer.UseMemberCode)
			{
				return this.MemberCode;
			}

			return this.CustomerCode;
		}

		/// <summary>
		/// 紹介者会員IDを取得するメソッド
		/// </summary>
		public string GetIntroducerIdentifyCode()
		{
			// The introducer follows the same UseMemberCode switch as GetIdentifyCode, so the two
			// identifiers can be compared with each other.
			if (UserConfig.Customer.UseMemberCode)
			{
				return this.IntroducerMemberCode;
			}

			return this.IntroducerCode;
		}
		/// <summary>
		/// ディープコピー
		/// </summary>
		public Customer Clone()
		{
			// The copy starts from a new Customer, so any field not assigned below keeps its
			// constructor default and is not copied from this instance. Reference members are
			// copied through their own Clone calls, and a null source member stays null in the
			// copy.
			Customer dto = new Customer();
			dto.MemberCode = this.memberCode;
			dto.AgeCode = this.ageCode;
			dto.AgeName = this.ageName;
			dto.IntroducerCode = this.introducerCode;
			dto.IntroducerMemberCode = this.introducerMemberCode;
			dto.IntroducerName = this.introducerName == null ? null : this.introducerName.Clone();
			dto.IntroducerKanaName = this.introducerKanaName == null ? null : this.introducerKanaName.Clone();
			dto.ChargeCode = this.chargeCode;
			dto.ChargeName = this.chargeName == null ? null : this.chargeName.Clone();
			// The kind values are reference objects that are checked for null and cloned here.
			// Sharing them would let a change to the copy alter the original.
			dto.DMMailKind = (this.dmMailKind == null ? null : this.dmMailKind.Clone());
			dto.DMPostKind = (this.dmPostKind == null ? null : this.dmPostKind.Clone());
			dto.AttentionKind = (this.attentionKind == null ? null : this.attentionKind.Clone());
			dto.Remark = this.remark;
			dto.TotalPoint = this.totalPoint;
			dto.ActiveKind = this.activeKind == null ? null : this.activeKind.Clone();
			dto.WorkCode = this.workCode;
			dto.WorkName = this.workName;
			dto.MarriageCode = this.marriageCode;
			dto.MarriageName = this.marriageName;
			dto.HobbyCode = this.hobbyCode;
			dto.HobbyName = this.hobbyName;
			dto.MotiveCode = this.motiveCode;
			dto.MotiveName = this.motiveName;
			dto.PersonalityCode = this.personalityCode;
			dto.PersonalityName = this.personalityName;
			dto.Free1Code = this.free1Code;
			dto.Free1Name = this.free1Name;
			dto.Free2Code = this.free2Code;
			dto.Free2Name = this.free2Name;
			dto.Free3Code = this.free3Code;
			dto.Free3Name = this.free3Name;
			dto.Free4Code = this.free4Code;
			dto.Free4Name = this.free4Name;
			dto.Free5Code = this.free5Code;
			dto.Free5Name = this.free5Name;
			// Address is cloned here and assigned again further down with the same expression. The
			// second assignment replaces the first with an equal copy.
			dto.Address = this.address == null ? null : this.address.Clone();
			// These four fields are written straight to the copy's private fields rather than
			// through the properties. The result is the same, because those setters only store the
			// value.
			dto.instateCount = this.instateCount;
			dto.amount = this.amount;
			dto.firstInBusinessDate = this.firstInBusinessDate;
			dto.lastInBusinessDate = this.lastInBusinessDate;

			// From this point on, the fields come from the person base class: code, name, kana
			// name, sex, contact details and row id.
			dto.CustomerCode = this.code;
			dto.Name = this.name == null ? null : this.name.Clone();
			dto.KanaName = this.kanaName == null ? null : this.kanaName.Clone();
			dto.SexKind = this.sexKind == null ? null : this.sexKind.Clone();
			// Birthday is cloned, so the copy and the original each hold their own MultiDate
			// instance.
			dto.Birthday = this.birthday == null ? null : this.birthday.Clone();
			dto.Address = this.address == null ? null : this.address.Clone();
			dto.Tel = this.tel == null ? null : this.tel.Clone();
			dto.Cellular = this.cellular == null ? null : this.cellular.Clone();
			dto.Mail = this.mail == null ? null : this.mail.Clone();
			dto.RowID = this.rowId;
			// Only the Kind value is copied into the copy's own CustomerRegKind, which the field
			// initialiser created. The copy's object stays separate from the source's object.
			dto.CustomerRegKind.Kind = this.customerRegKind.Kind;
			dto.IsDeleted = this.isDeleted;

			return dto;
		}
	}
}
