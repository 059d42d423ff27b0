// Stand-in for the OPOS line display control: no display is attached.

namespace AxOposLineDisplay_1_11_Lib
{
	/// <summary>
	/// Line display control. Nothing is shown: every display call answers OPOS_E_CLOSED, the
	/// display has no rows or columns and no marquee, and the window and marquee settings hold
	/// what is set.
	/// </summary>
	public class AxOPOSLineDisplay : Opos.OposDevice
	{
		public event _IOPOSLineDisplayEvents_StatusUpdateEventEventHandler StatusUpdateEvent;

		public bool CapHMarquee
		{
			get { return false; }
		}

		public int DeviceRows
		{
			get { return 0; }
		}

		public int DeviceColumns
		{
			get { return 0; }
		}

		public int Columns
		{
			get { return 0; }
		}

		public int CurrentWindow { get; set; }

		public int MarqueeType { get; set; }

		public int MarqueeFormat { get; set; }

		public int MarqueeUnitWait { get; set; }

		public int MarqueeRepeatWait { get; set; }

		public int DisplayTextAt(int row, int column, string data, int attribute)
		{
			return Closed();
		}

		public int ClearText()
		{
			return Closed();
		}

		public int CreateWindow(int viewportRow, int viewportColumn, int viewportHeight, int viewportWidth, int windowHeight, int windowWidth)
		{
			return Closed();
		}

		public int DestroyWindow()
		{
			return Closed();
		}
	}

	public delegate void _IOPOSLineDisplayEvents_StatusUpdateEventEventHandler(object sender, _IOPOSLineDisplayEvents_StatusUpdateEventEvent e);

	/// <summary>
	/// A line display status update (a device absent raises none).
	/// </summary>
	public class _IOPOSLineDisplayEvents_StatusUpdateEventEvent
	{
	}
}
