/*
 * Shows the message, an apply button, a try button, a registration link and a close button, none
 * of which act on their own. A host calls Initialize with the trial flag, may call SetOptionName,
 * and subscribes to the four events. Each click handler raises the matching event with the inner
 * control as sender and EventArgs.Empty. Initialize reads the current user's flags from
 * Sys.ResourceManager to decide whether the link is visible and whether the option panel is
 * enabled.
 */
using System;
using System.Windows.Forms;

using Cloud.SalonFactory.Common;

namespace Cloud.SalonFactory.Client.Controls
{
    public partial class OptionLockControl : UserControl
    {
        public OptionLockControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// オプションお申込みボタンのクリックイベント
        /// </summary>
        public event EventHandler ApplicantButtonClick;

        /// <summary>
        /// まずは試してみるボタンのクリックのクリックイベント
        /// </summary>
        public event EventHandler UseButtonClick;

        /// <summary>
        /// ユーザー登録リンクのクリックイベント
        /// </summary>
        public event EventHandler UserRegLinkClick;

        /// <summary>
        /// 閉じるボタンのクリックイベント
        /// </summary>
        public event EventHandler CloseButtonClick;

        /// <summary>
        /// まずは試してみるボタンを使用可能かどうかを設定/取得します。
        /// </summary>
        public bool UseButtonEnabled
        {
            // Both buttons sit inside optionPanel, so while that panel is disabled the getter
            // reports false even after true is assigned.
            set { useButton.Enabled = value; }
            get { return useButton.Enabled; }
        }

        /// <summary>
        /// オプションお申込みボタンを使用可能かどうかを設定/取得します。
        /// </summary>
        public bool ApplicantButtonEnabled
        {
            set { applicantOptionButton.Enabled = value; }
            get { return applicantOptionButton.Enabled; }
        }

        /// <summary>
        /// クライアント設定画面がお試し版かどうかを指定します。
        /// </summary>
        /// <param name="isTrial">クライアント設定画面がお試し版かを表すブール値</param>
        public void Initialize(bool isTrial)
        {
            // In trial mode the link shows only for a user who is not yet registered and holds the
            // UserReg authority. Disabling optionPanel disables both buttons inside it.
            if(isTrial == true)
            {
                userRegLinkPanel.Visible = (!Cloud.SalonFactory.Client.Sys.ResourceManager.RegisterdUser && Sys.ResourceManager.CurrentUser.AuthorizeFlag.IsAble(OperationAuthority.UserReg));
 
                optionPanel.Enabled = false;
            }
            else
            {
                // Outside trial mode the link is always hidden, and the panel follows the
                // OptionNotichase offer flag.
                bool optionNotichaseEnable = Sys.ResourceManager.CurrentUser.OptionOfferAuthorizeFlag.IsAble(OptionOfferAuthorize.OptionNotichase);
                userRegLinkPanel.Visible = false;
                optionPanel.Enabled = optionNotichaseEnable;
                
            }

            // This runs after either branch, so callers must set UseButtonEnabled after Initialize
            // to enable the button.
            useButton.Enabled = false;
        }

        /// <summary>
        /// オプション名を設定します。
        /// </summary>
        /// <param name="optionName">オプション名</param>
        public void SetOptionName(String optionName)
        {
            // This replaces the whole label text. A null name leaves only the suffix, because C#
            // concatenation treats null as empty.
            colorLabel2.Text = optionName + "オプションのお申込みが必要です。";
        }

        // Implements ----------------------------------------------

        private void applicantOptionButton_Click(object sender, EventArgs e)
        {
            // With no subscribers the click is ignored.
            if(this.ApplicantButtonClick != null)
                this.ApplicantButtonClick(this.applicantOptionButton, EventArgs.Empty);
        }

        private void useButton_Click(object sender, EventArgs e)
        {
            if(this.UseButtonClick != null)
                this.UseButtonClick(this.useButton, EventArgs.Empty);
        }

        private void userRegLinkLabel_Click(object sender, EventArgs e)
        {
            if(this.UserRegLinkClick != null)
                this.UserRegLinkClick(this.userRegLinkLabel, EventArgs.Empty);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            if (this.CloseButtonClick != null)
                this.CloseButtonClick(this.closeButton, EventArgs.Empty);
        }

        private void optionPanel_EnabledChanged(object sender, EventArgs e)
        {
        }
    }
}
