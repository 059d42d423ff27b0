/*
 * Holds one row of menu analysis results. A menu is identified by a kind string and a code, with
 * group text and a past display level. The row then holds counts and amounts: total count, total
 * price, overall, group and kind totals, net and total customer counts, and free, new, repeat and
 * fixed counts together with the repeat and fixed rates. Unlike the other DTOs here it implements
 * IDto directly instead of extending AbstractDtoBase, and it has no Clone. No field has an
 * initializer, so the strings start as null and all numbers start at zero. Key is built the same
 * way as Menu's key, but from a plain kind string.
 */
using System;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// メニュー分析データリストDTO。
	/// </summary>
	[Serializable]
	public sealed class MenuAnalyze : IDto
	{
		
		#region フィールド
		/// <summary>メニュー種別</summary>
		private string menuKind;
		/// <summary>メニューコード</summary>
		private string menuCode;
		/// <summary>項目</summary>
		private string groupText;
		/// <summary>過去表示レベル</summary>
		private int pastShowLevel;
        /// <summary>回数</summary>
        private int totalCount;
        /// <summary>単価項目</summary>
        private double totalPrice;
        /// <summary>全体合計値</summary>
        private double allPrice;
        /// <summary>項目合計値</summary>
        private double groupPrice;
        /// <summary>種別合計値</summary>
        private double kindPrice;
        /// <summary>純顧客</summary>
		private int netMemberCount;
		/// <summary>延顧客</summary>
		private int totalMemberCount;
		/// <summary>フリー</summary>
		private int totalFreeCount;
		/// <summary>新規</summary>
		private int newMemberCount;
		/// <summary>リピート</summary>
		private int againMemberCount;
		/// <summary>リピート率</summary>
		private double againMemberPercent;
		/// <summary>固定</summary>
		private int fixCount;
		/// <summary>固定率</summary>
		private double fixPercent;
		#endregion

		#region 外部向けプロパティ
		/// <summary>メニュー種別</summary>
		public string MenuKind
		{
			// Unlike Menu, the kind here is a plain string, so Key matches a Menu key only when
			// this string equals that Menu's MenuKind.Kind and the codes are equal.
			get{ return this.menuKind; }
			set{ this.menuKind = value; }
		}
		/// <summary>メニューコード</summary>
		public string MenuCode
		{
			get{ return this.menuCode; }
			set{ this.menuCode = value; }
		}
		/// <summary>項目</summary>
		public string GroupText
		{
			get{ return this.groupText; }
			set{ this.groupText = value; }
		}
		/// <summary>過去表示レベル</summary>
		public int PastShowLevel
		{
			get{ return this.pastShowLevel; }
			set{ this.pastShowLevel = value; }
		}
		/// <summary>回数</summary>
		public int TotalCount
		{
			// Counts are stored as int and the amounts and rates as double; the setters perform no
			// checks, so any value is stored as given.
			get{ return this.totalCount; }
			set{ this.totalCount = value; }
		}
		/// <summary>単価項目</summary>
		public double TotalPrice
		{
			get{ return this.totalPrice; }
			set{ this.totalPrice = value; }
		}
		/// <summary>全体合計値</summary>
		public double AllPrice
		{
			get{ return this.allPrice; }
			set{ this.allPrice = value; }
		}
		/// <summary>項目合計値</summary>
		public double GroupPrice
		{
			get{ return this.groupPrice; }
			set{ this.groupPrice = value; }
		}
		/// <summary>種別合計値</summary>
		public double KindPrice
		{
			get{ return this.kindPrice; }
			set{ this.kindPrice = value; }
		}
		/// <summary>純顧客</summary>
		public int NetMemberCount
		{
			get{ return this.netMemberCount; }
			set{ this.netMemberCount = value; }
		}
		/// <summary>延顧客</summary>
		public int TotalMemberCount
		{
			get{ return this.totalMemberCount; }
			set{ this.totalMemberCount = value; }
		}
		/// <summary> フリー人数</summary>
		public int TotalFreeCount
		{
			get{ return this.totalFreeCount; }
			set{ this.totalFreeCount = value; }
		}
		/// <summary>新規</summary>
		public int NewMemberCount
		{
			get{ return this.newMemberCount; }
			set{ this.newMemberCount = value; }
		}
		/// <summary>リピート</summary>
		public int AgainMemberCount
		{
			get{ return this.againMemberCount; }
			set{ this.againMemberCount = value; }
		}
		/// <summary>リピート率</summary>
		public double AgainMemberPercent
		{
			get{ return this.againMemberPercent; }
			set{ this.againMemberPercent = value; }
		}
		/// <summary>固定</summary>
		public int FixCount
		{
			get{ return this.fixCount; }
			set{ this.fixCount = value; }
		}
		/// <summary>固定率</summary>
		public double FixPercent
		{
			get{ return this.fixPercent; }
			set{ this.fixPercent = value; }
		}
		/// <summary>固定文字列</summary>
		public string Key
		{
			// Uses the kind string and code directly, so a row with neither set yields the key "".
			get{ return CreateKey(this.menuKind, this.menuCode); }
		}

        public static string CreateKey(string menuKind, string menuCode)
        {
            // String concatenation treats null as empty in C#, e.g. kind null with code "A1" gives
            // "A1", and kind "1" with code "A1" gives "1A1".
            return menuKind + menuCode;
        }
		#endregion
	}
}
