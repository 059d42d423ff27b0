/*
 * Shows a checklist of direct-mail candidate customers and passes the checked ones to the DM
 * target search form. Codes given to the constructor are merged with a static list of codes kept
 * from earlier openings of the form. Earlier codes load first as plain rows, then codes not seen
 * before load with a NEW icon, and only after a successful load are the new codes added to the
 * static list. Each row keeps its AnalyzeCustomer in the row Tag, which the selection buttons, the
 * detail button and the add button read back. DesinateSpread, CellLayout and the column switches
 * in AddList must all agree on the same 13 column positions.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Analyzes {

  /// <summary>
  /// A modal list form: the "more candidates" button closes it and keeps the accumulated codes,
  /// while the add button hands the checked rows on and then clears them.
  /// </summary>
  public class DMListForm : SalonFactoryFormBase {

    /// <summary>
    /// Supplies the per-column layout that SpreadCellLayout applies; entry keys 0 to 12 match the
    /// sheet's column indexes, and the widths repeat those set in DesinateSpread, so a column
    /// change must be made in both places.
    /// </summary>
    public class CellLayout : CellLayoutBase {

      /// <summary>
      /// Replaces any list built by the base call with a fresh one, so only these 13 entries are
      /// used; the boolean is true for the name column alone.
      /// </summary>
      protected override void InitializeLayoutList() {
        base.InitializeLayoutList();

        this.layoutList = new HashtableList();

        int key = 0;
        /* 選択 */
        layoutList.Add(key++, new Layout(40, false));
        /* 氏名 */
        layoutList.Add(key++, new Layout(80, true));
        /* NEW */
        layoutList.Add(key++, new Layout(30, false));
        /* 会員番号 */
        layoutList.Add(key++, new Layout(70, false));
        /* 販促郵便 */
        layoutList.Add(key++, new Layout(70, false));
        /* 販促メール */
        layoutList.Add(key++, new Layout(70, false));
        /* 年齢 */
        layoutList.Add(key++, new Layout(50, false));
        /* 性別 */
        layoutList.Add(key++, new Layout(50, false));
        /* 最終来店日 */
        layoutList.Add(key++, new Layout(80, false));
        /* 平均購入金額 */
        layoutList.Add(key++, new Layout(90, false));
        /* 総来店回数 */
        layoutList.Add(key++, new Layout(80, false));
        /* 電話番号 */
        layoutList.Add(key++, new Layout(70, false));
        /* 顧客詳細 */
        layoutList.Add(key++, new Layout(70, false));

        // Fixed row height for every data row; AddList adds rows one at a time and relies on this
        // height.
        this.rowHeight = 20;
        this.rowPad = false;


      }

    }

    /// <summary>
    /// Static, so it is shared by every instance and survives closing the form; it grows with each
    /// opening until the add button clears it, letting candidates be collected across several
    /// searches.
    /// </summary>
    private static IList<string> dmCustomerCodeList = new List<string>();

    #region プライベート変数

    ///<summary>顧客分析DB</summary>
    private CustomerAnalyzeDao customerAnalyzeDao = CustomerAnalyzeDao.Create();

    #endregion プライベート変数

    #region フィールド

    /// <summary>
    /// Draws the "CD" button in the last column; it is created in DesinateSpread before any row is
    /// added, because AddList calls SetButton on it.
    /// </summary>
    private SpreadCellButton cellButton;

    /// <summary>
    /// Built at the end of DesinateSpread, so Initialize must call OnLayout only after
    /// DesinateSpread has run.
    /// </summary>
    private SpreadCellLayout cellLayout;

    #endregion フィールド

    #region デザイナから呼び出される初期化メソッド

    /// <summary>
    /// The designer controls must exist before Initialize configures the sheet and loads rows into
    /// it.
    /// </summary>
    public DMListForm(IList<string> customerCodeList) {
      InitializeComponent();

      Initialize(customerCodeList);
    }

    private void Initialize(IList<string> customerCodeList) {
      this.SuspendLayout();

      // The title is set first because InitializeForm receives it as an argument.
      this.Text = "DM候補者一覧";

      this.InitializeForm(this.Text);
      InitializeSpread(this.spread);
      DesinateSpread();

      this.cellLayout.OnLayout();

      // On a load error this returns before ResumeLayout and PerformLayout run, and the static
      // list is left unchanged.
      if (!this.SetList(customerCodeList)) { return; }

      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Configures the 13-column sheet in code, on top of the sheet the designer reset: column 0 is
    /// an editable checkbox and every other column is locked, so column 0 is the only one a user
    /// can change.
    /// </summary>
    private void DesinateSpread() {
      var tipAppearance = new FarPoint.Win.Spread.TipAppearance();
      this.spread.About = "2.5.2012.2005";
      this.spread.AccessibleDescription = "conditionSpread, Sheet1";
      this.spread.BackColor = System.Drawing.Color.White;
      this.spread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.spread.Name = "conditionSpread";
      this.spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
      // Attaches spread_Sheet again, after the attachment made in InitializeComponent.
      this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.spread_Sheet });
      this.spread.TabIndex = 20;
      tipAppearance.BackColor = System.Drawing.SystemColors.Info;
      tipAppearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      tipAppearance.ForeColor = System.Drawing.SystemColors.InfoText;
      this.spread.TextTipAppearance = tipAppearance;

      cellButton = new SpreadCellButton(this.spread);
      cellButton.AddItem(SpreadCellButton.ButtonType.CustomerDetail);
      // Every cell click goes through spread_CellClick, which handles both the checkbox column and
      // the detail button column.
      this.spread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(spread_CellClick);

      this.spread_Sheet.SheetName = "Sheet1";
      this.spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
      this.spread_Sheet.ColumnCount = 13;
      // Starts empty; SetList and AddList grow RowCount one row per customer.
      this.spread_Sheet.RowCount = 0;

      this.spread_Sheet.ColumnHeader.Columns.Get(0).Label = "選択";
      this.spread_Sheet.ColumnHeader.Columns.Get(1).Label = "氏名";
      // The name header spans columns 1 and 2, so column 2 (the NEW icon) has no label of its own.
      this.spread_Sheet.ColumnHeader.Cells[0, 1].ColumnSpan = 2;
      this.spread_Sheet.ColumnHeader.Columns.Get(3).Label = "会員番号";
      this.spread_Sheet.ColumnHeader.Columns.Get(4).Label = "販促郵便";
      this.spread_Sheet.ColumnHeader.Columns.Get(5).Label = "販促メール";
      this.spread_Sheet.ColumnHeader.Columns.Get(6).Label = "年齢";
      this.spread_Sheet.ColumnHeader.Columns.Get(7).Label = "性別";
      this.spread_Sheet.ColumnHeader.Columns.Get(8).Label = "最終来店日";
      this.spread_Sheet.ColumnHeader.Columns.Get(9).Label = "平均購入金額";
      this.spread_Sheet.ColumnHeader.Columns.Get(10).Label = "総来店回数";
      this.spread_Sheet.ColumnHeader.Columns.Get(11).Label = "電話番号";
      this.spread_Sheet.ColumnHeader.Columns.Get(12).Label = "顧客詳細";

      this.spread_Sheet.Columns.Get(0).CellType = SpreadCellTypeUtil.GetCheckBoxCellType();
      this.spread_Sheet.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.spread_Sheet.Columns.Get(0).Width = 40F;
      this.spread_Sheet.Columns.Get(0).Locked = false;

      this.spread_Sheet.Columns.Get(1).CellType = SpreadCellTypeUtil.GetTextCellType();
      this.spread_Sheet.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
      this.spread_Sheet.Columns.Get(1).Width = 80F;
      this.spread_Sheet.Columns.Get(1).Locked = true;

      this.spread_Sheet.Columns.Get(2).CellType = SpreadCellTypeUtil.GetImageCellType();
      this.spread_Sheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.spread_Sheet.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
      this.spread_Sheet.Columns.Get(2).Width = 30F;
      this.spread_Sheet.Columns.Get(2).Locked = true;

      this.spread_Sheet.Columns.Get(3).CellType = SpreadCellTypeUtil.GetTextCellType();
      this.spread_Sheet.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.spread_Sheet.Columns.Get(3).Width = 70F;
      this.spread_Sheet.Columns.Get(3).Locked = true;

      this.spread_Sheet.Columns.Get(4).CellType = SpreadCellTypeUtil.GetTextCellType();
      this.spread_Sheet.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.spread_Sheet.Columns.Get(4).Width = 70F;
      this.spread_Sheet.Columns.Get(4).Locked = true;

      this.spread_Sheet.Columns.Get(5).CellType = SpreadCellTypeUtil.GetTextCellType();
      this.spread_Sheet.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.spread_Sheet.Columns.Get(5).Width = 70F;
      this.spread_Sheet.Columns.Get(5).Locked = true;

      this.spread_Sheet.Columns.Get(6).CellType = SpreadCellTypeUtil.GetTextCellType();
      this.spread_Sheet.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
      this.spread_Sheet.Columns.Get(6).Width = 50F;
      this.spread_Sheet.Columns.Get(6).Locked = true;

      this.spread_Sheet.Columns.Get(7).CellType = SpreadCellTypeUtil.GetTextCellType();
      this.spread_Sheet.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.spread_Sheet.Columns.Get(7).Width = 50F;
      this.spread_Sheet.Columns.Get(7).Locked = true;

      this.spread_Sheet.Columns.Get(8).CellType = SpreadCellTypeUtil.GetDateTimeCellType();
      this.spread_Sheet.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.spread_Sheet.Columns.Get(8).Width = 80F;
      this.spread_Sheet.Columns.Get(8).Locked = true;

      this.spread_Sheet.Columns.Get(9).CellType = SpreadCellTypeUtil.GetCurrencyCellType();
      this.spread_Sheet.Columns.Get(9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
      this.spread_Sheet.Columns.Get(9).Width = 90F;
      this.spread_Sheet.Columns.Get(9).Locked = true;

      this.spread_Sheet.Columns.Get(10).CellType = SpreadCellTypeUtil.GetTextCellType();
      this.spread_Sheet.Columns.Get(10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
      this.spread_Sheet.Columns.Get(10).Width = 80F;
      this.spread_Sheet.Columns.Get(10).Locked = true;

      this.spread_Sheet.Columns.Get(11).CellType = SpreadCellTypeUtil.GetTextCellType();
      this.spread_Sheet.Columns.Get(11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.spread_Sheet.Columns.Get(11).Width = 70F;
      this.spread_Sheet.Columns.Get(11).Locked = true;

      FarPoint.Win.Spread.CellType.ImageCellType imageCellType = new FarPoint.Win.Spread.CellType.ImageCellType();
      imageCellType.Style = FarPoint.Win.RenderStyle.Normal;
      this.spread_Sheet.Columns.Get(12).CellType = imageCellType;
      this.spread_Sheet.Columns.Get(12).Width = 70F;
      this.spread_Sheet.Columns.Get(12).Locked = true;
      this.spread_Sheet.Columns.Get(12).Resizable = false;

      ((FarPoint.Win.Spread.Column)(this.spread_Sheet.RowHeader.Columns.Default)).Resizable = true;
      this.spread_Sheet.RowHeader.Visible = false;
      // Switched back to A1 here after R1C1 was set while the columns were being defined.
      this.spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
      this.spread.SetActiveViewport(0, 1, 0);
      this.spread_Sheet.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.None;
      this.spread_Sheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
      this.spread_Sheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);

      // Created last so that the layout it applies can rely on the column settings above.
      cellLayout = new SpreadCellLayout(this.spread, new CellLayout());
    }

    /// <summary>
    /// Rebuilds the whole sheet and returns false if the DAO reports an error. Example: with 3
    /// codes stored from before and an incoming list of 5 that shares 2 of them, 3 old rows and 3
    /// NEW rows are loaded, and the labels read 3件 added, 3件 previous and 6件 total.
    /// </summary>
    private bool SetList(IList<string> customerCodeList) {
      this.spread_Sheet.RowCount = 0;

      // Earlier codes are fetched from the DAO again on each opening, so their rows show current
      // data instead of data copied from a previous form.
      if (DMListForm.dmCustomerCodeList.Count > 0) {
        AddList(this.customerAnalyzeDao.GetDMCustomerList(DMListForm.dmCustomerCodeList), false);
      }

      var newCustomerCodeList = new List<String>();
      foreach (var c in customerCodeList) {
        // Only the stored list is checked, so a code repeated inside customerCodeList itself is
        // not removed here.
        if (!DMListForm.dmCustomerCodeList.Contains(c)) {
          newCustomerCodeList.Add(c);
        }
      }

      if (newCustomerCodeList.Count > 0) {
        AddList(this.customerAnalyzeDao.GetDMCustomerList(newCustomerCodeList), true);
      }

      // Checked after both fetches; it is placed before the static list is updated so that failed
      // codes are not remembered.
      if (CheckInitializeError(this.customerAnalyzeDao)) { return false; }

      this.addCountLabel.Text = newCustomerCodeList.Count.ToString() + "件";
      // Read before the new codes are appended, so it shows the count from earlier openings only.
      this.currentCountLabel.Text = DMListForm.dmCustomerCodeList.Count.ToString() + "件";

      foreach (var c in newCustomerCodeList) {
        DMListForm.dmCustomerCodeList.Add(c);
      }

      this.totalCountLabel.Text = DMListForm.dmCustomerCodeList.Count.ToString() + "件";

      // Sets the initial "0件選択中" text and disables the add button, because every checkbox starts
      // unchecked.
      this.checked_Changed(this, EventArgs.Empty);

      return true;
    }

    /// <summary>
    /// Appends one row per customer, with borders, values and cell types chosen by column index;
    /// isNew selects the NEW-icon layout. A null list adds nothing.
    /// </summary>
    private void AddList(IList<AnalyzeCustomer> list, bool isNew) {
      if (null == list) return;

      foreach (var a in list) {
        // The row is added first so that the new last index can be written to below.
        spread_Sheet.RowCount++;
        int row = spread_Sheet.RowCount - 1;

        for (int column = 0; column < spread_Sheet.ColumnCount; column++) {
          /* デフォルトライン */
          var inner = new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None);
          var grayLine = new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.LightGray);
          // The default border has only the fourth side gray; the switch below replaces it for
          // most columns.
          var defaultBorder = new FarPoint.Win.ComplexBorder(inner, inner, inner, grayLine);

          switch (column) {
            case 0:
              defaultBorder = new FarPoint.Win.ComplexBorder(inner, inner, grayLine, grayLine);
              break;
            case 1:
              // In new rows the name and the NEW icon sit in separate cells, so the name cell
              // leaves out the third-side line that would divide the two.
              if (isNew) {
                defaultBorder = new FarPoint.Win.ComplexBorder(inner, inner, inner, grayLine);
              } else {
                defaultBorder = new FarPoint.Win.ComplexBorder(inner, inner, grayLine, grayLine);
              }
              break;
            case 2:
              // For old rows column 2 keeps the default border because the name cell spans over
              // it.
              if (isNew) {
                defaultBorder = new FarPoint.Win.ComplexBorder(inner, inner, grayLine, grayLine);
              }
              break;
            case 12:
              // The last column has no fourth-side line, unlike all the other columns.
              defaultBorder = new FarPoint.Win.ComplexBorder(inner, inner, grayLine, inner);
              break;
            default :
              defaultBorder = new FarPoint.Win.ComplexBorder(inner, inner, grayLine, grayLine);
              break;
          }

          spread_Sheet.Cells[row, column].Border = defaultBorder;

          switch (column) {
            /* 選択 */
            case 0:
              // Every row starts unchecked with a real bool; the (bool) casts in the handlers
              // depend on column 0 always holding one.
              spread_Sheet.Cells[row, column].Value = false;
              spread_Sheet.Cells[row, column].Locked = false;
              break;
            /* 氏名 */
            case 1:
              spread_Sheet.Cells[row, column].Value = a.Name.ToString();
              if (!isNew) {
                // Without a NEW icon the name takes both columns 1 and 2, matching the header
                // span.
                spread_Sheet.Cells[row, column].ColumnSpan = 2;
              }
              break;
            /* NEW */
            case 2:
              if (isNew) {
                // A text cell type with a background image is used for the icon, in place of the
                // image cell type set for the column.
                FarPoint.Win.Spread.CellType.TextCellType newCellType = SpreadCellTypeUtil.GetTextCellType();
                newCellType.BackgroundImage = new FarPoint.Win.Picture(Cloud.SalonFactory.Main.Properties.Resources.NewIcon);
                newCellType.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Left;
                newCellType.BackgroundImage.AlignVert = FarPoint.Win.VerticalAlignment.Top;
                spread_Sheet.Cells[row, column].CellType = newCellType;
              }
              break;
            /* 会員番号 */
            case 3:
              spread_Sheet.Cells[row, column].Value = a.GetIdentifyCode();
              break;
            /* 販促郵便 */
            case 4:
              spread_Sheet.Cells[row, column].Value = (a.DMPostKind.IsAble() ? "可" : "不可");
              break;
            /* 販促メール*/
            case 5:
              spread_Sheet.Cells[row, column].Value = (a.DMMailKind.IsAble() ? "可" : "不可");
              break;
            /* 年齢 */
            case 6:
              int? age = DateUtil.GetAge(a.Birthday.ToDate());
              // A negative age leaves the cell empty.
              if (age < 0) { break; }
              spread_Sheet.Cells[row, column].Value = (int)age;
              break;
            /* 性別 */
            case 7:
              spread_Sheet.Cells[row, column].Value = a.SexKind.Name;
              break;
            /* 最終来店日 */
            case 8:
              spread_Sheet.Cells[row, column].Value = a.LastComingDate.ToString("yyyy/MM/dd");
              break;
            /* 平均購入金額 */
            case 9:
              spread_Sheet.Cells[row, column].Value = a.AveragePrice;
              break;
            /* 総来店回数 */
            case 10:
              spread_Sheet.Cells[row, column].Value = a.ComingCount;
              break;
            /* 電話番号 */
            case 11:
              spread_Sheet.Cells[row, column].Value = a.Tel.ToString();
              break;
            /* 顧客詳細 */
            case 12:
              // Only the last column gets the button; spread_CellClick treats clicks on
              // ColumnCount - 1 as a request for customer detail.
              cellButton.SetButton(row, column, "CD");
              break;
            default :
              break;
          }
        }

        // The Tag is the only link from a row back to its customer; the selection, detail and add
        // logic all read it back.
        spread_Sheet.Rows[row].Tag = a;
      }
    }

    /// <summary>
    /// With a null kind every row is set. With EMail, only rows whose mail is allowed are set; with
    /// any other kind, only rows whose post is allowed. Rows that are not eligible keep their
    /// current check.
    /// </summary>
    private void SetCheckBox(bool isCheck, DMKind kind) {
      for (int i = 0; i < this.spread_Sheet.RowCount; i++) {
        var AnalyzeCustomer = spread_Sheet.Rows[i].Tag as AnalyzeCustomer;

        if (null == kind) {
          this.spread_Sheet.Cells[i, 0].Value = isCheck;
          continue;
        }

        if (kind.IsEmail()) {
          if (AnalyzeCustomer.DMMailKind.IsAble()) {
            this.spread_Sheet.Cells[i, 0].Value = isCheck;
          }
          continue;
        }

        if (AnalyzeCustomer.DMPostKind.IsAble()) {
          this.spread_Sheet.Cells[i, 0].Value = isCheck;
        }
      }
    }

    /// <summary>
    /// True when every row that is eligible for the kind is checked, using the same eligibility
    /// rules as SetCheckBox; an empty sheet gives true.
    /// </summary>
    private bool GetIsAllChecked(DMKind kind) {
      for (int i = 0; i < this.spread_Sheet.RowCount; i++) {
        var AnalyzeCustomer = spread_Sheet.Rows[i].Tag as AnalyzeCustomer;
        var isCheck = (bool)this.spread_Sheet.Cells[i, 0].Value;

        if (null == kind) {
          if (!isCheck) {
            return false;
          }
          continue;
        }

        if (kind.IsEmail()) {
          if (AnalyzeCustomer.DMMailKind.IsAble() && !isCheck) {
            return false;
          }
          continue;
        }

        if (AnalyzeCustomer.DMPostKind.IsAble() && !isCheck) {
          return false;
        }
      }

      // Reached only when no eligible row is unchecked, so the toggle buttons below will uncheck.
      return true;
    }

    #endregion

    #region イベントハンドラ

    /// <summary>
    /// DMターゲットに追加ボタン.Clickイベントハンドラ
    /// </summary>
    private void addDMTargetButton_Click(object sender, EventArgs e) {
      // Copies only codes and cloned address, mail and name into new Customer objects, so the next
      // form gets separate copies of these parts rather than the analysis rows.
      var list = new List<Customer>();

      for (int i = 0; i < this.spread_Sheet.RowCount; i++) {
        if (!(bool)this.spread_Sheet.Cells[i, 0].Value) {
          continue;
        }

        var AnalyzeCustomer = spread_Sheet.Rows[i].Tag as AnalyzeCustomer;
        var customer = new Customer();
        customer.CustomerCode = AnalyzeCustomer.CustomerCode;
        customer.MemberCode = AnalyzeCustomer.MemberCode;
        customer.Address = AnalyzeCustomer.Address.Clone();
        customer.Mail = AnalyzeCustomer.Mail.Clone();
        customer.Name = AnalyzeCustomer.Name.Clone();

        list.Add(customer);
      }

      // BeginInitialize and EndInitialize bracket the modal form, and finally makes sure
      // EndInitialize runs even if the form throws.
      this.BeginInitialize();
      try {
        var form = new Cloud.SalonFactory.Main.DM.DMTargetSearchForm(list);
        form.ShowDialog();

        // Runs after the DM form closes, whatever its result, so the next opening starts with no
        // earlier candidates.
        dmCustomerCodeList.Clear();
        this.Close();
      } finally {
        this.EndInitialize();
      }
    }

    /// <summary>
    /// さらに候補を選択するボタン.Clickイベントハンドラ
    /// </summary>
    private void moreSelectedButton_Click(object sender, EventArgs e) {
      // Closes without clearing the static list, so these codes reappear as earlier rows the next
      // time the form opens.
      this.Close();
    }

    private void selectedDMEmailButton_Click(object sender, EventArgs e) {
      // Works as a toggle. Example: 3 mail-allowed rows with 2 checked gives "not all checked", so
      // all 3 become checked; clicking again finds them all checked and unchecks them.
      this.SetCheckBox(!GetIsAllChecked(DMKind.EMail), DMKind.EMail);
      this.checked_Changed(sender, EventArgs.Empty);
    }

    private void selectedDMPrintButton_Click(object sender, EventArgs e) {
      this.SetCheckBox(!GetIsAllChecked(DMKind.PostCard), DMKind.PostCard);
      this.checked_Changed(sender, EventArgs.Empty);
    }

    /// <summary>
    /// The same toggle applied to every row, with null meaning no DM kind filter.
    /// </summary>
    private void allSelectedButton_Click(object sender, EventArgs e) {
      this.SetCheckBox(!GetIsAllChecked(null), null);
      this.checked_Changed(sender, EventArgs.Empty);
    }

    /// <summary>
    /// Spread.CellClickイベントハンドラ
    /// </summary>
    private void spread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e) {
      if (e.ColumnHeader) {
        return;
      }

      // The checkbox value is flipped here on each click, and the count and button state are
      // refreshed right after.
      if (0 == e.Column) {
        this.spread_Sheet.Cells[e.Row, e.Column].Value = !((bool)this.spread_Sheet.Cells[e.Row, e.Column].Value);
        this.checked_Changed(sender, EventArgs.Empty);
        return;
      }

      // Clicks in columns 1 to 11 do nothing.
      if (e.Column != this.spread_Sheet.ColumnCount - 1) {
        return;
      }

      var AnalyzeCustomer = spread_Sheet.Rows[e.Row].Tag as AnalyzeCustomer;

      // The Tag is read back here; a row without an AnalyzeCustomer does nothing.
      if (null == AnalyzeCustomer) {
        return;
      }

      this.BeginCommunication();

      try {
        var customerDao = CustomerDao.Create();

        // The full customer record is fetched again by code, because the row holds only analysis
        // data; if it is not found, the return still runs EndCommunication.
        var customer = customerDao.GetCustomer(AnalyzeCustomer.CustomerCode);

        if (null == customer) {
          return;
        }

        // Opened in inspection mode as a modal dialog.
        var form = new Cloud.SalonFactory.Main.Customers.CustomerDetailForm(DetailMode.Inspection, customer, EntranceMode.OtherDetail);
        form.ShowDialog();

      } finally {
        this.EndCommunication();
      }
    }

    /// <summary>
    /// checkチェックボタンとLabel変更時
    /// </summary>
    private void checked_Changed(object sender,EventArgs e) {
      var count = 0;
      for (int i = 0; i < this.spread_Sheet.RowCount; i++) {
        if ((bool)this.spread_Sheet.Cells[i, 0].Value) {
          count++;
        }
      }

      this.addDMTargetButton.Enabled = count > 0;
      this.selectedCountLabel.Text = count.ToString() + "件選択中";
    }

    #endregion

    /// <summary>
    /// 使用されているリソースに後処理を実行します。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing) {
      // components holds designer-created components and is disposed only when disposing is true.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// このメソッドの内容をコード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DMListForm));
      this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
      this.selectedCountLabel = new System.Windows.Forms.Label();
      this.allSelectedButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
      this.selectedDMPrintButton = new Cloud.SalonFactory.Client.Controls.Button();
      this.selectedDMEmailButton = new Cloud.SalonFactory.Client.Controls.Button();
      this.totalCountLabel = new System.Windows.Forms.Label();
      this.currentCountLabel = new System.Windows.Forms.Label();
      this.addCountLabel = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
      this.label1 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.line6 = new Cloud.SalonFactory.Client.Controls.Line();
      this.moreSelectedButton = new Cloud.SalonFactory.Client.Controls.ButtonB();
      this.addDMTargetButton = new Cloud.SalonFactory.Client.Controls.ButtonB();
      this.spread = new FarPoint.Win.Spread.FpSpread();
      this.spread_Sheet = new FarPoint.Win.Spread.SheetView();
      this.title = new Cloud.SalonFactory.Client.Controls.Title();
      ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
      this.frame1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.allSelectedButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.selectedDMPrintButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.selectedDMEmailButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.moreSelectedButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.addDMTargetButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spread)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.title)).BeginInit();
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
      this.frame1.Controls.Add(this.selectedCountLabel);
      this.frame1.Controls.Add(this.allSelectedButton);
      this.frame1.Controls.Add(this.selectedDMPrintButton);
      this.frame1.Controls.Add(this.selectedDMEmailButton);
      this.frame1.Controls.Add(this.totalCountLabel);
      this.frame1.Controls.Add(this.currentCountLabel);
      this.frame1.Controls.Add(this.addCountLabel);
      this.frame1.Controls.Add(this.label2);
      this.frame1.Controls.Add(this.line1);
      this.frame1.Controls.Add(this.label1);
      this.frame1.Controls.Add(this.label9);
      this.frame1.Controls.Add(this.line6);
      this.frame1.Controls.Add(this.moreSelectedButton);
      this.frame1.Controls.Add(this.addDMTargetButton);
      this.frame1.Controls.Add(this.spread);
      this.frame1.Controls.Add(this.title);
      this.frame1.Location = new System.Drawing.Point(12, 12);
      this.frame1.Name = "frame1";
      this.frame1.Size = new System.Drawing.Size(958, 622);
      this.frame1.TabIndex = 0;
      // 
      // selectedCountLabel
      // 
      this.selectedCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.selectedCountLabel.AutoSize = true;
      this.selectedCountLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.selectedCountLabel.Location = new System.Drawing.Point(110, 92);
      this.selectedCountLabel.Name = "selectedCountLabel";
      this.selectedCountLabel.Size = new System.Drawing.Size(105, 12);
      this.selectedCountLabel.TabIndex = 194;
      this.selectedCountLabel.Text = "今回追加された顧客";
      // 
      // allSelectedButton
      // 
      this.allSelectedButton.Location = new System.Drawing.Point(32, 88);
      this.allSelectedButton.Name = "allSelectedButton";
      this.allSelectedButton.Size = new System.Drawing.Size(72, 20);
      this.allSelectedButton.TabIndex = 193;
      this.allSelectedButton.Text = "すべて選択";
      this.allSelectedButton.Click += new System.EventHandler(this.allSelectedButton_Click);
      // 
      // selectedDMPrintButton
      // 
      this.selectedDMPrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.selectedDMPrintButton.ForeImage = null;
      this.selectedDMPrintButton.Location = new System.Drawing.Point(487, 76);
      this.selectedDMPrintButton.Name = "selectedDMPrintButton";
      this.selectedDMPrintButton.Size = new System.Drawing.Size(217, 32);
      this.selectedDMPrintButton.TabIndex = 192;
      this.selectedDMPrintButton.Text = "販促郵便が可能な顧客のみ選択";
      this.selectedDMPrintButton.Click += new System.EventHandler(this.selectedDMPrintButton_Click);
      // 
      // selectedDMEmailButton
      // 
      this.selectedDMEmailButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.selectedDMEmailButton.ForeImage = null;
      this.selectedDMEmailButton.Location = new System.Drawing.Point(710, 76);
      this.selectedDMEmailButton.Name = "selectedDMEmailButton";
      this.selectedDMEmailButton.Size = new System.Drawing.Size(217, 32);
      this.selectedDMEmailButton.TabIndex = 191;
      this.selectedDMEmailButton.Text = "販促Eメールが可能な顧客のみ選択";
      this.selectedDMEmailButton.Click += new System.EventHandler(this.selectedDMEmailButton_Click);
      // 
      // totalCountLabel
      // 
      this.totalCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.totalCountLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.totalCountLabel.Location = new System.Drawing.Point(184, 574);
      this.totalCountLabel.Name = "totalCountLabel";
      this.totalCountLabel.Size = new System.Drawing.Size(141, 12);
      this.totalCountLabel.TabIndex = 190;
      this.totalCountLabel.Text = "今回追加された顧客";
      this.totalCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // currentCountLabel
      // 
      this.currentCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.currentCountLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.currentCountLabel.Location = new System.Drawing.Point(186, 547);
      this.currentCountLabel.Name = "currentCountLabel";
      this.currentCountLabel.Size = new System.Drawing.Size(139, 12);
      this.currentCountLabel.TabIndex = 189;
      this.currentCountLabel.Text = "今回追加された顧客";
      this.currentCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // addCountLabel
      // 
      this.addCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.addCountLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.addCountLabel.Location = new System.Drawing.Point(188, 519);
      this.addCountLabel.Name = "addCountLabel";
      this.addCountLabel.Size = new System.Drawing.Size(137, 12);
      this.addCountLabel.TabIndex = 188;
      this.addCountLabel.Text = "今回追加された顧客";
      this.addCountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // label2
      // 
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label2.Location = new System.Drawing.Point(30, 519);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(114, 12);
      this.label2.TabIndex = 187;
      this.label2.Text = "今回追加された顧客";
      // 
      // line1
      // 
      this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.line1.Location = new System.Drawing.Point(32, 537);
      this.line1.Name = "line1";
      this.line1.Size = new System.Drawing.Size(293, 1);
      this.line1.TabIndex = 186;
      this.line1.Text = "line1";
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label1.Location = new System.Drawing.Point(30, 547);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(89, 12);
      this.label1.TabIndex = 185;
      this.label1.Text = "前回までの顧客";
      // 
      // label9
      // 
      this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label9.AutoSize = true;
      this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label9.Location = new System.Drawing.Point(30, 574);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(31, 12);
      this.label9.TabIndex = 184;
      this.label9.Text = "合計";
      // 
      // line6
      // 
      this.line6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.line6.Location = new System.Drawing.Point(32, 566);
      this.line6.Name = "line6";
      this.line6.Size = new System.Drawing.Size(293, 1);
      this.line6.TabIndex = 183;
      this.line6.Text = "line6";
      // 
      // moreSelectedButton
      // 
      this.moreSelectedButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.moreSelectedButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.moreSelectedButton.Location = new System.Drawing.Point(395, 519);
      this.moreSelectedButton.Name = "moreSelectedButton";
      this.moreSelectedButton.Size = new System.Drawing.Size(264, 67);
      this.moreSelectedButton.TabIndex = 166;
      this.moreSelectedButton.Text = "さらに候補を選択する";
      this.moreSelectedButton.Click += new System.EventHandler(this.moreSelectedButton_Click);
      // 
      // addDMTargetButton
      // 
      this.addDMTargetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.addDMTargetButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.addDMTargetButton.Location = new System.Drawing.Point(663, 519);
      this.addDMTargetButton.Name = "addDMTargetButton";
      this.addDMTargetButton.Size = new System.Drawing.Size(264, 67);
      this.addDMTargetButton.TabIndex = 165;
      this.addDMTargetButton.Text = "ＤＭ対象に追加";
      this.addDMTargetButton.Click += new System.EventHandler(this.addDMTargetButton_Click);
      // 
      // spread
      // 
      this.spread.AccessibleDescription = "conditionSpread, Sheet1, Row 0, Column 0, ";
      this.spread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.spread.BackColor = System.Drawing.Color.White;
      this.spread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.spread.Location = new System.Drawing.Point(32, 114);
      this.spread.Name = "spread";
      this.spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.spread_Sheet});
      this.spread.Size = new System.Drawing.Size(895, 384);
      this.spread.TabIndex = 164;
      this.spread_Sheet.Reset();
      this.spread_Sheet.SheetName = "Sheet1";

      // 
      // title
      // 
      this.title.Location = new System.Drawing.Point(30, 22);
      this.title.Name = "title";
      this.title.Size = new System.Drawing.Size(180, 22);
      this.title.TabIndex = 163;
      this.title.TabStop = false;
      this.title.Text = "ＤＭ候補一覧";
      this.title.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.CustomerIcon;
      // 
      // DMListForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(982, 646);
      this.Controls.Add(this.frame1);
      this.MinimumSize = new System.Drawing.Size(300, 300);
      this.Name = "DMListForm";
      this.Text = "DMListForm";
      ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
      this.frame1.ResumeLayout(false);
      this.frame1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.allSelectedButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.selectedDMPrintButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.selectedDMEmailButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.moreSelectedButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.addDMTargetButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spread)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.title)).EndInit();
      this.ResumeLayout(false);

    }

    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Designer controls; the code refers to spread, spread_Sheet, the count labels and the
    /// buttons, while the frame, title, lines and fixed labels are used only for layout.
    /// </summary>
    private Cloud.SalonFactory.Client.Controls.Frame frame1;
    private Cloud.SalonFactory.Client.Controls.Title title;
    private Cloud.SalonFactory.Client.Controls.ButtonB moreSelectedButton;
    private Cloud.SalonFactory.Client.Controls.ButtonB addDMTargetButton;
    private FarPoint.Win.Spread.FpSpread spread;
    private FarPoint.Win.Spread.SheetView spread_Sheet;
    private Cloud.SalonFactory.Client.Controls.Line line6;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label totalCountLabel;
    private System.Windows.Forms.Label currentCountLabel;
    private System.Windows.Forms.Label addCountLabel;
    private System.Windows.Forms.Label label2;
    private Cloud.SalonFactory.Client.Controls.Line line1;
    private System.Windows.Forms.Label label1;
    private Cloud.SalonFactory.Client.Controls.Button selectedDMEmailButton;
    private Cloud.SalonFactory.Client.Controls.Button selectedDMPrintButton;
    private System.Windows.Forms.Label selectedCountLabel;
    private Cloud.SalonFactory.Client.Controls.ButtonSS allSelectedButton;

    #endregion

  }

}
