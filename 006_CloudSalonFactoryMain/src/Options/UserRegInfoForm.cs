using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Main.Options
{
	/// <summary>
	/// ユーザー登録情報の入力画面です。
	/// 登録証明区分がない時は新規のユーザー登録、ある時は登録内容の変更を UserRegForm で行います。
	/// 新規登録では試用期間中のデータの引継ぎを TrialConvertCheckForm で選びます。
	/// 登録・変更ができた時は DialogResult.OK を返します。
	/// </summary>
	public class UserRegInfoForm : SalonFactoryDetailFormBase
	{
		private CertificateKind certificateKind;
		private ApplicantAddress applicantAddress;

		private Label messageLabel;
		private TextBox shopNameTextBox;
		private TextBox shopKanaNameTextBox;
		private TextBox mgrSurnameTextBox;
		private TextBox mgrFirstnameTextBox;
		private TextBox addressNumberHTextBox;
		private TextBox addressNumberLTextBox;
		private TextBox addressName1TextBox;
		private TextBox addressName2TextBox;
		private TextBox telTextBox;
		private TextBox mailTextBox;
		private System.Windows.Forms.Button registerButton;
		private System.Windows.Forms.Button closeButton;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="certificateKind">登録証明区分（未登録の時はnull）</param>
		public UserRegInfoForm(CertificateKind certificateKind)
		{
			this.certificateKind = certificateKind;
			// A null certificateKind means a new registration (NewOnce). Otherwise it is Update,
			// which loads the stored applicant address.
			detailMode = (certificateKind == null) ? DetailMode.NewOnce : DetailMode.Update;
			InitializeComponent();
			Initialize();
		}

		private void Initialize()
		{
			InitializeForm(detailMode == DetailMode.Update ? "ユーザー登録情報" : "ユーザーの登録");
			applicantAddress = null;
			if (detailMode == DetailMode.Update)
			{
				ApplicantDao dao = ApplicantDao.Create();
				applicantAddress = dao.GetApplicantAddress();
				// On a DAO error the fields stay empty and initializeError is set. Callers must
				// check IsInitializeError before showing the form.
				if (CheckInitializeError(dao))
				{
					return;
				}
			}
			// Both new mode and a null result in update mode start from a new ApplicantAddress,
			// because the reads below assume it is not null.
			if (applicantAddress == null)
			{
				applicantAddress = new ApplicantAddress();
			}
			// Hold or Stop status replaces the default prompt with a request to correct the
			// entries.
			if (certificateKind != null && (certificateKind.IsHold() || certificateKind.IsStop()))
			{
				messageLabel.Text = "登録内容に不備があります。内容を修正して「登録」をクリックしてください。";
			}
			shopNameTextBox.Text = applicantAddress.ShopName;
			shopKanaNameTextBox.Text = applicantAddress.ShopKanaName;
			mgrSurnameTextBox.Text = applicantAddress.ShopMgrName.Surname;
			mgrFirstnameTextBox.Text = applicantAddress.ShopMgrName.Firstname;
			addressNumberHTextBox.Text = applicantAddress.ShopAddress.Number.High;
			addressNumberLTextBox.Text = applicantAddress.ShopAddress.Number.Low;
			addressName1TextBox.Text = applicantAddress.ShopAddress.Name1;
			addressName2TextBox.Text = applicantAddress.ShopAddress.Name2;
			// The three phone parts are shown joined in one box. On save the whole text goes into
			// Tel1, and Tel2 and Tel3 are cleared.
			telTextBox.Text = applicantAddress.ShopTel.Tel1 + applicantAddress.ShopTel.Tel2 + applicantAddress.ShopTel.Tel3;
			// With no stored user part the box stays empty instead of showing a lone "@".
			mailTextBox.Text = applicantAddress.ShopMail.User == "" ? "" : applicantAddress.ShopMail.User + "@" + applicantAddress.ShopMail.Domain;
		}

		private TextBox AddField(string label, int y, int x, int width)
		{
			Label l = new Label();
			l.Location = new Point(15, y + 3);
			l.Size = new Size(110, 18);
			l.Text = label;
			TextBox t = new TextBox();
			t.Location = new Point(x, y);
			t.Size = new Size(width, 19);
			// An empty label marks the second box of a row (first name, the low postal part, the
			// second address line). The label is built but never added.
			if (label != "")
			{
				Controls.Add(l);
			}
			Controls.Add(t);
			return t;
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			messageLabel = new Label();
			messageLabel.Location = new Point(15, 10);
			messageLabel.Size = new Size(400, 30);
			messageLabel.Text = "ユーザー登録の内容を入力して「登録」をクリックしてください。";
			Controls.Add(messageLabel);
			shopNameTextBox = AddField("店舗名", 45, 130, 270);
			shopKanaNameTextBox = AddField("店舗名カナ", 72, 130, 270);
			mgrSurnameTextBox = AddField("責任者名（姓・名）", 99, 130, 130);
			mgrFirstnameTextBox = AddField("", 99, 270, 130);
			addressNumberHTextBox = AddField("郵便番号", 126, 130, 50);
			addressNumberLTextBox = AddField("", 126, 190, 60);
			addressName1TextBox = AddField("住所", 153, 130, 270);
			addressName2TextBox = AddField("", 180, 130, 270);
			telTextBox = AddField("電話番号", 207, 130, 150);
			mailTextBox = AddField("Ｅメール", 234, 130, 270);
			registerButton = new System.Windows.Forms.Button();
			registerButton.Location = new Point(210, 270);
			registerButton.Size = new Size(90, 28);
			registerButton.Text = "登録";
			registerButton.Click += new EventHandler(registerButton_Click);
			closeButton = new System.Windows.Forms.Button();
			closeButton.Location = new Point(310, 270);
			closeButton.Size = new Size(90, 28);
			closeButton.Text = "閉じる";
			closeButton.DialogResult = DialogResult.Cancel;
			Controls.Add(registerButton);
			Controls.Add(closeButton);
			CancelButton = closeButton;
			ClientSize = new Size(420, 310);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "UserRegInfoForm";
			ResumeLayout(false);
		}

		/// <summary>
		/// 登録ボタン：入力を確認して UserRegForm で登録・変更します。
		/// </summary>
		private void registerButton_Click(object sender, EventArgs e)
		{
			// Only shop name, manager surname, phone and e-mail are required. Kana, first name,
			// postal code and address may be empty.
			if (shopNameTextBox.Text.Trim() == "")
			{
				ShowInputErrorInputToolTip("店舗名", shopNameTextBox);
				return;
			}
			if (mgrSurnameTextBox.Text.Trim() == "")
			{
				ShowInputErrorInputToolTip("責任者名", mgrSurnameTextBox);
				return;
			}
			if (telTextBox.Text.Trim() == "")
			{
				ShowInputErrorInputToolTip("電話番号", telTextBox);
				return;
			}
			// Split requires exactly one "@" with text on both sides. "a@b@c", "@b" and "a@" are
			// all rejected.
			string[] mail = mailTextBox.Text.Trim().Split('@');
			if (mail.Length != 2 || mail[0] == "" || mail[1] == "")
			{
				ShowInputErrorToolTip("Ｅメールアドレスを正しく入力してください。", mailTextBox);
				return;
			}
			// The trimmed values are written into the Clone() result. applicantAddress itself is
			// not reassigned here.
			ApplicantAddress address = applicantAddress.Clone();
			address.ShopName = shopNameTextBox.Text.Trim();
			address.ShopKanaName = shopKanaNameTextBox.Text.Trim();
			address.ShopMgrName.Surname = mgrSurnameTextBox.Text.Trim();
			address.ShopMgrName.Firstname = mgrFirstnameTextBox.Text.Trim();
			address.ShopAddress.Number.High = addressNumberHTextBox.Text.Trim();
			address.ShopAddress.Number.Low = addressNumberLTextBox.Text.Trim();
			address.ShopAddress.Name1 = addressName1TextBox.Text.Trim();
			address.ShopAddress.Name2 = addressName2TextBox.Text.Trim();
			address.ShopTel.Tel1 = telTextBox.Text.Trim();
			address.ShopTel.Tel2 = "";
			address.ShopTel.Tel3 = "";
			address.ShopMail.User = mail[0];
			address.ShopMail.Domain = mail[1];

			// 新規登録では試用期間中のデータを引き継ぐかどうかを選ぶ
			TrialConvertKind trialConvertKind = TrialConvertKind.None;
			// Only a new registration asks about carrying over trial data. Canceling that question
			// returns to this form without registering. Update always passes None.
			if (detailMode == DetailMode.NewOnce)
			{
				TrialConvertCheckForm checkForm = new TrialConvertCheckForm();
				if (checkForm.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				trialConvertKind = checkForm.TrialConvertKind;
			}
			UserRegForm form = new UserRegForm(this, certificateKind, address, trialConvertKind);
			if (form.IsInitializeError())
			{
				return;
			}
			// The outcome is read from form.Result, not from the dialog result. Only Inserted or
			// Updated closes this form with OK. Anything else leaves it open for corrections.
			form.ShowDialog();
			if (form.Result == DetailResult.Inserted || form.Result == DetailResult.Updated)
			{
				Result = form.Result;
				DialogResult = DialogResult.OK;
				Close();
			}
		}
	}
}
