/*
 * Builds the staff sales analysis screen, where the user picks a period and unit, row items,
 * column kinds, and optional past-period, share, past-ratio and ranking columns. Search turns
 * these choices into level keys and a condition list, reads three result sets from
 * EmployeeAnalyzeDao and rebuilds the sheet: headers per unit and kind, one row block per staff,
 * and cell values merged from ordered result lists by cursor. It then computes per-group ranks and
 * sorts the staff blocks by slip total. The arguments of the last successful search stay in the
 * post fields, which the detail button and the staff selection dialog both reuse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Sys;

using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;

using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Util;

using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Exports;
using Cloud.SalonFactory.Main.Options;
using Cloud.SalonFactory.Main.Analyzes.Controls;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using MathUtil = Cloud.Commons.MathUtil;

namespace Cloud.SalonFactory.Main.Analyzes {
	/// <summary>
	/// スタッフ売上分析画面クラスです。
	/// </summary>
	public class EmployeeAnalyzeForm : SalonFactoryFormBase {
		#region 定数定義

		/// <summary>
		/// Orders the (row index, cell text) pairs that Search builds to rank one value column,
		/// highest number first.
		/// </summary>
		public class EmpRankComparer:IComparer<System.Collections.DictionaryEntry> {
			#region IComparer<DictionaryEntry> メンバ

			public int Compare(System.Collections.DictionaryEntry x, System.Collections.DictionaryEntry y) {
				string xv = (string)x.Value;
				string yv = (string)y.Value;
				// The dash is what GetEmployeeAnalyzeValue writes when there is no unit price, so
				// it is treated like an empty value here.
				if (xv == "―") xv = null;
				if (yv == "―") yv = null;

				if (string.IsNullOrEmpty(xv) && string.IsNullOrEmpty(yv)) return 0;
				// Empty or dash entries sort before every number, so the ranking loop meets them
				// first and gives them a dash instead of a rank.
				if (string.IsNullOrEmpty(xv) && ! string.IsNullOrEmpty(yv)) return -1;
				if (! string.IsNullOrEmpty(xv) && string.IsNullOrEmpty(yv)) return 1;

				int xint = Convert.ToInt32(xv);
				int yint = Convert.ToInt32(yv);

				// Subtracting x from y gives a descending order. For example, values "300", "―"
				// and "500" sort to "―", "500", "300".
				return yint-xint;
			}

			#endregion
		}

		/// <summary>クロス記号</summary>
		const string CROSS = "x";
		/// <summary>合計記号</summary>
		const string SUM = "*";

		#endregion

		#region デザイナ変数

		private System.ComponentModel.IContainer components;

		private DefaultMenu defaultMenu;
		private Frame frame1;
		private Label label7;
		private Label label6;
		private Cloud.SalonFactory.Main.Analyzes.Controls.YMWDTCheckControl ymwdtCheckControl;
		private DateYMDRangeControl2 dateYMDRangeControl2;
		private YearWeekRangeControl2 yearWeekRangeControl2;
		private ButtonB searchButton;
		private Frame2 compareFrame2;
		private OptionTitle title1;
		private EnablePanel termDateEnablePanel;
		private Cloud.SalonFactory.Main.Analyzes.Controls.YMWDCheckControl ymwdCheckControl;
		private Label label4;
		private Label label3;
		private CheckBox pastPercentShowKindCheckBox;
		private CheckBox totalPercentShowKindCheckBox;
		private CheckBox pastShowKind2CheckBox;
		private CheckBox pastShowKind1CheckBox;
		private Label label2;
		private OptionButton exportButton;
		private Panel panel2;
		private Label countTitleLabel;
		private Label conditionLabel;
		private Cloud.SalonFactory.Client.Controls.Button displaySettingButton;
		private Frame2 frame21;
		private Panel panel;
		private Line line2;
		private Panel horizontalPanel;
		private Label label1;
		private Panel verticalPanel;
		private Label label36;
		private FpSpread2 employeeAnalyzeSpread;
		private FarPoint.Win.Spread.SheetView employeeAnalyzeSpread_Sheet1;
		private CheckBox unitPriceCheckBox;
		private CheckBox totalCountCheckBox;
		private CheckBox totalPriceCheckBox;
		private CheckBox rankingCheckBox;
		private CheckBox allMenuCheckBox;
		private CheckBox goodsMenuCheckBox;
		private CheckBox serviceMenuCheckBox;
		private CheckBox eachServiceMenuCheckBox;
		private CheckBox menuKindAllCheckBox;
		private MenuKindCheckedList menuKindCheckedList;

		#endregion

		#region フィールド

		/// <summary>
		/// A single currency cell type is created in Initialize and assigned to every amount and
		/// unit-price cell that GetEmployeeAnalyzeValue fills.
		/// </summary>
		private FarPoint.Win.Spread.CellType.CurrencyCellType currencyCellType;

		/// <summary>検索に使用された引数</summary>
		private System.Collections.Generic.IList<Employee> employeeList;
		/// <summary>検索に使用された引数</summary>
		private Cloud.SalonFactory.Common.Types.YMWDTKind postYMWDTKind;
		/// <summary>検索に使用された引数</summary>
		private Cloud.SalonFactory.Common.Types.YearWeekRange postYearWeekRange;
		/// <summary>検索に使用された引数</summary>
		private Cloud.SalonFactory.Common.Types.MultiDateRange postMultiDateRange;
		/// <summary>検索に使用された引数</summary>
		private System.Collections.Generic.IList<MenuCollectionKind> postMenuCollectionKindList;
		/// <summary>検索に使用された引数</summary>
		private System.Collections.Generic.IList<MenuKind> postMenuKindList;

		#endregion

		#region 設計メソッド

		/// <summary>
		/// リソースをクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeAnalyzeForm));
			Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind3 = new Cloud.SalonFactory.Common.Types.DRangeKind();
			Cloud.SalonFactory.Common.Types.MultiDate multiDate5 = new Cloud.SalonFactory.Common.Types.MultiDate();
			Cloud.SalonFactory.Common.Types.MultiDate multiDate6 = new Cloud.SalonFactory.Common.Types.MultiDate();
			Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind4 = new Cloud.SalonFactory.Common.Types.DRangeKind();
			Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind5 = new Cloud.SalonFactory.Common.Types.DRangeKind();
			Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind6 = new Cloud.SalonFactory.Common.Types.DRangeKind();
			Cloud.SalonFactory.Common.Types.YearWeek yearWeek3 = new Cloud.SalonFactory.Common.Types.YearWeek();
			Cloud.SalonFactory.Common.Types.YearWeek yearWeek4 = new Cloud.SalonFactory.Common.Types.YearWeek();
			this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
			this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
			this.employeeAnalyzeSpread = new Cloud.SalonFactory.Main.Common.FpSpread2();
			this.employeeAnalyzeSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.frame21 = new Cloud.SalonFactory.Client.Controls.Frame2();
			this.panel = new System.Windows.Forms.Panel();
			this.line2 = new Cloud.SalonFactory.Client.Controls.Line();
			this.horizontalPanel = new System.Windows.Forms.Panel();
			this.menuKindCheckedList = new Cloud.SalonFactory.Client.Controls.MenuKindCheckedList();
			this.menuKindAllCheckBox = new System.Windows.Forms.CheckBox();
			this.eachServiceMenuCheckBox = new System.Windows.Forms.CheckBox();
			this.allMenuCheckBox = new System.Windows.Forms.CheckBox();
			this.goodsMenuCheckBox = new System.Windows.Forms.CheckBox();
			this.serviceMenuCheckBox = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.verticalPanel = new System.Windows.Forms.Panel();
			this.unitPriceCheckBox = new System.Windows.Forms.CheckBox();
			this.totalCountCheckBox = new System.Windows.Forms.CheckBox();
			this.totalPriceCheckBox = new System.Windows.Forms.CheckBox();
			this.label36 = new System.Windows.Forms.Label();
			this.searchButton = new Cloud.SalonFactory.Client.Controls.ButtonB();
			this.compareFrame2 = new Cloud.SalonFactory.Client.Controls.Frame2();
			this.rankingCheckBox = new System.Windows.Forms.CheckBox();
			this.ymwdCheckControl = new Cloud.SalonFactory.Main.Analyzes.Controls.YMWDCheckControl();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.pastPercentShowKindCheckBox = new System.Windows.Forms.CheckBox();
			this.totalPercentShowKindCheckBox = new System.Windows.Forms.CheckBox();
			this.pastShowKind2CheckBox = new System.Windows.Forms.CheckBox();
			this.pastShowKind1CheckBox = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.exportButton = new Cloud.SalonFactory.Client.Controls.OptionButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.countTitleLabel = new System.Windows.Forms.Label();
			this.conditionLabel = new System.Windows.Forms.Label();
			this.displaySettingButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.termDateEnablePanel = new Cloud.SalonFactory.Client.Controls.EnablePanel();
			this.dateYMDRangeControl2 = new Cloud.SalonFactory.Client.Controls.DateYMDRangeControl2();
			this.yearWeekRangeControl2 = new Cloud.SalonFactory.Client.Controls.YearWeekRangeControl2();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.ymwdtCheckControl = new Cloud.SalonFactory.Main.Analyzes.Controls.YMWDTCheckControl();
			this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
			((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
			this.frame1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.employeeAnalyzeSpread)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.employeeAnalyzeSpread_Sheet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
			this.frame21.SuspendLayout();
			this.panel.SuspendLayout();
			this.horizontalPanel.SuspendLayout();
			this.verticalPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.compareFrame2)).BeginInit();
			this.compareFrame2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exportButton)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.displaySettingButton)).BeginInit();
			this.termDateEnablePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
			this.SuspendLayout();
			// 
			// defaultMenu
			// 
			this.defaultMenu.ActiveControl = null;
			this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.defaultMenu.Location = new System.Drawing.Point(0, 0);
			this.defaultMenu.Name = "defaultMenu";
			this.defaultMenu.Size = new System.Drawing.Size(1016, 80);
			this.defaultMenu.TabIndex = 2;
			this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
			// 
			// frame1
			// 
			this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.frame1.BackColor = System.Drawing.Color.White;
			this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
			this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.frame1.Controls.Add(this.employeeAnalyzeSpread);
			this.frame1.Controls.Add(this.frame21);
			this.frame1.Controls.Add(this.searchButton);
			this.frame1.Controls.Add(this.compareFrame2);
			this.frame1.Controls.Add(this.exportButton);
			this.frame1.Controls.Add(this.panel2);
			this.frame1.Controls.Add(this.displaySettingButton);
			this.frame1.Controls.Add(this.termDateEnablePanel);
			this.frame1.Controls.Add(this.title1);
			this.frame1.Location = new System.Drawing.Point(9, 82);
			this.frame1.Name = "frame1";
			this.frame1.Size = new System.Drawing.Size(998, 608);
			this.frame1.TabIndex = 3;
			// 
			// employeeAnalyzeSpread
			// 
			this.employeeAnalyzeSpread.AccessibleDescription = "employeeAnalyzeSpread, Sheet1";
			this.employeeAnalyzeSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.employeeAnalyzeSpread.BackColor = System.Drawing.Color.White;
			this.employeeAnalyzeSpread.Location = new System.Drawing.Point(28, 280);
			this.employeeAnalyzeSpread.Name = "employeeAnalyzeSpread";
			this.employeeAnalyzeSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.employeeAnalyzeSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.employeeAnalyzeSpread_Sheet1});
			this.employeeAnalyzeSpread.Size = new System.Drawing.Size(938, 296);
			this.employeeAnalyzeSpread.TabIndex = 241;
			// 
			// employeeAnalyzeSpread_Sheet1
			// 
			this.employeeAnalyzeSpread_Sheet1.Reset();
			this.employeeAnalyzeSpread_Sheet1.SheetName = "Sheet1";
			// 
			// frame21
			// 
			this.frame21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.frame21.BackColor = System.Drawing.Color.White;
			this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
			this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.frame21.Controls.Add(this.panel);
			this.frame21.Location = new System.Drawing.Point(27, 112);
			this.frame21.Name = "frame21";
			this.frame21.Size = new System.Drawing.Size(458, 124);
			this.frame21.TabIndex = 240;
			// 
			// panel
			// 
			this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panel.Controls.Add(this.line2);
			this.panel.Controls.Add(this.horizontalPanel);
			this.panel.Controls.Add(this.verticalPanel);
			this.panel.Location = new System.Drawing.Point(15, 10);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(428, 103);
			this.panel.TabIndex = 42;
			// 
			// line2
			// 
			this.line2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.line2.Location = new System.Drawing.Point(140, 3);
			this.line2.Name = "line2";
			this.line2.Size = new System.Drawing.Size(1, 96);
			this.line2.TabIndex = 5;
			this.line2.Text = "line2";
			// 
			// horizontalPanel
			// 
			this.horizontalPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalPanel.Controls.Add(this.menuKindCheckedList);
			this.horizontalPanel.Controls.Add(this.menuKindAllCheckBox);
			this.horizontalPanel.Controls.Add(this.eachServiceMenuCheckBox);
			this.horizontalPanel.Controls.Add(this.allMenuCheckBox);
			this.horizontalPanel.Controls.Add(this.goodsMenuCheckBox);
			this.horizontalPanel.Controls.Add(this.serviceMenuCheckBox);
			this.horizontalPanel.Controls.Add(this.label1);
			this.horizontalPanel.Location = new System.Drawing.Point(150, 0);
			this.horizontalPanel.Name = "horizontalPanel";
			this.horizontalPanel.Size = new System.Drawing.Size(278, 103);
			this.horizontalPanel.TabIndex = 2;
			// 
			// menuKindCheckedList
			// 
			this.menuKindCheckedList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.menuKindCheckedList.CheckOnClick = true;
			this.menuKindCheckedList.CouplingAllCheckBox = this.menuKindAllCheckBox;
			this.menuKindCheckedList.DisplayMember = "Name";
			this.menuKindCheckedList.FormattingEnabled = true;
			this.menuKindCheckedList.Location = new System.Drawing.Point(167, 23);
			this.menuKindCheckedList.Name = "menuKindCheckedList";
			this.menuKindCheckedList.Size = new System.Drawing.Size(109, 74);
			this.menuKindCheckedList.TabIndex = 0;
			this.menuKindCheckedList.ValueMember = "Kind";
			// 
			// menuKindAllCheckBox
			// 
			this.menuKindAllCheckBox.AutoSize = true;
			this.menuKindAllCheckBox.Location = new System.Drawing.Point(115, 66);
			this.menuKindAllCheckBox.Name = "menuKindAllCheckBox";
			this.menuKindAllCheckBox.Size = new System.Drawing.Size(53, 16);
			this.menuKindAllCheckBox.TabIndex = 14;
			this.menuKindAllCheckBox.Text = "すべて";
			this.menuKindAllCheckBox.UseVisualStyleBackColor = true;
			// 
			// eachServiceMenuCheckBox
			// 
			this.eachServiceMenuCheckBox.AutoSize = true;
			this.eachServiceMenuCheckBox.Location = new System.Drawing.Point(93, 48);
			this.eachServiceMenuCheckBox.Name = "eachServiceMenuCheckBox";
			this.eachServiceMenuCheckBox.Size = new System.Drawing.Size(72, 16);
			this.eachServiceMenuCheckBox.TabIndex = 13;
			this.eachServiceMenuCheckBox.Text = "各施術計";
			this.eachServiceMenuCheckBox.UseVisualStyleBackColor = true;
			this.eachServiceMenuCheckBox.CheckStateChanged += new System.EventHandler(this.eachServiceMenuCheckBox_CheckStateChanged);
			// 
			// allMenuCheckBox
			// 
			this.allMenuCheckBox.AutoSize = true;
			this.allMenuCheckBox.Location = new System.Drawing.Point(14, 26);
			this.allMenuCheckBox.Name = "allMenuCheckBox";
			this.allMenuCheckBox.Size = new System.Drawing.Size(60, 16);
			this.allMenuCheckBox.TabIndex = 12;
			this.allMenuCheckBox.Text = "全合計";
			this.allMenuCheckBox.UseVisualStyleBackColor = true;
			// 
			// goodsMenuCheckBox
			// 
			this.goodsMenuCheckBox.AutoSize = true;
			this.goodsMenuCheckBox.Location = new System.Drawing.Point(14, 70);
			this.goodsMenuCheckBox.Name = "goodsMenuCheckBox";
			this.goodsMenuCheckBox.Size = new System.Drawing.Size(72, 16);
			this.goodsMenuCheckBox.TabIndex = 11;
			this.goodsMenuCheckBox.Text = "物販合計";
			this.goodsMenuCheckBox.UseVisualStyleBackColor = true;
			// 
			// serviceMenuCheckBox
			// 
			this.serviceMenuCheckBox.AutoSize = true;
			this.serviceMenuCheckBox.Location = new System.Drawing.Point(14, 48);
			this.serviceMenuCheckBox.Name = "serviceMenuCheckBox";
			this.serviceMenuCheckBox.Size = new System.Drawing.Size(72, 16);
			this.serviceMenuCheckBox.TabIndex = 10;
			this.serviceMenuCheckBox.Text = "施術合計";
			this.serviceMenuCheckBox.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(12, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(113, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "ヨコの集計項目（列）";
			// 
			// verticalPanel
			// 
			this.verticalPanel.Controls.Add(this.unitPriceCheckBox);
			this.verticalPanel.Controls.Add(this.totalCountCheckBox);
			this.verticalPanel.Controls.Add(this.totalPriceCheckBox);
			this.verticalPanel.Controls.Add(this.label36);
			this.verticalPanel.Location = new System.Drawing.Point(0, 0);
			this.verticalPanel.Name = "verticalPanel";
			this.verticalPanel.Size = new System.Drawing.Size(130, 103);
			this.verticalPanel.TabIndex = 0;
			// 
			// unitPriceCheckBox
			// 
			this.unitPriceCheckBox.AutoSize = true;
			this.unitPriceCheckBox.Location = new System.Drawing.Point(14, 70);
			this.unitPriceCheckBox.Name = "unitPriceCheckBox";
			this.unitPriceCheckBox.Size = new System.Drawing.Size(84, 16);
			this.unitPriceCheckBox.TabIndex = 11;
			this.unitPriceCheckBox.Text = "担当客単価";
			this.unitPriceCheckBox.UseVisualStyleBackColor = true;
			// 
			// totalCountCheckBox
			// 
			this.totalCountCheckBox.AutoSize = true;
			this.totalCountCheckBox.Location = new System.Drawing.Point(14, 48);
			this.totalCountCheckBox.Name = "totalCountCheckBox";
			this.totalCountCheckBox.Size = new System.Drawing.Size(60, 16);
			this.totalCountCheckBox.TabIndex = 10;
			this.totalCountCheckBox.Text = "主担当";
			this.totalCountCheckBox.UseVisualStyleBackColor = true;
			// 
			// totalPriceCheckBox
			// 
			this.totalPriceCheckBox.AutoSize = true;
			this.totalPriceCheckBox.Location = new System.Drawing.Point(14, 26);
			this.totalPriceCheckBox.Name = "totalPriceCheckBox";
			this.totalPriceCheckBox.Size = new System.Drawing.Size(84, 16);
			this.totalPriceCheckBox.TabIndex = 9;
			this.totalPriceCheckBox.Text = "売上明細額";
			this.totalPriceCheckBox.UseVisualStyleBackColor = true;
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label36.Location = new System.Drawing.Point(12, 5);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(114, 12);
			this.label36.TabIndex = 0;
			this.label36.Text = "タテの表示項目（行）";
			// 
			// searchButton
			// 
			this.searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.searchButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.searchButton.Location = new System.Drawing.Point(771, 167);
			this.searchButton.Name = "searchButton";
			this.searchButton.Size = new System.Drawing.Size(200, 67);
			this.searchButton.TabIndex = 236;
			this.searchButton.Text = "集計";
			this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
			// 
			// compareFrame2
			// 
			this.compareFrame2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.compareFrame2.BackColor = System.Drawing.Color.White;
			this.compareFrame2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("compareFrame2.BackgroundImage")));
			this.compareFrame2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.compareFrame2.Controls.Add(this.rankingCheckBox);
			this.compareFrame2.Controls.Add(this.ymwdCheckControl);
			this.compareFrame2.Controls.Add(this.label4);
			this.compareFrame2.Controls.Add(this.label3);
			this.compareFrame2.Controls.Add(this.pastPercentShowKindCheckBox);
			this.compareFrame2.Controls.Add(this.totalPercentShowKindCheckBox);
			this.compareFrame2.Controls.Add(this.pastShowKind2CheckBox);
			this.compareFrame2.Controls.Add(this.pastShowKind1CheckBox);
			this.compareFrame2.Controls.Add(this.label2);
			this.compareFrame2.Location = new System.Drawing.Point(491, 142);
			this.compareFrame2.Name = "compareFrame2";
			this.compareFrame2.Size = new System.Drawing.Size(274, 94);
			this.compareFrame2.TabIndex = 235;
			// 
			// rankingCheckBox
			// 
			this.rankingCheckBox.AutoSize = true;
			this.rankingCheckBox.Location = new System.Drawing.Point(210, 63);
			this.rankingCheckBox.Name = "rankingCheckBox";
			this.rankingCheckBox.Size = new System.Drawing.Size(48, 16);
			this.rankingCheckBox.TabIndex = 8;
			this.rankingCheckBox.Text = "順位";
			this.rankingCheckBox.UseVisualStyleBackColor = true;
			// 
			// ymwdCheckControl
			// 
			this.ymwdCheckControl.Location = new System.Drawing.Point(90, 14);
			this.ymwdCheckControl.Mode = Cloud.SalonFactory.Main.Analyzes.Controls.YMWDCheckControl.DateMode.YearMonthWeekDay;
			this.ymwdCheckControl.Name = "ymwdCheckControl";
			this.ymwdCheckControl.Size = new System.Drawing.Size(158, 16);
			this.ymwdCheckControl.TabIndex = 1;
			this.ymwdCheckControl.CheckedChanged += new System.EventHandler(this.ymwdCheckControl_CheckedChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label4.Location = new System.Drawing.Point(54, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(21, 12);
			this.label4.TabIndex = 5;
			this.label4.Text = "ヨコ";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label3.Location = new System.Drawing.Point(54, 43);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(22, 12);
			this.label3.TabIndex = 2;
			this.label3.Text = "タテ";
			// 
			// pastPercentShowKindCheckBox
			// 
			this.pastPercentShowKindCheckBox.AutoSize = true;
			this.pastPercentShowKindCheckBox.Location = new System.Drawing.Point(144, 63);
			this.pastPercentShowKindCheckBox.Name = "pastPercentShowKindCheckBox";
			this.pastPercentShowKindCheckBox.Size = new System.Drawing.Size(60, 16);
			this.pastPercentShowKindCheckBox.TabIndex = 7;
			this.pastPercentShowKindCheckBox.Text = "前年比";
			this.pastPercentShowKindCheckBox.UseVisualStyleBackColor = true;
			// 
			// totalPercentShowKindCheckBox
			// 
			this.totalPercentShowKindCheckBox.AutoSize = true;
			this.totalPercentShowKindCheckBox.Location = new System.Drawing.Point(90, 63);
			this.totalPercentShowKindCheckBox.Name = "totalPercentShowKindCheckBox";
			this.totalPercentShowKindCheckBox.Size = new System.Drawing.Size(48, 16);
			this.totalPercentShowKindCheckBox.TabIndex = 6;
			this.totalPercentShowKindCheckBox.Text = "割合";
			this.totalPercentShowKindCheckBox.UseVisualStyleBackColor = true;
			// 
			// pastShowKind2CheckBox
			// 
			this.pastShowKind2CheckBox.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.pastShowKind2CheckBox.AutoSize = true;
			this.pastShowKind2CheckBox.Location = new System.Drawing.Point(144, 42);
			this.pastShowKind2CheckBox.Name = "pastShowKind2CheckBox";
			this.pastShowKind2CheckBox.Size = new System.Drawing.Size(60, 16);
			this.pastShowKind2CheckBox.TabIndex = 4;
			this.pastShowKind2CheckBox.Text = "前々年";
			this.pastShowKind2CheckBox.UseVisualStyleBackColor = true;
			// 
			// pastShowKind1CheckBox
			// 
			this.pastShowKind1CheckBox.AutoSize = true;
			this.pastShowKind1CheckBox.Location = new System.Drawing.Point(90, 42);
			this.pastShowKind1CheckBox.Name = "pastShowKind1CheckBox";
			this.pastShowKind1CheckBox.Size = new System.Drawing.Size(48, 16);
			this.pastShowKind1CheckBox.TabIndex = 3;
			this.pastShowKind1CheckBox.Text = "前年";
			this.pastShowKind1CheckBox.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(19, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 12);
			this.label2.TabIndex = 0;
			this.label2.Text = "比較項目";
			// 
			// exportButton
			// 
			this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.exportButton.ForeImage = null;
			this.exportButton.IsAvailable = false;
			this.exportButton.Location = new System.Drawing.Point(706, 242);
			this.exportButton.Name = "exportButton";
			this.exportButton.Size = new System.Drawing.Size(120, 32);
			this.exportButton.Space = 6;
			this.exportButton.TabIndex = 238;
			this.exportButton.Text = "CSVファイル出力";
			this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.BackgroundImage = global::Cloud.SalonFactory.Main.Properties.Resources.SearchTitle;
			this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panel2.Controls.Add(this.countTitleLabel);
			this.panel2.Controls.Add(this.conditionLabel);
			this.panel2.Location = new System.Drawing.Point(30, 242);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(672, 32);
			this.panel2.TabIndex = 237;
			// 
			// countTitleLabel
			// 
			this.countTitleLabel.AutoSize = true;
			this.countTitleLabel.BackColor = System.Drawing.Color.Transparent;
			this.countTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.countTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.countTitleLabel.Location = new System.Drawing.Point(7, 10);
			this.countTitleLabel.Name = "countTitleLabel";
			this.countTitleLabel.Size = new System.Drawing.Size(57, 12);
			this.countTitleLabel.TabIndex = 0;
			this.countTitleLabel.Text = "集計結果";
			// 
			// conditionLabel
			// 
			this.conditionLabel.AutoSize = true;
			this.conditionLabel.BackColor = System.Drawing.Color.Transparent;
			this.conditionLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.conditionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.conditionLabel.Location = new System.Drawing.Point(69, 10);
			this.conditionLabel.Name = "conditionLabel";
			this.conditionLabel.Size = new System.Drawing.Size(92, 12);
			this.conditionLabel.TabIndex = 1;
			this.conditionLabel.Text = "conditionLabel";
			// 
			// displaySettingButton
			// 
			this.displaySettingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.displaySettingButton.ForeImage = null;
			this.displaySettingButton.Location = new System.Drawing.Point(829, 242);
			this.displaySettingButton.Name = "displaySettingButton";
			this.displaySettingButton.Size = new System.Drawing.Size(141, 32);
			this.displaySettingButton.TabIndex = 239;
			this.displaySettingButton.Text = "表示するスタッフの選択";
			this.displaySettingButton.Click += new System.EventHandler(this.employeeButton_Click);
			// 
			// termDateEnablePanel
			// 
			this.termDateEnablePanel.CheckBoxAlign = Cloud.SalonFactory.Client.Controls.EnablePanel.CheckBoxAlignment.TopLeft;
			this.termDateEnablePanel.Checked = true;
			this.termDateEnablePanel.Controls.Add(this.dateYMDRangeControl2);
			this.termDateEnablePanel.Controls.Add(this.yearWeekRangeControl2);
			this.termDateEnablePanel.Controls.Add(this.label7);
			this.termDateEnablePanel.Controls.Add(this.label6);
			this.termDateEnablePanel.Controls.Add(this.ymwdtCheckControl);
			this.termDateEnablePanel.Location = new System.Drawing.Point(30, 61);
			this.termDateEnablePanel.Name = "termDateEnablePanel";
			this.termDateEnablePanel.Size = new System.Drawing.Size(766, 49);
			this.termDateEnablePanel.TabIndex = 234;
			this.termDateEnablePanel.TabStop = false;
			this.termDateEnablePanel.Text = "分析対象期間";
			this.termDateEnablePanel.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			// 
			// dateYMDRangeControl2
			// 
			dRangeKind3.Kind = "D";
			this.dateYMDRangeControl2.DefaultDRangeKind = dRangeKind3;
			this.dateYMDRangeControl2.Location = new System.Drawing.Point(181, 25);
			this.dateYMDRangeControl2.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YearMonthWeekDay;
			multiDate5.Day = 0;
			multiDate5.Month = 0;
			multiDate5.Year = 0;
			this.dateYMDRangeControl2.MultiDate1 = multiDate5;
			multiDate6.Day = 0;
			multiDate6.Month = 0;
			multiDate6.Year = 0;
			this.dateYMDRangeControl2.MultiDate2 = multiDate6;
			this.dateYMDRangeControl2.Name = "dateYMDRangeControl2";
			dRangeKind4.Kind = "D";
			this.dateYMDRangeControl2.SelectedDRangeKind = dRangeKind4;
			this.dateYMDRangeControl2.Size = new System.Drawing.Size(574, 22);
			this.dateYMDRangeControl2.TabIndex = 7;
			// 
			// yearWeekRangeControl2
			// 
			dRangeKind5.Kind = "D";
			this.yearWeekRangeControl2.DefaultDRangeKind = dRangeKind5;
			this.yearWeekRangeControl2.Location = new System.Drawing.Point(181, 25);
			this.yearWeekRangeControl2.Name = "yearWeekRangeControl2";
			dRangeKind6.Kind = "D";
			this.yearWeekRangeControl2.SelectedDRangeKind = dRangeKind6;
			this.yearWeekRangeControl2.Size = new System.Drawing.Size(575, 22);
			this.yearWeekRangeControl2.TabIndex = 6;
			this.yearWeekRangeControl2.YearWeek1 = yearWeek3;
			this.yearWeekRangeControl2.YearWeek2 = yearWeek4;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(113, 29);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(53, 12);
			this.label7.TabIndex = 5;
			this.label7.Text = "集計期間";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(113, 4);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 12);
			this.label6.TabIndex = 4;
			this.label6.Text = "集計単位";
			// 
			// ymwdtCheckControl
			// 
			this.ymwdtCheckControl.Location = new System.Drawing.Point(181, 3);
			this.ymwdtCheckControl.Mode = Cloud.SalonFactory.Main.Analyzes.Controls.YMWDTCheckControl.DateMode.YearMonthWeekDayTerm;
			this.ymwdtCheckControl.Name = "ymwdtCheckControl";
			this.ymwdtCheckControl.Size = new System.Drawing.Size(211, 16);
			this.ymwdtCheckControl.TabIndex = 0;
			this.ymwdtCheckControl.CheckedChanged += new System.EventHandler(this.ymwdtCheckControl_CheckedChanged);
			// 
			// title1
			// 
			this.title1.IsAvailable = false;
			this.title1.Location = new System.Drawing.Point(30, 22);
			this.title1.Name = "title1";
			this.title1.Size = new System.Drawing.Size(182, 27);
			this.title1.TabIndex = 233;
			this.title1.TabStop = false;
			this.title1.Text = "スタッフ売上分析";
			this.title1.TitleImage = ((System.Drawing.Image)(global::Cloud.SalonFactory.Main.Properties.Resources.SlipIcon));
			// 
			// EmployeeAnalyzeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1016, 698);
			this.Controls.Add(this.frame1);
			this.Controls.Add(this.defaultMenu);
			this.MinimumSize = new System.Drawing.Size(300, 300);
			this.Name = "EmployeeAnalyzeForm";
			this.Text = "スタッフ売上分析";
			((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
			this.frame1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.employeeAnalyzeSpread)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.employeeAnalyzeSpread_Sheet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
			this.frame21.ResumeLayout(false);
			this.panel.ResumeLayout(false);
			this.horizontalPanel.ResumeLayout(false);
			this.horizontalPanel.PerformLayout();
			this.verticalPanel.ResumeLayout(false);
			this.verticalPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.compareFrame2)).EndInit();
			this.compareFrame2.ResumeLayout(false);
			this.compareFrame2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.exportButton)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.displaySettingButton)).EndInit();
			this.termDateEnablePanel.ResumeLayout(false);
			this.termDateEnablePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#endregion

		#region メンバ変数

		/// <summary>検索ロジック</summary>
		private EmployeeAnalyzeDao employeeAnalyzeDao = EmployeeAnalyzeDao.Create();
		/// <summary>検索済みフラグ</summary>
		private bool searched = false;
		/// <summary>設定情報</summary>
		private Cloud.SalonFactory.Client.Data.DTO.AnalyzeSetting analyzeSetting;
		/// <summary>スプレッドボタン</summary>
		private Cloud.SalonFactory.Main.Common.SpreadCellButton employeeAnalyzeSpreadCellButton;

		#endregion

		#region 初期化

		/// <summary>
		/// 画面を初期化します。
		/// </summary>
		private void Initialize() {
			// The setting is used later by GetYearWeek to turn dates into year-week pairs for week
			// units and for switching range controls.
			Cloud.SalonFactory.Client.Data.DAO.AnalyzeSettingDao analyzeSettingDao = Cloud.SalonFactory.Client.Data.DAO.AnalyzeSettingDao.Create();
			// A fresh setting is used when the DAO cache is empty; otherwise the form works on the
			// result of Clone().
			this.analyzeSetting = analyzeSettingDao.Cache == null ? new Cloud.SalonFactory.Client.Data.DTO.AnalyzeSetting() : analyzeSettingDao.Cache.Clone();
			this.currencyCellType = Cloud.SalonFactory.Main.Common.SpreadCellTypeUtil.GetCurrencyCellType();
			//部品初期化
			this.SuspendLayout();

			this.InitializeForm(this.Text);

			// Shared spread setup runs before DesignEmployeeAnalyzeSpread adds this screen's own
			// buttons and header layout.
			SalonFactoryFormBase.InitializeSpread(this.employeeAnalyzeSpread);
			this.dateYMDRangeControl2.DefaultDRangeKind = DRangeKind.Between;
			this.dateYMDRangeControl2.SelectedDRangeKind = DRangeKind.Between;

			this.title1.IsAvailable = Cloud.SalonFactory.Client.Sys.ResourceManager.Option.IsAnalyzeAvailable();
			this.exportButton.IsAvailable = Cloud.SalonFactory.Client.Sys.ResourceManager.Option.IsExportAvailable();
			// The export button can be visible as an option but still disabled when the current
			// user's export flag does not allow it.
			this.exportButton.Enabled = Cloud.SalonFactory.Client.Sys.ResourceManager.CurrentUser.ExportAuthorizeFlag.IsAble(2);

			this.DesignEmployeeAnalyzeSpread();

			EmployeeDao employeeDao = EmployeeDao.Create();
			// Only active staff are listed at first; employeeButton_Click can later replace this
			// list with the user's selection.
			this.employeeList = employeeDao.GetActiveEmployeeList();
			// If loading the staff fails, initialization stops here and the remaining controls
			// keep their designer state.
			if (this.CheckInitializeError(employeeDao)) return;

			this.menuKindCheckedList.SetMenuKindList();

			this.conditionLabel.Text = "";
			this.conditionLabel.ForeColor = Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.FORE_COLOR_RED;
			this.countTitleLabel.ForeColor = Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.FORE_COLOR_RED;

			// Starting state: the Term unit over today's date, the week range control hidden and
			// the period panel unchecked, so the first search runs without date columns.
			this.ymwdtCheckControl.SetKind(Cloud.SalonFactory.Common.Types.YMWDTKind.Term);
			this.ymwdtCheckControl.Mode = Cloud.SalonFactory.Main.Analyzes.Controls.YMWDTCheckControl.DateMode.YearMonthWeekDayTerm;
			this.dateYMDRangeControl2.SetToday();
			this.yearWeekRangeControl2.Visible = false;
			this.termDateEnablePanel.Checked = false;

			// The comparison unit starts at Year, and the menu kind list stays disabled until the
			// individual menu total box is checked.
			this.ymwdCheckControl.SetKind(Cloud.SalonFactory.Common.Types.YMWDKind.Year);
			this.ymwdCheckControl.Mode = Cloud.SalonFactory.Main.Analyzes.Controls.YMWDCheckControl.DateMode.YearMonthWeekDay;
			this.menuKindAllCheckBox.Enabled = false;
			this.menuKindCheckedList.Enabled = false;

			//部品初期化
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region 集計表初期化

		/// <summary>
		/// スプレッドシートを初期化します。
		/// </summary>
		private void DesignEmployeeAnalyzeSpread() {
			// 
			// 集計テーブル
			// 
			this.employeeAnalyzeSpread.AccessibleDescription = "employeeAnalyzeSpread, Sheet1";
			this.employeeAnalyzeSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.employeeAnalyzeSpread.BackColor = System.Drawing.Color.White;
			this.employeeAnalyzeSpread.Name = "employeeAnalyzeSpread";
			this.employeeAnalyzeSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.employeeAnalyzeSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.employeeAnalyzeSpread_Sheet1});
			this.employeeAnalyzeSpread.TabIndex = 241;
			// The cell button helper draws the detail buttons in column 2. SetButton in Search
			// picks one of these styles by the height of the staff block.
			this.employeeAnalyzeSpreadCellButton = new SpreadCellButton(this.employeeAnalyzeSpread);
			this.employeeAnalyzeSpreadCellButton.AddItem(SpreadCellButton.ButtonType.DetailV1);
			this.employeeAnalyzeSpreadCellButton.AddItem(SpreadCellButton.ButtonType.DetailV2);
			this.employeeAnalyzeSpreadCellButton.AddItem(SpreadCellButton.ButtonType.DetailV3);
			this.employeeAnalyzeSpreadCellButton.AddItem(SpreadCellButton.ButtonType.DetailV4);
			this.employeeAnalyzeSpreadCellButton.AddItem(SpreadCellButton.ButtonType.DetailV6);
			this.employeeAnalyzeSpreadCellButton.AddItem(SpreadCellButton.ButtonType.DetailV9);
			// Clicks are filtered in employeeAnalyzeSpread_CellClick, which only reacts to column
			// 2 after a search.
			this.employeeAnalyzeSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.employeeAnalyzeSpread_CellClick);
			// 
			// employeeAnalyzeSpread_Sheet1
			// 
			this.employeeAnalyzeSpread_Sheet1.SheetName = "Sheet1";
			this.employeeAnalyzeSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			// Three header rows are used: the unit label, the kind group, and the value label
			// (amount, share, past ratio or rank).
			this.employeeAnalyzeSpread_Sheet1.ColumnHeader.RowCount = 3;
			this.employeeAnalyzeSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.employeeAnalyzeSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// The sheet starts empty; Search sets the real row and column counts each time it
			// runs.
			this.employeeAnalyzeSpread_Sheet1.ColumnCount = 0;
			this.employeeAnalyzeSpread_Sheet1.RowCount = 0;
		}

		/// <summary>
		/// 列のメニュー区分分のグループを生成します。
		/// </summary>
		/// <param name="index">列番号</param>
		/// <param name="col">メニュー区分</param>
		private void AddFieldGroup(int index, Cloud.SalonFactory.Common.Types.AbstractKindBase col) {
			// Writes the kind group name into header row 1 of one column. Codes other than ALL,
			// SVC and GDS are treated as individual menu kinds.
			switch(col.Kind) {
				case "ALL":	// 全合計
					this.SetColumnProperty(index, "全合計");
					break;
				case "SVC":	// 施術合計
					this.SetColumnProperty(index, "施術合計");
					break;
				case "GDS":	// 物販合計
					this.SetColumnProperty(index, "物販合計");
					break;
				default:	// 各施術計
					this.SetColumnProperty(index, "各施術計");
					break;
			}
		}

		/// <summary>
		/// スプレッドの列プロパティを設定します。
		/// </summary>
		/// <param name="index">列番号</param>
		/// <param name="colName">列名</param>
		private void SetColumnProperty(int index, string colName) {
			// Sets header row 1 and a centred text column. Search always calls the five-argument
			// overload afterwards, which replaces the label and the cell type.
			this.employeeAnalyzeSpread_Sheet1.ColumnHeader.Cells.Get(1, index).Value = colName;
			this.employeeAnalyzeSpread_Sheet1.Columns.Get(index).Label = colName;
			this.employeeAnalyzeSpread_Sheet1.Columns.Get(index).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
			this.employeeAnalyzeSpread_Sheet1.Columns.Get(index).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.employeeAnalyzeSpread_Sheet1.Columns.Get(index).Locked = true;
		}

		/// <summary>
		/// スプレッドの列プロパティを設定します。
		/// </summary>
		/// <param name="index">列番号</param>
		/// <param name="colName">列名</param>
		/// <param name="width">列幅</param>
		/// <param name="align">列位置</param>
		private void SetColumnProperty(int index, string colName, float width, FarPoint.Win.Spread.CellHorizontalAlignment align) {
			// Same as the five-argument overload, using a plain text cell type.
			this.SetColumnProperty(index, colName, width, align, new FarPoint.Win.Spread.CellType.TextCellType());
		}

		/// <summary>
		/// スプレッドの列プロパティを設定します。
		/// </summary>
		/// <param name="index">列番号</param>
		/// <param name="colName">列名</param>
		/// <param name="width">列幅</param>
		/// <param name="align">列位置</param>
		/// <param name="cellType">セル型</param>
		private void SetColumnProperty(int index, string colName, float width, FarPoint.Win.Spread.CellHorizontalAlignment align, FarPoint.Win.Spread.CellType.ICellType cellType) {
			// Writes the value label into header row 2. It is also stored as the header Tag, which
			// keeps the label alongside the cell.
			this.employeeAnalyzeSpread_Sheet1.ColumnHeader.Cells.Get(2, index).Value = colName;
			this.employeeAnalyzeSpread_Sheet1.ColumnHeader.Cells.Get(2, index).Tag = colName;
			this.employeeAnalyzeSpread_Sheet1.Columns.Get(index).Label = colName;
			this.employeeAnalyzeSpread_Sheet1.Columns.Get(index).CellType = cellType;
			// A positive width is applied, zero hides the column, and a negative width leaves the
			// current width unchanged.
			if(width > 0) {
				this.employeeAnalyzeSpread_Sheet1.Columns.Get(index).Width = width;
			} else if(width == 0) {
				this.employeeAnalyzeSpread_Sheet1.Columns.Get(index).Visible = false;
			}
			this.employeeAnalyzeSpread_Sheet1.Columns.Get(index).HorizontalAlignment = align;
			this.employeeAnalyzeSpread_Sheet1.Columns.Get(index).Locked = true;
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// <see cref="Cloud.SalonFactory.Main.Analyzes.EmployeeAnalyzeForm"/>クラスの新しいインスタンスを初期化します。
		/// </summary>
		public EmployeeAnalyzeForm() {
			// The designer controls must exist before Initialize configures them, so this order
			// cannot be swapped.
			InitializeComponent();
			this.Initialize();
		}
		#endregion

		#region コントロールイベント

		/// <summary>
		/// DefaultMenuのMenuClickイベントを発生させます。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベント データ</param>
		private void defaultMenu_MenuClick(object sender, Cloud.SalonFactory.Client.ComponentModel.MenuClickEventArgs e) {
			// Only the "CL" menu id is handled, and it closes the form.
			if(e.Id == "CL") {
				this.Close();
			}
		}

		/// <summary>
		/// Clickイベントを発生させます。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベント データ</param>
		private void searchButton_Click(object sender, EventArgs e) {
			searchButton.Focus();
			// Without the analysis option, the lock dialog is shown and availability is refreshed.
			// No search follows even if the option is unlocked there, so the user has to click
			// again.
			if(!Cloud.SalonFactory.Client.Sys.ResourceManager.Option.IsAnalyzeAvailable()) {
				this.BeginInitialize();
				try {
					OptionLockForm form = new OptionLockForm("ANA");
					form.ShowDialog();
					this.title1.IsAvailable = Cloud.SalonFactory.Client.Sys.ResourceManager.Option.IsAnalyzeAvailable();
				} finally {
					this.EndInitialize();
				}
				return;
			}
			this.Search();
		}

		/// <summary>
		/// CheckStateChangedイベントを発生させます。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベント データ</param>
		private void eachServiceMenuCheckBox_CheckStateChanged(object sender, EventArgs e) {
			// The menu kind list and its "all" box can only be changed while individual menu
			// totals are requested.
			bool enabled = this.eachServiceMenuCheckBox.Checked;
			this.menuKindAllCheckBox.Enabled = enabled;
			this.menuKindCheckedList.Enabled = enabled;
		}

		/// <summary>
		/// CheckedChangedイベントを発生させます。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベント データ</param>
		private void ymwdCheckControl_CheckedChanged(object sender, EventArgs e) {
			// Relabels the past-period boxes with the unit name. For example, a kind named 月 gives
			// 前月, 前々月 and 前月比. A hidden control falls back to Year.
			YMWDKind kind = ymwdCheckControl.Visible ? ymwdCheckControl.GetKind() : YMWDKind.Year;
			string name = kind.Name;
			this.pastShowKind1CheckBox.Text = "前" + name;
			this.pastShowKind2CheckBox.Text = "前々" + name;
			this.pastPercentShowKindCheckBox.Text = "前" + name + "比";
		}

		/// <summary>
		/// CellClickイベントを発生させます。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベント データ</param>
		private void employeeAnalyzeSpread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e) {
			//行見出ならば、何もせず終了
			if(e.ColumnHeader) return;
			//ボタン列以外は、何もせず終了
			if(e.Column != 2) return;
			//集計「前」ならば、何もせず終了
			if(this.postYMWDTKind == null) return;

			// Opens the staff detail screen for the clicked staff, using the unit, range and kinds
			// saved by the last successful search.
			this.BeginCommunication();
			try {
				// Column 1 of each shown row carries the Tag set in Search as {employee, slip
				// total}, and the row sort moves the Tag with its row.
				object[] tag = this.employeeAnalyzeSpread_Sheet1.Cells[e.Row, 1].Tag as object[];
				Cloud.SalonFactory.Client.Data.DTO.Employee employee = tag[0] as Cloud.SalonFactory.Client.Data.DTO.Employee;
				YMWDTKind ymwdtKind = this.postYMWDTKind;
				// With no unit the detail gets an empty date range, a week unit gets the saved
				// year-week range, and every other unit gets the saved date range.
				if(ymwdtKind.IsNone()) {
					EmployeeDetailAnalyzeForm employeeDetailAnalyzeForm = new EmployeeDetailAnalyzeForm(employee, YMWDTKind.None, new Cloud.SalonFactory.Common.Types.MultiDateRange(), this.postMenuCollectionKindList, this.postMenuKindList);
					employeeDetailAnalyzeForm.ShowDialog();
				} else if(ymwdtKind.IsWeek()) {
					EmployeeDetailAnalyzeForm employeeDetailAnalyzeForm = new EmployeeDetailAnalyzeForm(employee, ymwdtKind, this.postYearWeekRange, this.postMenuCollectionKindList, this.postMenuKindList);
					employeeDetailAnalyzeForm.ShowDialog();
				} else {
					EmployeeDetailAnalyzeForm employeeDetailAnalyzeForm = new EmployeeDetailAnalyzeForm(employee, ymwdtKind, this.postMultiDateRange, this.postMenuCollectionKindList, this.postMenuKindList);
					employeeDetailAnalyzeForm.ShowDialog();
				}
			} finally {
				this.EndCommunication();
			}
		}

		/// <summary>
		/// 検索処理を実行します。
		/// </summary>
		private void Search() {
			//タテの表示項目
			System.Collections.Generic.List<string> cols = new System.Collections.Generic.List<string>();
			// Row items are collected as field codes, in this order; at least one must be checked
			// or the search stops with a tooltip.
			if(this.totalPriceCheckBox.Checked) cols.Add("TPrice");
			if(this.totalCountCheckBox.Checked) cols.Add("TCount");
			if(this.unitPriceCheckBox.Checked) cols.Add("UPrice");
			if(cols.Count == 0) {
				this.ShowInputErrorSelectToolTip("タテの表示項目", this.verticalPanel);
				return;
			}
			//ヨコの集計項目
			System.Collections.Generic.IList<MenuCollectionKind> menuCollectionKindList = new System.Collections.Generic.List<MenuCollectionKind>();
			// Column kinds come from the three total boxes, plus the checked menu kinds when
			// individual totals are on. Both lists empty stops the search.
			if(this.allMenuCheckBox.Checked) menuCollectionKindList.Add(MenuCollectionKind.All);
			if(this.serviceMenuCheckBox.Checked) menuCollectionKindList.Add(MenuCollectionKind.Service);
			if(this.goodsMenuCheckBox.Checked) menuCollectionKindList.Add(MenuCollectionKind.Goods);
			//各施術計
			System.Collections.Generic.IList<MenuKind> menuKindList = null;
			// An empty list replaces the checked menu kinds when individual totals are off, so
			// later counts and loops never see null.
			if(this.eachServiceMenuCheckBox.Checked) {
				menuKindList = this.menuKindCheckedList.GetCheckedMenuKindList();
			} else {
				menuKindList = new System.Collections.Generic.List<MenuKind>();
			}
			//施術合計・物販合計・各施術計
			if(menuCollectionKindList.Count == 0 && menuKindList.Count == 0) {
				// The tooltip points at the panel that is missing a choice, and nothing is
				// queried.
				this.ShowInputErrorSelectToolTip("ヨコの集計項目", this.horizontalPanel);
				return;
			}

			this.BeginCommunication();
			try {
				YMWDTKind ymwdtKind = this.ymwdtCheckControl.GetKind();

				// Per-unit columns and past comparisons need a checked period and a Y, M, W or D
				// unit; the Term unit or an unchecked panel leaves only the total column.
				bool usedDate = this.termDateEnablePanel.Checked && (ymwdtKind.IsYear() || ymwdtKind.IsMonth() || ymwdtKind.IsWeek() || ymwdtKind.IsDay());
				Cloud.SalonFactory.Common.Types.HashtableList conditionsList = this.GetConditionsList();
				// Past rows and past ratios also depend on usedDate, but share and ranking columns
				// do not, because they also work on the total column alone.
				bool isPastShowKind1 = usedDate && this.pastShowKind1CheckBox.Checked;
				bool isPastShowKind2 = usedDate && this.pastShowKind2CheckBox.Checked;
				bool isTotalPercentShowKind = this.totalPercentShowKindCheckBox.Checked;
				bool isPastPercentShowKind = usedDate && this.pastPercentShowKindCheckBox.Checked;
				bool isRanking = this.rankingCheckBox.Checked;

				string oneDateKey = null, twoDateKey = null, totalPercentKey = null, pastPercentKey = null, rankingKey = null;
				YMWDKind ymwdKind = this.ymwdCheckControl.GetKind();
				// KindName prefixes every level key sent to the DAO, and Name is the unit word
				// used in the row labels.
				string ymwdPrefixCcode = ymwdKind.KindName;
				string ymwdLabel = ymwdKind.Name;

				//タテの比較キー一覧
				Cloud.SalonFactory.Common.Types.HashtableList newAllCalsKeyList1 = new Cloud.SalonFactory.Common.Types.HashtableList();
				// Level keys are numbered by how many comparison units back they reach. Each
				// result's PastShowLevel is matched to the position of its key in this list.
				newAllCalsKeyList1.Add(ymwdPrefixCcode+"_0", "実績");
				// Level 1 is fetched for the 前 row, and also for the past ratio of the actual row,
				// even when the 前 row itself is not shown.
				if(isPastPercentShowKind || isPastShowKind1 || isPastShowKind2) {
					oneDateKey = "前"+ymwdLabel;
					newAllCalsKeyList1.Add(ymwdPrefixCcode+"_1", oneDateKey);
				}
				// Level 2 is fetched for the 前々 row, or, with a past ratio and a shown 前 row, to
				// compute that row's ratio while staying hidden.
				if((isPastPercentShowKind && isPastShowKind1) || isPastShowKind2) {
					twoDateKey = "前々"+ymwdLabel;
					newAllCalsKeyList1.Add(ymwdPrefixCcode+"_2", twoDateKey);
				}
				// Level 3 is never shown; it is fetched only so the 前々 row can get a past ratio.
				if(isPastPercentShowKind) {
					if(isPastShowKind2) {
						newAllCalsKeyList1.Add(ymwdPrefixCcode+"_3", "３"+ymwdLabel+"前");
					}
				}
				//ヨコの比較キー一覧
				Cloud.SalonFactory.Common.Types.HashtableList newAllCalsKeyList2 = new Cloud.SalonFactory.Common.Types.HashtableList();
				// These keys only decide the value columns per kind group: value, then share, past
				// ratio and rank, in that order. Their count is uCount.
				newAllCalsKeyList2.Add(ymwdPrefixCcode+"_0", "値");
				if(isTotalPercentShowKind) {
					totalPercentKey = "割合";
					newAllCalsKeyList2.Add(ymwdPrefixCcode+"_1", totalPercentKey);
				}
				if(isPastPercentShowKind) {
					pastPercentKey = "前"+ymwdLabel+"比";
					newAllCalsKeyList2.Add(ymwdPrefixCcode+"_2", pastPercentKey);
				}
				// Rank is always the last column of a group, which is where the ranking loop
				// writes using groupCol+(uCount-1).
				if(isRanking) {
					rankingKey = "順位";
					newAllCalsKeyList2.Add(ymwdPrefixCcode+"_3", rankingKey);
				}

				//集計期間内データリスト
				System.Collections.Generic.IList<Cloud.SalonFactory.Client.Data.DTO.EmployeeAnalyze> employeeAnalyzeList = null;
				// Per-unit results are only read when units are shown; otherwise an empty list
				// leaves every per-unit cell at the empty result.
				if(usedDate) {
					employeeAnalyzeList = this.employeeAnalyzeDao.GetEmployeesAnalyzeList(menuCollectionKindList, menuKindList, conditionsList, newAllCalsKeyList1);
					if(this.employeeAnalyzeDao.IsError()) {
						if(!SearchError(this.employeeAnalyzeDao)) {
							Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
						}
						return;
					}
				} else {
					employeeAnalyzeList = new System.Collections.Generic.List<Cloud.SalonFactory.Client.Data.DTO.EmployeeAnalyze>();
				}

				//期間全体データリスト
				System.Collections.Generic.IList<Cloud.SalonFactory.Client.Data.DTO.EmployeeAnalyze> totalEmployeeAnalyzeList = this.employeeAnalyzeDao.GetTotalEmployeesAnalyzeList(menuCollectionKindList, menuKindList, conditionsList, newAllCalsKeyList1);
				// Each DAO call is checked at once. On error the method returns before the post
				// fields or the sheet change, so the previous result stays visible.
				if(this.employeeAnalyzeDao.IsError()) {
					if(!SearchError(this.employeeAnalyzeDao)) {
						Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
					}
					return;
				}
				//スタッフ別伝票合計リスト
				Cloud.SalonFactory.Common.Types.HashtableList totalEmployeeAnalyzes = this.employeeAnalyzeDao.GetSlipTotalEmployeesAnalyzeList(conditionsList, newAllCalsKeyList1);
				// Slip totals are keyed by staff code and feed column 0 and the second line of the
				// staff name.
				if(this.employeeAnalyzeDao.IsError()) {
					if(!SearchError(this.employeeAnalyzeDao)) {
						Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
					}
					return;
				}

				// - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
				// 画面設定
				// - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 

				//引数保存
				this.postYMWDTKind = (this.termDateEnablePanel.Checked ? ymwdtKind : Cloud.SalonFactory.Common.Types.YMWDTKind.None);
				// The caption reads "<range> のスタッフ<unit>別売上分析" when units are shown, and drops the
				// unit otherwise.
				string toLabel = (usedDate ? ymwdtKind.Name + "別" : "");
				// Week units take their range from the year-week control and clear the date range,
				// while all other units do the reverse. CellClick relies on only one of them being
				// set.
				if(ymwdtKind.Kind == "W") {
					this.postYearWeekRange = this.yearWeekRangeControl2.GetYearWeekRange();
					this.postMultiDateRange = null;
					this.conditionLabel.Text =  this.yearWeekRangeControl2.GetText() + " のスタッフ"+toLabel+"売上分析";
				} else {
					this.postYearWeekRange = null;
					this.postMultiDateRange = this.dateYMDRangeControl2.GetMultiDateRange();
					this.conditionLabel.Text = this.dateYMDRangeControl2.GetText() + " のスタッフ"+toLabel+"売上分析";
				}
				this.postMenuCollectionKindList = menuCollectionKindList;
				this.postMenuKindList = menuKindList;

				// Staff are keyed by code in the order of employeeList, which sets the block order
				// before the final sort.
				Cloud.SalonFactory.Common.Types.HashtableList employees = this.GetEmployees();
				//日次配列
				Cloud.SalonFactory.Common.Types.HashtableList days = this.GetDays(ymwdtKind);
				// The total column is added after every unit column. Its key SUM is how the fill
				// loop tells it apart from unit keys.
				days.Add(SUM, "合計");

				//集計表クリア
				this.employeeAnalyzeSpread_Sheet1.ColumnHeader.Rows.Default.Height = 20f;
				this.employeeAnalyzeSpread_Sheet1.RowHeader.Columns.Default.Width = 20f;
				// Clearing rows and columns drops all old cells, spans, tags and borders before
				// the sheet is rebuilt.
				this.employeeAnalyzeSpread_Sheet1.RowCount = 0;
				this.employeeAnalyzeSpread_Sheet1.ColumnCount = 0;

				// - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
				// 集計表コントローラ設定
				// - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
				//行・列オフセット
				int yOffset = 0, xOffset = 5;
				//該当データなしの場合の空集計結果
				Cloud.SalonFactory.Client.Data.DTO.EmployeeAnalyze nextEmployeeAnalyze = new Cloud.SalonFactory.Client.Data.DTO.EmployeeAnalyze();
				//集計期間内実績
				int indexA = 0;
				// A cursor walks employeeAnalyzeList. It only advances on a match, so results must
				// arrive in the same staff, unit, kind and level order as the fill loops; an entry
				// out of order stalls the cursor and later cells show the empty result.
				Cloud.SalonFactory.Client.Data.DTO.EmployeeAnalyze aEmployeeAnalyze = null;
				string aDateKey = null;
				int aPastShowLevel = -1;
				if(employeeAnalyzeList.Count>indexA) {
					aEmployeeAnalyze = employeeAnalyzeList[indexA];
					aDateKey = aEmployeeAnalyze.EmployeeCode+CROSS+aEmployeeAnalyze.DateText;
					aPastShowLevel = aEmployeeAnalyze.PastShowLevel;
					indexA++;
				}
				//期間全体実績
				int indexT = 0;
				Cloud.SalonFactory.Client.Data.DTO.EmployeeAnalyze tEmployeeAnalyze = null;
				string tDateKey = null;
				int tPastShowLevel = -1;
				if(totalEmployeeAnalyzeList.Count>indexT) {
					tEmployeeAnalyze = totalEmployeeAnalyzeList[indexT];
					tDateKey = tEmployeeAnalyze.EmployeeCode+CROSS+tEmployeeAnalyze.DateText;
					tPastShowLevel = tEmployeeAnalyze.PastShowLevel;
					indexT++;
				}
				// The share base of each cell: the whole-period result of the same staff, kind and
				// level, keyed as staff x kind x level.
				Cloud.SalonFactory.Common.Types.HashtableList totalEmployeeAnalyzeBases = new Cloud.SalonFactory.Common.Types.HashtableList();
				// Whole-period results are also indexed by staff, kind code and level, so each
				// share cell can find its base without moving the t cursor.
				foreach(Cloud.SalonFactory.Client.Data.DTO.EmployeeAnalyze total in totalEmployeeAnalyzeList) {
					totalEmployeeAnalyzeBases[total.EmployeeCode+CROSS+total.MenuTotalKind+CROSS+total.PastShowLevel] = total;
				}
				//集計項目種別
				System.Collections.Generic.IList<Cloud.SalonFactory.Common.Types.AbstractKindBase> kindList = new System.Collections.Generic.List<Cloud.SalonFactory.Common.Types.AbstractKindBase>();
				// Service and all totals come first, then individual menu kinds, then goods
				// totals. The header loop needs the menu kinds to stay contiguous.
				foreach(Cloud.SalonFactory.Common.Types.MenuCollectionKind menuCollectionKind in menuCollectionKindList) {
					if(!menuCollectionKind.IsGoods()) kindList.Add(menuCollectionKind);
				}
				foreach(Cloud.SalonFactory.Common.Types.MenuKind menuKind in menuKindList) {
					kindList.Add(menuKind);
				}
				foreach(Cloud.SalonFactory.Common.Types.MenuCollectionKind menuCollectionKind in menuCollectionKindList) {
					if(menuCollectionKind.IsGoods()) kindList.Add(menuCollectionKind);
				}

				//タテの表示項目を保存
				Cloud.SalonFactory.Client.Sys.ResourceManager.UserConfig.EmployeeAnalyze.Cols = cols;

				// - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
				// 集計表コントローラ生成
				// - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
				EmployeeAnalyzeFieldList list = new EmployeeAnalyzeFieldList();
				// The field table gives the display name of each row item, and configKeyList gives
				// the row items placed in each staff block.
				list.InitializeFieldTableList();
				//フィールド一覧
				Cloud.SalonFactory.Common.Types.HashtableList fieldList = list.FieldTableList;
				//構成キー一覧
				System.Collections.Generic.IList<string> configKeyList = list.GetConfigCols();
				
				//各件数
				int vCount = newAllCalsKeyList1.Count;
				// Columns are five fixed ones plus one group of uCount per kind per unit. For
				// example, share and rank give uCount 3; with 2 kinds and 3 units plus total, the
				// count is 5 + 3×2×4 = 29.
				int uCount = newAllCalsKeyList2.Count;
				int xCount = configKeyList.Count;
				int columnCount = xOffset+(uCount*kindList.Count*days.Count);
				this.employeeAnalyzeSpread_Sheet1.ColumnCount = columnCount;
				
				//**********************************
				// ヘッダ部生成
				//先頭ヘッダ
				this.employeeAnalyzeSpread_Sheet1.ColumnHeader.Cells[0, 0].Value = "順位";
				// Columns 0 to 4 hold rank, staff name, detail button, row item and level label;
				// they are frozen and span all three header rows.
				this.employeeAnalyzeSpread_Sheet1.Columns[0].Width = 50;
				this.employeeAnalyzeSpread_Sheet1.Columns[0].Locked = true;
				this.employeeAnalyzeSpread_Sheet1.Columns[0].HorizontalAlignment = CellHorizontalAlignment.Center;
				this.employeeAnalyzeSpread_Sheet1.Columns[0].Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(128)));
				// The name column is multiline because each cell shows the name and the currency
				// slip total on two lines.
				this.employeeAnalyzeSpread_Sheet1.ColumnHeader.Cells[0, 1].Value = "スタッフ名";
				this.employeeAnalyzeSpread_Sheet1.Columns[1].Width = 100;
				this.employeeAnalyzeSpread_Sheet1.Columns[1].Locked = true;
				FarPoint.Win.Spread.CellType.TextCellType textCellType = new FarPoint.Win.Spread.CellType.TextCellType();
				textCellType.Multiline = true;
				this.employeeAnalyzeSpread_Sheet1.Columns[1].CellType = textCellType;
				// The detail button column uses an image cell type so the cell button helper can
				// draw into it.
				this.employeeAnalyzeSpread_Sheet1.Columns[2].CellType = new ImageCellType();
				this.employeeAnalyzeSpread_Sheet1.ColumnHeader.Cells[0, 2].Value = "詳細"; 
				this.employeeAnalyzeSpread_Sheet1.Columns[2].Width = 57;
				this.employeeAnalyzeSpread_Sheet1.Columns[2].Locked = true;
				this.employeeAnalyzeSpread_Sheet1.ColumnHeader.Cells[0, 3].Value = "項目"; 
				this.employeeAnalyzeSpread_Sheet1.Columns[3].Width = 80;
				this.employeeAnalyzeSpread_Sheet1.Columns[3].Locked = true;
				this.employeeAnalyzeSpread_Sheet1.ColumnHeader.Cells[0, 4].Value = ""; 
				this.employeeAnalyzeSpread_Sheet1.Columns[4].Width = 60;
				this.employeeAnalyzeSpread_Sheet1.Columns[4].Locked = true;
				this.employeeAnalyzeSpread_Sheet1.Columns[4].HorizontalAlignment = CellHorizontalAlignment.Center;
				//固定列
				this.employeeAnalyzeSpread_Sheet1.FrozenColumnCount = 5;
				//3行結合設定
				for(int i=0;i<5;i++) {
					// Each fixed header cell spans three header rows, matching the three-row
					// layout set in DesignEmployeeAnalyzeSpread.
					this.employeeAnalyzeSpread_Sheet1.ColumnHeader.Cells[0, i].RowSpan = 3;
				}
				//メニュー区分ヘッダ取得
				int x = 5;
				// x walks the value columns in the same unit-then-kind order that the fill loop
				// uses for xOffset.
				foreach(DictionaryEntry xEntry in days.Items) {
					bool headerFirstFlag = true;
					// The unit label spans every value column of all kinds for that unit.
					this.employeeAnalyzeSpread_Sheet1.ColumnHeader.Cells[0, x].ColumnSpan = uCount * kindList.Count;
					foreach(Cloud.SalonFactory.Common.Types.AbstractKindBase kind in kindList) {
						//表示単位ヘッダ
						this.employeeAnalyzeSpread_Sheet1.ColumnHeader.Cells[0, x].Value = xEntry.Value;
						this.AddFieldGroup(x, kind);
						// Collection totals get their own 合計 label in row 2 and a group header
						// over their uCount columns.
						if(kind is Cloud.SalonFactory.Common.Types.MenuCollectionKind) {
							this.SetColumnProperty(x, "合計", 75, CellHorizontalAlignment.Right);
							this.employeeAnalyzeSpread_Sheet1.ColumnHeader.Cells[1, x].ColumnSpan = uCount;
						} else {
							this.SetColumnProperty(x, ((Cloud.SalonFactory.Common.Types.MenuKind)kind).Name, 75, CellHorizontalAlignment.Right);
							if(headerFirstFlag) {
								// Only the first menu kind of a unit sets the span, so one 各施術計
								// header covers all menu kinds, which sit next to each other in
								// kindList.
								this.employeeAnalyzeSpread_Sheet1.ColumnHeader.Cells[1, x].ColumnSpan = uCount*menuKindList.Count;
								headerFirstFlag = false;
							}
						}
						x++;
						// Share, past ratio and rank columns repeat the unit and group headers so
						// each column carries its own labels.
						if(isTotalPercentShowKind) {
							//割合
							this.employeeAnalyzeSpread_Sheet1.ColumnHeader.Cells[0, x].Value = xEntry.Value;
							AddFieldGroup(x, kind);
							this.SetColumnProperty(x, totalPercentKey, 45, CellHorizontalAlignment.Right);
							x++;
						}
						if(isPastPercentShowKind) {
							//前年比
							this.employeeAnalyzeSpread_Sheet1.ColumnHeader.Cells[0, x].Value = xEntry.Value;
							AddFieldGroup(x, kind);
							this.SetColumnProperty(x, pastPercentKey, 65, CellHorizontalAlignment.Right);
							x++;
						}
						if(isRanking) {
							//順位
							this.employeeAnalyzeSpread_Sheet1.ColumnHeader.Cells[0, x].Value = xEntry.Value;
							AddFieldGroup(x, kind);
							this.SetColumnProperty(x, rankingKey, 35, CellHorizontalAlignment.Right);
							x++;
						}
					}
				}
				
				//**********************************
				//詳細部生成
				int yBorderAdd = 0;
				// The flags mark which levels get a row of their own: the actual result always,
				// the 前 and 前々 levels on request, and level 3 never.
				bool[] showFlags = new bool[]{true, isPastShowKind1, isPastShowKind2, false};
				int showColCount = 1;
				if(isPastShowKind1) showColCount++;
				if(isPastShowKind2) showColCount++;
				// With a single level, rows are 40 high so the two-line name fits in one row. With
				// more levels, the merged rows give room at 20 each.
				this.employeeAnalyzeSpread_Sheet1.Rows.Default.Height = (showColCount == 1 ? 40f : 20f);
				//スタッフループ
				foreach(DictionaryEntry item in employees.Items) {

					//行追加
					this.employeeAnalyzeSpread_Sheet1.RowCount += showColCount*xCount;
					//スタッフ
					this.employeeAnalyzeSpread_Sheet1.RowHeader.Cells[yOffset, 0].RowSpan = showColCount*xCount;
					// Each staff block has showColCount × xCount rows, with fields outer and shown
					// levels inner. For example, 2 fields with the 前 row give 4 rows.
					Cloud.SalonFactory.Client.Data.DTO.Employee emp = item.Value as Cloud.SalonFactory.Client.Data.DTO.Employee;

					//期間全体実績（合計）取得
					Cloud.SalonFactory.Client.Data.DTO.EmployeeAnalyze thisEmployeeAnalyzeTotal = null;
					// Staff without a slip total get the empty result, so column 0 still holds a
					// number for the ranking sort.
					if(totalEmployeeAnalyzes.ContainsKey(emp.EmployeeCode)) {
						thisEmployeeAnalyzeTotal = totalEmployeeAnalyzes[emp.EmployeeCode] as Cloud.SalonFactory.Client.Data.DTO.EmployeeAnalyze;
					} else {
						thisEmployeeAnalyzeTotal = nextEmployeeAnalyze;
					}
					int fieldRowOffset = 0;
					//集計結果ヘッダ
					foreach(string y in configKeyList) {
						int shownLevelRow = 0;
						int levelIndex = 0;

						// Walks every fetched level, but shownLevelRow only counts the shown ones,
						// so hidden levels take no row.
						foreach(string zValue in newAllCalsKeyList1.Values) {
							// - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
							// 項目編集
							// - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
							//スタッフ総額
							if(showFlags[levelIndex]) {
								// Every shown row gets the slip total in column 0, so the later
								// row sort keeps a staff's rows together.
								this.employeeAnalyzeSpread_Sheet1.Cells[yOffset+shownLevelRow+fieldRowOffset,0].Value = thisEmployeeAnalyzeTotal.TotalPrice;
								// The tag goes on every shown row, not only the top one, so a
								// click on any row of the block finds the staff.
								this.employeeAnalyzeSpread_Sheet1.Cells[yOffset+shownLevelRow+fieldRowOffset,1].Tag = new object[]{emp, thisEmployeeAnalyzeTotal.TotalPrice};
								this.employeeAnalyzeSpread_Sheet1.Cells[yOffset+shownLevelRow+fieldRowOffset,1].Value = emp.Name.ToString()+"\r\n" + thisEmployeeAnalyzeTotal.TotalPrice.ToString("C");
								this.employeeAnalyzeSpread_Sheet1.Cells[yOffset+shownLevelRow+fieldRowOffset,3].Value = ((Cloud.SalonFactory.Main.Common.Field)fieldList[y]).Name;
								this.employeeAnalyzeSpread_Sheet1.Cells[yOffset+shownLevelRow+fieldRowOffset,4].Value = zValue;
								// Rows below the first level of a field are greyed to set past
								// periods apart from the actual result.
								if(shownLevelRow>0) {
									this.employeeAnalyzeSpread_Sheet1.Rows[yOffset+shownLevelRow+fieldRowOffset].BackColor = Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.BACK_COLOR_GRAY;
								} else {
									if(yOffset != 0) {
										// Every staff block after the first gets a top border on
										// its first row to separate staff.
										employeeAnalyzeSpread_Sheet1.Rows[yOffset].Border = new FarPoint.Win.ComplexBorder(null, new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), null, null);
									}
									// Rank, name and button merge over the whole staff block, and
									// the item label merges over that field's shown levels.
									this.employeeAnalyzeSpread_Sheet1.Cells[yOffset+shownLevelRow+fieldRowOffset,0].RowSpan = showColCount*xCount;
									this.employeeAnalyzeSpread_Sheet1.Cells[yOffset+shownLevelRow+fieldRowOffset,1].RowSpan = showColCount*xCount;
									this.employeeAnalyzeSpread_Sheet1.Cells[yOffset+shownLevelRow+fieldRowOffset,2].RowSpan = showColCount*xCount;
									this.employeeAnalyzeSpread_Sheet1.Cells[yOffset+shownLevelRow+fieldRowOffset,3].RowSpan = showColCount;
									if(fieldRowOffset == 0) {
										// The button style follows the merged height; a block of 1
										// row uses the same style as 2, and a block height not
										// listed gets no button.
										switch(showColCount*xCount) {
											case 1: this.employeeAnalyzeSpreadCellButton.SetButton(yOffset+shownLevelRow+fieldRowOffset, 2, "D2"); break;
											case 2: this.employeeAnalyzeSpreadCellButton.SetButton(yOffset+shownLevelRow+fieldRowOffset, 2, "D2"); break;
											case 3: this.employeeAnalyzeSpreadCellButton.SetButton(yOffset+shownLevelRow+fieldRowOffset, 2, "D3"); break;
											case 4: this.employeeAnalyzeSpreadCellButton.SetButton(yOffset+shownLevelRow+fieldRowOffset, 2, "D4"); break;
											case 6: this.employeeAnalyzeSpreadCellButton.SetButton(yOffset+shownLevelRow+fieldRowOffset, 2, "D6"); break;
											case 9: this.employeeAnalyzeSpreadCellButton.SetButton(yOffset+shownLevelRow+fieldRowOffset, 2, "D9"); break;
										}
									}
								}
								shownLevelRow++;
							}
							levelIndex++;
						}
						// The next field starts showColCount rows further down.
						fieldRowOffset+=showColCount;
					}

					//**********************************
					//日次・メニュー区分ループ
					xOffset = 5;
					// xOffset returns to the first value column for each staff, and then moves one
					// group of uCount per kind.
					foreach(DictionaryEntry dayEntry in days.Items) {
						foreach(Cloud.SalonFactory.Common.Types.AbstractKindBase kind in kindList) {

							// - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
							// 集計表セル編集
							// - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
							Cloud.SalonFactory.Client.Data.DTO.EmployeeAnalyze calcEmployeeAnalyze = null;
							int dCount = 0;
							// calcEmployeeAnalyze carries the previous level's result between
							// iterations, so a past ratio compares each level with the next older
							// one.
							for(int dataIndex = 0; dataIndex < vCount; dataIndex++) {
								bool isShow = showFlags[dataIndex];
								bool isPrevShow = dataIndex > 0 ? showFlags[dataIndex-1] : false;
								// dCount counts the hidden levels seen so far, which keeps shown
								// levels on consecutive rows of the block.
								int levelRow = yOffset+dataIndex-dCount;
								// A missing whole-period result gives no base, and the share shows "-%".
								Cloud.SalonFactory.Client.Data.DTO.EmployeeAnalyze totalEmployeeAnalyze = totalEmployeeAnalyzeBases[item.Key+CROSS+kind.Kind+CROSS+dataIndex] as Cloud.SalonFactory.Client.Data.DTO.EmployeeAnalyze;
								// Builds the staff code x unit key, for example code + "x" + a
								// month key; SUM gives the total column key.
								string thisKey = item.Key+CROSS+dayEntry.Key;
								//日次データ
								if((string)dayEntry.Key != SUM) {
									// A unit cell only matches when the result's DateText equals
									// the unit key that GetDays made and its level equals this
									// index.
									if(thisKey == aDateKey && dataIndex == aPastShowLevel) {
										//日次構成一致
										if(isShow) this.employeeAnalyzeSpread_Sheet1.Cells[levelRow,xOffset].Tag = aEmployeeAnalyze;
										System.Console.WriteLine(thisKey+", "+aDateKey+". "+dataIndex+", "+aPastShowLevel+"＜―");
										int j = 0;
										int colOffset = 0;
										//配置フィールドループ
										foreach(string col in configKeyList) {
											colOffset = 0;
											//フィールド生成
											if(isShow) GetEmployeeAnalyzeValue(col, aEmployeeAnalyze, levelRow+j, xOffset+colOffset);
											colOffset++;
											if(isTotalPercentShowKind) {
												// The period total of the same staff, kind and level.
												if(isShow) this.employeeAnalyzeSpread_Sheet1.Cells[levelRow+j,xOffset+colOffset].Value = GetTotalPercent(col, aEmployeeAnalyze, totalEmployeeAnalyze);
												colOffset++;
											}
											if(isPastPercentShowKind) {
												// The ratio goes on the previous level's row,
												// comparing that newer level with this older one.
												// With no shown previous row, nothing is written.
												if(isPrevShow) GetPastPercent(col, calcEmployeeAnalyze, aEmployeeAnalyze, levelRow-1+j, xOffset+colOffset);
												colOffset++;
											}

											j+=showColCount;
										}
										if(isPastPercentShowKind) {
											// The current level becomes the newer side of the next
											// level's ratio.
											calcEmployeeAnalyze = aEmployeeAnalyze;
										}

										//次の集計結果
										if(employeeAnalyzeList.Count>indexA) {
											// Advances the per-unit cursor only after a match,
											// ready for the next cell in loop order.
											aEmployeeAnalyze = employeeAnalyzeList[indexA];
											aDateKey = aEmployeeAnalyze.EmployeeCode+CROSS+aEmployeeAnalyze.DateText;
											aPastShowLevel = aEmployeeAnalyze.PastShowLevel;
											indexA++;
										} else {
											// At the end of the list, null keys make every later
											// cell take the unmatched branch.
											aEmployeeAnalyze = null; aDateKey = null; aPastShowLevel = -1;
										}
									} else {
										System.Console.WriteLine(thisKey+", "+aDateKey+". "+dataIndex+", "+aPastShowLevel);
										//配置フィールドループ
										int j = 0;
										int colOffset = 0;
										foreach(string col in configKeyList) {
											colOffset = 0;
											//フィールド生成
											if(isShow) GetEmployeeAnalyzeValue(col, nextEmployeeAnalyze, levelRow+j, xOffset+colOffset);
											colOffset++;
											if(isTotalPercentShowKind) {
												if(isShow) this.employeeAnalyzeSpread_Sheet1.Cells[levelRow+j,xOffset+colOffset].Value = GetTotalPercent(col, nextEmployeeAnalyze, totalEmployeeAnalyze);
												colOffset++;
											}

											if(isPastPercentShowKind) {
												if(isPrevShow) GetPastPercent(col, calcEmployeeAnalyze, nextEmployeeAnalyze, levelRow-1+j, xOffset+colOffset);
												colOffset++;
											}

											j+=showColCount;
										}
										if(isPastPercentShowKind) {
											calcEmployeeAnalyze = nextEmployeeAnalyze;
										}
									}
								//合計（期間全体実績）
								} else {
									// Total-column results match only when their DateText equals
									// SUM, using a cursor of their own on the whole-period list.
									if(thisKey == tDateKey && dataIndex == tPastShowLevel) {
										//日次構成一致
										if(isShow) this.employeeAnalyzeSpread_Sheet1.Cells[levelRow,xOffset].Tag = tEmployeeAnalyze;
										System.Console.WriteLine("T:"+thisKey+", "+tDateKey+". "+dataIndex+", "+tPastShowLevel+"＜―");

										int j = 0;
										int colOffset = 0;
										//配置フィールドループ
										foreach(string col in configKeyList) {
											colOffset = 0;
											//フィールド生成
											if(isShow) GetEmployeeAnalyzeValue(col, tEmployeeAnalyze, levelRow+j, xOffset+colOffset);
											colOffset++;
											if(isTotalPercentShowKind) {
												if(isShow) this.employeeAnalyzeSpread_Sheet1.Cells[levelRow+j,xOffset+colOffset].Value = GetTotalPercent(col, tEmployeeAnalyze, totalEmployeeAnalyze);
												colOffset++;
											}
											if(isPastPercentShowKind) {
												if(isPrevShow) GetPastPercent(col, calcEmployeeAnalyze, tEmployeeAnalyze, levelRow-1+j, xOffset+colOffset);
												colOffset++;
											}
											j+=showColCount;
										}
										if(isPastPercentShowKind) {
											calcEmployeeAnalyze = tEmployeeAnalyze;
										}

										//次の集計結果
										if(totalEmployeeAnalyzeList.Count>indexT) {
											tEmployeeAnalyze = totalEmployeeAnalyzeList[indexT];
											tDateKey = tEmployeeAnalyze.EmployeeCode+CROSS+tEmployeeAnalyze.DateText;
											tPastShowLevel = tEmployeeAnalyze.PastShowLevel;
											indexT++;
										} else {
											tEmployeeAnalyze = null; tDateKey = null; tPastShowLevel = -1;
										}

									} else {
										System.Console.WriteLine("T:"+thisKey+", "+tDateKey+". "+dataIndex+", "+tPastShowLevel);
										//配置フィールドループ
										int j = 0;
										int colOffset = 0;
										foreach(string col in configKeyList) {
											colOffset = 0;
											//フィールド生成
											if(isShow) GetEmployeeAnalyzeValue(col, nextEmployeeAnalyze, levelRow+j, xOffset+colOffset);
											colOffset++;
											if(isTotalPercentShowKind) {
												if(isShow) this.employeeAnalyzeSpread_Sheet1.Cells[levelRow+j,xOffset+colOffset].Value = GetTotalPercent(col, nextEmployeeAnalyze, totalEmployeeAnalyze);
												colOffset++;
											}
											if(isPastPercentShowKind) {
												if(isPrevShow) GetPastPercent(col, calcEmployeeAnalyze, nextEmployeeAnalyze, levelRow-1+j, xOffset+colOffset);
												colOffset++;
											}

											j+=showColCount;
										}
										if(isPastPercentShowKind) {
											calcEmployeeAnalyze = nextEmployeeAnalyze;
										}
									}
								}
								//先頭縦罫線
								if(levelRow == 0) {
									// The first row sets a left border for the whole column. The
									// first kind of the total column gets a red line so totals
									// stand apart from the units.
									if((string)dayEntry.Key == SUM && kind.Kind == kindList[0].Kind) {
										this.employeeAnalyzeSpread_Sheet1.Columns[xOffset].Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine, Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.FORE_COLOR_RED), null, null, null);
									} else {
										this.employeeAnalyzeSpread_Sheet1.Columns[xOffset].Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), null, null, null);
									}
								} else if(yOffset != 0) {
									// For later staff, the top cell of each group gets both left
									// and top borders, so the staff separator runs across the
									// value columns.
									if((string)dayEntry.Key == SUM && kind.Kind == kindList[0].Kind) {
										this.employeeAnalyzeSpread_Sheet1.Cells[yOffset, xOffset].Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine, Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.FORE_COLOR_RED), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), null, null);
									} else {
										this.employeeAnalyzeSpread_Sheet1.Cells[yOffset, xOffset].Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), null, null);
									}
								}
								if(!isShow) dCount++;
							}
							// Moves to the next kind group; the ranking loop advances groupCol by
							// the same uCount.
							xOffset += uCount;
						}
					}
					// The next staff block starts below this one.
					yOffset += showColCount*xCount;
				}


				// - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
				// 順位編集
				// - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
				int rowCount = employees.Count;
				// Ranks are dense and computed per unit, kind, field and shown level, across all
				// staff blocks.
				if(isRanking){
					//ヨコ回し
					int dayCount = days.Count;
					int menuKindSetCount = kindList.Count;
					int groupCol = 5;
					for(int dayIndex = 0; dayIndex < dayCount; dayIndex++) {
						//メニュー区分ループ
						for(int menuIndex = 0; menuIndex < menuKindSetCount; menuIndex++) {
							for(int itemIndex = 0; itemIndex < xCount; itemIndex++) {
								for(int showIndex = 0; showIndex < showColCount; showIndex++) {
									//項目・メニュー種別について順位を算出
									//---------------------------------
									//対象行の値をソートリスト化
									List<DictionaryEntry> rankSortList = new List<DictionaryEntry>();
									// The row of the same field and level in the first staff
									// block. Adding showColCount × xCount steps to the matching
									// row of the next staff.
									int rankTarget = showIndex + showColCount * itemIndex;
									for(int row = 0; row < rowCount; row++) {
										// The value column of the group is read as text, which is
										// how GetEmployeeAnalyzeValue stores it.
										string cellValue = (string)this.employeeAnalyzeSpread_Sheet1.Cells[rankTarget, groupCol].Value;
										rankSortList.Add(new DictionaryEntry(rankTarget, cellValue));
										rankTarget += showColCount * xCount;
									}
									// After sorting, dash entries come first and numbers follow
									// from highest to lowest.
									rankSortList.Sort(new EmpRankComparer());
									//順位設定
									int rank = 0;
									decimal chk = 0;
									int rankCount = rankSortList.Count;
									for(int i = 0; i < rankCount; i++) {
										string cellValue = (string)rankSortList[i].Value;
										if(cellValue == "―") {
											this.employeeAnalyzeSpread_Sheet1.Cells[(int)rankSortList[i].Key, groupCol+(uCount-1)].Value = "―";
										} else {
											decimal dec = Decimal.Parse((string)rankSortList[i].Value);
											// rank only rises when the value drops, so ties share
											// a rank. For example, 500, 500, 300 give 1, 1, 2.
											if(rank == 0 || chk > dec) {
												chk = dec;
												rank++;
											}
											// Ranks 1 to 3 are shown in blue in the group's rank
											// column.
											if(rank <= 3) {
												//1～3位なら青字
												this.employeeAnalyzeSpread_Sheet1.Cells[(int)rankSortList[i].Key, groupCol+(uCount-1)].ForeColor = Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.FORE_COLOR_BLUE;
											}
											this.employeeAnalyzeSpread_Sheet1.Cells[(int)rankSortList[i].Key, groupCol+(uCount-1)].Value = rank.ToString();
										}
									}
								}
							}
							// groupCol moves one column group per menu kind, matching xOffset +=
							// uCount in the fill loop. Both loops must keep days and kindList in
							// the same order.
							groupCol += uCount;
						}
					}
				}

				yBorderAdd = 0;
				for(int i = 0; i < rowCount; i++) {
					// Block spans are undone before the row sort so each row moves as a single
					// row. The same stride restores them afterwards.
					this.employeeAnalyzeSpread_Sheet1.Cells[yBorderAdd,0].RowSpan = 1;
					this.employeeAnalyzeSpread_Sheet1.Cells[yBorderAdd,1].RowSpan = 1;
					this.employeeAnalyzeSpread_Sheet1.Cells[yBorderAdd,2].RowSpan = 1;
					for(int j = 0; j < xCount; j++) {
						this.employeeAnalyzeSpread_Sheet1.Cells[yBorderAdd,3].RowSpan = 1;
						yBorderAdd += showColCount;
					}
				}

				//順位行追加
				this.employeeAnalyzeSpread_Sheet1.ColumnCount += 1;
				// A temporary last column holds each row's original index as a tie-breaker.
				int appRow = employeeAnalyzeSpread_Sheet1.RowCount;
				int appCol = employeeAnalyzeSpread_Sheet1.ColumnCount;
				for(int i = 0; i < appRow; i++) {
					this.employeeAnalyzeSpread_Sheet1.Cells[i, appCol-1].Value = i;
				}
				List<FarPoint.Win.Spread.SortInfo> sorts = new List<FarPoint.Win.Spread.SortInfo>();
				// Sorts by slip total descending, then by original index, so staff with equal
				// totals keep their order and each block stays contiguous.
				sorts.Add(new FarPoint.Win.Spread.SortInfo(0, false));
				sorts.Add(new FarPoint.Win.Spread.SortInfo(appCol-1, true));
				this.employeeAnalyzeSpread_Sheet1.SortRange(0, 0, appRow, appCol, true, sorts.ToArray());
				// The helper column is removed after sorting, so the sheet goes back to the width
				// set earlier.
				this.employeeAnalyzeSpread_Sheet1.ColumnCount -= 1;
				//0列目に順位編集
				int rank2 = 0;
				decimal chk2 = 0;
				for(int i = 0; i < appRow; i++) {
					// Column 0 must hold a numeric total on every row.
					decimal dec = Decimal.Parse(this.employeeAnalyzeSpread_Sheet1.Cells[i, 0].Value.ToString());
					// The same dense ranking as above is applied to the slip totals; all rows of a
					// staff get the same rank, and the numeric rank is kept in the Tag.
					if(rank2 == 0 || chk2 > dec) {
						chk2 = dec;
						rank2++;
					}
					this.employeeAnalyzeSpread_Sheet1.Cells[i, 0].Tag = rank2;
					// Ranks 1 to 3 switch to an image cell and show a ranking icon, while other
					// ranks show the number.
					if(rank2 <= 3) {
						this.employeeAnalyzeSpread_Sheet1.Cells[i, 0].CellType = Cloud.SalonFactory.Main.Common.SpreadCellTypeUtil.GetImageCellType();
					}
					switch(rank2) {
						case 1:this.employeeAnalyzeSpread_Sheet1.Cells[i, 0].Value = global::Cloud.SalonFactory.Main.Properties.Resources.RankingIcon1; break;
						case 2:this.employeeAnalyzeSpread_Sheet1.Cells[i, 0].Value = global::Cloud.SalonFactory.Main.Properties.Resources.RankingIcon2; break;
						case 3:this.employeeAnalyzeSpread_Sheet1.Cells[i, 0].Value = global::Cloud.SalonFactory.Main.Properties.Resources.RankingIcon3; break;
						default:this.employeeAnalyzeSpread_Sheet1.Cells[i, 0].Value = rank2; break;
					}
				}

				yBorderAdd = 0;
				for(int i = 0; i < rowCount; i++) {
					// Restores the block and field spans. This works because every staff block has
					// the same height after the sort.
					this.employeeAnalyzeSpread_Sheet1.Cells[yBorderAdd,0].RowSpan = showColCount*xCount;
					this.employeeAnalyzeSpread_Sheet1.Cells[yBorderAdd,1].RowSpan = showColCount*xCount;
					this.employeeAnalyzeSpread_Sheet1.Cells[yBorderAdd,2].RowSpan = showColCount*xCount;
					for(int j = 0; j < xCount; j++) {
						this.employeeAnalyzeSpread_Sheet1.Cells[yBorderAdd,3].RowSpan = showColCount;
						yBorderAdd += showColCount;
					}
				}
				// Only a completed search sets this flag, which lets employeeButton_Click rerun
				// the search after the staff selection changes.
				searched = true;
			} finally {
				this.EndCommunication();
			}
		}

		/// <summary>
		/// クロス集計結果から指定された列の値を取得します。
		/// </summary>
		/// <param name="col">列キー</param>
		/// <param name="crossAnalyze">クロス集計</param>
		private string GetCrossAnalyzeValue(string col, Cloud.SalonFactory.Client.Data.DTO.CrossAnalyze crossAnalyze) {
			switch(col) {
				case "RECount": return crossAnalyze.Reserve.ToString();					//予約
				case "RCCount": return crossAnalyze.Cancel.ToString();						//取消
				case "CNCount": return crossAnalyze.Instate.ToString();						//来店
				case "NCCount": return crossAnalyze.OnceInstate.ToString();				//一見
				case "NVCount": return crossAnalyze.NewMemberInstate.ToString();	//初客
				case "SVCount": return crossAnalyze.AgainMemberInstate.ToString();//再客
				case "RVCount": return crossAnalyze.FixInstate.ToString();				//固定客
				case "NFCount": return crossAnalyze.NewFreeInstate.ToString();		//初回客
				case "FVCount": return crossAnalyze.FreeInstate.ToString();				//フリー客
				case "TPrice": return crossAnalyze.TotalPrice.ToString();					//売上高
			}
			return null;
		}
		/// <summary>
		/// 集計結果を指定された列のフィールドに設定します。
		/// </summary>
		/// <param name="col">列キー</param>
		/// <param name="employeeAnalyze">スタッフ集計結果</param>
		/// <param name="row">行番号</param>
		/// <param name="column">列番号</param>
		private void GetEmployeeAnalyzeValue(string col, Cloud.SalonFactory.Client.Data.DTO.EmployeeAnalyze employeeAnalyze, int row, int column) {
			switch(col) {
				// Counts are written as plain text, and amounts as text shown through the shared
				// currency cell type.
				case "TCount":	this.employeeAnalyzeSpread_Sheet1.Cells[row,column].Value = employeeAnalyze.TotalCount.ToString(); break;
				case "TPrice":
					this.employeeAnalyzeSpread_Sheet1.Cells[row, column].Value = employeeAnalyze.TotalPrice.ToString();
					this.employeeAnalyzeSpread_Sheet1.Cells[row, column].CellType = this.currencyCellType;
					break;
				case "UPrice":
					if(employeeAnalyze.TotalCount > 0) {
						// The unit price is the amount divided by the count, cast to long. For
						// example, 10000 over 3 gives 3333.
						this.employeeAnalyzeSpread_Sheet1.Cells[row,column].Value = ((long)(employeeAnalyze.TotalPrice / employeeAnalyze.TotalCount)).ToString();
						this.employeeAnalyzeSpread_Sheet1.Cells[row, column].CellType = this.currencyCellType;
					} else {
						// A zero count shows a dash, which the rank comparer and the rank loop
						// treat as a value that gets no rank.
						this.employeeAnalyzeSpread_Sheet1.Cells[row,column].Value = "―";
					}
					break;
			}
		}

		/// <summary>
		/// 集計結果と対象期間合計結果の割合を取得します。
		/// </summary>
		/// <param name="col">列キー</param>
		/// <param name="employeeAnalyze">スタッフ集計結果</param>
		/// <param name="totalEmployeeAnalyze">スタッフ集計合計</param>
		private string GetTotalPercent(string col, Cloud.SalonFactory.Client.Data.DTO.EmployeeAnalyze employeeAnalyze, Cloud.SalonFactory.Client.Data.DTO.EmployeeAnalyze totalEmployeeAnalyze) {
			// No whole-period base gives "-%". Unit price has no share and gets an empty string.
			if(totalEmployeeAnalyze == null) return "-%";
			switch(col) {
				case "TCount": return Cloud.Commons.MathUtil.GetPercentText((decimal)employeeAnalyze.TotalCount, (decimal)totalEmployeeAnalyze.TotalCount);
				case "TPrice": return Cloud.Commons.MathUtil.GetPercentText((decimal)employeeAnalyze.TotalPrice, (decimal)totalEmployeeAnalyze.TotalPrice);
				case "UPrice": return "";
			}
			return null;
		}

		/// <summary>
		/// 集計結果と過去集計結果の割合を取得します。
		/// </summary>
		/// <param name="col">列キー</param>
		/// <param name="employeeAnalyze">スタッフ集計結果</param>
		/// <param name="pastEmployeeAnalyze">スタッフ集計結果</param>
		/// <param name="row">行番号</param>
		/// <param name="column">列番号</param>
		private void GetPastPercent(string col, Cloud.SalonFactory.Client.Data.DTO.EmployeeAnalyze employeeAnalyze, Cloud.SalonFactory.Client.Data.DTO.EmployeeAnalyze pastEmployeeAnalyze, int row, int column) {
			// employeeAnalyze is the newer level and pastEmployeeAnalyze the older one; the ratio
			// is newer over older from MathUtil.GetPercent.
			double percent = 0d;
			string text = null;
			// A missing older result or a zero older base leaves text null, and the cell shows
			// "-%" padded with full-width spaces.
			if(pastEmployeeAnalyze != null) {
				switch(col) {
					case "TCount":
						if(pastEmployeeAnalyze.TotalCount > 0) {
							percent = (double)MathUtil.GetPercent((decimal)employeeAnalyze.TotalCount, (decimal)pastEmployeeAnalyze.TotalCount);
							text = percent+"%";
						}
						break;
					case "TPrice":
						if(pastEmployeeAnalyze.TotalPrice > 0) {
							percent = (double)MathUtil.GetPercent((decimal)(double)employeeAnalyze.TotalPrice, (decimal)(double)pastEmployeeAnalyze.TotalPrice);
							text = percent+"%";
						}
						break;
					case "UPrice":
						// Unit price and unknown fields return without touching the cell.
						return;
					default:
						return;
				}
			}
			if(text == null) {
				this.employeeAnalyzeSpread_Sheet1.Cells[row,column].Value = "-%　　";
			} else if(percent > 100.0d) {
				this.employeeAnalyzeSpread_Sheet1.Cells[row,column].Value = text+" ↑";
				this.employeeAnalyzeSpread_Sheet1.Cells[row,column].ForeColor = Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.FORE_COLOR_BLUE;
			} else if(percent < 100.0d) {
				this.employeeAnalyzeSpread_Sheet1.Cells[row,column].Value = text+" ↓";
				this.employeeAnalyzeSpread_Sheet1.Cells[row,column].ForeColor = Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.FORE_COLOR_RED;
			} else {
				this.employeeAnalyzeSpread_Sheet1.Cells[row,column].Value = text+" →";
			}
		}

		/// <summary>
		/// 集計結果絞込み条件リストを取得します。
		/// </summary>
		/// <returns>集計結果絞込み条件リスト</returns>
		private Cloud.SalonFactory.Common.Types.HashtableList GetConditionsList() {
			// Builds the filter passed to every DAO call, a single TERM entry with unit kind, both
			// dates as yyyy/MM/dd and the range kind.
			Cloud.SalonFactory.Common.Types.HashtableList r = new Cloud.SalonFactory.Common.Types.HashtableList();
			Cloud.SalonFactory.Common.Types.HashtableList chkList = new Cloud.SalonFactory.Common.Types.HashtableList();
			Cloud.SalonFactory.Common.Types.DateRange dateRange = this.GetDateRange();
			// With the period panel unchecked, the same four keys are sent as empty strings.
			if(dateRange != null) {
				Cloud.SalonFactory.Common.Types.YMWDTKind ymtdwKind = this.ymwdtCheckControl.GetKind();
				chkList.Add("YMWDTKind", ymtdwKind.Kind);
				chkList.Add("TERM_DATE1", dateRange.Date1.ToString("yyyy/MM/dd"));
				chkList.Add("TERM_DATE2", dateRange.Date2.ToString("yyyy/MM/dd"));
				chkList.Add("TERM_RANGE", dateRange.RangeKind.Kind);
			} else {
				chkList.Add("YMWDTKind", "");
				chkList.Add("TERM_DATE1", "");
				chkList.Add("TERM_DATE2", "");
				chkList.Add("TERM_RANGE", "");
			}
			if(chkList.Count > 0) r.Add("TERM", chkList);
			return r;
		}

		/// <summary>
		/// スタッフリストを取得します。
		/// </summary>
		/// <returns>スタッフリスト</returns>
		private Cloud.SalonFactory.Common.Types.HashtableList GetEmployees() {
			Cloud.SalonFactory.Common.Types.HashtableList r = new Cloud.SalonFactory.Common.Types.HashtableList();
			foreach(Employee e in this.employeeList) {
				// Staff are keyed by employee code, the key that the result keys and the ranking
				// blocks are built on.
				r.Add(e.EmployeeCode, e);
			}
			return r;
		}

		/// <summary>
		/// 日リストを取得します。
		/// </summary>
		private Cloud.SalonFactory.Common.Types.HashtableList GetDays(Cloud.SalonFactory.Common.Types.YMWDTKind ymwdtKind) {
			// Makes the unit keys and labels in date order; the keys must equal the DateText of
			// the per-unit results.
			Cloud.SalonFactory.Common.Types.HashtableList r = new Cloud.SalonFactory.Common.Types.HashtableList();
			Cloud.SalonFactory.Common.Types.DateRange dateRange = this.GetDateRange();
			if(dateRange == null) return r;
			// Only between and single-date ranges are expanded; any other range kind gives no unit
			// columns, only the total.
			if(!(dateRange.RangeKind.IsBetween() || dateRange.RangeKind.IsOnly())) return r;
			DateTime d1 = dateRange.Date1;
			DateTime d2 = dateRange.Date2;
			// Steps from Date1 by one unit until it passes Date2, adding one key per step.
			while(d1 <= d2) {
				switch(ymwdtKind.Kind) {
					case "Y": r.Add(d1.ToString("yyyy"), d1.ToString("yyyy年")); d1 = d1.AddYears(1); break;
					case "M": r.Add(d1.ToString("yyyy-MM"), d1.ToString("yyyy年MM月")); d1 = d1.AddMonths(1); break;
					case "W":
						Cloud.SalonFactory.Common.Types.YearWeek yearWeek2 = this.analyzeSetting.GetYearWeek(d1);
						int year = yearWeek2.Year;
						int weekNumber = yearWeek2.WeekNumber;
						// Week keys use the year and week from the analysis setting, with a
						// two-digit week in the label, for example 第05週.
						r.Add(year+"-"+weekNumber, year+"年第"+weekNumber.ToString("00")+"週");
						d1 = d1.AddDays(7); 
						break;
					case "D": r.Add(d1.ToString("yyyy-MM-dd"), d1.ToString("yyyy年MM月dd日")); d1 = d1.AddDays(1); break;
					// The Term unit and unknown kinds jump past Date2 at once, which leaves the
					// list empty.
					default: d1 = d2.AddDays(1); break;
				}
			}
			return r;
		}

		/// <summary>
		/// 画面表示日付範囲値を返します。
		/// </summary>
		/// <returns>画面表示日付範囲値</returns>
		private Cloud.SalonFactory.Common.Types.DateRange GetDateRange() {
			// Null means no period filter; GetConditionsList and GetDays both treat it that way.
			if(!this.termDateEnablePanel.Checked) return null;
			Cloud.SalonFactory.Common.Types.YMWDTKind ymwdtKind = this.ymwdtCheckControl.GetKind();
			// Week units read the year-week control, and every other unit reads the date control;
			// both are turned into a between range.
			if(ymwdtKind.Kind == "W") {
				return this.yearWeekRangeControl2.GetYearWeekRange().CreateBetweenDateRange();
			} else {
				return this.dateYMDRangeControl2.GetMultiDateRange().CreateBetweenDateRange();
			}
		}

		/// <summary>
		/// Clickイベントを発生させます。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベント データ</param>
		private void exportButton_Click(object sender, EventArgs e) {
			this.BeginInitialize();
			try {
				// The export works on the sheet as it is now, so it reflects the last search,
				// including ranks and the row sort.
				ExportForm f = new ExportForm(new EmployeeAnalyzeExport(this.employeeAnalyzeSpread_Sheet1));
				// If the export form fails to initialize, the dialog is skipped; the finally block
				// still ends initialization.
				if(f.IsInitializeError()) return;
				f.ShowDialog();
				// Availability is refreshed after the dialog, which can change the export option.
				this.exportButton.IsAvailable = Cloud.SalonFactory.Client.Sys.ResourceManager.Option.IsExportAvailable();
			} finally {
				this.EndInitialize();
			}
		}

		/// <summary>
		/// Clickイベントを発生させます。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベント データ</param>
		private void employeeButton_Click(object sender, EventArgs e) {
			this.BeginInitialize();
			try {
				// The dialog starts from the current staff list and returns the new selection only
				// on OK.
				EmployeeCheckListForm form = new EmployeeCheckListForm(EmployeeCheckListForm.FormMode.List, this.employeeList, true);
				DialogResult result = form.ShowDialog();
				if(result == DialogResult.OK) {
					this.employeeList = form.EmployeeList;
					// The table is rebuilt with the new staff only when a search has already run;
					// otherwise the choice waits for the next search.
					if(this.searched) {
						this.Search();
					}
				}
			} finally {
				this.EndInitialize();
			}
		}
		
		#endregion

		#region フィールドイベント

		/// <summary>
		/// CheckedChangedイベントを発生させます。
		/// </summary>
		/// <param name="sender">イベントの送信元</param>
		/// <param name="e">イベント データ</param>
		private void ymwdtCheckControl_CheckedChanged(object sender, EventArgs e) {
			// Keeps the range controls in step with the chosen unit: week units use the year-week
			// control, and all others use the date control in a matching mode.
			Cloud.SalonFactory.Common.Types.YMWDTKind ymwdtKind = this.ymwdtCheckControl.GetKind();
			switch(ymwdtKind.Kind){
				case "Y":
					// Leaving a week unit moves the range to dates, taking the first week's start
					// and the last week's end, so the covered span is kept.
					if(this.yearWeekRangeControl2.Visible) {
						this.dateYMDRangeControl2.MultiDate1 = new Cloud.SalonFactory.Common.Types.MultiDate(this.yearWeekRangeControl2.YearWeek1.StartDate);
						this.dateYMDRangeControl2.MultiDate2 = new Cloud.SalonFactory.Common.Types.MultiDate(this.yearWeekRangeControl2.YearWeek2.EndDate);
					}
					this.yearWeekRangeControl2.Visible = false;
					this.dateYMDRangeControl2.Visible = true;
					this.dateYMDRangeControl2.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.Year;
					this.ymwdCheckControl.Mode = YMWDCheckControl.DateMode.Year;
					break;
				case "M":
					if(this.yearWeekRangeControl2.Visible) {
						this.dateYMDRangeControl2.MultiDate1 = new Cloud.SalonFactory.Common.Types.MultiDate(this.yearWeekRangeControl2.YearWeek1.StartDate);
						this.dateYMDRangeControl2.MultiDate2 = new Cloud.SalonFactory.Common.Types.MultiDate(this.yearWeekRangeControl2.YearWeek2.EndDate);
					}
					this.yearWeekRangeControl2.Visible = false;
					this.dateYMDRangeControl2.Visible = true;
					this.dateYMDRangeControl2.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YearMonth;
					this.ymwdCheckControl.Mode = YMWDCheckControl.DateMode.YearMonth;
					break;
				case "W":
					if(this.dateYMDRangeControl2.Visible) {
						this.dateYMDRangeControl2.Visible = false;
						this.dateYMDRangeControl2.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YearMonthWeekDay;
						// Entering a week unit turns the current dates into year-weeks through the
						// analysis setting.
						this.yearWeekRangeControl2.YearWeek1 = this.analyzeSetting.GetYearWeek(this.dateYMDRangeControl2.MultiDate1.ToDate());
						this.yearWeekRangeControl2.YearWeek2 = this.analyzeSetting.GetYearWeek(this.dateYMDRangeControl2.MultiDate2.ToDate());
					}
					this.dateYMDRangeControl2.Visible = false;
					this.yearWeekRangeControl2.Visible = true;
					this.ymwdCheckControl.Mode = YMWDCheckControl.DateMode.YearWeek;
					break;
				case "D":
					if(this.yearWeekRangeControl2.Visible) {
						this.dateYMDRangeControl2.MultiDate1 = new Cloud.SalonFactory.Common.Types.MultiDate(this.yearWeekRangeControl2.YearWeek1.StartDate);
						this.dateYMDRangeControl2.MultiDate2 = new Cloud.SalonFactory.Common.Types.MultiDate(this.yearWeekRangeControl2.YearWeek2.EndDate);
						this.dateYMDRangeControl2.Visible = true;
					}
					this.yearWeekRangeControl2.Visible = false;
					this.dateYMDRangeControl2.Visible = true;
					this.dateYMDRangeControl2.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YearMonthWeekDay;
					this.ymwdCheckControl.Mode = YMWDCheckControl.DateMode.YearMonthWeekDay;
					break;
				case "T":
					if(this.yearWeekRangeControl2.Visible) {
						this.dateYMDRangeControl2.MultiDate1 = new Cloud.SalonFactory.Common.Types.MultiDate(this.yearWeekRangeControl2.YearWeek1.StartDate);
						this.dateYMDRangeControl2.MultiDate2 = new Cloud.SalonFactory.Common.Types.MultiDate(this.yearWeekRangeControl2.YearWeek2.EndDate);
						this.dateYMDRangeControl2.Visible = true;
					}
					this.yearWeekRangeControl2.Visible = false;
					this.dateYMDRangeControl2.Visible = true;
					this.dateYMDRangeControl2.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YearMonthWeekDay;
					// The Term unit sets the comparison unit to None, because term searches have
					// no unit columns to compare.
					this.ymwdCheckControl.Mode = YMWDCheckControl.DateMode.None;
					break;
			}
			// Past row and past ratio boxes are disabled only for the Term unit; Search also
			// ignores them whenever usedDate is false.
			bool flag = this.ymwdCheckControl.Mode != YMWDCheckControl.DateMode.None;
			this.pastShowKind1CheckBox.Enabled = flag;
			this.pastShowKind2CheckBox.Enabled = flag;
			this.pastPercentShowKindCheckBox.Enabled = flag;
		}

		#endregion
	}
}
