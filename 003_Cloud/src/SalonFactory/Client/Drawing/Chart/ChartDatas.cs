/*
 * Collects chart series and derives the axis range and tick marks from all their values. GetMax
 * and GetMin scan every value and keep the raw extreme in the fields that MaxValue and MinValue
 * return. When ScaleIncrement is at least 1, they widen that extreme to a multiple of it.
 * GetScaleCount and GetScales call GetMax and GetMin again each time, so ScaleIncrement must be
 * set before them.
 */
using System.Collections.Generic;

namespace Cloud.SalonFactory.Client.Drawing.Chart
{
	/// <summary>
	/// チャートデータクラス
	/// </summary>
	public class ChartDatas
	{
		/// <summary>チャートセット</summary>
		private IList<ChartData> chartDatas;
		/// <summary>最大値</summary>
		private decimal maxValue;
		/// <summary>最小値</summary>
		private decimal minValue;
		/// <summary>スケールするときの増減値</summary>
		private decimal scaleIncrement;


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ChartDatas()
		{
			this.chartDatas = new List<ChartData>();
			// These stay -1 until GetMax or GetMin has run.
			this.maxValue = -1;
			this.minValue = -1;
			this.scaleIncrement = 0;
		}


		/// <summary>
		/// チャートデータ全部の最大値
		/// </summary>
		public decimal MaxValue
		{
			get{return this.maxValue;}
		}


		/// <summary>
		/// チャートデータ全部の最小値
		/// </summary>
		public decimal MinValue
		{
			get{return this.minValue;}
		}

		/// <summary>
		/// チャートデータを取得します。
		/// </summary>
		public IList<ChartData> ChartDataList
		{
			get{return this.chartDatas;}
		}


		public decimal ScaleIncrement
		{
			set { this.scaleIncrement = value;  }
			get { return this.scaleIncrement; }
		}


		/// <summary>
		/// チャートの最大値を取得します
		/// </summary>
		public decimal GetMax()
		{
			this.maxValue = -1;
			bool found = false;
			foreach (ChartData chartData in chartDatas)
			{
				foreach (decimal data in chartData.Values)
				{
					// The found flag makes the first value win even if it is below -1; with no
					// values maxValue stays -1.
					if (!found || (data > this.maxValue))
					{
						this.maxValue = data;
						found = true;
					}
				}
			}
			decimal incre = GetIncrement();
			// An increment below 1, including 0, skips rounding and returns the raw maximum.
			if (incre < 1)
			{
				return this.maxValue;
			}

			decimal max = 0;
			// Rounds up to the next multiple strictly above: with increment 10, a maximum of 23
			// gives 30 and 30 gives 40; a negative maximum gives 0.
			while (this.maxValue >= max)
			{
				max += incre;
			}

			return max;
		}

		/// <summary>
		/// チャートの最小値を取得します。
		/// </summary>
		public decimal GetMin()
		{
			this.minValue = -1;
			bool found = false;
			foreach (ChartData chartData in chartDatas)
			{
				foreach (decimal data in chartData.Values)
				{
					if (!found || (data < this.minValue))
					{
						this.minValue = data;
						found = true;
					}
				}
			}
			// A non-negative minimum puts the axis at 0; with no values the minimum stays -1 and
			// takes the negative path.
			if (minValue >= 0) return 0;

			decimal incre = GetIncrement();
			if (incre < 1)
			{
				return this.minValue;
			}

			decimal min = 0;
			// Rounds down strictly below: with increment 10, -23 gives -30 and -20 also gives -30.
			while (this.minValue <= min)
			{
				min -= incre;
			}

			return min;
		}


		/// <summary>
		/// チャートスケール値を取得します
		/// </summary>
		public decimal GetIncrement()
		{
			return scaleIncrement;
		}



		public decimal GetScaleCount()
		{
			decimal max = GetMax();
			if (max < 0)
			{
				max = 0;
			}
			decimal min = GetMin();
			decimal sMax = max - min;
			decimal val = GetIncrement();
			// A zero increment returns 0 instead of dividing by zero.
			if (val == 0) return 0;

			// For example max 30, min -10 and increment 10 give 40 / 10 = 4.
			return sMax / val;
		}



		public IList<Scale> GetScales()
		{
			decimal min = GetMin();
			decimal val = GetIncrement();
			decimal cnt = GetScaleCount();
			// Returns null, not an empty list, when there is no increment or no span.
			if (val == 0 || cnt == 0) return null;
			IList<Scale> scales = new List<Scale>();

			// Ticks run inclusively from min, so the count of 4 above gives five ticks: -10, 0,
			// 10, 20, 30.
			for (decimal i = 0; i <= cnt; i++)
			{
				decimal s = min + (val * i);
				scales.Add(new Scale(s, s.ToString()));
			}
			return scales;
		}



		/// <summary>
		/// One tick: its value and the label drawn for it.
		/// </summary>
		public class Scale
		{
			private decimal value;
			private string text;



			public Scale(decimal value, string text)
			{
				this.value = value;
				this.text = text;
			}


			public decimal Value
			{
				get{return this.value;}
				set{this.value = value;}
			}

			public string Text
			{
				get{return this.text;}
				set{this.text = value;}
			}
		}
	}
}
