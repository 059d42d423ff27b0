using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;

namespace Cloud.SalonFactory.Main.Options
{
	/// <summary>
	/// オプションのお申込みが必要なことを知らせる画面です（OptionLockControl を表示します）。
	/// 「お申込み」はオプションの申込ページ、ユーザー登録のリンクはユーザー登録の画面を開きます。
	/// </summary>
	public class OptionLockForm : SalonFactoryFormBase
	{
		private OptionLockControl optionLockControl;
		private string optionID;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="optionID">オプションID（例：RAR）</param>
		public OptionLockForm(string optionID)
		{
			this.optionID = optionID;
			optionLockControl = new OptionLockControl();
			optionLockControl.Location = new Point(0, 0);
			// The dialog is sized to fit the control exactly.
			ClientSize = optionLockControl.Size;
			Controls.Add(optionLockControl);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "OptionLockForm";
			InitializeForm("オプション");
			// saveSize is cleared after InitializeForm, so the fixed size above is what is used.
			saveSize = false;

			// The control is set up differently for a trial applicant.
			optionLockControl.Initialize(ApplicantDao.Create().IsTrial());
			optionLockControl.SetOptionName(GetOptionName(optionID));
			optionLockControl.ApplicantButtonClick += new EventHandler(optionLockControl_ApplicantButtonClick);
			optionLockControl.UserRegLinkClick += new EventHandler(optionLockControl_UserRegLinkClick);
			optionLockControl.CloseButtonClick += new EventHandler(optionLockControl_CloseButtonClick);
		}

		/// <summary>
		/// オプションIDの名前を取得します。
		/// </summary>
		private static string GetOptionName(string optionID)
		{
			switch (optionID)
			{
				case "PNT": return "ポイント";
				case "RAR": return "レジ";
				case "EXP": return "エクスポート";
				case "SCH": return "スケジュール";
				case "RML": return "売上報告メール";
				case "DMA": return "ＤＭ";
				case "ANA": return "分析";
			}
			// An unknown ID gives an empty name.
			return "";
		}

		/// <summary>
		/// お申込み：オプションの申込ページを開きます。
		/// </summary>
		private void optionLockControl_ApplicantButtonClick(object sender, EventArgs e)
		{
			OptionWebBrowser webBrowser = new OptionWebBrowser(optionID);
			webBrowser.ShowDialog(this);
			// This form closes once the child dialog returns, whatever its result.
			Close();
		}

		/// <summary>
		/// ユーザー登録のリンク：ユーザー登録の画面を開きます。
		/// </summary>
		private void optionLockControl_UserRegLinkClick(object sender, EventArgs e)
		{
			UserRegFlowForm form = new UserRegFlowForm();
			form.ShowDialog(this);
			// This form closes after registration, whatever the outcome.
			Close();
		}

		private void optionLockControl_CloseButtonClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
