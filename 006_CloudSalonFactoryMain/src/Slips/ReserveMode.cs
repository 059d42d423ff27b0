/*
 * Two states, None being the default zero value, and Reserve.
 */
namespace Cloud.SalonFactory.Main.Slips {
	public enum ReserveMode {
		None,
		/// <summary>予約</summary>
		Reserve,
	}
}
