namespace Cloud.SalonFactory.Common.Types {
	/// <summary>レポートメールの送信時刻（使用区分と時刻）</summary>
	public sealed class ReportSendTime {

		/// <summary>使用区分（使用中ならばこの時刻に送信する）</summary>
		private ActiveKind activeKind;

		/// <summary>送信時刻</summary>
		private Time sendTime;

		/// <summary>
		/// Inactive by default, so nothing is sent at this time until ActiveKind is set.
		/// </summary>
		public ReportSendTime() : this(ActiveKind.Deactive, new Time()) { }

		/// <param name="activeKind">使用区分</param>
		/// <param name="sendTime">送信時刻</param>
		public ReportSendTime(ActiveKind activeKind, Time sendTime) {
			this.activeKind = activeKind;
			this.sendTime = sendTime;
		}

		/// <summary>使用区分</summary>
		public ActiveKind ActiveKind {
			get { return this.activeKind; }
			set { this.activeKind = value; }
		}

		/// <summary>送信時刻</summary>
		public Time SendTime {
			get { return this.sendTime; }
			set { this.sendTime = value; }
		}

		public ReportSendTime Clone() {
			// Both parts must be non-null; cloning them lets the copy be edited apart from this
			// one.
			return new ReportSendTime(this.activeKind.Clone(), this.sendTime.Clone());
		}
	}
}
