/*
 * A WinForms detail form for editing a receipt questionnaire template. The constructor stores the
 * given template as the baseline, and Initialize fills two item pickers and loads a clone of that
 * template into the preview. The user moves items selected in the pickers into the preview with
 * the add button. The first edit in the preview or the name box enables the Update menu item.
 * Update checks the POS option and the name, confirms the stored row still exists, saves, and
 * makes a clone of the saved template the new baseline. The revert button restores that baseline,
 * and test print sends the preview's current template to the receipt printer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Options;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Slips {
	/// <summary>
	/// アンケートテンプレートの編集
	/// </summary>
	public class QuestionnaireWordForm : SalonFactoryDetailFormBase {

		/// <summary>
		/// ロガー
		/// </summary>
		protected static readonly log4net.ILog logger =
			log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private System.ComponentModel.IContainer components;
		private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu1;
		private Cloud.SalonFactory.Client.Controls.Frame frame1;
		private Cloud.SalonFactory.Main.Slips.Controls.QuessionnaireContentsControl contents;
		private Cloud.SalonFactory.Main.Slips.Controls.VerticalPreviewControl previewControl1;
		private Cloud.SalonFactory.Client.Controls.ButtonV addButton;
		private Cloud.SalonFactory.Client.Controls.ButtonSS allSelectButton;
		private Cloud.SalonFactory.Main.Slips.Controls.CommonNameContensControl commonNameContents;
		private System.Windows.Forms.Label label1;
		private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
		private Cloud.SalonFactory.Client.Controls.Button returnButton;
		private System.Windows.Forms.Label label2;
		private Cloud.SalonFactory.Client.Controls.Button testPrintButton;
		private Cloud.SalonFactory.Main.Slips.Controls.LabelEditControl templateNameEdit;
		private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel1;
		/// <summary>
		/// 編集中のテンプレート
		/// </summary>
		private ReceiptTemplate originTemplate;


		/// <summary>
		/// リソースの解放
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing) 
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		# region Designerで作った。
		/// <summary>
		/// Designer変更禁止
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuestionnaireWordForm));
			this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
			this.messageKindLabel1 = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
			this.templateNameEdit = new Cloud.SalonFactory.Main.Slips.Controls.LabelEditControl();
			this.testPrintButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.returnButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
			this.commonNameContents = new Cloud.SalonFactory.Main.Slips.Controls.CommonNameContensControl();
			this.allSelectButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
			this.addButton = new Cloud.SalonFactory.Client.Controls.ButtonV();
			this.previewControl1 = new Cloud.SalonFactory.Main.Slips.Controls.VerticalPreviewControl();
			this.contents = new Cloud.SalonFactory.Main.Slips.Controls.QuessionnaireContentsControl();
			this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
			((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
			this.frame1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.testPrintButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.returnButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.allSelectButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.addButton)).BeginInit();
			this.SuspendLayout();
			// 
			// frame1
			// 
			this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.frame1.BackColor = System.Drawing.Color.White;
			this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
			this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.frame1.Controls.Add(this.messageKindLabel1);
			this.frame1.Controls.Add(this.templateNameEdit);
			this.frame1.Controls.Add(this.testPrintButton);
			this.frame1.Controls.Add(this.label2);
			this.frame1.Controls.Add(this.returnButton);
			this.frame1.Controls.Add(this.label1);
			this.frame1.Controls.Add(this.title1);
			this.frame1.Controls.Add(this.commonNameContents);
			this.frame1.Controls.Add(this.allSelectButton);
			this.frame1.Controls.Add(this.addButton);
			this.frame1.Controls.Add(this.previewControl1);
			this.frame1.Controls.Add(this.contents);
			this.frame1.Location = new System.Drawing.Point(12, 86);
			this.frame1.Name = "frame1";
			this.frame1.Size = new System.Drawing.Size(835, 630);
			this.frame1.TabIndex = 1;
			// 
			// messageKindLabel1
			// 
			this.messageKindLabel1.AutoSize = true;
			this.messageKindLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))); ;
			this.messageKindLabel1.Location = new System.Drawing.Point(333, 33);
			this.messageKindLabel1.Name = "messageKindLabel1";
			this.messageKindLabel1.Size = new System.Drawing.Size(105, 12);
			this.messageKindLabel1.TabIndex = 82;
			this.messageKindLabel1.Text = "messageKindLabel1";
			// 
			// templateNameEdit
			// 
			this.templateNameEdit.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.None;
			this.templateNameEdit.Location = new System.Drawing.Point(128, 59);
			this.templateNameEdit.Name = "templateNameEdit";
			this.templateNameEdit.Size = new System.Drawing.Size(300, 21);
			this.templateNameEdit.TabIndex = 79;
			this.templateNameEdit.TextBoxMaxLength = 20;
			this.templateNameEdit.TextBoxWidth = 200;
			// 
			// testPrintButton
			// 
			this.testPrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.testPrintButton.BackColor = System.Drawing.Color.LightGray;
			this.testPrintButton.ForeImage = null;
			this.testPrintButton.Location = new System.Drawing.Point(536, 28);
			this.testPrintButton.Name = "testPrintButton";
			this.testPrintButton.Size = new System.Drawing.Size(128, 32);
			this.testPrintButton.TabIndex = 78;
			this.testPrintButton.Text = "テスト印刷";
			testPrintButton.Click += new EventHandler(testPrintButton_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(41, 330);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(81, 12);
			this.label2.TabIndex = 77;
			this.label2.Text = "アンケート項目";
			// 
			// returnButton
			// 
			this.returnButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.returnButton.BackColor = System.Drawing.Color.LightGray;
			this.returnButton.ForeImage = null;
			this.returnButton.Location = new System.Drawing.Point(670, 28);
			this.returnButton.Name = "returnButton";
			this.returnButton.Size = new System.Drawing.Size(128, 32);
			this.returnButton.TabIndex = 76;
			this.returnButton.Text = "変更前の内容に戻す";
			returnButton.Click += new EventHandler(returnButton_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(41, 63);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(85, 12);
			this.label1.TabIndex = 72;
			this.label1.Text = "テンプレート名：";
			// 
			// title1
			// 
			this.title1.IsAvailable = false;
			this.title1.Location = new System.Drawing.Point(43, 26);
			this.title1.Name = "title1";
			this.title1.Size = new System.Drawing.Size(284, 25);
			this.title1.TabIndex = 71;
			this.title1.TabStop = false;
			this.title1.Text = "タイトル";
			this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.rejiIcon;
			// 
			// commonNameContents
			// 
			this.commonNameContents.Location = new System.Drawing.Point(37, 343);
			this.commonNameContents.Name = "commonNameContents";
			this.commonNameContents.Size = new System.Drawing.Size(352, 261);
			this.commonNameContents.TabIndex = 68;
			this.commonNameContents.SelectedChanged += new System.EventHandler(this.contents_SelectedChanged);
			// 
			// allSelectButton
			// 
			this.allSelectButton.Location = new System.Drawing.Point(43, 86);
			this.allSelectButton.Name = "allSelectButton";
			this.allSelectButton.Size = new System.Drawing.Size(83, 20);
			this.allSelectButton.TabIndex = 67;
			this.allSelectButton.Text = "すべて選択";
			this.allSelectButton.Click += new System.EventHandler(this.allSelectButton_Click);
			// 
			// addButton
			// 
			this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.addButton.ForeImage = global::Cloud.SalonFactory.Main.Properties.Resources.TriangleR;
			this.addButton.Location = new System.Drawing.Point(395, 110);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(35, 268);
			this.addButton.TabIndex = 53;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// previewControl1
			// 
			this.previewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.previewControl1.Location = new System.Drawing.Point(436, 86);
			this.previewControl1.Name = "previewControl1";
			this.previewControl1.Size = new System.Drawing.Size(362, 518);
			this.previewControl1.SpreadFont = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.previewControl1.TabIndex = 2;
			this.previewControl1.PreviewModeChanged += new System.EventHandler(this.previewControl1_PreviewModeChanged);
			// 
			// contents
			// 
			this.contents.Location = new System.Drawing.Point(38, 110);
			this.contents.Name = "contents";
			this.contents.Size = new System.Drawing.Size(351, 207);
			this.contents.TabIndex = 0;
			this.contents.SelectedKindsChanged += new System.EventHandler(this.contents_SelectedChanged);
			// 
			// defaultMenu1
			// 
			this.defaultMenu1.ActiveControl = null;
			this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
			this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
			this.defaultMenu1.Name = "defaultMenu1";
			this.defaultMenu1.Size = new System.Drawing.Size(859, 80);
			this.defaultMenu1.TabIndex = 0;
			this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
			// 
			// QuestionnaireWordForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(859, 728);
			this.Controls.Add(this.frame1);
			this.Controls.Add(this.defaultMenu1);
			this.Name = "QuestionnaireWordForm";
			this.Text = "QuestionnaireWordForm";
			((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
			this.frame1.ResumeLayout(false);
			this.frame1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.testPrintButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.returnButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.allSelectButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.addButton)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public QuestionnaireWordForm(ReceiptTemplate template)
		{
			InitializeComponent();
			// A non-null template selects Update mode and null selects New; the mode is set before
			// Initialize reads originTemplate.
			this.mode = (template != null) ? DetailMode.Update : DetailMode.New;
			this.originTemplate = template;
			Initialize();
		}
		
		/// <summary>
		/// 初期化
		/// </summary>
		private void Initialize() 
		{
			this.SuspendLayout();

			// タイトルはアンケートだけのためベタ書き
			this.Text = "アンケートの編集";
			// The option title shows the same text as the window caption.
			title1.Text = this.Text;
			// フォームを初期化（タイトルも含む）
			InitializeForm(this.Text);
			// POS連携オプションの有効状態をタイトルに反映する
			title1.IsAvailable = ResourceManager.Option.IsPosAvailable();
			// 更新ボタンだけ表示する
			defaultMenu1.AddItem(DefaultMenu.MenuType.Update);
			// Update starts disabled and is only enabled by value_Changed on the first edit.
			defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
			
			// フリー項目の名称を取得する
			CommonNameDao dao = CommonNameDao.Create();
			// Each free item kind gets its display name from the DAO, so the picker can label F1
			// to F5 with the names stored for this installation.
			CommonNameKind f1 = new CommonNameKind("F1");
			f1.FreeItemName = dao.GetFreeItem1Name(false);
			CommonNameKind f2 = new CommonNameKind("F2");
			f2.FreeItemName = dao.GetFreeItem2Name(false);
			CommonNameKind f3 = new CommonNameKind("F3");
			f3.FreeItemName = dao.GetFreeItem3Name(false);
			CommonNameKind f4 = new CommonNameKind("F4");
			f4.FreeItemName = dao.GetFreeItem4Name(false);
			CommonNameKind f5 = new CommonNameKind("F5");
			f5.FreeItemName = dao.GetFreeItem5Name(false);

			// Eleven kinds, the six fixed codes followed by the five free items, are handed to the
			// common name picker in this order.
			CommonNameKind[] kinds = new CommonNameKind[]{
				new CommonNameKind("AG"),
				new CommonNameKind("WK"),
				new CommonNameKind("MA"),
				new CommonNameKind("HO"),
				new CommonNameKind("MO"),
				new CommonNameKind("PS"),
				f1,f2,f3,f4,f5};

			// メッセージをクリア
			messageKindLabel1.MessageTypeClear();
			// 共通項目の名前のフォーマット
			commonNameContents.SetCommonNameKinds(kinds);

			// プレビューにテンプレートを表示
			previewControl1.SetControlSize(originTemplate.ReceiptWSize);
			// The preview gets a clone, so originTemplate stays as the baseline that
			// returnButton_Click restores.
			previewControl1.SetTemplate(originTemplate.Clone());
						
			
			// 自由記述の幅をテンプレートの幅に合わせる
			contents.SetFreeTextBoxWidth(originTemplate.ReceiptWSize);
			this.templateNameEdit.Text = originTemplate.Name;

			// イベント
			this.previewControl1.SelectedRowChanged += new EventHandler(previewControl1_SelectedRowChanged);

			// 変更時はメニューを有効に出来るようにする
			previewControl1.ValueChanged += new EventHandler(value_Changed);
			// Edits in the preview and in the name box both go through value_Changed.
			templateNameEdit.ValueChanged += new EventHandler(value_Changed);

			// 描画再開
			this.ResumeLayout(false);
			// Pairs with the SuspendLayout at the start so the controls are laid out once after
			// all settings.
			this.PerformLayout();
		}
		
		/// <summary>
		/// 値変更時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void value_Changed(object sender, EventArgs e) 
		{
			// 一度クリアしていたらもう一度は実行しない
			if (valueChanged) {
				// The flag makes the message clear and menu enable run only on the first change
				// after load, save or revert; both of those reset it to false.
				return;
			}
			messageKindLabel1.MessageTypeClear();
			this.valueChanged = true;
			// 更新を有効にする
			defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
		}
		
		
		#region デフォルトメニューイベント
		/// <summary>
		/// ボタン拡張
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void defaultMenu1_MenuClick(object sender, Cloud.SalonFactory.Client.ComponentModel.MenuClickEventArgs e) 
		{
			// "CL" closes the form and "UP" saves; any other id is ignored.
			if (e.Id == "CL") {

				this.Close();
			}
			else if (e.Id == "UP")
			{

				// The option check comes before validation; ShowOptionLockForm also refreshes the
				// title's availability.
				if (!ResourceManager.Option.IsPosAvailable())
				{
					ShowOptionLockForm();
					return;
				}
				// Only an exact empty string is rejected, and a tooltip points at the name box.
				if (this.templateNameEdit.Text == "") 
				{
					ShowInputErrorInputToolTip("テンプレート名", templateNameEdit);
					return;
				}
				ReceiptTemplate edittor = this.previewControl1.GetTemplate();

				// EndCommunication sits in the finally block, so the early returns below still end
				// the communication state.
				this.BeginCommunication();
				try 
				{

					ReceiptTemplateDao dao = ReceiptTemplateDao.Create();
					// If the row is no longer found, a warning tells the user to redisplay and
					// retry, and nothing is saved.
					if (!dao.ExistData(edittor)) 
					{
						MessageForm.ShowWarning("他のＰＣで変更されているため\n変更できません。\n\n選択元画面の「再表示」ボタンで\n最新の内容にしてから、\n再度、変更作業をしてください。");
						return;
					}
					
					edittor.Name = templateNameEdit.Text;
					// The word count passed is the baseline's count from before this edit; for
					// example, if the saved template had 8 words and the preview now has 10, the
					// call gets 8.
					dao.Update(edittor, this.originTemplate.Words.Count);

					// On an update error the baseline, the preview and the enabled Update menu
					// item are left as they were, so the user can retry.
					if (UpdateError(dao))
					{
						return;
					}
					// The saved template becomes the new baseline, and the preview is reloaded
					// with a separate clone of it.
					originTemplate = edittor.Clone();
					this.previewControl1.SetTemplate(originTemplate.Clone());
					this.messageKindLabel1.SetMessageType(Cloud.SalonFactory.Client.Controls.MessageType.Updated);

					// Result tells the calling screen that a save happened.
					this.Result = DetailResult.Updated;

					defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
					this.valueChanged = false;
				}				
				finally 
				{
					this.EndCommunication();
				} 
			}
		}
		#endregion

		
		#region その他
		/// <summary>
		/// プレビューモード変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void previewControl1_PreviewModeChanged(object sender, System.EventArgs e) 
		{
			// In preview mode both pickers and the select-all button are disabled. Leaving preview
			// mode passes true as isSelect, so the button then reads "選択解除".
			contents.Enabled = !this.previewControl1.IsPrevieMode;
			commonNameContents.Enabled = contents.Enabled;
			this.SetAllSelectButtonProperty(contents.Enabled, contents.Enabled);
		}

		/// <summary>
		/// プレビュー側の選択列が変更された
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void previewControl1_SelectedRowChanged(object sender, EventArgs e) 
		{
			// When more than one preview row is selected, the pickers are disabled;
			// SetControlEnabled makes the other input controls follow.
			contents.Enabled = previewControl1.SelectedRowCount <= 1;
			SetControlEnabled();
			// With exactly one row selected and no picker panel selected, that row's word is
			// loaded into the picker for editing.
			if (previewControl1.SelectedRowCount == 1 && contents.SelectedPanelsCount == 0) 
			{
				contents.SetWord(previewControl1.GetWord());
			}
		}

		/// <summary>
		/// 変更前の状態にもどす
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void returnButton_Click(object sender, EventArgs e) 
		{
			// Restores the template and name from the baseline clone and disables Update without
			// asking.
			this.previewControl1.SetTemplate(this.originTemplate.Clone());
			this.templateNameEdit.Text = this.originTemplate.Name;
			// 更新を無効にする
			defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
			this.valueChanged = false;
		}

		/// <summary>
		/// コンテンツの選択が変更された時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void contents_SelectedChanged(object sender, EventArgs e) 
		{
			// Add is enabled when either picker has a selection; for example, 0 panels plus 2
			// kinds gives 2 > 0, so it is enabled.
			addButton.Enabled = contents.SelectedPanelsCount + commonNameContents.SelectedKinds.Count > 0;
		}

		/// <summary>
		/// テスト印刷
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void testPrintButton_Click(object sender, EventArgs e) 
		{
			// Exceptions from the checks or printing are only logged, and EndInitialize always
			// runs.
			this.BeginInitialize();
			try
			{
				if (!ResourceManager.Option.IsPosAvailable()) 
				{
					ShowOptionLockForm();
					return;
				}
				// oposがオフラインだったら警告表示
				if (ResourceManager.OPOSManager == null
					|| !ResourceManager.OPOSManager.IsPrinterConnect) 
				{
					// Both a missing printer manager and a disconnected printer lead to this
					// warning.
					MessageForm.ShowWarning("レシートプリンタが接続されていません");
					return;
				}

				ReceiptTemplate temp = previewControl1.GetTemplate();
				// Prints the preview's current template, including unsaved edits.
				ResourceManager.OPOSManager.Print(temp);
			} 
			catch (Exception o) 
			{
				logger.Error(o);
			}
			finally 
			{
				this.EndInitialize();
			}
		}

		/// <summary>
		/// 全選択ボタンクリック時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void allSelectButton_Click(object sender, EventArgs e) 
		{
			// 全選択かが全て解除かを選択フォームの状態から取得するとhidden（による非表示）だった場合の判別が面倒かつ
			// hiiden時は何も選択されないため、全て解除しか選択されず、全て選択にならない。
			bool select = (allSelectButton.Tag == null || !((bool)allSelectButton.Tag));
			// A null Tag counts as "not selected", so the first click selects all; afterwards Tag
			// alternates through SetAllSelectButtonProperty.
			contents.SetAllSelected(select);
			commonNameContents.SetAllKindsSelected(select);
			this.SetAllSelectButtonProperty(select, contents.Enabled);
		}

		/// <summary>
		/// 追加ボタンクリック時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void addButton_Click(object sender, EventArgs e) 
		{
			// Words from the questionnaire picker are added before common name words, and each
			// picker is cleared after its words are taken.
			previewControl1.AddWords(contents.GetWordList());
			contents.SetAllSelected(false);
			previewControl1.AddWords(commonNameContents.GetWordList());
			commonNameContents.SetAllKindsSelected(false);
			// Resets the button to "すべて選択" and enables it, since both pickers are now empty.
			this.SetAllSelectButtonProperty(false, true);
		}

		/// <summary>
		/// 複数選択時のコントロールのEnabled
		/// </summary>
		private void SetControlEnabled() 
		{
			// All three controls follow contents.Enabled, which previewControl1_SelectedRowChanged
			// has just set.
			commonNameContents.Enabled = contents.Enabled;
			addButton.Enabled = contents.Enabled;
			allSelectButton.Enabled = contents.Enabled;
		}

		/// <summary>
		/// 全選択ボタンのプロパティ設定
		/// </summary>
		/// <param name="isSelect">設定値</param>
		/// <param name="enabled">効果</param>
		private void SetAllSelectButtonProperty(bool isSelect, bool enabled) 
		{
			// Tag holds the selection state that allSelectButton_Click reads to decide the next
			// action.
			allSelectButton.Tag = isSelect;
			allSelectButton.Text = isSelect ? "選択解除" : "すべて選択";
			allSelectButton.Enabled = enabled;
		}

		/// <summary>
		/// オプションロック画面表示
		/// </summary>
		private void ShowOptionLockForm() 
		{
			OptionLockForm f = new OptionLockForm("RAR");
			f.ShowDialog();
			// The option may have changed in the dialog, so the title's availability is read
			// again.
			this.title1.IsAvailable = ResourceManager.Option.IsPosAvailable();
		}
		#endregion
	}
}
