/*
 * A fixed-size image button. The constructor loads the default and focus images from resources
 * into the base class, and the resize override snaps the control back to 65 by 64 after every size
 * change. The image and text properties are hidden from the designer, and the image setters
 * discard any value, so these images cannot be replaced through this type.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Cloud.SalonFactory.Client.Properties;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 検索ボタン
	/// </summary>
	public sealed class SearchButton : ButtonBase
	{
		private const int WIDTH = 65;
		private const int HEIGHT = 64;

		///<summary>
		/// コンストラクタ
		/// </summary>
		public SearchButton()
		{
			base.DefaultImage = Resources.SearchButtonD;
			base.FocusImage = Resources.SearchButtonF;
		}

		#region オーバーライドメソッド ////////////////////////////////////////////////////////
		#region onResize -------------------------------------------------------------------
		/// <summary>
		/// サイズ変更不可とします
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// The base handling runs first, then the size is forced back. Setting Width and Height
			// may raise OnResize again, but that pass assigns the same values and so ends there.
			this.Width = WIDTH;
			this.Height = HEIGHT;
		}
		#endregion
		#endregion


		#region プロパティ /////////////////////////////////////////////////////////////
		/// <summary>
		/// デフォルト画像を返します
		/// </summary>
		[ReadOnly(true)]
		[Browsable(false)]
		public new Image DefaultImage
		{
			get { return base.DefaultImage; }
			// The setter is empty, so any assignment through this property, including
			// designer-generated code, is ignored.
			set { }
		}
		/// <summary>
		/// フォーカス画像を返します
		/// </summary>
		[ReadOnly(true)]
		[Browsable(false)]
		public new Image FocusImage
		{
			get { return base.FocusImage; }
			set { }
		}
		/// <summary>
		/// 使用不可画像を返します
		/// </summary>
		[Browsable(false)]
		[ReadOnly(true)]
		public new Image DisableImage
		{
			get { return base.DisableImage; }
			set { }
		}
		/// <summary>
		/// ボタン上の文字を返します
		/// </summary>
		[Browsable(false)]
		[ReadOnly(true)]
		public new string Text
		{
			get { return base.Text; }
		}
		#endregion
	}
}
