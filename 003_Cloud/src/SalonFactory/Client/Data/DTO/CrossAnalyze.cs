namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// クロス集計の1行（集計グループごとの来店数・売上・予約数）
	/// </summary>
	public sealed class CrossAnalyze
	{
		/// <summary>集計グループ名</summary>
		public string GroupText { get; set; }
		/// <summary>過去表示レベル（0:当期、1以降:過去期）</summary>
		public int PastShowLevel { get; set; }
		/// <summary>来店数</summary>
		public int Instate { get; set; }
		/// <summary>1回来店数</summary>
		public int OnceInstate { get; set; }
		/// <summary>新規会員来店数</summary>
		public int NewMemberInstate { get; set; }
		/// <summary>再来会員来店数</summary>
		public int AgainMemberInstate { get; set; }
		/// <summary>固定客来店数</summary>
		public int FixInstate { get; set; }
		/// <summary>新規フリー来店数</summary>
		public int NewFreeInstate { get; set; }
		/// <summary>フリー来店数</summary>
		public int FreeInstate { get; set; }
		/// <summary>売上合計</summary>
		public long TotalPrice { get; set; }
		/// <summary>予約数</summary>
		public int Reserve { get; set; }
		/// <summary>キャンセル数</summary>
		public int Cancel { get; set; }
	}
}
