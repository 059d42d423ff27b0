/*
 * Holds one analysis range entry. It is either a time range or a numeric range, chosen by its
 * AnalyzeRangeKind, and it can become display text or the comparison part of a SQL WHERE clause.
 * For time kinds, the DRangeKind code picks the shape and StartTime/EndTime supply the bounds;
 * otherwise NRangeKind and StartValue/EndValue do. ToString and GetRangeKindConditionSql switch on
 * the same kind codes, so a code added to one switch belongs in the other too.
 */
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;


namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 解析レンジ情報を保持するDTOです。
	/// </summary>
	public sealed class AnalyzeRange : AbstractDtoBase
	{
		//コンストラクタ
		public AnalyzeRange()
		{
			this.analyzeRangeKind = AnalyzeRangeKind.None;
			this.sequece = "";
			this.dRangeKind = DRangeKind.Between;
			this.nRangeKind = NRangeKind.Between;
			this.startValue = 0;
			this.endValue = 0;
			this.startTime = new Time();
			this.endTime = new Time();
		}

		//フィールド
		private AnalyzeRangeKind analyzeRangeKind;
		private string sequece;
		private DRangeKind dRangeKind;
		private NRangeKind nRangeKind;
		private decimal startValue;
		private decimal endValue;
		private Time startTime;
		private Time endTime;

		//プロパティ
		/// <summary>
		/// 解析レンジ種別を取得または設定します。
		/// </summary>
		public AnalyzeRangeKind AnalyzeRangeKind
		{
			get { return this.analyzeRangeKind; }
			set { this.analyzeRangeKind = value; }
		}

		/// <summary>
		/// 項番を取得または設定します。
		/// </summary>
		public string Sequence
		{
			get { return this.sequece; }
			set { this.sequece = value; }
		}

		/// <summary>
		/// DRange種別を取得または設定します。
		/// </summary>
		public DRangeKind DRangeKind
		{
			get { return this.dRangeKind; }
			set { this.dRangeKind = value; }
		}

		/// <summary>
		/// NRange種別を取得または設定します。
		/// </summary>
		public NRangeKind NRangeKind
		{
			get { return this.nRangeKind; }
			set { this.nRangeKind = value; }
		}

		/// <summary>
		/// 開始値を取得または設定します。
		/// </summary>
		public decimal StartValue
		{
			get { return this.startValue; }
			set { this.startValue = value; }
		}

		/// <summary>
		/// 終了値を取得または設定します。
		/// </summary>
		public decimal EndValue
		{
			get { return this.endValue; }
			set { this.endValue = value; }
		}

		/// <summary>
		/// 開始時間を取得または設定します。
		/// </summary>
		public Time StartTime
		{
			get { return this.startTime; }
			set { this.startTime = value; }
		}

		/// <summary>
		/// 終了時間を取得または設定します。
		/// </summary>
		public Time EndTime
		{
			get { return this.endTime; }
			set { this.endTime = value; }
		}

		//Key
		public override string Key
		{
			// The kind code and the sequence are joined with no separator, e.g. kind code "A" with
			// sequence "01" gives "A01".
			get { return this.analyzeRangeKind.Kind + this.sequece; }
		}

		//メソッド
		public AnalyzeRange Copy(AnalyzeRange dto)
		{
			// The kind and time objects are copied through their own Clone calls, while decimals
			// and the string are assigned; dto is filled in place and also returned.
			dto.AnalyzeRangeKind = this.analyzeRangeKind.Clone();
			dto.EndTime = this.endTime.Clone();
			dto.EndValue = this.endValue;
			dto.DRangeKind = this.dRangeKind.Clone();
			dto.NRangeKind = this.nRangeKind.Clone();
			dto.RowID = this.RowID;
			dto.Sequence = this.sequece;
			dto.StartTime = this.startTime.Clone();
			dto.StartValue = this.startValue;

			return dto;
		}

		public AnalyzeRange Clone()
		{
			return this.Copy(new AnalyzeRange());
		}

		/// <summary>
		/// Because this hides rather than overrides object.ToString, a call through an object or
		/// base-class reference does not reach it.
		/// </summary>
		public new string ToString()
		{
			return this.ToString("");
		}

		/// <summary>
		/// format is a suffix for numeric values and is ignored for time kinds. With StartValue 10,
		/// EndValue 20 and format "cm", kind "D" gives "10 ～ 20cm" and kind "O" gives "10cm ～ ". A
		/// kind code that matches no case returns an empty string.
		/// </summary>
		public string ToString(string format)
		{
			if (this.analyzeRangeKind.IsTime())
			{
				string startTime = this.startTime.ToString();

				switch (this.DRangeKind.Kind)
				{
					case "S":
						return startTime + " ～ ";

					case "B":
						return " ～ " + startTime;

					case "D":
						string endTime = this.endTime.ToString();
						return startTime + " ～ " + endTime;

					case "N":
						return startTime;
				}
			}
			else
			{
				string startValue = this.startValue.ToString();

				switch (this.NRangeKind.Kind)
				{
					case "O":
						return startValue + format + " ～ ";

					case "U":
						return " ～ " + startValue + format;

					case "D":
						string endValue = this.endValue.ToString();
						return startValue + " ～ " + endValue + format;

					case "N":
						return startValue + format;
				}
			}

			return "";
		}

		/// <summary>
		/// レンジ種別条件に応じたWHERE句部分を取得します。
		/// </summary>
		public string GetRangeKindConditionSql()
		{
			// Returns text meant to follow a column name: time bounds are wrapped in single
			// quotes, numbers are not. For example, NRangeKind "D" with 10 and 20 yields " BETWEEN
			// 10 AND 20". Codes outside the switches yield an empty string.
			if (this.analyzeRangeKind.IsTime())
			{
				string startTime = this.startTime.ToString();

				switch (this.DRangeKind.Kind)
				{
					case "B":
						return " <= '" + startTime + "'";

					case "S":
						return " >= '" + startTime + "'";

					case "D":
						string endTime = this.endTime.ToString();
						return " BETWEEN '" + startTime + "' AND '" + endTime + "'";

					case "N":
						return " = '" + startTime + "'";
				}
			}
			else
			{
				string startValue = this.startValue.ToString();

				switch (this.NRangeKind.Kind)
				{
					case "U":
						return " <= " + startValue;

					case "O":
						return " >= " + startValue;

					case "D":
						string endValue = this.endValue.ToString();
						return " BETWEEN " + startValue + " AND " + endValue;

					case "N":
						return " = " + startValue;
				}
			}

			return "";
		}
	}
}
