/*
 * Builds the state of a customer form derived from SalonFactoryFormBase: the constructors choose a
 * panel mode and a form mode, keep either one Customer or a list of customers depending on that
 * form mode, and then call InitializeComponent followed by Initialize. Every public constructor
 * chains into one private constructor, so mode-dependent state is set in a single place. Three
 * read-only properties hand back the stored customer, the stored list and a result that starts as
 * Cancel. The remaining fields include two data-access objects created per form instance, a row
 * index that starts at -1, and one reference per on-screen control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.Data;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;
using FarPoint.Win.Spread.CellType;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Customers
{
    /// <summary>
    /// 顧客Input
    /// </summary>
    public partial class CustomerInfoForm : SalonFactoryFormBase
    {
        #region フィールド

        /// <summary>
        /// Protected, unlike the private fields below, so a derived form can read which panel mode
        /// and form mode this instance was built with. Both are assigned first in the constructor,
        /// before InitializeComponent and Initialize run.
        /// </summary>
        protected PanelMode panelMode;
        protected FormMode formMode;
        /// <summary>
        /// Set only when formMode is FormMode.Select; in every other mode the constructor leaves it
        /// null even if a Customer was passed. For example, new CustomerInfoForm(FormMode.Select)
        /// stores the fresh Customer it creates, while new CustomerInfoForm(FormMode.Edit) creates
        /// one that is then dropped, so Customer returns null.
        /// </summary>
        private Customer customer;
        /// <summary>
        /// Set only in MultiSelect, DMSelect and DMOnlyEMailSelect modes. The caller's list object
        /// is kept as it is, not copied, so the form and the caller share it. In Select or Edit
        /// mode it stays null even if a list was passed.
        /// </summary>
        private IList<Customer> customerList;
        /// <summary>
        /// These collection, flag, layout and spread fields have no initializer, so they are null,
        /// or false for searched, until some method assigns them. Code reading them must not assume
        /// a search or a load has already happened.
        /// </summary>
        private IList<string> sqlFieldList;
        private IList<string> receiveFieldList;
        private List<int> customerSelectedRows;
        private bool searched;
        private SpreadCellButton choiceSpreadCellButton;
        private SpreadCellLayout conditionCellLayout;
        private SpreadCellLayout conditionArrangeCellLayout;
        private SpreadCellLayout choiceCellLayout;
        private CustomerSearch loadedCustomerSearch;
        private HashtableList pastConditionsList;
        private IList<string> pastOrderList;
        private string controlNameForDelete;
        private FarPoint.Win.Spread.FpSpread clickSpread;
        /// <summary>
        /// Starts as Cancel, so a caller that reads Result after the form closes without anything
        /// assigning this field sees Cancel.
        /// </summary>
        private DetailResult result = DetailResult.Cancel;
        /// <summary>
        /// Both data-access objects come from field initializers, which run before any constructor
        /// body. They therefore already exist when Initialize is called at the end of the
        /// constructor, and each form instance calls Create() once for each.
        /// </summary>
        private CustomerDao customerDao = CustomerDao.Create();
        private CommonNameDao commonNameDao = CommonNameDao.Create();
        /// <summary>
        /// Starts at -1, below every valid zero-based row index, so the initial value cannot be
        /// mistaken for a real row.
        /// </summary>
        private int selectedRow = -1;

        #endregion

        #region コントロール

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Control references declared without initializers, so each is null until assigned. The
        /// constructor calls InitializeComponent before Initialize, so code in Initialize that
        /// touches these fields runs only after InitializeComponent has had its chance to set them.
        /// </summary>
        private Cloud.SalonFactory.Client.Controls.Button newButton;
        private Cloud.SalonFactory.Client.Controls.Button copyButton;
        private Cloud.SalonFactory.Client.Controls.Button updateButton;
        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private System.Windows.Forms.Label label38;
        private Cloud.SalonFactory.Client.Controls.DateRangeCheck dateRangeCheck1;
        private Cloud.SalonFactory.Main.Customers.Controls.CustomerITabControl customerITabControl;
        private Cloud.SalonFactory.Client.Controls.TabPanel searchTabPanel;
        private Cloud.SalonFactory.Client.Controls.TabPanel detailTabPanel;
        private Cloud.SalonFactory.Client.Controls.TabPanel basicTabPanel;
        private Cloud.SalonFactory.Client.Controls.Frame2 seachFrame;
        private Cloud.SalonFactory.Client.Controls.Title title2;
        private System.Windows.Forms.CheckBox free3AllCheckBox;
        private System.Windows.Forms.CheckBox free2AllCheckBox;
        private System.Windows.Forms.CheckBox free1AllCheckBox;
        private System.Windows.Forms.CheckBox chargeAllCheckBox;
        private System.Windows.Forms.CheckBox personalityAllCheckBox;
        private System.Windows.Forms.CheckBox motiveAllCheckBox;
        private System.Windows.Forms.CheckBox marriageAllCheckBox;
        private System.Windows.Forms.CheckBox hobbyAllCheckBox;
        private System.Windows.Forms.CheckBox workAllCheckBox;
        private Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList free3CheckedList;
        private System.Windows.Forms.Label free3Label;
        private Cloud.SalonFactory.Client.Controls.EmployeeCheckedList chargeCheckedList;
        private System.Windows.Forms.Label label29;
        private Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList marriageCheckedList;
        private System.Windows.Forms.Label label28;
        private Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList free2CheckedList;
        private System.Windows.Forms.Label free2Label;
        private Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList personalityCheckedList;
        private System.Windows.Forms.Label label26;
        private Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList hobbyCheckedList;
        private System.Windows.Forms.Label label25;
        private Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList free1CheckedList;
        private System.Windows.Forms.Label free1Label;
        private Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList motiveCheckedList;
        private System.Windows.Forms.Label label23;
        private Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList workCheckedList;
        private System.Windows.Forms.Label label22;
        private Cloud.SalonFactory.Client.Controls.Line line11;
        private Cloud.SalonFactory.Client.Controls.Line line12;
        private Cloud.SalonFactory.Client.Controls.Line line13;
        private Cloud.SalonFactory.Client.Controls.Line line14;
        private Cloud.SalonFactory.Client.Controls.SexKind2ExControl2 sexKindExControl;
        private System.Windows.Forms.Label label8;
        private Cloud.SalonFactory.Client.Controls.Line line2;
        private Cloud.SalonFactory.Client.Controls.KanaNameControl kanaNameControl;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private Cloud.SalonFactory.Client.Controls.Line line1;
        private Cloud.SalonFactory.Main.Customers.Controls.DMSendKindExControl dmPostKindExControl;
        private Cloud.SalonFactory.Main.Customers.Controls.DMSendKindExControl dmMailKindExControl;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label2;
        private Cloud.SalonFactory.Main.Customers.Controls.AddressKindCheckedList addressKindCheckedList;
        private System.Windows.Forms.Label label33;
        private Cloud.SalonFactory.Client.Controls.AddressNumberBase addressNumberControl;
        private Cloud.SalonFactory.Client.Controls.MailControl emailControl;
        private System.Windows.Forms.Label label21;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox addressName4TextBox;
        private System.Windows.Forms.Label label20;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox addressName2TextBox;
        private System.Windows.Forms.Label label16;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox addressName1TextBox;
        private System.Windows.Forms.Label label17;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox addressName3TextBox;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label15;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox cellularTextBox;
        private System.Windows.Forms.Label label14;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox telTextBox;
        private System.Windows.Forms.Label label12;
        private Cloud.SalonFactory.Client.Controls.Title title1;
        private Cloud.SalonFactory.Client.Controls.NameControl nameControl;
        private System.Windows.Forms.Label label39;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox memberCodeTextBox;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox customerCodeTextBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private Cloud.SalonFactory.Client.Controls.Line line3;
        private Cloud.SalonFactory.Client.Controls.Line line6;
        private Cloud.SalonFactory.Client.Controls.Line line5;
        private System.Windows.Forms.Panel conditionPanel;
        private Cloud.SalonFactory.Main.Common.ConditionSpread conditionSpread;
        /// <summary>
        /// Each spread control is paired with a SheetView field: conditionSpread with
        /// conditionSpread_Sheet, and likewise for the arrange, customer and choice spreads. In
        /// FarPoint Spread the FpSpread is the hosting control, while the SheetView holds the rows
        /// and cells.
        /// </summary>
        private FarPoint.Win.Spread.SheetView conditionSpread_Sheet;
        private Cloud.SalonFactory.Client.Controls.Title title5;
        private Cloud.SalonFactory.Client.Controls.ButtonS clearButtonS;
        private Cloud.SalonFactory.Client.Controls.Line line15;
        private Cloud.SalonFactory.Client.Controls.Line line16;
        private Cloud.SalonFactory.Client.Controls.MoveTitle moveTitle;
        private Cloud.SalonFactory.Main.Common.ConditionSpread conditionArrangeSpread;
        private FarPoint.Win.Spread.SheetView conditionArrangeSpread_Sheet;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox addressKindAllCheckBox;
        private Cloud.SalonFactory.Main.Customers.Controls.CustomerRegKindExControl customerRegKindExControl;
        private Cloud.SalonFactory.Client.Controls.KanaNameControl introducerKanaNameControl;
        private System.Windows.Forms.Label label27;
        private Cloud.SalonFactory.Client.Controls.MultiDateRangeControl birthMultiDateRangeControl;
        private System.Windows.Forms.CheckBox ageAllCheckBox;
        private Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList ageCheckedList;
        private System.Windows.Forms.Label label9;
        private Cloud.SalonFactory.Client.Controls.TabPanel slipTabPanel;
        private Cloud.SalonFactory.Client.Controls.Line line17;
        private Cloud.SalonFactory.Client.Controls.Title title3;
        private Cloud.SalonFactory.Client.Controls.EnablePanel firstInBsDateEnablePanel;
        private Cloud.SalonFactory.Client.Controls.DateRangeControl firstInBsDateRangeControl;
        private Cloud.SalonFactory.Client.Controls.EnablePanel lastInBsDateEnablePanel;
        private Cloud.SalonFactory.Client.Controls.DateRangeControl lastInBsDateRangeControl;
        private Cloud.SalonFactory.Client.Controls.EnablePanel totalPriceNumericEnablePanel;
        private Cloud.SalonFactory.Client.Controls.NumericRangeControl totalPriceNumericRangeControl;
        private Cloud.SalonFactory.Client.Controls.EnablePanel instateCountNumericEnablePanel;
        private Cloud.SalonFactory.Client.Controls.NumericRangeControl instateCountNumericRangeControl;
        private Cloud.SalonFactory.Client.Controls.Line line8;
        private Cloud.SalonFactory.Client.Controls.Line line9;
        private Cloud.SalonFactory.Client.Controls.Line line10;
        private Cloud.SalonFactory.Main.Customers.Controls.AttentionKindExControl attentionKindExControl;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox remarkTextBox;
        private System.Windows.Forms.Label label10;
        private Cloud.SalonFactory.Main.Customers.Controls.ActiveKindExControl activeKindExControl;
        private System.Windows.Forms.Label label11;
        private Cloud.SalonFactory.Client.Controls.Line line4;
        private Cloud.SalonFactory.Client.Controls.Line line7;
        private Cloud.SalonFactory.Client.Controls.Line line18;
        private System.Windows.Forms.CheckBox free5AllCheckBox;
        private Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList free5CheckedList;
        private System.Windows.Forms.Label free5Label;
        private System.Windows.Forms.CheckBox free4AllCheckBox;
        private Cloud.SalonFactory.Main.Customers.Controls.CommonNameCheckedList free4CheckedList;
        private System.Windows.Forms.Label free4Label;
        private Cloud.SalonFactory.Client.Controls.Line line19;
        private Cloud.SalonFactory.Client.Controls.Line line20;
        private Cloud.SalonFactory.Client.Controls.Line line23;
        private Cloud.SalonFactory.Client.Controls.Line line22;
        private Cloud.SalonFactory.Client.Controls.Line line21;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Panel customerPanel;
        private Cloud.SalonFactory.Client.Controls.PageControl pageControl1;
        private Cloud.SalonFactory.Main.Common.FpSpread2 customerSpread;
        private FarPoint.Win.Spread.SheetView customerSpread_Sheet;
        private Cloud.SalonFactory.Client.Controls.PageControl pageControl2;
        private System.Windows.Forms.Panel choicePanel;
        private Cloud.SalonFactory.Main.Common.FpSpread2 choiceSpread;
        private FarPoint.Win.Spread.SheetView choiceSpread_Sheet;
        private Cloud.SalonFactory.Client.Controls.ButtonV chooseButton;
        private Cloud.SalonFactory.Client.Controls.Button fieldButton;
        private Cloud.SalonFactory.Client.Controls.Button orderButton;
        private System.Windows.Forms.Panel panel2;
        private Cloud.SalonFactory.Client.Controls.ColorLabel countLabel;
        private Cloud.SalonFactory.Client.Controls.Title title4;
        private Cloud.SalonFactory.Client.Controls.ButtonS choiceClearButtonS;
        private Cloud.SalonFactory.Client.Controls.ColorLabel choiceCountLabel;
        private Cloud.SalonFactory.Client.Controls.ColorLabel label45;
        private Cloud.SalonFactory.Client.Controls.ButtonSS selectClearButton;
        private System.Windows.Forms.Label chosenLabel;
        private Cloud.SalonFactory.Client.Controls.OptionButton exportButton;
        private Cloud.SalonFactory.Client.Controls.TabPanel dmTabPanel;
        private Cloud.SalonFactory.Client.Controls.Line line24;
        private Cloud.SalonFactory.Client.Controls.ButtonS firstInBsDateLastMonthButtonS;
        private Cloud.SalonFactory.Client.Controls.ButtonS firstInBsDateThisMonthButtonS;
        private Cloud.SalonFactory.Client.Controls.ButtonS lastInBsDateLastMonthButtonS;
        private Cloud.SalonFactory.Client.Controls.ButtonS lastInBsDateThisMonthButtonS;
        private Cloud.SalonFactory.Client.Controls.OptionButton conditionSaveButton;
        private Cloud.SalonFactory.Client.Controls.OptionButton conditionLoadButton;
        private System.Windows.Forms.Panel dmPanel;
        private Cloud.SalonFactory.Client.Controls.EnablePanel ageM357EnablePanel;
        private Cloud.SalonFactory.Client.Controls.Numeric2 ageM357Numeric2;
        private System.Windows.Forms.Label label44;
        private Cloud.SalonFactory.Client.Controls.EnablePanel ageC13EnablePanel;
        private Cloud.SalonFactory.Client.Controls.Numeric2 ageC13Numeric2;
        private System.Windows.Forms.Label label48;
        private Cloud.SalonFactory.Client.Controls.Numeric2 graduationNumeric2;
        private Cloud.SalonFactory.Client.Controls.Numeric2 entranceNumeric2;
        private Cloud.SalonFactory.Client.Controls.MenuTreeViewCheckControl menuTreeViewCheckControl;
        private System.Windows.Forms.CheckBox goodsAllCheckBox;
        private System.Windows.Forms.CheckBox serviceAllCheckBox;
        private Cloud.SalonFactory.Client.Controls.EnablePanel termReserveCountNumericEnablePanel;
        private Cloud.SalonFactory.Client.Controls.NumericRangeControl termReserveCountNumericRangeControl;
        private Cloud.SalonFactory.Client.Controls.DMKindCheckedList dmKindCheckedList;
        private Cloud.SalonFactory.Client.Controls.Line line28;
        private Cloud.SalonFactory.Client.Controls.Line line27;
        private Cloud.SalonFactory.Client.Controls.GradeKindCheckControl graduationGradeCheckControl;
        private Cloud.SalonFactory.Client.Controls.GradeKindCheckControl entranceGradeCheckControl;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private Cloud.SalonFactory.Client.Controls.MonthCheckControl birthMonthCheckControl;
        private System.Windows.Forms.Label label41;
        private Cloud.SalonFactory.Client.Controls.EnablePanel comingOfAgeEnablePanel;
        private Cloud.SalonFactory.Client.Controls.Numeric2 comingOfAgeNumeric2;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private Cloud.SalonFactory.Client.Controls.EnablePanel termTotalPriceNumericEnablePanel;
        private Cloud.SalonFactory.Client.Controls.NumericRangeControl termTotalPriceNumericRangeControl;
        private Cloud.SalonFactory.Client.Controls.EnablePanel termInstateCountNumericEnablePanel;
        private Cloud.SalonFactory.Client.Controls.NumericRangeControl termInstateCountNumericRangeControl;
        private System.Windows.Forms.Label label35;
        private Cloud.SalonFactory.Client.Controls.EnablePanel termDateEnablePanel;
        private Cloud.SalonFactory.Client.Controls.DateRangeControl termDateRangeControl;
        private System.Windows.Forms.Label label34;
        private Cloud.SalonFactory.Client.Controls.EnablePanel termAveragePriceNumericEnablePanel;
        private Cloud.SalonFactory.Client.Controls.NumericRangeControl termAveragePriceNumericRangeControl;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.CheckBox slipChargeCheckBox;
        private Cloud.SalonFactory.Client.Controls.EmployeeCheckedList slipChargeCheckedList;
        private System.Windows.Forms.Label label31;
        private Cloud.SalonFactory.Client.Controls.Line line26;
        private Cloud.SalonFactory.Client.Controls.Line line25;
        private Cloud.SalonFactory.Client.Controls.OptionTitle title6;
        private Cloud.SalonFactory.Client.Controls.ColorLabel dmLabel;
        private Cloud.SalonFactory.Client.Controls.ButtonSS selectAllButton;
        private Cloud.SalonFactory.Client.Controls.OptionButton conditionOverwriteButton;

        #endregion

        #region メソッド

        /// <summary>
        /// 顧客を取得
        /// </summary>
        public Customer Customer
        {
            // Returns the same Customer object the constructor stored, not a copy, so changes a
            // caller makes through it reach the form's field. It is null unless the form was built
            // in Select mode with a non-null customer.
            get
            {
                return customer;
            }
        }

        /// <summary>
        /// 選択顧客一覧を取得
        /// </summary>
        public IList<Customer> CustomerList
        {
            // Returns the list reference stored by the constructor, which is the caller's own
            // list. It is null when the form mode is not MultiSelect, DMSelect or
            // DMOnlyEMailSelect, or when such a mode was used with an overload that passes no
            // list.
            get
            {
                return customerList;
            }
        }

        /// <summary>
        /// 選択結果を取得
        /// </summary>
        public DetailResult Result
        {
            // Reads the result field, which stays Cancel from construction until something in the
            // form assigns another value.
            get
            {
                return result;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomerInfoForm()
            : this(PanelMode.Easy, FormMode.Edit, null, null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="panelMode">パネルモード</param>
        public CustomerInfoForm(PanelMode panelMode)
            : this(panelMode, FormMode.Edit, null, null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="formMode">画面モード</param>
        public CustomerInfoForm(FormMode formMode)
            : this(PanelMode.Easy, formMode, new Customer(), null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="panelMode">パネルモード</param>
        /// <param name="formMode">画面モード</param>
        /// <param name="customer">顧客 DTO</param>
        public CustomerInfoForm(PanelMode panelMode, FormMode formMode, Customer customer)
            : this(panelMode, formMode, customer, null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="panelMode">パネルモード</param>
        /// <param name="formMode">画面モード</param>
        /// <param name="customerList">顧客リスト</param>
        public CustomerInfoForm(PanelMode panelMode, FormMode formMode, IList<Customer> customerList)
            : this(panelMode, formMode, null, customerList)
        {
        }

        /// <summary>
        /// コンストラクタ（実装）
        /// </summary>
        /// <param name="panelMode">パネルモード</param>
        /// <param name="formMode">画面モード</param>
        /// <param name="customer">顧客 DTO</param>
        /// <param name="customerList">顧客リスト</param>
        private CustomerInfoForm(PanelMode panelMode, FormMode formMode, Customer customer, IList<Customer> customerList)
        {
            // All five public constructors end up here with defaults filled in. The parameterless
            // one uses Easy and Edit with no customer or list, and the PanelMode one uses Edit.
            // The FormMode one uses Easy and a new Customer, and the other two pass either the
            // customer or the list, with null for the other. The modes are stored first so both
            // later calls can read them.
            this.panelMode = panelMode;
            this.formMode = formMode;
            // Chooses what to keep from the arguments. Only Select keeps the single customer, and
            // only the three list-based modes keep the list. Any other form mode, such as Edit,
            // keeps neither, so both Customer and CustomerList return null.
            if (formMode.Equals(FormMode.Select))
            {
                // May store null, for example when the list overload is used with FormMode.Select,
                // because that overload passes null as the customer.
                this.customer = customer;
            }
            else if (
                formMode.Equals(FormMode.MultiSelect) ||
                formMode.Equals(FormMode.DMSelect) ||
                formMode.Equals(FormMode.DMOnlyEMailSelect)
            )
            {
                // May store null, for example when the (panelMode, formMode, customer) overload is
                // used with FormMode.MultiSelect, because that overload passes null as the list.
                this.customerList = customerList;
            }

            // Called after the modes and the customer or list are stored, so it can already read
            // them. It comes before Initialize, so Initialize sees whatever state this call leaves
            // behind; swapping the two calls would change that order.
            InitializeComponent();

            // Last step of construction. By this point the field initializers, the mode fields,
            // customer or customerList, and InitializeComponent have all run.
            Initialize();
        }
        #endregion
    }
}
