/*
 * Wraps whether plans for earlier days are shown; IsShow is true only for S, and IsTrue gives the
 * same answer.
 */
using System;
using log4net;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 前日以前の予定表示区分を表す列挙可能な型安全な列挙型クラス
	/// 不変オブジェクト
	/// </summary>
	public sealed class PastShowKind : AbstractKindExBase {

		public const string HIDDEN = "";
		public const string SHOW = "S";

		public static PastShowKind Show {
            get { return new PastShowKind(PastShowKind.SHOW); }
		}

		public static PastShowKind Hidden {
            get { return new PastShowKind(PastShowKind.HIDDEN); }
		}

		private PastShowKind() { }

		private PastShowKind(string kind) : base(kind) { }

		/// <summary>
		/// Only the hidden code shows 非表示; every other code, unknown ones included, shows 表示
		/// without a warning.
		/// </summary>
		public string Name {
			get {
				if (kind == HIDDEN)
					return "非表示";
				else
					return "表示";
			}
		}

		public bool IsShow() {
			return kind == PastShowKind.SHOW;
		}

		protected override bool IsTrue() {
			return this.IsShow();
		}

		#region ICloneable メンバ

		public PastShowKind Clone() {
			return new PastShowKind(kind);
		}
		#endregion
	}

}
