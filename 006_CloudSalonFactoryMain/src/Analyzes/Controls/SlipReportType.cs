namespace Cloud.SalonFactory.Main.Analyzes.Controls {
	/// <summary>
	/// 伝票報告書の種類を表します。
	/// </summary>
	public enum SlipReportType {
		/// <summary>
		/// 日に対する報告書。
		/// </summary>
		Daily,
		/// <summary>
		/// 週に対する報告書。
		/// </summary>
		Weekly,
		/// <summary>
		/// 月に対する報告書。
		/// </summary>
		Monthly,
		/// <summary>
		/// 年に対する報告書。
		/// </summary>
		Year,
		/// <summary>
		/// 任意設定する報告書。
		/// </summary>
		Arbitrariness,
	}
}
