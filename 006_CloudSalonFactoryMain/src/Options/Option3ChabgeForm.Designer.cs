namespace Cloud.SalonFactory.Main.Options
{
  partial class Option3ChabgeForm
  {
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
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

    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// </summary>
    private void InitializeComponent()
    {
      this.c3Tab = new Cloud.SalonFactory.Client.Controls.C3Tab();
      this.tabPanel2 = new Cloud.SalonFactory.Client.Controls.TabPanel();
      this.option3ApplyControl = new Cloud.SalonFactory.Main.Options.Controls.Option3ApplyControl();
      this.tabPanel3 = new Cloud.SalonFactory.Client.Controls.TabPanel();
      this.readerButton = new System.Windows.Forms.PictureBox();
      this.pdfButton = new Cloud.SalonFactory.Client.Controls.Button();
      this.sampleLabel = new Cloud.SalonFactory.Client.Controls.ColorLabel();
      this.label29 = new System.Windows.Forms.Label();
      this.option3CreditControl = new Cloud.SalonFactory.Main.Options.Controls.Option3CreditControl();
      this.tabPanel1 = new Cloud.SalonFactory.Client.Controls.TabPanel();
      this.option3OptionControl = new Cloud.SalonFactory.Main.Options.Controls.Option3OptionControl();
      this.title = new Cloud.SalonFactory.Client.Controls.Title();
      this.changeButton = new Cloud.SalonFactory.Client.Controls.ButtonB();
      this.canselButton = new Cloud.SalonFactory.Client.Controls.Button();
      this.bottom1Label = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.c3Tab)).BeginInit();
      this.c3Tab.SuspendLayout();
      this.tabPanel2.SuspendLayout();
      this.tabPanel3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.readerButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pdfButton)).BeginInit();
      this.tabPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.title)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.changeButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.canselButton)).BeginInit();
      this.SuspendLayout();
      // 
      // c3Tab
      // 
      this.c3Tab.ActiveIndex = 0;
      this.c3Tab.Controls.Add(this.tabPanel2);
      this.c3Tab.Controls.Add(this.tabPanel3);
      this.c3Tab.Controls.Add(this.tabPanel1);
      this.c3Tab.Location = new System.Drawing.Point(40, 70);
      this.c3Tab.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
      this.c3Tab.Name = "c3Tab";
      this.c3Tab.Size = new System.Drawing.Size(542, 500);
      this.c3Tab.Tab1Text = "オプション";
      this.c3Tab.Tab2Text = "お申込み情報";
      this.c3Tab.Tab3Text = "お支払情報";
      this.c3Tab.TabIndex = 0;
      this.c3Tab.TabStop = false;
      this.c3Tab.Text = "c3Tab1";
      this.c3Tab.PanelIndexChanging += new Cloud.SalonFactory.Client.Controls.PanelChangeEventHandler(this.c3Tab_PanelIndexChanging);
      // 
      // tabPanel2
      // 
      this.tabPanel2.Controls.Add(this.option3ApplyControl);
      this.tabPanel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.tabPanel2.Location = new System.Drawing.Point(15, 35);
      this.tabPanel2.Name = "tabPanel2";
      this.tabPanel2.Size = new System.Drawing.Size(512, 450);
      this.tabPanel2.TabIndex = 1;
      this.tabPanel2.TabWidth = 0;
      // 
      // option3ApplyControl
      // 
      this.option3ApplyControl.BackColor = System.Drawing.Color.White;
      this.option3ApplyControl.IsNew = false;
      this.option3ApplyControl.Location = new System.Drawing.Point(30, 10);
      this.option3ApplyControl.Name = "option3ApplyControl";
      this.option3ApplyControl.Size = new System.Drawing.Size(300, 300);
      this.option3ApplyControl.TabIndex = 0;
      // 
      // tabPanel3
      // 
      this.tabPanel3.Controls.Add(this.readerButton);
      this.tabPanel3.Controls.Add(this.pdfButton);
      this.tabPanel3.Controls.Add(this.sampleLabel);
      this.tabPanel3.Controls.Add(this.label29);
      this.tabPanel3.Controls.Add(this.option3CreditControl);
      this.tabPanel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.tabPanel3.Location = new System.Drawing.Point(15, 35);
      this.tabPanel3.Name = "tabPanel3";
      this.tabPanel3.Size = new System.Drawing.Size(512, 450);
      this.tabPanel3.TabIndex = 2;
      this.tabPanel3.TabWidth = 0;
      // 
      // readerButton
      // 
      this.readerButton.Image = global::Cloud.SalonFactory.Main.Properties.Resources.AcrobatLogo;
      this.readerButton.Location = new System.Drawing.Point(30, 116);
      this.readerButton.Name = "readerButton";
      this.readerButton.Size = new System.Drawing.Size(114, 34);
      this.readerButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.readerButton.TabIndex = 28;
      this.readerButton.TabStop = false;
      this.readerButton.Click += new System.EventHandler(this.readerButton_Click);
      // 
      // pdfButton
      // 
      this.pdfButton.ForeImage = null;
      this.pdfButton.Location = new System.Drawing.Point(30, 66);
      this.pdfButton.Name = "pdfButton";
      this.pdfButton.Size = new System.Drawing.Size(330, 32);
      this.pdfButton.TabIndex = 25;
      this.pdfButton.Text = "口座振替用紙をダウンロードする（PDF）";
      this.pdfButton.Click += new System.EventHandler(this.pdfButton_Click);
      // 
      // sampleLabel
      // 
      this.sampleLabel.AutoSize = true;
      this.sampleLabel.BackColor = System.Drawing.Color.White;
      this.sampleLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.White;
      this.sampleLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.sampleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.sampleLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Red;
      this.sampleLabel.Location = new System.Drawing.Point(380, 76);
      this.sampleLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
      this.sampleLabel.Name = "sampleLabel";
      this.sampleLabel.Size = new System.Drawing.Size(76, 12);
      this.sampleLabel.TabIndex = 26;
      this.sampleLabel.Text = "記入例はこちら";
      this.sampleLabel.Click += new System.EventHandler(this.sampleLabel_Click);
      // 
      // label29
      // 
      this.label29.AutoSize = true;
      this.label29.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label29.Location = new System.Drawing.Point(165, 121);
      this.label29.Name = "label29";
      this.label29.Size = new System.Drawing.Size(283, 33);
      this.label29.TabIndex = 27;
      this.label29.Text = "このファイルは Adobe PDF 形式で作成されています。\r\nご覧いただくには Acdobe Reader（無償） が必要です。\r\nお持ちでない方は右のボタンをクリックしてダウンロードしてください。";
      // 
      // option3CreditControl
      // 
      this.option3CreditControl.BackColor = System.Drawing.Color.White;
      this.option3CreditControl.IsNew = false;
      this.option3CreditControl.Location = new System.Drawing.Point(30, 10);
      this.option3CreditControl.Name = "option3CreditControl";
      this.option3CreditControl.Size = new System.Drawing.Size(300, 50);
      this.option3CreditControl.TabIndex = 0;
      // 
      // tabPanel1
      // 
      this.tabPanel1.Controls.Add(this.option3OptionControl);
      this.tabPanel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.tabPanel1.Location = new System.Drawing.Point(15, 35);
      this.tabPanel1.Name = "tabPanel1";
      this.tabPanel1.Size = new System.Drawing.Size(512, 450);
      this.tabPanel1.TabIndex = 0;
      this.tabPanel1.TabWidth = 0;
      // 
      // option3OptionControl
      // 
      this.option3OptionControl.BackColor = System.Drawing.Color.White;
      this.option3OptionControl.IsNew = false;
      this.option3OptionControl.Location = new System.Drawing.Point(30, 10);
      this.option3OptionControl.Name = "option3OptionControl";
      this.option3OptionControl.Size = new System.Drawing.Size(420, 440);
      this.option3OptionControl.TabIndex = 0;
      // 
      // title
      // 
      this.title.Location = new System.Drawing.Point(40, 20);
      this.title.Margin = new System.Windows.Forms.Padding(30);
      this.title.Name = "title";
      this.title.Size = new System.Drawing.Size(269, 34);
      this.title.TabIndex = 1;
      this.title.TabStop = false;
      this.title.Text = "登録内容の確認";
      this.title.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.OptionIcon;
      // 
      // changeButton
      // 
      this.changeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.changeButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.changeButton.Location = new System.Drawing.Point(323, 580);
      this.changeButton.Margin = new System.Windows.Forms.Padding(10, 10, 30, 30);
      this.changeButton.Name = "changeButton";
      this.changeButton.Size = new System.Drawing.Size(259, 67);
      this.changeButton.TabIndex = 1;
      this.changeButton.Text = "オプションの追加・登録";
      this.changeButton.Click += new System.EventHandler(this.changeButton_Click);
      // 
      // canselButton
      // 
      this.canselButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.canselButton.ForeImage = null;
      this.canselButton.Location = new System.Drawing.Point(228, 615);
      this.canselButton.Margin = new System.Windows.Forms.Padding(0);
      this.canselButton.Name = "canselButton";
      this.canselButton.Size = new System.Drawing.Size(90, 32);
      this.canselButton.TabIndex = 2;
      this.canselButton.Text = "キャンセル";
      this.canselButton.Click += new System.EventHandler(this.canselButton_Click);
      // 
      // bottom1Label
      // 
      this.bottom1Label.AutoSize = true;
      this.bottom1Label.BackColor = System.Drawing.Color.White;
      this.bottom1Label.Enabled = false;
      this.bottom1Label.Font = new System.Drawing.Font("MS UI Gothic", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.bottom1Label.Location = new System.Drawing.Point(38, 580);
      this.bottom1Label.Name = "bottom1Label";
      this.bottom1Label.Size = new System.Drawing.Size(142, 12);
      this.bottom1Label.TabIndex = 0;
      this.bottom1Label.Text = "今後発売予定のオプション";
      // 
      // Option3ChabgeForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(632, 686);
      this.ControlBox = false;
      this.Controls.Add(this.bottom1Label);
      this.Controls.Add(this.changeButton);
      this.Controls.Add(this.canselButton);
      this.Controls.Add(this.title);
      this.Controls.Add(this.c3Tab);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MinimumSize = new System.Drawing.Size(300, 300);
      this.Name = "Option3ChabgeForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "オプション";
      ((System.ComponentModel.ISupportInitialize)(this.c3Tab)).EndInit();
      this.c3Tab.ResumeLayout(false);
      this.tabPanel2.ResumeLayout(false);
      this.tabPanel3.ResumeLayout(false);
      this.tabPanel3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.readerButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pdfButton)).EndInit();
      this.tabPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.title)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.changeButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.canselButton)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private Cloud.SalonFactory.Client.Controls.C3Tab c3Tab;
    private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel3;
    private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel2;
    private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel1;
    private Cloud.SalonFactory.Client.Controls.Title title;
    private Cloud.SalonFactory.Main.Options.Controls.Option3ApplyControl option3ApplyControl;
    private Cloud.SalonFactory.Main.Options.Controls.Option3CreditControl option3CreditControl;
    private Cloud.SalonFactory.Main.Options.Controls.Option3OptionControl option3OptionControl;
    private Cloud.SalonFactory.Client.Controls.ButtonB changeButton;
    private Cloud.SalonFactory.Client.Controls.Button canselButton;
    private System.Windows.Forms.Label bottom1Label;
    private System.Windows.Forms.PictureBox readerButton;
    private Cloud.SalonFactory.Client.Controls.Button pdfButton;
    private Cloud.SalonFactory.Client.Controls.ColorLabel sampleLabel;
    private System.Windows.Forms.Label label29;
  }
}
