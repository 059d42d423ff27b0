/*
 * Shows multi-line text as a vertical stack of auto-sized child labels, one per line of Text, with
 * Space pixels between them. A hidden ColorLabel holds the colour types and the height used for
 * blank lines, and its colours are copied onto the children. Setting Text rebuilds the children,
 * and OnLayout positions them and resizes the control to fit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Sys;
using System.Drawing;
using System.Drawing.Design;

namespace Cloud.SalonFactory.Client.Controls
{
	public class LayoutLabel : Control
	{
		#region 変数
		ColorLabel baseLabel;
		IList<System.Windows.Forms.Label> labels;
		private string[] texts;
		private int space;
		#endregion		//変数

		#region コンストラクタ
		public LayoutLabel()
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.baseLabel = new ColorLabel();
			this.labels = new List<System.Windows.Forms.Label>();
		}
		#endregion		//コンストラクタ

		#region プロパティ

		/// <summary>
		/// 行間隔を取得または設定します。
		/// </summary>
		[Browsable(true)]
		public int Space
		{
			get { return space; }
			set
			{
				space = value;
				// Runs layout at once so the new spacing takes effect without waiting for a layout
				// pass.
				OnLayout(new LayoutEventArgs(this, null));
			}
		}

		/// <summary>
		/// 空文字行の高さ（ピクセル）を取得または設定します。
		/// </summary>
		[Browsable(true)]
		public int EmptyTextHeight
		{
			get { return baseLabel.Height; }
			set
			{
				baseLabel.Height = value;
				OnLayout(new LayoutEventArgs(this, null));
			}
		}

		/// <summary>
		/// 複数行の表示を取得及び設定する文字列
		/// </summary>
		[Browsable(true)]
		[SettingsBindable(true)]
		[Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor))]
		public new string Text
		{
			get { return base.Text; }
			set
			{
				// CRLF is folded to LF first so the split on '\n' leaves no stray '\r' at line
				// ends; "a\r\nb" gives ["a", "b"].
				base.Text = value.Replace("\r\n", "\n");
				texts = base.Text.Split('\n');
				labels.Clear();
				this.Controls.Clear();

				foreach (string text in texts)
				{
					System.Windows.Forms.Label label = new System.Windows.Forms.Label();
					label.Location = new Point(0, 0);
					label.AutoSize = true;
					label.Text = text;
					label.ForeColor = baseLabel.ForeColor;
					// 空文字
					if (label.Text == "")
					{
						label.AutoSize = false;
						// Blank lines get a fixed height, and layout adds Space before and after
						// them, so with EmptyTextHeight 20 and Space 4 the label is 12 high and
						// the gap from the previous line to the next is 20.
						label.Height = baseLabel.Height - space * 2;
					}
					labels.Add(label);
					this.Controls.Add(label);
				}
				// Reassigning ForeColor goes through the overriding setter, which pushes the
				// colour onto the newly built labels.
				ForeColor = baseLabel.ForeColor;
				Refresh();
			}
		}

		/// <summary>
		/// ラベルの色タイプを取得及び設定します。
		/// </summary>
		[Browsable(true)]
		public ColorLabel.ForeColorTypes ForeColorType
		{
			get { return baseLabel.ForeColorType; }
			set
			{
				baseLabel.ForeColorType = value;
				ForeColor = baseLabel.ForeColor;
			}
		}

		/// <summary>
		/// 前景色を取得及び設定します。
		/// </summary>
		[ReadOnly(true)]
		public override Color ForeColor
		{
			get
			{ return base.ForeColor; }
			set
			{
				base.ForeColor = value;
				foreach (System.Windows.Forms.Label label in this.labels)
				{
					label.ForeColor = value;
				}
			}
		}

		/// <summary>
		/// ラベルの背景色タイプを取得及び設定します。
		/// </summary>
		[Browsable(true)]
		public ColorLabel.BackColorTypes BackColorType
		{
			get { return baseLabel.BackColorType; }
			set
			{
				baseLabel.BackColorType = value;
				base.BackColor = baseLabel.BackColor;
			}
		}

		/// <summary>
		/// 背景色（Not implemented. "this.BackColor" has no effect.）
		/// </summary>
		[ReadOnly(true)]
		public override Color BackColor
		{
			get { return base.BackColor; }
			// The value is ignored; the background changes only through BackColorType.
			set
			{
			}
		}
		#endregion		//プロパティ

		#region メソッド
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// Layout can run before Text is ever set, while texts is still null, so positioning
			// waits until the labels match the split lines.
			if (texts == null || texts.Length != labels.Count)
			{
				return;
			}
			int maxWidth = 0;
			int bottom = 0;

			foreach (System.Windows.Forms.Label label in this.labels)
			{
				label.Location = new Point(0, bottom);
				bottom += label.Height + space;
				maxWidth = Math.Max(maxWidth, label.Width);
			}
			// Three labels 13 high with Space 4 sit at Y 0, 17 and 34; bottom ends at 51 and the
			// trailing gap is removed, giving height 47. With no labels Math.Max keeps the height
			// at 0.
			Size = new Size(maxWidth, Math.Max(0, bottom - space));
		}
		#endregion		//メソッド
	}
}
