using log4net;
namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// BusinessReserveKindの概要の説明です。
	/// </summary>
	public sealed class BusinessReserveKind: AbstractKindBase {
		/// <summary>
		/// BUSINESS用定数
		/// </summary>
		public const string BUSINESS = "B";
		/// <summary>
		/// RESERVE用定数
		/// </summary>
		public const string RESERVE = "R";
		/// <summary>
		/// Businessのプロパティ
		/// </summary>
		public static BusinessReserveKind Business {
			// Each accessor returns a new instance.
			get {
				return new BusinessReserveKind(BUSINESS);
			}
		}
		/// <summary>
		/// Reserveのプロパティ
		/// </summary>
		public static BusinessReserveKind Reserve {
			get {
				return new BusinessReserveKind(RESERVE);
			}
		}
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		private BusinessReserveKind() {
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		private BusinessReserveKind(string kind): base (kind) {}
		/// <summary>
		/// Textのgetプロパティメソッド
		/// </summary>
		public string Text {
			get {
				// The empty code is not valid here, so it is logged and shown as the error mark.
				switch (kind) {
					case BUSINESS:
						return "営業時間";
					case RESERVE:
						return "予約受付";
					default:
						logger.Warn("不正な営業予約区分:" + kind);
						return AbstractKindBase.ERROR;
				}
			}
		}
		/// <summary>
		/// 予約判定
		/// </summary>
		/// <returns></returns>
		public bool IsReserve() {
			return kind == RESERVE;
		}
		public BusinessReserveKind Clone() {
			return new BusinessReserveKind(kind);
		}
	}
}
