/*
 * Wraps the choice between automatic and manual member code numbering. Name gives a display label,
 * and IsTrue answers true for the automatic setting.
 */
using System;
using log4net;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 会員コード採番区分を表す列挙可能な型安全な列挙型クラス
	/// 不変オブジェクト
	/// </summary>
	public sealed class MemberCodingKind : AbstractKindExBase {

		private const string AUTO = "";
		private const string MANUAL = "M";

		public static MemberCodingKind Auto {
            get { return new MemberCodingKind(MemberCodingKind.AUTO); }
		}

		public static MemberCodingKind Manual {
            get { return new MemberCodingKind(MemberCodingKind.MANUAL); }
		}

		private MemberCodingKind() { }

        private MemberCodingKind(string kind) : base(kind) { }

		/// <summary>
		/// An unknown code logs a warning and shows ？.
		/// </summary>
		public string Name {
			get {
				switch (kind) {
				case AUTO:
					return "自動";
				case MANUAL:
					return "手動";
				default:
					logger.Warn("不正な会員コード採番区分:" + kind);
					return "？";
				}
			}
		}

		public bool IsAuto() {
			return kind == MemberCodingKind.AUTO;
		}

		/// <summary>
		/// SetAuto and SetManual change this instance's code in place; each access to Auto or
		/// Manual gives a new instance, so other callers' objects are not touched.
		/// </summary>
		public void SetAuto() {
			kind = MemberCodingKind.AUTO;
		}

        public void SetManual() {
            kind = MemberCodingKind.MANUAL;
		}

        protected override bool IsTrue() {
            return this.IsAuto();
        }

		#region ICloneable メンバ

		public MemberCodingKind Clone() {
			return new MemberCodingKind(kind);
		}

		#endregion
	}
}
