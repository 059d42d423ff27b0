/*
 * Extends the sex selection control with a leading "not specified" radio button. The constructor
 * rebuilds the inherited radios array with the new button first, lays all four out left to right
 * with ascending tab order, and checks the new button by default. SetKind lets the base class set
 * its own buttons, then checks the extra one only when the kind reports IsNone.
 */
using System;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 性別用のコントロール[指定なし]付き
	/// </summary>
	public sealed class SexKind2ExControl : SexKind2Control
	{
		/// <summary>
		/// 性別＝[指定なし]のラジオフィールド
		/// </summary>
		private RadioButton noneRadio;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SexKind2ExControl()
		{
			this.SuspendLayout();

			// 指定なしのラジオボタン作成
			this.noneRadio = new RadioButton();
			// Replacing the array puts the new button at index 0, so the layout loop below places
			// it leftmost and gives it tab index 0.
			this.radios = new RadioButton[] { noneRadio, femaleRadio, maleRadio, unknownRadio };
			this.noneRadio.AutoSize = true;
			this.noneRadio.TabStop = true;
			this.noneRadio.Text = "指定なし";
			this.noneRadio.UseVisualStyleBackColor = true;
			// 指定なしのチェック変化時
			this.noneRadio.CheckedChanged += delegate(object sender, EventArgs e)
			{
				RadioButton r = (RadioButton)sender;

				// pastRadio holds the last button that raised a change, so OnCheckedChanged fires
				// once per new selection and not again when the same button unchecks.
				if (!ReferenceEquals(r, this.pastRadio))
				{
					this.OnCheckedChanged(e);

					this.pastRadio = r;
				}
			};

			// 指定なし、女性、男性、不明ボタンのコントロールのレイアウト位置指定
			int tab = 0;
			int left = 0;

			foreach (RadioButton r in this.radios)
			{
				r.Location = new System.Drawing.Point(left, 0);
				r.TabIndex = tab; // フォーカスを移動する順序指定
				tab++;
				// Each button starts where the previous one ended plus a fixed gap; widths 60 and
				// 40 with gap g put the third button at 100 + 2g.
				left += r.Width + Offset.Offset03_03;
			}

			// [指定なし]を初期値指定
			unknownRadio.Checked = false;
			noneRadio.Checked = true;

			//コントロールを子コントロールへ配備
			this.Controls.AddRange(new Control[] { noneRadio });
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// 性別設定
		/// </summary>
		public override void SetKind(SexKind sexKind)
		{
			base.SetKind(sexKind);
			// This runs after the base call, so the button ends up checked for a none kind and
			// unchecked otherwise.
			this.noneRadio.Checked = sexKind.IsNone();
		}
	}
}
