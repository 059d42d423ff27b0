/*
 * Japanese-era year input: an era combo box and a two-digit number box. Values are turned into
 * Western years by fixed offsets, and 0 means no year. When the number goes past the current era's
 * range, the era rolls to the neighbouring one. Each change raises ValueChanged and writes the
 * year into an optional coupled date control. Changes coming from that control are copied back
 * through SetYear. Two flags stop handlers from re-entering while they set values in code.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 和暦年入力コントロールです。
	/// </summary>
	public class JapaneseDateY : AbstractControlBase
	{
		private System.Windows.Forms.ComboBox eraNameComboBox;
		private NumericBase2 year;
		private System.Windows.Forms.Label yearLabel;
		/// <summary>
		/// Set while a combo or number handler is running, so that values it sets in code do not
		/// start the handlers again.
		/// </summary>
		private bool isEvent;
		private Date couplingDate;
		private MultiDateControl2 couplingMultiDateControl;
		/// <summary>
		/// Set while a value is passed between this control and the coupled date control, so that
		/// the change does not bounce back.
		/// </summary>
		private bool couplingChanging;

		/// <summary>
		/// 値が変更された時に発生します。
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public JapaneseDateY()
		{
			this.SuspendLayout();

			// コンポーネントの初期化
			this.eraNameComboBox = new System.Windows.Forms.ComboBox();
			// リストの値設定
			System.Collections.Generic.IList<JapaneseEraKind> JapaneseEraKindList = JapaneseEraKind.JapaneseEraKinds;
			// The empty era goes first so the combo box can show no era.
			JapaneseEraKindList.Insert(0, JapaneseEraKind.None);
			this.eraNameComboBox.DataSource = JapaneseEraKindList;
			this.eraNameComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.eraNameComboBox.DisplayMember = "Name";
			this.eraNameComboBox.FormattingEnabled = true;
			this.eraNameComboBox.Location = new System.Drawing.Point(0, 0);
			this.eraNameComboBox.Size = new System.Drawing.Size(62, 20);
			this.eraNameComboBox.TabIndex = 0;
			this.eraNameComboBox.Text = "";
			this.eraNameComboBox.ValueMember = "Kind";
			this.eraNameComboBox.SelectedValueChanged += new System.EventHandler(this.eraNameComboBox_SelectedValueChanged);

			this.year = new NumericBase2(2, 0, 1, 0);
			this.year.TabIndex = 0;
			this.year.AllowEmpty = true;
			this.year.ValueChanged += new System.EventHandler(this.year_ValueChanged);

			this.yearLabel = new LabelEx();
			this.yearLabel.AutoSize = true;
			this.yearLabel.Text = "年";

			Controls.AddRange(new Control[]{
				this.eraNameComboBox,
				this.year,
				this.yearLabel,
			});
			this.ResumeLayout(false);
			this.PerformLayout();

			// The control starts with no era and an empty year.
			this.year.SetEmpty();
			this.eraNameComboBox.Text = "";
		}

		/// <summary>
		/// 和暦ではない普通の4けたの年が入っています。
		/// </summary>
		/// <returns></returns>
		public int GetYear()
		{
			int retValue = year.Value;
			JapaneseEraKind select = this.eraNameComboBox.SelectedItem as JapaneseEraKind;
			
			// Adds the era offset to the number. For example, S with 20 gives 1945. The empty era,
			// or any unknown kind, gives 0.
			switch(select.Kind)
			{
				case "":
					return 0;
				case "M":
					return retValue + 1867;
				case "T":
					return retValue + 1911;
				case "S":
					return retValue + 1925;
				case "H":
					return retValue + 1988;
			}
			return 0;
		}

		/// <summary>
		/// 和暦ではない普通の4けたの年を設定します。
		/// </summary>
		/// <param name="y"></param>
		public void SetYear(int y)
		{
			// Each range's lower bound is exclusive. For example, 1989 gives H 1 and 1926 gives S
			// 1. Years above 2087 are clamped to H 99. Years of 1867 or earlier clear both fields.
			if(y > 1867 && y <= 1911)
			{
				// 明治期
				eraNameComboBox.SelectedValue = "M";
				year.Value = y - 1867;
			}
			else if(y > 1911 && y <= 1925)
			{
				// 大正期
				eraNameComboBox.SelectedValue = "T";
				year.Value = y - 1911;
			}
			else if(y > 1925 && y <= 1988)
			{
				// 昭和期
				eraNameComboBox.SelectedValue = "S";
				year.Value = y - 1925;
			}
			else if(y > 1988 && y <= 2087)
			{
				// 平成
				eraNameComboBox.SelectedValue = "H";
				year.Value = y - 1988;
			}
			else if(y > 2087)
			{
				// 平成
				eraNameComboBox.SelectedValue = "H";
				year.Value = 99;
			}
			else
			{
				eraNameComboBox.SelectedValue = "";
				year.SetEmpty();
			}
		}

		/// <summary>
		/// 年号が変更されたときの数値部分From,Toを設定する
		/// </summary>
		/// <param name="japaneseEraKind"></param>
		private void ChangeYearNumeric(JapaneseEraKind japaneseEraKind)
		{
			if (null == japaneseEraKind)
				return;

			switch (japaneseEraKind.Kind)
			{
				case "":
					// With no era the range is 0–1 and the field is emptied. Every era except M
					// allows 0, and year_ValueChanged treats 0 as a step back to the previous era.
					this.year.Maximum = 1;
					this.year.Minimum = 0;
					this.year.SetEmpty();
                    break;
				case "M":
					this.year.Maximum = 45;
					this.year.Minimum = 1;
                    break;
				case "T":
					this.year.Maximum = 15;
					this.year.Minimum = 0;
                    break;
				case "S":
					this.year.Maximum = 64;
					this.year.Minimum = 0;
                    break;
				case "H":
					this.year.Maximum = 99;
					this.year.Minimum = 0;
					break;
				default:
					break;
			}
		}

	    private void eraNameComboBox_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Without this guard, a value set by ChangeYearNumeric could raise this handler again
			// inside itself.
			if (isEvent)
				return;

			isEvent = true;
			this.ChangeYearNumeric(this.eraNameComboBox.SelectedItem as JapaneseEraKind);
            this.OnValueChanged(e);
			isEvent = false;
		}

		private void year_ValueChanged(object sender, System.EventArgs e)
		{
			if (isEvent)
				return;

			isEvent = true;
			// Rolls back an era and sets the year to one below the new maximum. For example, S at
			// 0 becomes T 14 (maximum 15). From M, the range is reset to none and the number is
			// emptied.
			if (this.year.Value <= 0)
			{
				// 年号変更
				JapaneseEraKind eraKind = this.eraNameComboBox.SelectedItem as JapaneseEraKind;
				if (null != eraKind)
				{
					if (eraKind.Kind == "H")
					{
						// 平成⇒昭和
						eraNameComboBox.SelectedValue = "S";
						this.ChangeYearNumeric(JapaneseEraKind.Showa);
						this.year.Value = this.year.Maximum - 1;
					}
					else if (eraKind.Kind == "S")
					{
						// 昭和⇒大正
						eraNameComboBox.SelectedValue = "T";
						this.ChangeYearNumeric(JapaneseEraKind.Taisho);
						this.year.Value = this.year.Maximum - 1;
					}
					else if (eraKind.Kind == "T")
					{
						// 大正 ⇒ 明治
						eraNameComboBox.SelectedValue = "M";
						this.ChangeYearNumeric(JapaneseEraKind.Meiji);
						this.year.Value = this.year.Maximum - 1;
					}
					else if (eraKind.Kind == "M")
					{
						// 明治 ⇒ なし
						this.ChangeYearNumeric(JapaneseEraKind.None);
					}
				}
			}
			else if (this.year.Value >= this.year.Maximum)
			{
				// 年号変更
				JapaneseEraKind eraKind = this.eraNameComboBox.SelectedItem as JapaneseEraKind;
				if (null != eraKind)
				{
                    if (eraKind.Kind == "")
					{
						// なし ⇒ 明治
						eraNameComboBox.SelectedValue = "M";
						this.ChangeYearNumeric(JapaneseEraKind.Meiji);
						this.year.Value = 1;
					}
					else if (eraKind.Kind == "M")
					{
						// 明治 ⇒ 大正
						eraNameComboBox.SelectedValue = "T";
						this.ChangeYearNumeric(JapaneseEraKind.Taisho);
						this.year.Value = 1;
					}
					else if (eraKind.Kind == "T")
					{
						// 大正 ⇒ 昭和
						eraNameComboBox.SelectedValue = "S";
						this.ChangeYearNumeric(JapaneseEraKind.Showa);
						this.year.Value = 1;
					}
					else if (eraKind.Kind == "S")
					{
						// 昭和⇒平成
						eraNameComboBox.SelectedValue = "H";
						this.ChangeYearNumeric(JapaneseEraKind.Heisei);
						this.year.Value = 1;
					}
					else if (eraKind.Kind == "H")
					{
						// 平成は最大値で止める
						this.year.Value = this.year.Maximum;
					}
				}
			}
            // Raised once after all era and number adjustments are done.
            this.OnValueChanged(e);
			isEvent = false;
		}


		/// <summary>
		/// OnLayout イベント
		/// </summary>
		/// <param name="levent">LayoutEventArgs</param>
		protected override void OnLayout(LayoutEventArgs levent)
		{
            base.OnLayout(levent);
			// The number box and the label are bottom-aligned to the combo's height. The control
			// then shrinks to end at the label's right edge.
			int h = this.eraNameComboBox.Height;
			this.year.Location = new Point(this.eraNameComboBox.Right + 6, h - this.year.Height);
			this.yearLabel.Location = new Point(this.year.Right + 1, h - this.yearLabel.Height);

            this.Height = h;
            this.Width = this.yearLabel.Right;
		}

        /// <summary>
        /// Raises the public event first, then pushes the year to the coupled control unless the
        /// change came from that control.
        /// </summary>
        protected virtual void OnValueChanged(EventArgs e)
		{
			// ValuedChangedイベント発火
			if (this.ValueChanged != null)
			{
				// イベント発火
				this.ValueChanged(this, e);
			}
			// カップルコントロールのイベント発火
			if (!this.couplingChanging)
			{
				if(this.couplingMultiDateControl != null)
				{
					// マルチコントロールが介在している場合
					this.couplingChanging = true;

					// マルチコントロールに対して、値の退避
					MultiDate multiDate = this.couplingMultiDateControl.GetMultiValue();

					// 和暦年に格納されている年に対して、年種別を格納する
					int year = this.GetYear() ;
					// A year of 0 reduces the kind to its value mod 4. A real year adds 4 to kinds
					// below 4. For example, kind 3 with a year becomes 7, and kind 6 with no year
					// becomes 2.
					if (0 == year)
					{
						// 和暦年無し
						multiDate.Kind.Kind = (multiDate.Kind.ToInt() % 4).ToString();
					}
					else if(multiDate.Kind.ToInt() < 4)
					{
						// 和暦年設定
						multiDate.Kind.Kind = (multiDate.Kind.ToInt() + 4).ToString();
					}

					multiDate.Year = year;
					// For kind 7 the day is clamped into the month; only Day is written back. For
					// example, month 2, day 31, year 1990 gives day 28.
					if(multiDate.Kind.ToInt() == 7)
					{
						// 月および日は最低１以上に設定する
						int month	= Math.Max(1, multiDate.Month);
						int day		= Math.Max(1, multiDate.Day);

						// 月と年から、その月の日数を取得して日を調整する
						multiDate.Day = Math.Min(day, DateTime.DaysInMonth(year, month));
					}
					this.couplingMultiDateControl.SetMultiValue(multiDate);
					this.couplingChanging = false;
				}
				else if(this.couplingDate != null)
				{
					this.couplingChanging = true;
					DateTime dt  = this.couplingDate.GetValue();

					int year = this.GetYear() ;
					// A plain date is only updated when a year is set. Month and day are kept,
					// except that the day is clamped: Feb 29 moved to 1990 becomes Feb 28.
					if (0 != year)
					{
						int month	= dt.Month;
						int day		= dt.Day;
						day			= Math.Min(day, DateTime.DaysInMonth(year, month));
						this.couplingDate.SetValue(new DateTime(year, month, day));
					}
					this.couplingChanging = false;
				}
			}
		}

		#region カップルコントロール設定
		/// <summary>
		/// カップルコントロールを設定します。
		/// </summary>
		/// <remarks>
		/// <para>他のコントロールとカップリングします。</para>
		/// </remarks>
		public Date CouplingDate
		{
			get
			{
				// A multi-date coupling takes priority when both kinds of coupling have been set.
				if (this.couplingMultiDateControl != null)
				{
					return this.couplingMultiDateControl;
				}
				return this.couplingDate;
			}
			set
			{
				// Null is ignored. Only the exact type MultiDateControl2 takes the multi-date
				// path; any other Date, subclasses included, is treated as a plain date.
				if (value != null)
				{
					if (value.GetType().Equals(typeof(MultiDateControl2)))
					{
						this.couplingMultiDateControl = value as MultiDateControl2;
						this.couplingMultiDateControl.ValueChanged += new EventHandler(couplingMultiDateControl_ValueChanged);
					}
					else
					{
						this.couplingDate = value;
						this.couplingDate.ValueChanged += new EventHandler(couplingDate_ValueChanged);
					}
				}
			}
		}

		private void couplingMultiDateControl_ValueChanged(object sender, EventArgs e)
		{
			// A change in the coupled control is copied in through SetYear. The flag stops the
			// resulting ValueChanged from writing the year back.
			if (!this.couplingChanging)
			{
				this.couplingChanging = true;
				// マルチコントロールから値の抽出
				MultiDate multiDate = this.couplingMultiDateControl.GetMultiValue();
				this.SetYear(multiDate.Year);
				this.couplingChanging = false;
			}
		}

		private void couplingDate_ValueChanged(object sender, EventArgs e)
		{
			if (!this.couplingChanging)
			{
				this.couplingChanging = true;
				// DateTimeから値の抽出
				DateTime dt = this.couplingDate.GetValue();
				this.SetYear(dt.Year);
				this.couplingChanging = false;
			}
		}
		#endregion

		/// <summary>
		/// テキスト表示文字列
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.ReadOnly(true)]
		public new string Text
		{
			// There is no setter, so the text is read-only from outside.
			get { return base.Text; }
		}
	}
}
