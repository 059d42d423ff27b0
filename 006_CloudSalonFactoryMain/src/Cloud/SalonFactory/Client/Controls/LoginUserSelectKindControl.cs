/*
 * Shows two radio buttons side by side for choosing how the login user is picked: from a list, or
 * by taking the next user automatically. GetKind and SetKind read and write that choice as a
 * LoginUserSelectKind. Each radio's CheckedChanged is routed through a postRadio filter into the
 * control's own CheckedChanged event. OnLayout places the radios left to right with a 3-pixel gap
 * and sizes the control to fit them, while Size and Text cannot be changed from outside.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls {
	/// <summary>
	/// ログイン方法の選択ボタン
	/// </summary>
	public class LoginUserSelectKindControl : AbstractControlBase {
		// ラジオボタン
		protected RadioButton selectRadio;
		protected RadioButton autoRadio;
		// ラジオボタンの配列
		protected RadioButton[] radios;
		// 2重反応防止に使用する
		protected RadioButton postRadio;
		
		// ラジオの選択が切り替わった
		public event System.EventHandler CheckedChanged;
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LoginUserSelectKindControl() : base() {
			this.SuspendLayout();
			// ラジオボタンのインスタンス化
			this.selectRadio = new System.Windows.Forms.RadioButton();
			this.autoRadio = new System.Windows.Forms.RadioButton();
			this.radios = new RadioButton[] {
				this.selectRadio,
				this.autoRadio
			};
			// ラジオボタンのプロパティ設定とイベントの設定
			int index = 0;
			// 横位置はスタートは0で、ラジオを一つ追加するごとに幅＋マージンを足す
			int start = 0;
			// 表示名を決める
			string[] texts = new string[] {
				"利用者を一覧から選択する",
				"自動で次の利用者を使用する"
			};

			foreach(RadioButton radio in this.radios) {
				// ボタンはコントロールの大きさで縮んでしまうので、Autoを使用する
				radio.AutoSize = true;
				// 横位置はスタートは0で、ラジオを一つ追加するごとに幅＋マージンを足す
				radio.Location = new Point(start, 0);
				// 順番は作った順
				radio.TabIndex = index;
				radio.TabStop = true;
				// 表示名を決める
				radio.Text = texts[index];
				radio.UseVisualStyleBackColor = true;
				// 選択が切り替わったら、イベントを実行する(2重実行防止のため、以前の値と異なるかチェックする)
				radio.CheckedChanged += new System.EventHandler(
					delegate(object sender, System.EventArgs e) {
						RadioButton radioSender = (RadioButton)sender;
						// Forwards only when the sender differs from the radio that last
						// forwarded. postRadio starts null, so the first raise always passes, and
						// a repeat from the same radio is dropped.
						if (radioSender != postRadio) {
							OnCheckedChanged(e);
							postRadio = radioSender;
						}
					}
				);
				// 次のボタンは+1する
				index++;
				// 横位置は幅＋マージンを足す
				start += radio.Width + 3;
			}
			// ラジオをフォームに追加
			this.Controls.AddRange(this.radios);
			// Resuming without layout and then calling PerformLayout runs OnLayout once, after
			// both radios are added, to place them and size the control.
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// ログイン方法に選択が変更された
		/// </summary>
		/// <param name="e"></param>
		protected void OnCheckedChanged(System.EventArgs e) {
			if (CheckedChanged != null) CheckedChanged(this, e);
		}


		/// <summary>
		/// サイズ変更、再配置をした時
		/// </summary>
		/// <param name="levent"></param>
		protected override void OnLayout(LayoutEventArgs levent) {
			base.OnLayout(levent);
			int start = 0;
			// コントロールの横位置を再計算する
			foreach(RadioButton radio in radios) {
				radio.Left = start;
				start += radio.Width + 3;
			}
			// The width drops the trailing 3-pixel gap: radios 150 and 170 wide end with start at
			// 326, giving a width of 323. The height follows the first radio.
			base.Size = new Size(start - 3, radios[0].Height);
		}
		/// <summary>
		/// このコントロール自身のサイズ
		/// 高さはラジオボタンの高さから決まる。
		/// 幅はコントロールの数で決まって、デザイナーのサイズ変更とかは試しても効果がないので、
		/// 変更できないようにプロパティウインドウに表示しないようにする
		/// </summary>
		[System.ComponentModel.ReadOnly(true)]
		public new Size Size {
			get {
				return base.Size;
			}
			// Assignments are ignored, so the size only comes from OnLayout through base.Size.
			set {
			}
		}
		/// <summary>
		/// 選択しているラジオによってログイン方法を返す
		/// </summary>
		public LoginUserSelectKind GetKind() {
			// Select is returned whenever autoRadio is unchecked, including when neither radio is
			// checked.
			if (this.autoRadio.Checked) return LoginUserSelectKind.Auto;
			else return LoginUserSelectKind.Select;
		}
		/// <summary>
		/// 指定したログイン方法によってラジオを選択する
		/// </summary>
		/// <param name="loginUserSelectKind"></param>
		public void SetKind(LoginUserSelectKind loginUserSelectKind) {
			this.selectRadio.Checked = loginUserSelectKind.IsSelect();
			this.autoRadio.Checked = loginUserSelectKind.IsAuto();
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.ReadOnly(true)]
		public new string Text {
			get {
				return base.Text;
			}
		}
	}
}
