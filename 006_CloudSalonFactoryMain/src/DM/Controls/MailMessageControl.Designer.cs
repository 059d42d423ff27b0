using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.DM.Controls {
    partial class MailMessageControl {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent() {
            this.body = new LimitTextBox();
            this.subject = new LimitTextBox();
            this.subjectTitleLabel = new System.Windows.Forms.Label();
            this.bodyTitleLabel = new System.Windows.Forms.Label();
            this.customerNameButton = new ButtonS();
            this.customerSurNameButton = new ButtonS();
            this.customerFirstNameButton = new ButtonS();
            this.employeeButton = new ButtonS();
            this.sendYearButton = new ButtonS();
            this.sendMonthButton = new ButtonS();
            this.sendDayButton = new ButtonS();
            this.replaceButtonPanel = new System.Windows.Forms.Panel();
            this.kindButton = new ButtonS();
            ((System.ComponentModel.ISupportInitialize)(this.customerNameButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSurNameButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerFirstNameButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendYearButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendMonthButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendDayButton)).BeginInit();
            this.replaceButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kindButton)).BeginInit();
            this.SuspendLayout();
            // 
            // body
            // 
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.body.Location = new System.Drawing.Point(0, 119);
            this.body.Multiline = true;
            this.body.Name = "body";
            this.body.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.body.Size = new System.Drawing.Size(424, 231);
            this.body.TabIndex = 41;
            this.body.Enter += new System.EventHandler(this.mailTextBox_Enter);
            this.body.Leave += new System.EventHandler(this.subject_Leave);
            this.body.TextChanged += new System.EventHandler(this.body_TextChanged);
            // 
            // subject
            // 
            this.subject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.subject.Location = new System.Drawing.Point(0, 71);
            this.subject.Name = "subject";
            this.subject.Size = new System.Drawing.Size(424, 19);
            this.subject.TabIndex = 40;
            this.subject.Enter += new System.EventHandler(this.mailTextBox_Enter);
            this.subject.Leave += new System.EventHandler(this.subject_Leave);
            this.subject.TextChanged += new System.EventHandler(this.subject_TextChanged);
            // 
            // subjectTitleLabel
            // 
            this.subjectTitleLabel.AutoSize = true;
            this.subjectTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.subjectTitleLabel.Location = new System.Drawing.Point(-2, 56);
            this.subjectTitleLabel.Name = "subjectTitleLabel";
            this.subjectTitleLabel.Size = new System.Drawing.Size(31, 12);
            this.subjectTitleLabel.TabIndex = 38;
            this.subjectTitleLabel.Text = "件名";
            // 
            // bodyTitleLabel
            // 
            this.bodyTitleLabel.AutoSize = true;
            this.bodyTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bodyTitleLabel.Location = new System.Drawing.Point(-2, 104);
            this.bodyTitleLabel.Name = "bodyTitleLabel";
            this.bodyTitleLabel.Size = new System.Drawing.Size(31, 12);
            this.bodyTitleLabel.TabIndex = 39;
            this.bodyTitleLabel.Text = "本文";
            // 
            // customerNameButton
            // 
            this.customerNameButton.Location = new System.Drawing.Point(0, 27);
            this.customerNameButton.Name = "customerNameButton";
            this.customerNameButton.Size = new System.Drawing.Size(136, 22);
            this.customerNameButton.TabIndex = 59;
            this.customerNameButton.Text = "お客様名（氏名）";
            this.customerNameButton.Click += new System.EventHandler(this.insertReplaceStringButton_Click);
            // 
            // customerSurNameButton
            // 
            this.customerSurNameButton.Location = new System.Drawing.Point(143, -1);
            this.customerSurNameButton.Name = "customerSurNameButton";
            this.customerSurNameButton.Size = new System.Drawing.Size(136, 22);
            this.customerSurNameButton.TabIndex = 57;
            this.customerSurNameButton.Text = "お客様名（姓のみ）";
            this.customerSurNameButton.Click += new System.EventHandler(this.insertReplaceStringButton_Click);
            // 
            // customerFirstNameButton
            // 
            this.customerFirstNameButton.Location = new System.Drawing.Point(143, 27);
            this.customerFirstNameButton.Name = "customerFirstNameButton";
            this.customerFirstNameButton.Size = new System.Drawing.Size(136, 22);
            this.customerFirstNameButton.TabIndex = 60;
            this.customerFirstNameButton.Text = "お客様名（名のみ）";
            this.customerFirstNameButton.Click += new System.EventHandler(this.insertReplaceStringButton_Click);
            // 
            // employeeButton
            // 
            this.employeeButton.Location = new System.Drawing.Point(0, -1);
            this.employeeButton.Name = "employeeButton";
            this.employeeButton.Size = new System.Drawing.Size(136, 22);
            this.employeeButton.TabIndex = 56;
            this.employeeButton.Text = "担当者名";
            this.employeeButton.Click += new System.EventHandler(this.insertReplaceStringButton_Click);
            // 
            // sendYearButton
            // 
            this.sendYearButton.Location = new System.Drawing.Point(287, -1);
            this.sendYearButton.Name = "sendYearButton";
            this.sendYearButton.Size = new System.Drawing.Size(40, 22);
            this.sendYearButton.TabIndex = 58;
            this.sendYearButton.Text = "年";
            this.sendYearButton.Click += new System.EventHandler(this.insertReplaceStringButton_Click);
            // 
            // sendMonthButton
            // 
            this.sendMonthButton.Location = new System.Drawing.Point(335, -1);
            this.sendMonthButton.Name = "sendMonthButton";
            this.sendMonthButton.Size = new System.Drawing.Size(40, 22);
            this.sendMonthButton.TabIndex = 61;
            this.sendMonthButton.Text = "月";
            this.sendMonthButton.Click += new System.EventHandler(this.insertReplaceStringButton_Click);
            // 
            // sendDayButton
            // 
            this.sendDayButton.Location = new System.Drawing.Point(383, -1);
            this.sendDayButton.Name = "sendDayButton";
            this.sendDayButton.Size = new System.Drawing.Size(40, 22);
            this.sendDayButton.TabIndex = 62;
            this.sendDayButton.Text = "日";
            this.sendDayButton.Click += new System.EventHandler(this.insertReplaceStringButton_Click);
            // 
            // replaceButtonPanel
            // 
            this.replaceButtonPanel.Controls.Add(this.kindButton);
            this.replaceButtonPanel.Controls.Add(this.sendDayButton);
            this.replaceButtonPanel.Controls.Add(this.sendMonthButton);
            this.replaceButtonPanel.Controls.Add(this.sendYearButton);
            this.replaceButtonPanel.Controls.Add(this.employeeButton);
            this.replaceButtonPanel.Controls.Add(this.customerFirstNameButton);
            this.replaceButtonPanel.Controls.Add(this.customerSurNameButton);
            this.replaceButtonPanel.Controls.Add(this.customerNameButton);
            this.replaceButtonPanel.Location = new System.Drawing.Point(0, 0);
            this.replaceButtonPanel.Name = "replaceButtonPanel";
            this.replaceButtonPanel.Size = new System.Drawing.Size(423, 50);
            this.replaceButtonPanel.TabIndex = 62;
            // 
            // kindButton
            // 
            this.kindButton.Location = new System.Drawing.Point(287, 28);
            this.kindButton.Name = "kindButton";
            this.kindButton.Size = new System.Drawing.Size(136, 22);
            this.kindButton.TabIndex = 63;
            this.kindButton.Text = "お客様名（名のみ）";
            this.kindButton.Click += new System.EventHandler(this.insertReplaceStringButton_Click);
            // 
            // MailMessageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.replaceButtonPanel);
            this.Controls.Add(this.body);
            this.Controls.Add(this.subject);
            this.Controls.Add(this.subjectTitleLabel);
            this.Controls.Add(this.bodyTitleLabel);
            this.Name = "MailMessageControl";
            this.Size = new System.Drawing.Size(424, 350);
            ((System.ComponentModel.ISupportInitialize)(this.customerNameButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSurNameButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerFirstNameButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendYearButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendMonthButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendDayButton)).EndInit();
            this.replaceButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kindButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.LimitTextBox body;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox subject;
        private System.Windows.Forms.Label subjectTitleLabel;
        private System.Windows.Forms.Label bodyTitleLabel;
        private ButtonS customerNameButton;
        private ButtonS customerSurNameButton;
        private ButtonS customerFirstNameButton;
        private ButtonS employeeButton;
        private ButtonS sendYearButton;
        private ButtonS sendMonthButton;
        private ButtonS sendDayButton;
        private System.Windows.Forms.Panel replaceButtonPanel;
        private ButtonS kindButton;
    }
}
