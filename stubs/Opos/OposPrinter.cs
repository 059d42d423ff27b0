// Stand-in for the OPOS receipt printer control: no printer is attached.

namespace Opos
{
	/// <summary>
	/// Receipt printer members. Nothing prints: every print call answers OPOS_E_CLOSED, the
	/// capabilities are those of no printer, and the line settings hold what is set.
	/// </summary>
	public class OposPrinter : OposDevice
	{
		public bool CapRecPresent
		{
			get { return false; }
		}

		public bool CapRecBitmap
		{
			get { return false; }
		}

		public bool CapRecLeft90
		{
			get { return false; }
		}

		public int CharacterSet { get; set; }

		public int RecLineHeight { get; set; }

		public int RecLineSpacing { get; set; }

		public int RecLineChars
		{
			get { return 0; }
		}

		public int RecLineWidth
		{
			get { return 0; }
		}

		public int PrintNormal(int station, string data)
		{
			return Closed();
		}

		public int PrintBitmap(int station, string fileName, int width, int alignment)
		{
			return Closed();
		}

		public int PrintBarCode(int station, string data, int symbology, int height, int width, int alignment, int textPosition)
		{
			return Closed();
		}

		public int RotatePrint(int station, int rotation)
		{
			return Closed();
		}
	}

	/// <summary>
	/// Cash drawer members: the drawer never opens.
	/// </summary>
	public class OposCashDrawer : OposDevice
	{
		public int OpenDrawer()
		{
			return Closed();
		}
	}
}

namespace OposPOSPrinter_1_11_Lib
{
	/// <summary>
	/// The events a receipt printer control reports to its sink.
	/// </summary>
	public interface _IOPOSPOSPrinterEvents
	{
		void DirectIOEvent(int eventNumber, ref int pData, ref string pString);
		void ErrorEvent(int resultCode, int resultCodeExtended, int errorLocus, ref int pErrorResponse);
		void OutputCompleteEvent(int outputID);
		void StatusUpdateEvent(int data);
	}
}

namespace OposCashDrawer_1_11_Lib
{
	/// <summary>
	/// The events a cash drawer control reports to its sink.
	/// </summary>
	public interface _IOPOSCashDrawerEvents
	{
		void DirectIOEvent(int eventNumber, ref int pData, ref string pString);
		void StatusUpdateEvent(int data);
	}
}
