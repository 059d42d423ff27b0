using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Analyzes
{
    partial class MenuMarketBasketForm 
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuMarketBasketForm));
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind1 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            Cloud.SalonFactory.Common.Types.MultiDate multiDate1 = new Cloud.SalonFactory.Common.Types.MultiDate();
            Cloud.SalonFactory.Common.Types.MultiDate multiDate2 = new Cloud.SalonFactory.Common.Types.MultiDate();
            Cloud.SalonFactory.Common.Types.DRangeKind dRangeKind2 = new Cloud.SalonFactory.Common.Types.DRangeKind();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.menuCombinationSpread = new Cloud.SalonFactory.Main.Common.FpSpread2();
            this.menuCombinationSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.searchButton = new Cloud.SalonFactory.Client.Controls.ButtonB();
            this.termDateEnablePanel = new Cloud.SalonFactory.Client.Controls.EnablePanel();
            this.dateYMDRangeControl2 = new Cloud.SalonFactory.Client.Controls.DateYMDRangeControl2();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.limitNumeric = new Cloud.SalonFactory.Client.Controls.Numeric();
            this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line10 = new Cloud.SalonFactory.Client.Controls.Line();
            this.panel3 = new System.Windows.Forms.Panel();
            this.menuTreeViewCheckControl3 = new Cloud.SalonFactory.Client.Controls.MenuTreeViewCheckControl();
            this.goodsAllCheckBox3 = new System.Windows.Forms.CheckBox();
            this.serviceAllCheckBox3 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.menuTreeViewCheckControl2 = new Cloud.SalonFactory.Client.Controls.MenuTreeViewCheckControl();
            this.goodsAllCheckBox2 = new System.Windows.Forms.CheckBox();
            this.serviceAllCheckBox2 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.menu3RadioButton = new System.Windows.Forms.RadioButton();
            this.menu2RadioButton = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuTreeViewCheckControl1 = new Cloud.SalonFactory.Client.Controls.MenuTreeViewCheckControl();
            this.goodsAllCheckBox1 = new System.Windows.Forms.CheckBox();
            this.serviceAllCheckBox1 = new System.Windows.Forms.CheckBox();
            this.label41 = new System.Windows.Forms.Label();
            this.menusClearButtonS = new Cloud.SalonFactory.Client.Controls.ButtonS();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuCombinationSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuCombinationSpread_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchButton)).BeginInit();
            this.termDateEnablePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menusClearButtonS)).BeginInit();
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
            this.frame1.Controls.Add(this.menusClearButtonS);
            this.frame1.Controls.Add(this.panel1);
            this.frame1.Controls.Add(this.panel);
            this.frame1.Controls.Add(this.panel2);
            this.frame1.Controls.Add(this.label8);
            this.frame1.Controls.Add(this.panel3);
            this.frame1.Controls.Add(this.line1);
            this.frame1.Controls.Add(this.line10);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.label9);
            this.frame1.Controls.Add(this.limitNumeric);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.label3);
            this.frame1.Controls.Add(this.menuCombinationSpread);
            this.frame1.Controls.Add(this.searchButton);
            this.frame1.Controls.Add(this.termDateEnablePanel);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Location = new System.Drawing.Point(9, 82);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(998, 608);
            this.frame1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(158, 233);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 249;
            this.label1.Text = "上位";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(57, 233);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 12);
            this.label3.TabIndex = 248;
            this.label3.Text = "表示件数";
            // 
            // menuCombinationSpread
            // 
            this.menuCombinationSpread.AccessibleDescription = "menuCombinationSpread, Sheet1, Row 0, Column 0, ";
            this.menuCombinationSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.menuCombinationSpread.BackColor = System.Drawing.Color.White;
            this.menuCombinationSpread.Location = new System.Drawing.Point(30, 269);
            this.menuCombinationSpread.Name = "menuCombinationSpread";
            this.menuCombinationSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.menuCombinationSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.menuCombinationSpread_Sheet1});
            this.menuCombinationSpread.Size = new System.Drawing.Size(934, 303);
            this.menuCombinationSpread.TabIndex = 247;
            // 
            // menuCombinationSpread_Sheet1
            // 
            this.menuCombinationSpread_Sheet1.Reset();
            this.menuCombinationSpread_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.menuCombinationSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.menuCombinationSpread_Sheet1.ColumnCount = 7;
            this.menuCombinationSpread_Sheet1.RowCount = 0;
            this.menuCombinationSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "表示順位";
            this.menuCombinationSpread_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "メニュー";
            this.menuCombinationSpread_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "メニュー名";
            this.menuCombinationSpread_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "同時購入者数";
            this.menuCombinationSpread_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "メニュー別購入者数";
            this.menuCombinationSpread_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "メニュー別購入者数に対する割合";
            this.menuCombinationSpread_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "期間中の売上数に対する割合";
            this.menuCombinationSpread_Sheet1.ColumnHeader.Rows.Get(0).Height = 40F;
            this.menuCombinationSpread_Sheet1.Columns.Get(1).Label = "メニュー";
            this.menuCombinationSpread_Sheet1.Columns.Get(1).Width = 80F;
            this.menuCombinationSpread_Sheet1.Columns.Get(2).Label = "メニュー名";
            this.menuCombinationSpread_Sheet1.Columns.Get(2).Width = 200F;
            this.menuCombinationSpread_Sheet1.Columns.Get(3).Label = "同時購入者数";
            this.menuCombinationSpread_Sheet1.Columns.Get(3).Width = 80F;
            this.menuCombinationSpread_Sheet1.Columns.Get(4).Label = "メニュー別購入者数";
            this.menuCombinationSpread_Sheet1.Columns.Get(4).Width = 80F;
            this.menuCombinationSpread_Sheet1.Columns.Get(5).Label = "メニュー別購入者数に対する割合";
            this.menuCombinationSpread_Sheet1.Columns.Get(5).Width = 110F;
            this.menuCombinationSpread_Sheet1.Columns.Get(6).Label = "期間中の売上数に対する割合";
            this.menuCombinationSpread_Sheet1.Columns.Get(6).Width = 110F;
            this.menuCombinationSpread_Sheet1.RowHeader.Columns.Default.Resizable = true;
            this.menuCombinationSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.menuCombinationSpread.SetActiveViewport(0, 1, 0);
            // 
            // searchButton
            // 
            this.searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.searchButton.Location = new System.Drawing.Point(764, 184);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(200, 67);
            this.searchButton.TabIndex = 36;
            this.searchButton.Text = "集計";
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // termDateEnablePanel
            // 
            this.termDateEnablePanel.Checked = true;
            this.termDateEnablePanel.Controls.Add(this.dateYMDRangeControl2);
            this.termDateEnablePanel.Location = new System.Drawing.Point(42, 189);
            this.termDateEnablePanel.Name = "termDateEnablePanel";
            this.termDateEnablePanel.Size = new System.Drawing.Size(700, 25);
            this.termDateEnablePanel.TabIndex = 35;
            this.termDateEnablePanel.TabStop = false;
            this.termDateEnablePanel.Text = "集計対象期間";
            this.termDateEnablePanel.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // dateYMDRangeControl2
            // 
            dRangeKind1.Kind = "D";
            this.dateYMDRangeControl2.DefaultDRangeKind = dRangeKind1;
            this.dateYMDRangeControl2.Location = new System.Drawing.Point(119, 2);
            this.dateYMDRangeControl2.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.YMD;
            multiDate1.Day = 0;
            multiDate1.Month = 0;
            multiDate1.Year = 0;
            this.dateYMDRangeControl2.MultiDate1 = multiDate1;
            multiDate2.Day = 0;
            multiDate2.Month = 0;
            multiDate2.Year = 0;
            this.dateYMDRangeControl2.MultiDate2 = multiDate2;
            this.dateYMDRangeControl2.Name = "dateYMDRangeControl2";
            dRangeKind2.Kind = "D";
            this.dateYMDRangeControl2.SelectedDRangeKind = dRangeKind2;
            this.dateYMDRangeControl2.Size = new System.Drawing.Size(574, 22);
            this.dateYMDRangeControl2.TabIndex = 1;
            // 
            // title1
            // 
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.SlipIcon;
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(236, 27);
            this.title1.TabIndex = 34;
            this.title1.TabStop = false;
            this.title1.Text = "メニュー組合せランキング";
            // 
            // defaultMenu
            // 
            this.defaultMenu.ActiveControl = null;
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(1014, 80);
            this.defaultMenu.TabIndex = 2;
            this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(57, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 252;
            this.label2.Text = "組合せパターン";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(294, 233);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 12);
            this.label9.TabIndex = 251;
            this.label9.Text = "件まで表示";
            // 
            // limitNumeric
            // 
            this.limitNumeric.AllowEmpty = true;
            this.limitNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.limitNumeric.Location = new System.Drawing.Point(193, 228);
            this.limitNumeric.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.limitNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.limitNumeric.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.limitNumeric.Name = "limitNumeric";
            this.limitNumeric.Size = new System.Drawing.Size(95, 20);
            this.limitNumeric.TabIndex = 250;
            this.limitNumeric.Text = "numeric2";
            this.limitNumeric.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // line1
            // 
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line1.Location = new System.Drawing.Point(40, 182);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(710, 1);
            this.line1.TabIndex = 270;
            this.line1.Text = "line1";
            // 
            // line10
            // 
            this.line10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line10.Location = new System.Drawing.Point(40, 219);
            this.line10.Name = "line10";
            this.line10.Size = new System.Drawing.Size(710, 1);
            this.line10.TabIndex = 269;
            this.line10.Text = "line10";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.menuTreeViewCheckControl3);
            this.panel3.Controls.Add(this.goodsAllCheckBox3);
            this.panel3.Controls.Add(this.serviceAllCheckBox3);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Location = new System.Drawing.Point(668, 76);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(263, 100);
            this.panel3.TabIndex = 271;
            // 
            // menuTreeViewCheckControl3
            // 
            this.menuTreeViewCheckControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.menuTreeViewCheckControl3.CheckBoxes = true;
            this.menuTreeViewCheckControl3.CouplingAllCheckBox = null;
            this.menuTreeViewCheckControl3.CouplingGoodsAllCheckBox = this.goodsAllCheckBox3;
            this.menuTreeViewCheckControl3.CouplingServiceAllCheckBox = this.serviceAllCheckBox3;
            this.menuTreeViewCheckControl3.Location = new System.Drawing.Point(25, 20);
            this.menuTreeViewCheckControl3.Name = "menuTreeViewCheckControl3";
            this.menuTreeViewCheckControl3.Size = new System.Drawing.Size(233, 74);
            this.menuTreeViewCheckControl3.TabIndex = 272;
            // 
            // goodsAllCheckBox3
            // 
            this.goodsAllCheckBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.goodsAllCheckBox3.AutoSize = true;
            this.goodsAllCheckBox3.Location = new System.Drawing.Point(188, 4);
            this.goodsAllCheckBox3.Name = "goodsAllCheckBox3";
            this.goodsAllCheckBox3.Size = new System.Drawing.Size(77, 16);
            this.goodsAllCheckBox3.TabIndex = 271;
            this.goodsAllCheckBox3.Text = "商品すべて";
            this.goodsAllCheckBox3.UseVisualStyleBackColor = true;
            // 
            // serviceAllCheckBox3
            // 
            this.serviceAllCheckBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.serviceAllCheckBox3.AutoSize = true;
            this.serviceAllCheckBox3.Location = new System.Drawing.Point(108, 4);
            this.serviceAllCheckBox3.Name = "serviceAllCheckBox3";
            this.serviceAllCheckBox3.Size = new System.Drawing.Size(77, 16);
            this.serviceAllCheckBox3.TabIndex = 270;
            this.serviceAllCheckBox3.Text = "技術すべて";
            this.serviceAllCheckBox3.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(23, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 12);
            this.label7.TabIndex = 269;
            this.label7.Text = "メニュー３範囲";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(-4, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 19);
            this.label6.TabIndex = 273;
            this.label6.Text = "×";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(57, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 12);
            this.label8.TabIndex = 273;
            this.label8.Text = "ランキングタイプ";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.menuTreeViewCheckControl2);
            this.panel2.Controls.Add(this.goodsAllCheckBox2);
            this.panel2.Controls.Add(this.serviceAllCheckBox2);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(406, 76);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(263, 100);
            this.panel2.TabIndex = 274;
            // 
            // menuTreeViewCheckControl2
            // 
            this.menuTreeViewCheckControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.menuTreeViewCheckControl2.CheckBoxes = true;
            this.menuTreeViewCheckControl2.CouplingAllCheckBox = null;
            this.menuTreeViewCheckControl2.CouplingGoodsAllCheckBox = this.goodsAllCheckBox2;
            this.menuTreeViewCheckControl2.CouplingServiceAllCheckBox = this.serviceAllCheckBox2;
            this.menuTreeViewCheckControl2.Location = new System.Drawing.Point(25, 20);
            this.menuTreeViewCheckControl2.Name = "menuTreeViewCheckControl2";
            this.menuTreeViewCheckControl2.Size = new System.Drawing.Size(233, 74);
            this.menuTreeViewCheckControl2.TabIndex = 272;
            // 
            // goodsAllCheckBox2
            // 
            this.goodsAllCheckBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.goodsAllCheckBox2.AutoSize = true;
            this.goodsAllCheckBox2.Location = new System.Drawing.Point(188, 4);
            this.goodsAllCheckBox2.Name = "goodsAllCheckBox2";
            this.goodsAllCheckBox2.Size = new System.Drawing.Size(77, 16);
            this.goodsAllCheckBox2.TabIndex = 271;
            this.goodsAllCheckBox2.Text = "商品すべて";
            this.goodsAllCheckBox2.UseVisualStyleBackColor = true;
            // 
            // serviceAllCheckBox2
            // 
            this.serviceAllCheckBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.serviceAllCheckBox2.AutoSize = true;
            this.serviceAllCheckBox2.Location = new System.Drawing.Point(108, 4);
            this.serviceAllCheckBox2.Name = "serviceAllCheckBox2";
            this.serviceAllCheckBox2.Size = new System.Drawing.Size(77, 16);
            this.serviceAllCheckBox2.TabIndex = 270;
            this.serviceAllCheckBox2.Text = "技術すべて";
            this.serviceAllCheckBox2.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(23, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 12);
            this.label4.TabIndex = 269;
            this.label4.Text = "メニュー２範囲";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(-4, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 19);
            this.label5.TabIndex = 273;
            this.label5.Text = "×";
            // 
            // panel
            // 
            this.panel.Controls.Add(this.menu3RadioButton);
            this.panel.Controls.Add(this.menu2RadioButton);
            this.panel.Location = new System.Drawing.Point(161, 53);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(366, 20);
            this.panel.TabIndex = 275;
            // 
            // menu3RadioButton
            // 
            this.menu3RadioButton.AutoSize = true;
            this.menu3RadioButton.Location = new System.Drawing.Point(180, 2);
            this.menu3RadioButton.Name = "menu3RadioButton";
            this.menu3RadioButton.Size = new System.Drawing.Size(174, 16);
            this.menu3RadioButton.TabIndex = 274;
            this.menu3RadioButton.TabStop = true;
            this.menu3RadioButton.Text = "３つのメニューの組合せランキング";
            this.menu3RadioButton.UseVisualStyleBackColor = true;
            // 
            // menu2RadioButton
            // 
            this.menu2RadioButton.AutoSize = true;
            this.menu2RadioButton.Location = new System.Drawing.Point(0, 2);
            this.menu2RadioButton.Name = "menu2RadioButton";
            this.menu2RadioButton.Size = new System.Drawing.Size(174, 16);
            this.menu2RadioButton.TabIndex = 273;
            this.menu2RadioButton.TabStop = true;
            this.menu2RadioButton.Text = "２つのメニューの組合せランキング";
            this.menu2RadioButton.UseVisualStyleBackColor = true;
            this.menu2RadioButton.CheckedChanged += new System.EventHandler(this.menu2RadioButton_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.menuTreeViewCheckControl1);
            this.panel1.Controls.Add(this.goodsAllCheckBox1);
            this.panel1.Controls.Add(this.serviceAllCheckBox1);
            this.panel1.Controls.Add(this.label41);
            this.panel1.Location = new System.Drawing.Point(162, 76);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(245, 100);
            this.panel1.TabIndex = 276;
            // 
            // menuTreeViewCheckControl1
            // 
            this.menuTreeViewCheckControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.menuTreeViewCheckControl1.CheckBoxes = true;
            this.menuTreeViewCheckControl1.CouplingAllCheckBox = null;
            this.menuTreeViewCheckControl1.CouplingGoodsAllCheckBox = this.goodsAllCheckBox1;
            this.menuTreeViewCheckControl1.CouplingServiceAllCheckBox = this.serviceAllCheckBox1;
            this.menuTreeViewCheckControl1.Location = new System.Drawing.Point(0, 20);
            this.menuTreeViewCheckControl1.Name = "menuTreeViewCheckControl1";
            this.menuTreeViewCheckControl1.Size = new System.Drawing.Size(240, 74);
            this.menuTreeViewCheckControl1.TabIndex = 260;
            // 
            // goodsAllCheckBox1
            // 
            this.goodsAllCheckBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.goodsAllCheckBox1.AutoSize = true;
            this.goodsAllCheckBox1.Location = new System.Drawing.Point(163, 4);
            this.goodsAllCheckBox1.Name = "goodsAllCheckBox1";
            this.goodsAllCheckBox1.Size = new System.Drawing.Size(77, 16);
            this.goodsAllCheckBox1.TabIndex = 259;
            this.goodsAllCheckBox1.Text = "商品すべて";
            this.goodsAllCheckBox1.UseVisualStyleBackColor = true;
            // 
            // serviceAllCheckBox1
            // 
            this.serviceAllCheckBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.serviceAllCheckBox1.AutoSize = true;
            this.serviceAllCheckBox1.Location = new System.Drawing.Point(83, 4);
            this.serviceAllCheckBox1.Name = "serviceAllCheckBox1";
            this.serviceAllCheckBox1.Size = new System.Drawing.Size(77, 16);
            this.serviceAllCheckBox1.TabIndex = 258;
            this.serviceAllCheckBox1.Text = "技術すべて";
            this.serviceAllCheckBox1.UseVisualStyleBackColor = true;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label41.Location = new System.Drawing.Point(-2, 5);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(79, 12);
            this.label41.TabIndex = 257;
            this.label41.Text = "メニュー１範囲";
            // 
            // menusClearButtonS
            // 
            this.menusClearButtonS.Location = new System.Drawing.Point(78, 103);
            this.menusClearButtonS.Name = "menusClearButtonS";
            this.menusClearButtonS.Size = new System.Drawing.Size(60, 22);
            this.menusClearButtonS.TabIndex = 277;
            this.menusClearButtonS.Text = "クリア";
            this.menusClearButtonS.Click += new System.EventHandler(this.menusClearButtonS_Click);
            // 
            // MenuMarketBasketForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 694);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.defaultMenu);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "MenuMarketBasketForm";
            this.Text = "メニュー組合せランキング";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuCombinationSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuCombinationSpread_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchButton)).EndInit();
            this.termDateEnablePanel.ResumeLayout(false);
            this.termDateEnablePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menusClearButtonS)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DefaultMenu defaultMenu;
        private Frame frame1;
        private OptionTitle title1;
        private DateYMDRangeControl2 dateYMDRangeControl2;
        private EnablePanel termDateEnablePanel;
        private ButtonB searchButton;
        private Common.FpSpread2 menuCombinationSpread;
        private FarPoint.Win.Spread.SheetView menuCombinationSpread_Sheet1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private Numeric limitNumeric;
        private Line line1;
        private Line line10;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label6;
        private MenuTreeViewCheckControl menuTreeViewCheckControl3;
        private System.Windows.Forms.CheckBox goodsAllCheckBox3;
        private System.Windows.Forms.CheckBox serviceAllCheckBox3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel2;
        private MenuTreeViewCheckControl menuTreeViewCheckControl2;
        private System.Windows.Forms.CheckBox goodsAllCheckBox2;
        private System.Windows.Forms.CheckBox serviceAllCheckBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.RadioButton menu3RadioButton;
        private System.Windows.Forms.RadioButton menu2RadioButton;
        private System.Windows.Forms.Panel panel1;
        private MenuTreeViewCheckControl menuTreeViewCheckControl1;
        private System.Windows.Forms.CheckBox goodsAllCheckBox1;
        private System.Windows.Forms.CheckBox serviceAllCheckBox1;
        private System.Windows.Forms.Label label41;
        private ButtonS menusClearButtonS;

    }
}
