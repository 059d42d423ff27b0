using log4net;
namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 契約方法を表す区分のクラス
	/// </summary>
	public sealed class ContractKind: AbstractKindBase
	{
		/// <summary>
		/// FREE用定数
		/// </summary>
		private const string FREE = "F";
		/// <summary>
		/// YEAR用定数
		/// </summary>
		private const string YEAR = "Y";
		/// <summary>
		/// MONTH用定数
		/// </summary>
		private const string MONTH = "M";
		/// <summary>
		/// ContractKindのプロパティ
		/// </summary>
		public static ContractKind Free {
			// Each accessor returns a new instance.
			get {
				return new ContractKind(FREE);
			}
		}
		/// <summary>
		/// ContractKindのプロパティ
		/// </summary>
		public static ContractKind Year {
			get {
				return new ContractKind(YEAR);
			}
		}
		/// <summary>
		/// ContractKindのプロパティ
		/// </summary>
		public static ContractKind Month {
			get {
				return new ContractKind(MONTH);
			}
		}

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		private ContractKind() {
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		private ContractKind(string kind): base (kind) {}
		/// <summary>
		/// GetShortNameメソッド
		/// </summary>
		public string GetShortName() {
			// The literals repeat the private constants, so both must change together. Unknown or
			// empty codes give an empty string, and nothing is logged.
			switch (kind) {
				case "F":
					return "無料";
				case "Y":
					return "年";
				case "M":
					return "月々";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// 無料判定
		/// </summary>
		/// <returns></returns>
		public bool IsFree() {
			return kind == FREE;
		}
		/// <summary>
		/// 年払い判定
		/// </summary>
		/// <returns></returns>
		public bool IsYear() {
			return kind == YEAR;
		}
		/// <summary>
		/// 月々払い判定
		/// </summary>
		/// <returns></returns>
		public bool IsMonth() {
			return kind == MONTH;
		}
	}
}
