/*
 * Issues row IDs as tick-count strings, each greater than the last one issued in this process.
 */
using System;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>行ID</summary>
	public sealed class RowID {

		/// <summary>新規</summary>
		/// <remarks>現時刻tick数を行IDとする（前回以下なら前回+1）</remarks>
		public static String New { get { lock (sync) { lastTicks = Math.Max(DateTime.Now.Ticks, lastTicks + 1); return lastTicks.ToString(); } } }

		/// <summary>
		/// Guards lastTicks so concurrent calls never get the same ID.
		/// </summary>
		private static readonly object sync = new object();
		/// <summary>
		/// Last issued value, zero until the first call.
		/// </summary>
		private static long lastTicks;
	}
}
