namespace Cloud.SalonFactory.Main.Slips {
    partial class SlipMenuForm {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlipMenuForm));
            FarPoint.Win.EmptyBorder emptyBorder1 = new FarPoint.Win.EmptyBorder();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType1 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.EmptyBorder emptyBorder2 = new FarPoint.Win.EmptyBorder();
            FarPoint.Win.EmptyBorder emptyBorder3 = new FarPoint.Win.EmptyBorder();
            FarPoint.Win.Spread.CellType.CurrencyCellType currencyCellType1 = new FarPoint.Win.Spread.CellType.CurrencyCellType();
            FarPoint.Win.Spread.CellType.CurrencyCellType currencyCellType2 = new FarPoint.Win.Spread.CellType.CurrencyCellType();
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType1 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.CurrencyCellType currencyCellType3 = new FarPoint.Win.Spread.CellType.CurrencyCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.r2Tab1 = new Cloud.SalonFactory.Main.Slips.Controls.SlipMenuTabControl();
            this.tabPanel2 = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.chargeClearButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.title1 = new Cloud.SalonFactory.Client.Controls.Title();
            this.chargeSpread = new FarPoint.Win.Spread.FpSpread();
            this.chargeSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.tabPanel1 = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.menuClearButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.reverseButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.addMenuButton = new Cloud.SalonFactory.Client.Controls.ButtonV();
            this.allExpandButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.titleLabel = new Cloud.SalonFactory.Client.Controls.Title();
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuListSpread = new FarPoint.Win.Spread.FpSpread();
            this.menuListSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.selectedMenuSpread = new FarPoint.Win.Spread.FpSpread();
            this.selectedMenuSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.frame21 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.discountButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.totalPriceLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
            this.discountTotalLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
            this.totalDiscountTitleLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.r2Tab1)).BeginInit();
            this.r2Tab1.SuspendLayout();
            this.tabPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chargeClearButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chargeSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chargeSpread_Sheet)).BeginInit();
            this.tabPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuClearButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reverseButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addMenuButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allExpandButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuListSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuListSpread_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedMenuSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedMenuSpread_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
            this.frame21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.discountButton)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMenu1
            // 
            this.defaultMenu1.ActiveControl = null;
            this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new System.Drawing.Size(974, 80);
            this.defaultMenu1.TabIndex = 0;
            this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // r2Tab1
            // 
            this.r2Tab1.ActiveIndex = 0;
            this.r2Tab1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.r2Tab1.Controls.Add(this.tabPanel2);
            this.r2Tab1.Controls.Add(this.tabPanel1);
            this.r2Tab1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.r2Tab1.Location = new System.Drawing.Point(12, 74);
            this.r2Tab1.Name = "r2Tab1";
            this.r2Tab1.Size = new System.Drawing.Size(950, 601);
            this.r2Tab1.Tab1Text = "";
            this.r2Tab1.Tab2Text = "担当入力";
            this.r2Tab1.TabIndex = 51;
            this.r2Tab1.TabStop = false;
            // 
            // tabPanel2
            // 
            this.tabPanel2.Controls.Add(this.chargeClearButton);
            this.tabPanel2.Controls.Add(this.title1);
            this.tabPanel2.Controls.Add(this.chargeSpread);
            this.tabPanel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabPanel2.Location = new System.Drawing.Point(15, 35);
            this.tabPanel2.Name = "tabPanel2";
            this.tabPanel2.Size = new System.Drawing.Size(920, 550);
            this.tabPanel2.TabIndex = 1;
            this.tabPanel2.TabWidth = 0;
            // 
            // chargeClearButton
            // 
            this.chargeClearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chargeClearButton.ForeImage = null;
            this.chargeClearButton.Location = new System.Drawing.Point(822, 22);
            this.chargeClearButton.Name = "chargeClearButton";
            this.chargeClearButton.Size = new System.Drawing.Size(78, 32);
            this.chargeClearButton.TabIndex = 1;
            this.chargeClearButton.Text = "クリア";
            this.chargeClearButton.Click += new System.EventHandler(this.chargeClearButton_Click);
            // 
            // title1
            // 
            this.title1.Location = new System.Drawing.Point(18, 12);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(100, 27);
            this.title1.TabIndex = 253;
            this.title1.TabStop = false;
            this.title1.Text = "担当入力";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.SlipIcon;
            // 
            // chargeSpread
            // 
            this.chargeSpread.AccessibleDescription = "chargeSpread, Sheet1, Row 0, Column 0, ";
            this.chargeSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chargeSpread.BackColor = System.Drawing.Color.White;
            this.chargeSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chargeSpread.Location = new System.Drawing.Point(18, 78);
            this.chargeSpread.Name = "chargeSpread";
            this.chargeSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chargeSpread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Columns;
            this.chargeSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.chargeSpread_Sheet});
            this.chargeSpread.Size = new System.Drawing.Size(880, 439);
            this.chargeSpread.TabIndex = 0;
            // 
            // chargeSpread_Sheet
            // 
            this.chargeSpread_Sheet.Reset();
            this.chargeSpread_Sheet.SheetName = "Sheet1";
            this.chargeSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.chargeSpread_Sheet.ColumnCount = 0;
            this.chargeSpread_Sheet.RowCount = 0;
            this.chargeSpread_Sheet.RowHeader.Columns.Default.Resizable = true;
            this.chargeSpread_Sheet.RowHeader.Columns.Get(0).Width = 83F;
            this.chargeSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.chargeSpread.SetActiveViewport(0, 1, 1);
            // 
            // tabPanel1
            // 
            this.tabPanel1.Controls.Add(this.menuClearButton);
            this.tabPanel1.Controls.Add(this.reverseButton);
            this.tabPanel1.Controls.Add(this.addMenuButton);
            this.tabPanel1.Controls.Add(this.allExpandButton);
            this.tabPanel1.Controls.Add(this.titleLabel);
            this.tabPanel1.Controls.Add(this.panel1);
            this.tabPanel1.Controls.Add(this.selectedMenuSpread);
            this.tabPanel1.Controls.Add(this.frame21);
            this.tabPanel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabPanel1.Location = new System.Drawing.Point(15, 35);
            this.tabPanel1.Name = "tabPanel1";
            this.tabPanel1.Size = new System.Drawing.Size(920, 550);
            this.tabPanel1.TabIndex = 0;
            this.tabPanel1.TabWidth = 0;
            // 
            // menuClearButton
            // 
            this.menuClearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.menuClearButton.ForeImage = null;
            this.menuClearButton.Location = new System.Drawing.Point(822, 22);
            this.menuClearButton.Name = "menuClearButton";
            this.menuClearButton.Size = new System.Drawing.Size(80, 32);
            this.menuClearButton.TabIndex = 5;
            this.menuClearButton.Text = "クリア";
            this.menuClearButton.Click += new System.EventHandler(this.menuClearButton_Click);
            // 
            // reverseButton
            // 
            this.reverseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.reverseButton.ForeImage = null;
            this.reverseButton.Location = new System.Drawing.Point(738, 22);
            this.reverseButton.Name = "reverseButton";
            this.reverseButton.Size = new System.Drawing.Size(80, 32);
            this.reverseButton.TabIndex = 4;
            this.reverseButton.Text = "元に戻す";
            this.reverseButton.Click += new System.EventHandler(this.reserveButton_Click);
            // 
            // addMenuButton
            // 
            this.addMenuButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.addMenuButton.ForeImage = global::Cloud.SalonFactory.Main.Properties.Resources.TriangleR;
            this.addMenuButton.Location = new System.Drawing.Point(224, 72);
            this.addMenuButton.Name = "addMenuButton";
            this.addMenuButton.Size = new System.Drawing.Size(35, 391);
            this.addMenuButton.TabIndex = 2;
            this.addMenuButton.Click += new System.EventHandler(this.addMenuButton_Click);
            // 
            // allExpandButton
            // 
            this.allExpandButton.Location = new System.Drawing.Point(146, 52);
            this.allExpandButton.Name = "allExpandButton";
            this.allExpandButton.Size = new System.Drawing.Size(76, 20);
            this.allExpandButton.TabIndex = 1;
            this.allExpandButton.Text = "すべて開く";
            this.allExpandButton.Click += new System.EventHandler(this.allExpandButton_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.Location = new System.Drawing.Point(18, 12);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(119, 27);
            this.titleLabel.TabIndex = 258;
            this.titleLabel.TabStop = false;
            this.titleLabel.Text = "titleLabel";
            this.titleLabel.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.SlipIcon;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.menuListSpread);
            this.panel1.Location = new System.Drawing.Point(18, 76);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(204, 449);
            this.panel1.TabIndex = 0;
            // 
            // menuListSpread
            // 
            this.menuListSpread.AccessibleDescription = "menuListSpread, Sheet1, Row 0, Column 0, ";
            this.menuListSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.menuListSpread.BackColor = System.Drawing.Color.White;
            this.menuListSpread.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("menuListSpread.BackgroundImage")));
            this.menuListSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.menuListSpread.Location = new System.Drawing.Point(3, 3);
            this.menuListSpread.Name = "menuListSpread";
            this.menuListSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.menuListSpread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Columns;
            this.menuListSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.menuListSpread_Sheet1});
            this.menuListSpread.Size = new System.Drawing.Size(197, 439);
            this.menuListSpread.TabIndex = 0;
            this.menuListSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.menuListSpread_CellDoubleClick);
            // 
            // menuListSpread_Sheet1
            // 
            this.menuListSpread_Sheet1.Reset();
            this.menuListSpread_Sheet1.SheetName = "Sheet1";
            this.menuListSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.menuListSpread_Sheet1.ColumnCount = 3;
            this.menuListSpread_Sheet1.RowCount = 0;
            this.menuListSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "画像";
            this.menuListSpread_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "メニュー";
            this.menuListSpread_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "ダミー";
            this.menuListSpread_Sheet1.Columns.Get(0).Border = emptyBorder1;
            imageCellType1.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType1.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType1.TransparencyTolerance = 0;
            this.menuListSpread_Sheet1.Columns.Get(0).CellType = imageCellType1;
            this.menuListSpread_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.menuListSpread_Sheet1.Columns.Get(0).Label = "画像";
            this.menuListSpread_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.menuListSpread_Sheet1.Columns.Get(0).Width = 28F;
            this.menuListSpread_Sheet1.Columns.Get(1).Border = emptyBorder2;
            this.menuListSpread_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.menuListSpread_Sheet1.Columns.Get(1).Label = "メニュー";
            this.menuListSpread_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.menuListSpread_Sheet1.Columns.Get(1).Width = 148F;
            this.menuListSpread_Sheet1.Columns.Get(2).Border = emptyBorder3;
            this.menuListSpread_Sheet1.Columns.Get(2).Label = "ダミー";
            this.menuListSpread_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.menuListSpread_Sheet1.RowHeader.Columns.Default.Resizable = true;
            this.menuListSpread_Sheet1.RowHeader.Columns.Get(0).Width = 0F;
            this.menuListSpread_Sheet1.RowHeader.Visible = false;
            this.menuListSpread_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.menuListSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.menuListSpread.SetActiveViewport(0, 1, 0);
            // 
            // selectedMenuSpread
            // 
            this.selectedMenuSpread.AccessibleDescription = "selectedMenuSpread, Sheet1, Row 0, Column 0, ";
            this.selectedMenuSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.selectedMenuSpread.BackColor = System.Drawing.Color.White;
            this.selectedMenuSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.selectedMenuSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.selectedMenuSpread.Location = new System.Drawing.Point(263, 76);
            this.selectedMenuSpread.Name = "selectedMenuSpread";
            this.selectedMenuSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.selectedMenuSpread.SelectionBlockOptions = ((FarPoint.Win.Spread.SelectionBlockOptions)(((FarPoint.Win.Spread.SelectionBlockOptions.Cells | FarPoint.Win.Spread.SelectionBlockOptions.Rows)
                        | FarPoint.Win.Spread.SelectionBlockOptions.Sheet)));
            this.selectedMenuSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.selectedMenuSpread_Sheet1});
            this.selectedMenuSpread.Size = new System.Drawing.Size(637, 385);
            this.selectedMenuSpread.TabIndex = 3;
            this.selectedMenuSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.selectedMenuSpread.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.selectedMenuSpread_EditChange);
            this.selectedMenuSpread.Resize += new System.EventHandler(this.selectedMenuSpread_Resize);
            // 
            // selectedMenuSpread_Sheet1
            // 
            this.selectedMenuSpread_Sheet1.Reset();
            this.selectedMenuSpread_Sheet1.SheetName = "Sheet1";
            this.selectedMenuSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.selectedMenuSpread_Sheet1.ColumnCount = 13;
            this.selectedMenuSpread_Sheet1.RowCount = 0;
            this.selectedMenuSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "技術";
            this.selectedMenuSpread_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "単価（税込）";
            this.selectedMenuSpread_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "値引";
            this.selectedMenuSpread_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "値引ボタン";
            this.selectedMenuSpread_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "個数";
            this.selectedMenuSpread_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "金額";
            this.selectedMenuSpread_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "金額";
            this.selectedMenuSpread_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "ポイント";
            this.selectedMenuSpread_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "税区分";
            this.selectedMenuSpread_Sheet1.ColumnHeader.Cells.Get(0, 10).Value = "メモ";
            this.selectedMenuSpread_Sheet1.ColumnHeader.Cells.Get(0, 11).Value = "×ボタン";
            this.selectedMenuSpread_Sheet1.ColumnHeader.Cells.Get(0, 12).Value = "ダミー";
            this.selectedMenuSpread_Sheet1.Columns.Get(0).Label = "技術";
            this.selectedMenuSpread_Sheet1.Columns.Get(0).Locked = false;
            this.selectedMenuSpread_Sheet1.Columns.Get(0).Width = 133F;
            currencyCellType1.ReadOnly = true;
            currencyCellType1.Separator = ",";
            currencyCellType1.ShowSeparator = true;
            this.selectedMenuSpread_Sheet1.Columns.Get(1).CellType = currencyCellType1;
            this.selectedMenuSpread_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.selectedMenuSpread_Sheet1.Columns.Get(1).Label = "単価（税込）";
            this.selectedMenuSpread_Sheet1.Columns.Get(1).Locked = false;
            this.selectedMenuSpread_Sheet1.Columns.Get(1).Width = 68F;
            currencyCellType2.ReadOnly = true;
            currencyCellType2.Separator = ",";
            currencyCellType2.ShowSeparator = true;
            this.selectedMenuSpread_Sheet1.Columns.Get(2).CellType = currencyCellType2;
            this.selectedMenuSpread_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.selectedMenuSpread_Sheet1.Columns.Get(2).Label = "値引";
            this.selectedMenuSpread_Sheet1.Columns.Get(2).Locked = false;
            this.selectedMenuSpread_Sheet1.Columns.Get(2).Width = 58F;
            this.selectedMenuSpread_Sheet1.Columns.Get(3).CellType = buttonCellType1;
            this.selectedMenuSpread_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.selectedMenuSpread_Sheet1.Columns.Get(3).Label = "値引ボタン";
            this.selectedMenuSpread_Sheet1.Columns.Get(3).Locked = false;
            this.selectedMenuSpread_Sheet1.Columns.Get(3).Width = 40F;
            this.selectedMenuSpread_Sheet1.Columns.Get(4).Label = "個数";
            this.selectedMenuSpread_Sheet1.Columns.Get(4).Width = 25F;
            this.selectedMenuSpread_Sheet1.Columns.Get(5).CellType = numberCellType1;
            this.selectedMenuSpread_Sheet1.Columns.Get(6).Label = "金額";
            this.selectedMenuSpread_Sheet1.Columns.Get(6).Width = 35F;
            currencyCellType3.ReadOnly = true;
            currencyCellType3.Separator = ",";
            currencyCellType3.ShowSeparator = true;
            this.selectedMenuSpread_Sheet1.Columns.Get(7).CellType = currencyCellType3;
            this.selectedMenuSpread_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.selectedMenuSpread_Sheet1.Columns.Get(7).Label = "金額";
            this.selectedMenuSpread_Sheet1.Columns.Get(7).Locked = false;
            this.selectedMenuSpread_Sheet1.Columns.Get(7).Width = 68F;
            numberCellType2.SpinButton = true;
            this.selectedMenuSpread_Sheet1.Columns.Get(8).CellType = numberCellType2;
            this.selectedMenuSpread_Sheet1.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.selectedMenuSpread_Sheet1.Columns.Get(8).Label = "ポイント";
            this.selectedMenuSpread_Sheet1.Columns.Get(8).Locked = false;
            this.selectedMenuSpread_Sheet1.Columns.Get(9).CellType = textCellType1;
            this.selectedMenuSpread_Sheet1.Columns.Get(9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.selectedMenuSpread_Sheet1.Columns.Get(9).Label = "税区分";
            this.selectedMenuSpread_Sheet1.Columns.Get(9).Locked = false;
            this.selectedMenuSpread_Sheet1.Columns.Get(9).Width = 50F;
            this.selectedMenuSpread_Sheet1.Columns.Get(10).CellType = textCellType2;
            this.selectedMenuSpread_Sheet1.Columns.Get(10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.selectedMenuSpread_Sheet1.Columns.Get(10).Label = "メモ";
            this.selectedMenuSpread_Sheet1.Columns.Get(10).Locked = false;
            this.selectedMenuSpread_Sheet1.Columns.Get(10).Width = 134F;
            this.selectedMenuSpread_Sheet1.Columns.Get(11).Label = "×ボタン";
            this.selectedMenuSpread_Sheet1.Columns.Get(11).Locked = false;
            this.selectedMenuSpread_Sheet1.Columns.Get(11).Width = 28F;
            this.selectedMenuSpread_Sheet1.Columns.Get(12).Label = "ダミー";
            this.selectedMenuSpread_Sheet1.Columns.Get(12).Locked = false;
            this.selectedMenuSpread_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
            this.selectedMenuSpread_Sheet1.RowHeader.Columns.Default.Resizable = true;
            this.selectedMenuSpread_Sheet1.RowHeader.Columns.Get(0).Width = 0F;
            this.selectedMenuSpread_Sheet1.RowHeader.Visible = false;
            this.selectedMenuSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.selectedMenuSpread.SetActiveViewport(0, 1, 0);
            // 
            // frame21
            // 
            this.frame21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame21.BackColor = System.Drawing.Color.White;
            this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
            this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame21.Controls.Add(this.discountButton);
            this.frame21.Controls.Add(this.totalPriceLabel);
            this.frame21.Controls.Add(this.discountTotalLabel);
            this.frame21.Controls.Add(this.totalDiscountTitleLabel);
            this.frame21.Controls.Add(this.label2);
            this.frame21.Location = new System.Drawing.Point(261, 467);
            this.frame21.Name = "frame21";
            this.frame21.Size = new System.Drawing.Size(643, 60);
            this.frame21.TabIndex = 6;
            // 
            // discountButton
            // 
            this.discountButton.Location = new System.Drawing.Point(122, 19);
            this.discountButton.Name = "discountButton";
            this.discountButton.Size = new System.Drawing.Size(40, 20);
            this.discountButton.TabIndex = 2;
            this.discountButton.Text = "値引";
            this.discountButton.Click += new System.EventHandler(this.discountButton_Click);
            // 
            // totalPriceLabel
            // 
            this.totalPriceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.totalPriceLabel.BackColor = System.Drawing.Color.Transparent;
            this.totalPriceLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.totalPriceLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Transparent;
            this.totalPriceLabel.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.totalPriceLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.totalPriceLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.totalPriceLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Normal;
            this.totalPriceLabel.Location = new System.Drawing.Point(467, 19);
            this.totalPriceLabel.Max = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.totalPriceLabel.Name = "totalPriceLabel";
            this.totalPriceLabel.Size = new System.Drawing.Size(157, 19);
            this.totalPriceLabel.TabIndex = 4;
            this.totalPriceLabel.Text = "\\0";
            this.totalPriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.totalPriceLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
            this.totalPriceLabel.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // discountTotalLabel
            // 
            this.discountTotalLabel.AutoSize = true;
            this.discountTotalLabel.BackColor = System.Drawing.Color.Transparent;
            this.discountTotalLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.discountTotalLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Transparent;
            this.discountTotalLabel.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.discountTotalLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.discountTotalLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.discountTotalLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Normal;
            this.discountTotalLabel.Location = new System.Drawing.Point(97, 22);
            this.discountTotalLabel.Max = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.discountTotalLabel.Name = "discountTotalLabel";
            this.discountTotalLabel.Size = new System.Drawing.Size(23, 14);
            this.discountTotalLabel.TabIndex = 1;
            this.discountTotalLabel.Text = "\\0";
            this.discountTotalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.discountTotalLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
            this.discountTotalLabel.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.discountTotalLabel.SizeChanged += new System.EventHandler(this.discountTotalLabel_SizeChanged);
            // 
            // totalDiscountTitleLabel
            // 
            this.totalDiscountTitleLabel.AutoSize = true;
            this.totalDiscountTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.totalDiscountTitleLabel.Location = new System.Drawing.Point(24, 22);
            this.totalDiscountTitleLabel.Name = "totalDiscountTitleLabel";
            this.totalDiscountTitleLabel.Size = new System.Drawing.Size(67, 14);
            this.totalDiscountTitleLabel.TabIndex = 0;
            this.totalDiscountTitleLabel.Text = "金額値引";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(372, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "小計（税込）";
            // 
            // SlipMenuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(974, 687);
            this.Controls.Add(this.r2Tab1);
            this.Controls.Add(this.defaultMenu1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "SlipMenuForm";
            this.Text = "SlipMenuForm";
            ((System.ComponentModel.ISupportInitialize)(this.r2Tab1)).EndInit();
            this.r2Tab1.ResumeLayout(false);
            this.tabPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chargeClearButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chargeSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chargeSpread_Sheet)).EndInit();
            this.tabPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.menuClearButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reverseButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addMenuButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allExpandButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.menuListSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuListSpread_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedMenuSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedMenuSpread_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
            this.frame21.ResumeLayout(false);
            this.frame21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.discountButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FarPoint.Win.Spread.FpSpread chargeSpread;
        private FarPoint.Win.Spread.SheetView chargeSpread_Sheet;
        private Cloud.SalonFactory.Main.Slips.Controls.SlipMenuTabControl r2Tab1;
        private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel2;
        private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel1;
        private Cloud.SalonFactory.Client.Controls.Frame2 frame21;
        private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel totalPriceLabel;
        private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel discountTotalLabel;
        private System.Windows.Forms.Label totalDiscountTitleLabel;
        private System.Windows.Forms.Label label2;
        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu1;
        private FarPoint.Win.Spread.FpSpread selectedMenuSpread;
        private FarPoint.Win.Spread.SheetView selectedMenuSpread_Sheet1;
        private FarPoint.Win.Spread.FpSpread menuListSpread;
        private FarPoint.Win.Spread.SheetView menuListSpread_Sheet1;
        private System.Windows.Forms.Panel panel1;
        private Cloud.SalonFactory.Client.Controls.ButtonSS discountButton;
        private Cloud.SalonFactory.Client.Controls.Title title1;
        private Cloud.SalonFactory.Client.Controls.Title titleLabel;
        private Cloud.SalonFactory.Client.Controls.ButtonSS allExpandButton;
        private Cloud.SalonFactory.Client.Controls.ButtonV addMenuButton;
        private Cloud.SalonFactory.Client.Controls.Button chargeClearButton;
        private Cloud.SalonFactory.Client.Controls.Button menuClearButton;
        private Cloud.SalonFactory.Client.Controls.Button reverseButton;
    }
}
