/*
 * Lets the user find a customer by sex, kana name and phone number, or register one from the same
 * criteria, and hands the result back through a shared messenger. A search asks CustomerDao for
 * matches, copies the criteria into the registration tab, and fills a grid whose hidden third
 * column holds each Customer object. Clicking a row and pressing decide, or double-clicking it,
 * reads that object back. The registration buttons build a Customer from the registration tab
 * instead. Every path ends in SelectedClose, which writes customer, insert flag and code numbers
 * into messenger.Data and closes with DetailResult.Selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Customers;
using FarPoint.Win.Spread;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Reserves {
  public partial class EasyCustomerSearchForm : SalonFactoryDetailFormBase {
    /// <summary>
    /// The constructor replaces this instance with the caller's messenger, so the data written in
    /// SelectedClose is what the caller receives.
    /// </summary>
    private Messenger messenger = new Messenger();

    /// <summary>
    /// latestNumbers are code numbers reserved earlier; newTmpInsertButton_Click returns them
    /// before reserving new ones. isSlip decides the insert flag for chosen temporary customers and
    /// the registration kind given to new ones.
    /// </summary>
    public EasyCustomerSearchForm(Messenger messenger, bool isSlip, LatestNumber[] latestNumbers){
      this.InitializeComponent();
      this.messenger = messenger;
      this.latestNumbers = latestNumbers;
      this.isSlip = isSlip;
      this.saveSize = false;

    }
    #region Private Method       

    /// <summary>
    /// Runs from the Load handler. DesignSpread must come before layout.OnLayout because
    /// DesignSpread is where the layout field is created.
    /// </summary>
    private void Initialize(){
      SuspendLayout();
      InitializeForm();

      InitializeSpread(this.customerListSpread);
      this.DesignSpread();

      this.Text = "簡易検索";
      this.decideButton.Enabled = false;
      // The search side starts at SexKind.None and the registration side at SexKind.Unknown; a
      // search later overwrites the registration value with the search value.
      this.sexKindExControl.SetKind(SexKind.None);
      this.sexKindExControl2.SetKind(SexKind.Unknown);

      this.insertButton.Text = "新規登録";
      this.c2Tab1.ActiveIndex = 0;
      this.c2Title.Text = "";
      this.layout.OnLayout();
      ResumeLayout(false);
      PerformLayout();
    }
    /// <summary>
    /// Rebuilds the grid at runtime with three columns. Column 2 is hidden with width 0 and carries
    /// the Customer object that decideButton_Click and customerListSpread_CellDoubleClick read
    /// back.
    /// </summary>
    private void DesignSpread(){
      this.customerListSpread.About = "2.5.2012.2005";

      this.customerListSpread.AccessibleDescription = "reserveListSpread, Sheet1, Row 0, Column 0, ";
      this.customerListSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                              | System.Windows.Forms.AnchorStyles.Left)
                                              | System.Windows.Forms.AnchorStyles.Right)));
      this.customerListSpread.Name = "customerListSpread";
      this.customerListSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.customerListSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.customerListSpread_Sheet1});
      
      this.customerListSpread.BorderStyle = BorderStyle.FixedSingle;
      this.customerListSpread.TabIndex = 4;

      FarPoint.Win.Spread.TipAppearance tipApp1 = new TipAppearance();

      tipApp1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.customerListSpread.TextTipAppearance = tipApp1;
      
      this.customerListSpread.CellDoubleClick += new CellClickEventHandler(customerListSpread_CellDoubleClick);
      this.customerListSpread.CellClick += new CellClickEventHandler(customerListSpread_CellClick);
      // 
      // customerListSpread_Sheet1
      // 
      this.customerListSpread_Sheet1.SheetName = "Sheet1";
      // Formulas and custom names must be loaded with R1C1 reference style
      this.customerListSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;

      this.customerListSpread_Sheet1.ColumnCount = 3;
      this.customerListSpread_Sheet1.RowCount = 0;
      this.customerListSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "顧客名";
      this.customerListSpread_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "電話番号";
      this.customerListSpread_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "ダミー";

      // i numbers the layout entries: key 0 for the name column and key 1 for the phone column.
      // The hidden column gets no entry.
      int i = 0;
      HashtableList layout = new HashtableList();

      this.customerListSpread_Sheet1.Columns.Get(0).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
      this.customerListSpread_Sheet1.Columns.Get(0).Label = "顧客名";
      this.customerListSpread_Sheet1.Columns.Get(0).Locked = true;
      this.customerListSpread_Sheet1.Columns.Get(0).Width = 156F;
      layout.Add(i++, new CellLayoutBase.Layout(156, false));

      this.customerListSpread_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.customerListSpread_Sheet1.Columns.Get(1).Label = "電話番号";
      this.customerListSpread_Sheet1.Columns.Get(1).Locked = true;
      this.customerListSpread_Sheet1.Columns.Get(1).Width = 100F;
      layout.Add(i++, new CellLayoutBase.Layout(80, true));

      this.customerListSpread_Sheet1.Columns.Get(2).Label = "ダミー";
      this.customerListSpread_Sheet1.Columns.Get(2).Locked = true;
      this.customerListSpread_Sheet1.Columns.Get(2).Width = 0F;
      this.customerListSpread_Sheet1.Columns.Get(2).Visible = false;
      
      this.customerListSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
      this.customerListSpread_Sheet1.RowHeader.Columns.Get(0).Width = 0F;
      this.customerListSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
      this.customerListSpread.SetActiveViewport(0, 1, 0);
      this.layout = new SpreadCellLayout(this.customerListSpread, new CellLayoutBase(layout));
    }
    /// <summary>
    /// Does nothing until a row has been clicked, because ShowSpread resets selectedRowIndex to -1.
    /// The insert flag is true only when the form was opened for a slip and the chosen customer is
    /// temporary.
    /// </summary>
    private void decideButton_Click(object sender, EventArgs e){
      if (this.selectedRowIndex < 0) return;

      Customer customer = customerListSpread_Sheet1.Cells[this.selectedRowIndex, 2].Value as Customer;
      this.SelectedClose(customer, this.isSlip && customer.CustomerRegKind.IsTemp(), null);
    }
    /// <summary>
    /// Rejects an empty name with a tooltip. It then returns any numbers reserved by an earlier
    /// open and reserves a fresh customer code and member code. The caller gets the new pair so it
    /// can return them later. For example, numbers [c1, m1] passed in are handed back, and [c2, m2]
    /// go out with the customer.
    /// </summary>
    private void newTmpInsertButton_Click(object sender, EventArgs e){
      // Focusing the button first takes focus off the input controls before their values are read.
      this.insertButton.Focus();

      if(kanaNameControl2.GetName().ToString() == ""){
        ShowInputErrorToolTip("顧客名", this.kanaNameControl2);
        return;
      }

      this.BeginCommunication();
      try {
        CustomerDao dao = CustomerDao.Create();

        if(this.latestNumbers != null){
          foreach(LatestNumber number in this.latestNumbers){
            dao.ReturnNewCodeNumber(number);
          }
        }
        LatestNumber newlatestCustomerNumber = dao.GetNewCustomerCode();
        LatestNumber newlatestMemberNumber = dao.GetNewMemberCode();
        this.latestNumbers = new LatestNumber[2] { newlatestCustomerNumber, newlatestMemberNumber };

        Customer customer = this.GetInputCustomer();
        customer.CustomerCode = newlatestCustomerNumber.ForamtedLatestCodeNumber;
        customer.MemberCode = newlatestMemberNumber.ForamtedLatestCodeNumber;

        this.SelectedClose(customer, true, this.latestNumbers);
      }
      finally {
        // Runs even if the DAO or SelectedClose throws, so every BeginCommunication is paired.
        this.EndCommunication();
      }
    }
    /// <summary>
    /// Registers without code numbers and with the insert flag false. An empty name becomes "？" in
    /// both parts of Name, while KanaName stays as entered.
    /// </summary>
    private void notMemberInsertButton_Click(object sender, EventArgs e){
      this.notMemberInsertButton.Focus();

      Customer customer = this.GetInputCustomer();
      if(kanaNameControl2.GetName().ToString() == ""){
        customer.Name = new Name("？", "？");
      }
      this.SelectedClose(customer, false, null);
    }
    /// <summary>
    /// A click on the header, or on the row already selected, is ignored. Otherwise the previous
    /// row's colour is restored, the new row is highlighted, and decide is enabled.
    /// </summary>
    private void customerListSpread_CellClick(object sender, CellClickEventArgs e){
      if(e.ColumnHeader || e.Row == selectedRowIndex) return;

      #region 前回選択した行の背景色を戻す
      if(selectedRowIndex >= 0){
        customerListSpread_Sheet1.Rows[selectedRowIndex].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
      }
      #endregion
      #region 選択した行を設定する。
      selectedRowIndex = e.Row;
      customerListSpread_Sheet1.Rows[selectedRowIndex].BackColor = SalonFactoryCommon.Colors.Reserve_CellSelected;
      decideButton.Enabled = true;
      #endregion
    }
    /// <summary>
    /// Acts on the row stored by the preceding CellClick, not on e.Row, and ignores the
    /// double-click while no row is selected.
    /// </summary>
    private void customerListSpread_CellDoubleClick(object sender, CellClickEventArgs e){
      if(e.ColumnHeader || this.selectedRowIndex < 0) return;

      Customer customer = customerListSpread_Sheet1.Cells[this.selectedRowIndex, 2].Value as Customer;
      this.SelectedClose(customer, this.isSlip && customer.CustomerRegKind.IsTemp(), null);
    }
    private void tabChangeButton_Click(object sender, EventArgs e){
      this.c2Tab1.ActiveIndex = 1;
    }
    /// <summary>
    /// Only the "CL" menu id is handled; it closes the form without setting a result.
    /// </summary>
    private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e){
      switch (e.Id) {
        case "CL":
          this.Close();
          break;
      }
    }
    /// <summary>
    /// Copies the search criteria into the registration tab before querying, so the copy happens
    /// even when the search then fails. A DAO error goes to SearchError first, and the generic
    /// message shows only if that returns false.
    /// </summary>
    private void searchButton_Click(object sender, EventArgs e){
      this.searchButton.Focus();

      this.BeginCommunication();
      try {
        this.sexKindExControl2.SetKind(this.sexKindExControl.GetKind());
        this.kanaNameControl2.SetName(this.kanaNameControl.GetName());
        this.telControl2.SetTel(this.telControl.GetTel());

        CustomerDao dao = CustomerDao.Create();
        IList<Customer> customerList = dao.GetEasySearchedCustomerList(this.sexKindExControl.GetKind(), this.kanaNameControl.GetName(), this.telControl.GetTel());
        if(dao.IsError()){
          if(!SearchError(dao)) SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
          return;
        }

        // MaxCount above 100 empties the grid and hides decide. For example, 101 matches shows no
        // rows, while exactly 100 are listed.
        if(dao.MaxCount > 100){
          this.customerListSpread_Sheet1.RowCount = 0;
          this.c2Title.ForeColor = Color.Red;
          this.c2Title.Text = "該当する顧客情報が多すぎます。再検索してください。";
          this.decideButton.Visible = false;
          return;
        }

        this.ShowSpread(customerList);
        this.c2Tab1.ActiveIndex = 0;
      }
      finally {
        this.EndCommunication();
      }
    }
    /// <summary>
    /// Both registration buttons follow the name field: enabled only while the name is non-empty.
    /// </summary>
    private void kanaNameControl2_ValueChanged(object sender, EventArgs e){
      this.notMemberInsertButton.Enabled = this.kanaNameControl2.GetName().ToString() != "";
      this.insertButton.Enabled = this.kanaNameControl2.GetName().ToString() != "";
    }
    /// <summary>
    /// Before any tab switch, puts resultPanel back on the first tab and inputPanel back on the
    /// second. This undoes the swap ShowSpread makes for an empty result.
    /// </summary>
    private void c2Tab1_PanelIndexChanging(object sender, PanelChangeEventArgs e){
      if(this.tabPanel1.Controls.Contains(this.inputPanel))
        this.tabPanel1.Controls.Remove(this.inputPanel);
      if(!this.tabPanel1.Controls.Contains(this.resultPanel))
        this.tabPanel1.Controls.Add(this.resultPanel);
      
      if(this.tabPanel2.Controls.Contains(this.resultPanel))
        this.tabPanel2.Controls.Remove(this.resultPanel);
      if(!this.tabPanel2.Controls.Contains(this.inputPanel))
        this.tabPanel2.Controls.Add(this.inputPanel);
    }
    /// <summary>
    /// While the registration tab is active, changes to the search sex are not mirrored into it.
    /// </summary>
    private void sexKindExControl_CheckedChanged(object sender, EventArgs e){
      if(this.c2Tab1.ActiveIndex == 1) return;
      this.sexKindExControl2.SetKind(this.sexKindExControl.GetKind());
    }
    private void EasyCustomerSearchForm_Load(object sender, EventArgs e){
      this.Initialize();
    }
    /// <summary>
    /// Clears the rows and the selection, then adds one row per customer. Column 0 shows
    /// "name(sex)", column 1 the phone, and column 2 the Customer object.
    /// </summary>
    private void ShowSpread(IList<Customer> customerList){
      this.customerListSpread_Sheet1.RowCount = 0;
      this.selectedRowIndex = -1;
      this.decideButton.Visible = true;
      this.c2Title.ForeColor = Color.Red;
      foreach(Customer customer in customerList){
        this.customerListSpread_Sheet1.RowCount++;
        int rowIndex = this.customerListSpread_Sheet1.RowCount - 1;

        this.customerListSpread_Sheet1.Cells[rowIndex, 0].Value = customer.Name.ToString() + "(" + customer.SexKind.Name + ")";
        this.customerListSpread_Sheet1.Cells[rowIndex, 1].Value = customer.Tel.ToString();
        this.customerListSpread_Sheet1.Cells[rowIndex, 2].Value = customer;
      }
      // With matches, the count is shown (three customers give "3件が該当しました") and decide stays
      // disabled until a row is clicked.
      if(this.customerListSpread_Sheet1.RowCount > 0){
        this.c2Title.Text = this.customerListSpread_Sheet1.RowCount.ToString() + "件が該当しました";
        this.decideButton.Enabled = false;
        
        if(this.tabPanel1.Controls.Contains(this.inputPanel))
          this.tabPanel1.Controls.Remove(this.inputPanel);

        if(!this.tabPanel1.Controls.Contains(this.resultPanel))
          this.tabPanel1.Controls.Add(this.resultPanel); 
      }
      else{
        // With no matches, inputPanel replaces the result grid on the first tab, so the user can
        // register straight away without switching tabs.
        this.c2Title.Text = "該当する顧客情報はありませんでした";

        if(this.tabPanel1.Controls.Contains(this.resultPanel))
          this.tabPanel1.Controls.Remove(this.resultPanel);

        if(!this.tabPanel1.Controls.Contains(this.inputPanel))
          this.tabPanel1.Controls.Add(this.inputPanel); 
      }
    }
    /// <summary>
    /// The caller reads messenger.Data by position: customer, insert flag, then the code numbers or
    /// null.
    /// </summary>
    private void SelectedClose(Customer customer, bool isInsert, LatestNumber[] latestNumbers){
      this.messenger.Data = new object[]{customer, isInsert, latestNumbers};

      this.detailResult = DetailResult.Selected;
      this.Close();
    }
    /// <summary>
    /// The one name field fills both Name and KanaName. The registration kind is Normal for a slip
    /// and Temp otherwise.
    /// </summary>
    private Customer GetInputCustomer(){
      Customer customer = new Customer();
      customer.Name = this.kanaNameControl2.GetName();
      customer.KanaName = this.kanaNameControl2.GetName();
      customer.SexKind = this.sexKindExControl2.GetKind();
      customer.Tel = telControl2.GetTel();
      customer.CustomerRegKind = this.isSlip ? CustomerRegKind.Normal : CustomerRegKind.Temp;
      return customer;
    }
    #endregion
    #region Variable
    /// <summary>
    /// -1 means no row is selected; ShowSpread resets it on every search.
    /// </summary>
    private int selectedRowIndex = -1;
    private LatestNumber[] latestNumbers;
    private bool isSlip = false;
    private SpreadCellLayout layout;
    #endregion
  }
}
