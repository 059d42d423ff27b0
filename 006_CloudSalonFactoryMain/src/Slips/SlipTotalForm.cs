using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Exports;
using Cloud.SalonFactory.Main.Slips.Controls;

namespace Cloud.SalonFactory.Main.Slips
{
	/// <summary>
	/// かんたん売上集計（会計日報）画面
	/// </summary>
	public class SlipTotalForm : SalonFactoryFormBase
	{
		/// <summary>売上Dao</summary>
		private SlipDao slipDao = SlipDao.Create();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SlipTotalForm()
		{
			InitializeComponent();
			Initialize();
		}

		/// <summary>
		/// The CheckedChanged handler is attached only after the kind and default range are set, so
		/// this setup never runs Search through the event; Search runs once, explicitly, below.
		/// </summary>
		private void Initialize()
		{
			SuspendLayout();

			Text = "かんたん売上集計";
			title1.Text = Text;
			InitializeForm(Text);
			InitializeSpread(totalSpread);

			// The export button is enabled only when the option allows export.
			exportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();

			totalKindControl.SetKind(TotalKind.Month);
			SetDefaultRange();
			totalKindControl.CheckedChanged += new EventHandler(totalKindControl_CheckedChanged);

			Search();

			ResumeLayout(false);
			PerformLayout();
		}

		#region イベント

		private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
		{
			if (e.Id == "CL")
			{
				Close();
			}
		}

		private void totalKindControl_CheckedChanged(object sender, EventArgs e)
		{
			SetDefaultRange();
			Search();
		}

		private void searchButton_Click(object sender, EventArgs e)
		{
			Search();
		}

		private void exportButton_Click(object sender, EventArgs e)
		{
			BeginInitialize();
			try
			{
				// The export takes the kind and dates shown in the controls now, not those of the
				// last search, so it can differ from the grid if the dates were edited without
				// pressing 集計.
				ExportForm form = new ExportForm(new SlipTotalExport(totalKindControl.GetKind(), firstDateControl.GetValue(), lastDateControl.GetValue()));
				if (form.IsInitializeError()) return;
				form.ShowDialog();

				// Availability is read again after the dialog closes, so the button follows the
				// option as it stands then.
				exportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
			}
			finally
			{
				EndInitialize();
			}
		}

		#endregion

		#region 内部メソッド

		/// <summary>
		/// 集計区分に合わせて期間の初期値を設定する（月別：今年、日別：今月、スタッフ別：今日）
		/// </summary>
		private void SetDefaultRange()
		{
			TotalKind kind = totalKindControl.GetKind();
			DateTime today = DateTime.Today;
			if (kind.IsYear())
			{
				firstDateControl.SetValue(new DateTime(today.Year, 1, 1));
				lastDateControl.SetValue(new DateTime(today.Year, 12, 31));
			}
			else if (kind.IsMonth())
			{
				firstDateControl.SetValue(new DateTime(today.Year, today.Month, 1));
				// The first of the next month minus one day is the last day of this month; in a
				// leap-year February this gives the 29th.
				lastDateControl.SetValue(new DateTime(today.Year, today.Month, 1).AddMonths(1).AddDays(-1));
			}
			else
			{
				firstDateControl.SetValue(today);
				lastDateControl.SetValue(today);
			}
			// スタッフ別日計は１日分だけを集計する
			lastDateControl.Enabled = !kind.IsDayEmployee();
		}

		/// <summary>
		/// 集計して一覧に表示する
		/// </summary>
		private void Search()
		{
			TotalKind kind = totalKindControl.GetKind();
			DateTime firstDate = firstDateControl.GetValue();
			DateTime lastDate = lastDateControl.GetValue();
			SheetView sheet = totalSpread.ActiveSheet;

			BeginCommunication();
			try
			{
				// The per-staff day total reads only firstDate; lastDate is disabled and ignored.
				if (kind.IsDayEmployee())
				{
					IList<SlipChargeTotal> list = slipDao.GetDaySlipChargeTotalList(firstDate);
					// Returning here still runs EndCommunication in finally, and the grid keeps
					// its previous rows and columns because SetColumns has not run yet.
					if (IsSearchError()) return;

					SetColumns(sheet, new SlipChargeTotalFieldList());
					sheet.RowCount = list.Count;
					int row = 0;
					foreach (SlipChargeTotal sct in list)
					{
						// A row whose DateText is "合計" is the total row and shows that label
						// instead of a date.
						sheet.Cells[row, 0].Value = sct.DateText == "合計" ? sct.DateText : sct.Date.ToString("yyyy年MM月dd日");
						sheet.Cells[row, 1].Value = sct.EmployeeCode;
						sheet.Cells[row, 2].Value = sct.EmployeeName.ToString();
						sheet.Cells[row, 3].Value = sct.Instate;
						sheet.Cells[row, 4].Value = sct.TotalPrice;
						sheet.Cells[row, 5].Value = sct.TotalPayCash;
						row++;
					}
				}
				else
				{
					IList<SlipTotal> list = kind.IsYear() ? slipDao.GetYearSlipTotalList(firstDate, lastDate) : slipDao.GetMonthSlipTotalList(firstDate, lastDate);
					if (IsSearchError()) return;

					SetColumns(sheet, new SlipTotalFieldList());
					sheet.RowCount = list.Count;
					int row = 0;
					foreach (SlipTotal st in list)
					{
						// The year kind gives one row per month, so the day is left out of the
						// date.
						sheet.Cells[row, 0].Value = st.DateText == "合計" ? st.DateText : st.Date.ToString(kind.IsYear() ? "yyyy年MM月" : "yyyy年MM月dd日");
						sheet.Cells[row, 1].Value = st.Reserve;
						sheet.Cells[row, 2].Value = st.Cancel;
						sheet.Cells[row, 3].Value = st.Instate;
						sheet.Cells[row, 4].Value = st.TotalPrice;
						sheet.Cells[row, 5].Value = st.TotalPayCash;
						row++;
					}
				}
			}
			finally
			{
				EndCommunication();
			}
		}

		/// <summary>
		/// 集計の取得エラーを表示する
		/// </summary>
		private bool IsSearchError()
		{
			if (!slipDao.IsError())
			{
				return false;
			}
			// Any DAO error returns true; the generic message is shown only when SearchError
			// returns false.
			if (!SearchError(slipDao))
			{
				SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
			}
			return true;
		}

		/// <summary>
		/// 集計区分の項目名で列見出しを作る
		/// </summary>
		private void SetColumns(SheetView sheet, Cloud.SalonFactory.Main.Common.FieldForm.IFieldList fieldList)
		{
			fieldList.InitializeFieldTableList();
			IList<string> cols = fieldList.GetConfigCols();
			// Old rows are cleared before the column count changes, so switching kinds leaves no
			// stale cells.
			sheet.RowCount = 0;
			sheet.ColumnCount = cols.Count;
			for (int i = 0; i < cols.Count; i++)
			{
				sheet.ColumnHeader.Columns.Get(i).Label = ((Cloud.SalonFactory.Main.Common.Field)fieldList.FieldTableList[cols[i]]).Name;
				sheet.Columns.Get(i).Width = i == 0 ? 110 : 80;
				sheet.Columns.Get(i).Locked = true;
				// The date column and the "EName" column are text and align left; all other
				// columns are numbers and align right.
				sheet.Columns.Get(i).HorizontalAlignment = i == 0 || (cols[i] == "EName") ? CellHorizontalAlignment.Left : CellHorizontalAlignment.Right;
			}
		}

		#endregion

		#region Windows フォーム デザイナで生成されたコード

		private DefaultMenu defaultMenu1;
		private Title title1;
		private Frame frame1;
		private TotalKindControl totalKindControl;
		private Label label1;
		private Date firstDateControl;
		private Label label2;
		private Date lastDateControl;
		private Cloud.SalonFactory.Client.Controls.Button searchButton;
		private OptionButton exportButton;
		private FpSpread totalSpread;
		private SheetView totalSpread_Sheet1;

		private void InitializeComponent()
		{
			this.defaultMenu1 = new DefaultMenu();
			this.title1 = new Title();
			this.frame1 = new Frame();
			this.totalKindControl = new TotalKindControl();
			this.label1 = new Label();
			this.firstDateControl = new Date();
			this.label2 = new Label();
			this.lastDateControl = new Date();
			this.searchButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.exportButton = new OptionButton();
			this.totalSpread = new FpSpread();
			this.totalSpread_Sheet1 = new SheetView();
			this.frame1.SuspendLayout();
			this.SuspendLayout();
			// 
			// defaultMenu1
			// 
			this.defaultMenu1.Dock = DockStyle.Top;
			this.defaultMenu1.Name = "defaultMenu1";
			this.defaultMenu1.Size = new System.Drawing.Size(640, 80);
			this.defaultMenu1.MenuClick += new MenuClickEventHandler(this.defaultMenu1_MenuClick);
			// 
			// title1
			// 
			this.title1.Location = new System.Drawing.Point(12, 86);
			this.title1.Name = "title1";
			this.title1.Size = new System.Drawing.Size(616, 24);
			// 
			// frame1
			// 
			this.frame1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.frame1.Location = new System.Drawing.Point(12, 116);
			this.frame1.Name = "frame1";
			this.frame1.Size = new System.Drawing.Size(616, 470);
			this.frame1.Controls.Add(this.totalKindControl);
			this.frame1.Controls.Add(this.label1);
			this.frame1.Controls.Add(this.firstDateControl);
			this.frame1.Controls.Add(this.label2);
			this.frame1.Controls.Add(this.lastDateControl);
			this.frame1.Controls.Add(this.searchButton);
			this.frame1.Controls.Add(this.exportButton);
			this.frame1.Controls.Add(this.totalSpread);
			// 
			// totalKindControl
			// 
			this.totalKindControl.Location = new System.Drawing.Point(10, 10);
			this.totalKindControl.Name = "totalKindControl";
			this.totalKindControl.Size = new System.Drawing.Size(300, 24);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 18);
			this.label1.Text = "期間";
			// 
			// firstDateControl
			// 
			this.firstDateControl.Location = new System.Drawing.Point(54, 38);
			this.firstDateControl.Name = "firstDateControl";
			this.firstDateControl.Size = new System.Drawing.Size(120, 20);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(178, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(20, 18);
			this.label2.Text = "～";
			// 
			// lastDateControl
			// 
			this.lastDateControl.Location = new System.Drawing.Point(200, 38);
			this.lastDateControl.Name = "lastDateControl";
			this.lastDateControl.Size = new System.Drawing.Size(120, 20);
			// 
			// searchButton
			// 
			this.searchButton.Location = new System.Drawing.Point(330, 32);
			this.searchButton.Name = "searchButton";
			this.searchButton.Size = new System.Drawing.Size(100, 32);
			this.searchButton.Text = "集計";
			this.searchButton.Click += new EventHandler(this.searchButton_Click);
			// 
			// exportButton
			// 
			this.exportButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.exportButton.Location = new System.Drawing.Point(470, 32);
			this.exportButton.Name = "exportButton";
			this.exportButton.Size = new System.Drawing.Size(136, 32);
			this.exportButton.Text = "CSVファイル出力";
			this.exportButton.Click += new EventHandler(this.exportButton_Click);
			// 
			// totalSpread
			// 
			this.totalSpread.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.totalSpread.Location = new System.Drawing.Point(10, 72);
			this.totalSpread.Name = "totalSpread";
			this.totalSpread.Sheets.AddRange(new SheetView[] { this.totalSpread_Sheet1 });
			this.totalSpread.Size = new System.Drawing.Size(596, 388);
			// 
			// SlipTotalForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(640, 598);
			this.Controls.Add(this.frame1);
			this.Controls.Add(this.title1);
			this.Controls.Add(this.defaultMenu1);
			this.Name = "SlipTotalForm";
			this.Text = "SlipTotalForm";
			this.frame1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
