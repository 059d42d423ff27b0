using System;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 人（顧客・スタッフ）の親クラスです。コード、氏名、性別、住所、電話、携帯、メールを持ちます。
	/// </summary>
	public abstract class AbstractPersonBase : AbstractDtoBase
	{
		#region フィールド
		/// <summary>
		/// Key returns this field, and no setter for it exists on this base, so derived classes
		/// write it directly.
		/// </summary>
		protected string code = "";
		/// <summary>
		/// The object fields start as fresh instances so callers can read them without a null
		/// check, until a setter assigns null.
		/// </summary>
		protected Name name = new Name();
		protected Name kanaName = new Name();
		protected SexKind sexKind = SexKind.None;
		protected Address address = new Address();
		protected Tel tel = new Tel();
		protected Tel cellular = new Tel();
		protected Mail mail = new Mail();
		#endregion

		#region プロパティ
		/// <summary>ハッシュキー（顧客コード・社員コード）</summary>
		public override string Key { get { return code; } }
		/// <summary>氏名</summary>
		public Name Name { get { return name; } set { name = value; } }
		/// <summary>氏名（かな）</summary>
		public Name KanaName { get { return kanaName; } set { kanaName = value; } }
		/// <summary>性別</summary>
		public SexKind SexKind { get { return sexKind; } set { sexKind = value; } }
		/// <summary>住所</summary>
		public Address Address { get { return address; } set { address = value; } }
		/// <summary>電話番号</summary>
		public Tel Tel { get { return tel; } set { tel = value; } }
		/// <summary>携帯番号</summary>
		public Tel Cellular { get { return cellular; } set { cellular = value; } }
		/// <summary>メールアドレス</summary>
		public Mail Mail { get { return mail; } set { mail = value; } }
		#endregion
	}
}
