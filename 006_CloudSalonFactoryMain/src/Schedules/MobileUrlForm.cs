/*
 * Shows a small window with a QR image and a read-only text box holding the mobile access address,
 * plus a button that closes the window. The constructor builds the controls first and then asks
 * the option settings whether schedules are available, passing the answer to the title control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Schedules {
    /// <summary>
    /// 携帯アクセスURL表示フォーム
    /// </summary>
    public class MobileUrlForm : SalonFactoryFormBase {

        /// <summary>
        /// コンテナ
        /// </summary>
        private IContainer components = null;

        private Frame frame1;
        private OptionTitle title1;
        private Cloud.SalonFactory.Client.Controls.Button closeButton;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Read-only, borderless and multiline, so the address can be selected and copied but not
        /// edited, and it wraps inside its 164-pixel width.
        /// </summary>
        private System.Windows.Forms.TextBox backupFolderPathTextBox;

        #region コンストラクタ・リソース解放
        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MobileUrlForm));			this.frame1 = new Frame();
            this.backupFolderPathTextBox = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.closeButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.title1 = new OptionTitle();
            this.frame1.BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.closeButton.BeginInit();
            this.title1.BeginInit();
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
            this.frame1.Controls.Add(this.backupFolderPathTextBox);
            this.frame1.Controls.Add(this.pictureBox1);
            this.frame1.Controls.Add(this.closeButton);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Location = new System.Drawing.Point(10, 12);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(272, 339);
            this.frame1.TabIndex = 0;
            // 
            // backupFolderPathTextBox
            // 
            this.backupFolderPathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.backupFolderPathTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.backupFolderPathTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.backupFolderPathTextBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.backupFolderPathTextBox.Location = new System.Drawing.Point(58, 213);
            this.backupFolderPathTextBox.Multiline = true;
            this.backupFolderPathTextBox.Name = "backupFolderPathTextBox";
            this.backupFolderPathTextBox.ReadOnly = true;
            this.backupFolderPathTextBox.Size = new System.Drawing.Size(164, 44);
            this.backupFolderPathTextBox.TabIndex = 334;
            this.backupFolderPathTextBox.Text = "http://www.example-host.example/app/html/mobile/login.php";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = Resources.MobileUrlQR;
            this.pictureBox1.Location = new System.Drawing.Point(80, 73);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(120, 120);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.ForeImage = null;
            this.closeButton.Location = new System.Drawing.Point(100, 270);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 32);
            this.closeButton.TabIndex = 12;
            this.closeButton.Text = "閉じる";
            this.closeButton.Click += closeButton_Click;
            // 
            // title1
            // 
            this.title1.Location = new System.Drawing.Point(37, 28);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(164, 25);
            this.title1.TabIndex = 11;
            this.title1.TabStop = false;
            this.title1.Text = "携帯でアクセス";
            this.title1.TitleImage = Resources.ShopIcon;
            // 
            // MobileUrlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 360);
            this.Controls.Add(this.frame1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "MobileUrlForm";
            this.Text = "携帯でアクセス";
            this.frame1.EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.closeButton.EndInit();
            this.title1.EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MobileUrlForm() {

            InitializeComponent();
            // Must follow InitializeComponent, because title1 only exists after that call; running
            // it earlier would dereference a null field.
            this.Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize() {
            // The title property change is wrapped in suspend/resume so the form lays itself out
            // once, after the change.
            SuspendLayout();
            // 予定の使用可能状態を取得
            this.title1.IsAvailable = ResourceManager.Option.IsScheduleAvailable();
            ResumeLayout(false);
            PerformLayout();
        }

        private void closeButton_Click(object sender, EventArgs e) {
            Close();
        }

        #endregion
    }
}
