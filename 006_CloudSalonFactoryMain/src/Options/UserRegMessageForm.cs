/*
 * Shows a notice whose panel depends on the certificate kind given to the constructor. The
 * constructor stores the kind and builds the designer controls. Initialize then places all three
 * panels at PanelLocation and shows Stopping when InStops() is true, otherwise Dismissed.
 * TrialDismissed is shown only when the kind is null. Every close button shares one handler. The
 * registration button opens UserRegInfoForm with the same kind.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Logic;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Options {
    public partial class UserRegMessageForm : PanelsFormBase {
        private enum PanelTypes {
            Stopping,
            Dismissed,
            TrialDismissed
        }

        /// <summary>
        /// Set once in the constructor. It picks the panel and is passed on to UserRegInfoForm.
        /// </summary>
        private CertificateKind certificateKind;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="certificateKind"></param>
        public UserRegMessageForm(CertificateKind certificateKind) {
            this.certificateKind = certificateKind;

            // Must run before Initialize, which moves and selects the panels this call creates.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize() {
            // The three panels share one spot and overlap, so SetPanel's choice decides which one
            // is seen.
            stoppingPanel.Location = PanelLocation;
            dismissedPanel.Location = PanelLocation;
            trialDismissedPanel.Location = PanelLocation;

            // Sized from stoppingPanel only; all three panels are 369x300 in the designer.
            Size = GetFormSize(stoppingPanel);

            SuspendLayout();

            // Form Initialize
            Text = "お知らせ";
            
            if (certificateKind != null) {
                SetPanel(certificateKind.InStops() ? PanelTypes.Stopping : PanelTypes.Dismissed);
            } else {
                //本当は起こり得ない
                SetPanel(PanelTypes.TrialDismissed);
            }
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// パネル表示
        /// </summary>
        /// <param name="panelType"></param>
        private void SetPanel(PanelTypes panelType) {
            switch (panelType) {
                case PanelTypes.Stopping:
                    BringToFront(stoppingPanel);
                    break;
                case PanelTypes.Dismissed:
                    BringToFront(dismissedPanel);
                    break;
                case PanelTypes.TrialDismissed:
                    BringToFront(trialDismissedPanel);
                    break;
            }
            // Processes pending window messages right after the panel switch.
            Application.DoEvents();
        }
        //ユーザー情報に移動
        private void userRegButton_Click(object sender, EventArgs e) {
            UserRegInfoForm form = new UserRegInfoForm(certificateKind);

            DialogResult dialogResult = form.ShowDialog();
            // Any result but Cancel, for example OK, also closes this notice.
            if (dialogResult != DialogResult.Cancel) {
                Close();
            }
        }

        private void closeButton_Click(object sender, EventArgs e) {
            Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
