#pragma warning disable 1591

using System.Collections.Generic;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Reserves
{
    partial class ReserveMenuSearchForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReserveMenuSearchForm));
            this.r2Tab1 = new Cloud.SalonFactory.Client.Controls.R2Tab();
            this.tabPanel2 = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.exportButton = new Cloud.SalonFactory.Client.Controls.OptionButton();
            this.title1 = new Cloud.SalonFactory.Client.Controls.Title();
            this.reserveMenuSpread = new FarPoint.Win.Spread.FpSpread();
            this.reserveMenuSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.tabPanel1 = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.messageKindLabel1 = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.frame21 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.imageRadioControl1 = new Cloud.SalonFactory.Main.Reserves.Controls.ImageRadioControl();
            this.panel = new System.Windows.Forms.Panel();
            this.clearButton = new Cloud.SalonFactory.Client.Controls.ButtonV();
            this.selectButton = new Cloud.SalonFactory.Client.Controls.ButtonV();
            this.panelMenuPanel = new System.Windows.Forms.Panel();
            this.panelMenuSpread = new FarPoint.Win.Spread.FpSpread();
            this.panelMenuSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.selectedPanel = new System.Windows.Forms.Panel();
            this.selectedSpread = new FarPoint.Win.Spread.FpSpread();
            this.selectedSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.allClearButtonSS = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.allSelectButtonSS = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.selectedLabel = new System.Windows.Forms.Label();
            this.candidateLabel = new System.Windows.Forms.Label();
            this.colorLabel1 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
            this.downButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.upButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.verticalRadioButton = new System.Windows.Forms.RadioButton();
            this.horizonRadioButton = new System.Windows.Forms.RadioButton();
            this.reservePanelControl = new Cloud.SalonFactory.Main.Reserves.Controls.reservePanelControl();
            this.title2 = new Cloud.SalonFactory.Client.Controls.Title();
            this.defaultButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.updateButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.copyButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.newButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            ((System.ComponentModel.ISupportInitialize)(this.r2Tab1)).BeginInit();
            this.r2Tab1.SuspendLayout();
            this.tabPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exportButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reserveMenuSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reserveMenuSpread_Sheet)).BeginInit();
            this.tabPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
            this.frame21.SuspendLayout();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clearButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectButton)).BeginInit();
            this.panelMenuPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMenuSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMenuSpread_Sheet)).BeginInit();
            this.selectedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectedSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedSpread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allClearButtonSS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allSelectButtonSS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.downButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reservePanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newButton)).BeginInit();
            this.SuspendLayout();
            // 
            // r2Tab1
            // 
            this.r2Tab1.ActiveIndex = 0;
            this.r2Tab1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.r2Tab1.Controls.Add(this.tabPanel2);
            this.r2Tab1.Controls.Add(this.tabPanel1);
            this.r2Tab1.Location = new System.Drawing.Point(12, 83);
            this.r2Tab1.Name = "r2Tab1";
            this.r2Tab1.Size = new System.Drawing.Size(668, 482);
            this.r2Tab1.Tab1Text = "予約パネルの設定";
            this.r2Tab1.Tab2Text = "予約メニューの編集";
            this.r2Tab1.TabIndex = 5;
            this.r2Tab1.TabStop = false;
            this.r2Tab1.Tag = "";
            this.r2Tab1.Text = "r2Tab1";
            this.r2Tab1.PanelIndexChanging += new Cloud.SalonFactory.Client.Controls.PanelChangeEventHandler(this.r2Tab1_PanelIndexChanging);
            // 
            // tabPanel2
            // 
            this.tabPanel2.Controls.Add(this.exportButton);
            this.tabPanel2.Controls.Add(this.title1);
            this.tabPanel2.Controls.Add(this.reserveMenuSpread);
            this.tabPanel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabPanel2.Location = new System.Drawing.Point(15, 35);
            this.tabPanel2.Name = "tabPanel2";
            this.tabPanel2.Size = new System.Drawing.Size(638, 431);
            this.tabPanel2.TabIndex = 1;
            this.tabPanel2.TabWidth = 0;
            // 
            // exportButton
            // 
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.exportButton.ForeImage = null;
            this.exportButton.IsAvailable = false;
            this.exportButton.Location = new System.Drawing.Point(506, 12);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(120, 32);
            this.exportButton.Space = 6;
            this.exportButton.TabIndex = 8;
            this.exportButton.Text = "CSVファイル出力";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // title1
            // 
            this.title1.Location = new System.Drawing.Point(12, 12);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(237, 26);
            this.title1.TabIndex = 7;
            this.title1.TabStop = false;
            this.title1.Text = "予約メニューの編集";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.ReserveIcon;
            // 
            // reserveMenuSpread
            // 
            this.reserveMenuSpread.AccessibleDescription = "";
            this.reserveMenuSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reserveMenuSpread.Location = new System.Drawing.Point(12, 52);
            this.reserveMenuSpread.Name = "reserveMenuSpread";
            this.reserveMenuSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.reserveMenuSpread_Sheet});
            this.reserveMenuSpread.Size = new System.Drawing.Size(614, 367);
            this.reserveMenuSpread.TabIndex = 0;
            // 
            // reserveMenuSpread_Sheet
            // 
            this.reserveMenuSpread_Sheet.Reset();
            this.reserveMenuSpread_Sheet.SheetName = "Sheet1";
            // 
            // tabPanel1
            // 
            this.tabPanel1.Controls.Add(this.messageKindLabel1);
            this.tabPanel1.Controls.Add(this.label2);
            this.tabPanel1.Controls.Add(this.label1);
            this.tabPanel1.Controls.Add(this.frame21);
            this.tabPanel1.Controls.Add(this.panel);
            this.tabPanel1.Controls.Add(this.colorLabel1);
            this.tabPanel1.Controls.Add(this.downButton);
            this.tabPanel1.Controls.Add(this.upButton);
            this.tabPanel1.Controls.Add(this.verticalRadioButton);
            this.tabPanel1.Controls.Add(this.horizonRadioButton);
            this.tabPanel1.Controls.Add(this.reservePanelControl);
            this.tabPanel1.Controls.Add(this.title2);
            this.tabPanel1.Controls.Add(this.defaultButton);
            this.tabPanel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabPanel1.Location = new System.Drawing.Point(15, 35);
            this.tabPanel1.Name = "tabPanel1";
            this.tabPanel1.Size = new System.Drawing.Size(638, 431);
            this.tabPanel1.TabIndex = 0;
            this.tabPanel1.TabWidth = 0;
            // 
            // messageKindLabel1
            // 
            this.messageKindLabel1.AutoSize = true;
            this.messageKindLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel1.Location = new System.Drawing.Point(170, 19);
            this.messageKindLabel1.Name = "messageKindLabel1";
            this.messageKindLabel1.Size = new System.Drawing.Size(105, 12);
            this.messageKindLabel1.TabIndex = 57;
            this.messageKindLabel1.Text = "messageKindLabel1";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Image = global::Cloud.SalonFactory.Main.Properties.Resources.PanelTate;
            this.label2.Location = new System.Drawing.Point(319, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 12);
            this.label2.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Image = global::Cloud.SalonFactory.Main.Properties.Resources.PanelYoko;
            this.label1.Location = new System.Drawing.Point(318, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 12);
            this.label1.TabIndex = 2;
            // 
            // frame21
            // 
            this.frame21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.frame21.BackColor = System.Drawing.Color.White;
            this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
            this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame21.Controls.Add(this.imageRadioControl1);
            this.frame21.Location = new System.Drawing.Point(545, 170);
            this.frame21.Name = "frame21";
            this.frame21.Size = new System.Drawing.Size(80, 235);
            this.frame21.TabIndex = 8;
            // 
            // imageRadioControl1
            // 
            this.imageRadioControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); 
            this.imageRadioControl1.Location = new System.Drawing.Point(24, 14);
            this.imageRadioControl1.Name = "imageRadioControl1";
            this.imageRadioControl1.Size = new System.Drawing.Size(35, 210);
            this.imageRadioControl1.TabIndex = 0;
            this.imageRadioControl1.ColorChanged += new System.EventHandler(this.imageRadioControl1_ColorChanged);
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.Controls.Add(this.clearButton);
            this.panel.Controls.Add(this.selectButton);
            this.panel.Controls.Add(this.panelMenuPanel);
            this.panel.Controls.Add(this.selectedPanel);
            this.panel.Controls.Add(this.allClearButtonSS);
            this.panel.Controls.Add(this.allSelectButtonSS);
            this.panel.Controls.Add(this.selectedLabel);
            this.panel.Controls.Add(this.candidateLabel);
            this.panel.Location = new System.Drawing.Point(12, 62);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(513, 343);
            this.panel.TabIndex = 0;
            this.panel.Layout += new System.Windows.Forms.LayoutEventHandler(this.panel_Layout);
            // 
            // clearButton
            // 
            this.clearButton.ForeImage = global::Cloud.SalonFactory.Main.Properties.Resources.TriangleL;
            clearButton.Location = new System.Drawing.Point(237, 187);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(35, 158);
            this.clearButton.TabIndex = 4;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // selectButton
            // 
            this.selectButton.ForeImage = global::Cloud.SalonFactory.Main.Properties.Resources.TriangleR;
            selectButton.Location = new System.Drawing.Point(237, 24);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(35, 158);
            this.selectButton.TabIndex = 3;
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // panelMenuPanel
            // 
            this.panelMenuPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMenuPanel.Controls.Add(this.panelMenuSpread);
            this.panelMenuPanel.Location = new System.Drawing.Point(0, 26);
            this.panelMenuPanel.Name = "panelMenuPanel";
            this.panelMenuPanel.Size = new System.Drawing.Size(227, 314);
            this.panelMenuPanel.TabIndex = 2;
            // 
            // panelMenuSpread
            // 
            this.panelMenuSpread.AccessibleDescription = "panelMenuSpread, Sheet1, Row 0, Column 0, ";
            this.panelMenuSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMenuSpread.BackColor = System.Drawing.Color.White;
            this.panelMenuSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.panelMenuSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.panelMenuSpread.Location = new System.Drawing.Point(3, 2);
            this.panelMenuSpread.Name = "panelMenuSpread";
            this.panelMenuSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panelMenuSpread.SelectionBlockOptions = ((FarPoint.Win.Spread.SelectionBlockOptions)(FarPoint.Win.Spread.SelectionBlockOptions.Columns));
            this.panelMenuSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.panelMenuSpread_Sheet});
            this.panelMenuSpread.Size = new System.Drawing.Size(219, 311);
            this.panelMenuSpread.TabIndex = 0;
            this.panelMenuSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // panelMenuSpread_Sheet
            // 
            this.panelMenuSpread_Sheet.Reset();
            this.panelMenuSpread_Sheet.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.panelMenuSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.panelMenuSpread_Sheet.ColumnCount = 3;
            this.panelMenuSpread_Sheet.RowCount = 1;
            this.panelMenuSpread_Sheet.ColumnHeader.Visible = false;
            this.panelMenuSpread_Sheet.Columns.Get(0).Width = 26F;
            this.panelMenuSpread_Sheet.Columns.Get(1).Width = 159F;
            this.panelMenuSpread_Sheet.GrayAreaBackColor = System.Drawing.Color.White;
            this.panelMenuSpread_Sheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.panelMenuSpread_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.panelMenuSpread_Sheet.RowHeader.Visible = false;
            this.panelMenuSpread_Sheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.panelMenuSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // selectedPanel
            // 
            this.selectedPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.selectedPanel.Controls.Add(this.selectedSpread);
            this.selectedPanel.Location = new System.Drawing.Point(284, 26);
            this.selectedPanel.Name = "selectedPanel";
            this.selectedPanel.Size = new System.Drawing.Size(227, 314);
            this.selectedPanel.TabIndex = 7;
            // 
            // selectedSpread
            // 
            this.selectedSpread.AccessibleDescription = "selectedSpread, Sheet1, Row 0, Column 0, ";
            this.selectedSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectedSpread.BackColor = System.Drawing.Color.White;
            this.selectedSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.selectedSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.selectedSpread.Location = new System.Drawing.Point(3, 2);
            this.selectedSpread.Name = "selectedSpread";
            this.selectedSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.selectedSpread.SelectionBlockOptions = ((FarPoint.Win.Spread.SelectionBlockOptions)(FarPoint.Win.Spread.SelectionBlockOptions.Sheet));
            this.selectedSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.selectedSpread_Sheet});
            this.selectedSpread.Size = new System.Drawing.Size(223, 312);
            this.selectedSpread.TabIndex = 0;
            this.selectedSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.selectedSpread.MouseClick += new System.Windows.Forms.MouseEventHandler(this.selectedSpread_MouseClick);
            // 
            // selectedSpread_Sheet
            // 
            this.selectedSpread_Sheet.Reset();
            this.selectedSpread_Sheet.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.selectedSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.selectedSpread_Sheet.ColumnCount = 3;
            this.selectedSpread_Sheet.RowCount = 0;
            this.selectedSpread_Sheet.ColumnHeader.Cells.Get(0, 0).ColumnSpan = 2;
            this.selectedSpread_Sheet.ColumnHeader.Visible = false;
            this.selectedSpread_Sheet.Columns.Get(0).Width = 25F;
            this.selectedSpread_Sheet.Columns.Get(1).Width = 159F;
            this.selectedSpread_Sheet.Columns.Get(2).Visible = false;
            this.selectedSpread_Sheet.GrayAreaBackColor = System.Drawing.Color.White;
            this.selectedSpread_Sheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.selectedSpread_Sheet.RowHeader.Columns.Default.Resizable = true;
            this.selectedSpread_Sheet.RowHeader.Visible = false;
            this.selectedSpread_Sheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.selectedSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.selectedSpread.SetActiveViewport(0, 1, 0);
            // 
            // allClearButtonSS
            // 
            this.allClearButtonSS.Location = new System.Drawing.Point(436, 0);
            this.allClearButtonSS.Name = "allClearButtonSS";
            this.allClearButtonSS.Size = new System.Drawing.Size(75, 20);
            this.allClearButtonSS.TabIndex = 6;
            this.allClearButtonSS.Text = "すべて解除";
            this.allClearButtonSS.Click += new System.EventHandler(this.allClearButtonSS_Click);
            // 
            // allSelectButtonSS
            // 
            this.allSelectButtonSS.Location = new System.Drawing.Point(152, 0);
            this.allSelectButtonSS.Name = "allSelectButtonSS";
            this.allSelectButtonSS.Size = new System.Drawing.Size(75, 20);
            this.allSelectButtonSS.TabIndex = 1;
            this.allSelectButtonSS.Text = "すべて選択";
            this.allSelectButtonSS.Click += new System.EventHandler(this.allSelectButtonSS_Click);
            // 
            // selectedLabel
            // 
            this.selectedLabel.AutoSize = true;
            this.selectedLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.selectedLabel.Location = new System.Drawing.Point(290, 4);
            this.selectedLabel.Name = "selectedLabel";
            this.selectedLabel.Size = new System.Drawing.Size(81, 12);
            this.selectedLabel.TabIndex = 5;
            this.selectedLabel.Text = "現在のメニュー";
            // 
            // candidateLabel
            // 
            this.candidateLabel.AutoSize = true;
            this.candidateLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.candidateLabel.Location = new System.Drawing.Point(-2, 4);
            this.candidateLabel.Name = "candidateLabel";
            this.candidateLabel.Size = new System.Drawing.Size(101, 12);
            this.candidateLabel.TabIndex = 0;
            this.candidateLabel.Text = "選択できるメニュー";
            // 
            // colorLabel1
            // 
            this.colorLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.colorLabel1.AutoSize = true;
            this.colorLabel1.BackColor = System.Drawing.Color.White;
            this.colorLabel1.BackColorProperty = System.Drawing.SystemColors.Window;
            this.colorLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.FromProperty;
            this.colorLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.colorLabel1.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.colorLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.FromProperty;
            this.colorLabel1.Location = new System.Drawing.Point(10, 411);
            this.colorLabel1.Name = "colorLabel1";
            this.colorLabel1.Size = new System.Drawing.Size(362, 12);
            this.colorLabel1.TabIndex = 9;
            this.colorLabel1.Text = "※施術時間が0分、または記号が設定されていないメニューは表示されません";
            // 
            // downButton
            // 
            this.downButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.downButton.ForeImage = global::Cloud.SalonFactory.Main.Properties.Resources.TriangleD;
            this.downButton.Location = new System.Drawing.Point(545, 126);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(80, 32);
            this.downButton.TabIndex = 7;
            this.downButton.Click += new System.EventHandler(this.downButton_Click);
            // 
            // upButton
            // 
            this.upButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.upButton.ForeImage = global::Cloud.SalonFactory.Main.Properties.Resources.TriangleU;
            this.upButton.Location = new System.Drawing.Point(545, 88);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(80, 32);
            this.upButton.TabIndex = 6;
            this.upButton.Click += new System.EventHandler(this.upButton_Click);
            // 
            // verticalRadioButton
            // 
            this.verticalRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.verticalRadioButton.AutoSize = true;
            this.verticalRadioButton.Location = new System.Drawing.Point(304, 32);
            this.verticalRadioButton.Name = "verticalRadioButton";
            this.verticalRadioButton.Size = new System.Drawing.Size(14, 13);
            this.verticalRadioButton.TabIndex = 3;
            this.verticalRadioButton.TabStop = true;
            this.verticalRadioButton.UseVisualStyleBackColor = true;
            this.verticalRadioButton.CheckedChanged += new System.EventHandler(this.panelOrderRadio_CheckedChanged);
            // 
            // horizonRadioButton
            // 
            this.horizonRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.horizonRadioButton.AutoSize = true;
            this.horizonRadioButton.Location = new System.Drawing.Point(304, 14);
            this.horizonRadioButton.Name = "horizonRadioButton";
            this.horizonRadioButton.Size = new System.Drawing.Size(14, 13);
            this.horizonRadioButton.TabIndex = 1;
            this.horizonRadioButton.TabStop = true;
            this.horizonRadioButton.UseVisualStyleBackColor = true;
            this.horizonRadioButton.CheckedChanged += new System.EventHandler(this.panelOrderRadio_CheckedChanged);
            // 
            // reservePanelControl
            // 
            this.reservePanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.reservePanelControl.IsNormal = false;
            this.reservePanelControl.Location = new System.Drawing.Point(347, 12);
            this.reservePanelControl.Name = "reservePanelControl";
            this.reservePanelControl.Size = new System.Drawing.Size(178, 33);
            this.reservePanelControl.TabIndex = 56;
            this.reservePanelControl.TabStop = false;
            this.reservePanelControl.Text = "reservePanelControl1";
            // 
            // title2
            // 
            this.title2.Location = new System.Drawing.Point(12, 12);
            this.title2.Name = "title2";
            this.title2.Size = new System.Drawing.Size(154, 26);
            this.title2.TabIndex = 14;
            this.title2.TabStop = false;
            this.title2.Text = "予約パネルの設定";
            this.title2.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.ReserveIcon;
            // 
            // defaultButton
            // 
            this.defaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.defaultButton.ForeImage = null;
            this.defaultButton.Location = new System.Drawing.Point(545, 11);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(80, 32);
            this.defaultButton.TabIndex = 5;
            this.defaultButton.Text = "元に戻す";
            this.defaultButton.Click += new System.EventHandler(this.defaultButton_Click);
            // 
            // updateButton
            // 
            this.updateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updateButton.ForeImage = null;
            this.updateButton.Location = new System.Drawing.Point(540, 12);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(140, 32);
            this.updateButton.TabIndex = 3;
            this.updateButton.Text = "メニューの変更";
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // copyButton
            // 
            this.copyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.copyButton.ForeImage = null;
            this.copyButton.Location = new System.Drawing.Point(398, 12);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(140, 32);
            this.copyButton.TabIndex = 2;
            this.copyButton.Text = "コピーして登録";
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // newButton
            // 
            this.newButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.newButton.ForeImage = null;
            this.newButton.Location = new System.Drawing.Point(256, 12);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(140, 32);
            this.newButton.TabIndex = 1;
            this.newButton.Text = "新しいメニューの登録";
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // defaultMenu
            // 
            this.defaultMenu.ActiveControl = null;
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(692, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
            // 
            // ReserveMenuSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 577);
            this.Controls.Add(this.r2Tab1);
            this.Controls.Add(this.updateButton);
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.newButton);
            this.Controls.Add(this.defaultMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "ReserveMenuSearchForm";
            this.Text = "予約メニューの編集";
            this.Load += new System.EventHandler(this.ReserveMenuSearchForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.r2Tab1)).EndInit();
            this.r2Tab1.ResumeLayout(false);
            this.tabPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exportButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reserveMenuSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reserveMenuSpread_Sheet)).EndInit();
            this.tabPanel1.ResumeLayout(false);
            this.tabPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
            this.frame21.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clearButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectButton)).EndInit();
            this.panelMenuPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMenuSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMenuSpread_Sheet)).EndInit();
            this.selectedPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectedSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedSpread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allClearButtonSS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allSelectButtonSS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.downButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reservePanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region コントロール
        private Client.Controls.DefaultMenu defaultMenu;
        private Client.Controls.R2Tab r2Tab1;
        private Client.Controls.TabPanel tabPanel2;
        private Client.Controls.Title title1;
        private FarPoint.Win.Spread.FpSpread reserveMenuSpread;
        private FarPoint.Win.Spread.SheetView reserveMenuSpread_Sheet;
        private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel1;
        private Cloud.SalonFactory.Client.Controls.Title title2;
        private Client.Controls.Button defaultButton;
        private Client.Controls.Button newButton;
        private Client.Controls.Button copyButton;
        private Client.Controls.Button updateButton;
        private Controls.ImageRadioControl imageRadioControl1;
        private Client.Controls.Button downButton;
        private Client.Controls.Button upButton;
        private System.Windows.Forms.RadioButton verticalRadioButton;
        private System.Windows.Forms.RadioButton horizonRadioButton;
        private Controls.reservePanelControl reservePanelControl;
        private Client.Controls.ColorLabel colorLabel1;
        private System.Windows.Forms.Panel panel;
        private Client.Controls.ButtonV clearButton;
        private Client.Controls.ButtonV selectButton;
        private System.Windows.Forms.Panel panelMenuPanel;
        private FarPoint.Win.Spread.FpSpread panelMenuSpread;
        private FarPoint.Win.Spread.SheetView panelMenuSpread_Sheet;
        private System.Windows.Forms.Panel selectedPanel;
        private FarPoint.Win.Spread.FpSpread selectedSpread;
        private FarPoint.Win.Spread.SheetView selectedSpread_Sheet;
        private Client.Controls.ButtonSS allClearButtonSS;
        private Client.Controls.ButtonSS allSelectButtonSS;
        private System.Windows.Forms.Label selectedLabel;
        private System.Windows.Forms.Label candidateLabel;
        private Client.Controls.Frame2 frame21;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1; 
        #endregion

        private Client.Controls.OptionButton exportButton;
        private Client.Controls.MessageKindLabel messageKindLabel1;

        #region パネル順の比較クラス

        private class PanelComparer : IComparer<ReserveMenu>
        {
            public int Compare(ReserveMenu x, ReserveMenu y)
            {
                if (x.PanelOrderNumber > y.PanelOrderNumber)
                {
                    return 1;
                }
                else if (x.PanelOrderNumber < y.PanelOrderNumber)
                {
                    return -1;
                }
                return 0;
            }
        }
        #endregion

        #region 選択できるメニュー一覧のレイアウトクラス

        private class PanelMenuCellLayout : CellLayoutBase
        {
            protected override void InitializeLayoutList()
            {
                layoutList = new Cloud.SalonFactory.Common.Types.HashtableList();

                int rowIndex = 0;
                layoutList.Add(rowIndex++, new Layout(40, false));
                layoutList.Add(rowIndex++, new Layout(140, true));

                rowHeight = 20;
                rowPad = false;
            }
        }
        #endregion

        #region 現在のメニュー一覧のレイアウトクラス

        private class SelectedMenuCellLayout : CellLayoutBase
        {
            protected override void InitializeLayoutList()
            {
                base.InitializeLayoutList();

                layoutList = new Cloud.SalonFactory.Common.Types.HashtableList();

                int rowIndex = 0;
                layoutList.Add(rowIndex++, new Layout(15, false));
                layoutList.Add(rowIndex++, new Layout(40, false));
                layoutList.Add(rowIndex++, new Layout(100, true));

                rowHeight = 20;
                rowPad = false;
            }
        }
        #endregion

    }
}

#pragma warning restore
