/*
 * Declares a control drawn inside a VCContainer rather than as its own window: absolute and
 * relative bounds, mouse handlers that take Windows Forms event arguments, a cached image with
 * Invalidate, and on/off flags with Min and Max limits for moving and resizing.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.Main.Controls {
	/// <summary>
	/// 仮想コントロールのインターフェイスを認識します。
	/// </summary>
	interface IVirtualControl {
		// ---------------------
		/// <summary>
		/// コントロールの親コンテナです。
		/// </summary>
		VCContainer Parent { get; set; }
		// ---------------------
		/// <summary>
		/// コントロールの表示位置のX座標です。
		/// </summary>
		int X { get; set; }
		/// <summary>
		/// コントロールの表示位置のY座標です。
		/// </summary>
		int Y { get; set; }
		// -------------------------
		int Width { get; set; }
		int Height { get; set; }

		int RelativeX { get; set; }
		int RelativeY { get; set; }

		int RelativeWidth { get; set; }
		int RelativeHeight { get; set; }


		bool IsForcus { get; }

		Rectangle Rectangle { get; }

		void OnClick(EventArgs e);
		void OnDoubleClick(EventArgs e);
		void OnMouseDown(MouseEventArgs e);
		void OnMouseMove(MouseEventArgs e);
		void OnMouseUp(MouseEventArgs e);

		// -------------------
		// キャッシュ

		Image GetImage();
		Image ImageCache { get; }
		/// <summary>
		/// Invalidate is grouped with GetImage and ImageCache under the cache heading.
		/// </summary>
		void Invalidate();
		// -------------------

		bool Actived { get; set; }
		bool Enabled { get; set; }
		bool Visible { get; set; }
		bool IsMove { get; set; }

		bool IsMoveX { get; set; }
		bool IsMoveY { get; set; }

		Point MousePoint { get; set; }

		bool IsMoveing { get; set; }

		bool IsSize { get; set; }
		bool IsSizeW { get; set; }
		bool IsSizeH { get; set; }

		/// <summary>
		/// MinX, MinY, MaxX and MaxY sit beside the move flags, and MinWidth and MinHeight beside
		/// the size flags.
		/// </summary>
		int MinX { get; set; }
		int MinY { get; set; }

		int MaxX { get; set; }
		int MaxY { get; set; }

		int MinWidth { get; set; }
		int MinHeight { get; set; }
	}

}
