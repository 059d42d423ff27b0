/*
 * Lets the user pick which fields a detail list shows, and in what order, using two one-column
 * spreads. The left spread holds every field from an IFieldList's table; the right holds the
 * chosen ones. Choosing a field hides its left row and appends a right row whose row header
 * carries the Field as Tag and the left row index as Value, so removing it can unhide the
 * original. LoadConfig rebuilds both sides from the field table and the saved columns. The menu's
 * update item hands the right-hand fields, in order, to SetConfigCols and writes the user
 * configuration.
 */
namespace Cloud.SalonFactory.Main.Common
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Collections.Generic;

	using FarPoint.Win.Spread;
	using log4net;
	using Cloud.SalonFactory.Common.Sys;
	using Cloud.SalonFactory.Common.Types;
	using Cloud.SalonFactory.Client.Controls;
	using Cloud.SalonFactory.Client.Net;
	using Cloud.SalonFactory.Client.Sys;
	using Cloud.SalonFactory.Client.ComponentModel;
	using Cloud.SalonFactory.Main.Properties;

	/// <summary>
	/// 詳細リスト表示項目カスタマイズ画面
	/// </summary>
	public class FieldForm : SalonFactoryDetailFormBase
	{
		#region 内部クラス
		#region FieldListBase

		/// <summary>
		/// Base for field-list implementations that keep their field table in the protected
		/// fieldTableList and expose it read-only through FieldTableList.
		/// </summary>
		public abstract class FieldListBase
		{
			protected HashtableList fieldTableList;
			public HashtableList FieldTableList
			{
				get{ return this.fieldTableList; }
			}
		}

		#endregion
		#endregion

		private System.ComponentModel.IContainer components;
		private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;

		private Cloud.SalonFactory.Client.Controls.Frame frame1;
		private Cloud.SalonFactory.Client.Controls.Button defaultButton;
		private Cloud.SalonFactory.Client.Controls.Button downButton;
		private Cloud.SalonFactory.Client.Controls.Button upButton;
		private Cloud.SalonFactory.Client.Controls.Title titleLabel;
		private System.Windows.Forms.Panel panel;
		private Cloud.SalonFactory.Client.Controls.ButtonSS allCancelButtonSS;
		private Cloud.SalonFactory.Client.Controls.ButtonSS allChooseButtonSS;
		private System.Windows.Forms.Label selectedLabel;
		private System.Windows.Forms.Label candidateLabel;
		private Cloud.SalonFactory.Client.Controls.ButtonV cancelButton;
		private Cloud.SalonFactory.Client.Controls.ButtonV chooseButton;
		private System.Windows.Forms.Panel choicePanel;
		private FpSpread2 choiceSpread;
		private FarPoint.Win.Spread.SheetView choiceSpread_Sheet1;
		private System.Windows.Forms.Panel candidatePanel;
		private FpSpread2 candidateSpread;
		private FarPoint.Win.Spread.SheetView candidateSpread_Sheet1;

		private SpreadCellLayout candidateLayout;
		private SpreadCellLayout choiceLayout;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout only; at run time panel_Layout recomputes the positions and sizes of the
		/// controls inside the panel, and DesignCandidateSpread and DesignChoiceSpread reapply the
		/// spread settings and attach the cell events.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldForm));
			this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
			this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
			this.panel = new System.Windows.Forms.Panel();
			this.candidatePanel = new System.Windows.Forms.Panel();
			this.candidateSpread = new FpSpread2();
			this.candidateSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.choicePanel = new System.Windows.Forms.Panel();
			this.choiceSpread = new FpSpread2();
			this.choiceSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.cancelButton = new Cloud.SalonFactory.Client.Controls.ButtonV();
			this.chooseButton = new Cloud.SalonFactory.Client.Controls.ButtonV();
			this.allCancelButtonSS = new Cloud.SalonFactory.Client.Controls.ButtonSS();
			this.allChooseButtonSS = new Cloud.SalonFactory.Client.Controls.ButtonSS();
			this.selectedLabel = new System.Windows.Forms.Label();
			this.candidateLabel = new System.Windows.Forms.Label();
			this.titleLabel = new Cloud.SalonFactory.Client.Controls.Title();
			this.defaultButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.downButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.upButton = new Cloud.SalonFactory.Client.Controls.Button();
			((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
			this.frame1.SuspendLayout();
			this.panel.SuspendLayout();
			this.candidatePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.candidateSpread)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.candidateSpread_Sheet1)).BeginInit();
			this.choicePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.choiceSpread)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.choiceSpread_Sheet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chooseButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.allCancelButtonSS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.allChooseButtonSS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.titleLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.defaultButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.downButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upButton)).BeginInit();
			this.SuspendLayout();
			// 
			// defaultMenu
			// 
			this.defaultMenu.ActiveControl = null;
			this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.defaultMenu.Location = new System.Drawing.Point(0, 0);
			this.defaultMenu.Name = "defaultMenu";
			this.defaultMenu.Size = new System.Drawing.Size(645, 80);
			this.defaultMenu.TabIndex = 0;
			this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
			// 
			// frame1
			// 
			this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.frame1.BackColor = System.Drawing.Color.White;
			this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
			this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.frame1.Controls.Add(this.panel);
			this.frame1.Controls.Add(this.titleLabel);
			this.frame1.Controls.Add(this.defaultButton);
			this.frame1.Controls.Add(this.downButton);
			this.frame1.Controls.Add(this.upButton);
			this.frame1.Location = new System.Drawing.Point(11, 83);
			this.frame1.Name = "frame1";
			this.frame1.Size = new System.Drawing.Size(622, 382);
			this.frame1.TabIndex = 1;
			// 
			// panel
			// 
			this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel.Controls.Add(this.candidatePanel);
			this.panel.Controls.Add(this.choicePanel);
			this.panel.Controls.Add(this.cancelButton);
			this.panel.Controls.Add(this.chooseButton);
			this.panel.Controls.Add(this.allCancelButtonSS);
			this.panel.Controls.Add(this.allChooseButtonSS);
			this.panel.Controls.Add(this.selectedLabel);
			this.panel.Controls.Add(this.candidateLabel);
			this.panel.Location = new System.Drawing.Point(29, 63);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(470, 285);
			this.panel.TabIndex = 0;
			this.panel.Layout += new System.Windows.Forms.LayoutEventHandler(this.panel_Layout);
			// 
			// candidatePanel
			// 
			this.candidatePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.candidatePanel.Controls.Add(this.candidateSpread);
			this.candidatePanel.Location = new System.Drawing.Point(0, 26);
			this.candidatePanel.Name = "candidatePanel";
			this.candidatePanel.Size = new System.Drawing.Size(197, 259);
			this.candidatePanel.TabIndex = 36;
			// 
			// candidateSpread
			// 
			this.candidateSpread.AccessibleDescription = "selectedSpread, Sheet1, Row 0, Column 0, ";
			this.candidateSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.candidateSpread.BackColor = System.Drawing.Color.White;
			this.candidateSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.candidateSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.candidateSpread.Location = new System.Drawing.Point(0, 0);
			this.candidateSpread.Name = "candidateSpread";
			this.candidateSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.candidateSpread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Sheet;
			this.candidateSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.candidateSpread_Sheet1});
			this.candidateSpread.Size = new System.Drawing.Size(195, 257);
			this.candidateSpread.TabIndex = 0;
			this.candidateSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			// 
			// candidateSpread_Sheet1
			// 
			this.candidateSpread_Sheet1.Reset();
			this.candidateSpread_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.candidateSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.candidateSpread_Sheet1.ColumnCount = 1;
			this.candidateSpread_Sheet1.RowCount = 0;
			this.candidateSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).ColumnSpan = 2;
			this.candidateSpread_Sheet1.ColumnHeader.Visible = false;
			this.candidateSpread_Sheet1.Columns.Get(0).Width = 160F;
			this.candidateSpread_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
			this.candidateSpread_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			this.candidateSpread_Sheet1.RowHeader.Columns.Default.Resizable = true;
			this.candidateSpread_Sheet1.RowHeader.Visible = false;
			this.candidateSpread_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			// Custom names must be loaded with R1C1 reference style.
			this.candidateSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			this.candidateSpread.SetActiveViewport(0, 1, 0);
			// 
			// choicePanel
			// 
			this.choicePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.choicePanel.Controls.Add(this.choiceSpread);
			this.choicePanel.Location = new System.Drawing.Point(273, 26);
			this.choicePanel.Name = "choicePanel";
			this.choicePanel.Size = new System.Drawing.Size(197, 259);
			this.choicePanel.TabIndex = 35;
			// 
			// choiceSpread
			// 
			this.choiceSpread.AccessibleDescription = "choiceSpread, Sheet1, Row 0, Column 0, ";
			this.choiceSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.choiceSpread.BackColor = System.Drawing.Color.White;
			this.choiceSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.choiceSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.choiceSpread.Location = new System.Drawing.Point(0, 0);
			this.choiceSpread.Name = "choiceSpread";
			this.choiceSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.choiceSpread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Sheet;
			this.choiceSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.choiceSpread_Sheet1});
			this.choiceSpread.Size = new System.Drawing.Size(195, 257);
			this.choiceSpread.TabIndex = 0;
			this.choiceSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			// 
			// choiceSpread_Sheet1
			// 
			this.choiceSpread_Sheet1.Reset();
			this.choiceSpread_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.choiceSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.choiceSpread_Sheet1.ColumnCount = 1;
			this.choiceSpread_Sheet1.RowCount = 0;
			this.choiceSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).ColumnSpan = 2;
			this.choiceSpread_Sheet1.ColumnHeader.Visible = false;
			this.choiceSpread_Sheet1.Columns.Get(0).Width = 160F;
			this.choiceSpread_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
			this.choiceSpread_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			this.choiceSpread_Sheet1.RowHeader.Columns.Default.Resizable = true;
			this.choiceSpread_Sheet1.RowHeader.Visible = false;
			this.choiceSpread_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			// Custom names must be loaded with R1C1 reference style.
			this.choiceSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			this.choiceSpread.SetActiveViewport(0, 1, 0);
			// 
			// cancelButton
			// 
			this.cancelButton.ForeImage = global::Cloud.SalonFactory.Main.Properties.Resources.TriangleL;
			this.cancelButton.Location = new System.Drawing.Point(217, 158);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(35, 129);
			this.cancelButton.TabIndex = 34;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// chooseButton
			// 
			this.chooseButton.ForeImage = global::Cloud.SalonFactory.Main.Properties.Resources.TriangleR;
			this.chooseButton.Location = new System.Drawing.Point(217, 24);
			this.chooseButton.Name = "chooseButton";
			this.chooseButton.Size = new System.Drawing.Size(35, 129);
			this.chooseButton.TabIndex = 33;
			this.chooseButton.Click += new System.EventHandler(this.chooseButton_Click);
			// 
			// allCancelButtonSS
			// 
			this.allCancelButtonSS.Location = new System.Drawing.Point(395, 0);
			this.allCancelButtonSS.Name = "allCancelButtonSS";
			this.allCancelButtonSS.Size = new System.Drawing.Size(75, 20);
			this.allCancelButtonSS.TabIndex = 30;
			this.allCancelButtonSS.Text = "すべて解除";
			this.allCancelButtonSS.Click += new System.EventHandler(this.allCancelButtonSS_Click);
			// 
			// allChooseButtonSS
			// 
			this.allChooseButtonSS.Location = new System.Drawing.Point(120, 0);
			this.allChooseButtonSS.Name = "allChooseButtonSS";
			this.allChooseButtonSS.Size = new System.Drawing.Size(75, 20);
			this.allChooseButtonSS.TabIndex = 29;
			this.allChooseButtonSS.Text = "すべて選択";
			this.allChooseButtonSS.Click += new System.EventHandler(this.allChooseButtonSS_Click);
			// 
			// selectedLabel
			// 
			this.selectedLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.selectedLabel.Location = new System.Drawing.Point(273, 4);
			this.selectedLabel.Name = "selectedLabel";
			this.selectedLabel.Size = new System.Drawing.Size(125, 12);
			this.selectedLabel.TabIndex = 2;
			this.selectedLabel.Text = "現在の表示項目";
			// 
			// candidateLabel
			// 
			this.candidateLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.candidateLabel.Location = new System.Drawing.Point(0, 4);
			this.candidateLabel.Name = "candidateLabel";
			this.candidateLabel.Size = new System.Drawing.Size(122, 12);
			this.candidateLabel.TabIndex = 0;
			this.candidateLabel.Text = "選択できる表示項目";
			// 
			// titleLabel
			// 
			this.titleLabel.Location = new System.Drawing.Point(29, 24);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(152, 20);
			this.titleLabel.TabIndex = 16;
			this.titleLabel.TabStop = false;
			this.titleLabel.Text = "表示項目の選択";
			this.titleLabel.TitleImage = ((System.Drawing.Image)(resources.GetObject("titleLabel.TitleImage")));
			// 
			// defaultButton
			// 
			this.defaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.defaultButton.ForeImage = null;
			this.defaultButton.Location = new System.Drawing.Point(517, 21);
			this.defaultButton.Name = "defaultButton";
			this.defaultButton.Size = new System.Drawing.Size(80, 32);
			this.defaultButton.TabIndex = 10;
			this.defaultButton.Text = "元に戻す";
			this.defaultButton.Click += new System.EventHandler(this.defaultButton_Click);
			// 
			// downButton
			// 
			this.downButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.downButton.ForeImage = global::Cloud.SalonFactory.Main.Properties.Resources.TriangleD;
			this.downButton.Location = new System.Drawing.Point(517, 127);
			this.downButton.Name = "downButton";
			this.downButton.Size = new System.Drawing.Size(80, 32);
			this.downButton.TabIndex = 9;
			this.downButton.Click += new System.EventHandler(this.downButton_Click);
			// 
			// upButton
			// 
			this.upButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.upButton.ForeImage = global::Cloud.SalonFactory.Main.Properties.Resources.TriangleU;
			this.upButton.Location = new System.Drawing.Point(517, 89);
			this.upButton.Name = "upButton";
			this.upButton.Size = new System.Drawing.Size(80, 32);
			this.upButton.TabIndex = 7;
			this.upButton.Click += new System.EventHandler(this.upButton_Click);
			// 
			// FieldForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(645, 476);
			this.Controls.Add(this.frame1);
			this.Controls.Add(this.defaultMenu);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MinimumSize = new System.Drawing.Size(300, 300);
			this.Name = "FieldForm";
			this.Text = "表示項目の選択";
			((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
			this.frame1.ResumeLayout(false);
			this.panel.ResumeLayout(false);
			this.candidatePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.candidateSpread)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.candidateSpread_Sheet1)).EndInit();
			this.choicePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.choiceSpread)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.choiceSpread_Sheet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chooseButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.allCancelButtonSS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.allChooseButtonSS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.titleLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.defaultButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.downButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upButton)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Contract between this form and one kind of list: FieldTableList maps a column key to its
		/// Field, GetConfigCols returns the saved keys in display order, and SetConfigCols receives
		/// the new selection in right-hand order.
		/// </summary>
		public interface IFieldList
		{
			System.Drawing.Bitmap TitleIcon { get; }
			HashtableList FieldTableList{ get; }
			void InitializeFieldTableList();
			IList<string> GetConfigCols();
			void SetConfigCols( Field [] fields );
			HashtableList GetDefaultList();
		}

		/// <summary>
		/// The saved columns that the field table holds, in their saved order: the columns a list
		/// builds, so that a row's values line up with them.
		/// </summary>
		public static IList<string> GetListedConfigCols( IFieldList fieldList )
		{
			// The table is rebuilt first so the key check below runs against current contents, not
			// a stale table.
			fieldList.InitializeFieldTableList();
			IList<string> cols = new List<string>();
			// Saved order is kept; a saved key with no entry in the table is dropped rather than
			// returned.
			foreach( string col in fieldList.GetConfigCols() ) {
				if( fieldList.FieldTableList.ContainsKey( col ) ) cols.Add( col );
			}
			return cols;
		}

		/// <summary>
		/// Supplied by the constructor and used for every load and save, so it must not be null.
		/// </summary>
		IFieldList fieldList = null;
		/// <summary>
		/// Row indices in the left sheet, kept in the order the rows were clicked; FieldChoose
		/// appends fields in this order, so click order becomes display order.
		/// </summary>
		List<int> candidateSelectedRows;
		/// <summary>
		/// Row indices in the right sheet; the up and down buttons act only when this holds exactly
		/// one index.
		/// </summary>
		List<int> choiceSelectedRows;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FieldForm( IFieldList fieldList )
		{
			this.fieldList = fieldList;

			// 
			// Windows フォーム デザイナ サポートに必要です。
			// 
			InitializeComponent();
			// Must follow InitializeComponent, since Initialize works on the controls it creates.
			Initialize();
		}

		#region 共通メソッド

		/// <summary>
		/// 初期化時の処理
		/// </summary>
		void Initialize()
		{
			this.SuspendLayout();
			InitializeForm( this.Text );
			SalonFactoryFormBase.InitializeSpread( candidateSpread );
			SalonFactoryFormBase.InitializeSpread( choiceSpread );
			// These create candidateLayout and choiceLayout, so they must run before OnLayout is
			// called on them below.
			DesignCandidateSpread();
			DesignChoiceSpread();
			this.titleLabel.TitleImage = this.fieldList.TitleIcon;
			// Centres the title vertically on y = 34; with a height of 20 the label's top lands at
			// 24.
			this.titleLabel.Location = new System.Drawing.Point( this.titleLabel.Location.X, 34-(this.titleLabel.Height/2));

			// メニューボタンの設定
			this.defaultMenu.AddItem( DefaultMenu.MenuType.DEFAULT_SET );
			// The default-set item starts disabled; control_ValueChanged enables it on the first
			// change.
			this.defaultMenu.SetMenuEnabled( DefaultMenu.MenuType.DEFAULT_SET, false );
			this.upButton.Enabled = false;
			this.downButton.Enabled = false;
			this.candidateSelectedRows = new List<int>();
			this.choiceSelectedRows = new List<int>();

			// The selection lists are created just above, so LoadConfig can clear and fill them.
			LoadConfig();
			DefineValueChangeEvents();
			this.candidateLayout.OnLayout();
			this.choiceLayout.OnLayout();

			this.ResumeLayout(false);
			PerformLayout();
		}
		void DesignCandidateSpread()
		{
			this.candidateSpread.AccessibleDescription = "selectedSpread, Sheet1, Row 0, Column 0, ";
			this.candidateSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.candidateSpread.BackColor = System.Drawing.Color.White;
			this.candidateSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.candidateSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.candidateSpread.Name = "candidateSpread";
			this.candidateSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.candidateSpread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Sheet;
			this.candidateSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.candidateSpread_Sheet1});
			this.candidateSpread.TabIndex = 0;
			this.candidateSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			// Single click toggles a row's selection; double click moves that one row straight to
			// the right-hand list.
			this.candidateSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.candidateSpread_CellClick);
			this.candidateSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.candidateSpread_CellDoubleClick);
			this.candidateSpread_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.candidateSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.candidateSpread_Sheet1.ColumnCount = 1;
			this.candidateSpread_Sheet1.RowCount = 0;
			this.candidateSpread_Sheet1.ColumnHeader.Visible = false;
			this.candidateSpread_Sheet1.Columns.Get(0).Width = 160F;
			// Locking the only column keeps the cells read-only, so clicks select rows instead of
			// starting edits.
			this.candidateSpread_Sheet1.Columns.Get(0).Locked = true;
			this.candidateSpread_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
			this.candidateSpread_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			this.candidateSpread_Sheet1.RowHeader.Columns.Default.Resizable = true;
			this.candidateSpread_Sheet1.RowHeader.Visible = false;
			this.candidateSpread_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			// Custom names must be loaded with R1C1 reference style.
			this.candidateSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			this.candidateSpread.SetActiveViewport(0, 1, 0);

			//自動調整レイアウトの設定
			this.candidateLayout = new SpreadCellLayout( this.candidateSpread, new CandidateCellLayout() );
		}

		void DesignChoiceSpread()
		{
			this.choiceSpread.AccessibleDescription = "choiceSpread, Sheet1, Row 0, Column 0, ";
			this.choiceSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.choiceSpread.BackColor = System.Drawing.Color.White;
			this.choiceSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.choiceSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.choiceSpread.Name = "choiceSpread";
			this.choiceSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.choiceSpread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Sheet;
			this.choiceSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.choiceSpread_Sheet1});
			this.choiceSpread.TabIndex = 0;
			this.choiceSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			// Single click toggles selection; double click sends that one row back to the
			// left-hand list.
			this.choiceSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.choiceSpread_CellClick);
			this.choiceSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.choiceSpread_CellDoubleClick);
			this.choiceSpread_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.choiceSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.choiceSpread_Sheet1.ColumnCount = 1;
			this.choiceSpread_Sheet1.RowCount = 0;
			this.choiceSpread_Sheet1.ColumnHeader.Visible = false;
			this.choiceSpread_Sheet1.Columns.Get(0).Width = 160F;
			this.choiceSpread_Sheet1.Columns.Get(0).Locked = true;
			this.choiceSpread_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
			this.choiceSpread_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			this.choiceSpread_Sheet1.RowHeader.Columns.Default.Resizable = true;
			this.choiceSpread_Sheet1.RowHeader.Visible = false;
			this.choiceSpread_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			// Custom names must be loaded with R1C1 reference style.
			this.choiceSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			this.choiceSpread.SetActiveViewport(0, 1, 0);

			//自動調整レイアウトの設定
			this.choiceLayout = new SpreadCellLayout( this.choiceSpread, new ChoiceCellLayout() );
		}

		void LoadConfig()
		{
			// Both sheets and both selection lists are reset, so this also serves as a full reload
			// for defaultButton_Click.
			this.candidateSpread_Sheet1.RowCount = 0;
			this.choiceSpread_Sheet1.RowCount = 0;
			this.candidateSelectedRows.Clear();
			this.choiceSelectedRows.Clear();
			SetUpDownButtonEnabled( -1 );
			this.fieldList.InitializeFieldTableList();
			// Maps each field key to the left row that shows it, so saved keys can be turned into
			// rows to select.
			HashtableList	key2row = new HashtableList();
			int		rowIx = 0;

			// Left rows follow the table's key order; each row header keeps the Field as Tag, and
			// the visible cell shows field.Name.
			foreach( String name in this.fieldList.FieldTableList.Keys )
			{
				Field field = this.fieldList.FieldTableList[name] as Field;
				//項目を初期設定値に設定する。
				this.candidateSpread_Sheet1.RowCount ++;
				this.candidateSpread_Sheet1.RowHeader.Cells[rowIx, 0].Tag = field;
				this.candidateSpread_Sheet1.Cells[rowIx, 0].Value = field.Name;
				key2row.Add( name, rowIx ++ );
			}
			{
				IList<string> colNames = fieldList.GetConfigCols();
				// Saved keys are looked up in saved order, so FieldChoose rebuilds the right-hand
				// list in that order; keys absent from the table are skipped.
				foreach ( string colName in colNames )
				{
					if( this.fieldList.FieldTableList.Keys.Contains( colName ) )
					{
						this.candidateSelectedRows.Add((int)key2row[colName]);
					}
				}
				FieldChoose();
			}
		}

		void DefineValueChangeEvents()
		{
		}

		/// <summary>
		/// Acts only on the first change after valueChanged was cleared: it enables the default-set
		/// menu item and sets the flag, so later calls return at once.
		/// </summary>
		void control_ValueChanged(object sender, EventArgs e)
		{
			if( this.valueChanged )
				return;

			this.defaultMenu.SetMenuEnabled( DefaultMenu.MenuType.DEFAULT_SET, true );
			this.valueChanged = true;
		}

		/// <summary>
		/// Returns false and saves nothing when the right-hand list is empty, after showing an
		/// input-error tooltip on that spread; otherwise the fields go to SetConfigCols in display
		/// order.
		/// </summary>
		bool SaveConfig()
		{
			//メモリ上にデータとして保持する。
			IList<Field> fields = new List<Field>();
			// Each right-hand row header Tag was set to its Field by FieldChoose, so this reads
			// the selection in display order.
			for( int ir=0; ir<this.choiceSpread_Sheet1.RowCount; ir++ )
			{
				Field field = this.choiceSpread_Sheet1.RowHeader.Cells[ir, 0].Tag as Field;
				fields.Add( field );
			}
			//右リストが空であることをチェック
			if( this.choiceSpread_Sheet1.RowCount == 0 )
			{
				ShowInputErrorSelectToolTip( "項目", this.choiceSpread );
				return false;
			}
			Field [] fieldArray = new Field[fields.Count];
			fields.CopyTo( fieldArray, 0 );
			fieldList.SetConfigCols( fieldArray );
			//ユーザ設定ファイル書き出し
			ResourceManager.SaveUserConfig();
			return true;
		}
		#endregion

		#region イベントメソッド

		/// <summary>
		/// ドロップダウンメニューをクリックしたイベント
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">MenuClickイベント引数（手を加えないようにしてください）</param>
		/// </summary>
		void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
		{
			switch( e.Id )
			{
				// Close without saving; valueChanged is cleared before Close.
				case "CL":
					this.valueChanged = false;
					Close();
					break;

				case "UP":
					// Save, then close with an Updated result; if the save fails the form stays
					// open so the user can add a field.
					bool sucsess = SaveConfig();
					//失敗した
					if( ! sucsess )
						return;

					this.Result = DetailResult.Updated;

					this.valueChanged = false;
					Close();
					break;
			}
		}

		void candidateSpread_CellClick( object sender, CellClickEventArgs e )
		{
			//選択列のデータ表示を削除
			this.ChoiceSelectedRowsClear();
			// Clicking a selected row deselects it; clicking any other row adds it, so several
			// rows can be chosen before pressing the arrow.
			if( this.candidateSelectedRows.Contains( e.Row ) )
			{
				this.candidateSpread_Sheet1.Rows[e.Row].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
				this.candidateSelectedRows.Remove( e.Row );
			}
			else
			{
				this.candidateSpread_Sheet1.Rows[e.Row].BackColor = SalonFactoryCommon.Colors.Reserve_CellSelected;
				this.candidateSelectedRows.Add( e.Row );
			}
			// The right arrow is enabled only while at least one left row is selected.
			this.chooseButton.Enabled = ( this.candidateSelectedRows.Count > 0 );
		}

		void candidateSpread_CellDoubleClick( object sender, CellClickEventArgs e )
		{
			// Drops any other left selection so only the double-clicked row moves.
			this.CandidateSelectedRowsClear();
			this.candidateSelectedRows.Add( e.Row );
			FieldChoose();
		}

		void choiceSpread_CellClick( object sender, CellClickEventArgs e )
		{
			//候補側の選択を解除
			this.CandidateSelectedRowsClear();
			if( this.choiceSelectedRows.Contains( e.Row ) )
			{
				this.choiceSpread_Sheet1.Rows[e.Row].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
				this.choiceSelectedRows.Remove( e.Row );
			}
			else
			{
				this.choiceSpread_Sheet1.Rows[e.Row].BackColor = SalonFactoryCommon.BACK_COLOR_SELECT;
				this.choiceSelectedRows.Add( e.Row );
			}

			this.cancelButton.Enabled = ( this.choiceSelectedRows.Count > 0 );
			// Up needs exactly one selected row that is not the first; down needs one that is not
			// the last. With three rows and row 2 selected, up is enabled and down is not.
			this.upButton.Enabled = ( this.choiceSelectedRows.Count == 1 && this.choiceSelectedRows[0] != 0 );
			this.downButton.Enabled = ( this.choiceSelectedRows.Count == 1 && ( this.choiceSelectedRows[0] != this.choiceSpread_Sheet1.RowCount-1 ) );
		}

		void choiceSpread_CellDoubleClick( object sender, CellClickEventArgs e )
		{
			// Drops any other right selection so only the double-clicked row goes back.
			this.ChoiceSelectedRowsClear();
			this.choiceSelectedRows.Add( e.Row );
			FieldCancel();
		}

		/// <summary>
		/// Clears the right-hand selection and its colours, and disables the left arrow and the up
		/// and down buttons, because none of them has a target any more.
		/// </summary>
		void ChoiceSelectedRowsClear()
		{
			foreach( int row in this.choiceSelectedRows )
			{
				this.choiceSpread_Sheet1.Rows[row].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
			}
			this.choiceSelectedRows.Clear();
			this.cancelButton.Enabled = false;
			SetUpDownButtonEnabled( -1 );
		}

		/// <summary>
		/// Clears the left-hand selection and its colours, and disables the right arrow.
		/// </summary>
		void CandidateSelectedRowsClear()
		{
			foreach( int row in this.candidateSelectedRows )
			{
				this.candidateSpread_Sheet1.Rows[row].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
			}
			this.candidateSelectedRows.Clear();
			this.chooseButton.Enabled = false;
		}

		void chooseButton_Click(object sender, EventArgs e)
		{
			FieldChoose();
		}

		/// <summary>
		/// すべて選択押下
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベント引数</param>
		/// </summary>
		void allChooseButtonSS_Click(object sender, EventArgs e)
		{
			// Selects only visible left rows; hidden rows are already in the right-hand list and
			// must not be added twice.
			this.candidateSelectedRows.Clear();
			for( int ir=0; ir<this.candidateSpread_Sheet1.RowCount; ir++ )
			{
				if( this.candidateSpread_Sheet1.Rows[ir].Visible )
				{
					this.candidateSelectedRows.Add( ir );
				}
			}
			FieldChoose();
		}

		void FieldChoose()
		{
			// Each chosen left row is hidden rather than deleted, so left row indices stay stable
			// and can be stored in the right-hand row header Value.
			foreach( int ir in this.candidateSelectedRows )
			{
				this.candidateSpread_Sheet1.Rows[ir].Visible = false;
				this.candidateSpread_Sheet1.Rows[ir].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
				Field field = this.candidateSpread_Sheet1.RowHeader.Cells[ir, 0].Tag as Field;
				int newRowIndex = this.choiceSpread_Sheet1.RowCount;
				this.choiceSpread_Sheet1.RowCount ++;
				this.choiceSpread_Sheet1.RowHeader.Cells[newRowIndex, 0].Tag = field;
				// The left row index kept here is what FieldCancel uses to unhide the original
				// row.
				this.choiceSpread_Sheet1.RowHeader.Cells[newRowIndex, 0].Value = ir;
				this.choiceSpread_Sheet1.Cells[newRowIndex, 0].Value = field.Name;
			}
			this.candidateSelectedRows.Clear();
			this.chooseButton.Enabled = false;
			// Counts as an edit, which enables the default-set menu item the first time it
			// happens.
			this.control_ValueChanged( this.choiceSpread, new EventArgs() );
		}

		void cancelButton_Click(object sender, EventArgs e)
		{
			FieldCancel();
		}

		/// <summary>
		/// すべて解除押下
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベント引数</param>
		/// </summary>
		void allCancelButtonSS_Click(object sender, EventArgs e)
		{
			// Selects every right-hand row, so FieldCancel empties the list and unhides all
			// matching left rows.
			this.choiceSelectedRows.Clear();
			for( int ir=0; ir<this.choiceSpread_Sheet1.RowCount; ir++ )
			{
				this.choiceSelectedRows.Add( ir );
			}
			FieldCancel();
		}

		void FieldCancel()
		{
			if( this.choiceSelectedRows.Count == 0 )
				return;
			// Indices are removed in ascending order, and each removal shifts later rows up by
			// one, so rowCount is subtracted. With {1, 3} selected, row 1 is removed first; the
			// old row 3 is then at 2, and 3 − 1 = 2 finds it.
			this.choiceSelectedRows.Sort();
			int rowCount = 0;
			foreach( int ir in this.choiceSelectedRows )
			{
				// The row header Value holds the left row index that FieldChoose stored, read
				// before the row is removed.
				int fromIndex = (int)this.choiceSpread_Sheet1.RowHeader.Cells[ir-rowCount, 0].Value;
				this.choiceSpread_Sheet1.Rows[ir-rowCount].Remove();
				this.candidateSpread_Sheet1.Rows[fromIndex].Visible = true;
				rowCount ++;
			}
			this.choiceSelectedRows.Clear();
			this.cancelButton.Enabled = false;
			SetUpDownButtonEnabled( -1 );
			this.control_ValueChanged( this.choiceSpread, new EventArgs() );
		}

		void upButton_Click(object sender, EventArgs e)
		{
			// The button is enabled only when exactly one right row is selected and is not the
			// first, so row − 1 is in range.
			int row = this.choiceSelectedRows[0];
			MoveSelectedRow( row, row-1 );
		}

		void downButton_Click(object sender, EventArgs e)
		{
			// Enabled only when the single selected row is not the last, so row + 1 is in range.
			int row = this.choiceSelectedRows[0];
			MoveSelectedRow( row, row+1 );
		}

		/// <summary>
		/// 対象の行を移動する
		/// </summary>
		/// <param name="row"></param>
		/// <param name="next"></param>
		void MoveSelectedRow( int row, int next )
		{
			// Moves a row by inserting a blank row, copying into it, then deleting the source.
			// Moving up from 3 to 2 inserts at 2, which pushes the source to 4, so from = 4 and to
			// = 2. Moving down from 1 to 2 inserts at 3, after the target, then deleting row 1
			// leaves the copy at 2.
			int from = (row > next ? row + 1 : row);
			int to   = (row > next ? next : next+1);

			this.choiceSpread_Sheet1.Rows.Add( to, 1 );
			this.choiceSpread_Sheet1.CopyRange( from, 0, to, 0, 1, this.choiceSpread_Sheet1.ColumnCount, false );
			// CopyRange covers the cell values; the row header Tag and Value are copied by hand so
			// the Field and the left row index move with the row.
			this.choiceSpread_Sheet1.RowHeader.Cells[to, 0].Tag = this.choiceSpread_Sheet1.RowHeader.Cells[from, 0].Tag;
			this.choiceSpread_Sheet1.RowHeader.Cells[to, 0].Value = this.choiceSpread_Sheet1.RowHeader.Cells[from, 0].Value;
			this.choiceSpread_Sheet1.Rows.Remove( from, 1 );

			this.choiceSpread_Sheet1.Rows[next].BackColor = SalonFactoryCommon.BACK_COLOR_SELECT;

			//選択行の情報変更
			this.choiceSelectedRows[0] = next;
			SetUpDownButtonEnabled( next );
			this.control_ValueChanged( this.choiceSpread, new EventArgs() );
		}

		/// <summary>
		/// A negative index means there is no single selection, and both buttons are disabled.
		/// Otherwise the buttons are set for that row's position; with only one row, both are
		/// disabled.
		/// </summary>
		void SetUpDownButtonEnabled( int selectedIndex )
		{
			if( selectedIndex < 0 )
			{
				this.upButton.Enabled = false;
				this.downButton.Enabled = false;
				return;
			}

			this.downButton.Enabled = ( selectedIndex != this.choiceSpread_Sheet1.RowCount-1 );
			this.upButton.Enabled = ( selectedIndex != 0 );
		}

		/// <summary>
		/// デフォルト設定押下
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベント引数</param>
		/// </summary>
		void defaultButton_Click(object sender, EventArgs e)
		{
			// Setting the flag before reloading makes the control_ValueChanged call inside
			// FieldChoose return at once; the default-set item is then disabled and the flag
			// cleared.
			this.valueChanged = true;
			LoadConfig();
			defaultMenu.SetMenuEnabled( DefaultMenu.MenuType.DEFAULT_SET, false );

			this.valueChanged = false;
		}

		void panel_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			// The 75-pixel middle gap holds the arrow buttons, and each list gets half of what
			// remains. With the designer width 470, midWidth is 197: the right panel starts at
			// 273, the select-all-off button at 395, and the arrows at x = 217.
			int midWidth = ( this.panel.Width - 75 ) / 2;
			Size size = panel.Size;
			// 26 pixels above the lists are taken by the labels and the select-all buttons; with
			// height 285 each list panel is 259 high.
			int pHeight = size.Height - 26;

			this.candidatePanel.Location = new System.Drawing.Point(0, 26);
			this.candidateLabel.Location = new System.Drawing.Point( 0, 4 );
			this.allChooseButtonSS.Location = new System.Drawing.Point( midWidth - 75, 0 );

			this.choicePanel.Location = new System.Drawing.Point( this.panel.Width - midWidth, 26 );
			this.selectedLabel.Location = new System.Drawing.Point( this.panel.Width - midWidth, 4 );
			this.allCancelButtonSS.Location = new System.Drawing.Point( this.panel.Width - 75, 0 );

			this.candidatePanel.Width = midWidth;
			this.candidateLabel.Width = midWidth - 35;
			this.choicePanel.Width = midWidth;
			this.selectedLabel.Width = midWidth - 35;

			this.candidatePanel.Height = pHeight;
			this.choicePanel.Height = pHeight;

			this.chooseButton.Location = new System.Drawing.Point( midWidth+20, 24 );
			// Each arrow takes half the list height, the left arrow starting just below the right
			// arrow; with 259 that is 129 high, at y = 157.
			this.cancelButton.Location = new System.Drawing.Point( midWidth+20, choicePanel.Height / 2 + 28 );
			this.chooseButton.Height = this.candidatePanel.Height/2;
			this.cancelButton.Height = this.choicePanel.Height/2;
		}
		#endregion

		#region CellLayoutクラス
		/// <summary>
		/// 選択できる表示項目一覧のレイアウトクラス
		/// </summary>
		private class CandidateCellLayout : CellLayoutBase
		{
			/// <summary>
			/// One 180-wide entry for the single column, with 20-pixel rows and rowPad off;
			/// SpreadCellLayout applies these to the left spread.
			/// </summary>
			protected override void InitializeLayoutList()
			{
				layoutList = new HashtableList();
				int order = 0;
				layoutList.Add( order ++, new Layout( 180, true ) );
				rowHeight = 20;
				rowPad = false;
			}
		}
		private class ChoiceCellLayout : CellLayoutBase
		{
			//各セルのサイズを調整するテーブル。初期化時に値を設定しておこう。
			protected override void InitializeLayoutList()
			{
				// Runs the base set-up first, then replaces layoutList with the same single
				// 180-wide entry used for the left list.
				base.InitializeLayoutList();
				layoutList = new HashtableList();
				int order = 0;
				layoutList.Add( order ++, new Layout( 180, true ) );
				rowHeight = 20;
				rowPad = false;
			}
		}
		#endregion
	}
}
