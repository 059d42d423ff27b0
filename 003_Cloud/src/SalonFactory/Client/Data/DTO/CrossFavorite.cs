/*
 * Holds one saved cross-tabulation favorite as a mutable record: a number, name and remark, two
 * extraction periods, row and column item lists, display kinds for past and percentage columns,
 * and filter lists. Key is derived from FavoriteNumber through the static CreateKey, so a lookup
 * key can be built from a number without an instance. Clone builds an independent record field by
 * field, carrying RowID from the base class.
 */
using System;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// クロス集計のお気に入りを管理するクラスです
	/// </summary>
	public sealed class CrossFavorite : AbstractDtoBase
	{
		/// <summary>
		/// お気に入り番号
		/// </summary>
		private int favoriteNumber;

		/// <summary>
		/// お気に入り名称
		/// </summary>
		private string favoriteName;

		/// <summary>
		/// お気に入り備考
		/// </summary>
		private string favoriteRemark;

		/// <summary>
		/// 抽出期間（マルチ）
		/// </summary>
		private MultiDateRange termMultiDateRange = new MultiDateRange();

		/// <summary>
		/// 抽出期間（年・週）
		/// </summary>
		private YearWeekRange termYearWeekRange = new YearWeekRange();

		/// <summary>
		/// 行一覧
		/// </summary>
		private string rowItemList;

		/// <summary>
		/// 列一覧
		/// </summary>
		private string columnItemList;
  
		/// <summary>
		/// 年・月・週・日
		/// </summary>
		private YMWDKind ymwdKind = YMWDKind.None;

		/// <summary>
		/// 成約／前年
		/// </summary>
		private PastShowKind pastShowKind1 = PastShowKind.Hidden;

		/// <summary>
		/// 成約／前々年
		/// </summary>
		private PastShowKind pastShowKind2 = PastShowKind.Hidden;

		/// <summary>
		/// 構成比／総数
		/// </summary>
		private PercentShowKind totalPercentShowKind = PercentShowKind.Hidden;

		/// <summary>
		/// 構成比／前年
		/// </summary>
		private PercentShowKind pastPercentShowKind = PercentShowKind.Hidden;

		/// <summary>
		/// 得意先管理番号
		/// </summary>
		private string addressNumberList;

		/// <summary>
		/// 利用メニュー
		/// </summary>
		private string menuList;

		/// <summary>
		/// 絞込条件
		/// </summary>
		private string fieldList;

		/// <summary>
		/// 登録日時
		/// </summary>
		private DateTime registerDateTime = SalonFactoryCommon.NULL_DATE;

		/// <summary>
		/// お気に入り番号を取得・設定します。
		/// </summary>
		public int FavoriteNumber
		{
			get { return favoriteNumber; }
			set { favoriteNumber = value; }
		}
		
		/// <summary>
		/// お気に入り名称を取得・設定します。
		/// </summary>
		public string FavoriteName
		{
			get { return favoriteName; }
			set { favoriteName = value; }
		}

		/// <summary>
		/// お気に入り備考を取得・設定します。
		/// </summary>
		public string FavoriteRemark
		{
			get { return favoriteRemark; }
			set { favoriteRemark = value; }
		}

		/// <summary>
		/// 抽出期間（マルチ）を取得・設定します。
		/// </summary>
		public MultiDateRange TermMultiDateRange
		{
			// The setter accepts null, which is why Clone tests this field for null before calling
			// Clone on it.
			get { return termMultiDateRange; }
			set { termMultiDateRange = value; }
		}

		/// <summary>
		/// 抽出期間（年・週）を取得・設定します。
		/// </summary>
		public YearWeekRange TermYearWeekRange
		{
			get { return termYearWeekRange; }
			set { termYearWeekRange = value; }
		}
		
		/// <summary>
		/// 行一覧を取得・設定します。
		/// </summary>
		public string RowItemList
		{
			get { return rowItemList; }
			set { rowItemList = value; }
		}

		/// <summary>
		/// 列一覧を取得・設定します。
		/// </summary>
		public string ColumnItemList
		{
			get { return columnItemList; }
			set { columnItemList = value; }
		}
		
		/// <summary>
		/// 年・月・週・日を取得・設定します。
		/// </summary>
		public YMWDKind YMWDKind
		{
			// Until assigned this returns YMWDKind.None, the field's initial value.
			get { return ymwdKind; }
			set { ymwdKind = value; }
		}

		/// <summary>
		/// 成約／前年を取得・設定します。
		/// </summary>
		public PastShowKind PastShowKind1
		{
			get { return pastShowKind1; }
			set { pastShowKind1 = value; }
		}

		/// <summary>
		/// 成約／前々年を取得・設定します。
		/// </summary>
		public PastShowKind PastShowKind2
		{
			get { return pastShowKind2; }
			set { pastShowKind2 = value; }
		}

		/// <summary>
		/// 構成比／総数を取得・設定します。
		/// </summary>
		public PercentShowKind TotalPercentShowKind
		{
			get { return totalPercentShowKind; }
			set { totalPercentShowKind = value; }
		}

		/// <summary>
		/// 構成比／前年を取得・設定します。
		/// </summary>
		public PercentShowKind PastPercentShowKind
		{
			get { return pastPercentShowKind; }
			set { pastPercentShowKind = value; }
		}

		/// <summary>
		/// 得意先管理番号を取得・設定します。
		/// </summary>
		public string AddressNumberList
		{
			get { return addressNumberList; }
			set { addressNumberList = value; }
		}

		/// <summary>
		/// 利用メニューを取得・設定します。
		/// </summary>
		public string MenuList
		{
			get { return menuList; }
			set { menuList = value; }
		}

		/// <summary>
		/// 絞込条件を取得・設定します。
		/// </summary>
		public string FieldList
		{
			get { return fieldList; }
			set { fieldList = value; }
		}

		/// <summary>
		/// 登録日時を取得・設定します。
		/// </summary>
		public DateTime RegisterDateTime
		{
			// Until assigned this returns SalonFactoryCommon.NULL_DATE, the field's initial value.
			get { return registerDateTime; }
			set { registerDateTime = value; }
		}

		override public string Key
		{
			get
			{
				// The key is just the favorite number as text, so two favorites with the same
				// number produce the same key.
				return CreateKey(favoriteNumber);
			}
		}

		/// <summary>
		/// Uses int.ToString with the current culture, e.g. 12 becomes "12".
		/// </summary>
		public static string CreateKey(int conditionNumber)
		{
			return conditionNumber.ToString();
		}

		/// <summary>
		/// このインスタンスのクローンを生成します。
		/// </summary>
		/// <returns>このインスタンスのクローンを返します。</returns>
		public CrossFavorite Clone()
		{
			// The default constructor first sets the initial field values, and every field is then
			// overwritten below.
			CrossFavorite copy = new CrossFavorite();
			copy.FavoriteNumber = this.favoriteNumber;
			copy.FavoriteName = this.favoriteName;
			copy.FavoriteRemark = this.favoriteRemark;
			// Range and kind objects are passed through their own Clone method, and the null test
			// keeps a null field null instead of throwing a NullReferenceException.
			copy.TermMultiDateRange = (this.termMultiDateRange == null ? null : this.termMultiDateRange.Clone());
			copy.TermYearWeekRange = (this.termYearWeekRange == null ? null : this.termYearWeekRange.Clone());
			// Strings and the DateTime are assigned directly.
			copy.RowItemList = this.rowItemList;
			copy.ColumnItemList = this.columnItemList;
			copy.YMWDKind = (this.ymwdKind == null ? null : this.ymwdKind.Clone());
			copy.PastShowKind1 = (this.pastShowKind1 == null ? null : this.pastShowKind1.Clone());
			copy.PastShowKind2 = (this.pastShowKind2 == null ? null : this.pastShowKind2.Clone());
			copy.TotalPercentShowKind = (this.totalPercentShowKind == null ? null : this.totalPercentShowKind.Clone());
			copy.PastPercentShowKind = (this.pastPercentShowKind == null ? null : this.pastPercentShowKind.Clone());
			copy.AddressNumberList = this.addressNumberList;
			copy.MenuList = this.menuList;
			copy.FieldList = this.fieldList;
			copy.RegisterDateTime = this.registerDateTime;
			// RowID is read from the protected base field so the copy refers to the same row as
			// the source.
			copy.RowID = this.rowId;
			return copy;
		}

		/// <summary>
		/// 抽出条件が有効かチェックします。
		/// </summary>
		/// <param name="kind">抽出条件種別</param>
		/// <returns>常にfalseを返します。</returns>
		public bool IsValid(string kind)
		{
			return false;
		}
	}
}
