/*
 * Lists register check records for a chosen date range in a paged spreadsheet, filtered by the
 * closing employee and the preparation employee. The constructor builds the designer controls and
 * then calls Initialize. Initialize loads the employee combos, rebuilds the columns with
 * SetSpreadCols and runs a first Search. SetSpreadCols fills sqlFieldList and receiveFieldList to
 * match the configured columns. Search turns the controls into SQL condition lists, queries
 * registerCheckDao with paging taken from pageControl2, saves the conditions for export and hands
 * the records to ShowSlipList. Selecting a row opens a detail dialog chosen by check status, and
 * the list is reloaded unless that dialog was cancelled.
 */
namespace Cloud.SalonFactory.Main.Slips {
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Globalization;
	using FarPoint.Win.Spread;
	using FarPoint.Win.Spread.CellType;
	using Cloud.SalonFactory.Client.Data;
	using Cloud.SalonFactory.Client.ComponentModel;
	using Cloud.SalonFactory.Client.Controls;
	using Cloud.SalonFactory.Client.Sys;
	using Cloud.SalonFactory.Common.Types;
	using Cloud.SalonFactory.Common.Sys;
	using Cloud.SalonFactory.Common.Util;
	using Cloud.SalonFactory.Client.Data.DAO;
	using Cloud.SalonFactory.Client.Data.DTO;
	using Cloud.SalonFactory.Main.Common;
	using Cloud.SalonFactory.Main.Exports;
	using Cloud.SalonFactory.Main.Options;

	public class RegisterCheckSearchForm : SalonFactoryFormBase {

		/// <summary>
		/// 必須のデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		private Cloud.SalonFactory.Client.Controls.Button selectButton;
		private Cloud.SalonFactory.Client.Controls.Frame frame1;
		private Cloud.SalonFactory.Client.Controls.SearchButton searchButton;
		private Cloud.SalonFactory.Client.Controls.DateRangeControl2 dateRangeControl;
		private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
		/// <summary>
		/// Each data row stores its RegisterCheck in the row Tag, and the last column always holds
		/// the edit button added by SetSpreadCols.
		/// </summary>
		private FarPoint.Win.Spread.FpSpread listSpread;
		private FarPoint.Win.Spread.SheetView listSpread_Sheet;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Both employee combos bind ValueMember to EmployeeCode; the first entry has an empty code
		/// and means "no filter" in GetConditionsList.
		/// </summary>
		private System.Windows.Forms.ComboBox confirmEmployeeComboBox;
		private Cloud.SalonFactory.Client.Controls.LCRButton dayLCRButton;
		private Cloud.SalonFactory.Client.Controls.LCRButton weekLCRButton;
		private Cloud.SalonFactory.Client.Controls.LCRButton monthLCRButton;
		private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu1;
		private System.Windows.Forms.Label countTitleLabel;
		private System.Windows.Forms.Label countLabel;
		private System.Windows.Forms.Label dateRangeLabel;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// pageControl2 drives the query offset and page size, and the page-control handlers keep
		/// pageControl1 mirrored to it.
		/// </summary>
		private Cloud.SalonFactory.Client.Controls.PageControl pageControl2;
		private Cloud.SalonFactory.Client.Controls.PageControl pageControl1;
		private System.Windows.Forms.ComboBox prepareEmployeeComboBox;
		private System.Windows.Forms.Label label2;
		private Cloud.SalonFactory.Client.Controls.Button displaySettingButton;
		private Cloud.SalonFactory.Client.Controls.OptionButton exportButton;

		/// <summary>
		/// SQLで取得する項目のリスト
		/// </summary>
		private IList<string> sqlFieldList;

		/// <summary>
		/// 受信する項目のリスト
		/// </summary>
		private IList<string> receiveFieldList;

		/// <summary>
		/// スプレッドのボタンセル
		/// </summary>
		private SpreadCellButton cellButton;

		/// <summary>
		/// 最後に検索した条件のリスト
		/// </summary>
		private IList<string>[] postConditionsList;

		/// <summary>
		/// 最後に検索した並び順のリスト
		/// </summary>
		private IList<string> postOrderList;

		/// <summary>
		/// 選択されているレジ確認の行を表します。
		/// </summary>
		private int selectedRow = -1;

		/// <summary>
		/// RegisterCheckDAO
		/// </summary>
		private RegisterCheckDao registerCheckDao = RegisterCheckDao.Create();

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// The spreadsheet sample data set here (501 columns and two sample rows) is discarded by
		/// DesignSlipSpread, which resets both counts to zero. Both page controls share the same
		/// PageChanged and PageRangeChanged handlers.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterCheckSearchForm));
			Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind1 = new Cloud.SalonFactory.Common.Types.DRangeKind();
			Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind2 = new Cloud.SalonFactory.Common.Types.DRangeKind();
			System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("ja-JP", false);
			this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
			this.exportButton = new Cloud.SalonFactory.Client.Controls.OptionButton();
			this.displaySettingButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.prepareEmployeeComboBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.pageControl2 = new Cloud.SalonFactory.Client.Controls.PageControl();
			this.selectButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.pageControl1 = new Cloud.SalonFactory.Client.Controls.PageControl();
			this.panel2 = new System.Windows.Forms.Panel();
			this.countTitleLabel = new System.Windows.Forms.Label();
			this.countLabel = new System.Windows.Forms.Label();
			this.dateRangeControl = new Cloud.SalonFactory.Client.Controls.DateRangeControl2();
			this.dateRangeLabel = new System.Windows.Forms.Label();
			this.confirmEmployeeComboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.searchButton = new Cloud.SalonFactory.Client.Controls.SearchButton();
			this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
			this.listSpread = new FarPoint.Win.Spread.FpSpread();
			this.listSpread_Sheet = new FarPoint.Win.Spread.SheetView();
			this.dayLCRButton = new Cloud.SalonFactory.Client.Controls.LCRButton();
			this.weekLCRButton = new Cloud.SalonFactory.Client.Controls.LCRButton();
			this.monthLCRButton = new Cloud.SalonFactory.Client.Controls.LCRButton();
			this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
			((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
			this.frame1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exportButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.displaySettingButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.selectButton)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listSpread)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listSpread_Sheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dayLCRButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.weekLCRButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.monthLCRButton)).BeginInit();
			this.SuspendLayout();
			// 
			// frame1
			// 
			this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.frame1.BackColor = System.Drawing.Color.White;
			this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
			this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.frame1.Controls.Add(this.exportButton);
			this.frame1.Controls.Add(this.displaySettingButton);
			this.frame1.Controls.Add(this.prepareEmployeeComboBox);
			this.frame1.Controls.Add(this.label2);
			this.frame1.Controls.Add(this.pageControl2);
			this.frame1.Controls.Add(this.selectButton);
			this.frame1.Controls.Add(this.pageControl1);
			this.frame1.Controls.Add(this.panel2);
			this.frame1.Controls.Add(this.dateRangeControl);
			this.frame1.Controls.Add(this.dateRangeLabel);
			this.frame1.Controls.Add(this.confirmEmployeeComboBox);
			this.frame1.Controls.Add(this.label1);
			this.frame1.Controls.Add(this.searchButton);
			this.frame1.Controls.Add(this.title1);
			this.frame1.Controls.Add(this.listSpread);
			this.frame1.Controls.Add(this.dayLCRButton);
			this.frame1.Controls.Add(this.weekLCRButton);
			this.frame1.Controls.Add(this.monthLCRButton);
			this.frame1.Location = new System.Drawing.Point(9, 82);
			this.frame1.Name = "frame1";
			this.frame1.Size = new System.Drawing.Size(731, 519);
			this.frame1.TabIndex = 3;
			// 
			// exportButton
			// 
			this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.exportButton.ForeImage = null;
			this.exportButton.IsAvailable = false;
			this.exportButton.Location = new System.Drawing.Point(458, 186);
			this.exportButton.Name = "exportButton";
			this.exportButton.Size = new System.Drawing.Size(120, 32);
			this.exportButton.Space = 6;
			this.exportButton.TabIndex = 39;
			this.exportButton.Text = "CSVファイル出力";
			this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
			// 
			// displaySettingButton
			// 
			this.displaySettingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.displaySettingButton.ForeImage = null;
			this.displaySettingButton.Location = new System.Drawing.Point(581, 186);
			this.displaySettingButton.Name = "displaySettingButton";
			this.displaySettingButton.Size = new System.Drawing.Size(120, 32);
			this.displaySettingButton.TabIndex = 38;
			this.displaySettingButton.Text = "表示項目の選択";
			this.displaySettingButton.Click += new System.EventHandler(this.displaySettingButton_Click);
			// 
			// prepareEmployeeComboBox
			// 
			this.prepareEmployeeComboBox.DisplayMember = "Name";
			this.prepareEmployeeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.prepareEmployeeComboBox.FormattingEnabled = true;
			this.prepareEmployeeComboBox.Location = new System.Drawing.Point(257, 136);
			this.prepareEmployeeComboBox.Name = "prepareEmployeeComboBox";
			this.prepareEmployeeComboBox.Size = new System.Drawing.Size(121, 20);
			this.prepareEmployeeComboBox.TabIndex = 37;
			this.prepareEmployeeComboBox.ValueMember = "EmployeeCode";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(164, 140);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(84, 12);
			this.label2.TabIndex = 36;
			this.label2.Text = "レジ準備担当者";
			this.label2.Click += new System.EventHandler(this.label2_Click);
			// 
			// pageControl2
			// 
			this.pageControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pageControl2.DisplayCount = 100;
			this.pageControl2.Enabled = false;
			this.pageControl2.ForeColor = System.Drawing.Color.FromArgb(88, 37, 3);
			this.pageControl2.Location = new System.Drawing.Point(30, 431);
			this.pageControl2.MaxPageCount = 0;
			this.pageControl2.Name = "pageControl2";
			this.pageControl2.RecordCount = 0;
			this.pageControl2.SelectedPageNumber = 1;
			this.pageControl2.ShowDisplayCountControl = true;
			this.pageControl2.Size = new System.Drawing.Size(671, 23);
			this.pageControl2.StartPage = 1;
			this.pageControl2.TabIndex = 35;
			this.pageControl2.Text = "pageControl2";
			this.pageControl2.DisplayCountChanged += new System.EventHandler(this.pageControl2_DisplayCountChanged);
			this.pageControl2.PageChanged += new System.EventHandler(this.pageControl1_PageChanged);
			this.pageControl2.PageRangeChanged += new System.EventHandler(this.pageControl1_PageRangeChanged);
			// 
			// selectButton
			// 
			this.selectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.selectButton.ForeImage = null;
			this.selectButton.Location = new System.Drawing.Point(577, 460);
			this.selectButton.Name = "selectButton";
			this.selectButton.Size = new System.Drawing.Size(122, 32);
			this.selectButton.TabIndex = 2;
			this.selectButton.Text = "選択";
			this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
			// 
			// pageControl1
			// 
			this.pageControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pageControl1.DisplayCount = 100;
			this.pageControl1.Enabled = false;
			this.pageControl1.ForeColor = System.Drawing.Color.FromArgb(88, 37, 3);
			this.pageControl1.Location = new System.Drawing.Point(30, 220);
			this.pageControl1.MaxPageCount = 0;
			this.pageControl1.Name = "pageControl1";
			this.pageControl1.RecordCount = 0;
			this.pageControl1.SelectedPageNumber = 1;
			this.pageControl1.ShowDisplayCountControl = false;
			this.pageControl1.Size = new System.Drawing.Size(671, 23);
			this.pageControl1.StartPage = 1;
			this.pageControl1.TabIndex = 34;
			this.pageControl1.Text = "pageControl1";
			this.pageControl1.PageChanged += new System.EventHandler(this.pageControl1_PageChanged);
			this.pageControl1.PageRangeChanged += new System.EventHandler(this.pageControl1_PageRangeChanged);
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.BackgroundImage = global::Cloud.SalonFactory.Main.Properties.Resources.SearchTitle;
			this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panel2.Controls.Add(this.countTitleLabel);
			this.panel2.Controls.Add(this.countLabel);
			this.panel2.Location = new System.Drawing.Point(30, 186);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(424, 32);
			this.panel2.TabIndex = 5;
			// 
			// countTitleLabel
			// 
			this.countTitleLabel.AutoSize = true;
			this.countTitleLabel.BackColor = System.Drawing.Color.Transparent;
			this.countTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.countTitleLabel.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.countTitleLabel.Location = new System.Drawing.Point(7, 10);
			this.countTitleLabel.Name = "countTitleLabel";
			this.countTitleLabel.Size = new System.Drawing.Size(57, 12);
			this.countTitleLabel.TabIndex = 0;
			this.countTitleLabel.Text = "検索結果";
			// 
			// countLabel
			// 
			this.countLabel.AutoSize = true;
			this.countLabel.BackColor = System.Drawing.Color.Transparent;
			this.countLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.countLabel.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.countLabel.Location = new System.Drawing.Point(69, 10);
			this.countLabel.Name = "countLabel";
			this.countLabel.Size = new System.Drawing.Size(25, 12);
			this.countLabel.TabIndex = 1;
			this.countLabel.Text = "0件";
			// 
			// dateRangeControl
			// 
			this.dateRangeControl.Date1 = new System.DateTime(2008, 10, 25, 0, 0, 0, 0);
			this.dateRangeControl.Date2 = new System.DateTime(2008, 10, 25, 0, 0, 0, 0);
			dRangeKind1.Kind = "D";
			this.dateRangeControl.DefaultDRangeKind = dRangeKind1;
			this.dateRangeControl.Location = new System.Drawing.Point(30, 106);
			this.dateRangeControl.Name = "dateRangeControl";
			dRangeKind2.Kind = "D";
			this.dateRangeControl.SelectedDRangeKind = dRangeKind2;
			this.dateRangeControl.Size = new System.Drawing.Size(579, 24);
			this.dateRangeControl.TabIndex = 0;
			// 
			// dateRangeLabel
			// 
			this.dateRangeLabel.AutoSize = true;
			this.dateRangeLabel.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.dateRangeLabel.Location = new System.Drawing.Point(30, 163);
			this.dateRangeLabel.Name = "dateRangeLabel";
			this.dateRangeLabel.Size = new System.Drawing.Size(116, 15);
			this.dateRangeLabel.TabIndex = 4;
			this.dateRangeLabel.Text = "担当者別に表示";
			// 
			// confirmEmployeeComboBox
			// 
			this.confirmEmployeeComboBox.DisplayMember = "Name";
			this.confirmEmployeeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.confirmEmployeeComboBox.FormattingEnabled = true;
			this.confirmEmployeeComboBox.Location = new System.Drawing.Point(484, 136);
			this.confirmEmployeeComboBox.Name = "confirmEmployeeComboBox";
			this.confirmEmployeeComboBox.Size = new System.Drawing.Size(121, 20);
			this.confirmEmployeeComboBox.TabIndex = 2;
			this.confirmEmployeeComboBox.ValueMember = "EmployeeCode";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(392, 140);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(82, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "レジ締め担当者";
			// 
			// searchButton
			// 
			this.searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.searchButton.Location = new System.Drawing.Point(636, 98);
			this.searchButton.Name = "searchButton";
			this.searchButton.Size = new System.Drawing.Size(65, 64);
			this.searchButton.TabIndex = 3;
			this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
			// 
			// title1
			// 
			this.title1.Location = new System.Drawing.Point(30, 22);
			this.title1.Name = "title1";
			this.title1.Size = new System.Drawing.Size(153, 27);
			this.title1.TabIndex = 33;
			this.title1.TabStop = false;
			this.title1.Text = "レジ確認履歴";
			this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.SlipIcon;
			// 
			// listSpread
			// 
			this.listSpread.AccessibleDescription = "slipListSpread, Sheet1, Row 0, Column 0, 2008/12/25 09:00 ～\u30002008/12/25 19:00";
			this.listSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listSpread.BackColor = System.Drawing.Color.White;
			this.listSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listSpread.Location = new System.Drawing.Point(30, 245);
			this.listSpread.Name = "listSpread";
			this.listSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.listSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
				this.listSpread_Sheet});
			this.listSpread.Size = new System.Drawing.Size(671, 179);
			this.listSpread.TabIndex = 8;
			// 
			// listSpread_Sheet
			// 
			this.listSpread_Sheet.Reset();
			this.listSpread_Sheet.SheetName = "Sheet1";
			this.listSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.listSpread_Sheet.ColumnCount = 501;
			this.listSpread_Sheet.Cells.Get(0, 0).Value = "2008/12/25 09:00 ～\u30002008/12/25 19:00";
			this.listSpread_Sheet.Cells.Get(0, 1).Value = "済";
			this.listSpread_Sheet.Cells.Get(0, 2).ParseFormatInfo = ((System.Globalization.DateTimeFormatInfo)(cultureInfo.DateTimeFormat.Clone()));
			this.listSpread_Sheet.Cells.Get(0, 2).ParseFormatString = "yyyy/MM/dd H:mm";
			this.listSpread_Sheet.Cells.Get(0, 2).Value = new System.DateTime(2008, 12, 25, 19, 30, 0, 0);
			this.listSpread_Sheet.Cells.Get(0, 3).Value = "店長\u3000タロウ";
			this.listSpread_Sheet.Cells.Get(0, 4).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
			((System.Globalization.NumberFormatInfo)(this.listSpread_Sheet.Cells.Get(0, 4).ParseFormatInfo)).CurrencySymbol = "\\";
			this.listSpread_Sheet.Cells.Get(0, 4).ParseFormatString = "C";
			this.listSpread_Sheet.Cells.Get(0, 4).Value = 25500;
			this.listSpread_Sheet.Cells.Get(0, 5).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(cultureInfo.NumberFormat.Clone()));
			((System.Globalization.NumberFormatInfo)(this.listSpread_Sheet.Cells.Get(0, 5).ParseFormatInfo)).CurrencySymbol = "\\";
			this.listSpread_Sheet.Cells.Get(0, 5).ParseFormatString = "C";
			this.listSpread_Sheet.Cells.Get(0, 5).Value = -500;
			this.listSpread_Sheet.Cells.Get(0, 6).Value = "ウォンだった";
			this.listSpread_Sheet.Cells.Get(1, 0).Value = "2008/12/26 09:00 ～\u30002008/12/26 19:00";
			this.listSpread_Sheet.Cells.Get(1, 1).Value = "未";
			this.listSpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "期間";
			this.listSpread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "確認";
			this.listSpread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "確認日時";
			this.listSpread_Sheet.ColumnHeader.Cells.Get(0, 3).Value = "担当";
			this.listSpread_Sheet.ColumnHeader.Cells.Get(0, 4).Value = "レジ金額";
			this.listSpread_Sheet.ColumnHeader.Cells.Get(0, 5).Value = "過不足";
			this.listSpread_Sheet.ColumnHeader.Cells.Get(0, 6).Value = "理由";
			this.listSpread_Sheet.Columns.Get(0).Label = "期間";
			this.listSpread_Sheet.Columns.Get(0).Width = 213F;
			this.listSpread_Sheet.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.listSpread_Sheet.Columns.Get(1).Label = "確認";
			this.listSpread_Sheet.Columns.Get(1).Width = 44F;
			this.listSpread_Sheet.Columns.Get(2).Label = "確認日時";
			this.listSpread_Sheet.Columns.Get(2).Width = 99F;
			this.listSpread_Sheet.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.listSpread_Sheet.Columns.Get(3).Label = "担当";
			this.listSpread_Sheet.Columns.Get(3).Width = 73F;
			this.listSpread_Sheet.Columns.Get(4).Label = "レジ金額";
			this.listSpread_Sheet.Columns.Get(4).Width = 69F;
			this.listSpread_Sheet.Columns.Get(5).Label = "過不足";
			this.listSpread_Sheet.Columns.Get(5).Width = 65F;
			this.listSpread_Sheet.Columns.Get(6).Label = "理由";
			this.listSpread_Sheet.Columns.Get(6).Width = 94F;
			this.listSpread_Sheet.RowHeader.Columns.Default.Resizable = true;
			this.listSpread_Sheet.RowHeader.Columns.Get(0).Width = 0F;
			this.listSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// dayLCRButton
			// 
			this.dayLCRButton.Location = new System.Drawing.Point(28, 60);
			this.dayLCRButton.Name = "dayLCRButton";
			this.dayLCRButton.Size = new System.Drawing.Size(128, 34);
			this.dayLCRButton.TabIndex = 29;
			this.dayLCRButton.TabStop = false;
			this.dayLCRButton.Text = "今日";
			this.dayLCRButton.LCRClick += new Cloud.SalonFactory.Client.Controls.LCRClickEventHandler(this.lcrButton_LCRClick);
			// 
			// weekLCRButton
			// 
			this.weekLCRButton.Location = new System.Drawing.Point(160, 60);
			this.weekLCRButton.Name = "weekLCRButton";
			this.weekLCRButton.Size = new System.Drawing.Size(128, 34);
			this.weekLCRButton.TabIndex = 30;
			this.weekLCRButton.TabStop = false;
			this.weekLCRButton.Text = "今週";
			this.weekLCRButton.LCRClick += new Cloud.SalonFactory.Client.Controls.LCRClickEventHandler(this.lcrButton_LCRClick);
			// 
			// monthLCRButton
			// 
			this.monthLCRButton.Location = new System.Drawing.Point(292, 60);
			this.monthLCRButton.Name = "monthLCRButton";
			this.monthLCRButton.Size = new System.Drawing.Size(128, 34);
			this.monthLCRButton.TabIndex = 31;
			this.monthLCRButton.TabStop = false;
			this.monthLCRButton.Text = "今月";
			this.monthLCRButton.LCRClick += new Cloud.SalonFactory.Client.Controls.LCRClickEventHandler(this.lcrButton_LCRClick);
			// 
			// defaultMenu1
			// 
			this.defaultMenu1.ActiveControl = null;
			this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
			this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
			this.defaultMenu1.Name = "defaultMenu1";
			this.defaultMenu1.Size = new System.Drawing.Size(749, 80);
			this.defaultMenu1.TabIndex = 0;
			this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
			// 
			// RegisterCheckSearchForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(749, 609);
			this.Controls.Add(this.frame1);
			this.Controls.Add(this.defaultMenu1);
			this.MinimumSize = new System.Drawing.Size(300, 300);
			this.Name = "RegisterCheckSearchForm";
			this.Text = "レジ確認履歴";
			((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
			this.frame1.ResumeLayout(false);
			this.frame1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.exportButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.displaySettingButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.selectButton)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listSpread)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listSpread_Sheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dayLCRButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.weekLCRButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.monthLCRButton)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// RegisterCheckSearchForm を作成します。
		/// </summary>
		public RegisterCheckSearchForm() : this(DateTime.Today) {
		}

		/// <summary>
		/// RegisterCheckSearchForm を作成します。
		/// </summary>
		/// <param name="date">検索する日付</param>
		public RegisterCheckSearchForm(DateTime date) {
			// Initialize reads the designer-created controls, so InitializeComponent must run
			// first.
			InitializeComponent();
			Initialize(date);
		}

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		/// <param name="date"></param>
		private void Initialize(DateTime date) {

			SuspendLayout();
			InitializeForm(this.Text);
			InitializeSpread(listSpread);
			// DesignSlipSpread clears the sample sheet and creates cellButton, which ShowSlipList
			// needs, so it must run before SetSpreadCols and Search.
			DesignSlipSpread();
			title1.IsAvailable = ResourceManager.Option.IsPosAvailable();

			// データ範囲コントロールの初期化
			dateRangeControl.DefaultDRangeKind = DRangeKind.Only;
			dateRangeControl.SelectedDRangeKind = DRangeKind.Only;

			// エクスポートが利用可能かチェック
			exportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
			// Availability comes from the installed option, while Enabled comes from the current
			// user's export authorization; the two are set separately.
			this.exportButton.Enabled = ResourceManager.CurrentUser.ExportAuthorizeFlag.IsAble(9);

			// The select button stays disabled until a data row is clicked in
			// listSpread_CellClick.
			selectButton.Enabled = false;

			// 従業員一覧を取得

			EmployeeDao dao = EmployeeDao.Create();
			IList<Employee> employeeList = dao.GetActiveEmployeeList();
			// If loading employees fails, initialization stops here, leaving the combos unbound,
			// no columns built and no search run.
			if (CheckInitializeError(dao)) {
				return;
			}

			// コンボボックスの選択リストを取得
			IList<Employee> comboEmployeeList = new List<Employee>();
			// すべてを選択するレコード
			Employee all = new Employee();
			// The empty code is what GetConditionsList tests for to skip the employee condition.
			all.EmployeeCode = "";
			all.Name.Surname = "すべて";
			comboEmployeeList.Add(all);
			foreach (Employee employee in employeeList) {
				comboEmployeeList.Add(employee.Clone());
			}
			this.confirmEmployeeComboBox.DataSource = comboEmployeeList;

			// The preparer combo gets its own list of clones, including the "all" entry. Binding
			// both combos to one list object would share one currency position on the form, so
			// choosing in one combo would move the other.
			IList<Employee> comboList = new List<Employee>();
			foreach (Employee employee in comboEmployeeList) {
				comboList.Add(employee.Clone());
			}
			this.prepareEmployeeComboBox.DataSource = comboList;


			// 件数表示の色
			this.countLabel.ForeColor = SalonFactoryCommon.FORE_COLOR_RED;
			this.countTitleLabel.ForeColor = SalonFactoryCommon.FORE_COLOR_RED;

			// 検索条件の設定
			this.dateRangeControl.SetDate(date, date);
			// The initial search covers the single day passed to the constructor.
			this.dateRangeControl.SetRangeKind(DRangeKind.Only);

			// スプレッドの列設定
			this.SetSpreadCols();

			// The first search keeps the pagers on their designer start page, which is 1.
			Search(false);

			ResumeLayout(false);
			PerformLayout();

		}

		/// <summary>
		/// レジ確認スプレッドのレイアウトを設定します。<br />
		/// なお、列に関する設定はここでは行いません。
		/// </summary>
		private void DesignSlipSpread() {
			TipAppearance tipAppearance = new TipAppearance();
			listSpread.About = "2.5.2012.2005";
			listSpread.AccessibleDescription = "slipListSpread, Sheet1, Row 0, Column 0, ";
			listSpread.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
				| AnchorStyles.Left)
				| AnchorStyles.Right)));
			listSpread.BackColor = Color.White;
			listSpread.Name = "slipListSpread";
			listSpread.RightToLeft = RightToLeft.No;
			listSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
				this.listSpread_Sheet});
 
			listSpread.BorderStyle = BorderStyle.FixedSingle;
			listSpread.TabIndex = 13;
			tipAppearance.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance.Font = new System.Drawing.Font("MS UI Gothic", 9F
						, FontStyle.Regular
						, GraphicsUnit.Point
						, ((Byte)(128)));
			tipAppearance.ForeColor = System.Drawing.SystemColors.InfoText;
			listSpread.TextTipAppearance = tipAppearance;
			// Click handlers are attached here rather than in the designer code.
			listSpread.CellClick +=new CellClickEventHandler(listSpread_CellClick);
			listSpread.CellDoubleClick +=new CellClickEventHandler(listSpread_CellDoubleClick);

			this.listSpread_Sheet.SheetName = "Sheet1";
			this.listSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;

			// Zeroing both counts removes the designer's 501 sample columns and sample rows;
			// SetSpreadCols later adds the real columns.
			this.listSpread_Sheet.ColumnCount = 0;
			this.listSpread_Sheet.RowCount = 0;

			// スプレッドのボタンセル作成。
			cellButton = new SpreadCellButton(listSpread);
			// ShowSlipList places this Edit button with the "ED" key into the last column of each
			// row.
			cellButton.AddItem(SpreadCellButton.ButtonType.Edit);
		}

		/// <summary>
		/// デフォルトメニューのイベントハンドラです。
		/// </summary>
		private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e) {
			// Only the "CL" menu id is handled, and it closes the form.
			switch (e.Id) {
				case "CL":
					Close();
					break;
			}
		}

		/// <summary>
		/// 検索ボタン
		/// </summary>
		private void searchButton_Click(object sender, System.EventArgs e) {
			// 先頭に戻らないとおかしいのでクリアしてからおく
			this.dayLCRButton.Tag = null;
			// Clearing the tags makes the next day-arrow step in single-day mode start from today
			// rather than from the last arrow date; see lcrButton_LCRClick.
			this.weekLCRButton.Tag = null;
			this.monthLCRButton.Tag = null;
			searchButton.Focus();
			// A manual search always returns to page 1.
			Search(true);
		}

		/// <summary>
		/// レジ確認の行クリック時のイベントハンドラ
		/// </summary>
		private void listSpread_CellClick(object sender, CellClickEventArgs e) {
			// 行ヘッダおよび列ヘッダクリック時は何もしない。
			if (e.RowHeader || e.ColumnHeader) {
				// Clicks on row or column headers change neither the selection nor open anything.
				return;
			}

			// 選択されている行を最初にクリックした時
			if (this.selectedRow != e.Row) {
				// The previous row's highlight is removed before the new row is highlighted, so at
				// most one row is colored as selected.
				if (this.selectedRow >= 0) {
					this.listSpread_Sheet.Rows[this.selectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
				}
				this.selectedRow = e.Row;
				this.listSpread_Sheet.Rows[this.selectedRow].BackColor = SalonFactoryCommon.Colors.Slip_CellSelected;
				this.selectButton.Enabled = true;
			}

			// 編集ボタンがクリックされたら詳細画面を表示
			if (e.Column == listSpread_Sheet.ColumnCount - 1) {
				ShowDetailForm();
			}
		}

		/// <summary>
		/// レジ確認の行ダブルクリック時のイベントハンドラ
		/// </summary>
		private void listSpread_CellDoubleClick(object sender, CellClickEventArgs e) {
			// Double-click relies on CellClick having already set selectedRow; -1 means no data
			// row has been chosen since the last reload.
			if (this.selectedRow == -1) {
				return;
			}
			ShowDetailForm();
		}

		/// <summary>
		/// 詳細画面を表示します。
		/// </summary>
		private void ShowDetailForm() {

			// Without the POS option, the lock dialog is shown instead of any detail form.
			if (!ResourceManager.Option.IsPosAvailable()) {
				ShowOptionLockForm("RAR");
				return;
			}

			RegisterCheck registerCheck = GetSelectedRegisterCheck();
			if (registerCheck == null) {
				return;
			}

			BeginInitialize();
			try {
				SalonFactoryDetailFormBase form;
				// Checked records open RegisterCheckForm and unchecked ones open
				// RegisterPrepareForm. Any result other than Cancel reloads the current page, and
				// the finally block runs EndInitialize even on the early return.
				if (registerCheck.CheckStatusKind.IsChecked) {
					form = new RegisterCheckForm(registerCheck);
				} else {
					form = new RegisterPrepareForm(registerCheck);
				}	
				form.ShowDialog();

				if (form.Result == DetailResult.Cancel) {
					return;
				}
				Search(false);
			} finally {
				EndInitialize();
			}
		}


		/// <summary>
		/// 選択されているレジ確認情報を返します。
		/// </summary>
		/// <returns>選択されているレジ確認情報</returns>
		private RegisterCheck GetSelectedRegisterCheck() {
			// 選択状態の時のみ呼び出しています
			return listSpread_Sheet.Rows[this.selectedRow].Tag as RegisterCheck;
		}

		private void dateRangeCheck_ValueChanged(object sender, System.EventArgs e) {

		}


		/// <summary>
		/// 検索を行います。
		/// </summary>
		/// <param name="isPageNumberReset">ページ番号をリセットするか</param>
		private void Search(bool isPageNumberReset) {
			
			// 検索条件の初期化
			IList<string>[] conditionsList = this.GetConditionsList();
			// Ordering is fixed by history number, then sequence.
			IList<string> orderList = this.GetOrderList();
			if (isPageNumberReset) {
				// Both pagers are reset before the query so that the offset read from pageControl2
				// below is that of page 1.
				this.pageControl2.SetSelectedPage(1);
				this.pageControl1.SetSelectedPage(1);
			}
			BeginCommunication();
			try {
				// Only pageControl2 supplies offset and display count, so pageControl1 must
				// already mirror it.
				IList<RegisterCheck> list = registerCheckDao.GetList(sqlFieldList, conditionsList, orderList, receiveFieldList, this.pageControl2.OffSet, this.pageControl2.DisplayCount);


				// A null list means the query failed; if SearchError returns false, a generic
				// error message is shown instead.
				if (list == null) {
					if (!SearchError(registerCheckDao)) {
						SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
					}
					return;
				}

				// 検索結果の件数チェック
				if (this.pageControl2.DisplayCount * (this.pageControl2.SelectedPageNumber - 1) >= registerCheckDao.MaxCount) {
					this.pageControl2.SelectedPageNumber -= 1;
					return;
				}
				// ページコントロール設定
				this.pageControl2.RecordCount = registerCheckDao.MaxCount;
				// pageControl2's page count is copied after RecordCount is set, so the top pager
				// shows the same number of pages.
				this.pageControl1.MaxPageCount = this.pageControl2.MaxPageCount;
				// 件数表示
				this.countLabel.Text = this.pageControl2.GetDisplayRangeText();
				this.dateRangeLabel.Text = this.dateRangeControl.GetText("yyyy年M月d日(ddd)") + "のレジ確認履歴";
				// Excelファイル出力用に条件を保存しておく
				this.postConditionsList = new List<string>[] {new List<string>(conditionsList[0]), new List<string>(conditionsList[1])};
				this.postOrderList = new List<string>(orderList);
				// レジ確認情報を表示
				this.ShowSlipList(list);
	
			} finally {
				EndCommunication();
			}

		}

		/// <summary>
		/// レジ確認情報を表示します。
		/// </summary>
		/// <param name="list">レジ確認情報のリスト</param>
		private void ShowSlipList(IList<RegisterCheck> list) {

			// Clearing rows first leaves RowCount at zero, so rowSpanOffset below is always 0 and
			// no row selection survives a reload.
			this.listSpread_Sheet.RowCount = 0;
			this.selectedRow = -1;
			this.selectButton.Enabled = false;

			if (list == null || list.Count == 0) {
				return;
			}

			int rowSpanOffset = listSpread_Sheet.RowCount;
			int row = rowSpanOffset;
			// This relies on the configured columns matching, in order, the spreadsheet columns
			// built by SetSpreadCols. The extra iteration at col == cols.Count puts the edit
			// button into the last column.
			IList<string> cols = new RegisterCheckFieldList().GetConfigCols();

			listSpread.SuspendLayout();
			foreach (RegisterCheck registerCheck in list) {
				// Rows are added one at a time, and the Tag is what GetSelectedRegisterCheck reads
				// back.
				this.listSpread_Sheet.RowCount += 1;
				this.listSpread_Sheet.Rows[row].Tag = registerCheck;
				for (int col = 0; col <= cols.Count; col++) {
					string str = "";

					if (col == cols.Count) {
						cellButton.SetButton(row, col, "ED");
						continue;
					}

					switch (cols[col].ToString()) {
						case "Range":
							// For unchecked records the check-only fields stay as an empty string,
							// so those cells show blank.
							if (!registerCheck.CheckStatusKind.IsChecked) {
								break;
							}
							str = registerCheck.GetCheckRangeText();
							break;

						case "Status":
							str = registerCheck.CheckStatusKind.Name;
							break;

						case "CDate":
							if (!registerCheck.CheckStatusKind.IsChecked) {
								break;
							}
							str = registerCheck.ConfirmDate.ToShortDateString() + " " + registerCheck.ConfirmTime.ToString();
							break;

						case "Employee":
							str = registerCheck.EmployeeName.ToString();
							break;

						case "RMoney":
							if (!registerCheck.CheckStatusKind.IsChecked) {
								break;
							}
							str = registerCheck.RegisterMoney.Total.ToString();
							break;

						case "Difference":
							if (!registerCheck.CheckStatusKind.IsChecked) {
								break;
							}
							str = registerCheck.DifferenceMoney.ToString();
							break;

						case "Reason":
							if (!registerCheck.CheckStatusKind.IsChecked) {
								break;
							}
							str = registerCheck.Reason;
							break;

						case "PDate":
							str = registerCheck.PrepareDate.ToShortDateString() + " " + registerCheck.PrepareTime.ToString();
							break;

						case "PEmployee":
							str = registerCheck.PreEmployeeName.ToString();
							break;

						case "PMoney":
							str = registerCheck.PrepareMoney.Total.ToString();
							break;
					}

					// Every value is written as a string, including money columns that use a
					// currency cell type.
					this.listSpread_Sheet.Cells[row, col].Value = str;
				}

				row++;
			}
			// The row-header cell spans every added row; for example, 3 records give RowSpan 3
			// from row 0.
			this.listSpread_Sheet.RowHeader.Cells.Get(rowSpanOffset, 0).RowSpan = row - rowSpanOffset;
			listSpread.ResumeLayout(true);

		}


		/// <summary>
		/// 基準日バーのLCR操作が行われた時のイベントハンドラです。
		/// </summary>
		private void lcrButton_LCRClick(object sender, LCRClickEventArgs e) {
			// Clicks that are neither left, center nor right do nothing.
			if (e.LCR == LCRClickEventArgs.LCRType.None) {
				return;
			}
			LCRButton lcrButton = sender as LCRButton;
			// Week and month buttons, and the day button when the range kind is not "D", step from
			// the range end date (Date2). The day button in single-day mode steps from its Tag,
			// the date of its last step parsed back from text, or from today if the Tag is null.
			DateTime dbDate = (lcrButton != dayLCRButton || dateRangeControl.RangeKind != "D") ? dateRangeControl.Date2 : 
				((lcrButton.Tag != null) ? DateTime.Parse(lcrButton.Tag.ToString()) : DateTime.Today);
			if (dbDate == SalonFactoryCommon.NULL_DATE) {
				dbDate = DateTime.Today;
			}
			DateTime newDate = new DateTime();
			// Left steps back one day, 7 days or one calendar month depending on the button, Right
			// steps forward by the same amount, and Center jumps to today.
			switch (e.LCR) {
				case LCRClickEventArgs.LCRType.Left:
					newDate = lcrButton == dayLCRButton ? dbDate.AddDays(-1) : (lcrButton == weekLCRButton ? dbDate.AddDays(-7)
						: dbDate.AddMonths(-1));
					break;
				case LCRClickEventArgs.LCRType.Center:
					newDate = System.DateTime.Today;
					break;
				case LCRClickEventArgs.LCRType.Right:
					newDate = lcrButton == dayLCRButton ? dbDate.AddDays(1) : (lcrButton == weekLCRButton ? dbDate.AddDays(7)
						: dbDate.AddMonths(1));
					break;
			}
			if (lcrButton == dayLCRButton) {
				this.dateRangeControl.SetDate(newDate);
				this.dateRangeControl.SetRangeKind(DRangeKind.Only);
			} else {
				// For week or month, the new date is expanded into a two-element start/end array
				// and the range kind becomes Between.
				DateTime[] dbDates = (lcrButton == weekLCRButton) ? DateUtil.GetWeekRange(newDate) : DateUtil.GetMonthRange(newDate);
				this.dateRangeControl.SetDate(dbDates[0], dbDates[1]);
				this.dateRangeControl.SetRangeKind(DRangeKind.Between);
			}

			// Only the clicked button keeps its new date. The others get NULL_DATE rather than
			// null, which the NULL_DATE check above turns back into today.
			this.dayLCRButton.Tag = lcrButton == dayLCRButton ? newDate : SalonFactoryCommon.NULL_DATE;
			this.weekLCRButton.Tag = lcrButton == weekLCRButton ? newDate : SalonFactoryCommon.NULL_DATE;
			this.monthLCRButton.Tag = lcrButton == monthLCRButton ? newDate : SalonFactoryCommon.NULL_DATE;

			// A new period always reloads from page 1.
			Search(true);
		}

		/// <summary>
		/// エクスポートボタンが押された時のイベントハンドラです。
		/// </summary>
		private void exportButton_Click(object sender, EventArgs e) {

			BeginInitialize();
			try {
				// If no search has succeeded yet, the conditions and order are built from the
				// current controls instead.
				if (postConditionsList == null) {
					postConditionsList = this.GetConditionsList();
				}
				if (this.postOrderList == null) {
					postOrderList = this.GetOrderList();
				}
				// Export uses the field lists as they stand now, together with the conditions of
				// the last successful search.
				ExportForm form = new ExportForm(new RegisterCheckExport(this.sqlFieldList, postConditionsList, postOrderList, this.receiveFieldList));
				if (form.IsInitializeError()) {
					return;
				}
				form.ShowDialog();

				// エクスポートボタンの使用可否をリセット。
				this.exportButton.IsAvailable = ResourceManager.Option.IsExportAvailable();
			} finally {
				EndInitialize();
			}
		}

		// 表示項目変更ボタンがクリックされた時のイベントハンドラです。
		private void displaySettingButton_Click(object sender, EventArgs e) {

			BeginInitialize();
			try {
				// FieldForm edits the column configuration that GetConfigCols reads. Only an
				// Updated result rebuilds the columns and field lists, and that must happen before
				// Search so the query and ShowSlipList use the new layout.
				FieldForm form = new FieldForm(new RegisterCheckFieldList());
				form.ShowDialog();
				if (form.Result == DetailResult.Updated) {
					SetSpreadCols();
					Search(false);
				}
			} finally {
				EndInitialize();
			}
		}

		/// <summary>
		/// スプレッドの列設定を行います。
		/// </summary>
		private void SetSpreadCols() {
			// SQLで取得する項目を設定
			sqlFieldList = new List<string>();
			// Both lists are rebuilt from scratch on every call. An sqlFieldList entry may hold
			// several comma-joined expressions, while receiveFieldList holds one name per entry.
			receiveFieldList = new List<string>();
			RegisterCheckFieldList fieldList = new RegisterCheckFieldList();
			fieldList.InitializeFieldTableList();
			HashtableList tableList = fieldList.FieldTableList;

			// SQL用に外部キー取得。
			// rowspanは外部キーが必要だった。
			sqlFieldList.Add("REC.HistoryNumber");
			// These key fields are always selected, whatever columns are shown; "Status" relies on
			// REC.CheckStatusKind being included here.
			sqlFieldList.Add("REC.Sequence");
			sqlFieldList.Add("REC.RegisterCode");
			sqlFieldList.Add("REC.CheckStatusKind");

			// 選択されている項目を取得
			IList<string> cols = fieldList.GetConfigCols();
			this.listSpread_Sheet.ColumnCount = 0;
			int column = 0;
			foreach (string col in cols) {
				// Configured names missing from the field table are skipped and take no column
				// index.
				if (!tableList.ContainsKey(col)) {
					continue;
				}
				this.listSpread_Sheet.ColumnCount += 1;
				AddField(column, col);
				column++;
			}

			// The edit column's index equals the number of data columns, which is the ColumnCount
			// - 1 that CellClick tests for.
			listSpread_Sheet.ColumnCount += 1;
			listSpread_Sheet.ColumnHeader.Cells.Get(0, column).Value = "編集";
			listSpread_Sheet.Columns.Get(column).Label = "編集";
			listSpread_Sheet.Columns.Get(column).CellType = new ImageCellType();
			listSpread_Sheet.Columns.Get(column).Locked = true;
			listSpread_Sheet.Columns.Get(column).Width = 40;
			listSpread_Sheet.Columns.Get(column).Resizable = false;
		}


		// カラムのプロパティを設定します。
		private void AddField(int index, string col) {
			// Each case sets the header, width and alignment, then adds the SQL expressions and
			// the matching received field names.
			switch (col) {
				// 確認期間
				case "Range":
					SetColumnProperty(index, "期間", 213, CellHorizontalAlignment.Center);
					sqlFieldList.Add("REC.CheckStartDate, REC.CheckStartTime, REC.CheckEndDate, REC.CheckEndTime");
					receiveFieldList.Add("CheckStartDate");
					receiveFieldList.Add("CheckStartTime");
					receiveFieldList.Add("CheckEndDate");
					receiveFieldList.Add("CheckEndTime");
					break;

				// 確認の有無
				case "Status":
					SetColumnProperty(index, "確認", 70, CellHorizontalAlignment.Center);
					receiveFieldList.Add("CheckStatusKind");
					break;

				// 確認日時
				case "CDate":
					SetColumnProperty(index, "確認日時", 99, CellHorizontalAlignment.Center);
					sqlFieldList.Add("REC.ConfirmDate, REC.ConfirmTime");
					receiveFieldList.Add("ConfirmDate");
					receiveFieldList.Add("ConfirmTime");
					break;

				// レジ締め担当者
				case "Employee":
					SetColumnProperty(index, "レジ締め担当", 73, CellHorizontalAlignment.Left);
					sqlFieldList.Add("C_EMP.NameS as C_NameS, C_EMP.NameF as C_NameF");
					receiveFieldList.Add("C_NameS");
					receiveFieldList.Add("C_NameF");
					break;

				// レジ金額
				case "RMoney":
					SetColumnProperty(index, "レジ金額", 60, CellHorizontalAlignment.Right, SpreadCellTypeUtil.GetCurrencyCellType());
					sqlFieldList.Add("REC.RegisterMoney");
					receiveFieldList.Add("RegisterMoney");
					break;

				// 過不足
				case "Difference":
					SetColumnProperty(index, "過不足", 60, CellHorizontalAlignment.Right, SpreadCellTypeUtil.GetCurrencyCellType());
					sqlFieldList.Add("REC.DifferenceMoney");
					receiveFieldList.Add("DifferenceMoney");
					break;

				// 理由
				case "Reason":
					SetColumnProperty(index, "理由", 70, CellHorizontalAlignment.Left);
					sqlFieldList.Add("REC.Reason");
					receiveFieldList.Add("Reason");
					break;

				// 準備確認日時
				case "PDate":
					SetColumnProperty(index, "準備日時", 99, CellHorizontalAlignment.Center);
					sqlFieldList.Add("REC.PrepareDatetime, REC.PrepareTime");
					receiveFieldList.Add("PrepareDatetime");
					receiveFieldList.Add("PrepareTime");
					break;

				// 準備担当者
				case "PEmployee":
					SetColumnProperty(index, "レジ準備担当", 73, CellHorizontalAlignment.Left);
					sqlFieldList.Add("P_EMP.NameS as P_NameS, P_EMP.NameF as P_NameF");
					receiveFieldList.Add("P_NameS");
					receiveFieldList.Add("P_NameF");
					break;

				// 準備金額
				case "PMoney":
					SetColumnProperty(index, "準備金額", 60, CellHorizontalAlignment.Right, SpreadCellTypeUtil.GetCurrencyCellType());
					sqlFieldList.Add("REC.PrepareMoney");
					receiveFieldList.Add("PrepareMoney");
					break;
			}
		}

		/// <summary>
		/// Columns without an explicit cell type get a plain TextCellType.
		/// </summary>
		private void SetColumnProperty(int index, string colName, float width, CellHorizontalAlignment align) {
			SetColumnProperty(index, colName, width, align, new TextCellType());
		}

		private void SetColumnProperty(int index, string colName, float width, CellHorizontalAlignment align, ICellType cellType) {
			this.listSpread_Sheet.ColumnHeader.Cells.Get(0, index).Value = colName;
			this.listSpread_Sheet.Columns.Get(index).Label = colName;
			this.listSpread_Sheet.Columns.Get(index).CellType = cellType;
			// A positive width is applied, zero hides the column, and a negative width leaves the
			// default width. Every column is locked.
			if (width > 0f) {
				this.listSpread_Sheet.Columns.Get(index).Width = width;
			} else if (width == 0f) {
				this.listSpread_Sheet.Columns.Get(index).Visible = false;
			}
			this.listSpread_Sheet.Columns.Get(index).HorizontalAlignment = align;
			this.listSpread_Sheet.Columns.Get(index).Locked = true;
		}

		/// <summary>
		/// 検索条件のリストを取得します。
		/// </summary>
		/// <returns>検索条件のリストの配列</returns>
		private IList<string>[] GetConditionsList() {

			// All conditions go into the first list. The second is always empty but is still
			// passed as part of the two-list shape the DAO expects.
			List<string> reservationConditionList = new List<string>();
			List<string> otherConditionList = new List<string>();

			DateRange range = dateRangeControl.GetDateRange();

			// レジ確認のRangeKind用の条件を追加。抽出条件となる開始日、終了日はRDao使用時と同じ。
			reservationConditionList.Add(registerCheckDao.GetRangeKindConditionSql(range));
			// Records are limited to the register code from the receipt configuration, after the
			// date-range condition supplied by the DAO.
			reservationConditionList.Add("REC.RegisterCode = '" + ResourceManager.ReceiptConfig.Receipt.UseRegisterCode + "'");

			// An empty SelectedValue is the "all" entry, so no employee condition is added;
			// otherwise single quotes are doubled inside the literal.
			if (this.confirmEmployeeComboBox.SelectedValue.ToString() != "") {
				reservationConditionList.Add("REC.ConfirmEmployeeCode = '" + this.confirmEmployeeComboBox.SelectedValue.ToString().Replace("'", "''") + "'");
			}
			if (this.prepareEmployeeComboBox.SelectedValue.ToString() != "") {
				reservationConditionList.Add("REC.PreEmployeeCode = '" + this.prepareEmployeeComboBox.SelectedValue.ToString().Replace("'", "''") + "' ");
			}

			return new List<string>[] { reservationConditionList, otherConditionList };
		}

		private IList<string> GetOrderList() {
			IList<string> orderList = new List<string>();
			orderList.Add("REC.HistoryNumber");
			orderList.Add("REC.Sequence");
			return orderList;
		}


		private void pageControl1_PageChanged(object sender, EventArgs e) {
			// Whichever pager raised the event, the other is moved to the same page. The search
			// then keeps that page instead of resetting to 1.
			if (sender as PageControl == this.pageControl1) {
				this.pageControl2.SetSelectedPage(this.pageControl1.SelectedPageNumber);
			} else {
				this.pageControl1.SetSelectedPage(this.pageControl2.SelectedPageNumber);
			}
			Search(false);
		}

		/// <summary>
		/// Only the visible page window is synchronized here, with no search.
		/// </summary>
		private void pageControl1_PageRangeChanged(object sender, EventArgs e) {
			if (sender as PageControl == this.pageControl1) {
				this.pageControl2.StartPage = this.pageControl1.StartPage;
			} else {
				this.pageControl1.StartPage = this.pageControl2.StartPage;
			}
		}

		/// <summary>
		/// Only pageControl2 shows the display-count control, so its count and page total are
		/// copied to pageControl1, which goes back to page 1. No search is run here.
		/// </summary>
		private void pageControl2_DisplayCountChanged(object sender, EventArgs e) {
			this.pageControl1.MaxPageCount = this.pageControl2.MaxPageCount;
			this.pageControl1.DisplayCount = this.pageControl2.DisplayCount;

			this.pageControl1.SelectedPageNumber = 1;
		}

		private void selectButton_Click(object sender, System.EventArgs e) {
			// Nothing happens unless a data row is selected.
			if (this.selectedRow < 0) {
				return;
			}
			ShowDetailForm();
		}

		private void label2_Click(object sender, System.EventArgs e) {

		}

		/// <summary>
		/// The title's availability is refreshed after the lock dialog closes, from the current POS
		/// option state.
		/// </summary>
		private void ShowOptionLockForm(string optionID) {
			OptionLockForm form = new OptionLockForm(optionID);
			form.ShowDialog();
			title1.IsAvailable = ResourceManager.Option.IsPosAvailable();
		}
	}
}
