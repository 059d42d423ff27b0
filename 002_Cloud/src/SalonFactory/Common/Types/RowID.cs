using System;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>行ID</summary>
	public sealed class RowID {

		/// <summary>新規</summary>
		/// <remarks>現時刻tick数を行IDとする</remarks>
		public static String New { get { return DateTime.Now.Ticks.ToString(); } }
	}
}
