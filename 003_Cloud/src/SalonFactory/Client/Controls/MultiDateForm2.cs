namespace Cloud.SalonFactory.Client.Controls
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;

	using Cloud.SalonFactory.Client.ComponentModel;
	using Cloud.SalonFactory.Client.Forms;
	using Cloud.SalonFactory.Common;
	using Cloud.SalonFactory.Common.Sys;
	using Cloud.SalonFactory.Common.Types;

	/// <summary>
	/// 日付入力フォームです。
	/// </summary>
	public class MultiDateForm2 : ClientFormBase
	{
		private System.ComponentModel.IContainer components;
		private Frame frame;
		private Title title;
		private Button cancelButton;
		private Button okButton;
		private Button totimeButton;
		private TimeHMBase timeHMBase;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private DateYMD dateYMD;
		private Selecter daySelecter;
		private ButtonBase downButton;
		private ButtonBase down2Button;
		private ButtonBase upButton;
		private ButtonBase up2Button;
		private Selecter yearSelecter;
		private Selecter monthSelecter;

		private bool init = false;

		//年リストの基本値
		private int year;

		/// <summary>
		/// 使用されているリソースに対してクリーンアップを実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region コンポーネント デザイナ生成コード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiDateForm2));
			Cloud.SalonFactory.Common.Types.Time time1 = new Cloud.SalonFactory.Common.Types.Time();
			frame = new Frame();
			daySelecter = new Cloud.SalonFactory.Client.Controls.Selecter();
			downButton = new Cloud.SalonFactory.Client.Controls.ButtonBase();
			down2Button = new Cloud.SalonFactory.Client.Controls.ButtonBase();
			upButton = new Cloud.SalonFactory.Client.Controls.ButtonBase();
			up2Button = new Cloud.SalonFactory.Client.Controls.ButtonBase();
			yearSelecter = new Cloud.SalonFactory.Client.Controls.Selecter();
			monthSelecter = new Cloud.SalonFactory.Client.Controls.Selecter();
			label3 = new System.Windows.Forms.Label();
			dateYMD = new Cloud.SalonFactory.Client.Controls.DateYMD();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			timeHMBase = new Cloud.SalonFactory.Client.Controls.TimeHMBase();
			cancelButton = new Cloud.SalonFactory.Client.Controls.Button();
			okButton = new Cloud.SalonFactory.Client.Controls.Button();
			totimeButton = new Cloud.SalonFactory.Client.Controls.Button();
			title = new Cloud.SalonFactory.Client.Controls.Title();
			((System.ComponentModel.ISupportInitialize)(frame)).BeginInit();
			frame.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(cancelButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(okButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(totimeButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(title)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(downButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(down2Button)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(upButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(up2Button)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(yearSelecter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(monthSelecter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(daySelecter)).BeginInit();
			SuspendLayout();
			//
			// frame
			//
			frame.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			frame.BackColor = System.Drawing.Color.White;
			frame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame.BackgroundImage")));
			frame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			frame.Controls.Add(daySelecter);
			frame.Controls.Add(downButton);
			frame.Controls.Add(down2Button);
			frame.Controls.Add(upButton);
			frame.Controls.Add(up2Button);
			frame.Controls.Add(yearSelecter);
			frame.Controls.Add(monthSelecter);
			frame.Controls.Add(label3);
			frame.Controls.Add(dateYMD);
			frame.Controls.Add(label2);
			frame.Controls.Add(label1);
			frame.Controls.Add(timeHMBase);
			frame.Controls.Add(cancelButton);
			frame.Controls.Add(okButton);
			frame.Controls.Add(totimeButton);
			frame.Controls.Add(title);
			frame.Location = new System.Drawing.Point(10, 10);
			frame.Name = "frame";
			frame.Size = new System.Drawing.Size(415, 420);
			frame.TabIndex = 0;
			//
			// daySelecter
			//
			daySelecter.BackColor = System.Drawing.SystemColors.Window;
			daySelecter.ForeColor = System.Drawing.Color.Black;
			daySelecter.ItemHeight = 20;
			daySelecter.Location = new System.Drawing.Point(181, 128);
			daySelecter.Name = "daySelecter";
			daySelecter.SelectIndex = -1;
			daySelecter.Size = new System.Drawing.Size(54, 21);
			daySelecter.TabIndex = 20;
			daySelecter.TabStop = false;
			//
			// downButton
			//
			downButton.DefaultImage = global::Cloud.SalonFactory.Client.Properties.Resources.DSlideButtonD;
			downButton.DisableImage = global::Cloud.SalonFactory.Client.Properties.Resources.DSlideButtonD;
			downButton.FocusImage = global::Cloud.SalonFactory.Client.Properties.Resources.DSlideButtonF;
			downButton.Location = new System.Drawing.Point(64, 350);
			downButton.Name = "downButton";
			downButton.Size = new System.Drawing.Size(26, 18);
			downButton.TabIndex = 19;
			downButton.TabStop = false;
			downButton.Click += new System.EventHandler(downButton_Click);
			//
			// down2Button
			//
			down2Button.DefaultImage = global::Cloud.SalonFactory.Client.Properties.Resources.DWSlideButtonD;
			down2Button.DisableImage = global::Cloud.SalonFactory.Client.Properties.Resources.DWSlideButtonD;
			down2Button.FocusImage = global::Cloud.SalonFactory.Client.Properties.Resources.DWSlideButtonF;
			down2Button.Location = new System.Drawing.Point(35, 350);
			down2Button.Name = "down2Button";
			down2Button.Size = new System.Drawing.Size(26, 18);
			down2Button.TabIndex = 18;
			down2Button.TabStop = false;
			down2Button.Click += new System.EventHandler(down2Button_Click);
			//
			// upButton
			//
			upButton.DefaultImage = global::Cloud.SalonFactory.Client.Properties.Resources.USlideButtonD;
			upButton.DisableImage = global::Cloud.SalonFactory.Client.Properties.Resources.USlideButtonD;
			upButton.FocusImage = global::Cloud.SalonFactory.Client.Properties.Resources.USlideButtonF;
			upButton.Location = new System.Drawing.Point(64, 128);
			upButton.Name = "upButton";
			upButton.Size = new System.Drawing.Size(26, 18);
			upButton.TabIndex = 17;
			upButton.TabStop = false;
			upButton.Click += new System.EventHandler(upButton_Click);
			//
			// up2Button
			//
			up2Button.DefaultImage = global::Cloud.SalonFactory.Client.Properties.Resources.UWSlideButtonD;
			up2Button.DisableImage = global::Cloud.SalonFactory.Client.Properties.Resources.UWSlideButtonD;
			up2Button.FocusImage = global::Cloud.SalonFactory.Client.Properties.Resources.UWSlideButtonF;
			up2Button.Location = new System.Drawing.Point(36, 128);
			up2Button.Name = "up2Button";
			up2Button.Size = new System.Drawing.Size(26, 18);
			up2Button.TabIndex = 16;
			up2Button.TabStop = false;
			up2Button.Click += new System.EventHandler(up2Button_Click);
			//
			// yearSelecter
			//
			yearSelecter.BackColor = System.Drawing.Color.White;
			yearSelecter.ForeColor = System.Drawing.Color.Black;
			yearSelecter.ItemHeight = 20;
			yearSelecter.Location = new System.Drawing.Point(36, 148);
			yearSelecter.Name = "yearSelecter";
			yearSelecter.SelectIndex = -1;
			yearSelecter.Size = new System.Drawing.Size(54, 21);
			yearSelecter.TabIndex = 14;
			yearSelecter.TabStop = false;
			//
			// monthSelecter
			//
			monthSelecter.BackColor = System.Drawing.SystemColors.Window;
			monthSelecter.ForeColor = System.Drawing.Color.Black;
			monthSelecter.ItemHeight = 20;
			monthSelecter.Location = new System.Drawing.Point(109, 128);
			monthSelecter.Name = "monthSelecter";
			monthSelecter.SelectIndex = -1;
			monthSelecter.Size = new System.Drawing.Size(54, 21);
			monthSelecter.TabIndex = 15;
			monthSelecter.TabStop = false;
			//
			// label3
			//
			label3.Image = global::Cloud.SalonFactory.Client.Properties.Resources.Header;
			label3.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			label3.Location = new System.Drawing.Point(103, 100);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(66, 25);
			label3.TabIndex = 13;
			label3.Text = "月";
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// dateYMD
			//
			dateYMD.ButtonVisible = false;
			dateYMD.Location = new System.Drawing.Point(30, 60);
			dateYMD.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YearMonthDay;
			dateYMD.Name = "dateYMD";
			dateYMD.Size = new System.Drawing.Size(196, 19);
			dateYMD.TabIndex = 12;
			dateYMD.ValueChanged += new System.EventHandler(date_ValueChanged);
			//
			// label2
			//
			label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			label2.Image = global::Cloud.SalonFactory.Client.Properties.Resources.Header;
			label2.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			label2.Location = new System.Drawing.Point(175, 100);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(210, 25);
			label2.TabIndex = 8;
			label2.Text = "分";
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// label1
			//
			label1.Image = global::Cloud.SalonFactory.Client.Properties.Resources.Header;
			label1.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			label1.Location = new System.Drawing.Point(30, 100);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(66, 25);
			label1.TabIndex = 7;
			label1.Text = "年";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// timeHMBase
			//
			timeHMBase.Hour = 20;
			timeHMBase.Location = new System.Drawing.Point(230, 25);
			timeHMBase.MinMinuteUnit = new decimal(new int[] {
			1,
			0,
			0,
			0});
			timeHMBase.MinuteIncrement = new decimal(new int[] {
			1,
			0,
			0,
			0});
			timeHMBase.Minutes = 8;
			timeHMBase.Name = "timeHMBase";
			timeHMBase.Size = new System.Drawing.Size(83, 19);
			timeHMBase.TabIndex = 0;
			time1.Hour = 20;
			time1.Minute = 8;
			timeHMBase.Value = time1;
			timeHMBase.ZeroReturn = false;
			//
			// cancelButton
			//
			cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cancelButton.ForeImage = null;
			cancelButton.Location = new System.Drawing.Point(295, 355);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new System.Drawing.Size(90, 32);
			cancelButton.TabIndex = 4;
			cancelButton.TabStop = false;
			cancelButton.Text = "キャンセル";
			cancelButton.Click += new System.EventHandler(cancelButton_Click);
			//
			// okButton
			//
			okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			okButton.ForeImage = null;
			okButton.Location = new System.Drawing.Point(199, 355);
			okButton.Name = "okButton";
			okButton.Size = new System.Drawing.Size(90, 32);
			okButton.TabIndex = 3;
			okButton.TabStop = false;
			okButton.Text = "OK";
			okButton.Click += new System.EventHandler(okButton_Click);
			//
			// totimeButton
			//
			totimeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			totimeButton.ForeImage = null;
			totimeButton.Location = new System.Drawing.Point(285, 60);
			totimeButton.Name = "totimeButton";
			totimeButton.Size = new System.Drawing.Size(100, 32);
			totimeButton.TabIndex = 2;
			totimeButton.TabStop = false;
			totimeButton.Text = "現在の時刻";
			//
			// title
			//
			title.Location = new System.Drawing.Point(30, 25);
			title.Name = "title";
			title.Size = new System.Drawing.Size(140, 20);
			title.TabIndex = 0;
			title.TabStop = false;
			title.Text = "時間入力";
			title.TitleImage = ((System.Drawing.Image)(resources.GetObject("title.TitleImage")));
			//
			// MultiDateForm2
			//
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			BackColor = System.Drawing.Color.White;
			ClientSize = new System.Drawing.Size(429, 436);
			Controls.Add(frame);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			Name = "MultiDateForm2";
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "時間入力";
			((System.ComponentModel.ISupportInitialize)(frame)).EndInit();
			frame.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(cancelButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(okButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(totimeButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(title)).EndInit();
			((System.ComponentModel.ISupportInitialize)(downButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(down2Button)).EndInit();
			((System.ComponentModel.ISupportInitialize)(upButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(up2Button)).EndInit();
			((System.ComponentModel.ISupportInitialize)(yearSelecter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(monthSelecter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(daySelecter)).EndInit();
			ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// フォームクラス
		/// </summary>
		public MultiDateForm2(MultiDate defaultdate)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// 画面の色
			ForeColor = SalonFactoryCommon.FORE_COLOR;

			FormUtil.PointCursor(this);

			// While init is true, SetDate returns at once, so value changes raised while the lists
			// are being filled do not move the selections.
			init = true;

			int year;
			int month;
			int day;
			// A null date falls back to today for placing the year list and picking the month and
			// day, while dateYMD still gets the date as given.
			if (defaultdate.IsNullDate())
			{
				year = DateTime.Today.Year;
				month = DateTime.Today.Month;
				day = DateTime.Today.Day;
			}
			else
			{
				year = defaultdate.Year;
				month = defaultdate.Month;
				day = defaultdate.Day;
			}

			dateYMD.SetMultiValue(defaultdate);

			// The year list starts four years before the shown year, so that year lands fifth of
			// ten; for 2024 the list runs 2020 to 2029.
			this.year = year - 4;

			this.SetYearSelecter();

			// 月設定
			monthSelecter.Items.Clear();
			// Items are 1月 to 12月, so the selected index is the month minus one.
			for (int i = 0; i < 12; i++)
			{
				monthSelecter.Items.Add((1 + i).ToString() + "月");
				if (1 + i == month)
				{
					monthSelecter.SelectIndex = i;
				}
			}

			// 日設定
			daySelecter.Items.Clear();
			// Items are 1日 to 31日, so the selected index is the day minus one.
			for (int i = 0; i < 31; i++)
			{
				daySelecter.Items.Add((1 + i).ToString() + "日");
				if (1 + i == day)
				{
					daySelecter.SelectIndex = i;
				}
			}

			SetDateMode();

			monthSelecter.Draw();
			daySelecter.Draw();

			init = false;
		}

		/// <summary>
		/// Enables only the lists for the parts the current mode uses; an unknown mode disables all
		/// three.
		/// </summary>
		private void SetDateMode()
		{
			switch (dateYMD.Mode)
			{
				case DateYMD.DateMode.Day:
					this.yearSelecter.Enabled = false;
					this.monthSelecter.Enabled = false;
					this.daySelecter.Enabled = true;
					break;
				case DateYMD.DateMode.Month:
					this.yearSelecter.Enabled = false;
					this.monthSelecter.Enabled = true;
					this.daySelecter.Enabled = false;
					break;
				case DateYMD.DateMode.MonthDay:
					this.yearSelecter.Enabled = false;
					this.monthSelecter.Enabled = true;
					this.daySelecter.Enabled = true;
					break;
				case DateYMD.DateMode.Year:
					this.yearSelecter.Enabled = true;
					this.monthSelecter.Enabled = false;
					this.daySelecter.Enabled = false;
					break;
				case DateYMD.DateMode.YearDay:
					this.yearSelecter.Enabled = true;
					this.monthSelecter.Enabled = false;
					this.daySelecter.Enabled = true;
					break;
				case DateYMD.DateMode.YearMonth:
					this.yearSelecter.Enabled = true;
					this.monthSelecter.Enabled = true;
					this.daySelecter.Enabled = false;
					break;
				case DateYMD.DateMode.YearMonthDay:
					this.yearSelecter.Enabled = true;
					this.monthSelecter.Enabled = true;
					this.daySelecter.Enabled = true;
					break;
				default:
					this.yearSelecter.Enabled = false;
					this.monthSelecter.Enabled = false;
					this.daySelecter.Enabled = false;
					break;
			}
		}

		/// <summary>
		/// 年リストを生成する
		/// </summary>
		private void SetYearSelecter()
		{
			// Keeps the first listed year at 2 or above.
			if (year < 2)
			{
				year = 2;
			}
			if (year > 9998)
			{
				year = 9989;
			}

			// 年リストにデータを設定
			yearSelecter.Items.Clear();
			int selectedIndex = -1;
			// Lists ten years in a row from the start year, and selects the one equal to dateYMD's
			// year; if none matches, nothing is selected.
			for (int i = 0; i < 10; i++)
			{
				yearSelecter.Items.Add((year + i).ToString());

				if (this.dateYMD.YearValue.Equals(year + i))
				{
					selectedIndex = i;
				}
			}
			yearSelecter.SelectIndex = selectedIndex;
		}
		/// <summary>
		/// フォームが非アクティブになったイベントを処理する
		/// </summary>
		/// <param name="e">イベント情報が格納されている EventArgs。</param>
		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);

			// Losing focus always closes the form, so clicking elsewhere dismisses it.
			this.Close();
		}

		/// <summary>
		/// クリックイベントを処理する
		/// </summary>
		/// <param name="sender">イベントの発生源。</param>
		/// <param name="e">イベント情報が格納されている EventArgs。</param>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// クリックイベントを処理する
		/// </summary>
		/// <param name="sender">イベントの発生源。</param>
		/// <param name="e">イベント情報が格納されている EventArgs。</param>
		private void yearSelecter_Click(object sender, System.EventArgs e)
		{
			int year = Convert.ToInt32(yearSelecter.SelectedValue);
		}

		/// <summary>
		/// クリックイベントを処理する
		/// </summary>
		/// <param name="sender">イベントの発生源。</param>
		/// <param name="e">イベント情報が格納されている EventArgs。</param>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Unlike cancel, this does not call Close; under ShowDialog, setting DialogResult is
			// what ends the dialog.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// クリックイベントを処理する
		/// </summary>
		/// <param name="sender">イベントの発生源。</param>
		/// <param name="e">イベント情報が格納されている EventArgs。</param>
		private void monthSelecter_Click(object sender, System.EventArgs e)
		{
			int month = monthSelecter.SelectIndex;
		}

		/// <summary>
		/// 日付クリックを処理する
		/// </summary>
		/// <param name="sender">イベントの発生源。</param>
		/// <param name="e">Click イベントの場合に発生するイベント データ。</param>
		private void calendar_DateClick(object sender, DateClickEventArgs e)
		{
			dateYMD.SetValue(e.Date);
		}

		/// <summary>
		/// 日付が変更されたイベントを処理する
		/// </summary>
		/// <param name="sender">イベントの発生源。</param>
		/// <param name="e">Value イベントの場合に発生するイベント データ。</param>
		private void date_ValueChanged(object sender, System.EventArgs e)
		{
			this.SetDate(this.dateYMD.GetValue());
		}

		/// <summary>
		/// 日付を設定する
		/// </summary>
		/// <param name="d">日付</param>
		private void SetDate(DateTime d)
		{
			// Skipped during construction; the constructor sets the selections itself.
			if (init)
			{
				return;
			}

			// 年
			int n = d.Year - this.year;
			// n is the year's index in the ten-year list; with a start of 2020, 2026 gives index
			// 6. A year outside the list clears the selection.
			if (n >= 0 & n < 10)
			{
				if (n != this.yearSelecter.SelectIndex)
				{
					this.yearSelecter.SelectIndex = n;
				}
			}
			else
			{
				this.yearSelecter.SelectIndex = -1;
			}

			// 月
			if (this.monthSelecter.SelectIndex != d.Month - 1)
			{
				this.monthSelecter.SelectIndex = d.Month - 1;
			}

			// 日
			if (this.daySelecter.SelectIndex != d.Day - 1)
			{
				this.daySelecter.SelectIndex = d.Day - 1;
			}
			if (dateYMD.GetValue() != d)
			{
				dateYMD.SetValue(d);
			}
		}

		/// <summary>
		/// クリックイベントを処理する
		/// </summary>
		/// <param name="sender">イベントの発生源。</param>
		/// <param name="e">イベント情報が格納されている EventArgs。</param>
		private void up2Button_Click(object sender, System.EventArgs e)
		{
			// Moves the list back ten years; SetYearSelecter clamps the start and rebuilds the
			// list.
			year -= 10;
			SetYearSelecter();
		}

		/// <summary>
		/// クリックイベントを処理する
		/// </summary>
		/// <param name="sender">イベントの発生源。</param>
		/// <param name="e">イベント情報が格納されている EventArgs。</param>
		private void upButton_Click(object sender, System.EventArgs e)
		{
			year--;
			SetYearSelecter();
		}

		/// <summary>
		/// クリックイベントを処理する
		/// </summary>
		/// <param name="sender">イベントの発生源。</param>
		/// <param name="e">イベント情報が格納されている EventArgs。</param>
		private void down2Button_Click(object sender, System.EventArgs e)
		{
			year += 10;
			SetYearSelecter();
		}

		/// <summary>
		/// クリックイベントを処理する
		/// </summary>
		/// <param name="sender">イベントの発生源。</param>
		/// <param name="e">イベント情報が格納されている EventArgs。</param>
		private void downButton_Click(object sender, System.EventArgs e)
		{
			year++;
			SetYearSelecter();
		}
	}
}
