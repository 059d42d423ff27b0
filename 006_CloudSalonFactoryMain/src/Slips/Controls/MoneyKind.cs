namespace Cloud.SalonFactory.Main.Slips.Controls {
	/// <summary>
	/// 金種を表現します。
	/// </summary>
	public enum MoneyKind {
		/// <summary>未設定</summary>
		None = 0,
		/// <summary>\10000</summary>
		TenThousand = 10000,
		/// <summary>\5000</summary>
		FiveThousand = 5000,
		/// <summary>\2000</summary>
		TwoThousand = 2000,
		/// <summary>\1000</summary>
		Thousand = 1000,
		/// <summary>\500</summary>
		FiveHundred = 500,
		/// <summary>\100</summary>
		Hundred = 100,
		/// <summary>\50</summary>
		Fifty = 50,
		/// <summary>\10</summary>
		Ten = 10,
		/// <summary>\5</summary>
		Five = 5,
		/// <summary>\1</summary>
		One = 1,
	}
}
