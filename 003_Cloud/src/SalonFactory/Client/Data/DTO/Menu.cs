/*
 * Holds one menu item: its menu kind, code, formal and short names, group code and group name,
 * unit price, tax kind, points, skill code, remark and active kind. The key concatenates the menu
 * kind's Kind string with the menu code. Clone builds a copy in which the three kind objects are
 * copied through their own Clone methods and every other value is assigned directly, including the
 * base RowID.
 */
using System;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// メニュー情報DTO。
	/// </summary>
	[Serializable]
	public sealed class Menu : AbstractDtoBase
	{
		#region フィールド
		/// <summary>メニュー区分</summary>
		private MenuKind menuKind = MenuKind.None;
		/// <summary>メニューコード</summary>
		private string menuCode = "";
		/// <summary>メニュー名称(正式)</summary>
		private string longName = "";
		/// <summary>メニュー名称（略称）</summary>
		private string shortName = "";
		/// <summary>グループコード</summary>
		private string groupCode = "";
		/// <summary>単価</summary>
		private int unitPrice = 0;
		/// <summary>消費税区分</summary>
		private TaxKind taxKind = TaxKind.In;
		/// <summary>ポイント</summary>
		private int point = 0;
		/// <summary>スキルコード</summary>
		private string skillCode = "";
		/// <summary>備考</summary>
		private string remark = "";
		/// <summary>活性種別</summary>
		private ActiveKind activeKind = ActiveKind.Active;
		/// <summary>メニューグループ名称</summary>
		private String groupName = "";
		#endregion

		#region 外部向けプロパティ
		/// <summary>メニュー区分</summary>
		public MenuKind MenuKind
		{
			get{ return this.menuKind; }
			set{ this.menuKind = value; }
		}
		/// <summary>メニューコード</summary>
		public string MenuCode
		{
			get{ return this.menuCode; }
			set{ this.menuCode = value; }
		}
		/// <summary>メニュー名称(正式)</summary>
		public string LongName
		{
			get{ return this.longName; }
			set{ this.longName = value; }
		}
		/// <summary>メニュー名称（略称）</summary>
		public string ShortName
		{
			get{ return this.shortName; }
			set{ this.shortName = value; }
		}
		/// <summary>グループコード</summary>
		public string GroupCode
		{
			get{ return this.groupCode; }
			set{ this.groupCode = value; }
		}
		/// <summary>スキルコード</summary>
		public string SkillCode
		{
			get{ return this.skillCode; }
			set{ this.skillCode = value; }
		}
		/// <summary>単価</summary>
		public int UnitPrice
		{
			get{ return this.unitPrice; }
			set{ this.unitPrice = value; }
		}
		/// <summary>消費税率区分</summary>
		public TaxKind TaxKind
		{
			get{ return this.taxKind; }
			set{ this.taxKind = value; }
		}
		/// <summary>ポイント</summary>
		public int Point
		{
			get{ return this.point; }
			set{ this.point = value; }
		}
		/// <summary>備考</summary>
		public string Remark
		{
			get{ return this.remark; }
			set{ this.remark = value; }
		}
		/// <summary>活性種別</summary>
		public ActiveKind ActiveKind
		{
			get{ return this.activeKind; }
			set{ this.activeKind = value; }
		}
		/// <summary>メニューグループ名称</summary>
		public string GroupName
		{
			get{ return this.groupName; }
			set{ this.groupName = value; }
		}
		/// <summary>
		/// キーを取得。
		/// </summary>
		/// <returns></returns>
		public override string Key
		{
			// Reads menuKind.Kind, so if MenuKind has been set to null this getter throws
			// NullReferenceException, even though Clone accepts a null kind.
			get{ return CreateKey(this.menuKind.Kind, this.menuCode); }
		}

        public static string CreateKey(string menuKind, string menuCode)
        {
            // Joins the two strings with no separator, e.g. kind "1" and code "A01" give "1A01".
            return menuKind + menuCode;
        }
		#endregion

		/// <summary>
		/// オブジェクトコピー
		/// </summary>
		/// <returns></returns>
		public Menu Clone()
		{
			Menu result = new Menu();
			// The kind object is copied through its own Clone, and a null kind stays null in the
			// copy; TaxKind and ActiveKind below are handled the same way.
			result.MenuKind	= (this.menuKind == null) ? null : this.menuKind.Clone();
			result.MenuCode	= this.menuCode;
			result.LongName	= this.longName;
			result.ShortName	= this.shortName;
			result.GroupCode	= this.groupCode;
			result.SkillCode	= this.skillCode;
			result.UnitPrice	= this.unitPrice;
			result.TaxKind	= (this.taxKind == null) ? null : this.taxKind.Clone();
			result.Point	= this.point;
			result.Remark	= this.remark;
			result.ActiveKind	= (this.activeKind == null) ? null : this.activeKind.Clone();
			// RowID comes from the base class's rowId field, so the copy keeps the source's row
			// identity.
			result.RowID = this.rowId;
			// Each setter is a plain assignment, so the order of these copies does not affect the
			// result.
			result.GroupName = this.groupName;
			return result;
		}
	}
}
