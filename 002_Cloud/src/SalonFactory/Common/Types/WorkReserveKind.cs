using log4net;
namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// WorkReserveKindの概要の説明です。
	/// </summary>
	public sealed class WorkReserveKind: AbstractKindBase {
		/// <summary>
		/// WORK用定数
		/// </summary>
		public const string WORK = "W";
		/// <summary>
		/// RESERVE用定数
		/// </summary>
		public const string RESERVE = "R";
		/// <summary>
		/// Workのプロパティ
		/// </summary>
		public static WorkReserveKind Work {
			// No None accessor exists here. Only the private default constructor can produce the
			// empty code.
			get {
				return new WorkReserveKind(WORK);
			}
		}
		/// <summary>
		/// Reserveのプロパティ
		/// </summary>
		public static WorkReserveKind Reserve {
			get {
				return new WorkReserveKind(RESERVE);
			}
		}
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		private WorkReserveKind() {
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		private WorkReserveKind(string kind): base (kind) {}
		/// <summary>
		/// Textのgetプロパティメソッド
		/// </summary>
		public string Text {
			get {
				// The empty code is not a valid value here, so it is logged and shown as the error
				// mark.
				switch (kind) {
					case WORK:
						return "勤務時間";
					case RESERVE:
						return "予約受付";
					default:
						logger.Warn("不正な勤務予約区分:" + kind);
						return AbstractKindBase.ERROR;
				}
			}
		}
		/// <summary>
		/// 予約判定
		/// </summary>
		/// <returns></returns>
		public bool IsReserve() {
			// Any code other than "R" counts as not reserved, including the empty code.
			return kind == RESERVE;
		}
		public WorkReserveKind Clone() {
			return new WorkReserveKind(kind);
		}
	}
}
