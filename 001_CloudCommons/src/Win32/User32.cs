using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Cloud.Commons.Win32
{
	public static class User32
	{
		[DllImport("user32.dll", EntryPoint="GetDC")]
		private static extern IntPtr _GetDC(
			 IntPtr hWnd
		);
		[DllImport("user32.dll", EntryPoint="ReleaseDC")]
		private static extern IntPtr _ReleaseDC(
			IntPtr hWnd,
			IntPtr hdc
		);
		[DllImport("user32.dll", EntryPoint="PostMessage", SetLastError=true)]
		private static extern int _PostMessage(
			IntPtr hWnd,
			uint msg,
			IntPtr wParam,
			IntPtr lParam
		);

		public static IntPtr GetDC(
			IntPtr hWnd
		) {
			// Passing IntPtr.Zero asks for the DC of the whole screen; the caller must hand it
			// back to ReleaseDC with the same window handle.
			IntPtr hdc = _GetDC(hWnd);
			if(hdc == IntPtr.Zero)
			{
				// The GetDC import does not set SetLastError, so the reported error code may
				// belong to an earlier call.
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
			return hdc;
		}

		public static IntPtr ReleaseDC(
			IntPtr hWnd,
			IntPtr hdc
		) {
			IntPtr hRet = _ReleaseDC(hWnd, hdc);

			// ReleaseDC returns zero when the DC was not released, so zero is treated as failure
			// and nonzero handles are passed back.
			if(hRet == IntPtr.Zero)
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
			return hRet;
		}
	}
}
