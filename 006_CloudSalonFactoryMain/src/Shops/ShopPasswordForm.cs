/*
 * Shows a form for changing the shop password, with masked boxes for the current password, the new
 * password and its confirmation, plus an Update menu item that starts disabled. The first edit in
 * any box clears the message label, enables Update and sets valueChanged. Clicking Update checks
 * the input against the cached ResourceManager.Shop, sends a cloned shop with the new password
 * through ShopDao, and only on success replaces the cache and marks the form result as updated. A
 * successful save disables Update and clears valueChanged, so the next edit starts a new cycle.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Main.Shops
{
    /// <summary>
    /// 店舗パスワードの変更を行うフォームです。
    /// </summary>
    public class ShopPasswordForm : SalonFactoryDetailFormBase
    {
        /// <summary>
        /// ShopPasswordFormクラスのインスタンスを初期化します。
        /// </summary>
        public ShopPasswordForm()
        {
            InitializeComponent();
            saveSize = false;
            Initialize();
        }

        /// <summary>
        /// フォームの初期化を行います。
        /// </summary>
        private void Initialize()
        {
            // Layout is suspended while the form is set up and resumed once at the end, so the
            // changes below cause only one layout pass.
            SuspendLayout();

            InitializeForm();
            Text = "店舗パスワードの変更";
            // The message label and all three boxes are reset here, before any TextChanged handler
            // is attached.
            messageKindLabel.MessageTypeClear();
            currentPasswordBox.Text  = "";
            newPasswordBox.Text = "";
            newPasswordConfirmBox.Text = "";
            defaultMenu1.AddItem(DefaultMenu.MenuType.Update);

            // 更新ボタン制御。最初は非活性
            defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
            // The handlers are attached only after the boxes are cleared, so the resets above
            // cannot enable Update by themselves.
            SetValueChangedEvent();

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// 値が入力・変更された場合のイベントを設定します。
        /// </summary>
        private void SetValueChangedEvent()
        {
            // パスワード入力用テキストボックス
            currentPasswordBox.TextChanged += value_Changed;
            newPasswordBox.TextChanged += value_Changed;
            newPasswordConfirmBox.TextChanged += value_Changed;
        }

        /// <summary>
        /// 値が入力・変更された場合の動作です。
        /// 更新ボタンを押下可能な状態にします。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベント情報。</param>
        private void value_Changed(object sender, System.EventArgs e)
        {
            // After the first change, later keystrokes return here, so the label clear and menu
            // enable run once per edit cycle until a successful save resets the flag.
            if (valueChanged)
            {
                return;
            }
            messageKindLabel.MessageTypeClear();
            valueChanged = true;
            defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
        }

        /// <summary>
        /// メニューボタンをクリックすると各処理を行います。
        /// </summary>
        /// <param name="sender">イベントの発生元。</param>
        /// <param name="e">イベント情報。</param>
        private void defaultMenu1_MenuClick(object sender, Client.ComponentModel.MenuClickEventArgs e)
        {
            // "CL" closes without saving, "UP" validates and saves, and any other menu ID is
            // ignored.
            if (e.Id == "CL")
            {
                Close();
                return;
            }

            if (e.Id == "UP")
            {
                UpdatePassword();
            }
        }

        /// <summary>
        /// 入力内容が正しいかどうかを判定します。
        /// </summary>
        /// <returns>入力内容が正しい場合はtrueを返します。</returns>
        private bool IsValueCorrect()
        {
            // Checks run in this order and stop at the first failure, which shows a tooltip on the
            // related box. An empty new password is reported even if the current one is also
            // wrong. Example: current is correct, new is "abc" and confirm is "abd", so only the
            // third check fails and the tooltip goes to the confirm box.
            if (newPasswordBox.Text == "") 
            {
                ShowInputErrorToolTip("店舗パスワードに空白は設定できません。",newPasswordBox);
                return false;
            }
            // The current password is compared with the cached ResourceManager.Shop, not read
            // again from the server.
            if (currentPasswordBox.Text != ResourceManager.Shop.ShopPassword)
            {
                ShowInputErrorToolTip("パスワードが違います。",  currentPasswordBox);
                return false;
            }
            if (newPasswordBox.Text != newPasswordConfirmBox.Text)
            {
                ShowInputErrorToolTip("新しいパスワードと確認用のパスワードが違います。", newPasswordConfirmBox);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 入力内容から登録を行います。
        /// </summary>
        private void UpdatePassword()
        {
            if (!IsValueCorrect())
            {
                return;
            }
            // The change is made on a clone, so the cached shop keeps the old password if the
            // update fails.
            Shop shop = ResourceManager.Shop.Clone() ;
            shop.ShopPassword = newPasswordBox.Text;

            // EndCommunication sits in finally, so it runs after an early return or an exception
            // as well.
            BeginCommunication();
            try
            {
                ShopDao dao = ShopDao.Create();
                dao.UpdatePassword(shop);
                // On error the method returns before the cache, Result and menu are touched, so
                // Update stays enabled and the user can retry.
                if (UpdateError(dao))
                {
                    return;
                }
                // The cache is replaced only after success, so later checks compare against the
                // new password.
                ResourceManager.Shop = shop;
                Result = DetailResult.Updated;
                messageKindLabel.SetMessageType(Client.Controls.MessageType.Updated);
                defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
                // Clearing the flag lets the next edit enable Update again.
                valueChanged = false;
            }
            finally
            {
                EndCommunication();
            }
        }

        #region クラス初期化

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShopPasswordForm));
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.title = new Cloud.SalonFactory.Client.Controls.Title();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.messageKindLabel = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.necessaryLabel3 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
            this.necessaryLabel2 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
            this.necessaryLabel1 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
            this.newPasswordConfirmBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.newPasswordBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.currentPasswordBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            this.SuspendLayout();
            // 
            // defaultMenu1
            // 
            this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new System.Drawing.Size(360, 80);
            this.defaultMenu1.TabIndex = 0;
            this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // title
            // 
            this.title.Location = new System.Drawing.Point(20, 20);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(193, 25);
            this.title.TabIndex = 2;
            this.title.TabStop = false;
            this.title.Text = "店舗パスワードの変更";
            this.title.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.ShopIcon;
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.messageKindLabel);
            this.frame1.Controls.Add(this.necessaryLabel3);
            this.frame1.Controls.Add(this.necessaryLabel2);
            this.frame1.Controls.Add(this.necessaryLabel1);
            this.frame1.Controls.Add(this.newPasswordConfirmBox);
            this.frame1.Controls.Add(this.newPasswordBox);
            this.frame1.Controls.Add(this.currentPasswordBox);
            this.frame1.Controls.Add(this.label4);
            this.frame1.Controls.Add(this.label3);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.title);
            this.frame1.Location = new System.Drawing.Point(12, 83);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(336, 169);
            this.frame1.TabIndex = 1;
            // 
            // messageKindLabel
            // 
            this.messageKindLabel.AutoSize = true;
            this.messageKindLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel.Location = new System.Drawing.Point(214, 26);
            this.messageKindLabel.Name = "messageKindLabel";
            this.messageKindLabel.Size = new System.Drawing.Size(105, 12);
            this.messageKindLabel.TabIndex = 0;
            this.messageKindLabel.Text = "messageKindLabel1";
            // 
            // necessaryLabel3
            // 
            this.necessaryLabel3.AutoSize = true;
            this.necessaryLabel3.BackColor = System.Drawing.Color.White;
            this.necessaryLabel3.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Frame;
            this.necessaryLabel3.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.necessaryLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.necessaryLabel3.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Important;
            this.necessaryLabel3.Location = new System.Drawing.Point(278, 119);
            this.necessaryLabel3.Name = "necessaryLabel3";
            this.necessaryLabel3.Size = new System.Drawing.Size(41, 10);
            this.necessaryLabel3.TabIndex = 9;
            this.necessaryLabel3.Text = "< 必須 >";
            // 
            // necessaryLabel2
            // 
            this.necessaryLabel2.AutoSize = true;
            this.necessaryLabel2.BackColor = System.Drawing.Color.White;
            this.necessaryLabel2.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Frame;
            this.necessaryLabel2.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.necessaryLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.necessaryLabel2.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Important;
            this.necessaryLabel2.Location = new System.Drawing.Point(278, 95);
            this.necessaryLabel2.Name = "necessaryLabel2";
            this.necessaryLabel2.Size = new System.Drawing.Size(41, 10);
            this.necessaryLabel2.TabIndex = 6;
            this.necessaryLabel2.Text = "< 必須 >";
            // 
            // necessaryLabel1
            // 
            this.necessaryLabel1.AutoSize = true;
            this.necessaryLabel1.BackColor = System.Drawing.Color.White;
            this.necessaryLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Frame;
            this.necessaryLabel1.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.necessaryLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.necessaryLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Important;
            this.necessaryLabel1.Location = new System.Drawing.Point(278, 71);
            this.necessaryLabel1.Name = "necessaryLabel1";
            this.necessaryLabel1.Size = new System.Drawing.Size(41, 10);
            this.necessaryLabel1.TabIndex = 3;
            this.necessaryLabel1.Text = "< 必須 >";
            // 
            // newPasswordConfirmBox
            // 
            this.newPasswordConfirmBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.newPasswordConfirmBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.NarrowOnly;
            this.newPasswordConfirmBox.Location = new System.Drawing.Point(140, 114);
            this.newPasswordConfirmBox.MaxLength = 10;
            this.newPasswordConfirmBox.Name = "newPasswordConfirmBox";
            this.newPasswordConfirmBox.PasswordChar = '*';
            this.newPasswordConfirmBox.Size = new System.Drawing.Size(136, 19);
            this.newPasswordConfirmBox.TabIndex = 8;
            // 
            // newPasswordBox
            // 
            this.newPasswordBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.newPasswordBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.NarrowOnly;
            this.newPasswordBox.Location = new System.Drawing.Point(140, 90);
            this.newPasswordBox.MaxLength = 10;
            this.newPasswordBox.Name = "newPasswordBox";
            this.newPasswordBox.PasswordChar = '*';
            this.newPasswordBox.Size = new System.Drawing.Size(136, 19);
            this.newPasswordBox.TabIndex = 5;
            // 
            // currentPasswordBox
            // 
            this.currentPasswordBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.currentPasswordBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.NarrowOnly;
            this.currentPasswordBox.Location = new System.Drawing.Point(140, 66);
            this.currentPasswordBox.MaxLength = 10;
            this.currentPasswordBox.Name = "currentPasswordBox";
            this.currentPasswordBox.PasswordChar = '*';
            this.currentPasswordBox.Size = new System.Drawing.Size(136, 19);
            this.currentPasswordBox.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "新しいパスワード（確認）";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "新しいパスワード";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "現在のパスワード";
            // 
            // ShopPasswordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 261);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.defaultMenu1);
            this.Name = "ShopPasswordForm";
            this.Text = "店舗パスワードの変更";
            ((System.ComponentModel.ISupportInitialize)(this.title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer-created controls. The three password boxes are masked with '*', take at most 10
        /// characters and allow narrow-only input.
        /// </summary>
        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu1;
        private Cloud.SalonFactory.Client.Controls.Title title;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox newPasswordConfirmBox;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox newPasswordBox;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox currentPasswordBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel3;
        private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel2;
        private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel1;
        private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel;

        #endregion
    }
}
