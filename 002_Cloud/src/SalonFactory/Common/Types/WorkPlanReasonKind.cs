/*
 * Codes for the reasons recorded against a work plan: late arrival, early leave, short work,
 * absence, paid holiday and congratulatory or condolence leave. Each static property builds a new
 * instance. Name gives the Japanese label, and the Is methods test a single code.
 */
using log4net;

namespace Cloud.SalonFactory.Common.Types {
public sealed class WorkPlanReasonKind : AbstractKindBase {
    public const string LATE_ENTER = "L";
    public const string EARLY_LEAVE = "E";
	public const string SHORT_WORK = "S";
	public const string ABSENT = "A";
	public const string PAID_HOLIDAY = "P";
	public const string CONGRAT_CONDO = "C";
	
	public static WorkPlanReasonKind None {
		get {
			// Uses the parameterless constructor, so this instance carries the kind that the base
			// class sets by default, not one of the codes above.
			return new WorkPlanReasonKind();
		}
	}
	
	public static WorkPlanReasonKind LateEnter {
		get {
			return new WorkPlanReasonKind(LATE_ENTER);
		}
	}
	
	public static WorkPlanReasonKind EarlyLeave {
		get {
			return new WorkPlanReasonKind(EARLY_LEAVE);
		}
	}

	public static WorkPlanReasonKind ShortWork {
		get {
			return new WorkPlanReasonKind(SHORT_WORK);
		}
	}
	
	public static WorkPlanReasonKind Absent {
		get {
			return new WorkPlanReasonKind(ABSENT);
		}
	}
	
	public static WorkPlanReasonKind PaidHoliday {
		get {
			return new WorkPlanReasonKind(PAID_HOLIDAY);
		}
	}
	
	public static WorkPlanReasonKind CongratCondo {
		get {
			return new WorkPlanReasonKind(CONGRAT_CONDO);
		}
	}

    private WorkPlanReasonKind() {
    }
    
    private WorkPlanReasonKind(string kind) : base(kind) {
    }

	public string Name {
		get {
			switch(kind) {
				// NONE is not declared in this class and so comes from the base class.
				case NONE:
				    return "なし";
				case LATE_ENTER:
				    return "遅刻";
				case EARLY_LEAVE:
				    return "早退";
				case SHORT_WORK:
				    // SHORT_WORK is labelled as both late arrival and early leave.
				    return "遅刻、早退";
				case ABSENT:
				    return "欠勤";
				case PAID_HOLIDAY:
				    return "有休";
				case CONGRAT_CONDO:
				    return "慶弔";
			}
			// An unknown code is logged as a warning and shown as "？" instead of throwing.
			logger.Warn( "不正な勤務予定理由区分:" + this.kind);
			return "？";
		}
	}

	public bool IsLateEnter() {
		return kind == LATE_ENTER;
	}
	public bool IsEarlyLeave() {
		return kind == EARLY_LEAVE;
	}
	public bool IsShortWork() {
		return kind == SHORT_WORK;
	}
	public bool IsPaidHoliday() {
		return kind == PAID_HOLIDAY;
	}
	public bool IsCongratCondo() {
		return kind == CONGRAT_CONDO;
	}

    public WorkPlanReasonKind Clone() {
        // Builds a new instance with the same code, so the copy can be changed without affecting
        // this one.
        return new WorkPlanReasonKind(kind);
    }
}
}
