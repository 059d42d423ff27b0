namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// メニュー組合せ分析の1行（同時に購入された最大3つのメニュー）
	/// </summary>
	public sealed class MenuCombination
	{
		/// <summary>同時購入者数</summary>
		public int SimultaneityCount { get; set; }
		/// <summary>期間中の売上数</summary>
		public int MenuAllCount { get; set; }
		/// <summary>メニュー1の売上数</summary>
		public int Menu1Count { get; set; }
		/// <summary>メニュー2の売上数</summary>
		public int Menu2Count { get; set; }
		/// <summary>メニュー3の売上数</summary>
		public int Menu3Count { get; set; }
		/// <summary>メニュー1の区分</summary>
		public string Menu1Kind { get; set; }
		/// <summary>メニュー1のコード</summary>
		public string Menu1Code { get; set; }
		/// <summary>メニュー2の区分</summary>
		public string Menu2Kind { get; set; }
		/// <summary>メニュー2のコード</summary>
		public string Menu2Code { get; set; }
		/// <summary>メニュー3の区分</summary>
		public string Menu3Kind { get; set; }
		/// <summary>メニュー3のコード</summary>
		public string Menu3Code { get; set; }
	}
}
