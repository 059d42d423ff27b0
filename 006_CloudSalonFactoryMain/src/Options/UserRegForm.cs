/*
 * Runs one applicant registration or applicant update as soon as the form is first activated, then
 * shows the outcome on one of five stacked panels. The constructor picks the mode: a null
 * certificate kind means a new registration (insert), anything else means an update. Each
 * operation first shows a progress panel, calls the shared applicant DAO synchronously, and then
 * shows either a result panel or the error panel. A successful insert also saves the returned shop
 * code and password as the stored login. Result is set only when an operation succeeds, and the
 * retry button reruns the same operation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Options
{
    public partial class UserRegForm : PanelsFormBase
    {
        /// <summary>
        /// Each value maps to exactly one panel, and SetPanel brings that panel to the front.
        /// </summary>
        private enum PanelTypes
        {
            Inserting,
            Inserted,
            Updating,
            Updated,
            Error
        }

        /// <summary>
        /// One DAO instance serves every call; after each call its error state is read through
        /// IsError, SearchError or UpdateError.
        /// </summary>
        private ApplicantDao applicantDao = ApplicantDao.Create();
        /// <summary>
        /// Replaced only after a DAO insert succeeds, so a retry after a failure clones the same
        /// starting data again.
        /// </summary>
        private ApplicantAddress applicantAddress;

        private Form parent;
        /// <summary>
        /// Null selects new-registration mode; in update mode it is replaced by the value
        /// UpdateCertificateKind returns.
        /// </summary>
        private CertificateKind certificateKind;

        /// <summary>
        /// Passed only to InsertWithConvert; the update constructor sets it to None.
        /// </summary>
        private TrialConvertKind trialConvertKind;

        /// <summary>
        /// Replaces the designer client size (1225x632), in which the panels sit side by side, with
        /// a size that fits a single panel.
        /// </summary>
        private Size formBaseSize = new Size(430, 355);

        /// <summary>
        /// ユーザー登録業務用
        /// </summary>
        public UserRegForm(Form parent, CertificateKind certificateKind, ApplicantAddress applicantAddress, TrialConvertKind trialConvertKind)
        {
            this.parent = parent;
            this.certificateKind = certificateKind;
            this.applicantAddress = applicantAddress;
            this.trialConvertKind = trialConvertKind;

            detailMode = (this.certificateKind == null) ? DetailMode.NewOnce : DetailMode.Update;

            // Must run before Initialize, which moves and fills the designer's panels and text
            // boxes.
            InitializeComponent();

            Initialize();
        }

        /// <summary>
        /// ユーザー情報／登録情報変更業務用
        /// </summary>
        public UserRegForm(Form parent, CertificateKind certificateKind, ApplicantAddress applicantAddress)
            : this(parent, certificateKind, applicantAddress, TrialConvertKind.None)
        {
        }

        private void Initialize()
        {
            // Putting every panel at the same point leaves only the front one visible.
            this.PanelLocation = new System.Drawing.Point(14, 12);
            this.insertingPanel.Location = this.PanelLocation;
            this.insertedPanel.Location = this.PanelLocation;
            this.updatingPanel.Location = this.PanelLocation;
            this.updatedPanel.Location = this.PanelLocation;
            this.errorPanel.Location = this.PanelLocation;

            this.Size = this.formBaseSize;

            SuspendLayout();

            if (detailMode == DetailMode.Update)
            {
                Text = "ユーザー情報の変更";
            }
            else
            {
                Text = "ユーザーの登録";
            }
            // InitializeForm receives the mode-dependent title, so Text has to be set just before
            // this call.
            InitializeForm(Text);

            // Clears the designer placeholder text; the insert path fills these boxes only on
            // success.
            shopCodeText.Text = "";
            shopPasswordText.Text = "";

            shopCodeText.ForeColor = SalonFactoryCommon.FORE_COLOR;
            shopPasswordText.ForeColor = SalonFactoryCommon.FORE_COLOR;

            // Shows the progress panel now, while the actual work waits for the Activated event.
            SetPanel(detailMode == DetailMode.Update ? PanelTypes.Updating : PanelTypes.Inserting);

            ResumeLayout(false);
            PerformLayout();
        }

        private void SetPanel(PanelTypes panelType)
        {
            switch (panelType)
            {
                case PanelTypes.Inserting:
                    BringToFront(insertingPanel);
                    break;
                case PanelTypes.Inserted:
                    BringToFront(insertedPanel);
                    break;
                case PanelTypes.Updating:
                    BringToFront(updatingPanel);
                    break;
                case PanelTypes.Updated:
                    BringToFront(updatedPanel);
                    break;
                case PanelTypes.Error:
                    BringToFront(errorPanel);
                    break;
            }
            // Lets the new panel paint before the following DAO call blocks the UI thread.
            Application.DoEvents();
        }

        private void UserRegForm_Load(object sender, EventArgs e)
        {
        }

        private void UserRegForm_Activated(object sender, EventArgs e)
        {
            // Unsubscribing makes the operation run only on the first activation, not each time
            // the form regains focus.
            this.Activated -= new EventHandler(UserRegForm_Activated);
            switch (detailMode)
            {
                case DetailMode.NewOnce:
                    InsertApplicant();
                    break;
                case DetailMode.Update:
                    UpdateApplicant();
                    break;
            }
        }

        private void againButton_Click(object sender, EventArgs e)
        {
            switch (detailMode)
            {
                case DetailMode.NewOnce:
                    InsertApplicant();
                    break;
                case DetailMode.Update:
                    UpdateApplicant();
                    break;
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InsertApplicant()
        {
            SetPanel(PanelTypes.Inserting);

            // Works on a clone, so a failed insert leaves the stored record untouched; a new
            // registration always starts at history number 1.
            ApplicantAddress applicantAddress = this.applicantAddress.Clone();
            applicantAddress.HistoryNumber = 1;
            string[] shopInfo = applicantDao.InsertWithConvert(applicantAddress, trialConvertKind);
            // A null array signals failure; on success index 0 holds the shop code and index 1 the
            // password.
            if (shopInfo == null)
            {
                SetPanel(PanelTypes.Error);
                return;
            }

            this.applicantAddress = applicantAddress;

            shopCodeText.Text = shopInfo[0];
            shopPasswordText.Text = shopInfo[1];

            // Saving here makes the new credentials the stored login right after registration.
            ResourceManager.UserConfigs.Login.ShopCode = shopInfo[0];
            ResourceManager.UserConfigs.Login.Password = shopInfo[1];
            ResourceManager.SaveUserConfigs();

            SetPanel(PanelTypes.Inserted);

            this.Result = DetailResult.Inserted;
        }

        private void UpdateApplicant()
        {
            // 登録情報を最終化されたものに変更
            SetPanel(PanelTypes.Updating);
            // The clone receives the next history number from the DAO, so the change is stored as
            // a new history row.
            ApplicantAddress newApplicantAddress = this.applicantAddress.Clone();
            newApplicantAddress.HistoryNumber = applicantDao.GetNewHistoryNumber(this.applicantAddress);
            if (applicantDao.IsError())
            {
                // When SearchError returns false, a generic unexpected-error message is shown
                // before the error panel.
                if (!SearchError(applicantDao))
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }
                SetPanel(PanelTypes.Error);
                return;
            }
            // Insert returns nothing that is checked here; failure is detected afterwards through
            // UpdateError.
            applicantDao.Insert(newApplicantAddress);
            if (UpdateError(applicantDao))
            {
                SetPanel(PanelTypes.Error);
                return;
            }
            // Committed before the certificate update, so a retry after a later failure clones
            // this new row.
            this.applicantAddress = newApplicantAddress;

            // 登録証明区分情報を認証要求待ちに変更
            CertificateKind newCertificateKind
                = applicantDao.UpdateCertificateKind(this.applicantAddress, this.certificateKind);
            // A null result means the certificate kind update failed.
            if (newCertificateKind == null)
            {
                SetPanel(PanelTypes.Error);
                return;
            }
            this.certificateKind = newCertificateKind;

            // Depends on the certificate kind assigned just above, so it must come after that
            // assignment.
            SetUpdatedMessage();

            SetPanel(PanelTypes.Updated);

            Result = DetailResult.Updated;
        }

        private void SetUpdatedMessage()
        {
            // With no certificate kind, the label keeps its designer text.
            if (certificateKind == null) return;

            // Hold-revise and stop-revise each get a multi-line notice built with CRLF breaks; any
            // other kind gets a single short line.
            if (certificateKind.IsHoldRevise())
            {
                updatedMessageLabel.Text = "登録内容を修正していただき、ありがとうございます。" + String.Format("\r\n");
                updatedMessageLabel.Text += String.Format("\r\n");
                updatedMessageLabel.Text += "修正していただいた内容に万一不備がある場合は、" + String.Format("\r\n");
                updatedMessageLabel.Text += "再度、メールにてご連絡致します。" + String.Format("\r\n");
                updatedMessageLabel.Text += String.Format("\r\n");
                updatedMessageLabel.Text += "その際は、お手数をお掛けしますが、" + String.Format("\r\n");
                updatedMessageLabel.Text += "もう一度 登録内容を修正していただくようお願い申し上げます。";
            }
            else if (certificateKind.IsStopRevise())
            {
                updatedMessageLabel.Text = "登録内容を修正していただき、ありがとうございます。" + String.Format("\r\n");
                updatedMessageLabel.Text += String.Format("\r\n");
                updatedMessageLabel.Text += "修正していただいた内容を確認の上、" + String.Format("\r\n");
                updatedMessageLabel.Text += "内容に不備がない場合、利用停止を解除させていただきます。" + String.Format("\r\n");
                updatedMessageLabel.Text += "（確認まで最低１営業日かかることがございます。）" + String.Format("\r\n");
                updatedMessageLabel.Text += String.Format("\r\n");
                updatedMessageLabel.Text += "確認結果は、ご登録いただいたメールアドレスにご連絡致します。" + String.Format("\r\n");
                updatedMessageLabel.Text += String.Format("\r\n");
                updatedMessageLabel.Text += "お手数をお掛けしますが、宜しくお願い致します。";
            }
            else
            {
                updatedMessageLabel.Text = "ユーザ登録の内容を変更しました。";
            }
        }
    }
}
