namespace Cloud.SalonFactory.Main.Analyzes
{
    partial class MenuDetailAnalyzeForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuDetailAnalyzeForm));
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.termLabel = new System.Windows.Forms.Label();
            this.fieldButtonS = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.slipChargeSpread = new Cloud.SalonFactory.Main.Common.FpSpread2();
            this.slipChargeSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.slipMenuSpread = new Cloud.SalonFactory.Main.Common.FpSpread2();
            this.slipMenuSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.label9 = new System.Windows.Forms.Label();
            this.termUnitLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.frame22 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.menuKindLabel = new Cloud.SalonFactory.Client.Controls.ToolTipLabel();
            this.groupNameLabel = new Cloud.SalonFactory.Client.Controls.ToolTipLabel();
            this.menuNameLabel = new Cloud.SalonFactory.Client.Controls.ToolTipLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.frame21 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.line11 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line9 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line7 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line6 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line5 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line4 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line2 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line10 = new Cloud.SalonFactory.Client.Controls.Line();
            this.fixCountPercentLabel = new System.Windows.Forms.Label();
            this.againMemberCountPercentLabel = new System.Windows.Forms.Label();
            this.newMemberCountLabel = new System.Windows.Forms.Label();
            this.totalFreeCountLabel = new System.Windows.Forms.Label();
            this.totalMemberCountLabel = new System.Windows.Forms.Label();
            this.netMemberCountLabel = new System.Windows.Forms.Label();
            this.shareOfGroupPercentLabel = new System.Windows.Forms.Label();
            this.shareOfKindPercentLabel = new System.Windows.Forms.Label();
            this.shareOfAllPercentLabel = new System.Windows.Forms.Label();
            this.totalPriceLabel = new System.Windows.Forms.Label();
            this.totalCountLabel = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ageSettingButton = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.label3 = new System.Windows.Forms.Label();
            this.ageRangeSpread = new Cloud.SalonFactory.Main.Analyzes.Controls.ReportAgeRangeSpread();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fieldButtonS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipChargeSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipChargeSpread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenuSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenuSpread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame22)).BeginInit();
            this.frame22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
            this.frame21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ageSettingButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            this.SuspendLayout();
            // defaultMenu
            this.defaultMenu.ActiveControl = null;
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(1014, 80);
            this.defaultMenu.TabIndex = 1;
            this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
            // frame1
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.termLabel);
            this.frame1.Controls.Add(this.fieldButtonS);
            this.frame1.Controls.Add(this.slipChargeSpread);
            this.frame1.Controls.Add(this.slipMenuSpread);
            this.frame1.Controls.Add(this.label9);
            this.frame1.Controls.Add(this.termUnitLabel);
            this.frame1.Controls.Add(this.label4);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.frame22);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.frame21);
            this.frame1.Controls.Add(this.ageSettingButton);
            this.frame1.Controls.Add(this.label3);
            this.frame1.Controls.Add(this.ageRangeSpread);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Location = new System.Drawing.Point(12, 83);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(992, 599);
            this.frame1.TabIndex = 2;
            // termLabel
            this.termLabel.AutoSize = true;
            this.termLabel.Location = new System.Drawing.Point(124, 86);
            this.termLabel.Name = "termLabel";
            this.termLabel.Size = new System.Drawing.Size(55, 12);
            this.termLabel.TabIndex = 248;
            this.termLabel.Text = "termLabel";
            // fieldButtonS
            this.fieldButtonS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fieldButtonS.Location = new System.Drawing.Point(244, 109);
            this.fieldButtonS.Name = "fieldButtonS";
            this.fieldButtonS.Size = new System.Drawing.Size(102, 22);
            this.fieldButtonS.TabIndex = 247;
            this.fieldButtonS.Text = "表示項目の選択";
            this.fieldButtonS.Click += new System.EventHandler(this.fieldButtonS_Click);
            // slipChargeSpread
            this.slipChargeSpread.AccessibleDescription = "slipChargeSpread, Sheet1, Row 0, Column 0, ";
            this.slipChargeSpread.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.slipChargeSpread.BackColor = System.Drawing.Color.White;
            this.slipChargeSpread.Location = new System.Drawing.Point(365, 443);
            this.slipChargeSpread.Name = "slipChargeSpread";
            this.slipChargeSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.slipChargeSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.slipChargeSpread_Sheet});
            this.slipChargeSpread.Size = new System.Drawing.Size(589, 124);
            this.slipChargeSpread.TabIndex = 246;
            // slipChargeSpread_Sheet
            this.slipChargeSpread_Sheet.Reset();
            this.slipChargeSpread_Sheet.SheetName = "Sheet1";
            // slipMenuSpread
            this.slipMenuSpread.AccessibleDescription = "slipMenuSpread, Sheet1";
            this.slipMenuSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.slipMenuSpread.BackColor = System.Drawing.Color.White;
            this.slipMenuSpread.Location = new System.Drawing.Point(30, 134);
            this.slipMenuSpread.Name = "slipMenuSpread";
            this.slipMenuSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.slipMenuSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.slipMenuSpread_Sheet});
            this.slipMenuSpread.Size = new System.Drawing.Size(316, 433);
            this.slipMenuSpread.TabIndex = 245;
            // slipMenuSpread_Sheet
            this.slipMenuSpread_Sheet.Reset();
            this.slipMenuSpread_Sheet.SheetName = "Sheet1";
            // label9
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(643, 116);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 12);
            this.label9.TabIndex = 244;
            this.label9.Text = "期間内トータル";
            // termUnitLabel
            this.termUnitLabel.AutoSize = true;
            this.termUnitLabel.Location = new System.Drawing.Point(124, 66);
            this.termUnitLabel.Name = "termUnitLabel";
            this.termUnitLabel.Size = new System.Drawing.Size(76, 12);
            this.termUnitLabel.TabIndex = 243;
            this.termUnitLabel.Text = "termUnitLabel";
            // label4
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(363, 428);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 12);
            this.label4.TabIndex = 241;
            this.label4.Text = "担当スタッフ一覧";
            // label2
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(28, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 239;
            this.label2.Text = "分析対象期間";
            // frame22
            this.frame22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame22.BackColor = System.Drawing.Color.White;
            this.frame22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame22.BackgroundImage")));
            this.frame22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame22.Controls.Add(this.menuKindLabel);
            this.frame22.Controls.Add(this.groupNameLabel);
            this.frame22.Controls.Add(this.menuNameLabel);
            this.frame22.Location = new System.Drawing.Point(230, 20);
            this.frame22.Name = "frame22";
            this.frame22.Size = new System.Drawing.Size(726, 37);
            this.frame22.TabIndex = 237;
            // menuKindLabel
            this.menuKindLabel.AutoEllipsis = true;
            this.menuKindLabel.AutoSize = true;
            this.menuKindLabel.BackColor = System.Drawing.Color.White;
            this.menuKindLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.menuKindLabel.BackColorType = default(Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes);
            this.menuKindLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.menuKindLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.menuKindLabel.ForeColorType = default(Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes);
            this.menuKindLabel.Location = new System.Drawing.Point(25, 11);
            this.menuKindLabel.MaximumSize = new System.Drawing.Size(150, 14);
            this.menuKindLabel.Name = "menuKindLabel";
            this.menuKindLabel.Size = new System.Drawing.Size(81, 12);
            this.menuKindLabel.TabIndex = 252;
            this.menuKindLabel.Text = "menuKindLabel";
            this.menuKindLabel.WordWrap = false;
            // groupNameLabel
            this.groupNameLabel.AutoEllipsis = true;
            this.groupNameLabel.AutoSize = true;
            this.groupNameLabel.BackColor = System.Drawing.Color.White;
            this.groupNameLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.groupNameLabel.BackColorType = default(Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes);
            this.groupNameLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.groupNameLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.groupNameLabel.ForeColorType = default(Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes);
            this.groupNameLabel.Location = new System.Drawing.Point(195, 11);
            this.groupNameLabel.MaximumSize = new System.Drawing.Size(240, 14);
            this.groupNameLabel.Name = "groupNameLabel";
            this.groupNameLabel.Size = new System.Drawing.Size(89, 12);
            this.groupNameLabel.TabIndex = 251;
            this.groupNameLabel.Text = "groupNameLabel";
            this.groupNameLabel.WordWrap = false;
            // menuNameLabel
            this.menuNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.menuNameLabel.AutoEllipsis = true;
            this.menuNameLabel.AutoSize = true;
            this.menuNameLabel.BackColor = System.Drawing.Color.White;
            this.menuNameLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.menuNameLabel.BackColorType = default(Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes);
            this.menuNameLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.menuNameLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.menuNameLabel.ForeColorType = default(Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes);
            this.menuNameLabel.Location = new System.Drawing.Point(457, 11);
            this.menuNameLabel.MaximumSize = new System.Drawing.Size(240, 14);
            this.menuNameLabel.Name = "menuNameLabel";
            this.menuNameLabel.Size = new System.Drawing.Size(88, 12);
            this.menuNameLabel.TabIndex = 250;
            this.menuNameLabel.Text = "menuNameLabel";
            this.menuNameLabel.WordWrap = false;
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(28, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 12);
            this.label1.TabIndex = 238;
            this.label1.Text = "売上";
            // frame21
            this.frame21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.frame21.BackColor = System.Drawing.Color.White;
            this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
            this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame21.Controls.Add(this.line11);
            this.frame21.Controls.Add(this.line9);
            this.frame21.Controls.Add(this.line7);
            this.frame21.Controls.Add(this.line6);
            this.frame21.Controls.Add(this.line5);
            this.frame21.Controls.Add(this.line4);
            this.frame21.Controls.Add(this.line3);
            this.frame21.Controls.Add(this.line2);
            this.frame21.Controls.Add(this.line1);
            this.frame21.Controls.Add(this.line10);
            this.frame21.Controls.Add(this.fixCountPercentLabel);
            this.frame21.Controls.Add(this.againMemberCountPercentLabel);
            this.frame21.Controls.Add(this.newMemberCountLabel);
            this.frame21.Controls.Add(this.totalFreeCountLabel);
            this.frame21.Controls.Add(this.totalMemberCountLabel);
            this.frame21.Controls.Add(this.netMemberCountLabel);
            this.frame21.Controls.Add(this.shareOfGroupPercentLabel);
            this.frame21.Controls.Add(this.shareOfKindPercentLabel);
            this.frame21.Controls.Add(this.shareOfAllPercentLabel);
            this.frame21.Controls.Add(this.totalPriceLabel);
            this.frame21.Controls.Add(this.totalCountLabel);
            this.frame21.Controls.Add(this.label18);
            this.frame21.Controls.Add(this.label16);
            this.frame21.Controls.Add(this.label15);
            this.frame21.Controls.Add(this.label14);
            this.frame21.Controls.Add(this.label13);
            this.frame21.Controls.Add(this.label12);
            this.frame21.Controls.Add(this.label11);
            this.frame21.Controls.Add(this.label10);
            this.frame21.Controls.Add(this.label8);
            this.frame21.Controls.Add(this.label7);
            this.frame21.Controls.Add(this.label6);
            this.frame21.Location = new System.Drawing.Point(633, 131);
            this.frame21.Name = "frame21";
            this.frame21.Size = new System.Drawing.Size(323, 284);
            this.frame21.TabIndex = 236;
            // line11
            this.line11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line11.Location = new System.Drawing.Point(22, 245);
            this.line11.Name = "line11";
            this.line11.Size = new System.Drawing.Size(278, 1);
            this.line11.TabIndex = 258;
            this.line11.Text = "line11";
            // line9
            this.line9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line9.Location = new System.Drawing.Point(22, 222);
            this.line9.Name = "line9";
            this.line9.Size = new System.Drawing.Size(278, 1);
            this.line9.TabIndex = 257;
            this.line9.Text = "line8";
            // line7
            this.line7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line7.Location = new System.Drawing.Point(22, 199);
            this.line7.Name = "line7";
            this.line7.Size = new System.Drawing.Size(278, 1);
            this.line7.TabIndex = 256;
            this.line7.Text = "line7";
            // line6
            this.line6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line6.Location = new System.Drawing.Point(22, 176);
            this.line6.Name = "line6";
            this.line6.Size = new System.Drawing.Size(278, 1);
            this.line6.TabIndex = 255;
            this.line6.Text = "line6";
            // line5
            this.line5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line5.Location = new System.Drawing.Point(22, 153);
            this.line5.Name = "line5";
            this.line5.Size = new System.Drawing.Size(278, 1);
            this.line5.TabIndex = 254;
            this.line5.Text = "line5";
            // line4
            this.line4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line4.Location = new System.Drawing.Point(22, 130);
            this.line4.Name = "line4";
            this.line4.Size = new System.Drawing.Size(278, 1);
            this.line4.TabIndex = 253;
            this.line4.Text = "line4";
            // line3
            this.line3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line3.Location = new System.Drawing.Point(22, 107);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(278, 1);
            this.line3.TabIndex = 252;
            this.line3.Text = "line3";
            // line2
            this.line2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line2.Location = new System.Drawing.Point(22, 84);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(278, 1);
            this.line2.TabIndex = 251;
            this.line2.Text = "line2";
            // line1
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line1.Location = new System.Drawing.Point(22, 61);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(278, 1);
            this.line1.TabIndex = 250;
            this.line1.Text = "line1";
            // line10
            this.line10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line10.Location = new System.Drawing.Point(22, 38);
            this.line10.Name = "line10";
            this.line10.Size = new System.Drawing.Size(278, 1);
            this.line10.TabIndex = 249;
            this.line10.Text = "line10";
            // fixCountPercentLabel
            this.fixCountPercentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fixCountPercentLabel.AutoEllipsis = true;
            this.fixCountPercentLabel.Location = new System.Drawing.Point(167, 251);
            this.fixCountPercentLabel.Name = "fixCountPercentLabel";
            this.fixCountPercentLabel.Size = new System.Drawing.Size(139, 12);
            this.fixCountPercentLabel.TabIndex = 22;
            this.fixCountPercentLabel.Text = "0 件　（0 ％）";
            this.fixCountPercentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // againMemberCountPercentLabel
            this.againMemberCountPercentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.againMemberCountPercentLabel.Location = new System.Drawing.Point(167, 228);
            this.againMemberCountPercentLabel.Name = "againMemberCountPercentLabel";
            this.againMemberCountPercentLabel.Size = new System.Drawing.Size(139, 12);
            this.againMemberCountPercentLabel.TabIndex = 21;
            this.againMemberCountPercentLabel.Text = "0 件　（0 ％）";
            this.againMemberCountPercentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // newMemberCountLabel
            this.newMemberCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.newMemberCountLabel.Location = new System.Drawing.Point(167, 205);
            this.newMemberCountLabel.Name = "newMemberCountLabel";
            this.newMemberCountLabel.Size = new System.Drawing.Size(133, 12);
            this.newMemberCountLabel.TabIndex = 20;
            this.newMemberCountLabel.Text = "0 件";
            this.newMemberCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // totalFreeCountLabel
            this.totalFreeCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.totalFreeCountLabel.Location = new System.Drawing.Point(167, 182);
            this.totalFreeCountLabel.Name = "totalFreeCountLabel";
            this.totalFreeCountLabel.Size = new System.Drawing.Size(133, 12);
            this.totalFreeCountLabel.TabIndex = 19;
            this.totalFreeCountLabel.Text = "0 件";
            this.totalFreeCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // totalMemberCountLabel
            this.totalMemberCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.totalMemberCountLabel.Location = new System.Drawing.Point(167, 159);
            this.totalMemberCountLabel.Name = "totalMemberCountLabel";
            this.totalMemberCountLabel.Size = new System.Drawing.Size(133, 12);
            this.totalMemberCountLabel.TabIndex = 18;
            this.totalMemberCountLabel.Text = "0 件";
            this.totalMemberCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // netMemberCountLabel
            this.netMemberCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.netMemberCountLabel.Location = new System.Drawing.Point(167, 136);
            this.netMemberCountLabel.Name = "netMemberCountLabel";
            this.netMemberCountLabel.Size = new System.Drawing.Size(133, 12);
            this.netMemberCountLabel.TabIndex = 17;
            this.netMemberCountLabel.Text = "0 件";
            this.netMemberCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // shareOfGroupPercentLabel
            this.shareOfGroupPercentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.shareOfGroupPercentLabel.Location = new System.Drawing.Point(192, 113);
            this.shareOfGroupPercentLabel.Name = "shareOfGroupPercentLabel";
            this.shareOfGroupPercentLabel.Size = new System.Drawing.Size(108, 12);
            this.shareOfGroupPercentLabel.TabIndex = 16;
            this.shareOfGroupPercentLabel.Text = "0 ％";
            this.shareOfGroupPercentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // shareOfKindPercentLabel
            this.shareOfKindPercentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.shareOfKindPercentLabel.Location = new System.Drawing.Point(192, 90);
            this.shareOfKindPercentLabel.Name = "shareOfKindPercentLabel";
            this.shareOfKindPercentLabel.Size = new System.Drawing.Size(108, 12);
            this.shareOfKindPercentLabel.TabIndex = 15;
            this.shareOfKindPercentLabel.Text = "0 ％";
            this.shareOfKindPercentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // shareOfAllPercentLabel
            this.shareOfAllPercentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.shareOfAllPercentLabel.Location = new System.Drawing.Point(192, 67);
            this.shareOfAllPercentLabel.Name = "shareOfAllPercentLabel";
            this.shareOfAllPercentLabel.Size = new System.Drawing.Size(108, 12);
            this.shareOfAllPercentLabel.TabIndex = 14;
            this.shareOfAllPercentLabel.Text = "0 ％";
            this.shareOfAllPercentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // totalPriceLabel
            this.totalPriceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.totalPriceLabel.Location = new System.Drawing.Point(167, 44);
            this.totalPriceLabel.Name = "totalPriceLabel";
            this.totalPriceLabel.Size = new System.Drawing.Size(133, 12);
            this.totalPriceLabel.TabIndex = 13;
            this.totalPriceLabel.Text = "0 円";
            this.totalPriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // totalCountLabel
            this.totalCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.totalCountLabel.Location = new System.Drawing.Point(167, 21);
            this.totalCountLabel.Name = "totalCountLabel";
            this.totalCountLabel.Size = new System.Drawing.Size(133, 12);
            this.totalCountLabel.TabIndex = 12;
            this.totalCountLabel.Text = "0 件";
            this.totalCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // label18
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(24, 251);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(85, 12);
            this.label18.TabIndex = 10;
            this.label18.Text = "リピーター数（率）";
            // label16
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(24, 228);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(109, 12);
            this.label16.TabIndex = 8;
            this.label16.Text = "新規リピーター数（率）";
            // label15
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(24, 205);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(89, 12);
            this.label15.TabIndex = 7;
            this.label15.Text = "新規購入顧客数";
            // label14
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(24, 21);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 12);
            this.label14.TabIndex = 7;
            this.label14.Text = "売上数";
            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(24, 182);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(133, 12);
            this.label13.TabIndex = 6;
            this.label13.Text = "のべ購入顧客数（非会員）";
            // label12
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(24, 159);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(121, 12);
            this.label12.TabIndex = 5;
            this.label12.Text = "のべ購入顧客数（会員）";
            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(24, 136);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 12);
            this.label11.TabIndex = 4;
            this.label11.Text = "純購入顧客数";
            // label10
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(24, 113);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(151, 12);
            this.label10.TabIndex = 3;
            this.label10.Text = "売上明細額シェア（同分類中）";
            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(24, 90);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(151, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "売上明細額シェア（同区分中）";
            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(24, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(162, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "売上明細額シェア（全メニュー中）";
            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "売上明細額";
            // ageSettingButton
            this.ageSettingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ageSettingButton.Location = new System.Drawing.Point(516, 109);
            this.ageSettingButton.Name = "ageSettingButton";
            this.ageSettingButton.Size = new System.Drawing.Size(102, 22);
            this.ageSettingButton.TabIndex = 235;
            this.ageSettingButton.Text = "範囲設定";
            this.ageSettingButton.Click += new System.EventHandler(this.ageSettingButton_Click);
            // label3
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(363, 116);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 234;
            this.label3.Text = "年齢別来店数";
            // ageRangeSpread
            this.ageRangeSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ageRangeSpread.Location = new System.Drawing.Point(365, 134);
            this.ageRangeSpread.Name = "ageRangeSpread";
            this.ageRangeSpread.Size = new System.Drawing.Size(253, 276);
            this.ageRangeSpread.TabIndex = 233;
            this.ageRangeSpread.Text = "reportEachAgeSpread1";
            // title1
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(182, 27);
            this.title1.TabIndex = 232;
            this.title1.TabStop = false;
            this.title1.Text = "メニュー個別分析";
            this.title1.TitleImage = Cloud.SalonFactory.Main.Properties.Resources.SlipIcon;
            // MenuDetailAnalyzeForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 694);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.defaultMenu);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "MenuDetailAnalyzeForm";
            this.Text = "メニュー個別分析";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fieldButtonS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipChargeSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipChargeSpread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenuSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenuSpread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame22)).EndInit();
            this.frame22.ResumeLayout(false);
            this.frame22.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
            this.frame21.ResumeLayout(false);
            this.frame21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ageSettingButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
        private System.Windows.Forms.Label label2;
        private Cloud.SalonFactory.Client.Controls.Frame2 frame22;
        private System.Windows.Forms.Label label1;
        private Cloud.SalonFactory.Client.Controls.Frame2 frame21;
        private Cloud.SalonFactory.Client.Controls.ButtonS ageSettingButton;
        private System.Windows.Forms.Label label3;
        private Cloud.SalonFactory.Main.Analyzes.Controls.ReportAgeRangeSpread ageRangeSpread;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label termUnitLabel;
        private System.Windows.Forms.Label label9;
        private Cloud.SalonFactory.Main.Common.FpSpread2 slipChargeSpread;
        private FarPoint.Win.Spread.SheetView slipChargeSpread_Sheet;
        private Cloud.SalonFactory.Main.Common.FpSpread2 slipMenuSpread;
        private FarPoint.Win.Spread.SheetView slipMenuSpread_Sheet;
        private Cloud.SalonFactory.Client.Controls.ToolTipLabel menuKindLabel;
        private Cloud.SalonFactory.Client.Controls.ToolTipLabel groupNameLabel;
        private Cloud.SalonFactory.Client.Controls.ToolTipLabel menuNameLabel;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label18;
        private Cloud.SalonFactory.Client.Controls.ButtonS fieldButtonS;
        private System.Windows.Forms.Label termLabel;
        private System.Windows.Forms.Label fixCountPercentLabel;
        private System.Windows.Forms.Label againMemberCountPercentLabel;
        private System.Windows.Forms.Label newMemberCountLabel;
        private System.Windows.Forms.Label totalFreeCountLabel;
        private System.Windows.Forms.Label totalMemberCountLabel;
        private System.Windows.Forms.Label netMemberCountLabel;
        private System.Windows.Forms.Label shareOfGroupPercentLabel;
        private System.Windows.Forms.Label shareOfKindPercentLabel;
        private System.Windows.Forms.Label shareOfAllPercentLabel;
        private System.Windows.Forms.Label totalPriceLabel;
        private System.Windows.Forms.Label totalCountLabel;
        private Cloud.SalonFactory.Client.Controls.Line line11;
        private Cloud.SalonFactory.Client.Controls.Line line9;
        private Cloud.SalonFactory.Client.Controls.Line line7;
        private Cloud.SalonFactory.Client.Controls.Line line6;
        private Cloud.SalonFactory.Client.Controls.Line line5;
        private Cloud.SalonFactory.Client.Controls.Line line4;
        private Cloud.SalonFactory.Client.Controls.Line line3;
        private Cloud.SalonFactory.Client.Controls.Line line2;
        private Cloud.SalonFactory.Client.Controls.Line line1;
        private Cloud.SalonFactory.Client.Controls.Line line10;
    }
}
