using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Properties;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// オプション機能の小さなアイコンです。オプションが使えるかどうかで絵が変わります。
	/// </summary>
	public class OptionIconS : PictureBox
	{
		private bool isAvailable = false;

		/// <summary>
		/// OptionIconSクラスの新しいインスタンスを初期化します。
		/// </summary>
		public OptionIconS()
		{
			this.Size = new Size(17, 17);
			this.SizeMode = PictureBoxSizeMode.CenterImage;
			this.TabStop = false;
			// Starts with the unavailable image, matching DefaultValue(false). The setter swaps
			// the image on every assignment, even when the value is the same.
			this.Image = Resources.OptionIcon2T;
		}

		/// <summary>オプションが使えるかを取得、設定します。</summary>
		[DefaultValue(false)]
		public bool IsAvailable
		{
			get { return this.isAvailable; }
			set
			{
				this.isAvailable = value;
				this.Image = value ? Resources.OptionIconT : Resources.OptionIcon2T;
			}
		}
	}
}
