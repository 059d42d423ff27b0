using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Main.Shops.Controls;
namespace Cloud.SalonFactory.Main.Shops {
    partial class ScheduleHolidayForm {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false。</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
			this.defaultMenu = new DefaultMenu();
			this.selectDateListBox = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.reasonKindControl = new ReasonKindControl();
			this.titleLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// defaultMenu
			// 
			this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.defaultMenu.Location = new System.Drawing.Point(0, 0);
			this.defaultMenu.Name = "defaultMenu";
			this.defaultMenu.Size = new System.Drawing.Size(373, 80);
			this.defaultMenu.TabIndex = 0;
			this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
			// 
			// selectDateListBox
			// 
			this.selectDateListBox.DisplayMember = "Text";
			this.selectDateListBox.FormattingEnabled = true;
			this.selectDateListBox.ItemHeight = 12;
			this.selectDateListBox.Location = new System.Drawing.Point(23, 150);
			this.selectDateListBox.Name = "selectDateListBox";
			this.selectDateListBox.Size = new System.Drawing.Size(167, 232);
			this.selectDateListBox.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 126);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "編集対象";
			// 
			// reasonKindControl
			// 
			this.reasonKindControl.Location = new System.Drawing.Point(210, 150);
			this.reasonKindControl.Mode = Cloud.SalonFactory.Main.Shops.Controls.ReasonKindControl.EditMode.Shop;
			this.reasonKindControl.Name = "reasonKindControl";
			this.reasonKindControl.Size = new System.Drawing.Size(143, 88);
			this.reasonKindControl.TabIndex = 4;
			// 
			// titleLabel
			// 
			this.titleLabel.AutoSize = true;
			this.titleLabel.Location = new System.Drawing.Point(36, 103);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(0, 12);
			this.titleLabel.TabIndex = 1;
			// 
			// ScheduleHolidayForm
			// 
			this.ClientSize = new System.Drawing.Size(373, 431);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.reasonKindControl);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.selectDateListBox);
			this.Controls.Add(this.defaultMenu);
			this.Name = "ScheduleHolidayForm";
			this.Text = "ReserveMenuDetail";
			this.Load += new System.EventHandler(this.MenuDetailForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

		private DefaultMenu defaultMenu;
		private System.Windows.Forms.ListBox selectDateListBox;
		private System.Windows.Forms.Label label1;
		private ReasonKindControl reasonKindControl;
		private System.Windows.Forms.Label titleLabel;
    }
}
