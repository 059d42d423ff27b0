/*
 * Shows a card-payment page in an embedded browser and reports whether payment authorisation
 * succeeded. Navigate must be called first: it loads the credit configuration into creditInfo,
 * builds a form-urlencoded POST body from the payer's address and the ordered option lines, and
 * posts it to the configured URL. Each loaded page is then checked by
 * webBrowser_DocumentCompleted, which sets auth when a form posts to the configured success URL.
 * OnClosed turns auth into the dialog result.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using log4net;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Common.Types;
using static Cloud.SalonFactory.Main.Exports.ExportForm;

namespace Cloud.SalonFactory.Main.Options
{
	/// <summary>
	/// クレジットカード決済画面です。
	/// </summary>
	public class CreditForm : SalonFactoryFormBase
	{
		#region コンポーネント

		private System.ComponentModel.IContainer components = null;
		private WebBrowser webBrowser;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Windows フォーム デザイナで必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.webBrowser = new WebBrowser();
			this.SuspendLayout();
			// webBrowser
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.Location = new System.Drawing.Point(0, 0);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new System.Drawing.Size(762, 734);
			this.webBrowser.TabIndex = 0;
			this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
			// CreditForm
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(762, 734);
			this.Controls.Add(this.webBrowser);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MinimumSize = new System.Drawing.Size(300, 300);
			this.Name = "CreditForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "クレジットカード決済";
			this.ResumeLayout(false);

		}

		#endregion


		public CreditForm()
		{
			// auth starts false, so closing the window before a success page is seen yields
			// Cancel.
			auth = false;
			InitializeComponent();

			// 画面の位置サイズは保存しない
			saveLocation = false;
			saveSize = false;
		}

		private ClientConfigs._CreditInfo creditInfo;

		private bool auth;

		public void Navigate(Option3 option, string accountCode, string invoiceID)
		{

			Option3.OptionInfo optinInfo = option.ChangeOptionInfo;

			PaymentAddress payment = optinInfo.PaymentAddress;

			// creditInfo is kept in a field because the DocumentCompleted handler compares form
			// actions against its OkUrl.
			creditInfo = ResourceManager.ClientConfigs.CreditInfo;

			string postData = "LoginName=" + creditInfo.LoginName +"&VendorID="+creditInfo.VendorID+"&Encode=S&Method=CheckoutAndPurchase&AuthSettle=Y&UserPost=Y";
			postData += "&User1="+creditInfo.OkUrl;
			postData += "&User2="+creditInfo.ErrorUrl;
			postData += "&InvoiceId="+ accountCode+invoiceID;
			// The payer's names, address, phone and e-mail pass through EncodeValue, which
			// percent-encodes them in the application's default encoding.
			postData += "&LastNameJ=" + EncodeValue(payment.Name.Surname) + "&FirstNameJ=" + EncodeValue(payment.Name.Firstname);
			postData += "&LastNameK=" + EncodeValue(payment.KanaName.Surname);
			postData += "&FirstNameK=" + EncodeValue(payment.KanaName.Firstname);
			postData += "&Zip=" + EncodeValue(payment.Address.Number);
			postData += "&Prefecture=" + EncodeValue(payment.Address.Kind.Name);
			postData += "&City=" + EncodeValue(payment.Address.Name1 + payment.Address.Name2 + payment.Address.Name3);
			postData += "&Street=" + EncodeValue(payment.Address.Name4);
			postData += "&Phone=" + EncodeValue(payment.Tel);
			postData += "&Email=" + EncodeValue(payment.EMail);

			// Product lines are numbered from 1 in a fixed order: a server type change, then an
			// added license, then each option. With both flags set and two options, the indices
			// run 1 to 4.
			int num = 1;
			if (option.IsServerTypeChange())
			{
				postData += GetDetail(num, optinInfo.ServerTypeOption);
				num++;
			}
			if (option.IsAddLicense())
			{
				postData += GetDetail(num, option.LicenseOption);
				num++;
			}

			for (int i = 0; i < optinInfo.Options.Count; i++)
			{
				postData += GetDetail(num, optinInfo.Options[i]);
				num++;
			}
			logger.Debug(postData);
			// The body is sent as bytes in the same default encoding used by EncodeValue.
			byte[] postDataBytes = SalonFactoryCommon.DefaultEncoding.GetBytes(postData);

			// Content-Type ヘッダ
			string additionalHeaders = "Content-Type: application/x-www-form-urlencoded\n\r";

			webBrowser.Navigate(creditInfo.Url, "", postDataBytes, additionalHeaders);
		}

		/// <summary>
		/// Produces the "::index" fields for one product. The option price is used both as the
		/// first charge and as a monthly recurring amount, starting after a one-month delay.
		/// </summary>
		private string GetDetail(int index, InternalOption option)
		{
			string detail = "&ProductName::" + index + "=" + option.OptionName;
			detail += "&Amount::" + index + "=" + option.GetPrice();
			detail += "&Recurring::" + index + "=Y";
			detail += "&RecurringAmount::" + index + "="  + option.GetPrice();
			detail += "&InitialDelay::"+index+"=1";
			detail += "&InitialDelayType::"+index+"=M";
			detail += "&RecurringDelay::"+index+"=1";
			detail += "&RecurringDelayType::"+index+"=M";
			return  detail;
		}

		/// <summary>
		/// Keeps ASCII letters, digits and "-_.*" as they are and writes every other byte as %XX in
		/// uppercase hex. For example, "A b" becomes "A%20b". Null yields an empty string.
		/// </summary>
		private static string EncodeValue(object value)
		{
			if (value == null) return "";
			byte[] bytes = SalonFactoryCommon.DefaultEncoding.GetBytes(value.ToString());
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (byte b in bytes)
			{
				if ((b >= 'a' && b <= 'z') || (b >= 'A' && b <= 'Z') || (b >= '0' && b <= '9') || b == '-' || b == '_' || b == '.' || b == '*')
				{
					sb.Append((char)b);
				}
				else
				{
					sb.AppendFormat("%{0:X2}", b);
				}
			}
			return sb.ToString();
		}


		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
	
		/// <summary>
		/// The dialog result is set from auth only when the window closes, so a caller sees OK only
		/// if a success page was detected.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			if (auth)
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				DialogResult = DialogResult.Cancel;
			}
		}

		private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			logger.Debug(e.Url);
			if (webBrowser.Document.Forms != null)
			{
				HtmlElementCollection forms = webBrowser.Document.Forms;
				for (int i = 0; i < forms.Count; i++)
				{
					// Every form on every loaded page is checked. Once auth is set to true,
					// nothing in this class sets it back to false.
					if (forms[i].GetAttribute("action") != null)
					{
						if (forms[i].GetAttribute("action") == creditInfo.OkUrl)
						{
							logger.Debug("認証成功！");
							auth = true;
						}
					}
				}
			}
		}

	}
}
