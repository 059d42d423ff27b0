using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Cloud.Commons.Win32
{
#pragma warning disable 3001 
#pragma warning disable 3002
	//-----------------------------------------------
	#region Win32構造体
	#region BITMAPFILEHEADER
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct BITMAPFILEHEADER 
	{
#pragma warning disable 0169
		public ushort bfType;
		public uint bfSize;
		public ushort bfReserved1;
		public ushort bfReserved2;
		public uint bfOffBits;
#pragma warning restore 0169
	}
	#endregion
	#region BITMAPINFO, BITMAPINFOHEADER, RGBQUAD
	/// <summary>
	/// Pack=1 keeps the managed layout byte-for-byte equal to the native header with no padding
	/// between fields.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct BITMAPINFO {
#pragma warning disable 0169
		/// <summary>
		/// BITMAPINFOHEADER構造体
		/// </summary>
		public BITMAPINFOHEADER bmiHeader;
		/// <summary>
		/// RGBQUAD構造体
		/// </summary>
		public RGBQUAD bmiColors;
#pragma warning restore 0169
	}
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct BITMAPINFOHEADER {
#pragma warning disable 0169
		/// <summary>
		/// GDI reads biSize to know which header version it was given, so callers must set it to
		/// the size of this struct.
		/// </summary>
		public uint biSize;
		/// <summary>
		/// 表示するビットマップの幅
		/// </summary>
		public int biWidth;
		/// <summary>
		/// 表示するビットマップの高さ
		/// </summary>
		public int biHeight;
		/// <summary>
		/// ビットプレーン (色レイヤ) 数
		/// 
		///  This member must be set to 1.
		/// </summary>
		public ushort biPlanes;
		/// <summary>
		/// 1 ビットあたりの色ビット数
		/// </summary>
		public ushort biBitCount;
		/// <summary>
		/// 圧縮タイプ
		/// </summary>
		public uint biCompression;
		public uint biSizeImage;
		public int biXPelsPerMeter;
		public int biYPelsPerMeter;
		public uint biClrUsed;
		public uint biClrImportant;
#pragma warning restore 0169
	}
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct RGBQUAD {
#pragma warning disable 0169
		/// <summary>
		///ビットマップとして使用される青の色の強さ 
		/// </summary>
		public byte rgbBlue;
		/// <summary>
		/// ビットマップとして使用される緑の色の強さ
		/// </summary>
		public byte rgbGreen;
		/// <summary>
		/// ビットマップとして使用される赤の色の強さ
		/// </summary>
		public byte rgbRed;
		/// <summary>
		/// 使用されていないため、値は 0 に設定されます
		/// </summary>
		public byte rgbReserved;
#pragma warning restore 0169
	}
	#endregion
	#endregion


		

	#region Gdi32
	/// <summary>
	/// Gdi32クラスは、デバイスコンテキストにグラフィックス機能を提供するWin32 APIクラスです。
	/// </summary>
	public static class Gdi32
	{
		#region Gdi32で使用することになる定数
		#region BI_RGB, BI_RLE8, BI_RLE4, BI_BITFIELDS
		/// <summary>
		/// 無圧縮形式の RGB ビットマップ。この値を指定すると biCompression メンバは GDI によって使用される BI_RGB整数値になります。
		/// </summary>
		public const uint BI_RGB = 0x0;
		/// <summary>
		/// 8?bpp (1 ピクセルあたり 8 ビット) ビットマップを対象にしたランレングス圧縮アルゴリズム (RLE) 。biCompression メンバは  BI_RLE8 整数に設定されます。
		/// </summary>
		public const uint BI_RLE8 = 0x1;
		/// <summary>
		/// 4?bpp (1 ピクセルあたり 4 ビット) ビットマップを対象にした RLE 圧縮アルゴリズム。biCompression メンバは  BI_RLE4 整数に設定されます。
		/// </summary>
		public const uint BI_RLE4 = 0x2;
		/// <summary>
		/// ビットフィールドを使用する無圧縮ビットマップ。16?ビットまたは 32?ビットのビットマップで指定可。biCompression メンバは、BI_BITFIELDS 整数を示します。
		/// </summary>
		public const uint BI_BITFIELDS = 0x3;
		/// <summary>
		/// JPEG イメージを含むビットマップ。Windows XP/Server 2003 以上で扱え、biCompression メンバは BI_JPG 整数を示します。
		/// </summary>
		public const uint BI_JPEG = 0x4;
		/// <summary>
		/// PNG イメージを含むビットマップ。Windows XP/Server 2003 以上で扱え、biCompression メンバは BI_PNG 整数を示します。
		/// </summary>
		public const uint BI_PNG = 0x5;     // PNG
		#endregion
		#region SRCCOPY, SRCPAINT, SRCAND, SRCINVERT, SRCERASE, NOTSRCCOPY, NOTSRCERASE, MERGECOPY, MERGEPAINT, PATCOPY, PATPAINT, PATINVERT, DSTINVERT, BLACKNESS, WHITENESS
		/// <summary>
		/// The raster operation codes are fixed values defined by GDI and must be passed unchanged
		/// to BitBlt.
		/// </summary>
		public const uint SRCCOPY = 0xCC0020; // (DWORD) dest = source
		public const uint SRCPAINT = 0xEE0086; // (DWORD) dest = source OR dest
		public const uint SRCAND = 0x8800C6; // (DWORD) dest = source AND dest
		public const uint SRCINVERT = 0x660046; // (DWORD) dest = source XOR dest
		public const uint SRCERASE = 0x440328; // (DWORD) dest = source AND (NOT dest )
		public const uint NOTSRCCOPY = 0x330008; // (DWORD) dest = (NOT source)
		public const uint NOTSRCERASE = 0x1100A6; // (DWORD) dest = (NOT src) AND (NOT dest)
		public const uint MERGECOPY = 0xC000CA; // (DWORD) dest = (source AND pattern)
		public const uint MERGEPAINT = 0xBB0226; // (DWORD) dest = (NOT source) OR dest
		public const uint PATCOPY = 0xF00021; // (DWORD) dest = pattern
		public const uint PATPAINT = 0xFB0A09; // (DWORD) dest = DPSnoo
		public const uint PATINVERT = 0x5A0049; // (DWORD) dest = pattern XOR dest
		public const uint DSTINVERT = 0x550009; // (DWORD) dest = (NOT dest)
		public const uint BLACKNESS = 0x000042; // (DWORD) dest = BLACK
		public const uint WHITENESS = 0xFF0062; // (DWORD) dest = WHITE
		#endregion
		#region DIB_RGB_COLORS, DIB_PAL_COLORS
		/// <summary>
		/// DIB_RGB_COLORS means bmiColors holds literal RGB values; DIB_PAL_COLORS means it holds
		/// palette indices.
		/// </summary>
		public const uint DIB_RGB_COLORS = 0; // a DIB section, occupies 16, 24, or 32 bits of memory, system colors: apply the bits directly to the memory
		public const uint DIB_PAL_COLORS = 1; //  DIB section, occupies 8 bits of memory, it points to a color table
		#endregion
		#endregion

		#region インポート関数
		#region BitBlt
		[DllImport("gdi32.dll", EntryPoint="BitBlt")]
		private static extern bool _BitBlt (
			 IntPtr hdc,
			  int nXDest,
			  int nYDest,
			  int nWidth,
			  int nHeight,
			  IntPtr hdcSrc,
			  int nXSrc,
			  int nYSrc,
			 uint dwRop
		);
		#endregion
		#region CreateCompatibleBitmap
		[DllImport("gdi32.dll", EntryPoint="CreateCompatibleBitmap")]
		private static extern IntPtr _CreateCompatibleBitmap(
			 IntPtr hdc,
			int nWidth,
			int nHeight
		 );
		#endregion
		#region CreateCompatibleDC
		[DllImport("gdi32.dll", EntryPoint="CreateCompatibleDC")]
		private static extern IntPtr _CreateCompatibleDC(
			 IntPtr hdc
		);
		#endregion
		#region CreateDIBSection
		/// <summary>
		/// Only this import sets SetLastError, so only CreateDIBSection failures carry a reliable
		/// Win32 error code.
		/// </summary>
		[DllImport("gdi32.dll", EntryPoint="CreateDIBSection", SetLastError=true)]
		private static extern IntPtr _CreateDIBSection(
			   IntPtr hdc,
			   [In, MarshalAs(UnmanagedType.LPStruct)] BITMAPINFO pbmi,
			  uint iUsage,
			 out IntPtr ppvBits,
			  IntPtr hSection,
			 uint dwOffset
		 );
		#endregion
		#region DeleteDC
		[DllImport("gdi32.dll", EntryPoint="DeleteDC")]
		private static extern bool _DeleteDC(
			 IntPtr hdc
		);
		#endregion
		#region DeleteObject
		[DllImport("gdi32.dll", EntryPoint="DeleteObject")]
		private static extern bool _DeleteObject(
			 IntPtr hObject
		);
		#endregion
		#region SelectObject
		[DllImport("gdi32.dll", EntryPoint="SelectObject")]
		private static extern IntPtr _SelectObject(
			   IntPtr hdc,
			 IntPtr hgdiobj
		);
		#endregion
		#endregion
		//-----------------------------------------------
		#region ラッパー
		#region BitBlt
		public static void BitBlt(
			 IntPtr hdc,
			  int nXDest,
			  int nYDest,
			  int nWidth,
			  int nHeight,
			  IntPtr hdcSrc,
			  int nXSrc,
			  int nYSrc,
			 uint dwRop
		) {
			// BitBlt reports failure by returning false, which is turned into an exception so
			// callers never see a partial copy silently.
			if(!_BitBlt(hdc, nXDest, nYDest, nWidth, nHeight, hdcSrc, nXSrc, nYSrc, dwRop))
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
		}
		#endregion
		#region CreateCompatibleBitmap
		public static IntPtr CreateCompatibleBitmap(
			 IntPtr hdc,
			int nWidth,
			int nHeight
		) {
			IntPtr hBitmap = _CreateCompatibleBitmap(hdc,nWidth,nHeight);
			
			if(hBitmap == IntPtr.Zero) {
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
			return hBitmap;
		}
		#endregion
		#region CreateCompatibleDC
		public static IntPtr CreateCompatibleDC(
			 IntPtr hdc
		) {
			IntPtr hCDC = _CreateCompatibleDC(hdc);

			if(hCDC == IntPtr.Zero)
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
			return hCDC;
		}
		#endregion
		#region CreateDIBSection
		public static IntPtr CreateDIBSection(
			   IntPtr hdc,
			   [In] ref BITMAPINFO pbmi,
			  uint iUsage,
			 out IntPtr ppvBits,
			  IntPtr hSection,
			 uint dwOffset
		 ) {
			// The ref structure is passed on by value to the LPStruct import, which marshals it as
			// a pointer for the native call.
			IntPtr hBitmap = _CreateDIBSection(hdc, pbmi, iUsage, out ppvBits, hSection, dwOffset);

			if(hBitmap == IntPtr.Zero)
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
			return hBitmap;
		}

		#endregion
		#region DeleteDC
		public static void DeleteDC(
			 IntPtr hdc
		) {
			// A DC that still has a created bitmap selected into it should have the original
			// object restored before this call.
			if(!_DeleteDC(hdc))
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
		}
		#endregion
		#region DeleteObject
		public static void DeleteObject(
			 IntPtr hObject
		) {
			if(!_DeleteObject(hObject))
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
		}
		#endregion
		#region SelectObject
		public static IntPtr SelectObject(
			   IntPtr hdc,
			 IntPtr hgdiobj
		) {
			IntPtr hRet = _SelectObject(hdc, hgdiobj);
			// SelectObject returns the previously selected object; zero means failure, and the
			// returned handle should be selected back before the DC is deleted.
			if(hRet == IntPtr.Zero)
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
			return hRet;
		}
		#endregion
		#endregion

	}
	#endregion
#pragma warning restore 3001 
#pragma warning restore 3002
}
