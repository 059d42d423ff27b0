/*
 * Shows a read-only summary of a mail setting before it is saved, and saves it once the user
 * confirms. The constructor stores the setting, its history and the original history details.
 * Initialize then builds the spread, and SetControlValue copies the setting's fields into labels
 * and text boxes; for sales mail kinds it also adds one spread row per history detail.
 * insertButton_Click either opens the option lock dialog or saves through DMMailSettingDao. A save
 * works on clones of the setting and history, inserts them with new numbers or updates them,
 * copies the saved values back, and closes with Result set to Inserted or Updated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Sys;
using FarPoint.Win.Spread.CellType;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.DM
{
    public class MailSendConfirmForm : SalonFactoryDetailFormBase
    {
        private IContainer components;
        private DefaultMenu defaultMenu1;
        private Frame frame1;
        private Panel customerListPanel;
        private FarPoint.Win.Spread.FpSpread spread;
        private FarPoint.Win.Spread.SheetView spread_Sheet;
        private Label label4;
        private Label countLabel;
        private Label label9;
        private Line line3;
        private Cloud.SalonFactory.Client.Controls.Button cancelButton;
        private ButtonB insertButton;
        private Label label1;
        private Label memoTitleLabel;
        private OptionTitle title1;
        private Label timingTimeLabel;
        private Label timingDateLabel;
        private Label memoLabel;
        private Label employeeLabel;
        private Label label3;
        private Frame2 frame21;
        private LimitTextBox body;
        private LimitTextBox subject;
        private Label subjectTitleLabel;
        private Label bodyTitleLabel;
        private Label emailKindLabel;
        private Panel timingPanel;
        private Label label5;
        private Frame2 frame22;
        private Label label7;
        private Label label6;
        private MessageKindLabel messageKindLabel1;
        private Label overviewLabel;
        private Label label8;
        private Label label2;
        private Label completeReoprtKindLabel;

        /// <summary>
        /// Disposes the container-owned components only on an explicit dispose, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailSendConfirmForm));
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.completeReoprtKindLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.memoLabel = new System.Windows.Forms.Label();
            this.overviewLabel = new System.Windows.Forms.Label();
            this.memoTitleLabel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.messageKindLabel1 = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.timingPanel = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.frame22 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.label7 = new System.Windows.Forms.Label();
            this.timingTimeLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.timingDateLabel = new System.Windows.Forms.Label();
            this.emailKindLabel = new System.Windows.Forms.Label();
            this.employeeLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.customerListPanel = new System.Windows.Forms.Panel();
            this.spread = new FarPoint.Win.Spread.FpSpread();
            this.spread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.label4 = new System.Windows.Forms.Label();
            this.countLabel = new System.Windows.Forms.Label();
            this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
            this.label9 = new System.Windows.Forms.Label();
            this.cancelButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.insertButton = new Cloud.SalonFactory.Client.Controls.ButtonB();
            this.label1 = new System.Windows.Forms.Label();
            this.frame21 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.body = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.subject = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.subjectTitleLabel = new System.Windows.Forms.Label();
            this.bodyTitleLabel = new System.Windows.Forms.Label();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            this.timingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame22)).BeginInit();
            this.frame22.SuspendLayout();
            this.customerListPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
            this.frame21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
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
            this.frame1.Controls.Add(this.completeReoprtKindLabel);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.memoLabel);
            this.frame1.Controls.Add(this.overviewLabel);
            this.frame1.Controls.Add(this.memoTitleLabel);
            this.frame1.Controls.Add(this.label8);
            this.frame1.Controls.Add(this.messageKindLabel1);
            this.frame1.Controls.Add(this.timingPanel);
            this.frame1.Controls.Add(this.emailKindLabel);
            this.frame1.Controls.Add(this.employeeLabel);
            this.frame1.Controls.Add(this.label3);
            this.frame1.Controls.Add(this.customerListPanel);
            this.frame1.Controls.Add(this.label9);
            this.frame1.Controls.Add(this.cancelButton);
            this.frame1.Controls.Add(this.insertButton);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.frame21);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Location = new System.Drawing.Point(12, 86);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(904, 602);
            this.frame1.TabIndex = 2;
            // 
            // completeReoprtKindLabel
            // 
            this.completeReoprtKindLabel.AutoSize = true;
            this.completeReoprtKindLabel.Location = new System.Drawing.Point(529, 487);
            this.completeReoprtKindLabel.Name = "completeReoprtKindLabel";
            this.completeReoprtKindLabel.Size = new System.Drawing.Size(51, 12);
            this.completeReoprtKindLabel.TabIndex = 84;
            this.completeReoprtKindLabel.Text = "来店日の";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(395, 487);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 12);
            this.label2.TabIndex = 83;
            this.label2.Text = "送信結果の通知";
            // 
            // memoLabel
            // 
            this.memoLabel.AutoSize = true;
            this.memoLabel.Location = new System.Drawing.Point(804, 32);
            this.memoLabel.Name = "memoLabel";
            this.memoLabel.Size = new System.Drawing.Size(51, 12);
            this.memoLabel.TabIndex = 70;
            this.memoLabel.Text = "来店日の";
            // 
            // overviewLabel
            // 
            this.overviewLabel.AutoSize = true;
            this.overviewLabel.Location = new System.Drawing.Point(84, 102);
            this.overviewLabel.Name = "overviewLabel";
            this.overviewLabel.Size = new System.Drawing.Size(51, 12);
            this.overviewLabel.TabIndex = 76;
            this.overviewLabel.Text = "来店日の";
            // 
            // memoTitleLabel
            // 
            this.memoTitleLabel.AutoSize = true;
            this.memoTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.memoTitleLabel.Location = new System.Drawing.Point(711, 32);
            this.memoTitleLabel.Name = "memoTitleLabel";
            this.memoTitleLabel.Size = new System.Drawing.Size(24, 12);
            this.memoTitleLabel.TabIndex = 39;
            this.memoTitleLabel.Text = "メモ";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(28, 102);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 12);
            this.label8.TabIndex = 75;
            this.label8.Text = "送信メモ";
            // 
            // messageKindLabel1
            // 
            this.messageKindLabel1.AutoSize = true;
            this.messageKindLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel1.Location = new System.Drawing.Point(252, 34);
            this.messageKindLabel1.Name = "messageKindLabel1";
            this.messageKindLabel1.Size = new System.Drawing.Size(105, 12);
            this.messageKindLabel1.TabIndex = 74;
            this.messageKindLabel1.Text = "messageKindLabel1";
            // 
            // timingPanel
            // 
            this.timingPanel.Controls.Add(this.label5);
            this.timingPanel.Controls.Add(this.frame22);
            this.timingPanel.Location = new System.Drawing.Point(28, 126);
            this.timingPanel.Name = "timingPanel";
            this.timingPanel.Size = new System.Drawing.Size(348, 85);
            this.timingPanel.TabIndex = 73;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 12);
            this.label5.TabIndex = 51;
            this.label5.Text = "メールを送信するタイミング";
            // 
            // frame22
            // 
            this.frame22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frame22.BackColor = System.Drawing.Color.White;
            this.frame22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame22.BackgroundImage")));
            this.frame22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame22.Controls.Add(this.label7);
            this.frame22.Controls.Add(this.timingTimeLabel);
            this.frame22.Controls.Add(this.label6);
            this.frame22.Controls.Add(this.timingDateLabel);
            this.frame22.Location = new System.Drawing.Point(-3, 15);
            this.frame22.Name = "frame22";
            this.frame22.Size = new System.Drawing.Size(355, 71);
            this.frame22.TabIndex = 50;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(17, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 12);
            this.label7.TabIndex = 53;
            this.label7.Text = "送信時間";
            // 
            // timingTimeLabel
            // 
            this.timingTimeLabel.AutoSize = true;
            this.timingTimeLabel.Location = new System.Drawing.Point(110, 43);
            this.timingTimeLabel.Name = "timingTimeLabel";
            this.timingTimeLabel.Size = new System.Drawing.Size(51, 12);
            this.timingTimeLabel.TabIndex = 56;
            this.timingTimeLabel.Text = "来店日の";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(17, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 12);
            this.label6.TabIndex = 52;
            this.label6.Text = "送信日";
            // 
            // timingDateLabel
            // 
            this.timingDateLabel.AutoSize = true;
            this.timingDateLabel.Location = new System.Drawing.Point(110, 15);
            this.timingDateLabel.Name = "timingDateLabel";
            this.timingDateLabel.Size = new System.Drawing.Size(51, 12);
            this.timingDateLabel.TabIndex = 55;
            this.timingDateLabel.Text = "来店日の";
            // 
            // emailKindLabel
            // 
            this.emailKindLabel.AutoSize = true;
            this.emailKindLabel.Location = new System.Drawing.Point(127, 75);
            this.emailKindLabel.Name = "emailKindLabel";
            this.emailKindLabel.Size = new System.Drawing.Size(51, 12);
            this.emailKindLabel.TabIndex = 71;
            this.emailKindLabel.Text = "来店日の";
            // 
            // employeeLabel
            // 
            this.employeeLabel.Location = new System.Drawing.Point(253, 214);
            this.employeeLabel.Name = "employeeLabel";
            this.employeeLabel.Size = new System.Drawing.Size(121, 12);
            this.employeeLabel.TabIndex = 68;
            this.employeeLabel.Text = "来店日の";
            this.employeeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(177, 214);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 12);
            this.label3.TabIndex = 67;
            this.label3.Text = "送信担当者";
            // 
            // customerListPanel
            // 
            this.customerListPanel.Controls.Add(this.spread);
            this.customerListPanel.Controls.Add(this.label4);
            this.customerListPanel.Controls.Add(this.countLabel);
            this.customerListPanel.Controls.Add(this.line3);
            this.customerListPanel.Location = new System.Drawing.Point(30, 234);
            this.customerListPanel.Name = "customerListPanel";
            this.customerListPanel.Size = new System.Drawing.Size(341, 335);
            this.customerListPanel.TabIndex = 65;
            // 
            // spread
            // 
            this.spread.AccessibleDescription = "reserveListSpread, Sheet1, Row 0, Column 0, ";
            this.spread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spread.BackColor = System.Drawing.Color.White;
            this.spread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spread.Location = new System.Drawing.Point(0, 25);
            this.spread.Name = "spread";
            this.spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.spread_Sheet});
            this.spread.Size = new System.Drawing.Size(341, 294);
            this.spread.TabIndex = 45;
            // 
            // spread_Sheet
            // 
            this.spread_Sheet.Reset();
            this.spread_Sheet.SheetName = "Sheet1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(-5, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "送信対象者一覧";
            // 
            // countLabel
            // 
            this.countLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.countLabel.Location = new System.Drawing.Point(0, 322);
            this.countLabel.Name = "countLabel";
            this.countLabel.Size = new System.Drawing.Size(341, 12);
            this.countLabel.TabIndex = 56;
            this.countLabel.Text = "来店日の";
            this.countLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // line3
            // 
            this.line3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.line3.Location = new System.Drawing.Point(-1, 1);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(341, 1);
            this.line3.TabIndex = 47;
            this.line3.Text = "line3";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(28, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(73, 12);
            this.label9.TabIndex = 58;
            this.label9.Text = "メールの種類";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.ForeImage = null;
            this.cancelButton.Location = new System.Drawing.Point(537, 510);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(106, 32);
            this.cancelButton.TabIndex = 44;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // insertButton
            // 
            this.insertButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.insertButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.insertButton.Location = new System.Drawing.Point(649, 510);
            this.insertButton.Name = "insertButton";
            this.insertButton.Size = new System.Drawing.Size(226, 67);
            this.insertButton.TabIndex = 43;
            this.insertButton.Text = "送信予約";
            this.insertButton.Click += new System.EventHandler(this.insertButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(395, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 12);
            this.label1.TabIndex = 41;
            this.label1.Text = "送信メール";
            // 
            // frame21
            // 
            this.frame21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.frame21.BackColor = System.Drawing.Color.White;
            this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
            this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame21.Controls.Add(this.body);
            this.frame21.Controls.Add(this.subject);
            this.frame21.Controls.Add(this.subjectTitleLabel);
            this.frame21.Controls.Add(this.bodyTitleLabel);
            this.frame21.Location = new System.Drawing.Point(397, 93);
            this.frame21.Name = "frame21";
            this.frame21.Size = new System.Drawing.Size(475, 388);
            this.frame21.TabIndex = 40;
            // 
            // body
            // 
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.body.BackColor = System.Drawing.SystemColors.Window;
            this.body.Location = new System.Drawing.Point(26, 84);
            this.body.Multiline = true;
            this.body.Name = "body";
            this.body.ReadOnly = true;
            this.body.Size = new System.Drawing.Size(424, 278);
            this.body.TabIndex = 47;
            // 
            // subject
            // 
            this.subject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.subject.BackColor = System.Drawing.SystemColors.Window;
            this.subject.Location = new System.Drawing.Point(26, 36);
            this.subject.Name = "subject";
            this.subject.ReadOnly = true;
            this.subject.Size = new System.Drawing.Size(424, 19);
            this.subject.TabIndex = 46;
            // 
            // subjectTitleLabel
            // 
            this.subjectTitleLabel.AutoSize = true;
            this.subjectTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.subjectTitleLabel.Location = new System.Drawing.Point(24, 21);
            this.subjectTitleLabel.Name = "subjectTitleLabel";
            this.subjectTitleLabel.Size = new System.Drawing.Size(31, 12);
            this.subjectTitleLabel.TabIndex = 44;
            this.subjectTitleLabel.Text = "件名";
            // 
            // bodyTitleLabel
            // 
            this.bodyTitleLabel.AutoSize = true;
            this.bodyTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bodyTitleLabel.Location = new System.Drawing.Point(24, 69);
            this.bodyTitleLabel.Name = "bodyTitleLabel";
            this.bodyTitleLabel.Size = new System.Drawing.Size(31, 12);
            this.bodyTitleLabel.TabIndex = 45;
            this.bodyTitleLabel.Text = "本文";
            // 
            // title1
            // 
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(216, 37);
            this.title1.TabIndex = 36;
            this.title1.TabStop = false;
            this.title1.Text = "メール送信設定の確認";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.DMIcon;
            // 
            // defaultMenu1
            // 
            this.defaultMenu1.ActiveControl = null;
            this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new System.Drawing.Size(928, 80);
            this.defaultMenu1.TabIndex = 0;
            this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // MailSendConfirmForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(928, 702);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.defaultMenu1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "MailSendConfirmForm";
            this.Text = "MailSendSettingConfirmForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            this.timingPanel.ResumeLayout(false);
            this.timingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame22)).EndInit();
            this.frame22.ResumeLayout(false);
            this.frame22.PerformLayout();
            this.customerListPanel.ResumeLayout(false);
            this.customerListPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
            this.frame21.ResumeLayout(false);
            this.frame21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Replaced after a successful save with the value returned by mailSetting.Copy, so the
        /// caller's object reflects what was stored.
        /// </summary>
        private DMMailSetting dmMailSetting;
        /// <summary>
        /// May be null: insertButton_Click checks for that, while SetControlValue reads its Details
        /// only when the mail kind is a sales kind.
        /// </summary>
        private DMHistory dmHistory;
        /// <summary>
        /// Detail list as it stood before editing; it is used only by the update path, which passes
        /// it to DMMailSettingDao.Update next to the edited history.
        /// </summary>
        private IList<DMHistory.Detail> originDetails;

        /// <summary>
        /// The fields must be assigned before Initialize runs, because SetControlValue reads them
        /// while the form is being built.
        /// </summary>
        public MailSendConfirmForm(DMMailSetting dmMailSetting, DMHistory dmHistory, IList<DMHistory.Detail> originDetails)
        {
            InitializeComponent();
            this.dmHistory = dmHistory;
            this.dmMailSetting = dmMailSetting;
            this.originDetails = originDetails;

            Initialize();
        }
        /// <summary>
        /// Layout stays suspended while the spread is designed and the values are filled in, so the
        /// form lays out once at the end rather than on every change.
        /// </summary>
        private void Initialize()
        {
            SuspendLayout();
            Text = "メール送信設定の確認";
            InitializeForm(Text);
            SalonFactoryFormBase.InitializeSpread(spread);
            DesignSpread();
            // Refreshes the title's availability flag from the DM option state; insertButton_Click
            // sets it again after the lock dialog closes.
            title1.IsAvailable = ResourceManager.Option.IsDMAvailable();

            SetControlValue();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Builds a two-column, read-only customer list: name and e-mail are locked text cells, so
        /// the sheet is display-only.
        /// </summary>
        private void DesignSpread()
        {
            spread.About = "2.5.2012.2005";
            spread.AccessibleDescription = "spead, Sheet1, Row 0, Column 0, ";
            spread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spread.BackColor = System.Drawing.Color.White;
            this.spread.Name = "srpead";
            this.spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
                this.spread_Sheet});
            spread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            spread.TabIndex = 13;
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.spread.TextTipAppearance = tipAppearance1;

            spread_Sheet.SheetName = "Sheet1";
            spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            spread_Sheet.ColumnCount = 2;
            // Starts with zero rows because SetControlValue appends one row per history detail by
            // incrementing RowCount.
            spread_Sheet.RowCount = 0;
            this.spread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "顧客名";
            this.spread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "Eメール";
            this.spread_Sheet.Columns.Get(0).CellType = SpreadCellTypeUtil.GetTextCellType();
            this.spread_Sheet.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.spread_Sheet.Columns.Get(0).Locked = true;
            this.spread_Sheet.Columns.Get(0).Width = 150F;
            this.spread_Sheet.Columns.Get(1).CellType = SpreadCellTypeUtil.GetTextCellType();
            this.spread_Sheet.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.spread_Sheet.Columns.Get(1).Locked = true;
            this.spread_Sheet.Columns.Get(1).Width = 170F;


            spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            spread.SetActiveViewport(0, 1, 0);
            // With SelectionStyle None, clicking a cell shows no selection highlight, which suits
            // a list the user can only read.
            spread_Sheet.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.None;
        }

        /// <summary>
        /// Fills every display control from dmMailSetting; nothing here is editable, so the shown
        /// values are exactly what insertButton_Click will save.
        /// </summary>
        private void SetControlValue()
        {
            messageKindLabel1.MessageTypeClear();

            employeeLabel.Text = dmMailSetting.CreateEmployee.Name.ToString();
            overviewLabel.Text = dmMailSetting.Overview;
            memoTitleLabel.Visible = false;
            memoLabel.Visible = false;
            subject.Text = dmMailSetting.Subject;
            body.Text = dmMailSetting.Body;
            emailKindLabel.Text = dmMailSetting.DMEmailKind.Name;
            // A Datetime kind shows the fixed send date in yyyy/MM/dd form; every other kind shows
            // the interval text that the kind builds from SendInterval.
            timingDateLabel.Text = dmMailSetting.DMEmailKind.IsSameKind(DMEmailKind.Datetime) ? dmMailSetting.SendDate.ToString("yyyy/MM/dd") : dmMailSetting.DMEmailKind.GetIntervalText(dmMailSetting.SendInterval);
            timingTimeLabel.Text = dmMailSetting.SendTime.ToString(":", true);
            // The Just kind sends at once, so it has no date or time to show and the timing panel
            // is hidden.
            timingPanel.Visible = !dmMailSetting.DMEmailKind.IsSameKind(DMEmailKind.Just);

            // Only sales kinds list recipients; for other kinds the spread stays at zero rows, so
            // countLabel reads "0件" while its panel is hidden.
            if (dmMailSetting.DMEmailKind.IsSales())
            {
                foreach (var item in dmHistory.Details)
                {
                    // Each detail grows the sheet by one row and writes into the new last index,
                    // e.g. the third detail raises RowCount to 3 and fills row 2.
                    spread_Sheet.RowCount++;
                    var row = spread_Sheet.RowCount - 1;
                    spread_Sheet.Cells[row, 0].Value = item.Customer.Name.ToString();
                    spread_Sheet.Cells[row, 1].Value = item.Customer.Mail.ToString();
                }
            }

            customerListPanel.Visible = dmMailSetting.DMEmailKind.IsSales();
            countLabel.Text = spread_Sheet.RowCount + "件";
            // The button text follows the same Just test as the confirmation message shown after
            // saving: immediate send versus scheduled send.
            insertButton.Text = dmMailSetting.DMEmailKind.IsSameKind(DMEmailKind.Just) ? "送信" : "送信予約";
            completeReoprtKindLabel.Text = dmMailSetting.CompleteReportKind.IsSend ? "通知する" : "通知しない";
        }

        /// <summary>
        /// Only the "CL" menu id closes the form; any other id is ignored here.
        /// </summary>
        private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
        {
            switch (e.Id)
            {
                case "CL": Close(); break;
            }
        }

        private void insertButton_Click(object sender, EventArgs e)
        {
            // When the DM option is not available, nothing is saved: the lock dialog is shown, the
            // title flag is refreshed, and the user must click again to save.
            if (!ResourceManager.Option.IsDMAvailable())
            {
                // BeginInitialize and EndInitialize are paired through finally, so EndInitialize
                // still runs if the dialog throws.
                BeginInitialize();
                try
                {
                    var form = new Cloud.SalonFactory.Main.Options.OptionLockForm("DMA");
                    form.ShowDialog();
                    title1.IsAvailable = ResourceManager.Option.IsDMAvailable();
                }
                finally
                {
                    EndInitialize();
                }
            }
            else
            {
                // Saving works on clones, so any early return below leaves dmMailSetting and
                // dmHistory as they were; values are copied back only after the DAO call succeeds.
                var mailSetting = dmMailSetting.Clone();
                var history = dmHistory == null ? null : dmHistory.Clone();
                var historyDao = DMHistoryDao.Create();
                var mailSettingDao = DMMailSettingDao.Create();
                // Update requires an existing setting number and, when there is a history, an
                // existing history number. Example: SettingNumber 5 with no history updates;
                // SettingNumber 5 with DMHistoryNumber 0 inserts; SettingNumber 0 always inserts.
                bool isUpdate = (mailSetting.SettingNumber > 0 && (history == null || history.DMHistoryNumber > 0));
                if (!ResourceManager.Option.IsDMAvailable())
                {
                    if (mailSetting.DMEmailKind.IsSales())
                    {
                        BeginInitialize();
                        try
                        {
                            var form = new Cloud.SalonFactory.Main.Options.OptionLockForm("DMA");
                            form.ShowDialog();
                            title1.IsAvailable = ResourceManager.Option.IsDMAvailable();
                        }
                        finally
                        {
                            EndInitialize();
                        }
                        return;
                    }
                    else
                    {
                        mailSetting.ActiveKind = ActiveKind.Deactive;
                    }
                }

                // The communication state is closed in finally, so it is also released on the
                // silent returns below and when Close runs.
                BeginCommunication();
                try
                {
                    DetailResult result;
                    if (isUpdate == false)
                    {
                        // A new setting number below 1 aborts the save without a message, and the
                        // form stays open.
                        mailSetting.SettingNumber = mailSettingDao.GetNewSettingNumber();
                        if (mailSetting.SettingNumber < 1)
                        {
                            return;
                        }

                        if (history != null)
                        {
                            // The history is linked to the freshly allocated setting number before
                            // the insert, so both records are stored under the same setting.
                            history.SettingNumber = mailSetting.SettingNumber;
                            history.DMHistoryNumber = historyDao.GetNewHistoryNumber();
                            if (history.DMHistoryNumber < 1)
                            {
                                return;
                            }
                        }
                        // The setting and its history go to the DAO in one Insert call;
                        // InsertError reports a failure and stops before any value is copied back.
                        mailSettingDao.Insert(mailSetting,history);
                        if (InsertError(mailSettingDao))
                        {
                            return;
                        }
                        result = DetailResult.Inserted;
                    }
                    else
                    {
                        // Update also receives originDetails, so the DAO can compare the edited
                        // history with the details as they were loaded.
                        mailSettingDao.Update(mailSetting, history, originDetails);
                        if (UpdateError(mailSettingDao))
                        {
                            return;
                        }
                        result = DetailResult.Updated;
                    }

                    dmMailSetting = mailSetting.Copy(dmMailSetting);
                    if (history != null)
                    {
                        history.Copy(dmHistory);
                    }
                    string message = dmMailSetting.DMEmailKind.IsSameKind(DMEmailKind.Just) ? "送信を受け付けました。" : "送信予約を受け付けました。";
                    MessageForm.ShowInfo(message);
                    // Result tells the caller whether the form inserted or updated a record;
                    // valueChanged is cleared before Close so the form closes as saved.
                    Result = result;
                    valueChanged = false;
                    Close();
                }
                finally
                {
                    EndCommunication();
                }
            }
        }


        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void reverseButton_Click(object sender, EventArgs e)
        {
             Close();
        }



    }
}
