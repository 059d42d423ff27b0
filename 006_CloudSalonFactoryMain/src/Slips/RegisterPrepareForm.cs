/*
 * Records or re-records a register's opening cash float (準備金) as a RegisterCheck holding the
 * employee, date, time and denomination breakdown, and saves it through RegisterCheckDao. The
 * constructor picks new or update mode. Initialize then either builds defaults or reloads the
 * stored check, snapshots its money into originMoney, fills the controls and only afterwards wires
 * change events. The first edit enables the register button. A successful registration saves the
 * check, writes a function-use history entry and locks every input. When drawer history is on,
 * opening the drawer inserts a RegisterInOut row into registerInOut, and a copy of it carrying the
 * entered total is saved together with the check.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Options;
using Cloud.SalonFactory.Main.Properties;
using Cloud.SalonFactory.Main.Slips.Controls;
using Time = Cloud.SalonFactory.Common.Types.Time;
using static Cloud.SalonFactory.Client.Sys.ResourceManager;

namespace Cloud.SalonFactory.Main.Slips
{
	/// <summary>
	/// レジ準備金詳細画面
	/// </summary>
	public partial class RegisterPrepareForm : SalonFactoryDetailFormBase
	{
		#region メンバ変数

		/// <summary>ロガー</summary>
		protected static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>準備金Dao</summary>
		private readonly PrepareMoneyDao prepareMoneyDao = PrepareMoneyDao.Create();

		/// <summary>レジ日計Dao</summary>
		private readonly RegisterCheckDao registerCheckDao = RegisterCheckDao.Create();

		/// <summary>レジ入出金Dao</summary>
		private readonly RegisterInOutDao registerInOutDao = RegisterInOutDao.Create();

		/// <summary>元のレジ日計</summary>
		private RegisterCheck registerCheck;

		/// <summary>テンプレート情報</summary>
		private PrepareMoneyDto prepareMoney;

		/// <summary>対象のレジ入出金</summary>
		private RegisterInOut registerInOut;

		/// <summary>元の準備金</summary>
		private Money originMoney;

		#endregion

		#region Constructor

		/// <summary>
		/// 引数有りのコンストラクタ
		/// </summary>
		/// <param name="registerCheck">編集対象のレジ日計</param>
		public RegisterPrepareForm(RegisterCheck registerCheck)
		{
			InitializeComponent();

			this.registerCheck = registerCheck;
			// A null check means a brand-new float; any passed-in check puts the form in update
			// mode.
			mode = this.registerCheck != null ? DetailMode.Update : DetailMode.New;
			// Runs after registerCheck and mode are set, because Initialize branches on mode and in
			// update mode reloads registerCheck from the DAO using the passed-in object.
			Initialize();
		}

		#endregion

		#region フォームイベント

		void RegisterPrepareForm_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// ドロアを開けるボタンが押下された時の処理
		/// </summary>
		private void drawerOpenButton_Click(object sender, EventArgs e)
		{
			// Without the POS option the drawer is not opened. The option lock dialog is shown
			// instead, and the title's availability flag is refreshed from the option state
			// afterwards.
			if (!Option.IsPosAvailable())
			{
				BeginInitialize();
				try
				{
					var optionLockForm = new OptionLockForm("RAR");
					optionLockForm.ShowDialog();
					title1.IsAvailable = Option.IsPosAvailable();
				}
				finally
				{
					EndInitialize();
				}
				return;
			}

			//入出金履歴をつける場合
			if (ReceiptConfig.Receipt.DrawerHistory && mode == DetailMode.Update)
			{
				// Only update mode inserts an in/out row here, because in new mode Initialize
				// already inserted one when it opened the drawer at load. If the insert fails, the
				// method returns and the drawer stays shut.
				BeginCommunication();
				try
				{
					if (!InsertRegisterInOut())
					{
						return;
					}
				}
				finally
				{
					EndCommunication();
				}
			}

			try
			{
				// Drawer failures are only logged, so a hardware error never surfaces as an
				// exception from the click.
				OPOSManager.OpenCashDrawer(false);
			}
			catch (Exception ex)
			{
				logger.Error(ex);
			}
		}

		/// <summary>
		/// テンプレート保存ボタンが押下された時の処理
		/// </summary>
		private void insertTemplateButton_Click(object sender, EventArgs e)
		{
			BeginCommunication();
			try
			{
				// This local shadows the form's mode field and only tells the save dialog whether
				// to create a new template or update the current one.
				DetailMode mode = DetailMode.Update;
				PrepareMoneyDto pm = null;
				if (prepareMoney == null)
				{
					mode = DetailMode.New;
					pm = new PrepareMoneyDto();
				}
				else
				{
					// The dialog edits a clone, so cancelling leaves prepareMoney untouched; only
					// a non-cancel result adopts the edited copy.
					pm = prepareMoney.Clone();
				}
				pm.Money = moneyControl.GetMoney();
				PrepareTemplateSaveForm ptsf = new PrepareTemplateSaveForm(mode, pm);
				ptsf.ShowDialog();

				if (ptsf.Result == DetailResult.Cancel)
				{
					return;
				}

				prepareMoney = pm;
				templateNameLabel.Text = pm.Name;
			}
			finally
			{
				EndCommunication();
			}
		}
		
		
		/// <summary>
		///  準備金ボタンが押下された時の処理
		/// </summary>
		private void prepareMoneyInsertButton_Click(object sender, EventArgs e)
		{
			prepareMoneyInsertButton.Focus();
					
			// The same POS-option gate as the drawer button applies: without the option nothing is
			// saved.
			if (!Option.IsPosAvailable())
			{
				BeginInitialize();
				try
				{
					var optionLockForm = new OptionLockForm("RAR");
					optionLockForm.ShowDialog();
					title1.IsAvailable = Option.IsPosAvailable();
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
				// An employee is required; an empty code shows a tooltip on the employee control
				// and aborts before any database work.
				ShowInputErrorInputToolTip("担当", employeeControl);
				return;
			}

			BeginCommunication();
			try
			{
				//	元の情報を複製
				RegisterCheck regCheck = registerCheck.Clone();

				// If IsChecked returns false, another PC has already registered the float, and
				// this one stops to avoid a duplicate insert.
				if (mode == DetailMode.New)
				{
					//	他のPCと同時挿入回避
					if (!registerCheckDao.IsChecked())
					{
						MessageForm.ShowWarning("他のＰＣから既に準備金登録が\n" + "行われています。");
						return;
					}
				
					// A new check starts at sequence "0" with a fresh history number; a null
					// history number means the DAO failed, and the save stops.
					regCheck.Sequence = "0";
					//	新規時には登録キーも
					regCheck.RegisterCode = ReceiptConfig.Receipt.UseRegisterCode;
					//	回転数取得
					regCheck.HistoryNumber = registerCheckDao.GetHistoryNumber();
					if(regCheck.HistoryNumber == null)
					{
						return;
					}
				}
				else
				{
					//	更新時　世代を取る
					regCheck.Sequence = registerCheckDao.GetNewSequence(regCheck.HistoryNumber);

					//Daoにて取得失敗
					if (regCheck.Sequence == null) { return; }
				}

				// Employee, date, time and money are taken from the controls, overwriting whatever
				// was copied from the loaded check.
				regCheck.PrepareEmployeeCode = employeeControl.Code;

				regCheck.PrepareDate = dateControl.GetValue();
				regCheck.PrepareTime = timeControl.Value;

				regCheck.PrepareMoney = moneyControl.GetMoney();
						
				//	入出金情報取得
				RegisterInOut inOut = GetRegisterInOut();

				if (mode == DetailMode.New)
				{
					// InsertError and UpdateError inspect the DAO's state after the call; a true
					// result ends the save before the history entry is written.
					registerCheckDao.Insert(regCheck, inOut);
			
					if(InsertError(registerCheckDao)){return;}
				}
				else
				{
					// ReInsert receives the new generation, the original check and the in/out
					// copy, which is null when drawer history is off or no drawer row exists.
					registerCheckDao.ReInsert(regCheck, registerCheck, inOut);
					if (UpdateError(registerCheckDao)) { return; }
				}

				//	メール用情報取得
				EmployeeDao dao = EmployeeDao.Create();
				// A missing employee yields an empty Name rather than null, so building the mail
				// text does not fail on the name.
				Employee emp = dao.GetEmployee(regCheck.PrepareEmployeeCode);
				regCheck.PreEmployeeName = emp == null ? new Name() : emp.Name;
				OperationKind kind;
				RegisterCheck oldCheck = null;
				if (mode == DetailMode.New)
				{
					kind = OperationKind.Insert;
				}
				else
				{
					kind = OperationKind.Update;
					// In update mode the pre-edit check, with its own employee's name, is passed
					// as oldCheck, so the mail detail can show the old and new values.
					oldCheck = registerCheck.Clone();
					emp = dao.GetEmployee(oldCheck.PrepareEmployeeCode);
					oldCheck.PreEmployeeName = emp == null ? new Name() : emp.Name;
				}
				InternalFuncUseHistoryDao funcUseDao = InternalFuncUseHistoryDao.Create();
				var history = new InternalFuncUseHistory();
				history.FuncUseKind = new FuncUseKind(FuncKind.RegisterPrepare, kind);
				history.MailContents = history.FuncUseKind.GetMailContents(funcUseDao.GetRegiPrepareMailDetail(regCheck,oldCheck));
				funcUseDao.Insert(history);
			
				messageKindLabel1.SetMessageType(MessageType.Inserted);
				// On success the saved generation becomes the current check and in/out row; the
				// inputs are locked, and Result tells the caller that a float was registered.
				registerCheck = regCheck;
				registerInOut = inOut;

				prepareMoneyInsertButton.Enabled = false;
				employeeControl.Enabled = false;
				dateControl.Enabled = false;
				timeControl.Enabled = false;
				dateClearButton.Enabled = false;
				reverseButton.Enabled = false;
				showTemplateListButton.Enabled = false;
				insertTemplateButton.Enabled = false;
				moneyControl.Enabled = false;
				drawerOpenButton.Enabled = false;
				Result = DetailResult.Inserted;
				valueChanged = false;
			}
			finally
			{
				EndCommunication();
			}
		}

		private void moneyControl_ValueChanged(object sender, EventArgs e)
		{
			// This handler is wired to both ValueChanged and TotalChanged, so the total label
			// follows every denomination edit.
			prepareMoneyLabel.Value = moneyControl.GetTotal();
		}

		private void showTemplateListButton_Click(object sender, EventArgs e)
		{
			BeginInitialize();
			try
			{
				PrepareMoneyDto pm = new PrepareMoneyDto();
				PrepareMoneySelectForm pmsf = new PrepareMoneySelectForm(pm);
				pmsf.ShowDialog();

				if (pmsf.Result != DetailResult.Selected)
				{
					return;
				}

				prepareMoney = pm;

				moneyControl.SetMoney(prepareMoney.Money);

				templateNameLabel.Text = prepareMoney.Name;
				originMoney = prepareMoney.Money.Clone();
			}
			finally
			{
				EndInitialize();
			}
		}

		private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
		{
			if (e.Id == "CL")
			{
				Close();
			}
		}

		private void value_Changed(object sender, EventArgs e)
		{
			// Only the first change after a reset matters: it enables the register button and
			// clears the status message, and later changes do nothing until InitializeControl
			// resets the flag.
			if (valueChanged)
			{
				return;
			}

			prepareMoneyInsertButton.Enabled = true;
			messageKindLabel1.MessageTypeClear();
			valueChanged = true;
		}

		/// <summary>
		/// コード変更時のイベント
		/// </summary>
		private void employeeControl_ValueChanged(object sender, EventArgs e)
		{
			// An empty code is ignored, which also covers the reset below: clearing the code
			// raises this event again and returns here without a second password prompt.
			if (employeeControl.Code == "")
			{
				return;
			}

			if (ReceiptConfig.Receipt.RegiChkPassCheck)
			{
				Employee emp = employeeControl.GetEmployee();
				if (!CheckPassword(emp))
				{
					// A rejected or cancelled password clears the employee, which forces the
					// empty-employee error on registration.
					employeeControl.Code = "";
				}
			}
		}

		/// <summary>
		/// 日付クリアが押下された時の処理
		/// </summary>
		private void dateClearButton_Click(object sender, EventArgs e)
		{
			// Clearing sets the date to today and the time to now rather than blanking the fields.
			dateControl.SetValue(DateTime.Today);
			timeControl.Value = Time.Now;
		}

		/// <summary>
		/// 画面表示をDBの情報に戻す
		/// </summary>
		private void reverseButton_Click(object sender, EventArgs e)
		{
			// The controls are restored from registerCheck and originMoney. After a template has
			// been loaded, originMoney holds the template's money, so this restores the template
			// amounts.
			InitializeControl();
		}

		private void templateUpdateButton_Click(object sender, EventArgs e)
		{

		}

		#endregion


		#region 内部メソッド

		/// <summary>
		/// 初期化
		/// </summary>
		private void Initialize()
		{
			SuspendLayout();

			//	タイトル取得
			Text = GetTitle("レジ準備金");
			title1.Text = Text;

			InitializeForm(Text);
		
			title1.IsAvailable = Option.IsPosAvailable();

			//	画面初期値
			if (mode == DetailMode.New)
			{
				// POSが利用できる場合のみドロアを開ける
				try
				{
					// In new mode the drawer opens as soon as the form loads, but only when POS is
					// available and a drawer is connected. With drawer history on, the in/out row
					// is inserted first, and an error there ends Initialize early.
					if ( Option.IsPosAvailable() &&  OPOSManager != null && OPOSManager.IsCashDrawerConnect)
					{
						if (ReceiptConfig.Receipt.DrawerHistory)
						{
							InsertRegisterInOut();
							if (CheckInitializeError(registerInOutDao))
							{
								return;
							}
						}
						OPOSManager.OpenCashDrawer(false);
					}
				}
				catch (Exception ex)
				{
					logger.Error(ex);
				}

				//	各種デフォルト値セット
				registerCheck = new RegisterCheck
				                	{
				                		PrepareEmployeeCode =
				                			ReceiptConfig.Receipt.DrawerEmployee ==
				                			"L" ? CurrentUser.EmployeeCode : ""
				                	};

				// Default money selection: with NextPrepareMoneyKind "C" the last checked money is
				// used, otherwise the default template if one exists. If "C" yields null, the
				// template is not tried, and an empty Money is created whose input kind follows
				// PrepareMoneyKind.
				Money pMoney = null;
				//	表示配分
				if (ReceiptConfig.Receipt.NextPrepareMoneyKind == "C")
				{
					//	前回の値
					pMoney = registerCheckDao.GetLastCheckedMoney();
				}
				else if (prepareMoneyDao.DefaultTemplate != null)
				{
					pMoney = prepareMoneyDao.DefaultTemplate.Money.Clone();
					templateNameLabel.Text = prepareMoneyDao.DefaultTemplate.Name;
					prepareMoney = prepareMoneyDao.DefaultTemplate.Clone();
				}
				if (pMoney == null)
				{
					InputMoneyKind kind = ReceiptConfig.Receipt.PrepareMoneyKind ? InputMoneyKind.MoneyOnly : InputMoneyKind.None;
					pMoney = new Money(kind );
				}

				registerCheck.PrepareDate = DateTime.Today;

				registerCheck.PrepareTime = Time.Now;

				registerCheck.PrepareMoney = pMoney;
			}
			//	更新時には情報を取る
			else
			{
				// Update mode replaces the passed object with the stored detail and shows its
				// update count; a DAO error at either step ends Initialize.
				registerCheck = registerCheckDao.GetRegisterCheckDetailDto(registerCheck);
				if (CheckInitializeError(registerCheckDao)) return;

				updateHistoryLabel.Text = registerCheckDao.GetUpdateCount(registerCheck);
				if (CheckInitializeError(registerCheckDao)) return; 
			}
			// The money snapshot taken here is what InitializeControl and the reverse button
			// restore.
			originMoney = registerCheck.PrepareMoney.Clone();
			InitializeControl();

			// Handlers are attached only after InitializeControl has filled the controls, so the
			// initial values neither trigger the password check nor enable the register button.
			employeeControl.ValueChanged += employeeControl_ValueChanged;
			SetValueChangedEvent();

			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// 画面表示を初期化する
		/// </summary>
		private void InitializeControl()
		{
			messageKindLabel1.MessageTypeClear();
			// The drawer button is enabled whenever an OPOS manager exists; POS availability is
			// checked on each click instead.
			drawerOpenButton.Enabled = OPOSManager != null;
			employeeControl.Code = registerCheck.PrepareEmployeeCode;
			dateControl.SetValue(registerCheck.PrepareDate);
			timeControl.Value = registerCheck.PrepareTime;
			moneyControl.SetMoney(originMoney);
			// Resetting the button and valueChanged together lets the next edit enable
			// registration again.
			prepareMoneyInsertButton.Enabled = false;
			valueChanged = false;

		}

		/// <summary>
		/// 値変更イベント追加
		/// </summary>
		private void SetValueChangedEvent()
		{
			employeeControl.ValueChanged += value_Changed;
			dateControl.ValueChanged += value_Changed;
			timeControl.ValueChanged += value_Changed;
			moneyControl.ValueChanged += value_Changed;
		}

		/// <summary>
		/// パスワードの確認
		/// </summary>
		private bool CheckPassword(Employee employee)
		{
			// No employee, or an employee with an empty register password, passes without a
			// prompt.
			if (employee == null || employee.CashRegPassword == "")
			{
				return true;
			}

			BeginInitialize();
			try
			{
				var passCheckForm = new RegisterPasswordCheckForm(employee);
				passCheckForm.ShowDialog();
				// Only a Selected result from the password dialog counts as a correct password.
				return passCheckForm.Result == DetailResult.Selected;
			}
			finally
			{
				EndInitialize();
			}
		}

		/// <summary>
		/// RegisterInOutを新規作成
		/// </summary>
		private bool InsertRegisterInOut()
		{
			RegisterInOut inOut = new RegisterInOut();

			inOut.RegisterCode = ReceiptConfig.Receipt.UseRegisterCode;
			// A null history number from the DAO aborts the insert with false, and nothing is
			// written.
			inOut.HistoryNumber = registerInOutDao.GetHistoryNumber();

			if (inOut.HistoryNumber == null)
			{
				return false;
			}

			inOut.InOutKind = RegisterInOutKind.Prepare;
			inOut.TargetDate = DateTime.Today;
			inOut.TargetTime = Time.Now;
			inOut.OpenDate = DateTime.Today;
			inOut.OpenTime = Time.Now;
			inOut.UserCode = CurrentUser.UserCode;
			// The row starts at zero; GetRegisterInOut later fills in the entered total, employee,
			// date and time on a copy.
			inOut.Money = 0;
			inOut.Remark = "";
			registerInOutDao.Insert(inOut);

			if (InsertError(registerInOutDao))
			{
				return false;
			}

			// registerInOut is set only after a successful insert, so a failed insert leaves
			// GetRegisterInOut returning whatever row existed before.
			registerInOut = inOut;
			return true;
		}

		/// <summary>
		/// RegisterInOutの情報取得
		/// </summary>
		private RegisterInOut GetRegisterInOut()
		{
			// Null means no drawer row is attached to the check: drawer history is off, or no
			// in/out row has been inserted yet.
			if (registerInOut == null || !ReceiptConfig.Receipt.DrawerHistory)
			{
				return null;
			}

			// The stored row is cloned, so the form's values go onto the copy and the row inserted
			// when the drawer opened stays unchanged.
			RegisterInOut inOut = registerInOut.Clone();

			inOut.EmployeeCode = employeeControl.Code;
			inOut.Money = moneyControl.GetTotal();
			inOut.TargetDate = dateControl.GetValue();
			inOut.TargetTime = timeControl.Value;

			return inOut;
		}

		#endregion

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private System.ComponentModel.IContainer components;

		private Cloud.SalonFactory.Client.Controls.Button button1;
		private Cloud.SalonFactory.Client.Controls.Frame frame1;
		private Cloud.SalonFactory.Client.Controls.Button button2;
		private Cloud.SalonFactory.Client.Controls.Frame2 frame21;
        private System.Windows.Forms.Label label1;
		private Cloud.SalonFactory.Client.Controls.Line line1;
		private Cloud.SalonFactory.Client.Controls.Button showTemplateListButton;
        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Cloud.SalonFactory.Client.Controls.EmployeeCodeControl employeeControl;
		private Cloud.SalonFactory.Client.Controls.Line line2;
		private Cloud.SalonFactory.Client.Controls.TimeHMControl timeControl;
		private Cloud.SalonFactory.Client.Controls.Date dateControl;
		private NumericLabel numericLabel1;
		private System.Windows.Forms.Label label17;
		private Cloud.SalonFactory.Client.Controls.Line line3;
		private Cloud.SalonFactory.Client.Controls.Button insertTemplateButton;
		private System.Windows.Forms.Label label18;
		private NumericLabel prepareMoneyLabel;
		private Cloud.SalonFactory.Client.Controls.Button drawerOpenButton;
		private MoneyKindControl moneyControl;
		private Cloud.SalonFactory.Client.Controls.ButtonS dateClearButton;
		private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
		private MessageKindLabel messageKindLabel1;
		private Cloud.SalonFactory.Client.Controls.Button reverseButton;
		private System.Windows.Forms.Label templateNameLabel;
		private ButtonB prepareMoneyInsertButton;
		private System.Windows.Forms.Label updateHistoryLabel;
		
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterPrepareForm));
			Cloud.SalonFactory.Common.Types.Time time1 = new Cloud.SalonFactory.Common.Types.Time();
			this.dateControl = new Cloud.SalonFactory.Client.Controls.Date();
			this.label18 = new System.Windows.Forms.Label();
			this.prepareMoneyLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
			this.label17 = new System.Windows.Forms.Label();
			this.numericLabel1 = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
			this.label3 = new System.Windows.Forms.Label();
			this.employeeControl = new Cloud.SalonFactory.Client.Controls.EmployeeCodeControl();
			this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
			this.line2 = new Cloud.SalonFactory.Client.Controls.Line();
			this.label2 = new System.Windows.Forms.Label();
			this.insertTemplateButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.timeControl = new Cloud.SalonFactory.Client.Controls.TimeHMControl();
			this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
			this.drawerOpenButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
			this.updateHistoryLabel = new System.Windows.Forms.Label();
			this.prepareMoneyInsertButton = new Cloud.SalonFactory.Client.Controls.ButtonB();
			this.reverseButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.messageKindLabel1 = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
			this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
			this.button2 = new Cloud.SalonFactory.Client.Controls.Button();
			this.frame21 = new Cloud.SalonFactory.Client.Controls.Frame2();
			this.templateNameLabel = new System.Windows.Forms.Label();
			this.moneyControl = new Cloud.SalonFactory.Main.Slips.Controls.MoneyKindControl();
			this.dateClearButton = new Cloud.SalonFactory.Client.Controls.ButtonS();
			this.label1 = new System.Windows.Forms.Label();
			this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
			this.button1 = new Cloud.SalonFactory.Client.Controls.Button();
			this.showTemplateListButton = new Cloud.SalonFactory.Client.Controls.Button();
			((System.ComponentModel.ISupportInitialize)(this.drawerOpenButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
			this.frame1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.prepareMoneyInsertButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reverseButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.insertTemplateButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.button2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
			this.frame21.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dateClearButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.button1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.showTemplateListButton)).BeginInit();
			this.SuspendLayout();
			// 
			// drawerOpenButton
			// 
			this.drawerOpenButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.drawerOpenButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.drawerOpenButton.ForeImage = null;
			this.drawerOpenButton.Location = new System.Drawing.Point(649, 12);
			this.drawerOpenButton.Name = "drawerOpenButton";
			this.drawerOpenButton.Size = new System.Drawing.Size(169, 32);
			this.drawerOpenButton.TabIndex = 5;
			this.drawerOpenButton.Text = "ドロアを開ける";
			this.drawerOpenButton.Click += new System.EventHandler(this.drawerOpenButton_Click);
			// 
			// defaultMenu1
			// 
			this.defaultMenu1.ActiveControl = null;
			this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
			this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
			this.defaultMenu1.Name = "defaultMenu1";
			this.defaultMenu1.Size = new System.Drawing.Size(831, 80);
			this.defaultMenu1.TabIndex = 2;
			this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
			// 
			// frame1
			// 
			this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.frame1.BackColor = System.Drawing.Color.White;
			this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
			this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.frame1.Controls.Add(this.updateHistoryLabel);
			this.frame1.Controls.Add(this.prepareMoneyInsertButton);
			this.frame1.Controls.Add(this.reverseButton);
			this.frame1.Controls.Add(this.messageKindLabel1);
			this.frame1.Controls.Add(this.title1);
			this.frame1.Controls.Add(this.insertTemplateButton);
			this.frame1.Controls.Add(this.button2);
			this.frame1.Controls.Add(this.frame21);
			this.frame1.Controls.Add(this.button1);
			this.frame1.Controls.Add(this.showTemplateListButton);
			this.frame1.Location = new System.Drawing.Point(12, 86);
			this.frame1.Name = "frame1";
			this.frame1.Size = new System.Drawing.Size(807, 523);
			this.frame1.TabIndex = 1;
			// 
			// updateHistoryLabel
			// 
			this.updateHistoryLabel.AutoSize = true;
			this.updateHistoryLabel.Location = new System.Drawing.Point(33, 455);
			this.updateHistoryLabel.Name = "updateHistoryLabel";
			this.updateHistoryLabel.Size = new System.Drawing.Size(0, 12);
			this.updateHistoryLabel.TabIndex = 338;
			// 
			// prepareMoneyInsertButton
			// 
			this.prepareMoneyInsertButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.prepareMoneyInsertButton.Location = new System.Drawing.Point(511, 421);
			this.prepareMoneyInsertButton.Name = "prepareMoneyInsertButton";
			this.prepareMoneyInsertButton.Size = new System.Drawing.Size(259, 67);
			this.prepareMoneyInsertButton.TabIndex = 46;
			this.prepareMoneyInsertButton.Text = "準備金登録";
			this.prepareMoneyInsertButton.Click += new System.EventHandler(this.prepareMoneyInsertButton_Click);
			// 
			// reverseButton
			// 
			this.reverseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.reverseButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.reverseButton.ForeImage = null;
			this.reverseButton.Location = new System.Drawing.Point(464, 29);
			this.reverseButton.Name = "reverseButton";
			this.reverseButton.Size = new System.Drawing.Size(160, 32);
			this.reverseButton.TabIndex = 45;
			this.reverseButton.Text = "変更前の内容に戻す";
			this.reverseButton.Click += new System.EventHandler(this.reverseButton_Click);
			// 
			// messageKindLabel1
			// 
			this.messageKindLabel1.AutoSize = true;
			this.messageKindLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.messageKindLabel1.Location = new System.Drawing.Point(251, 36);
			this.messageKindLabel1.Name = "messageKindLabel1";
			this.messageKindLabel1.Size = new System.Drawing.Size(105, 12);
			this.messageKindLabel1.TabIndex = 44;
			this.messageKindLabel1.Text = "messageKindLabel1";
			// 
			// title1
			// 
			this.title1.IsAvailable = false;
			this.title1.Location = new System.Drawing.Point(35, 29);
			this.title1.Name = "title1";
			this.title1.Size = new System.Drawing.Size(210, 25);
			this.title1.TabIndex = 43;
			this.title1.TabStop = false;
			this.title1.Text = "新しい準備金の登録";
			this.title1.TitleImage = ((System.Drawing.Image)(Cloud.SalonFactory.Main.Properties.Resources.rejiIcon));
			// 
			// insertTemplateButton
			// 
			this.insertTemplateButton.ForeImage = null;
			this.insertTemplateButton.Location = new System.Drawing.Point(350, 421);
			this.insertTemplateButton.Name = "insertTemplateButton";
			this.insertTemplateButton.Size = new System.Drawing.Size(155, 32);
			this.insertTemplateButton.TabIndex = 37;
			this.insertTemplateButton.Text = "テンプレートの保存";
			this.insertTemplateButton.Click += new System.EventHandler(this.insertTemplateButton_Click);
			// 
			// button2
			// 
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button2.ForeImage = null;
			this.button2.Location = new System.Drawing.Point(860, -17);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(109, 32);
			this.button2.TabIndex = 1;
			this.button2.Text = "準備金登録";
			// 
			// frame21
			// 
			this.frame21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.frame21.BackColor = System.Drawing.Color.White;
			this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
			this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.frame21.Controls.Add(this.templateNameLabel);
			this.frame21.Controls.Add(this.moneyControl);
			this.frame21.Controls.Add(this.dateClearButton);
			this.frame21.Controls.Add(this.prepareMoneyLabel);
			this.frame21.Controls.Add(this.label18);
			this.frame21.Controls.Add(this.numericLabel1);
			this.frame21.Controls.Add(this.label17);
			this.frame21.Controls.Add(this.line3);
			this.frame21.Controls.Add(this.line2);
			this.frame21.Controls.Add(this.timeControl);
			this.frame21.Controls.Add(this.dateControl);
			this.frame21.Controls.Add(this.label3);
			this.frame21.Controls.Add(this.label2);
			this.frame21.Controls.Add(this.employeeControl);
			this.frame21.Controls.Add(this.label1);
			this.frame21.Controls.Add(this.line1);
			this.frame21.Location = new System.Drawing.Point(34, 76);
			this.frame21.Name = "frame21";
			this.frame21.Size = new System.Drawing.Size(736, 335);
			this.frame21.TabIndex = 0;
			// 
			// templateNameLabel
			// 
			this.templateNameLabel.AutoSize = true;
			this.templateNameLabel.Location = new System.Drawing.Point(108, 24);
			this.templateNameLabel.Name = "templateNameLabel";
			this.templateNameLabel.Size = new System.Drawing.Size(0, 12);
			this.templateNameLabel.TabIndex = 43;
			// 
			// moneyControl
			// 
			this.moneyControl.Location = new System.Drawing.Point(25, 101);
			this.moneyControl.Name = "moneyControl";
			this.moneyControl.Size = new System.Drawing.Size(698, 175);
			this.moneyControl.TabIndex = 41;
			this.moneyControl.ValueChanged += new System.EventHandler(this.moneyControl_ValueChanged);
			this.moneyControl.TotalChanged += new System.EventHandler(this.moneyControl_ValueChanged);
			// 
			// dateClearButton
			// 
			this.dateClearButton.Location = new System.Drawing.Point(444, 61);
			this.dateClearButton.Name = "dateClearButton";
			this.dateClearButton.Size = new System.Drawing.Size(57, 22);
			this.dateClearButton.TabIndex = 42;
			this.dateClearButton.Text = "クリア";
			this.dateClearButton.Click += new System.EventHandler(this.dateClearButton_Click);
			// 
			// prepareMoneyLabel
			// 
			this.prepareMoneyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.prepareMoneyLabel.BackColor = System.Drawing.Color.White;
			this.prepareMoneyLabel.BackColorProperty = System.Drawing.SystemColors.Window;
			this.prepareMoneyLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Default;
			this.prepareMoneyLabel.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.prepareMoneyLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
			this.prepareMoneyLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.prepareMoneyLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Default;
			this.prepareMoneyLabel.Location = new System.Drawing.Point(598, 296);
			this.prepareMoneyLabel.Max = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
			this.prepareMoneyLabel.Name = "prepareMoneyLabel";
			this.prepareMoneyLabel.Size = new System.Drawing.Size(117, 12);
			this.prepareMoneyLabel.TabIndex = 39;
			this.prepareMoneyLabel.Text = "\\0";
			this.prepareMoneyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.prepareMoneyLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
			this.prepareMoneyLabel.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label18.Location = new System.Drawing.Point(435, 296);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(97, 14);
			this.label18.TabIndex = 38;
			this.label18.Text = "準備金合計額";
			// 
			// numericLabel1
			// 
			this.numericLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.numericLabel1.BackColor = System.Drawing.Color.Transparent;
			this.numericLabel1.BackColorProperty = System.Drawing.SystemColors.Window;
			this.numericLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Transparent;
			this.numericLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
			this.numericLabel1.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.numericLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Default;
			this.numericLabel1.Location = new System.Drawing.Point(1170, 298);
			this.numericLabel1.Max = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
			this.numericLabel1.Name = "numericLabel1";
			this.numericLabel1.Size = new System.Drawing.Size(100, 23);
			this.numericLabel1.TabIndex = 36;
			this.numericLabel1.Text = "0";
			this.numericLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.numericLabel1.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
			this.numericLabel1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// label17
			// 
			this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label17.Location = new System.Drawing.Point(1042, 305);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(83, 12);
			this.label17.TabIndex = 35;
			this.label17.Text = "準備金合計額";
			// 
			// line3
			// 
			this.line3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.line3.Location = new System.Drawing.Point(25, 285);
			this.line3.Name = "line3";
			this.line3.Size = new System.Drawing.Size(690, 1);
			this.line3.TabIndex = 34;
			this.line3.Text = "line3";
			// 
			// line2
			// 
			this.line2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.line2.Location = new System.Drawing.Point(25, 90);
			this.line2.Name = "line2";
			this.line2.Size = new System.Drawing.Size(690, 1);
			this.line2.TabIndex = 9;
			this.line2.Text = "line2";
			// 
			// timeControl
			// 
			this.timeControl.Hour = 20;
			this.timeControl.Location = new System.Drawing.Point(334, 61);
			this.timeControl.MinMinuteUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.timeControl.MinuteIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.timeControl.Minutes = 20;
			this.timeControl.Name = "timeControl";
			this.timeControl.Size = new System.Drawing.Size(104, 20);
			this.timeControl.TabIndex = 8;
			time1.Hour = 20;
			time1.Minute = 20;
			this.timeControl.Value = time1;
			this.timeControl.ZeroReturn = false;
			// 
			// dateControl
			// 
			this.dateControl.Location = new System.Drawing.Point(110, 61);
			this.dateControl.Name = "dateControl";
			this.dateControl.Size = new System.Drawing.Size(218, 20);
			this.dateControl.TabIndex = 6;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label3.Location = new System.Drawing.Point(26, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(78, 12);
			this.label3.TabIndex = 5;
			this.label3.Text = "レジ準備日時";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(442, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 12);
			this.label2.TabIndex = 4;
			this.label2.Text = "担当者";
			// 
			// employeeControl
			// 
			this.employeeControl.Code = "";
			this.employeeControl.Location = new System.Drawing.Point(501, 19);
			this.employeeControl.Name = "employeeControl";
			this.employeeControl.Size = new System.Drawing.Size(214, 20);
			this.employeeControl.TabIndex = 3;
			this.employeeControl.Type = Cloud.SalonFactory.Client.Controls.EmployeeCodeControl.ListType.All;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(26, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(57, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "設定名称";
			// 
			// line1
			// 
			this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.line1.Location = new System.Drawing.Point(25, 50);
			this.line1.Name = "line1";
			this.line1.Size = new System.Drawing.Size(690, 1);
			this.line1.TabIndex = 1;
			this.line1.Text = "line1";
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.ForeImage = null;
			this.button1.Location = new System.Drawing.Point(860, 449);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(109, 32);
			this.button1.TabIndex = 0;
			this.button1.Text = "準備金登録";
			// 
			// showTemplateListButton
			// 
			this.showTemplateListButton.ForeImage = null;
			this.showTemplateListButton.Location = new System.Drawing.Point(630, 29);
			this.showTemplateListButton.Name = "showTemplateListButton";
			this.showTemplateListButton.Size = new System.Drawing.Size(140, 32);
			this.showTemplateListButton.TabIndex = 0;
			this.showTemplateListButton.Text = "テンプレートの呼出";
			this.showTemplateListButton.Click += new System.EventHandler(this.showTemplateListButton_Click);
			// 
			// RegisterPrepareForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(831, 621);
			this.Controls.Add(this.drawerOpenButton);
			this.Controls.Add(this.defaultMenu1);
			this.Controls.Add(this.frame1);
			this.Name = "RegisterPrepareForm";
			this.Text = "　";
			this.Load += new System.EventHandler(this.RegisterPrepareForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.drawerOpenButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
			this.frame1.ResumeLayout(false);
			this.frame1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.prepareMoneyInsertButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reverseButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.insertTemplateButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.button2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
			this.frame21.ResumeLayout(false);
			this.frame21.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dateClearButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.button1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.showTemplateListButton)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
