namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 仮想個人休フラグクラス。日ごとに勤務予定があればその予定、なければ個人休フラグで判定します。
	/// </summary>
	public sealed class VirtualWorkOffDayFlag {

		/// <summary>
		/// workOffDayFlag has no setter, so after construction only the planned flag can be
		/// replaced.
		/// </summary>
		private WorkOffDayFlag workOffDayFlag;
		private PlanWorkOffDayFlag planWorkOffDayFlag;

		/// <summary>
		/// 仮想個人休フラグを初期化する（nullは空のフラグ）
		/// </summary>
		public VirtualWorkOffDayFlag(WorkOffDayFlag workOffDayFlag, PlanWorkOffDayFlag planWorkOffDayFlag) {
			this.workOffDayFlag = workOffDayFlag ?? new WorkOffDayFlag();
			this.planWorkOffDayFlag = planWorkOffDayFlag ?? new PlanWorkOffDayFlag();
		}

		public VirtualWorkOffDayFlag() : this(null, null) {
		}

		/// <summary>予定個人休フラグ</summary>
		public PlanWorkOffDayFlag PlanWorkOffDayFlag {
			get { return planWorkOffDayFlag; }
			// The setter stores null as given, and each day check then throws on
			// planWorkOffDayFlag.IsNone.
			set { planWorkOffDayFlag = value; }
		}

		/// <summary>仮想有給休暇か</summary>
		public bool IsVirtualPaidHoliday(int day) {
			if (planWorkOffDayFlag.IsNone(day)) {
				return workOffDayFlag.IsPaidVacation(day);
			}
			// A planned day compares the raw code from Get with one constant, so it passes only
			// the check whose constant equals its code.
			return planWorkOffDayFlag.Get(day) == PlanWorkOffDayFlag.PAID_HOLIDAY;
		}

		/// <summary>仮想欠勤か</summary>
		public bool IsVirtualAbsent(int day) {
			if (planWorkOffDayFlag.IsNone(day)) {
				return workOffDayFlag.IsAbsent(day);
			}
			return planWorkOffDayFlag.Get(day) == PlanWorkOffDayFlag.ABSENT;
		}

		/// <summary>仮想慶弔（個人休フラグではその他休暇）か</summary>
		public bool IsVirtualCongratCondo(int day) {
			if (planWorkOffDayFlag.IsNone(day)) {
				return workOffDayFlag.IsOtherVacation(day);
			}
			return planWorkOffDayFlag.Get(day) == PlanWorkOffDayFlag.CONGRAT_CONDO;
		}

		/// <summary>仮想予約受付不可か</summary>
		public bool IsVirtualNoReserve(int day) {
			if (planWorkOffDayFlag.IsNone(day)) {
				return workOffDayFlag.IsNoReserve(day);
			}
			return planWorkOffDayFlag.Get(day) == PlanWorkOffDayFlag.NO_RESERVE;
		}

		/// <summary>仮想予約受付可か</summary>
		public bool IsVirtualReserve(int day) {
			if (planWorkOffDayFlag.IsNone(day)) {
				return workOffDayFlag.IsReserve(day);
			}
			// Unlike the other checks, the planned branch calls IsReserve instead of comparing Get
			// with a constant.
			return planWorkOffDayFlag.IsReserve(day);
		}

		/// <summary>空か</summary>
		public bool IsEmpty() {
			return workOffDayFlag.IsEmpty() && planWorkOffDayFlag.IsEmpty();
		}

		public VirtualWorkOffDayFlag Clone() {
			// Both flags are cloned, so the copy shares neither of them with this instance.
			return new VirtualWorkOffDayFlag(workOffDayFlag.Clone(), planWorkOffDayFlag.Clone());
		}
	}
}
