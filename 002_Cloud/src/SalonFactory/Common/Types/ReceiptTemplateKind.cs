using System.Collections.Generic;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>レシートテンプレート区分</summary>
	public sealed class ReceiptTemplateKind : AbstractKindBase {

		/// <summary>レシート</summary>
		private const string RECEIPT = "R";

		/// <summary>会計レシート</summary>
		private const string SLIP_RECEIPT = "S";

		/// <summary>アンケート</summary>
		private const string QUESTIONNAIRE = "Q";

		/// <summary>レシート</summary>
		public static ReceiptTemplateKind Receipt {
			// Each getter returns a new instance, so two Receipt values match only by code, never
			// by reference.
			get { return new ReceiptTemplateKind(RECEIPT); }
		}

		/// <summary>会計レシート</summary>
		public static ReceiptTemplateKind SlipReceipt {
			get { return new ReceiptTemplateKind(SLIP_RECEIPT); }
		}

		/// <summary>アンケート</summary>
		public static ReceiptTemplateKind Questionnaire {
			get { return new ReceiptTemplateKind(QUESTIONNAIRE); }
		}

		/// <summary>選択肢の一覧</summary>
		public static IList<ReceiptTemplateKind> TemplateKinds {
			get {
				// A new list is built on every call, in the order receipt, slip receipt,
				// questionnaire, so changing it does not affect later calls.
				IList<ReceiptTemplateKind> kinds = new List<ReceiptTemplateKind>();
				kinds.Add(Receipt);
				kinds.Add(SlipReceipt);
				kinds.Add(Questionnaire);
				return kinds;
			}
		}

		private ReceiptTemplateKind() { }

		private ReceiptTemplateKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case RECEIPT: return "レシート";
					case SLIP_RECEIPT: return "会計レシート";
					case QUESTIONNAIRE: return "アンケート";
					// An unknown code is logged and gives ERROR rather than throwing.
					default: logger.Warn("不正なレシートテンプレート区分:" + this.kind); return ERROR;
				}
			}
		}

		public ReceiptTemplateKind Clone() {
			return new ReceiptTemplateKind(this.kind);
		}
	}
}
