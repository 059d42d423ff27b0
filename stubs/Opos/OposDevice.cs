// Stand-in for the OPOS control: the members every OPOS device control shares, with no device attached.
using System.ComponentModel;
using System.Windows.Forms;

namespace Opos
{
	/// <summary>
	/// An OPOS device control with no device behind it: Open fails as for a device name that is
	/// not installed, so the control stays closed, never claimed and never enabled; every call
	/// that needs an open device answers OPOS_E_CLOSED. ResultCode holds the last call's code.
	/// </summary>
	public class OposDevice : Control, ISupportInitialize
	{
		/// <summary>
		/// The event interface the control reports to; a device absent raises nothing.
		/// </summary>
		public object EventSink { get; set; }

		public int ResultCode { get; private set; }

		public int ResultCodeExtended { get; private set; }

		public bool Claimed
		{
			get { return false; }
		}

		/// <summary>
		/// Stays false: a closed device cannot be enabled, so a set only records OPOS_E_CLOSED.
		/// </summary>
		public bool DeviceEnabled
		{
			get { return false; }
			set { Closed(); }
		}

		public int Open(string deviceName)
		{
			return Result(OPOSConst.OPOS_E_NOEXIST);
		}

		public int Close()
		{
			return Closed();
		}

		public int ClaimDevice(int timeout)
		{
			return Closed();
		}

		public int ReleaseDevice()
		{
			return Closed();
		}

		public int CheckHealth(int level)
		{
			return Closed();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>
		/// Records the code of a call that needs an open device.
		/// </summary>
		protected int Closed()
		{
			return Result(OPOSConst.OPOS_E_CLOSED);
		}

		private int Result(int code)
		{
			ResultCode = code;
			ResultCodeExtended = 0;
			return code;
		}
	}
}
