/*
 * Holds one chart series: a label fixed at construction and a list of decimal values.
 */
using Cloud.SalonFactory.Common.Sys;
using System.Collections.Generic;
namespace Cloud.SalonFactory.Client.Drawing.Chart
{
	public class ChartData
	{
		private string label = null;
		private IList<decimal> values;
		public ChartData(string label) : this(label, new List<decimal>())
		{
		}
		/// <summary>
		/// The caller's list is stored as given, not copied, so later changes to it show in Values.
		/// </summary>
		public ChartData(string label, IList<decimal> values)
		{
			this.label = label;
			this.values = values;
		}
		public string Label
		{
			get
			{
				return label;
			}
		}
		public IList<decimal> Values
		{
			get
			{
				return values;
			}
			set
			{
				this.values = value;
			}
		}
	}
}
