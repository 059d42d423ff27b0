namespace Cloud.SalonFactory.Client.Sys
{
	/// <summary>
	/// 契約オプションの利用状態。
	/// 各フラグはサーバーのオプション利用情報から OptionDao.SetOption が設定し、初期値はすべて未契約です。
	/// </summary>
	public sealed class Option
	{
		/// <summary>ポイント (PNT)</summary>
		public bool IsPoint { get; set; }

		/// <summary>レジ (RAR)</summary>
		public bool IsPos { get; set; }

		/// <summary>エクスポート (EXP)</summary>
		public bool IsExport { get; set; }

		/// <summary>予定 (SCH)</summary>
		public bool IsSchedule { get; set; }

		/// <summary>レポートメール (RML)</summary>
		public bool IsReportMail { get; set; }

		/// <summary>DM (DMA)</summary>
		public bool IsDM { get; set; }

		/// <summary>分析 (ANA)</summary>
		public bool IsAnalyze { get; set; }

		public bool IsPointAvailable() { return IsPoint; }

		public bool IsPosAvailable() { return IsPos; }

		public bool IsExportAvailable() { return IsExport; }

		public bool IsScheduleAvailable() { return IsSchedule; }

		public bool IsReportMailAvailable() { return IsReportMail; }

		public bool IsDMAvailable() { return IsDM; }

		public bool IsAnalyzeAvailable() { return IsAnalyze; }

		/// <summary>
		/// 24時間（勤務時間詳細）オプション。サーバーのオプション利用情報にこれを表すコードは無く、SetOption は設定しません。
		/// </summary>
		public bool IsTime24Available() { return false; }
	}
}
