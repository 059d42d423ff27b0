/*
 * Runs a data migration dialog: the form keeps the shop code, password and session id it was
 * given, and on its first activation calls Convert, which connects through the shared
 * communication controller and asks the server to migrate. Three panels share one location, and
 * SetPanel brings one to the front to show converting, converted or error. A failed request maps
 * the controller's error code to a message on the error panel, where retry reruns Convert. Success
 * sets Result to Inserted.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

using log4net;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Net;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Main.Options
{
	public partial class V2ConvertForm : PanelsFormBase
	{
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private Form parent = null;

		private string shopCode = "";

		private string password = "";

		private string sessionId = "";

        private enum PanelTypes
        {
            Coverting = 0,
            Converted,
            Error,
        }

		/// <summary>
		/// Initialize applies this size in place of the designer's wide client size, which lays the
		/// three panels side by side.
		/// </summary>
		private Size formBaseSize = new Size(430, 375);

		public V2ConvertForm(Form parent, string shopCode, string password, string sessionId)
		{
			this.parent = parent;
			this.shopCode = shopCode;
			this.password = password;
			this.sessionId = sessionId;

			InitializeComponent();
			InitializeForm(this.Text);

			this.Initialize();
		}

		private void Initialize()
		{
			// All three panels move to this point, so only the one SetPanel brings to front can be
			// seen.
			PanelLocation = new Point(14, 12);

			this.convertingPanel.Location = PanelLocation;
			this.convertedPanel.Location = PanelLocation;
			this.errorPanel.Location = PanelLocation;

			Size = formBaseSize;

			SuspendLayout();

			this.SetPanel(PanelTypes.Coverting);

			ResumeLayout(false);
			PerformLayout();
		}

		private void SetPanel(PanelTypes panelType)
		{
			switch (panelType)
			{
				case PanelTypes.Coverting:
					BringToFront(this.convertingPanel);
					break;

				case PanelTypes.Converted:
					BringToFront(this.convertedPanel);
					break;

				case PanelTypes.Error:
					BringToFront(this.errorPanel);
					break;

				default:
					break;
			}

			// DoEvents lets the newly fronted panel paint before Convert's blocking server call
			// starts.
			Application.DoEvents();
		}

		private void V2ConvertForm_Load(object sender, EventArgs e)
		{
		}

		private void V2ConvertForm_Activated(object sender, EventArgs e)
		{
			// 1度きりの実行にする
			this.Activated -= new EventHandler(V2ConvertForm_Activated);

			// The handler has already unsubscribed itself, so later activations of the form start
			// no further migration.
			this.Convert();
		}

		private void againButton_Click(object sender, EventArgs e)
		{
			this.Convert();
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void Convert()
		{
			SetPanel(PanelTypes.Coverting);

			CommunicationController cc = ResourceManager.CommunicationController;

			// On connection failure the converting panel stays in front and only a message box is
			// shown.
			if (!cc.Connect())
			{
				cc.Disconnect();
				SalonFactoryCommon.MessageError("サーバーに接続できませんでした。");
				return;
			}

			string errorMessage;
			bool ret = ResourceManager.CommunicationController.V2Convert(this.shopCode, this.password, this.sessionId, out errorMessage);

			if (!ret)
			{
				CommunicationError error = cc.Error;
				logger.Debug(error.ToString());

				if (error == CommunicationError.AnotherProcessStatusError)
				{
					// 別処理中
					this.errorLabel.Text = "現在、ver2.0からver3.0に移行処理中のため、処理を中断します。";
					this.againButton.Visible = false;
				}
				else if (error == CommunicationError.Version2ProcessStatusError)
				{
					// ver2.0使用中
					this.errorLabel.Text = "ver2.0を使用中のため、移行を中止します。";
				}
				else if (error == CommunicationError.Version2ProcessError)
				{
					// 移行中にエラー
					this.errorLabel.Text = "移行中にエラーが発生しました。";
				}
				else
				{
					// 不明なエラー
					this.errorLabel.Text = "移行中に原因不明のエラーが発生しました。";
				}

				this.SetPanel(PanelTypes.Error);
				return;
			}

			this.SetPanel(PanelTypes.Converted);
			// Result is set only here, after the server reports a successful migration.
			this.Result = DetailResult.Inserted;
		}
	}
}
