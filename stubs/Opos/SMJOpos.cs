// Stand-in for the second printer maker's OPOS printer and cash drawer controls: no device is attached.

namespace AxSMJOPOSPOSPrinterControlObjectLib
{
	/// <summary>
	/// Receipt printer control; its events are declared for the handlers, a device absent raises none.
	/// </summary>
	public class AxPOSPrinter : Opos.OposPrinter
	{
		public event _DPOSPrinterEvents_StatusUpdateEventEventHandler StatusUpdateEvent;
		public event _DPOSPrinterEvents_ErrorEventEventHandler ErrorEvent;
		public event _DPOSPrinterEvents_DirectIOEventEventHandler DirectIOEvent;
		public event _DPOSPrinterEvents_OutputCompleteEventEventHandler OutputCompleteEvent;
	}

	public delegate void _DPOSPrinterEvents_StatusUpdateEventEventHandler(object sender, _DPOSPrinterEvents_StatusUpdateEventEvent e);
	public delegate void _DPOSPrinterEvents_ErrorEventEventHandler(object sender, _DPOSPrinterEvents_ErrorEventEvent e);
	public delegate void _DPOSPrinterEvents_DirectIOEventEventHandler(object sender, _DPOSPrinterEvents_DirectIOEventEvent e);
	public delegate void _DPOSPrinterEvents_OutputCompleteEventEventHandler(object sender, _DPOSPrinterEvents_OutputCompleteEventEvent e);

	public class _DPOSPrinterEvents_StatusUpdateEventEvent
	{
		public int status;
	}

	public class _DPOSPrinterEvents_ErrorEventEvent
	{
	}

	public class _DPOSPrinterEvents_DirectIOEventEvent
	{
	}

	public class _DPOSPrinterEvents_OutputCompleteEventEvent
	{
	}
}

namespace AxSMJOPOSCashDrawerControlObjectLib
{
	/// <summary>
	/// Cash drawer control; a device absent raises no status update.
	/// </summary>
	public class AxCashDrawer : Opos.OposCashDrawer
	{
		public event _DCashDrawerEvents_StatusUpdateEventEventHandler StatusUpdateEvent;
	}

	public delegate void _DCashDrawerEvents_StatusUpdateEventEventHandler(object sender, _DCashDrawerEvents_StatusUpdateEventEvent e);

	public class _DCashDrawerEvents_StatusUpdateEventEvent
	{
		public int status;
	}
}
