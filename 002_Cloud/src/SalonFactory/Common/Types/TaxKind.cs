/*
 * Wraps tax-included or tax-excluded pricing, with a display name, setters that change the code in
 * place, and IsTrue answering true for tax-included.
 */
using System;
using log4net;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 税区分を表す列挙可能な型安全な列挙型クラス
	/// 不変オブジェクト
	/// </summary>
	public sealed class TaxKind : AbstractKindExBase {

		private const string IN = "";
		private const string OUT = "O";

        public static TaxKind In {
			get { return new TaxKind(TaxKind.IN); }
		}

		public static TaxKind Out {
			get { return new TaxKind(TaxKind.OUT); }
		}

		private TaxKind() { }

		private TaxKind(string kind) : base(kind) { }

		/// <summary>
		/// An unknown code logs a warning and shows ？.
		/// </summary>
		public string Name {
			get {
				switch (kind) {
				case IN:
					return "内税";
				case OUT:
					return "外税";
				default:
					logger.Warn("不正な税区分:" + kind);
					return "？";
				}
			}
		}

		public bool IsIn() {
			return kind == TaxKind.IN;
		}

		/// <summary>
		/// SetIn and SetOut change only this instance, since each access to In or Out builds a new
		/// one.
		/// </summary>
		public void SetIn() {
			kind = TaxKind.IN;
		}

		public void SetOut() {
			kind = TaxKind.OUT;
		}

		protected override bool IsTrue() {
			return this.IsIn();
		}

		#region ICloneable メンバ

		public TaxKind Clone() {
			return new TaxKind(kind);
		}

		#endregion
	}
}
