/*
 * Holds the record of one customer import run: a history number, the timestamps of its start,
 * upload start, registration start, main registration start and end, a status, an MD5 hash string,
 * a file key and a row count. Each value has a plain get/set property with no checks. Date fields
 * start at SalonFactoryCommon.NULL_DATE, the status starts at ImportStatusKind.Start and the
 * strings start empty. The record's key is built from the history number alone, and Clone yields
 * an independent instance that carries the same RowID as the source.
 */
using System;

using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 顧客インポート結果履歴DTO。
	/// </summary>
	[Serializable]
	public sealed class CustomerImpHistory : AbstractDtoBase
	{
        #region フィールド
        /// <summary>履歴番号</summary>
		private long historyNumber;
		/// <summary>開始日時</summary>
		private DateTime startDateTime = SalonFactoryCommon.NULL_DATE;
		/// <summary>アップロード開始日時</summary>
		private DateTime uploadStartDateTime = SalonFactoryCommon.NULL_DATE;
		/// <summary>登録開始日時</summary>
		private DateTime tempRegStartDateTime = SalonFactoryCommon.NULL_DATE;
		/// <summary>本登録開始日時</summary>
		private DateTime customerRegStartDateTime = SalonFactoryCommon.NULL_DATE;
		/// <summary>終了日時</summary>
		private DateTime endDateTime = SalonFactoryCommon.NULL_DATE;
		/// <summary>状態区分</summary>
		private ImportStatusKind importStatusKind = ImportStatusKind.Start;
		/// <summary>ハッシュ値(MD5)</summary>
		private string hashValue = "";
		/// <summary>ファイルキー</summary>
		private string fileKey = "";
        /// <summary>対象行数</summary>
        private int regCount = 0;
        #endregion
        #region 外部向けプロパティ
        /// <summary>履歴番号</summary>
		public long HistoryNumber
		{
			get{ return this.historyNumber; }
			set{ this.historyNumber = value; }
		}
		/// <summary>開始日時</summary>
		public DateTime StartDateTime
		{
			get{ return this.startDateTime; }
			set{ this.startDateTime = value; }
		}
		/// <summary>アップロード開始日時</summary>
		public DateTime UploadStartDateTime
		{
			get{ return this.uploadStartDateTime; }
			set{ this.uploadStartDateTime = value; }
		}
		/// <summary>登録開始日時</summary>
		public DateTime TempRegStartDateTime
		{
			get{ return this.tempRegStartDateTime; }
			set{ this.tempRegStartDateTime = value; }
		}
		/// <summary>本登録開始日時</summary>
		public DateTime CustomerRegStartDateTime
		{
			get{ return this.customerRegStartDateTime; }
			set{ this.customerRegStartDateTime = value; }
		}
		/// <summary>終了日時</summary>
		public DateTime EndDateTime
		{
			get{ return this.endDateTime; }
			set{ this.endDateTime = value; }
		}
		/// <summary>状態区分</summary>
		public ImportStatusKind ImportStatusKind
		{
			get{ return this.importStatusKind; }
			set{ this.importStatusKind = value; }
		}
		/// <summary>ハッシュ値(MD5)</summary>
		public string HashValue
		{
			get{ return this.hashValue; }
			set{ this.hashValue = value; }
		}
		/// <summary>ファイルキー</summary>
		public string FileKey
		{
			get{ return this.fileKey; }
			set{ this.fileKey = value; }
		}
        /// <summary>対象行数</summary>
        public int RegCount
        {
            get { return this.regCount; }
            set { this.regCount = value; }
        }
        /// <summary>
        /// キーを取得。
        /// </summary>
        public override string Key
		{
			// The key depends only on historyNumber, so two histories with the same number share a
			// key whatever their other values.
			get{ return CreateKey(this.historyNumber); }
		}
        #endregion
        #region メソッド
        /// <summary>
		/// キー作成。
		/// </summary>
		/// <param name="sequence">シーケンス</param>
		/// <returns>キー</returns>
		public static string CreateKey(long sequence)
		{
            // Plain decimal text with no padding or prefix, e.g. sequence 1205 gives "1205" and -3
            // gives "-3".
            return sequence.ToString();
		}

		/// <summary>
		/// オブジェクトコピー
		/// </summary>
		/// <returns></returns>
		public CustomerImpHistory Clone()
		{
			// Builds a new instance and copies every field through its setter, so later changes to
			// either object do not affect the other.
			CustomerImpHistory result = new CustomerImpHistory();
			result.HistoryNumber	= this.historyNumber;
			result.StartDateTime	= this.startDateTime;
			result.UploadStartDateTime	= this.uploadStartDateTime;
			result.TempRegStartDateTime	= this.tempRegStartDateTime;
			result.CustomerRegStartDateTime	= this.customerRegStartDateTime;
			result.EndDateTime	= this.endDateTime;
			result.ImportStatusKind	= this.importStatusKind;
			result.HashValue	= this.hashValue;
			result.FileKey	= this.fileKey;
			result.RegCount	= this.regCount;
			// RowID is copied from the base class's rowId field, so the copy keeps the same row
			// identity as the source.
			result.RowID = this.rowId;
			return result;
		}
		#endregion
	}
}
