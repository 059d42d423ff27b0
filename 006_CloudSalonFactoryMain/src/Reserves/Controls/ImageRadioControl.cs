using System;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Data.DTO;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Main.Reserves.Controls {
	/// <summary>
	/// 予約パネルの色（1～10）を画像のラジオボタンで縦に並べて選ぶコントロールです。
	/// </summary>
	public class ImageRadioControl : UserControl {
		/// <summary>色の数</summary>
		private const int COLOR_COUNT = 10;
		/// <summary>１つの高さ</summary>
		private const int ITEM_HEIGHT = 21;

		/// <summary>色のラジオボタン（添字＋１が色番号）</summary>
		private RadioButton[] radios = new RadioButton[COLOR_COUNT];

		/// <summary>選んだ色が変わると発生します。</summary>
		public event EventHandler ColorChanged;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ImageRadioControl() {
			this.SuspendLayout();
			for (int i = 0; i < COLOR_COUNT; i++) {
				RadioButton radio = new RadioButton();
				// Button appearance draws each radio as a toggle button carrying its color image.
				radio.Appearance = Appearance.Button;
				radio.FlatStyle = FlatStyle.Flat;
				radio.Image = ReserveMenu.GetPanelColorImage(i + 1);
				// Buttons are stacked 21 px apart, so 10 colors make the control 210 px tall.
				radio.Location = new Point(0, i * ITEM_HEIGHT);
				radio.Size = new Size(35, ITEM_HEIGHT);
				radio.TabIndex = i;
				// CheckedChanged fires for both the button losing the check and the one gaining
				// it. Only the checked one raises ColorChanged, so one selection gives one event.
				radio.CheckedChanged += delegate(object sender, EventArgs e) {
					// 外れた側の通知は送らない
					if (((RadioButton)sender).Checked && this.ColorChanged != null) {
						this.ColorChanged(this, e);
					}
				};
				this.radios[i] = radio;
			}
			// There are no subscribers during construction, so this default raises no
			// ColorChanged.
			this.radios[0].Checked = true;
			this.Controls.AddRange(this.radios);
			this.Size = new Size(35, COLOR_COUNT * ITEM_HEIGHT);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 選んだ色番号（1～10）を取得します。
		/// </summary>
		public int SelectedColorNumber {
			get {
				for (int i = 0; i < COLOR_COUNT; i++) {
					if (this.radios[i].Checked) {
						return i + 1;
					}
				}
				// Falls back to color 1 if no button is checked.
				return 1;
			}
		}

		/// <summary>
		/// 選んだ色のパネル画像を取得します。
		/// </summary>
		public Image SelectedImage {
			get { return ReserveMenu.GetPanelColorImage(this.SelectedColorNumber); }
		}
	}
}
