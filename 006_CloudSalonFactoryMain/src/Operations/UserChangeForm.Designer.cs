using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Operations
{
	partial class UserChangeForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserChangeForm));
			this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
			this.currentUserPanel = new System.Windows.Forms.Panel();
			this.currentUserLabel = new Cloud.SalonFactory.Client.Controls.ToolTipLabel();
			this.label19 = new System.Windows.Forms.Label();
			this.panel = new System.Windows.Forms.Panel();
			this.userList = new Cloud.SalonFactory.Client.Controls.UserList();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.titleLabel = new Cloud.SalonFactory.Client.Controls.Title();
			this.cancelButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.okeyButton = new Cloud.SalonFactory.Client.Controls.Button();
			((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
			this.frame1.SuspendLayout();
			this.currentUserPanel.SuspendLayout();
			this.panel.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.titleLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.okeyButton)).BeginInit();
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
			this.frame1.Controls.Add(this.currentUserPanel);
			this.frame1.Controls.Add(this.panel);
			this.frame1.Controls.Add(this.titleLabel);
			this.frame1.Controls.Add(this.cancelButton);
			this.frame1.Controls.Add(this.okeyButton);
			this.frame1.Location = new System.Drawing.Point(12, 12);
			this.frame1.Name = "frame1";
			this.frame1.Size = new System.Drawing.Size(368, 302);
			this.frame1.TabIndex = 0;
			// 
			// currentUserPanel
			// 
			this.currentUserPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.currentUserPanel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.currentUserPanel.Controls.Add(this.currentUserLabel);
			this.currentUserPanel.Controls.Add(this.label19);
			this.currentUserPanel.Location = new System.Drawing.Point(30, 53);
			this.currentUserPanel.Name = "currentUserPanel";
			this.currentUserPanel.Size = new System.Drawing.Size(306, 26);
			this.currentUserPanel.TabIndex = 26;
			// 
			// currentUserLabel
			// 
			this.currentUserLabel.AutoEllipsis = true;
			this.currentUserLabel.AutoSize = true;
			this.currentUserLabel.BackColor = System.Drawing.Color.Transparent;
			this.currentUserLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Page;
			this.currentUserLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
			this.currentUserLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Normal;
			this.currentUserLabel.Location = new System.Drawing.Point(81, 7);
			this.currentUserLabel.Name = "currentUserLabel";
			this.currentUserLabel.Size = new System.Drawing.Size(92, 12);
			this.currentUserLabel.TabIndex = 9;
			this.currentUserLabel.Text = "currentUserLabel";
			this.currentUserLabel.WordWrap = false;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label19.Location = new System.Drawing.Point(5, 7);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(70, 12);
			this.label19.TabIndex = 0;
			this.label19.Text = "現在利用者";
			// 
			// panel
			// 
			this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel.Controls.Add(this.userList);
			this.panel.Controls.Add(this.panel3);
			this.panel.Location = new System.Drawing.Point(30, 85);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(306, 149);
			this.panel.TabIndex = 0;
			// 
			// userList
			// 
			this.userList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.userList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.userList.DisplayMember = "Value";
			this.userList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.userList.FormattingEnabled = true;
			this.userList.IncludeCurrent = false;
			this.userList.ItemHeight = 18;
			this.userList.Location = new System.Drawing.Point(3, 29);
			this.userList.Name = "userList";
			this.userList.Size = new System.Drawing.Size(296, 90);
			this.userList.TabIndex = 1;
			this.userList.ValueMember = "Key";
			this.userList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ListBox_DrawItem);
			this.userList.DoubleClick += new System.EventHandler(this.okeyButton_Click);
			this.userList.SelectedIndexChanged += new System.EventHandler(this.userList_SelectedIndexChanged);
			// 
			// panel3
			// 
			this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel3.BackgroundImage = global::Cloud.SalonFactory.Main.Properties.Resources.WarningTitle;
			this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel3.Controls.Add(this.label1);
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(302, 25);
			this.panel3.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(-2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(304, 26);
			this.label1.TabIndex = 0;
			this.label1.Text = "利用者名";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// titleLabel
			// 
			this.titleLabel.Location = new System.Drawing.Point(30, 22);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(234, 23);
			this.titleLabel.TabIndex = 7;
			this.titleLabel.TabStop = false;
			this.titleLabel.Text = "サロファク利用者のきりかえ";
			this.titleLabel.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.UserIcon;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.ForeImage = null;
			this.cancelButton.Location = new System.Drawing.Point(258, 244);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(80, 32);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okeyButton
			// 
			this.okeyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okeyButton.ForeImage = null;
			this.okeyButton.Location = new System.Drawing.Point(175, 244);
			this.okeyButton.Name = "okeyButton";
			this.okeyButton.Size = new System.Drawing.Size(80, 32);
			this.okeyButton.TabIndex = 1;
			this.okeyButton.Text = "OK";
			this.okeyButton.Click += new System.EventHandler(this.okeyButton_Click);
			// 
			// UserChangeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(392, 324);
			this.Controls.Add(this.frame1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MinimumSize = new System.Drawing.Size(300, 300);
			this.Name = "UserChangeForm";
			this.Text = "サロファク利用者のきりかえ";
			((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
			this.frame1.ResumeLayout(false);
			this.currentUserPanel.ResumeLayout(false);
			this.currentUserPanel.PerformLayout();
			this.panel.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.titleLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.okeyButton)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Cloud.SalonFactory.Client.Controls.Frame frame1;
		private Cloud.SalonFactory.Client.Controls.Button cancelButton;
		private Cloud.SalonFactory.Client.Controls.Button okeyButton;
		private Cloud.SalonFactory.Client.Controls.Title titleLabel;
		private System.Windows.Forms.Panel panel;
		private Cloud.SalonFactory.Client.Controls.UserList userList;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel currentUserPanel;
		private Cloud.SalonFactory.Client.Controls.ToolTipLabel currentUserLabel;
		private System.Windows.Forms.Label label19;
	}
}
