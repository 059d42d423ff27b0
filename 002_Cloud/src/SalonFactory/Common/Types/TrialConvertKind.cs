namespace Cloud.SalonFactory.Common.Types {
	/// <summary>体験版データ移行区分</summary>
	public sealed class TrialConvertKind : AbstractKindBase {

		/// <summary>新規に始める</summary>
		private const string NEW = "N";

		/// <summary>マスタのみ移行</summary>
		private const string CONVERT_MASTER_ONLY = "M";

		/// <summary>すべて移行</summary>
		private const string CONVERT_ALL = "A";

		/// <summary>未選択</summary>
		public static TrialConvertKind None {
			// None is built without a code, unlike the other three, which each pass one of the
			// constants.
			get { return new TrialConvertKind(); }
		}

		/// <summary>新規に始める</summary>
		public static TrialConvertKind New {
			// Each read returns a new instance, so two reads of the same property give different
			// objects.
			get { return new TrialConvertKind(NEW); }
		}

		/// <summary>マスタのみ移行</summary>
		public static TrialConvertKind ConvertMasterOnly {
			get { return new TrialConvertKind(CONVERT_MASTER_ONLY); }
		}

		/// <summary>すべて移行</summary>
		public static TrialConvertKind ConvertAll {
			get { return new TrialConvertKind(CONVERT_ALL); }
		}

		private TrialConvertKind() { }

		private TrialConvertKind(string kind) : base(kind) { }
	}
}
