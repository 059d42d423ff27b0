/*
 * Holds one customer-history row that summarizes a slip: visit date, in and out times, the staff
 * name on the slip, head counts per service type and the total price. Every property except Key is
 * a plain read-write wrapper over its field. Key is computed on each read from the visit date and
 * in-time through CreateKey. Other code can call CreateKey to build the same key without an
 * instance.
 */
using System;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 顧客履歴：伝票のサマリ情報
	/// </summary>
	public sealed class CustomerHistory : IDto
	{
		#region private宣言
		/// <summary>来店日</summary>
		private DateTime inDate;
		/// <summary>伝票番号(入店時間)</summary>
		private Time inTime;
		/// <summary>レジ清算時間(出店時間)</summary>
		private Time outTime;
		/// <summary>伝票担当者</summary>
		private Name slipChargeName = new Name();
		/// <summary>カット人数</summary>
		private int cutCount;
		/// <summary>パーマ人数</summary>
		private int permanentCount;
		/// <summary>カラー人数</summary>
		private int colorCount;
		/// <summary>スタイリング人数</summary>
		private int stylingCount;
		/// <summary>トリートメント人数</summary>
		private int treatmentCount;
		/// <summary>リラクゼーション人数</summary>
		private int relaxationCount;
		/// <summary>メイク人数</summary>
		private int makeCount;
		/// <summary>エステティーク人数</summary>
		private int esthetiqueCount;
		/// <summary>ネイル人数</summary>
		private int nailCount;
		/// <summary>簡易着付け人数</summary>
		private int dressingCount;
		/// <summary>その他人数</summary>
		private int otherCount;
		/// <summary>物販人数</summary>
		private int goodsCount;
		/// <summary>合計金額</summary>
		private decimal price;
		#endregion

		#region プロパティ

		/// <summary>
		/// 来店日
		/// </summary>
		public DateTime InDate
		{
			get { return inDate; }
			set { inDate = value; }
		}

		/// <summary>
		/// 伝票番号(入店時間)
		/// </summary>
		public Time InTime
		{
			// The field comment calls the in-time the slip number; together with the visit date it
			// forms Key.
			get { return inTime; }
			set { inTime = value; }
		}

		/// <summary>
		/// レジ清算時間(出店時間)
		/// </summary>
		public Time OutTime
		{
			get { return outTime; }
			set { outTime = value; }
		}

		/// <summary>
		/// 伝票担当者
		/// </summary>
		public Name SlipChargeName
		{
			// The field starts as a new Name, so it is non-null unless a caller assigns null.
			get { return slipChargeName; }
			set { slipChargeName = value; }
		}

		/// <summary>カット人数</summary>
		public int CutCount
		{
			get { return cutCount; }
			// The counts are plain ints with no range check, so any value, negative included, is
			// stored as given.
			set { cutCount = value; }
		}

		/// <summary>パーマ人数</summary>
		public int PermanentCount
		{
			get { return permanentCount; }
			set { permanentCount = value; }
		}

		/// <summary>カラー人数</summary>
		public int ColorCount
		{
			get { return colorCount; }
			set { colorCount = value; }
		}

		/// <summary>スタイリング人数</summary>
		public int StylingCount
		{
			get { return stylingCount; }
			set { stylingCount = value; }
		}

		/// <summary>トリートメント人数</summary>
		public int TreatmentCount
		{
			get { return treatmentCount; }
			set { treatmentCount = value; }
		}

		/// <summary>リラクゼーション人数</summary>
		public int RelaxationCount
		{
			get { return relaxationCount; }
			set { relaxationCount = value; }
		}

		/// <summary>メイク人数</summary>
		public int MakeCount
		{
			get { return makeCount; }
			set { makeCount = value; }
		}

		/// <summary>エステティーク人数</summary>
		public int EsthetiqueCount
		{
			get { return esthetiqueCount; }
			set { esthetiqueCount = value; }
		}

		/// <summary>ネイル人数</summary>
		public int NailCount
		{
			get { return nailCount; }
			set { nailCount = value; }
		}

		/// <summary>簡易着付け人数</summary>
		public int DressingCount
		{
			get { return dressingCount; }
			set { dressingCount = value; }
		}

		/// <summary>その他人数</summary>
		public int OtherCount
		{
			get { return otherCount; }
			set { otherCount = value; }
		}

		/// <summary>物販人数</summary>
		public int GoodsCount
		{
			get { return goodsCount; }
			set { goodsCount = value; }
		}

		/// <summary>合計金額</summary>
		public decimal Price
		{
			// Price is a decimal, so amounts keep exact decimal values.
			get { return price; }
			set { price = value; }
		}

		/// <summary>
		/// キー項目
		/// </summary>
		public string Key
		{
			// Key is recomputed on every read, so changing InDate or InTime changes it; a
			// collection keyed by the old Key will not find the object under the new one.
			get { return CreateKey(inDate, inTime); }
		}
		#endregion

		#region staticメソッド

		/// <summary>
		/// キー作成
		/// </summary>
		/// <param name="inDate">日付</param>
		/// <param name="inTime">時刻</param>
		/// <returns>キー項目</returns>
		public static string CreateKey(DateTime inDate, Time inTime)
		{
			// The date is written as yyyy/MM/dd, followed directly by the time's ToString text
			// with no separator. The slash in a .NET custom format is the current culture's date
			// separator, so keys built under different cultures can differ.
			return inDate.ToString("yyyy/MM/dd") + inTime.ToString();
		}
		#endregion
	}
}
