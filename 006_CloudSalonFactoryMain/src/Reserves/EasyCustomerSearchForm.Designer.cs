namespace Cloud.SalonFactory.Main.Reserves {
  partial class EasyCustomerSearchForm {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing){
      if(disposing && (components != null)){
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent(){
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EasyCustomerSearchForm));
      this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
      this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
      this.searchButton = new Cloud.SalonFactory.Client.Controls.Button();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.title1 = new Cloud.SalonFactory.Client.Controls.Title();
      this.kanaNameControl = new Cloud.SalonFactory.Client.Controls.KanaNameControl();
      this.label28 = new System.Windows.Forms.Label();
      this.sexKindExControl = new Cloud.SalonFactory.Client.Controls.SexKind2ExControl();
      this.telControl = new Cloud.SalonFactory.Client.Controls.TelControl();
      this.label31 = new System.Windows.Forms.Label();
      this.label30 = new System.Windows.Forms.Label();
      this.c2Tab1 = new Cloud.SalonFactory.Client.Controls.C2Tab();
      this.tabPanel1 = new Cloud.SalonFactory.Client.Controls.TabPanel();
      this.resultPanel = new System.Windows.Forms.Panel();
      this.decideButton = new Cloud.SalonFactory.Client.Controls.Button();
      this.customerListSpread = new FarPoint.Win.Spread.FpSpread();
      this.customerListSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
      this.c2Title = new System.Windows.Forms.Label();
      this.tabPanel2 = new Cloud.SalonFactory.Client.Controls.TabPanel();
      this.inputPanel = new System.Windows.Forms.Panel();
      this.notMemberInsertButton = new Cloud.SalonFactory.Client.Controls.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.kanaNameControl2 = new Cloud.SalonFactory.Client.Controls.KanaNameControl();
      this.label1 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.sexKindExControl2 = new Cloud.SalonFactory.Client.Controls.SexKind2Control();
      this.telControl2 = new Cloud.SalonFactory.Client.Controls.TelControl();
      this.insertButton = new Cloud.SalonFactory.Client.Controls.Button();
      this.confirmMessageLabel = new System.Windows.Forms.Label();
      this.c2Title2 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
      this.frame1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.searchButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.c2Tab1)).BeginInit();
      this.c2Tab1.SuspendLayout();
      this.tabPanel1.SuspendLayout();
      this.resultPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.decideButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.customerListSpread)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.customerListSpread_Sheet1)).BeginInit();
      this.tabPanel2.SuspendLayout();
      this.inputPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.notMemberInsertButton)).BeginInit();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.insertButton)).BeginInit();
      this.SuspendLayout();
      // 
      // defaultMenu1
      // 
      this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
      this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
      this.defaultMenu1.Name = "defaultMenu1";
      this.defaultMenu1.Size = new System.Drawing.Size(401, 80);
      this.defaultMenu1.TabIndex = 0;
      this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
      // 
      // frame1
      // 
      this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.frame1.BackColor = System.Drawing.Color.White;
      this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
      this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.frame1.Controls.Add(this.searchButton);
      this.frame1.Controls.Add(this.pictureBox1);
      this.frame1.Controls.Add(this.title1);
      this.frame1.Controls.Add(this.kanaNameControl);
      this.frame1.Controls.Add(this.label28);
      this.frame1.Controls.Add(this.sexKindExControl);
      this.frame1.Controls.Add(this.telControl);
      this.frame1.Controls.Add(this.label31);
      this.frame1.Controls.Add(this.label30);
      this.frame1.Controls.Add(this.c2Tab1);
      this.frame1.Location = new System.Drawing.Point(12, 83);
      this.frame1.Name = "frame1";
      this.frame1.Size = new System.Drawing.Size(377, 446);
      this.frame1.TabIndex = 1;
      // 
      // searchButton
      // 
      this.searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.searchButton.ForeImage = null;
      this.searchButton.Location = new System.Drawing.Point(30, 125);
      this.searchButton.Name = "searchButton";
      this.searchButton.Size = new System.Drawing.Size(314, 32);
      this.searchButton.TabIndex = 6;
      this.searchButton.Text = "この条件で検索する";
      this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.pictureBox1.Image = global::Cloud.SalonFactory.Main.Properties.Resources.DownIcon;
      this.pictureBox1.Location = new System.Drawing.Point(178, 163);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(21, 13);
      this.pictureBox1.TabIndex = 137;
      this.pictureBox1.TabStop = false;
      // 
      // title1
      // 
      this.title1.Location = new System.Drawing.Point(30, 22);
      this.title1.Name = "title1";
      this.title1.Size = new System.Drawing.Size(108, 17);
      this.title1.TabIndex = 135;
      this.title1.TabStop = false;
      this.title1.Text = "簡易検索";
      this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.SearchIcon;
      // 
      // kanaNameControl
      // 
      this.kanaNameControl.ButtonVisible = true;
      this.kanaNameControl.LabelVisible = false;
      this.kanaNameControl.Location = new System.Drawing.Point(137, 73);
      this.kanaNameControl.Name = "kanaNameControl";
      this.kanaNameControl.Size = new System.Drawing.Size(174, 20);
      this.kanaNameControl.SpaceVisible = true;
      this.kanaNameControl.TabIndex = 3;
      // 
      // label28
      // 
      this.label28.AutoSize = true;
      this.label28.Location = new System.Drawing.Point(31, 52);
      this.label28.Name = "label28";
      this.label28.Size = new System.Drawing.Size(29, 12);
      this.label28.TabIndex = 0;
      this.label28.Text = "性別";
      // 
      // sexKindExControl
      // 
      this.sexKindExControl.Location = new System.Drawing.Point(137, 51);
      this.sexKindExControl.Name = "sexKindExControl";
      this.sexKindExControl.Size = new System.Drawing.Size(192, 16);
      this.sexKindExControl.TabIndex = 1;
      this.sexKindExControl.CheckedChanged += new System.EventHandler(this.sexKindExControl_CheckedChanged);
      // 
      // telControl
      // 
      this.telControl.Location = new System.Drawing.Point(137, 98);
      this.telControl.Name = "telControl";
      this.telControl.Size = new System.Drawing.Size(174, 20);
      this.telControl.TabIndex = 5;
      // 
      // label31
      // 
      this.label31.AutoSize = true;
      this.label31.Location = new System.Drawing.Point(31, 77);
      this.label31.Name = "label31";
      this.label31.Size = new System.Drawing.Size(84, 12);
      this.label31.TabIndex = 2;
      this.label31.Text = "顧客姓名（カナ）";
      // 
      // label30
      // 
      this.label30.AutoSize = true;
      this.label30.Location = new System.Drawing.Point(31, 103);
      this.label30.Name = "label30";
      this.label30.Size = new System.Drawing.Size(53, 12);
      this.label30.TabIndex = 4;
      this.label30.Text = "電話番号";
      // 
      // c2Tab1
      // 
      this.c2Tab1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
      this.c2Tab1.ActiveIndex = 0;
      this.c2Tab1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.c2Tab1.Controls.Add(this.tabPanel1);
      this.c2Tab1.Controls.Add(this.tabPanel2);
      this.c2Tab1.Location = new System.Drawing.Point(27, 179);
      this.c2Tab1.Name = "c2Tab1";
      this.c2Tab1.Size = new System.Drawing.Size(321, 239);
      this.c2Tab1.Tab1Text = "検索結果";
      this.c2Tab1.Tab2Text = "新規登録";
      this.c2Tab1.TabIndex = 10;
      this.c2Tab1.TabStop = false;
      this.c2Tab1.Text = "c2Tab1";
      this.c2Tab1.PanelIndexChanging += new Cloud.SalonFactory.Client.Controls.PanelChangeEventHandler(this.c2Tab1_PanelIndexChanging);
      // 
      // tabPanel1
      // 
      this.tabPanel1.Controls.Add(this.resultPanel);
      this.tabPanel1.Controls.Add(this.c2Title);
      this.tabPanel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.tabPanel1.Location = new System.Drawing.Point(15, 35);
      this.tabPanel1.Name = "tabPanel1";
      this.tabPanel1.Size = new System.Drawing.Size(291, 189);
      this.tabPanel1.TabIndex = 0;
      this.tabPanel1.TabWidth = 0;
      // 
      // resultPanel
      // 
      this.resultPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.resultPanel.Controls.Add(this.decideButton);
      this.resultPanel.Controls.Add(this.customerListSpread);
      this.resultPanel.Location = new System.Drawing.Point(6, 27);
      this.resultPanel.Name = "resultPanel";
      this.resultPanel.Size = new System.Drawing.Size(279, 159);
      this.resultPanel.TabIndex = 153;
      // 
      // decideButton
      // 
      this.decideButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.decideButton.ForeImage = null;
      this.decideButton.Location = new System.Drawing.Point(91, 126);
      this.decideButton.Name = "decideButton";
      this.decideButton.Size = new System.Drawing.Size(97, 32);
      this.decideButton.TabIndex = 1;
      this.decideButton.Text = "決定";
      this.decideButton.Click += new System.EventHandler(this.decideButton_Click);
      // 
      // customerListSpread
      // 
      this.customerListSpread.AccessibleDescription = "customerListSpread, Sheet1, Row 0, Column 0, ";
      this.customerListSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.customerListSpread.BackColor = System.Drawing.Color.White;
      this.customerListSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.customerListSpread.Location = new System.Drawing.Point(2, 2);
      this.customerListSpread.Name = "customerListSpread";
      this.customerListSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.customerListSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.customerListSpread_Sheet1});
      this.customerListSpread.Size = new System.Drawing.Size(275, 116);
      this.customerListSpread.TabIndex = 0;
      this.customerListSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.customerListSpread_CellDoubleClick);
      this.customerListSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.customerListSpread_CellClick);
      // 
      // customerListSpread_Sheet1
      // 
      this.customerListSpread_Sheet1.Reset();
      this.customerListSpread_Sheet1.SheetName = "Sheet1";
      // Formulas and custom names must be loaded with R1C1 reference style
      this.customerListSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
      this.customerListSpread_Sheet1.ColumnCount = 2;
      this.customerListSpread_Sheet1.RowCount = 0;
      this.customerListSpread_Sheet1.Columns.Get(0).Width = 158F;
      this.customerListSpread_Sheet1.Columns.Get(1).Width = 102F;
      this.customerListSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
      this.customerListSpread_Sheet1.RowHeader.Visible = false;
      this.customerListSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
      this.customerListSpread.SetActiveViewport(0, 1, 0);
      // 
      // c2Title
      // 
      this.c2Title.AutoSize = true;
      this.c2Title.Location = new System.Drawing.Point(6, 10);
      this.c2Title.Name = "c2Title";
      this.c2Title.Size = new System.Drawing.Size(130, 12);
      this.c2Title.TabIndex = 0;
      this.c2Title.Text = "この情報を登録しますか？";
      // 
      // tabPanel2
      // 
      this.tabPanel2.Controls.Add(this.inputPanel);
      this.tabPanel2.Controls.Add(this.c2Title2);
      this.tabPanel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.tabPanel2.Location = new System.Drawing.Point(15, 35);
      this.tabPanel2.Name = "tabPanel2";
      this.tabPanel2.Size = new System.Drawing.Size(291, 189);
      this.tabPanel2.TabIndex = 1;
      this.tabPanel2.TabWidth = 0;
      // 
      // inputPanel
      // 
      this.inputPanel.Controls.Add(this.notMemberInsertButton);
      this.inputPanel.Controls.Add(this.panel1);
      this.inputPanel.Controls.Add(this.insertButton);
      this.inputPanel.Controls.Add(this.confirmMessageLabel);
      this.inputPanel.Location = new System.Drawing.Point(4, 26);
      this.inputPanel.Name = "inputPanel";
      this.inputPanel.Size = new System.Drawing.Size(283, 156);
      this.inputPanel.TabIndex = 1;
      // 
      // notMemberInsertButton
      // 
      this.notMemberInsertButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.notMemberInsertButton.ForeImage = null;
      this.notMemberInsertButton.Location = new System.Drawing.Point(143, 125);
      this.notMemberInsertButton.Name = "notMemberInsertButton";
      this.notMemberInsertButton.Size = new System.Drawing.Size(139, 32);
      this.notMemberInsertButton.TabIndex = 3;
      this.notMemberInsertButton.Text = "非会員登録";
      this.notMemberInsertButton.Click += new System.EventHandler(this.notMemberInsertButton_Click);
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
      this.panel1.Controls.Add(this.kanaNameControl2);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.label4);
      this.panel1.Controls.Add(this.label2);
      this.panel1.Controls.Add(this.sexKindExControl2);
      this.panel1.Controls.Add(this.telControl2);
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(282, 88);
      this.panel1.TabIndex = 0;
      // 
      // kanaNameControl2
      // 
      this.kanaNameControl2.ButtonVisible = true;
      this.kanaNameControl2.LabelVisible = false;
      this.kanaNameControl2.Location = new System.Drawing.Point(86, 33);
      this.kanaNameControl2.Name = "kanaNameControl2";
      this.kanaNameControl2.Size = new System.Drawing.Size(176, 20);
      this.kanaNameControl2.SpaceVisible = true;
      this.kanaNameControl2.TabIndex = 3;
      this.kanaNameControl2.ValueChanged += new System.EventHandler(this.kanaNameControl2_ValueChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(20, 11);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(29, 12);
      this.label1.TabIndex = 0;
      this.label1.Text = "性別";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(20, 62);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(53, 12);
      this.label4.TabIndex = 4;
      this.label4.Text = "電話番号";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(20, 36);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(41, 12);
      this.label2.TabIndex = 2;
      this.label2.Text = "顧客名";
      // 
      // sexKindExControl2
      // 
      this.sexKindExControl2.Location = new System.Drawing.Point(86, 11);
      this.sexKindExControl2.Name = "sexKindExControl2";
      this.sexKindExControl2.Size = new System.Drawing.Size(123, 16);
      this.sexKindExControl2.TabIndex = 1;
      // 
      // telControl2
      // 
      this.telControl2.Location = new System.Drawing.Point(86, 58);
      this.telControl2.Name = "telControl2";
      this.telControl2.Size = new System.Drawing.Size(174, 20);
      this.telControl2.TabIndex = 5;
      // 
      // insertButton
      // 
      this.insertButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.insertButton.ForeImage = null;
      this.insertButton.Location = new System.Drawing.Point(0, 125);
      this.insertButton.Name = "insertButton";
      this.insertButton.Size = new System.Drawing.Size(139, 32);
      this.insertButton.TabIndex = 2;
      this.insertButton.Text = "新規登録";
      this.insertButton.Click += new System.EventHandler(this.newTmpInsertButton_Click);
      // 
      // confirmMessageLabel
      // 
      this.confirmMessageLabel.AutoSize = true;
      this.confirmMessageLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.confirmMessageLabel.Location = new System.Drawing.Point(78, 99);
      this.confirmMessageLabel.Name = "confirmMessageLabel";
      this.confirmMessageLabel.Size = new System.Drawing.Size(142, 12);
      this.confirmMessageLabel.TabIndex = 1;
      this.confirmMessageLabel.Text = "この情報を登録しますか？";
      // 
      // c2Title2
      // 
      this.c2Title2.AutoSize = true;
      this.c2Title2.Font = new System.Drawing.Font("MS UI Gothic", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.c2Title2.Location = new System.Drawing.Point(1, 8);
      this.c2Title2.Name = "c2Title2";
      this.c2Title2.Size = new System.Drawing.Size(103, 13);
      this.c2Title2.TabIndex = 0;
      this.c2Title2.Text = "現在の入力条件";
      // 
      // EasyCustomerSearchForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(401, 541);
      this.Controls.Add(this.defaultMenu1);
      this.Controls.Add(this.frame1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MinimumSize = new System.Drawing.Size(300, 300);
      this.Name = "EasyCustomerSearchForm";
      this.Text = "簡易検索";
      this.Load += new System.EventHandler(this.EasyCustomerSearchForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
      this.frame1.ResumeLayout(false);
      this.frame1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.searchButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.c2Tab1)).EndInit();
      this.c2Tab1.ResumeLayout(false);
      this.tabPanel1.ResumeLayout(false);
      this.tabPanel1.PerformLayout();
      this.resultPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.decideButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.customerListSpread)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.customerListSpread_Sheet1)).EndInit();
      this.tabPanel2.ResumeLayout(false);
      this.tabPanel2.PerformLayout();
      this.inputPanel.ResumeLayout(false);
      this.inputPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.notMemberInsertButton)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.insertButton)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu1;
    private Cloud.SalonFactory.Client.Controls.Frame frame1;
    private Cloud.SalonFactory.Client.Controls.Title title1;
    private Cloud.SalonFactory.Client.Controls.KanaNameControl kanaNameControl;
    private System.Windows.Forms.Label label28;
    private Cloud.SalonFactory.Client.Controls.SexKind2ExControl sexKindExControl;
    private Cloud.SalonFactory.Client.Controls.TelControl telControl;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.Label label30;
    private System.Windows.Forms.PictureBox pictureBox1;
    private Cloud.SalonFactory.Client.Controls.C2Tab c2Tab1;
    private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel2;
    private System.Windows.Forms.Panel panel1;
    private Cloud.SalonFactory.Client.Controls.KanaNameControl kanaNameControl2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label2;
    private Cloud.SalonFactory.Client.Controls.SexKind2Control sexKindExControl2;
    private Cloud.SalonFactory.Client.Controls.TelControl telControl2;
    private System.Windows.Forms.Label c2Title2;
    private System.Windows.Forms.Label confirmMessageLabel;
    private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel1;
    private FarPoint.Win.Spread.FpSpread customerListSpread;
    private FarPoint.Win.Spread.SheetView customerListSpread_Sheet1;
    private System.Windows.Forms.Label c2Title;
    private Cloud.SalonFactory.Client.Controls.Button searchButton;
    private Cloud.SalonFactory.Client.Controls.Button notMemberInsertButton;
    private Cloud.SalonFactory.Client.Controls.Button insertButton;
    private Cloud.SalonFactory.Client.Controls.Button decideButton;
    private System.Windows.Forms.Panel inputPanel;
    private System.Windows.Forms.Panel resultPanel;
  }
}
