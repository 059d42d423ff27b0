/*
 * A horizontal row of five radio buttons (year, month, week, day, term) for choosing a date unit.
 * The Mode property decides which buttons are visible. OnLayout hides the others, packs the
 * visible buttons from left to right and sizes the control to fit them. GetKind and SetKind
 * convert between the checked button and a YMWDTKind, and GetKind ignores any button that the mode
 * hides. Check changes on the buttons are forwarded as the control's own CheckedChanged event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Analyzes.Controls
{
	/// <summary>
    /// 日付条件入力操作
    /// 記述：日付条件入力操作に関する機能を提供します。
    /// </summary>
	public class YMWDTCheckControl : Client.Controls.AbstractControlBase
	{
		/// <summary>
		/// 表示する日付モード
		/// </summary>
		public enum DateMode
		{
			/// <summary>指定無し</summary>
			None,
			/// <summary>年</summary>
			Year,
			/// <summary>年月</summary>
			YearMonth,
			/// <summary>年週</summary>
			YearWeek,
			/// <summary>年月週日</summary>
			YearMonthWeekDay,
			/// <summary>年月週日期間</summary>
			YearMonthWeekDayTerm,
		};

		/// <summary>表示する日付モード</summary>
        public DateMode Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
                // Calling OnLayout directly reapplies visibility, positions and size at once, so a
                // mode change shows without waiting for the framework to run a layout pass.
                OnLayout(new LayoutEventArgs(this, null));
            }
		}
		/// <summary>表示する日付モード</summary>
		private DateMode mode = DateMode.YearMonthWeekDayTerm;

		/// <summary>
		/// チェック変更イベントハンドラ
		/// </summary>
		public event EventHandler CheckedChanged;

		/// <summary>年ラジオボタン</summary>
		private RadioButton yearRadio;
		/// <summary>月ラジオボタン</summary>
		private RadioButton monthRadio;
		/// <summary>週ラジオボタン</summary>
		private RadioButton weekRadio;
		/// <summary>日ラジオボタン</summary>
		private RadioButton dayRadio;
		/// <summary>期間ラジオボタン</summary>
		private RadioButton termRadio;
		/// <summary>ラジオボタン全て</summary>
		protected RadioButton[] radios;
		/// <summary>過去に選択されていたラジオボタン</summary>
		protected RadioButton pastRadio;

		/// <summary>
		/// コントロールクラスのコンストラクタです。
		/// </summary>
		public YMWDTCheckControl()
		{
			int index = 0;											//ラジオボタン番号
			int locX = 0;											//ラジオボタンX座標
			string[] texts = new string[] { "年", "月", "週", "日", "期間" };

			//オブジェクトを追加したりサブルーチンを実行する前に呼出します
			this.SuspendLayout();
			//ラジオボタンオブジェクトのインスタンス生成
			yearRadio = new RadioButton();
			monthRadio = new RadioButton();
			weekRadio = new RadioButton();
			dayRadio = new RadioButton();
			termRadio = new RadioButton();

			//ラジオボタンを配列に入れる
			radios = new RadioButton[] { yearRadio, monthRadio, weekRadio, dayRadio, termRadio };

			//ラジオボタンの設定
			foreach (RadioButton activeRadio in this.radios)
			{
				activeRadio.AutoSize = true;
				// These starting positions pack all five buttons with a 6-pixel gap between them;
				// OnLayout later recomputes Left for the visible buttons only.
				activeRadio.Location = new System.Drawing.Point(locX, 0);
				activeRadio.TabIndex = index;
				activeRadio.TabStop = true;
				activeRadio.Text = texts[index];
				activeRadio.UseVisualStyleBackColor = true;
				//チェック変更処理
				activeRadio.CheckedChanged += delegate(object sender, EventArgs e)
				{
					RadioButton radio = (RadioButton)sender;
					// RadioButton.CheckedChanged fires for a button being unchecked as well as for
					// one being checked. The event is forwarded only when the sender differs from
					// the button that last forwarded it, and that sender is then remembered.
					if (radio != this.pastRadio)
					{
						OnCheckedChanged(e);
						this.pastRadio = radio;
					}
				};
				index++;
				locX += activeRadio.Width + 6;
			}
			//初期化
			SetKind(YMWDTKind.Year);
			this.Controls.AddRange(this.radios);
			//オブジェクトを追加したりサブルーチンを実行した後に呼出します
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// CheckedChangedイベントを発生させます
		/// </summary>
		/// <param name="e">イベントデータを格納しているEventArgs</param>
		protected void OnCheckedChanged(EventArgs e)
		{
			//登録されている場合イベント発行
			if (this.CheckedChanged != null)
			{
				this.CheckedChanged(this, e);
			}
		}

		/// <summary>
		/// 描画系イベント前の共通処理です。
		/// </summary>
		/// <param name="levent">a LayoutEventArgs that contains the event data.</param>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			//表示日付モード番号取得
			IList<int> indices = GetModeIndices();
			// The index is 1-based to match GetModeIndices, following the order of radios: 1 year,
			// 2 month, 3 week, 4 day, 5 term.
			int index = 1;
			int locX = 0;
			//ラジオボタン配置表示
			foreach (RadioButton activeRadio in this.radios)
			{
				activeRadio.Visible = indices.Contains(index);
				if (activeRadio.Visible)
				{
					activeRadio.Left = locX;
					locX += activeRadio.Width + 6;
				}
				index++;
			}
			// The width drops the trailing 6-pixel gap. For example, in YearWeek mode with buttons
			// 30 and 40 wide, locX ends at 30+6+40+6 = 82 and the width is 76. base.Size is used
			// because this class's own Size setter discards values.
			base.Size = new System.Drawing.Size(locX - 6, radios[0].Height);
			// GetKind reports a checked button only if the mode shows it. For example, in YearWeek
			// mode a checked month button is skipped because 2 is not in {1, 3}. When the
			// resulting kind's text is empty, ReCheck selects a visible button.
			if (this.GetKind().Kind == "")
			{
				ReCheck();
			}
		}
		/// <summary>
		/// 再設定
		/// </summary>
		private void ReCheck()
		{
			// Prefers the rightmost visible button: term, then day, week, month and finally year.
			if (this.termRadio.Visible)	//期間表示
			{
				this.termRadio.Checked = true;
			}
			else if (this.dayRadio.Visible)	//日表示
			{
				this.dayRadio.Checked = true;
			}
			else if (this.weekRadio.Visible)	//週表示
			{
				this.weekRadio.Checked = true;
			}
			else if (this.monthRadio.Visible)	//月表示
			{
				this.monthRadio.Checked = true;
			}
			else if (this.yearRadio.Visible)	//年表示
			{
				this.yearRadio.Checked = true;
			}
		}

		/// <summary>
		/// 日付モードに対応した番号リストを返却する
		/// </summary>
		/// <returns></returns>
		private IList<int> GetModeIndices()
		{
			// Each list holds the 1-based positions in radios that the mode shows; None and any
			// unlisted value show no button.
			switch (this.mode)
			{
				case DateMode.Year:
					return new List<int>(new int[] { 1 });
				case DateMode.YearMonth:
					return new List<int>(new int[] { 1, 2 });
				case DateMode.YearWeek:
					return new List<int>(new int[] { 1, 3 });
				case DateMode.YearMonthWeekDay:
					return new List<int>(new int[] { 1, 2, 3, 4 });
				case DateMode.YearMonthWeekDayTerm:
					return new List<int>(new int[] { 1, 2, 3, 4, 5 });
				default:
					return new List<int>();
			}
		}

		/// <summary>
		/// 高さに関するものをデザイン画面で無視する
		/// </summary>
		[System.ComponentModel.ReadOnly(true)]
		public new System.Drawing.Size Size
		{
			get { return base.Size; }
			// The assigned value is discarded, so the size comes only from OnLayout and the widths
			// of the visible buttons.
			set { return; }
		}

		/// <summary>
		/// 日付区分を取得する
		/// </summary>
		/// <returns></returns>
		public YMWDTKind GetKind()
		{
			IList<int> indices = GetModeIndices();
			// A button counts only if it is checked and also included in the current mode. The
			// first match in year-to-term order wins, and None is returned when nothing matches.
			if (indices.Contains(1) && this.yearRadio.Checked)
			{
				return YMWDTKind.Year;
			}
			else if (indices.Contains(2) && this.monthRadio.Checked)
			{
				return YMWDTKind.Month;
			}
			else if (indices.Contains(3) && this.weekRadio.Checked)
			{
				return YMWDTKind.Week;
			}
			else if (indices.Contains(4) && this.dayRadio.Checked)
			{
				return YMWDTKind.Day;
			}
			else if (indices.Contains(5) && this.termRadio.Checked)
			{
				return YMWDTKind.Term;
			}
			else
			{
				return YMWDTKind.None;
			}

		}
		/// <summary>
		/// 日付区分を設定する
		/// </summary>
		/// <param name="ymwdtKind">Year|Month|Week|Day|Term</param>
		public void SetKind(YMWDTKind ymwdtKind)
		{
			// Each button's Checked follows the matching predicate of the kind, so the kind alone
			// decides which buttons end up checked.
			this.yearRadio.Checked = ymwdtKind.IsYear();
			this.monthRadio.Checked = ymwdtKind.IsMonth();
			this.weekRadio.Checked = ymwdtKind.IsWeek();
			this.dayRadio.Checked = ymwdtKind.IsDay();
			this.termRadio.Checked = ymwdtKind.IsTerm();
		}
		/// <summary>
		/// テキストをデザイン画面で無視する
		/// </summary>
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.Browsable(false)]
		public new string Text
		{
			// Only a getter is declared, so the caption cannot be assigned through a reference of
			// this type.
			get { return base.Text; }
		}
	}
}
