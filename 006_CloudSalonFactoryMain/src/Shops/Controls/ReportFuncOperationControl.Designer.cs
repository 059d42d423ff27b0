namespace Cloud.SalonFactory.Main.Shops.Controls
{
    partial class ReportFuncOperationControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.optionCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.mainEnvironmentCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.authorizeUpdateCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.userUpdateCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.regiEnvironmentCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.regiCheckCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.drawerOpenCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.menuDeleteCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.menuUpdateCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.menuInsertCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.pointUpdateCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.reserveDelete = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.reserveUpdateCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.reserveInsertCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.mainEndCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.mainStartCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.settingPanel = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationPanel();
            this.userPanel = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationPanel();
            this.registerPanel = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationPanel();
            this.menuPanel = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationPanel();
            this.pointPanel = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationPanel();
            this.slipPanel = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationPanel();
            this.reservePanel = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationPanel();
            this.mainPanel = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationPanel();
            this.receiptPrintCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.slipDeleteCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.cominShopCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.slipInsertCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.slipUpdateCheck = new Cloud.SalonFactory.Main.Shops.Controls.ReportFuncOperationCheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.optionCheck);
            this.panel1.Controls.Add(this.mainEnvironmentCheck);
            this.panel1.Controls.Add(this.authorizeUpdateCheck);
            this.panel1.Controls.Add(this.userUpdateCheck);
            this.panel1.Controls.Add(this.regiEnvironmentCheck);
            this.panel1.Controls.Add(this.regiCheckCheck);
            this.panel1.Controls.Add(this.drawerOpenCheck);
            this.panel1.Controls.Add(this.menuDeleteCheck);
            this.panel1.Controls.Add(this.menuUpdateCheck);
            this.panel1.Controls.Add(this.menuInsertCheck);
            this.panel1.Controls.Add(this.pointUpdateCheck);
            this.panel1.Controls.Add(this.reserveDelete);
            this.panel1.Controls.Add(this.reserveUpdateCheck);
            this.panel1.Controls.Add(this.reserveInsertCheck);
            this.panel1.Controls.Add(this.mainEndCheck);
            this.panel1.Controls.Add(this.mainStartCheck);
            this.panel1.Controls.Add(this.settingPanel);
            this.panel1.Controls.Add(this.userPanel);
            this.panel1.Controls.Add(this.registerPanel);
            this.panel1.Controls.Add(this.menuPanel);
            this.panel1.Controls.Add(this.pointPanel);
            this.panel1.Controls.Add(this.slipPanel);
            this.panel1.Controls.Add(this.reservePanel);
            this.panel1.Controls.Add(this.mainPanel);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(321, 352);
            this.panel1.TabIndex = 0;
            // 
            // optionCheck
            // 
            this.optionCheck.AutoSize = true;
            this.optionCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.optionCheck.Location = new System.Drawing.Point(135, 331);
            this.optionCheck.Name = "optionCheck";
            this.optionCheck.Size = new System.Drawing.Size(121, 16);
            this.optionCheck.TabIndex = 27;
            this.optionCheck.Text = "オプション申込・解約";
            this.optionCheck.UseVisualStyleBackColor = true;
            this.optionCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // mainEnvironmentCheck
            // 
            this.mainEnvironmentCheck.AutoSize = true;
            this.mainEnvironmentCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.mainEnvironmentCheck.Location = new System.Drawing.Point(36, 331);
            this.mainEnvironmentCheck.Name = "mainEnvironmentCheck";
            this.mainEnvironmentCheck.Size = new System.Drawing.Size(100, 16);
            this.mainEnvironmentCheck.TabIndex = 26;
            this.mainEnvironmentCheck.Text = "サロファクの設定";
            this.mainEnvironmentCheck.UseVisualStyleBackColor = true;
            this.mainEnvironmentCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // authorizeUpdateCheck
            // 
            this.authorizeUpdateCheck.AutoSize = true;
            this.authorizeUpdateCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.authorizeUpdateCheck.Location = new System.Drawing.Point(135, 290);
            this.authorizeUpdateCheck.Name = "authorizeUpdateCheck";
            this.authorizeUpdateCheck.Size = new System.Drawing.Size(118, 16);
            this.authorizeUpdateCheck.TabIndex = 24;
            this.authorizeUpdateCheck.Text = "利用者権限の編集";
            this.authorizeUpdateCheck.UseVisualStyleBackColor = true;
            this.authorizeUpdateCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // userUpdateCheck
            // 
            this.userUpdateCheck.AutoSize = true;
            this.userUpdateCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.userUpdateCheck.Location = new System.Drawing.Point(36, 290);
            this.userUpdateCheck.Name = "userUpdateCheck";
            this.userUpdateCheck.Size = new System.Drawing.Size(94, 16);
            this.userUpdateCheck.TabIndex = 23;
            this.userUpdateCheck.Text = "利用者の編集";
            this.userUpdateCheck.UseVisualStyleBackColor = true;
            this.userUpdateCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // regiEnvironmentCheck
            // 
            this.regiEnvironmentCheck.AutoSize = true;
            this.regiEnvironmentCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.regiEnvironmentCheck.Location = new System.Drawing.Point(234, 249);
            this.regiEnvironmentCheck.Name = "regiEnvironmentCheck";
            this.regiEnvironmentCheck.Size = new System.Drawing.Size(67, 16);
            this.regiEnvironmentCheck.TabIndex = 22;
            this.regiEnvironmentCheck.Text = "レジ設定";
            this.regiEnvironmentCheck.UseVisualStyleBackColor = true;
            this.regiEnvironmentCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // regiCheckCheck
            // 
            this.regiCheckCheck.AutoSize = true;
            this.regiCheckCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.regiCheckCheck.Location = new System.Drawing.Point(135, 249);
            this.regiCheckCheck.Name = "regiCheckCheck";
            this.regiCheckCheck.Size = new System.Drawing.Size(91, 16);
            this.regiCheckCheck.TabIndex = 21;
            this.regiCheckCheck.Text = "レジ履歴編集";
            this.regiCheckCheck.UseVisualStyleBackColor = true;
            this.regiCheckCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // drawerOpenCheck
            // 
            this.drawerOpenCheck.AutoSize = true;
            this.drawerOpenCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.drawerOpenCheck.Location = new System.Drawing.Point(36, 249);
            this.drawerOpenCheck.Name = "drawerOpenCheck";
            this.drawerOpenCheck.Size = new System.Drawing.Size(88, 16);
            this.drawerOpenCheck.TabIndex = 20;
            this.drawerOpenCheck.Text = "ドロアオープン";
            this.drawerOpenCheck.UseVisualStyleBackColor = true;
            this.drawerOpenCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // menuDeleteCheck
            // 
            this.menuDeleteCheck.AutoSize = true;
            this.menuDeleteCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.menuDeleteCheck.Location = new System.Drawing.Point(234, 208);
            this.menuDeleteCheck.Name = "menuDeleteCheck";
            this.menuDeleteCheck.Size = new System.Drawing.Size(48, 16);
            this.menuDeleteCheck.TabIndex = 19;
            this.menuDeleteCheck.Text = "削除";
            this.menuDeleteCheck.UseVisualStyleBackColor = true;
            this.menuDeleteCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // menuUpdateCheck
            // 
            this.menuUpdateCheck.AutoSize = true;
            this.menuUpdateCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.menuUpdateCheck.Location = new System.Drawing.Point(135, 208);
            this.menuUpdateCheck.Name = "menuUpdateCheck";
            this.menuUpdateCheck.Size = new System.Drawing.Size(48, 16);
            this.menuUpdateCheck.TabIndex = 13;
            this.menuUpdateCheck.Text = "変更";
            this.menuUpdateCheck.UseVisualStyleBackColor = true;
            this.menuUpdateCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // menuInsertCheck
            // 
            this.menuInsertCheck.AutoSize = true;
            this.menuInsertCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.menuInsertCheck.Location = new System.Drawing.Point(36, 208);
            this.menuInsertCheck.Name = "menuInsertCheck";
            this.menuInsertCheck.Size = new System.Drawing.Size(48, 16);
            this.menuInsertCheck.TabIndex = 12;
            this.menuInsertCheck.Text = "登録";
            this.menuInsertCheck.UseVisualStyleBackColor = true;
            this.menuInsertCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // pointUpdateCheck
            // 
            this.pointUpdateCheck.AutoSize = true;
            this.pointUpdateCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.pointUpdateCheck.Location = new System.Drawing.Point(36, 167);
            this.pointUpdateCheck.Name = "pointUpdateCheck";
            this.pointUpdateCheck.Size = new System.Drawing.Size(84, 16);
            this.pointUpdateCheck.TabIndex = 11;
            this.pointUpdateCheck.Text = "ポイント編集";
            this.pointUpdateCheck.UseVisualStyleBackColor = true;
            this.pointUpdateCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // reserveDelete
            // 
            this.reserveDelete.AutoSize = true;
            this.reserveDelete.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.reserveDelete.Location = new System.Drawing.Point(234, 63);
            this.reserveDelete.Name = "reserveDelete";
            this.reserveDelete.Size = new System.Drawing.Size(48, 16);
            this.reserveDelete.TabIndex = 14;
            this.reserveDelete.Text = "削除";
            this.reserveDelete.UseVisualStyleBackColor = true;
            this.reserveDelete.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // reserveUpdateCheck
            // 
            this.reserveUpdateCheck.AutoSize = true;
            this.reserveUpdateCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.reserveUpdateCheck.Location = new System.Drawing.Point(135, 63);
            this.reserveUpdateCheck.Name = "reserveUpdateCheck";
            this.reserveUpdateCheck.Size = new System.Drawing.Size(48, 16);
            this.reserveUpdateCheck.TabIndex = 9;
            this.reserveUpdateCheck.Text = "変更";
            this.reserveUpdateCheck.UseVisualStyleBackColor = true;
            this.reserveUpdateCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // reserveInsertCheck
            // 
            this.reserveInsertCheck.AutoSize = true;
            this.reserveInsertCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.reserveInsertCheck.Location = new System.Drawing.Point(36, 63);
            this.reserveInsertCheck.Name = "reserveInsertCheck";
            this.reserveInsertCheck.Size = new System.Drawing.Size(48, 16);
            this.reserveInsertCheck.TabIndex = 8;
            this.reserveInsertCheck.Text = "登録";
            this.reserveInsertCheck.UseVisualStyleBackColor = true;
            this.reserveInsertCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // mainEndCheck
            // 
            this.mainEndCheck.AutoSize = true;
            this.mainEndCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.mainEndCheck.Location = new System.Drawing.Point(135, 22);
            this.mainEndCheck.Name = "mainEndCheck";
            this.mainEndCheck.Size = new System.Drawing.Size(48, 16);
            this.mainEndCheck.TabIndex = 7;
            this.mainEndCheck.Text = "終了";
            this.mainEndCheck.UseVisualStyleBackColor = true;
            this.mainEndCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // mainStartCheck
            // 
            this.mainStartCheck.AutoSize = true;
            this.mainStartCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.mainStartCheck.Location = new System.Drawing.Point(36, 22);
            this.mainStartCheck.Name = "mainStartCheck";
            this.mainStartCheck.Size = new System.Drawing.Size(48, 16);
            this.mainStartCheck.TabIndex = 6;
            this.mainStartCheck.Text = "起動";
            this.mainStartCheck.UseVisualStyleBackColor = true;
            this.mainStartCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // settingPanel
            // 
            this.settingPanel.IsSelected = false;
            this.settingPanel.Location = new System.Drawing.Point(0, 309);
            this.settingPanel.Name = "settingPanel";
            this.settingPanel.Size = new System.Drawing.Size(321, 42);
            this.settingPanel.TabIndex = 24;
            this.settingPanel.Title = "設定";
            // 
            // userPanel
            // 
            this.userPanel.IsSelected = false;
            this.userPanel.Location = new System.Drawing.Point(0, 268);
            this.userPanel.Name = "userPanel";
            this.userPanel.Size = new System.Drawing.Size(321, 42);
            this.userPanel.TabIndex = 23;
            this.userPanel.Title = "利用者";
            // 
            // registerPanel
            // 
            this.registerPanel.IsSelected = false;
            this.registerPanel.Location = new System.Drawing.Point(0, 227);
            this.registerPanel.Name = "registerPanel";
            this.registerPanel.Size = new System.Drawing.Size(321, 42);
            this.registerPanel.TabIndex = 20;
            this.registerPanel.Title = "レジ・レシート";
            // 
            // menuPanel
            // 
            this.menuPanel.IsSelected = false;
            this.menuPanel.Location = new System.Drawing.Point(0, 186);
            this.menuPanel.Name = "menuPanel";
            this.menuPanel.Size = new System.Drawing.Size(321, 42);
            this.menuPanel.TabIndex = 17;
            this.menuPanel.Title = "技術・商品メニューの編集時";
            // 
            // pointPanel
            // 
            this.pointPanel.IsSelected = false;
            this.pointPanel.Location = new System.Drawing.Point(0, 145);
            this.pointPanel.Name = "pointPanel";
            this.pointPanel.Size = new System.Drawing.Size(321, 42);
            this.pointPanel.TabIndex = 16;
            this.pointPanel.Title = "ポイント";
            // 
            // slipPanel
            // 
            this.slipPanel.IsSelected = false;
            this.slipPanel.Location = new System.Drawing.Point(0, 82);
            this.slipPanel.Name = "slipPanel";
            this.slipPanel.Size = new System.Drawing.Size(321, 64);
            this.slipPanel.TabIndex = 15;
            this.slipPanel.Title = "来店・売上";
            // 
            // reservePanel
            // 
            this.reservePanel.IsSelected = false;
            this.reservePanel.Location = new System.Drawing.Point(0, 41);
            this.reservePanel.Name = "reservePanel";
            this.reservePanel.Size = new System.Drawing.Size(321, 42);
            this.reservePanel.TabIndex = 8;
            this.reservePanel.Title = "予約";
            // 
            // mainPanel
            // 
            this.mainPanel.IsSelected = false;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(321, 42);
            this.mainPanel.TabIndex = 0;
            this.mainPanel.Title = "起動・終了";
            // 
            // receiptPrintCheck
            // 
            this.receiptPrintCheck.AutoSize = true;
            this.receiptPrintCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.receiptPrintCheck.Location = new System.Drawing.Point(135, 126);
            this.receiptPrintCheck.Name = "receiptPrintCheck";
            this.receiptPrintCheck.Size = new System.Drawing.Size(84, 16);
            this.receiptPrintCheck.TabIndex = 18;
            this.receiptPrintCheck.Text = "領収書発行";
            this.receiptPrintCheck.UseVisualStyleBackColor = true;
            this.receiptPrintCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // slipDeleteCheck
            // 
            this.slipDeleteCheck.AutoSize = true;
            this.slipDeleteCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.slipDeleteCheck.Location = new System.Drawing.Point(36, 126);
            this.slipDeleteCheck.Name = "slipDeleteCheck";
            this.slipDeleteCheck.Size = new System.Drawing.Size(72, 16);
            this.slipDeleteCheck.TabIndex = 27;
            this.slipDeleteCheck.Text = "売上削除";
            this.slipDeleteCheck.UseVisualStyleBackColor = true;
            this.slipDeleteCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // cominShopCheck
            // 
            this.cominShopCheck.AutoSize = true;
            this.cominShopCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.cominShopCheck.Location = new System.Drawing.Point(36, 104);
            this.cominShopCheck.Name = "cominShopCheck";
            this.cominShopCheck.Size = new System.Drawing.Size(48, 16);
            this.cominShopCheck.TabIndex = 10;
            this.cominShopCheck.Text = "来店";
            this.cominShopCheck.UseVisualStyleBackColor = true;
            this.cominShopCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // slipInsertCheck
            // 
            this.slipInsertCheck.AutoSize = true;
            this.slipInsertCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.slipInsertCheck.Location = new System.Drawing.Point(135, 104);
            this.slipInsertCheck.Name = "slipInsertCheck";
            this.slipInsertCheck.Size = new System.Drawing.Size(72, 16);
            this.slipInsertCheck.TabIndex = 15;
            this.slipInsertCheck.Text = "売上登録";
            this.slipInsertCheck.UseVisualStyleBackColor = true;
            this.slipInsertCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // slipUpdateCheck
            // 
            this.slipUpdateCheck.AutoSize = true;
            this.slipUpdateCheck.ReportFuncOperationKind = new Cloud.SalonFactory.Common.Types.ReportFuncOperationKind();
            this.slipUpdateCheck.Location = new System.Drawing.Point(234, 104);
            this.slipUpdateCheck.Name = "slipUpdateCheck";
            this.slipUpdateCheck.Size = new System.Drawing.Size(72, 16);
            this.slipUpdateCheck.TabIndex = 16;
            this.slipUpdateCheck.Text = "売上変更";
            this.slipUpdateCheck.UseVisualStyleBackColor = true;
            this.slipUpdateCheck.CheckedChanged += new System.EventHandler(this.checBox_CheckedChanged);
            // 
            // ReportFuncOperationKindsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.receiptPrintCheck);
            this.Controls.Add(this.slipDeleteCheck);
            this.Controls.Add(this.cominShopCheck);
            this.Controls.Add(this.slipInsertCheck);
            this.Controls.Add(this.slipUpdateCheck);
            this.Controls.Add(this.panel1);
            this.Name = "ReportFuncOperationKindsControl";
            this.Size = new System.Drawing.Size(338, 352);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private ReportFuncOperationCheckBox mainStartCheck;
        private ReportFuncOperationCheckBox mainEndCheck;
        private ReportFuncOperationCheckBox receiptPrintCheck;
        private ReportFuncOperationCheckBox slipUpdateCheck;
        private ReportFuncOperationCheckBox slipInsertCheck;
        private ReportFuncOperationCheckBox reserveDelete;
        private ReportFuncOperationCheckBox menuUpdateCheck;
        private ReportFuncOperationCheckBox menuInsertCheck;
        private ReportFuncOperationCheckBox pointUpdateCheck;
        private ReportFuncOperationCheckBox cominShopCheck;
        private ReportFuncOperationCheckBox reserveUpdateCheck;
        private ReportFuncOperationCheckBox reserveInsertCheck;
        private ReportFuncOperationCheckBox authorizeUpdateCheck;
        private ReportFuncOperationCheckBox userUpdateCheck;
        private ReportFuncOperationCheckBox regiEnvironmentCheck;
        private ReportFuncOperationCheckBox regiCheckCheck;
        private ReportFuncOperationCheckBox drawerOpenCheck;
        private ReportFuncOperationCheckBox menuDeleteCheck;
        private ReportFuncOperationCheckBox optionCheck;
        private ReportFuncOperationCheckBox mainEnvironmentCheck;
        private ReportFuncOperationCheckBox slipDeleteCheck;
        private ReportFuncOperationPanel mainPanel;
        private ReportFuncOperationPanel registerPanel;
        private ReportFuncOperationPanel menuPanel;
        private ReportFuncOperationPanel pointPanel;
        private ReportFuncOperationPanel slipPanel;
        private ReportFuncOperationPanel reservePanel;
        private ReportFuncOperationPanel settingPanel;
        private ReportFuncOperationPanel userPanel;
    }
}
