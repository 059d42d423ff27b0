using System;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Options;

namespace Cloud.SalonFactory.Main.Slips
{
	/// <summary>
	/// 領収書テンプレートの文言詳細画面（横印字のプリンタ用）
	/// </summary>
	/// <remarks>
	/// 領収書の文言は但し書き・店舗名・住所・電話番号の４行で、店舗の３行は店舗情報から印字されるため、
	/// 編集できるのはテンプレート名と但し書きです。
	/// </remarks>
	public class ReceiptWordForm : SalonFactoryDetailFormBase
	{
		/// <summary>ロガー</summary>
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>編集前のテンプレート</summary>
		private ReceiptTemplate originTemplate;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="template">編集するテンプレート</param>
		public ReceiptWordForm(ReceiptTemplate template)
		{
			InitializeComponent();
			mode = DetailMode.Update;
			// Must be set before Initialize, which fills the controls from this template.
			this.originTemplate = template;
			Initialize();
		}

		private void Initialize()
		{
			SuspendLayout();

			Text = "領収書の編集";
			title1.Text = Text;
			InitializeForm(Text);
			title1.IsAvailable = ResourceManager.Option.IsPosAvailable();

			defaultMenu1.AddItem(DefaultMenu.MenuType.Update);
			defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);

			// Controls are filled before the TextChanged handlers are attached, so loading the
			// template does not count as an edit or enable Update.
			SetControlValue(originTemplate);
			templateNameEdit.TextChanged += new EventHandler(value_Changed);
			provisoTextBox.TextChanged += new EventHandler(value_Changed);
			messageKindLabel1.MessageTypeClear();

			ResumeLayout(false);
			PerformLayout();
		}

		private void SetControlValue(ReceiptTemplate template)
		{
			templateNameEdit.Text = template.Name;
			ReceiptTemplate.Word proviso = template.GetReceiptWord(ReceiptContentsKind.Proviso);
			provisoTextBox.Text = proviso == null ? "" : proviso.ContentsF1;
			// A template without a proviso word shows an empty, disabled box, and GetTemplate
			// leaves that word out.
			provisoTextBox.Enabled = proviso != null;
		}

		/// <summary>
		/// 画面の内容を反映したテンプレート
		/// </summary>
		private ReceiptTemplate GetTemplate()
		{
			// Edits go into a copy, so originTemplate stays the baseline for the return button and
			// for the word count passed to Update.
			ReceiptTemplate template = originTemplate.Clone();
			template.Name = templateNameEdit.Text;
			ReceiptTemplate.Word proviso = template.GetReceiptWord(ReceiptContentsKind.Proviso);
			if (proviso != null)
			{
				proviso.ContentsF1 = provisoTextBox.Text;
			}
			return template;
		}

		private void value_Changed(object sender, EventArgs e)
		{
			// Only the first edit after loading, saving or reverting does anything; the flag is
			// cleared again at those points.
			if (valueChanged)
				return;

			defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
			messageKindLabel1.MessageTypeClear();
			valueChanged = true;
		}

		private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
		{
			switch (e.Id)
			{
				case "CL":
					Close();
					break;
				case "UP":
					if (!ResourceManager.Option.IsPosAvailable())
					{
						ShowOptionLockForm();
						return;
					}
					// Only an exactly empty name is rejected.
					if (templateNameEdit.Text == "")
					{
						ShowInputErrorInputToolTip("テンプレート名", templateNameEdit);
						return;
					}
					ReceiptTemplate template = GetTemplate();

					BeginCommunication();
					try
					{
						ReceiptTemplateDao dao = ReceiptTemplateDao.Create();
						// If the stored template no longer matches, nothing is written; the
						// finally block still ends communication.
						if (!dao.ExistData(template))
						{
							MessageForm.ShowWarning("他のＰＣで変更されているため\n変更できません。\n\n選択元画面の「再表示」ボタンで\n最新の内容にしてから、\n再度、変更作業をしてください。");
							return;
						}

						dao.Update(template, originTemplate.Words.Count);
						if (UpdateError(dao)) return;

						// The saved content becomes the new baseline that the return button
						// restores.
						originTemplate = template.Clone();
						messageKindLabel1.SetMessageType(MessageType.Updated);
						Result = DetailResult.Updated;
						defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
						valueChanged = false;
					}
					finally
					{
						EndCommunication();
					}
					break;
			}
		}

		private void returnButton_Click(object sender, EventArgs e)
		{
			SetControlValue(originTemplate);
			defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
			valueChanged = false;
		}

		private void testPrintButton_Click(object sender, EventArgs e)
		{
			BeginInitialize();
			try
			{
				if (!ResourceManager.Option.IsPosAvailable())
				{
					ShowOptionLockForm();
					return;
				}
				// Print dereferences OPOSManager, so a missing manager is stopped here too.
				if (ResourceManager.OPOSManager == null || !ResourceManager.OPOSManager.IsPrinterConnect)
				{
					MessageForm.ShowWarning("レシートプリンタが接続されていません");
					return;
				}

				ReceiptTemplate template = GetTemplate();
				// The test print is made with no slip attached.
				template.Slip = null;
				Print(template);
			}
			catch (Exception ex)
			{
				// Print failures are only logged; no message is shown.
				logger.Error(ex);
			}
			finally
			{
				EndInitialize();
			}
		}

		/// <summary>
		/// テンプレートを印刷する（横印字）
		/// </summary>
		protected virtual void Print(ReceiptTemplate template)
		{
			ResourceManager.OPOSManager.Print(template);
		}

		private void ShowOptionLockForm()
		{
			OptionLockForm frm = new OptionLockForm("RAR");
			frm.ShowDialog();
			// The lock dialog may have changed availability, so the title is refreshed.
			title1.IsAvailable = ResourceManager.Option.IsPosAvailable();
		}

		#region Windows フォーム デザイナで生成されたコード

		private DefaultMenu defaultMenu1;
		private OptionTitle title1;
		private MessageKindLabel messageKindLabel1;
		private Frame frame1;
		private Label label1;
		private LimitTextBox templateNameEdit;
		private Label label2;
		private LimitTextBox provisoTextBox;
		private Cloud.SalonFactory.Client.Controls.Button returnButton;
		private Cloud.SalonFactory.Client.Controls.Button testPrintButton;

		private void InitializeComponent()
		{
			this.defaultMenu1 = new DefaultMenu();
			this.title1 = new OptionTitle();
			this.messageKindLabel1 = new MessageKindLabel();
			this.frame1 = new Frame();
			this.label1 = new Label();
			this.templateNameEdit = new LimitTextBox();
			this.label2 = new Label();
			this.provisoTextBox = new LimitTextBox();
			this.returnButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.testPrintButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.frame1.SuspendLayout();
			this.SuspendLayout();
			// 
			// defaultMenu1
			// 
			this.defaultMenu1.Dock = DockStyle.Top;
			this.defaultMenu1.Name = "defaultMenu1";
			this.defaultMenu1.Size = new System.Drawing.Size(460, 80);
			this.defaultMenu1.MenuClick += new MenuClickEventHandler(this.defaultMenu1_MenuClick);
			// 
			// title1
			// 
			this.title1.Location = new System.Drawing.Point(12, 86);
			this.title1.Name = "title1";
			this.title1.Size = new System.Drawing.Size(200, 24);
			// 
			// messageKindLabel1
			// 
			this.messageKindLabel1.Location = new System.Drawing.Point(220, 86);
			this.messageKindLabel1.Name = "messageKindLabel1";
			this.messageKindLabel1.Size = new System.Drawing.Size(228, 24);
			// 
			// frame1
			// 
			this.frame1.Location = new System.Drawing.Point(12, 116);
			this.frame1.Name = "frame1";
			this.frame1.Size = new System.Drawing.Size(436, 120);
			this.frame1.Controls.Add(this.label1);
			this.frame1.Controls.Add(this.templateNameEdit);
			this.frame1.Controls.Add(this.label2);
			this.frame1.Controls.Add(this.provisoTextBox);
			this.frame1.Controls.Add(this.returnButton);
			this.frame1.Controls.Add(this.testPrintButton);
			this.label1.Location = new System.Drawing.Point(10, 14);
			this.label1.Size = new System.Drawing.Size(100, 18);
			this.label1.Text = "テンプレート名";
			this.templateNameEdit.Location = new System.Drawing.Point(114, 12);
			this.templateNameEdit.MaxLength = 20;
			this.templateNameEdit.Name = "templateNameEdit";
			this.templateNameEdit.Size = new System.Drawing.Size(300, 19);
			this.label2.Location = new System.Drawing.Point(10, 42);
			this.label2.Size = new System.Drawing.Size(100, 18);
			this.label2.Text = "但し書き";
			this.provisoTextBox.Location = new System.Drawing.Point(114, 40);
			this.provisoTextBox.Name = "provisoTextBox";
			this.provisoTextBox.Size = new System.Drawing.Size(300, 19);
			this.returnButton.Location = new System.Drawing.Point(114, 74);
			this.returnButton.Name = "returnButton";
			this.returnButton.Size = new System.Drawing.Size(146, 32);
			this.returnButton.Text = "変更前の内容に戻す";
			this.returnButton.Click += new EventHandler(this.returnButton_Click);
			this.testPrintButton.Location = new System.Drawing.Point(268, 74);
			this.testPrintButton.Name = "testPrintButton";
			this.testPrintButton.Size = new System.Drawing.Size(146, 32);
			this.testPrintButton.Text = "テスト印刷";
			this.testPrintButton.Click += new EventHandler(this.testPrintButton_Click);
			// 
			// ReceiptWordForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(460, 248);
			this.Controls.Add(this.frame1);
			this.Controls.Add(this.messageKindLabel1);
			this.Controls.Add(this.title1);
			this.Controls.Add(this.defaultMenu1);
			this.Name = "ReceiptWordForm";
			this.Text = "ReceiptWordForm";
			this.frame1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}

	/// <summary>
	/// 領収書テンプレートの文言詳細画面（縦印字のプリンタ用）
	/// </summary>
	public class VerticalReceiptWordForm : ReceiptWordForm
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="template">編集するテンプレート</param>
		public VerticalReceiptWordForm(ReceiptTemplate template)
			: base(template)
		{
		}

		/// <summary>
		/// テンプレートを印刷する（縦印字）
		/// </summary>
		protected override void Print(ReceiptTemplate template)
		{
			ResourceManager.OPOSManager.PrintReceiptVertical(template);
		}
	}
}
