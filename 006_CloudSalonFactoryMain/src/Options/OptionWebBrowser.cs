/*
 * Opens an embedded browser that logs in to the option site by posting the shop's code and
 * password, and can also add an option to the cart. The constructor chain runs
 * InitializeComponent, then Initialize, then Redirect. The page-completed handler sets a flag when
 * either of two configured URLs is reached. On closing, that flag decides the dialog result.
 */
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.Options
{
    /// <summary>   オプション画面のウエブブラウザ    </summary>
    public class OptionWebBrowser : SalonFactoryFormBase
    {
        #region privateメンバー変数
        /// <summary>   ロガー   </summary>
        private static readonly log4net.ILog logger =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private WebBrowser browser ;
        private System.ComponentModel.IContainer components = null ;
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent() {
            this.browser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // browser
            // 
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.Location = new System.Drawing.Point(0, 0);
            this.browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.browser.Name = "browser";
            this.browser.Size = new System.Drawing.Size(1016, 702);
            this.browser.TabIndex = 0;
            this.browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.browser_DocumentCompleted);
            // 
            // OptionWebBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 702);
            this.Controls.Add(this.browser);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "OptionWebForm";
            this.Text = "MemberSiteForm";
            this.ResumeLayout(false);

        }

        #region コンストラクタ
        /// <summary>   コンストラクタ    </summary>
        public OptionWebBrowser() 
            : this(null)
        {
        }
        /// <summary>   コンストラクタ    </summary>
        public OptionWebBrowser(string addCartOption)
        {
            InitializeComponent();
            Initialize();

            // A null or empty argument (the parameterless constructor passes null) sends a plain
            // login post with no cart fields.
            Redirect(addCartOption);
        }
        #endregion

        #region Initializeメソッド

        /// <summary>   画面の初期化 
        /// </summary>
        private void Initialize()
        {
            this.InitializeForm("オプション");

            this.SuspendLayout();

            // Both base-class flags are turned off for this form.
            saveLocation = false;
            saveSize = false;

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 遷移します。
        /// </summary>
        /// <param name="addCartOption"></param>
        private void Redirect(string addCartOption)
        {

            String postData = "shopCode=" + EncodeFormValue(ResourceManager.Shop.Code) +
                              "&password=" + EncodeFormValue(ResourceManager.Shop.ShopPassword) +
                              "&applicationProcess=login";

            // The optionID and func fields are added only when an option id is given.
            if (addCartOption != null && addCartOption != "")
            {
                postData += "&optionID=" + addCartOption + "&func=addCart";
            }

            // The password is masked by matching the same encoded string that was put into the
            // body. If a different encoding were used here, the literal password would be logged.
            logger.Debug(postData.Replace("&password=" + EncodeFormValue(ResourceManager.Shop.ShopPassword), "&password=***"));

            //Web認証
            byte[] postDataBytes = SalonFactoryCommon.DefaultEncoding.GetBytes(postData);
            // The body is form-urlencoded and the shop code and password are percent-encoded, so
            // '&' or '=' in them does not split into extra fields.
            browser.Navigate(ResourceManager.ClientConfigs.Urls.Option, "", postDataBytes, "Content-Type: application/x-www-form-urlencoded\n\r");

        }

        /// <summary>
        /// Each byte of the value in the default encoding is kept if it is A-Z, a-z, 0-9, '-', '_',
        /// '.' or '*', and written as %XX otherwise. For example "a b&amp;" becomes "a%20b%26".
        /// Bytes at 0x80 or above are always escaped, and null yields an empty string.
        /// </summary>
        private static string EncodeFormValue(string value)
        {
            if (value == null) return "";
            StringBuilder sb = new StringBuilder();
            foreach (byte b in SalonFactoryCommon.DefaultEncoding.GetBytes(value))
            {
                char c = (char)b;
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '*')
                    sb.Append(c);
                else
                    sb.AppendFormat("%{0:X2}", b);
            }
            return sb.ToString();
        }


        #endregion
        /// <summary>
        /// Once set, this flag is never cleared while the form lives.
        /// </summary>
        private bool isApplicantOption = false;



        private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            string url = e.Url.ToString();

            // The full URL string must match the configured value exactly; query text or a
            // different case prevents a match.
            if (url == ResourceManager.ClientConfigs.Urls.CreditKesssai)
            {
                isApplicantOption = true;
            }

            if (e.Url.ToString() == ResourceManager.ClientConfigs.Urls.ApplicantEnd)
            {
                isApplicantOption = true;
            }

        }

        #region オーバーライド

        protected override void OnClosing(CancelEventArgs e)
        {
            // DialogResult is set after the base handler runs: Yes if either configured page was
            // reached, No otherwise.
            base.OnClosing(e);
            if (isApplicantOption)
            {
                this.DialogResult = DialogResult.Yes;
            }
            else
            {
                this.DialogResult = DialogResult.No;
            }
        }
        #endregion
    }
}
