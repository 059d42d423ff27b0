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
using Cloud.SalonFactory.Main.Slips.Controls;
using Time = Cloud.SalonFactory.Common.Types.Time;

namespace Cloud.SalonFactory.Main.Slips
{
	/// <summary>
	/// レジ点検（レジ締め）詳細画面
	/// </summary>
	public class RegisterCheckForm : SalonFactoryDetailFormBase
	{
		#region メンバ変数

		/// <summary>ロガー</summary>
		protected static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>レジ日計Dao</summary>
		private readonly RegisterCheckDao registerCheckDao = RegisterCheckDao.Create();

		/// <summary>売上Dao</summary>
		private readonly SlipDao slipDao = SlipDao.Create();

		/// <summary>レジ入出金Dao</summary>
		private readonly RegisterInOutDao registerInOutDao = RegisterInOutDao.Create();

		/// <summary>元のレジ日計</summary>
		private RegisterCheck registerCheck;

		#endregion

		#region Constructor

		/// <summary>
		/// 引数有りのコンストラクタ
		/// </summary>
		/// <param name="registerCheck">編集対象のレジ日計（null:未点検の最新のレジ日計を点検）</param>
		public RegisterCheckForm(RegisterCheck registerCheck)
		{
			InitializeComponent();

			this.registerCheck = registerCheck;
			// A null check means a new check of the latest unchecked register day.
			mode = this.registerCheck != null ? DetailMode.Update : DetailMode.New;
			Initialize();
		}

		#endregion

		#region フォームイベント

		/// <summary>
		/// 点検登録ボタンが押下された時の処理
		/// </summary>
		private void checkInsertButton_Click(object sender, EventArgs e)
		{
			// Focus leaves the input controls before their values are read.
			checkInsertButton.Focus();

			if (!ResourceManager.Option.IsPosAvailable())
			{
				BeginInitialize();
				try
				{
					OptionLockForm optionLockForm = new OptionLockForm("RAR");
					optionLockForm.ShowDialog();
					title1.IsAvailable = ResourceManager.Option.IsPosAvailable();
				}
				finally
				{
					EndInitialize();
				}
				return;
			}

			//	担当者のチェック
			if (employeeControl.Code == "")
			{
				ShowInputErrorInputToolTip("担当", employeeControl);
				return;
			}

			BeginCommunication();
			try
			{
				RegisterCheck regCheck = GetRegisterCheck();

				if (mode == DetailMode.New)
				{
					//	他のPCと同時点検回避
					if (registerCheckDao.IsChecked())
					{
						MessageForm.ShowWarning("他のＰＣから既にレジ点検が\n" + "行われています。");
						return;
					}
					registerCheckDao.Update(regCheck, null);
					if (UpdateError(registerCheckDao)) { return; }
				}
				else
				{
					//	更新時　世代を取る
					regCheck.Sequence = registerCheckDao.GetNewSequence(regCheck.HistoryNumber);
					// A missing sequence number aborts without a message here.
					if (regCheck.Sequence == null) { return; }

					// The update stores the edited check under the sequence number just obtained,
					// alongside the original.
					registerCheckDao.ReInsert(regCheck, registerCheck, null);
					if (UpdateError(registerCheckDao)) { return; }
				}

				//	メール用情報取得
				EmployeeDao dao = EmployeeDao.Create();
				Employee emp = dao.GetEmployee(regCheck.ConfirmEmployeeCode);
				// An unknown employee code gives an empty name rather than failing the mail text.
				regCheck.EmployeeName = emp == null ? new Name() : emp.Name;
				OperationKind kind = OperationKind.Insert;
				RegisterCheck oldCheck = null;
				if (mode == DetailMode.Update)
				{
					kind = OperationKind.Update;
					// The previous check must be copied before registerCheck is replaced below,
					// because the mail compares old and new.
					oldCheck = registerCheck.Clone();
					emp = dao.GetEmployee(oldCheck.ConfirmEmployeeCode);
					oldCheck.EmployeeName = emp == null ? new Name() : emp.Name;
				}
				InternalFuncUseHistoryDao funcUseDao = InternalFuncUseHistoryDao.Create();
				InternalFuncUseHistory history = new InternalFuncUseHistory();
				history.FuncUseKind = new FuncUseKind(FuncKind.RegisterCheck, kind);
				history.MailContents = history.FuncUseKind.GetMailContents(funcUseDao.GetRegiCheckMailDetail(regCheck, oldCheck));
				funcUseDao.Insert(history);

				messageKindLabel1.SetMessageType(MessageType.Inserted);
				// After saving, the saved check becomes the original for later comparisons.
				registerCheck = regCheck;

				// 登録後は同じ点検を二重に登録できないよう入力を止める
				checkInsertButton.Enabled = false;
				// Inputs stay disabled, so value_Changed cannot turn the button back on and the
				// same check cannot be saved twice.
				employeeControl.Enabled = false;
				moneyControl.Enabled = false;
				reasonTextBox.Enabled = false;
				// Mode is never switched after an insert, so a second save in this form is still
				// reported as an insert.
				Result = (mode == DetailMode.New) ? DetailResult.Inserted : DetailResult.Updated;
				valueChanged = false;
			}
			finally
			{
				EndCommunication();
			}
		}

		/// <summary>
		/// ドロアを開けるボタンが押下された時の処理
		/// </summary>
		private void drawerOpenButton_Click(object sender, EventArgs e)
		{
			if (!ResourceManager.Option.IsPosAvailable())
			{
				BeginInitialize();
				try
				{
					OptionLockForm optionLockForm = new OptionLockForm("RAR");
					optionLockForm.ShowDialog();
					title1.IsAvailable = ResourceManager.Option.IsPosAvailable();
				}
				finally
				{
					EndInitialize();
				}
				return;
			}

			try
			{
				// Drawer errors are only logged.
				ResourceManager.OPOSManager.OpenCashDrawer(false);
			}
			catch (Exception ex)
			{
				logger.Error(ex);
			}
		}

		private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
		{
			if (e.Id == "CL")
			{
				Close();
			}
		}

		/// <summary>
		/// 実有高が変わった時、差額を計算し直す
		/// </summary>
		private void moneyControl_TotalChanged(object sender, EventArgs e)
		{
			ShowMoney();
		}

		private void value_Changed(object sender, EventArgs e)
		{
			if (valueChanged)
			{
				return;
			}

			checkInsertButton.Enabled = true;
			messageKindLabel1.MessageTypeClear();
			valueChanged = true;
		}

		/// <summary>
		/// 担当者変更時のパスワード確認
		/// </summary>
		private void employeeControl_ValueChanged(object sender, EventArgs e)
		{
			// An empty code skips the password check, including when the code is cleared after a
			// failed check.
			if (employeeControl.Code == "")
			{
				return;
			}

			if (ResourceManager.ReceiptConfig.Receipt.RegiChkPassCheck)
			{
				Employee emp = employeeControl.GetEmployee();
				if (!CheckPassword(emp))
				{
					// A wrong or cancelled password clears the chosen employee.
					employeeControl.Code = "";
				}
			}
		}

		#endregion

		#region 内部メソッド

		/// <summary>
		/// 初期化
		/// </summary>
		private void Initialize()
		{
			SuspendLayout();

			Text = GetTitle("レジ点検");
			title1.Text = Text;

			InitializeForm(Text);

			title1.IsAvailable = ResourceManager.Option.IsPosAvailable();

			if (mode == DetailMode.New)
			{
				//	未点検の最新のレジ日計（準備金登録済み）を点検する
				registerCheck = registerCheckDao.GetLatestRegisterCheck();
				// On a load error the form stops here, with no values shown and no change handlers
				// attached.
				if (CheckInitializeError(registerCheckDao)) return;

				// The check period runs from when the float was prepared up to now.
				registerCheck.CheckStartDate = registerCheck.PrepareDate;
				registerCheck.CheckStartTime = registerCheck.PrepareTime.Clone();
				registerCheck.CheckEndDate = DateTime.Today;
				registerCheck.CheckEndTime = Time.Now;
				// "L" preselects the logged-in user; otherwise the employee must be chosen.
				registerCheck.ConfirmEmployeeCode = ResourceManager.ReceiptConfig.Receipt.RegiChkEmployee == "L" ? ResourceManager.CurrentUser.EmployeeCode : "";
				InputMoneyKind kind = ResourceManager.ReceiptConfig.Receipt.RegiChkMoneyKind ? InputMoneyKind.MoneyOnly : InputMoneyKind.None;
				registerCheck.RegisterMoney = new Money(kind);

				//	点検期間の売上・入出金
				decimal[] sales = slipDao.GetAmount(registerCheck.CheckStartDate, registerCheck.CheckStartTime, registerCheck.CheckEndDate, registerCheck.CheckEndTime);
				if (CheckInitializeError(slipDao)) return;
				decimal[] inOut = registerInOutDao.GetAmount(registerCheck.CheckStartDate, registerCheck.CheckStartTime, registerCheck.CheckEndDate, registerCheck.CheckEndTime);
				if (CheckInitializeError(registerInOutDao)) return;
				// Index 0 is total sales and index 1 is cash sales; for inOut, 0 is money in and 1
				// is money out.
				registerCheck.SalesMoney = sales[0];
				registerCheck.CashSalesMoney = sales[1];
				registerCheck.RegisterInMoney = inOut[0];
				registerCheck.RegisterOutMoney = inOut[1];
			}
			else
			{
				registerCheck = registerCheckDao.GetRegisterCheckDetailDto(registerCheck);
				if (CheckInitializeError(registerCheckDao)) return;

				updateHistoryLabel.Text = registerCheckDao.GetUpdateCount(registerCheck);
				if (CheckInitializeError(registerCheckDao)) return;
			}

			rangeLabel.Text = registerCheck.GetCheckRangeText();
			prepareMoneyLabel.Value = registerCheck.PrepareMoney.Total;
			salesMoneyLabel.Value = registerCheck.SalesMoney;
			cashSalesMoneyLabel.Value = registerCheck.CashSalesMoney;
			inMoneyLabel.Value = registerCheck.RegisterInMoney;
			outMoneyLabel.Value = registerCheck.RegisterOutMoney;
			employeeControl.Code = registerCheck.ConfirmEmployeeCode;
			moneyControl.SetMoney(registerCheck.RegisterMoney);
			reasonTextBox.Text = registerCheck.Reason;
			// The drawer button needs a register device manager.
			drawerOpenButton.Enabled = ResourceManager.OPOSManager != null;
			ShowMoney();

			messageKindLabel1.MessageTypeClear();
			// In update mode, saving is only possible after something changes.
			checkInsertButton.Enabled = mode == DetailMode.New;
			valueChanged = false;

			// Handlers are attached only after the controls are filled, so loading is not seen as
			// an edit. The password check is attached before value_Changed, so it runs first.
			employeeControl.ValueChanged += employeeControl_ValueChanged;
			employeeControl.ValueChanged += value_Changed;
			moneyControl.ValueChanged += value_Changed;
			moneyControl.TotalChanged += moneyControl_TotalChanged;
			reasonTextBox.TextChanged += value_Changed;

			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// 理論有高（準備金＋現金売上＋入金＋出金。出金は負の額で記録される）と実有高の差額を表示する
		/// </summary>
		private void ShowMoney()
		{
			// Money out is already negative, so it is added. Example: 10000 + 25000 + 3000 +
			// (-2000) = 36000; counted 35500 gives a difference of -500.
			decimal theory = registerCheck.PrepareMoney.Total + registerCheck.CashSalesMoney + registerCheck.RegisterInMoney + registerCheck.RegisterOutMoney;
			decimal money = moneyControl.GetTotal();
			theoryMoneyLabel.Value = theory;
			registerMoneyLabel.Value = money;
			differenceMoneyLabel.Value = money - theory;
		}

		/// <summary>
		/// 画面の内容を点検情報にする
		/// </summary>
		private RegisterCheck GetRegisterCheck()
		{
			RegisterCheck regCheck = registerCheck.Clone();
			regCheck.CheckStatusKind = CheckStatusKind.Checked;
			regCheck.ConfirmEmployeeCode = employeeControl.Code;
			regCheck.ConfirmDate = DateTime.Today;
			regCheck.ConfirmTime = Time.Now;
			regCheck.RegisterMoney = moneyControl.GetMoney();
			// The difference is read from the label, so it is the value last computed by
			// ShowMoney.
			regCheck.DifferenceMoney = differenceMoneyLabel.Value;
			regCheck.Reason = reasonTextBox.Text;
			return regCheck;
		}

		/// <summary>
		/// パスワードの確認
		/// </summary>
		private bool CheckPassword(Employee employee)
		{
			// With no employee or no register password, the check passes without a dialog.
			if (employee == null || employee.CashRegPassword == "")
			{
				return true;
			}

			BeginInitialize();
			try
			{
				RegisterPasswordCheckForm passCheckForm = new RegisterPasswordCheckForm(employee);
				passCheckForm.ShowDialog();
				// Only a Selected result counts as a correct password; closing the dialog fails.
				return passCheckForm.Result == DetailResult.Selected;
			}
			finally
			{
				EndInitialize();
			}
		}

		#endregion

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private DefaultMenu defaultMenu1;
		private OptionTitle title1;
		private MessageKindLabel messageKindLabel1;
		private Frame frame1;
		private Label label1;
		private Label rangeLabel;
		private Label label2;
		private EmployeeCodeControl employeeControl;
		private Label label3;
		private NumericLabel prepareMoneyLabel;
		private Label label4;
		private NumericLabel salesMoneyLabel;
		private Label label5;
		private NumericLabel cashSalesMoneyLabel;
		private Label label6;
		private NumericLabel inMoneyLabel;
		private Label label7;
		private NumericLabel outMoneyLabel;
		private Label label8;
		private NumericLabel theoryMoneyLabel;
		private Label label9;
		private NumericLabel registerMoneyLabel;
		private Label label10;
		private NumericLabel differenceMoneyLabel;
		private MoneyKindControl moneyControl;
		private Label label11;
		private LimitTextBox reasonTextBox;
		private Label updateHistoryLabel;
		private Cloud.SalonFactory.Client.Controls.Button drawerOpenButton;
		private ButtonB checkInsertButton;

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.defaultMenu1 = new DefaultMenu();
			this.title1 = new OptionTitle();
			this.messageKindLabel1 = new MessageKindLabel();
			this.frame1 = new Frame();
			this.label1 = new Label();
			this.rangeLabel = new Label();
			this.label2 = new Label();
			this.employeeControl = new EmployeeCodeControl();
			this.label3 = new Label();
			this.prepareMoneyLabel = new NumericLabel();
			this.label4 = new Label();
			this.salesMoneyLabel = new NumericLabel();
			this.label5 = new Label();
			this.cashSalesMoneyLabel = new NumericLabel();
			this.label6 = new Label();
			this.inMoneyLabel = new NumericLabel();
			this.label7 = new Label();
			this.outMoneyLabel = new NumericLabel();
			this.label8 = new Label();
			this.theoryMoneyLabel = new NumericLabel();
			this.label9 = new Label();
			this.registerMoneyLabel = new NumericLabel();
			this.label10 = new Label();
			this.differenceMoneyLabel = new NumericLabel();
			this.moneyControl = new MoneyKindControl();
			this.label11 = new Label();
			this.reasonTextBox = new LimitTextBox();
			this.updateHistoryLabel = new Label();
			this.drawerOpenButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.checkInsertButton = new ButtonB();
			this.frame1.SuspendLayout();
			this.SuspendLayout();
			// 
			// defaultMenu1
			// 
			this.defaultMenu1.Dock = DockStyle.Top;
			this.defaultMenu1.Name = "defaultMenu1";
			this.defaultMenu1.Size = new System.Drawing.Size(740, 80);
			this.defaultMenu1.MenuClick += new MenuClickEventHandler(this.defaultMenu1_MenuClick);
			// 
			// title1
			// 
			this.title1.Location = new System.Drawing.Point(12, 86);
			this.title1.Name = "title1";
			this.title1.Size = new System.Drawing.Size(480, 24);
			// 
			// messageKindLabel1
			// 
			this.messageKindLabel1.Location = new System.Drawing.Point(500, 86);
			this.messageKindLabel1.Name = "messageKindLabel1";
			this.messageKindLabel1.Size = new System.Drawing.Size(228, 24);
			// 
			// frame1
			// 
			this.frame1.Location = new System.Drawing.Point(12, 116);
			this.frame1.Name = "frame1";
			this.frame1.Size = new System.Drawing.Size(716, 470);
			this.AddRow(this.label1, "点検期間", this.rangeLabel, 10, 260);
			this.AddRow(this.label2, "担当者", this.employeeControl, 36, 216);
			this.AddRow(this.label3, "準備金", this.prepareMoneyLabel, 62, 110);
			this.AddRow(this.label4, "売上金額", this.salesMoneyLabel, 86, 110);
			this.AddRow(this.label5, "内 現金売上", this.cashSalesMoneyLabel, 110, 110);
			this.AddRow(this.label6, "入金", this.inMoneyLabel, 134, 110);
			this.AddRow(this.label7, "出金", this.outMoneyLabel, 158, 110);
			this.AddRow(this.label8, "理論有高", this.theoryMoneyLabel, 182, 110);
			this.AddRow(this.label9, "実有高", this.registerMoneyLabel, 206, 110);
			this.AddRow(this.label10, "過不足", this.differenceMoneyLabel, 230, 110);
			this.moneyControl.Location = new System.Drawing.Point(10, 258);
			this.moneyControl.Name = "moneyControl";
			this.AddRow(this.label11, "理由", this.reasonTextBox, 430, 400);
			this.updateHistoryLabel.Location = new System.Drawing.Point(520, 10);
			this.updateHistoryLabel.Name = "updateHistoryLabel";
			this.updateHistoryLabel.Size = new System.Drawing.Size(180, 18);
			this.frame1.Controls.Add(this.moneyControl);
			this.frame1.Controls.Add(this.updateHistoryLabel);
			// 
			// drawerOpenButton
			// 
			this.drawerOpenButton.Location = new System.Drawing.Point(12, 596);
			this.drawerOpenButton.Name = "drawerOpenButton";
			this.drawerOpenButton.Size = new System.Drawing.Size(122, 32);
			this.drawerOpenButton.Text = "ドロアを開ける";
			this.drawerOpenButton.Click += new EventHandler(this.drawerOpenButton_Click);
			// 
			// checkInsertButton
			// 
			this.checkInsertButton.Location = new System.Drawing.Point(576, 596);
			this.checkInsertButton.Name = "checkInsertButton";
			this.checkInsertButton.Size = new System.Drawing.Size(152, 40);
			this.checkInsertButton.Text = "レジ点検登録";
			this.checkInsertButton.Click += new EventHandler(this.checkInsertButton_Click);
			// 
			// RegisterCheckForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(740, 648);
			this.Controls.Add(this.checkInsertButton);
			this.Controls.Add(this.drawerOpenButton);
			this.Controls.Add(this.frame1);
			this.Controls.Add(this.messageKindLabel1);
			this.Controls.Add(this.title1);
			this.Controls.Add(this.defaultMenu1);
			this.Name = "RegisterCheckForm";
			this.Text = "RegisterCheckForm";
			this.frame1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 見出しと値のコントロールを１行分 frame1 に並べる
		/// </summary>
		private void AddRow(Label title, string text, Control value, int top, int width)
		{
			// The caption sits 2 pixels lower so it lines up with the value control.
			title.Location = new System.Drawing.Point(10, top + 2);
			title.Size = new System.Drawing.Size(100, 18);
			title.Text = text;
			value.Location = new System.Drawing.Point(114, top);
			value.Size = new System.Drawing.Size(width, 20);
			this.frame1.Controls.Add(title);
			this.frame1.Controls.Add(value);
		}

		#endregion
	}
}
