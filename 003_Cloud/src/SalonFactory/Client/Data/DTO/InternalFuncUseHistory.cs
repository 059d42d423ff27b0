/*
 * Holds one history entry of an internal function use: its history number, function-use kind, time
 * of use and mail contents. It copies itself into another instance, or into a new one through
 * Clone.
 */
using System;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Sys;


namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// メール送信履歴情報を保持するDTOです。
	/// </summary>
	public sealed class InternalFuncUseHistory : AbstractDtoBase
	{
		//コンストラクタ
		public InternalFuncUseHistory()
		{
			this.historyNumber = "";
			this.funcUseKind = new FuncUseKind();
			// The use time starts at NULL_DATE and the kind at a fresh FuncUseKind, so a new entry
			// has no null members.
			this.funcUseDatetime = SalonFactoryCommon.NULL_DATE;
			this.mailContents = "";
		}

		//フィールド
		private string historyNumber;
		private FuncUseKind funcUseKind;
		private DateTime funcUseDatetime;
		private string mailContents;

		//プロパティ
		/// <summary>
		/// 送信履歴番号を取得または設定します。
		/// </summary>
		public string HistoryNumber
		{
			get { return this.historyNumber; }
			set { this.historyNumber = value; }
		}

		/// <summary>
		/// 内部利用機能種別を取得または設定します。
		/// </summary>
		public FuncUseKind FuncUseKind
		{
			get { return this.funcUseKind; }
			set { this.funcUseKind = value; }
		}

		/// <summary>
		/// 機能利用日時を取得または設定します。
		/// </summary>
		public DateTime FuncUseDatetime
		{
			get { return this.funcUseDatetime; }
			set { this.funcUseDatetime = value; }
		}

		/// <summary>
		/// メール内容を取得または設定します。
		/// </summary>
		public string MailContents
		{
			get { return this.mailContents; }
			set { this.mailContents = value; }
		}

		//Key
		public override string Key
		{
			// The history number string is used unchanged as the key.
			get { return this.HistoryNumber; }
		}

		//メソッド
		public InternalFuncUseHistory Copy(InternalFuncUseHistory dto)
		{
			dto.HistoryNumber = this.historyNumber;
			// Only FuncUseKind goes through Clone; the other members are strings or a DateTime and
			// are assigned directly.
			dto.FuncUseKind = this.funcUseKind.Clone();
			dto.FuncUseDatetime = this.funcUseDatetime;
			dto.MailContents = this.mailContents;
			dto.RowID = this.RowID;

			return dto;
		}

		public InternalFuncUseHistory Clone()
		{
			return this.Copy(new InternalFuncUseHistory());
		}
	}
}
