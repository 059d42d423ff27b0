// Stand-in for the OPOS serial-port control's constants: the result code EPSONOPOSManager compares Open's answer with.

/// <summary>
/// OPOS result codes as the serial-port control names them.
/// </summary>
public static class Rs232e
{
	public const int OPOS_SUCCESS = OPOSConst.OPOS_SUCCESS;
}
