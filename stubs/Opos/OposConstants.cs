// Stand-in for the OPOS control's constants: the result codes and printer/display values the callers name.

/// <summary>
/// OPOS result codes.
/// </summary>
public static class OPOSConst
{
	public const int OPOS_SUCCESS = 0;
	public const int OPOS_E_CLOSED = 101;
	public const int OPOS_E_NOEXIST = 109;
}

/// <summary>
/// Receipt printer values: station, rotation and result code.
/// </summary>
public static class POSPrinterConstants
{
	public const int OPOS_SUCCESS = OPOSConst.OPOS_SUCCESS;
	public const int PTR_S_RECEIPT = 2;
	public const int PTR_RP_NORMAL = 1;
	public const int PTR_RP_LEFT90 = 258;
}

/// <summary>
/// Line display values: text attribute, marquee type and marquee format.
/// </summary>
public static class DispControlConst
{
	public const int DISP_DT_NORMAL = 0;
	public const int DISP_MT_NONE = 0;
	public const int DISP_MT_LEFT = 3;
	public const int DISP_MT_INIT = 5;
	public const int DISP_MF_WALK = 0;
}

/// <summary>
/// Line display values under the name the second printer maker's control uses.
/// </summary>
public static class POSDisplayConstants
{
	public const int DISP_DT_NORMAL = DispControlConst.DISP_DT_NORMAL;
	public const int DISP_MT_NONE = DispControlConst.DISP_MT_NONE;
	public const int DISP_MT_LEFT = DispControlConst.DISP_MT_LEFT;
	public const int DISP_MT_INIT = DispControlConst.DISP_MT_INIT;
	public const int DISP_MF_WALK = DispControlConst.DISP_MF_WALK;
}
