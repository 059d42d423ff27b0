/*
 * A three-way attention flag held as a one-letter code: 'A' means present, 'N' means none, and an
 * empty code is shown as すべて (all). Static accessors return new instances, so calling SetAttention
 * or SetNormal on one never changes another.
 */
using log4net;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>注意情報拡張区分</summary>
	public sealed class AttentionKindEx : AbstractKindExBase {

		/// <summary>注意情報あり</summary>
		private const string ATTENTION = "A";

		/// <summary>通常</summary>
		private const string NORMAL = "N";

		/// <summary>空</summary>
		public static AttentionKindEx None {
			get { return new AttentionKindEx(); }
		}

		/// <summary>注意情報あり</summary>
		public static AttentionKindEx Attention {
			get { return new AttentionKindEx(ATTENTION); }
		}

		/// <summary>通常</summary>
		public static AttentionKindEx Normal {
			get { return new AttentionKindEx(NORMAL); }
		}

		private AttentionKindEx() { }

		/// <param name="kind">拡張区分情報</param>
		private AttentionKindEx(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case ""		: return "すべて";
					case ATTENTION	: return "あり";
					case NORMAL	: return "なし";
					default		: logger.Warn("不正な注意区分:" + this.kind); return "？";
				}
			}
		}
		
		public bool IsNormal() { return this.kind == NORMAL; }

		public bool IsAttention() { return this.kind == ATTENTION; }

		public void SetNormal() { this.kind = NORMAL; }

		public void SetAttention() { this.kind = ATTENTION; }

		/// <summary>
		/// Only 'A' counts as true for the base class; both 'N' and an empty code are false.
		/// </summary>
		protected override bool IsTrue() {
			return this.IsAttention();
		}

		public AttentionKindEx Clone() {
			return new AttentionKindEx(this.kind);
		}
	}
}
