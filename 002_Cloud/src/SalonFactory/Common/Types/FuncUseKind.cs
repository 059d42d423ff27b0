using System;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 機能利用区分（どの機能でどの操作をしたか）。機能利用履歴と通知メールの本文に使います。
	/// </summary>
	public sealed class FuncUseKind {

		/// <summary>機能区分</summary>
		private FuncKind funcKind;

		/// <summary>操作区分</summary>
		private OperationKind operationKind;

		/// <summary>
		/// The default pair is None/None; these kinds have to be set before GetMailContents is
		/// useful.
		/// </summary>
		public FuncUseKind() : this(FuncKind.None, OperationKind.None) { }

		/// <param name="funcKind">機能区分</param>
		/// <param name="operationKind">操作区分</param>
		public FuncUseKind(FuncKind funcKind, OperationKind operationKind) {
			// Neither kind may be null when GetMailContents runs, because it reads Kind and Mark
			// from them.
			this.funcKind = funcKind;
			this.operationKind = operationKind;
		}

		/// <summary>機能区分</summary>
		public FuncKind FuncKind {
			get { return this.funcKind; }
			set { this.funcKind = value; }
		}

		/// <summary>操作区分</summary>
		public OperationKind OperationKind {
			get { return this.operationKind; }
			set { this.operationKind = value; }
		}

		/// <summary>機能の名称</summary>
		private string FuncName {
			get {
				// A kind missing from this switch gets an empty name, so the mail header shows
				// "【】" and no warning is logged.
				switch (this.funcKind.Kind) {
					case FuncKind.MAIN: return "本体";
					case FuncKind.RESERVE: return "予約";
					case FuncKind.COMING_SHOP: return "来店";
					case FuncKind.SLIP: return "伝票";
					case FuncKind.RECEIPT: return "レシート";
					case FuncKind.POINT: return "ポイント";
					case FuncKind.AUTHORIZE: return "権限";
					case FuncKind.USER: return "利用者";
					case FuncKind.MENU: return "技術メニュー";
					case FuncKind.GOODS: return "店販メニュー";
					case FuncKind.MAIN_ENVIRONMENT: return "環境設定";
					case FuncKind.DRAWER: return "入出金";
					case FuncKind.REGISTER_PREPARE: return "レジ準備金";
					case FuncKind.REGISTER_CHECK: return "レジ点検";
					case FuncKind.REGISTER_ENVIRONMENT: return "レジ環境設定";
					case FuncKind.OPTION: return "オプション";
					case FuncKind.SLIP_DAILY_TOTAL: return "日計";
					default: return "";
				}
			}
		}

		/// <summary>操作の名称</summary>
		private string OperationName {
			get {
				switch (this.operationKind.Kind) {
					case OperationKind.INSERT: return "登録";
					case OperationKind.UPDATE: return "変更";
					case OperationKind.DELETE: return "削除";
					case OperationKind.CANCELL: return "取消";
					case OperationKind.RETURN: return "戻し";
					case OperationKind.PRINT: return "印刷";
					case OperationKind.START: return "起動";
					case OperationKind.END: return "終了";
					default: return "";
				}
			}
		}

		/// <summary>
		/// 通知メールの本文。１行目に機能と操作（"◎【伝票】登録されました"）、続けて詳細を書きます。
		/// </summary>
		/// <param name="detail">詳細（項目ごとの行）</param>
		public string GetMailContents(string detail) {
			// The operation name is joined to "されました". For example, UPDATE gives "変更されました", and an
			// unlisted operation leaves just "されました".
			return GetMailContents(OperationName + "されました", detail);
		}

		/// <summary>
		/// 通知メールの本文。１行目に機能と操作の文言、続けて詳細を書きます。
		/// </summary>
		/// <param name="message">操作の文言（"起動されました"など）</param>
		/// <param name="detail">詳細（項目ごとの行）</param>
		public string GetMailContents(string message, string detail) {
			// The break after the header is Environment.NewLine, so it follows the platform the
			// code runs on. A null detail adds nothing.
			return this.funcKind.Mark + "【" + FuncName + "】" + message + Environment.NewLine + detail;
		}

		public FuncUseKind Clone() {
			return new FuncUseKind(this.funcKind.Clone(), this.operationKind.Clone());
		}
	}
}
