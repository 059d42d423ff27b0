using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Slips
{
	/// <summary>
	/// レジ環境設定画面（レシート設定 receipt.config の会計・レジ項目）
	/// </summary>
	public class ReceiptEnvironmentForm : SalonFactoryDetailFormBase
	{
		/// <summary>編集中の設定</summary>
		private ReceiptConfig._Receipt receipt;

		/// <summary>レジ一覧</summary>
		private IList<Register> registerList = new List<Register>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReceiptEnvironmentForm()
		{
			InitializeComponent();
			Initialize();
		}

		private void Initialize()
		{
			SuspendLayout();

			Text = GetTitle("レジ環境設定");
			title1.Text = Text;
			InitializeForm(Text);
			title1.IsAvailable = ResourceManager.Option.IsPosAvailable();

			defaultMenu1.AddItem(DefaultMenu.MenuType.Update);
			defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);

			// Edits go to a clone, so the shared config is changed only by UpdateConfig.
			receipt = ResourceManager.ReceiptConfig.Receipt.Clone();
			// receipt must be set first, because SetRegisterList selects the entry that matches
			// receipt.UseRegisterCode.
			if (!SetRegisterList()) return;
			SetControlValue();

			// Handlers are attached after the values are loaded, so loading does not enable
			// Update. Only direct children of frame1 are watched.
			foreach (Control c in frame1.Controls)
			{
				if (c is CheckBox) ((CheckBox)c).CheckedChanged += new EventHandler(value_Changed);
				else if (c is ComboBox) ((ComboBox)c).SelectedIndexChanged += new EventHandler(value_Changed);
				else if (c is System.Windows.Forms.TextBox) c.TextChanged += new EventHandler(value_Changed);
			}

			ResumeLayout(false);
			PerformLayout();
		}

		#region イベント

		private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
		{
			switch (e.Id)
			{
				case "CL":
					Close();
					break;
				case "UP":
					UpdateConfig();
					break;
			}
		}

		private void value_Changed(object sender, EventArgs e)
		{
			// Only the first change does anything; UpdateConfig clears the flag after a save.
			if (valueChanged)
			{
				return;
			}
			defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
			messageKindLabel1.MessageTypeClear();
			valueChanged = true;
		}

		/// <summary>
		/// レジの登録画面を開き、閉じた後にレジ一覧を読み直す
		/// </summary>
		private void registerButton_Click(object sender, EventArgs e)
		{
			BeginInitialize();
			try
			{
				// The current choice is read before the dialog and stored in receipt, so the
				// reload reselects it. If that register no longer exists, the selection falls back
				// to index 0.
				string code = GetSelectedRegisterCode();
				RegisterSearchForm form = new RegisterSearchForm();
				if (form.IsInitializeError()) return;
				form.ShowDialog();
				receipt.UseRegisterCode = code;
				SetRegisterList();
			}
			finally
			{
				EndInitialize();
			}
		}

		#endregion

		#region 内部メソッド

		private bool SetRegisterList()
		{
			RegisterDao dao = RegisterDao.Create();
			registerList = dao.GetRegisterList();
			if (CheckInitializeError(dao)) return false;

			registerComboBox.Items.Clear();
			// This placeholder shifts every register by one, so combo index = registerList index +
			// 1; for example, index 2 is registerList[1].
			registerComboBox.Items.Add("（未設定）");
			int selected = 0;
			foreach (Register register in registerList)
			{
				registerComboBox.Items.Add(register.Name);
				// If several registers share a code, the last match is selected.
				if (register.RegisterCode == receipt.UseRegisterCode) selected = registerComboBox.Items.Count - 1;
			}
			registerComboBox.SelectedIndex = selected;
			return true;
		}

		private string GetSelectedRegisterCode()
		{
			// Index 0 (the placeholder) or -1 (no selection) gives an empty code.
			return registerComboBox.SelectedIndex <= 0 ? "" : registerList[registerComboBox.SelectedIndex - 1].RegisterCode;
		}

		private void SetControlValue()
		{
			// Any maker other than "E" shows as index 0, and GetControlValue writes that back as
			// "S".
			printerMakerComboBox.SelectedIndex = receipt.PrinterMaker == "E" ? 1 : 0;
			startCheckBox.Checked = receipt.StartCheck;
			slipPrintCheckBox.Checked = receipt.SlipPrint;
			slipDisplayCheckBox.Checked = receipt.SlipDisplay;
			printDialogCheckBox.Checked = receipt.PrintDialog;
			showInOutFormCheckBox.Checked = receipt.ShowInOutForm;
			drawerHistoryCheckBox.Checked = receipt.DrawerHistory;
			// Only "L" shows as checked; on save an unchecked box is stored as "".
			drawerEmployeeCheckBox.Checked = receipt.DrawerEmployee == "L";
			drawerPassCheckBox.Checked = receipt.DrawerPassCheck;
			regiChkEmployeeCheckBox.Checked = receipt.RegiChkEmployee == "L";
			regiChkPassCheckBox.Checked = receipt.RegiChkPassCheck;
			prepareMoneyKindCheckBox.Checked = receipt.PrepareMoneyKind;
			regiChkMoneyKindCheckBox.Checked = receipt.RegiChkMoneyKind;
			// Only "C" maps to index 0; any other value shows as index 1 and is saved as "T".
			nextPrepareMoneyKindComboBox.SelectedIndex = receipt.NextPrepareMoneyKind == "C" ? 0 : 1;
			displayWordTextBox.Text = receipt.DisplayWord;
			displayScrollCheckBox.Checked = receipt.DisplayScroll;
		}

		private ReceiptConfig._Receipt GetControlValue()
		{
			// Starting from a clone keeps fields that are not on this screen.
			ReceiptConfig._Receipt r = receipt.Clone();
			r.PrinterMaker = printerMakerComboBox.SelectedIndex == 1 ? "E" : "S";
			r.StartCheck = startCheckBox.Checked;
			r.SlipPrint = slipPrintCheckBox.Checked;
			r.SlipDisplay = slipDisplayCheckBox.Checked;
			r.PrintDialog = printDialogCheckBox.Checked;
			r.ShowInOutForm = showInOutFormCheckBox.Checked;
			r.DrawerHistory = drawerHistoryCheckBox.Checked;
			r.DrawerEmployee = drawerEmployeeCheckBox.Checked ? "L" : "";
			r.DrawerPassCheck = drawerPassCheckBox.Checked;
			r.UseRegisterCode = GetSelectedRegisterCode();
			r.RegiChkEmployee = regiChkEmployeeCheckBox.Checked ? "L" : "";
			r.RegiChkPassCheck = regiChkPassCheckBox.Checked;
			r.PrepareMoneyKind = prepareMoneyKindCheckBox.Checked;
			r.RegiChkMoneyKind = regiChkMoneyKindCheckBox.Checked;
			r.NextPrepareMoneyKind = nextPrepareMoneyKindComboBox.SelectedIndex == 0 ? "C" : "T";
			r.DisplayWord = displayWordTextBox.Text;
			r.DisplayScroll = displayScrollCheckBox.Checked;
			return r;
		}

		/// <summary>
		/// 設定を保存し、変更内容を機能利用履歴に残す
		/// </summary>
		private void UpdateConfig()
		{
			ReceiptConfig._Receipt r = GetControlValue();

			IList<Dictionary<string, string>> changeList = new List<Dictionary<string, string>>();
			foreach (Control c in frame1.Controls)
			{
				// Tag holds the text from the last RememberValues call. Controls without an
				// AccessibleName, such as labels and registerButton, have no Tag and are skipped.
				string before = (string)c.Tag;
				if (before == null) continue;
				string after = GetText(c);
				if (before != after)
				{
					Dictionary<string, string> dic = new Dictionary<string, string>();
					// Title is the row caption; Value is the new display text, which for check
					// boxes is "する" or "しない".
					dic.Add("Title", c.AccessibleName);
					dic.Add("Value", after);
					changeList.Add(dic);
				}
			}

			// The change list is built before the copy, so it compares against the values
			// remembered at the last show or save.
			r.Copy(ResourceManager.ReceiptConfig.Receipt);
			if (!ResourceManager.SaveReceiptConfig())
			{
				MessageForm.ShowWarning("レジ環境設定を保存できませんでした。");
				// On failure, valueChanged stays set and Update stays enabled, so the save can be
				// tried again.
				return;
			}
			// Later clones in GetControlValue start from the saved values.
			receipt = r;

			BeginCommunication();
			try
			{
				InternalFuncUseHistoryDao dao = InternalFuncUseHistoryDao.Create();
				InternalFuncUseHistory history = new InternalFuncUseHistory();
				history.FuncUseKind = new FuncUseKind(FuncKind.RegisterEnvironment, OperationKind.Update);
				history.MailContents = history.FuncUseKind.GetMailContents(dao.GetRegiEnvironmentMailDetail(ResourceManager.CurrentUser.UserName, changeList));
				dao.Insert(history);
			}
			finally
			{
				EndCommunication();
			}

			// The Tags are refreshed only after the history is written, so the next update records
			// only changes made since this save.
			RememberValues();
			messageKindLabel1.SetMessageType(MessageType.Updated);
			defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
			Result = DetailResult.Updated;
			valueChanged = false;
		}

		/// <summary>
		/// 変更前の表示値を各コントロールの Tag に覚える
		/// </summary>
		private void RememberValues()
		{
			foreach (Control c in frame1.Controls)
			{
				if (c.AccessibleName != null) c.Tag = GetText(c);
			}
		}

		private static string GetText(Control c)
		{
			// Check boxes are compared by checked state, because their Text is the fixed caption.
			if (c is CheckBox) return ((CheckBox)c).Checked ? "する" : "しない";
			return c.Text;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// The Tags are taken once the form is shown, after Initialize has filled the controls,
			// so they hold the loaded values.
			RememberValues();
		}

		#endregion

		#region Windows フォーム デザイナで生成されたコード

		private DefaultMenu defaultMenu1;
		private OptionTitle title1;
		private MessageKindLabel messageKindLabel1;
		private Frame frame1;
		private ComboBox printerMakerComboBox;
		private CheckBox startCheckBox;
		private CheckBox slipPrintCheckBox;
		private CheckBox slipDisplayCheckBox;
		private CheckBox printDialogCheckBox;
		private CheckBox showInOutFormCheckBox;
		private CheckBox drawerHistoryCheckBox;
		private CheckBox drawerEmployeeCheckBox;
		private CheckBox drawerPassCheckBox;
		private ComboBox registerComboBox;
		private Cloud.SalonFactory.Client.Controls.Button registerButton;
		private CheckBox regiChkEmployeeCheckBox;
		private CheckBox regiChkPassCheckBox;
		private CheckBox prepareMoneyKindCheckBox;
		private CheckBox regiChkMoneyKindCheckBox;
		private ComboBox nextPrepareMoneyKindComboBox;
		private System.Windows.Forms.TextBox displayWordTextBox;
		private CheckBox displayScrollCheckBox;

		private void InitializeComponent()
		{
			this.defaultMenu1 = new DefaultMenu();
			this.title1 = new OptionTitle();
			this.messageKindLabel1 = new MessageKindLabel();
			this.frame1 = new Frame();
			this.printerMakerComboBox = new ComboBox();
			this.startCheckBox = new CheckBox();
			this.slipPrintCheckBox = new CheckBox();
			this.slipDisplayCheckBox = new CheckBox();
			this.printDialogCheckBox = new CheckBox();
			this.showInOutFormCheckBox = new CheckBox();
			this.drawerHistoryCheckBox = new CheckBox();
			this.drawerEmployeeCheckBox = new CheckBox();
			this.drawerPassCheckBox = new CheckBox();
			this.registerComboBox = new ComboBox();
			this.registerButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.regiChkEmployeeCheckBox = new CheckBox();
			this.regiChkPassCheckBox = new CheckBox();
			this.prepareMoneyKindCheckBox = new CheckBox();
			this.regiChkMoneyKindCheckBox = new CheckBox();
			this.nextPrepareMoneyKindComboBox = new ComboBox();
			this.displayWordTextBox = new System.Windows.Forms.TextBox();
			this.displayScrollCheckBox = new CheckBox();
			this.frame1.SuspendLayout();
			this.SuspendLayout();
			// 
			// defaultMenu1
			// 
			this.defaultMenu1.Dock = DockStyle.Top;
			this.defaultMenu1.Name = "defaultMenu1";
			this.defaultMenu1.Size = new System.Drawing.Size(560, 80);
			this.defaultMenu1.MenuClick += new MenuClickEventHandler(this.defaultMenu1_MenuClick);
			// 
			// title1
			// 
			this.title1.Location = new System.Drawing.Point(12, 86);
			this.title1.Name = "title1";
			this.title1.Size = new System.Drawing.Size(300, 24);
			// 
			// messageKindLabel1
			// 
			this.messageKindLabel1.Location = new System.Drawing.Point(320, 86);
			this.messageKindLabel1.Name = "messageKindLabel1";
			this.messageKindLabel1.Size = new System.Drawing.Size(228, 24);
			// 
			// frame1
			// 
			this.frame1.Location = new System.Drawing.Point(12, 116);
			this.frame1.Name = "frame1";
			this.frame1.Size = new System.Drawing.Size(536, 470);
			this.printerMakerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.printerMakerComboBox.Items.AddRange(new object[] { "スター精密", "エプソン" });
			this.AddRow(this.printerMakerComboBox, "レシートプリンタ", 10);
			this.AddRow(this.startCheckBox, "起動時にプリンタの接続を確認する", 36);
			this.AddRow(this.slipPrintCheckBox, "会計時にレシートを印刷する", 60);
			this.AddRow(this.slipDisplayCheckBox, "会計時にカスタマーディスプレイに表示する", 84);
			this.AddRow(this.printDialogCheckBox, "印刷前に確認する", 108);
			this.AddRow(this.showInOutFormCheckBox, "入出金画面を表示する（しない：ドロアを開くだけ）", 132);
			this.AddRow(this.drawerHistoryCheckBox, "ドロアを開いた履歴を残す", 156);
			this.AddRow(this.drawerEmployeeCheckBox, "ドロア担当者にログイン者を入れる", 180);
			this.AddRow(this.drawerPassCheckBox, "ドロア担当者のパスワードを確認する", 204);
			this.registerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.AddRow(this.registerComboBox, "使用するレジ", 230);
			this.registerButton.Location = new System.Drawing.Point(400, 226);
			this.registerButton.Name = "registerButton";
			this.registerButton.Size = new System.Drawing.Size(120, 28);
			this.registerButton.Text = "レジの登録";
			this.registerButton.Click += new EventHandler(this.registerButton_Click);
			this.frame1.Controls.Add(this.registerButton);
			this.AddRow(this.regiChkEmployeeCheckBox, "レジ点検担当者にログイン者を入れる", 260);
			this.AddRow(this.regiChkPassCheckBox, "レジ担当者のパスワードを確認する", 284);
			this.AddRow(this.prepareMoneyKindCheckBox, "準備金は合計のみ入力する", 308);
			this.AddRow(this.regiChkMoneyKindCheckBox, "レジ点検の実有高は合計のみ入力する", 332);
			this.nextPrepareMoneyKindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.nextPrepareMoneyKindComboBox.Items.AddRange(new object[] { "前回点検時の実有高", "既定のテンプレート" });
			this.AddRow(this.nextPrepareMoneyKindComboBox, "次回準備金の初期値", 358);
			this.AddRow(this.displayWordTextBox, "ディスプレイの表示文字", 386);
			this.AddRow(this.displayScrollCheckBox, "ディスプレイの文字をスクロールする", 412);
			// 
			// ReceiptEnvironmentForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(560, 598);
			this.Controls.Add(this.frame1);
			this.Controls.Add(this.messageKindLabel1);
			this.Controls.Add(this.title1);
			this.Controls.Add(this.defaultMenu1);
			this.Name = "ReceiptEnvironmentForm";
			this.Text = "ReceiptEnvironmentForm";
			this.frame1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 設定項目を１行分 frame1 に並べる（チェックボックスは項目名を自身に、それ以外は見出しラベルを付ける）
		/// </summary>
		private void AddRow(Control value, string text, int top)
		{
			// AccessibleName marks the controls that RememberValues and UpdateConfig track, and it
			// names them in the change history.
			value.AccessibleName = text;
			if (value is CheckBox)
			{
				value.Text = text;
				value.Location = new System.Drawing.Point(10, top);
				value.Size = new System.Drawing.Size(500, 20);
			}
			else
			{
				Label label = new Label();
				label.Text = text;
				label.Location = new System.Drawing.Point(10, top + 3);
				label.Size = new System.Drawing.Size(160, 18);
				this.frame1.Controls.Add(label);
				value.Location = new System.Drawing.Point(174, top);
				value.Size = new System.Drawing.Size(220, 20);
			}
			this.frame1.Controls.Add(value);
		}

		#endregion
	}
}
