/*
 * Builds the two FarPoint Spread grids of the customer information form: a condition grid that
 * shows search conditions three to a row, and a customer list grid whose columns follow the
 * configured field list. DesignConditionArrangeSpread and DesignCustomerSpread set each grid's
 * look and events. CopyConditions then refills the condition grid from the rows of
 * conditionSpread_Sheet, and NewCustomerSpread rebuilds the customer columns. While adding
 * columns, NewCustomerSpread and AddField fill sqlFieldList with select-list fragments and
 * receiveFieldList with the result column names to read back, so the header tags and both lists
 * are rebuilt together in one pass. Every customer column is finally set up through the widest
 * SetColumn overload.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Cloud.SalonFactory.Main.Common;
using static Cloud.SalonFactory.Client.Sys.ResourceManager;
using Cloud.SalonFactory.Main.Customers.Controls;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;
using FarPoint.Win;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Customers
{
    /// <summary>
    /// 顧客情報Form
    /// </summary>
    public partial class CustomerInfoForm : SalonFactoryFormBase
    {
        #region Methods

        #region 条件並べ替えスプレッド

        /// <summary>
        /// 条件並べ替えスプレッドの設計を行います。
        /// </summary>
        private void DesignConditionArrangeSpread()
        {
            //
            // conditionArrangeSpread
            //
            this.conditionArrangeSpread.About = "2.5.2012.2005";
            // Control-level settings for the condition grid; the sheet itself is configured
            // further down, after it has been added to the control.
            this.conditionArrangeSpread.AccessibleDescription = "conditionArrangeSpread, Sheet1";
            this.conditionArrangeSpread.BackColor = Color.White;
            this.conditionArrangeSpread.Name = "conditionArrangeSpread";
            this.conditionArrangeSpread.RightToLeft = RightToLeft.No;
            // The sheet view is attached to the control here, before any of its columns are
            // configured below.
            this.conditionArrangeSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.conditionArrangeSpread_Sheet });
            this.conditionArrangeSpread.TabIndex = 20;
            // Tooltip appearance uses the system info colors and a 9 point MS UI Gothic font;
            // DesignCustomerSpread builds an identical one for the customer grid.
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            tipAppearance1.BackColor = SystemColors.Info;
            tipAppearance1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            tipAppearance1.ForeColor = SystemColors.InfoText;
            this.conditionArrangeSpread.TextTipAppearance = tipAppearance1;
            // Single and double clicks on this grid go to the conditionSpread_ handlers;
            // CopyConditions later compares clickSpread with this control to decide whether a
            // delete button is drawn as pushed.
            this.conditionArrangeSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.conditionSpread_CellClick);
            this.conditionArrangeSpread.CellDoubleClick += new CellClickEventHandler(conditionSpread_CellDoubleClick);
            //
            // conditionArrangeSpread_Sheet
            //
            this.conditionArrangeSpread_Sheet.SheetName = "Sheet1";

            //スプレッドの基本設計
            this.conditionArrangeSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Twenty columns are three groups of seven with no spacer after the last group: groups
            // start at 0, 7 and 14, and the last used index is 14 + 5 = 19.
            this.conditionArrangeSpread_Sheet.ColumnCount = 20;
            // The grid starts with no rows; CopyConditions sets the row count each time it refills
            // the grid.
            this.conditionArrangeSpread_Sheet.RowCount = 0;
            //非表示列
            for (int i = 0; i < 3; i++)
            {
                // Group starts are i = 0 → 0, 1 → 7, 2 → 14. Offsets inside a group are 0 control
                // name, 1 condition type, 2 condition, 3 condition item, 4 condition content, 5
                // delete button and 6 spacer; CopyConditions writes to the same offsets.
                int index = i * 7;
                // Header row 0 gets captions for offsets 0 to 3 here; offsets 4 and 5 get their
                // text only from the Label assignments below.
                this.conditionArrangeSpread_Sheet.ColumnHeader.Cells.Get(0, index).Value = "コントロール名";
                this.conditionArrangeSpread_Sheet.ColumnHeader.Cells.Get(0, index + 1).Value = "条件";
                this.conditionArrangeSpread_Sheet.ColumnHeader.Cells.Get(0, index + 2).Value = "条件項目";
                this.conditionArrangeSpread_Sheet.ColumnHeader.Cells.Get(0, index + 3).Value = "条件内容";

                this.conditionArrangeSpread_Sheet.Columns.Get(index).Label = "コントロール名";
                // Offsets 0 to 2 are hidden; they carry the control name, condition type and raw
                // condition, and offsets 1 and 2 also receive the Tags that CopyConditions copies
                // from the source grid.
                this.conditionArrangeSpread_Sheet.Columns.Get(index).Visible = false;
                this.conditionArrangeSpread_Sheet.Columns.Get(index).CellType = SpreadCellTypeUtil.GetTextCellType();

                this.conditionArrangeSpread_Sheet.Columns.Get(index + 1).Label = "条件タイプ";
                this.conditionArrangeSpread_Sheet.Columns.Get(index + 1).Visible = false;
                this.conditionArrangeSpread_Sheet.Columns.Get(index + 1).CellType = SpreadCellTypeUtil.GetTextCellType();

                this.conditionArrangeSpread_Sheet.Columns.Get(index + 2).Label = "条件";
                this.conditionArrangeSpread_Sheet.Columns.Get(index + 2).Visible = false;
                // The hidden raw condition column uses the 5000 overload of GetTextCellType, the
                // same first argument as the visible content column at offset 4.
                this.conditionArrangeSpread_Sheet.Columns.Get(index + 2).CellType = SpreadCellTypeUtil.GetTextCellType(5000);

                this.conditionArrangeSpread_Sheet.Columns.Get(index + 3).Label = "条件項目";
                // Offsets 3 and 4 are the only visible text columns in each group, 90 and 170 wide
                // and locked so the user cannot type into them; with the 30-wide button a group
                // shows 290 wide.
                this.conditionArrangeSpread_Sheet.Columns.Get(index + 3).Width = 90;
                this.conditionArrangeSpread_Sheet.Columns.Get(index + 3).CellType = SpreadCellTypeUtil.GetTextCellType();
                this.conditionArrangeSpread_Sheet.Columns.Get(index + 3).Locked = true;

                this.conditionArrangeSpread_Sheet.Columns.Get(index + 4).HorizontalAlignment = CellHorizontalAlignment.Left;
                this.conditionArrangeSpread_Sheet.Columns.Get(index + 4).Label = "条件内容";
                // The content column differs from the hidden condition column only by the second
                // argument, true, passed to GetTextCellType.
                this.conditionArrangeSpread_Sheet.Columns.Get(index + 4).CellType = SpreadCellTypeUtil.GetTextCellType(5000, true);
                this.conditionArrangeSpread_Sheet.Columns.Get(index + 4).Width = 170;
                this.conditionArrangeSpread_Sheet.Columns.Get(index + 4).Locked = true;

                // Offset 5 holds the delete button; it is fixed at width 30, locked, and cannot be
                // resized by the user.
                this.conditionArrangeSpread_Sheet.Columns.Get(index + 5).Label = "削";
                this.conditionArrangeSpread_Sheet.Columns.Get(index + 5).Width = 30;
                this.conditionArrangeSpread_Sheet.Columns.Get(index + 5).Locked = true;
                this.conditionArrangeSpread_Sheet.Columns.Get(index + 5).Resizable = false;

                // 横寄せのための列
                if (i < 2)
                {
                    // Only groups 0 and 1 get a 10-wide blank spacer at offset 6, i.e. columns 6
                    // and 13; group 2 ends at column 19, which is why ColumnCount is 20 and not
                    // 21.
                    this.conditionArrangeSpread_Sheet.Columns.Get(index + 6).Label = " ";
                    this.conditionArrangeSpread_Sheet.Columns.Get(index + 6).Width = 10;
                    // The spacer's header cell uses EmptyCellType so it draws no header content
                    // beside its single-space label.
                    this.conditionArrangeSpread_Sheet.ColumnHeader.Cells.Get(0, index + 6).CellType = new EmptyCellType();
                }

                // The delete column's cell type is set last in each pass to a stretched
                // ImageCellType, a new instance per group; no text cell type is assigned to this
                // column first.
                FarPoint.Win.Spread.CellType.ImageCellType type = new FarPoint.Win.Spread.CellType.ImageCellType();
                type.Style = FarPoint.Win.RenderStyle.Stretch;
                this.conditionArrangeSpread_Sheet.Columns.Get(index + 5).CellType = type;
            }
            // The row header is hidden, so rows are identified only by their cells.
            this.conditionArrangeSpread_Sheet.RowHeader.Columns.Default.Resizable = true;
            this.conditionArrangeSpread_Sheet.RowHeader.Visible = false;
            // Rows default to 30 high; rows that CopyConditions creates later take this height.
            this.conditionArrangeSpread_Sheet.Rows.Default.Height = 30;
            // R1C1 reference style was set only while the columns were built; the sheet is
            // returned to A1 style here.
            this.conditionArrangeSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            // The same SetActiveViewport(0, 1, 0) call is made for customerSpread in
            // DesignCustomerSpread.
            this.conditionArrangeSpread.SetActiveViewport(0, 1, 0);

            //スプレッドの固定レイアウトの設定
            this.conditionArrangeCellLayout = new SpreadCellLayout(this.conditionArrangeSpread, new ConditionArrangeCellLayout());
        }

        /// <summary>
        /// 条件をコピーします。
        /// </summary>
        private void CopyConditions()
        {
            // 表示列数
            int colCount = 3;

            //行の初期化
            int rowCount = this.conditionSpread_Sheet.RowCount;
            // Setting RowCount to 0 first drops every existing row with its cells, so multiline
            // cell types, tags and buttons from the previous layout do not survive into the new
            // one.
            this.conditionArrangeSpread_Sheet.RowCount = 0;
            // Ceiling of rowCount / 3: 7 conditions give (7 + 2) / 3 = 3 rows, 6 give 8 / 3 = 2,
            // and 0 gives 0 rows, in which case the copy loop does not run.
            this.conditionArrangeSpread_Sheet.RowCount = (rowCount + (colCount - 1)) / colCount;
            for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
            {
                // Each source row supplies five values from columns 0 to 4, read as strings, plus
                // the Tags of its columns 1 and 2.
                object tag = this.conditionSpread_Sheet.Cells[rowIndex, 1].Tag;
                object subCtrlTag = this.conditionSpread_Sheet.Cells[rowIndex, 2].Tag;
                string value = this.conditionSpread_Sheet.Cells[rowIndex, 0].Value.ToString();
                string value1 = this.conditionSpread_Sheet.Cells[rowIndex, 1].Value.ToString();
                string value2 = this.conditionSpread_Sheet.Cells[rowIndex, 2].Value.ToString();
                string value3 = this.conditionSpread_Sheet.Cells[rowIndex, 3].Value.ToString();
                string value4 = this.conditionSpread_Sheet.Cells[rowIndex, 4].Value.ToString();

                // Source row k lands in row k / 3 and group k % 3: k = 5 goes to row 1 at columns
                // 14–19, and k = 3 starts row 1 at column 0.
                int newRowIndex = rowIndex / colCount;
                int newColIndex = (rowIndex % colCount) * 7;

                // 表示に合わせて改行
                if (tag != null)
                {
                    // A non-null Tag in source column 1 switches the item cell at offset 3 to a
                    // multiline TextCellType; rows without that Tag keep the column's default text
                    // type.
                    TextCellType cellType = new TextCellType();
                    cellType.Multiline = true;
                    this.conditionArrangeSpread_Sheet.Cells[newRowIndex, newColIndex + 3].CellType = cellType;
                }

                // Tags go to the hidden offsets 1 and 2, the same column numbers they had in the
                // source grid, so code reading them by offset finds them in either grid.
                this.conditionArrangeSpread_Sheet.Cells[newRowIndex, newColIndex + 1].Tag = tag;
                this.conditionArrangeSpread_Sheet.Cells[newRowIndex, newColIndex + 2].Tag = subCtrlTag;
                this.conditionArrangeSpread_Sheet.Cells[newRowIndex, newColIndex + 0].Value = value;
                this.conditionArrangeSpread_Sheet.Cells[newRowIndex, newColIndex + 1].Value = value1;
                this.conditionArrangeSpread_Sheet.Cells[newRowIndex, newColIndex + 2].Value = value2;
                this.conditionArrangeSpread_Sheet.Cells[newRowIndex, newColIndex + 3].Value = value3;
                this.conditionArrangeSpread_Sheet.Cells[newRowIndex, newColIndex + 4].Value = value4;
                // newColIndex + 5 == 5 only when newColIndex is 0, so with newRowIndex 0 this
                // matches source row 0 alone: the first condition's delete button is disabled and
                // no "DL" button is set for it.
                if (newRowIndex == 0 && newColIndex + 5 == 5)
                {
                    this.conditionArrangeSpread.CellButton.SetButtonEnabled(newRowIndex, newColIndex + 5, SpreadCellButton.ButtonType.Delete, false);
                }
                else
                {
                    // 押されたボタンなら点ける
                    if (this.clickSpread == this.conditionArrangeSpread && this.conditionArrangeSpread.CellButton.PushedRow == newRowIndex
                        && this.conditionArrangeSpread.CellButton.PushedColumn == newColIndex + 5)
                    {
                        // When the last pushed button of this grid is at this row and this group's
                        // button column, the "DL" button is drawn with its Click image; every
                        // other condition gets the plain "DL" button.
                        this.conditionArrangeSpread.CellButton.SetButton(newRowIndex, newColIndex + 5, "DL", CellButton.CellImage.ImageType.Click);
                    }
                    else
                    {
                        this.conditionArrangeSpread.CellButton.SetButton(newRowIndex, newColIndex + 5, "DL");
                    }
                }
            }

            // Borders go on the spacer columns 6 and 13, written as 1 * 7 - 1 and 2 * 7 - 1: light
            // gray at the left and right, white at top and bottom, on every row; group 2 has no
            // spacer and gets no border.
            ComplexBorderSide inner = new ComplexBorderSide(Color.LightGray, -1);
            ComplexBorderSide around = new ComplexBorderSide(Color.White, 1);
            ComplexBorder columnInner = new ComplexBorder(inner, around, inner, around);
            for (int newRowIndex = 0; newRowIndex < this.conditionArrangeSpread_Sheet.RowCount; newRowIndex++)
            {
                this.conditionArrangeSpread_Sheet.Cells[newRowIndex, (1 * 7 - 1)].Border = columnInner;
                this.conditionArrangeSpread_Sheet.Cells[newRowIndex, (2 * 7 - 1)].Border = columnInner;
            }
        }

        #endregion

        #region 顧客スプレッド

        /// <summary>
        /// 顧客スプレッドの設計を行います。
        /// </summary>
        private void DesignCustomerSpread()
        {
            // 
            // customerSpread
            // 
            this.customerSpread.About = "2.5.2012.2005";
            // Control-level settings for the customer grid, in the same order as for the condition
            // grid.
            this.customerSpread.AccessibleDescription = "customerSpread, Sheet1";
            this.customerSpread.BackColor = Color.White;
            this.customerSpread.Name = "customerSpread";
            this.customerSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.customerSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.customerSpread_Sheet });
            this.customerSpread.TabIndex = 0;
            // Same tooltip appearance as the condition grid.
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.customerSpread.TextTipAppearance = tipAppearance1;
            // Double clicks and single clicks on customer rows go to the customerSpread_ handlers.
            this.customerSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.customerSpread_CellDoubleClick);
            this.customerSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.customerSpread_CellClick);

            // 
            // customerSpread_Sheet
            // 
            this.customerSpread_Sheet.SheetName = "Sheet1";

            //スプレッドの基本設計
            this.customerSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // The grid starts with no columns and no rows; NewCustomerSpread adds the columns one
            // at a time.
            this.customerSpread_Sheet.ColumnCount = 0;
            this.customerSpread_Sheet.RowCount = 0;

            //ヘッダの設計
            this.customerSpread_Sheet.ColumnHeader.RowCount = 2;
            // Header cells default to EmptyCellType, so the header draws the captions SetColumn
            // writes without an editor.
            this.customerSpread_Sheet.ColumnHeader.DefaultStyle.CellType = new FarPoint.Win.Spread.CellType.EmptyCellType();
            this.customerSpread_Sheet.ColumnHeader.Rows.Get(1).Visible = false; // 下のヘッダは使わない

            // 行ヘッダー
            this.customerSpread_Sheet.RowHeader.Columns.Default.Resizable = true;
            this.customerSpread_Sheet.RowHeader.Visible = false;

            // R1C1 was active only while the basic layout was set; the sheet returns to A1 style.
            this.customerSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.customerSpread.SetViewportLeftColumn(0, 0, 14);
            this.customerSpread.SetActiveViewport(0, 1, 0);

            // The header gets a white background with light gray borders, width 1 on the left and
            // right and width 2 at top and bottom.
            ComplexBorderSide inner = new ComplexBorderSide(Color.LightGray, 1);
            ComplexBorderSide around = new ComplexBorderSide(Color.LightGray, 2);
            ComplexBorder columnInner = new ComplexBorder(inner, around, inner, around);
            this.customerSpread_Sheet.ColumnHeader.DefaultStyle.BackColor = Color.White;
            this.customerSpread_Sheet.ColumnHeader.DefaultStyle.Border = columnInner;
        }

        /// <summary>
        /// 新規顧客スプレッドを生成します。
        /// </summary>
        private void NewCustomerSpread()
        {
            // Columns and both field lists start empty, so every call rebuilds all three from the
            // current configuration and the form mode.
            this.customerSpread_Sheet.ColumnCount = 0;
            // sqlFieldList holds select-list fragments, some naming several columns in one string;
            // receiveFieldList holds one name per result column. The lists are not index-aligned:
            // "CST.NameS, CST.NameF" is one sql entry but two receive entries.
            this.sqlFieldList = new List<string>();
            this.receiveFieldList = new List<string>();

            // fieldTableList tells which field keys exist; GetConfigCols gives the configured
            // order of the columns to show.
            CustomerFieldList customerFieldList = new CustomerFieldList();
            customerFieldList.InitializeFieldTableList();
            HashtableList fieldTableList = customerFieldList.FieldTableList;
            IList<string> colList = customerFieldList.GetConfigCols();

            this.customerSpread_Sheet.ColumnCount = 0;
            // 固定で端に来る表示列
            if (fieldTableList.ContainsKey("CCode")) // システムコード
            {
                // When CCode exists, column 0 is the system code passed with width 0, which
                // SetColumn turns into a hidden column; CST.CustomerCode is still selected and
                // read back as CustomerCode.
                this.customerSpread_Sheet.ColumnCount += 1;
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("CCode", null);
                this.SetColumn(0, "CCode", "システムコード", sortKinds, 0, CellHorizontalAlignment.Center);
                this.sqlFieldList.Add("CST.CustomerCode");
                this.receiveFieldList.Add("CustomerCode");
            }

            // The selection modes request fields whether or not a visible column shows them:
            // MultiSelect and both DM modes add member code and name, the two DM modes add the
            // e-mail parts, and DMSelect also adds postal code and address.
            if (this.formMode.Equals(FormMode.MultiSelect)
                || this.formMode.Equals(FormMode.DMSelect)
                || this.formMode.Equals(FormMode.DMOnlyEMailSelect))
            {
                // These exact fragment strings are what AddField looks for before adding MCode,
                // Name, AddNo, Add or Email, so a change to one string has to be made in both
                // places or the field is selected twice.
                this.sqlFieldList.Add("CST.MemberCode");
                this.receiveFieldList.Add("MemberCode");
                this.sqlFieldList.Add("CST.NameS, CST.NameF");
                this.receiveFieldList.Add("NameS");
                this.receiveFieldList.Add("NameF");
                if (this.formMode.Equals(FormMode.DMSelect) || this.formMode.Equals(FormMode.DMOnlyEMailSelect))
                {
                    this.sqlFieldList.Add("CST.EmailUser, CST.EmailServer");
                    this.receiveFieldList.Add("EmailUser");
                    this.receiveFieldList.Add("EmailServer");
                    if (this.formMode.Equals(FormMode.DMSelect))
                    {
                        this.sqlFieldList.Add("CST.AddressNumberH, CST.AddressNumberL");
                        this.receiveFieldList.Add("AddressNumberH");
                        this.receiveFieldList.Add("AddressNumberL");
                        this.sqlFieldList.Add("CST.AddressKind, CST.AddressName1, CST.AddressName2, CST.AddressName3, CST.AddressName4");
                        this.receiveFieldList.Add("AddressKind");
                        this.receiveFieldList.Add("AddressName1");
                        this.receiveFieldList.Add("AddressName2");
                        this.receiveFieldList.Add("AddressName3");
                        this.receiveFieldList.Add("AddressName4");
                    }
                }
            }


            // Configured columns start at index 1, after the fixed CCode column; index advances
            // only for keys found in fieldTableList, so keys missing from it add no column and
            // leave no gap.
            int index = 1;
            foreach (string col in colList)
            {
                if (fieldTableList.ContainsKey(col))
                {
                    // ColumnCount grows before AddField runs, so the column at index exists when
                    // SetColumn writes its header and settings.
                    this.customerSpread_Sheet.ColumnCount += 1;
                    this.AddField(index, col);
                    index++;
                }
            }

            // 使用状況
            this.customerSpread_Sheet.ColumnCount += 1;
            {
                // Usage status is appended after all configured columns in every call, hidden
                // through width 0, with CST.ActiveKind selected; with three configured fields it
                // lands at index 4.
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Act", null);
                this.SetColumn(index, "Act", "使用状況", sortKinds, 0, CellHorizontalAlignment.Center);
                this.sqlFieldList.Add("CST.ActiveKind");
                this.receiveFieldList.Add("ActiveKind");
                index++;
            }
        }

        /// <summary>
        /// 標準フィールドを追加します。
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="col">列名</param>
        private void AddField(int index, string col)
        {
            // Each branch sets the caption, width and alignment for one configured key and appends
            // the select fragments and result names that column needs; a key that matches no
            // branch leaves the column at index without any settings.
            if (col == "MCode") // 会員コード
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("MCode", null);
                this.SetColumn(index, col, "会員コード", sortKinds);

                // Skipped when a selection mode has already added the member code in
                // NewCustomerSpread, so the field is selected once.
                if (!this.sqlFieldList.Contains("CST.MemberCode"))
                {
                    this.sqlFieldList.Add("CST.MemberCode");
                    this.receiveFieldList.Add("MemberCode");
                }
            }
            else if (col == "Name") // 顧客名
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Name", null);
                this.SetColumn(index, col, "顧客名", sortKinds, 80);

                // Skipped when a selection mode has already added the name fields, which all three
                // selection modes do.
                if (!this.sqlFieldList.Contains("CST.NameS, CST.NameF"))
                {
                    this.sqlFieldList.Add("CST.NameS, CST.NameF");
                    this.receiveFieldList.Add("NameS");
                    this.receiveFieldList.Add("NameF");
                }
            }
            else if (col == "CstReg") // 顧客登録区分
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("CstReg", null);
                // Width 90 becomes 130 in SetColumn, which adds 40 to every positive width.
                this.SetColumn(index, col, "顧客登録区分", sortKinds, 90, CellHorizontalAlignment.Center);
                this.sqlFieldList.Add("CST.CustomerRegKind");
                this.receiveFieldList.Add("CustomerRegKind");
            }
            else if (col == "CCode") // システムコード
            {
                // AddField is only called for keys present in fieldTableList, so NewCustomerSpread
                // has already selected CST.CustomerCode; this branch adds only a visible 100-wide
                // column, since this overload passes width -1.
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("CCode", null);
                this.SetColumn(index, col, "システムコード", sortKinds, CellHorizontalAlignment.Center);
            }
            else if (col == "Kana") // 顧客名カナ
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Kana", null);
                // Width 80 becomes 120 in SetColumn; the two kana name parts are read back as
                // KanaNameS and KanaNameF.
                this.SetColumn(index, col, "顧客名カナ", sortKinds, 80);
                this.sqlFieldList.Add("CST.KanaNameS, CST.KanaNameF");
                this.receiveFieldList.Add("KanaNameS");
                this.receiveFieldList.Add("KanaNameF");
            }
            else if (col == "Sex") // 性別
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Sex", null);
                this.SetColumn(index, col, "性別", sortKinds, 40, CellHorizontalAlignment.Center);
                this.sqlFieldList.Add("CST.SexKind");
                this.receiveFieldList.Add("SexKind");
            }
            else if (col == "Birth") // 生年月日
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Birth", null);
                this.SetColumn(index, col, "生年月日", sortKinds, 70, CellHorizontalAlignment.Center);
                // The birth date column needs four fields: year, month, day and BirthKind.
                this.sqlFieldList.Add("CST.BirthYear, CST.BirthMonth, CST.BirthDay, CST.BirthKind");
                this.receiveFieldList.Add("BirthYear");
                this.receiveFieldList.Add("BirthMonth");
                this.receiveFieldList.Add("BirthDay");
                this.receiveFieldList.Add("BirthKind");
            }
            else if (col == "AddNo") // 郵便番号
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("AddNo", null);
                this.SetColumn(index, col, "郵便番号", sortKinds, CellHorizontalAlignment.Center);
                // Skipped in DMSelect mode, which has already added the postal code pair with the
                // same fragment string.
                if (!this.sqlFieldList.Contains("CST.AddressNumberH, CST.AddressNumberL"))
                {
                    this.sqlFieldList.Add("CST.AddressNumberH, CST.AddressNumberL");
                    this.receiveFieldList.Add("AddressNumberH");
                    this.receiveFieldList.Add("AddressNumberL");
                }
            }
            else if (col == "Add") // 住所
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Add", null);
                this.SetColumn(index, col, "住所", sortKinds, 150);
                // Skipped in DMSelect mode; the check compares the whole fragment, so it matches
                // only when the string is identical to the one in NewCustomerSpread.
                if (!this.sqlFieldList.Contains("CST.AddressKind, CST.AddressName1, CST.AddressName2, CST.AddressName3, CST.AddressName4"))
                {
                    this.sqlFieldList.Add("CST.AddressKind, CST.AddressName1, CST.AddressName2, CST.AddressName3, CST.AddressName4");
                    this.receiveFieldList.Add("AddressKind");
                    this.receiveFieldList.Add("AddressName1");
                    this.receiveFieldList.Add("AddressName2");
                    this.receiveFieldList.Add("AddressName3");
                    this.receiveFieldList.Add("AddressName4");
                }
            }
            else if (col == "Tel") // 電話番号
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Tel", null);
                this.SetColumn(index, col, "電話番号", sortKinds, 80);
                this.sqlFieldList.Add("CST.Tel1, CST.Tel2, CST.Tel3");
                this.receiveFieldList.Add("Tel1");
                this.receiveFieldList.Add("Tel2");
                this.receiveFieldList.Add("Tel3");
            }
            else if (col == "Cel") // 携帯番号
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Cel", null);
                this.SetColumn(index, col, "携帯番号", sortKinds, 80);
                this.sqlFieldList.Add("CST.Cellular1, CST.Cellular2, CST.Cellular3");
                this.receiveFieldList.Add("Cellular1");
                this.receiveFieldList.Add("Cellular2");
                this.receiveFieldList.Add("Cellular3");
            }
            else if (col == "Email") // メールアドレス
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Email", null);
                this.SetColumn(index, col, "メールアドレス", sortKinds, 100);
                // Skipped in either DM mode, which has already added the e-mail parts.
                if (!this.sqlFieldList.Contains("CST.EmailUser, CST.EmailServer"))
                {
                    this.sqlFieldList.Add("CST.EmailUser, CST.EmailServer");
                    this.receiveFieldList.Add("EmailUser");
                    this.receiveFieldList.Add("EmailServer");
                }
            }
            else if (col == "IntroCode") // 紹介者コード
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("IntroCode", null);
                this.SetColumn(index, col, "紹介者コード", sortKinds, 80);
                // The introducer code comes from the ITD alias as its member code or its customer
                // code, depending on UserConfig.Customer.UseMemberCode, and the receive list gets
                // the matching alias name.
                if (UserConfig.Customer.UseMemberCode) // 会員コード利用時は戻り値に会員コードも返す
                {
                    sqlFieldList.Add("ITD.MemberCode AS IntroducerMemberCode");
                    receiveFieldList.Add("IntroducerMemberCode");
                }
                else
                {
                    sqlFieldList.Add("ITD.CustomerCode AS IntroducerCode");
                    receiveFieldList.Add("IntroducerCode");
                }
            }
            else if (col == "IntroName") // 紹介者名
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("IntroName", null);
                this.SetColumn(index, col, "紹介者名", sortKinds, 80);
                // Introducer name parts are aliased with an Introducer prefix, and the receive
                // list uses those alias names rather than NameS and NameF.
                this.sqlFieldList.Add("ITD.NameS AS IntroducerNameS, ITD.NameF AS IntroducerNameF");
                this.receiveFieldList.Add("IntroducerNameS");
                this.receiveFieldList.Add("IntroducerNameF");
            }
            else if (col == "IntroKana") // 紹介者名カナ
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("IntroKana", null);
                this.SetColumn(index, col, "紹介者名カナ", sortKinds, 80);
                this.sqlFieldList.Add("ITD.KanaNameS AS IntroducerKanaNameS, ITD.KanaNameF AS IntroducerKanaNameF");
                this.receiveFieldList.Add("IntroducerKanaNameS");
                this.receiveFieldList.Add("IntroducerKanaNameF");
            }
            else if (col == "DMEmail") // 販促メール
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("DMEmail", null);
                this.SetColumn(index, col, "販促メール", sortKinds, 60, CellHorizontalAlignment.Center);
                this.sqlFieldList.Add("CST.DMEmailKind");
                this.receiveFieldList.Add("DMEmailKind");
            }
            else if (col == "DMPost") // 販促郵便
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("DMPost", null);
                this.SetColumn(index, col, "販促郵便", sortKinds, 60, CellHorizontalAlignment.Center);
                this.sqlFieldList.Add("CST.DMPostKind");
                this.receiveFieldList.Add("DMPostKind");
            }
            else if (col == "Attention") // 注意
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Attention", null);
                this.SetColumn(index, col, "注意", sortKinds, 40, CellHorizontalAlignment.Center);
                this.sqlFieldList.Add("CST.AttentionKind");
                this.receiveFieldList.Add("AttentionKind");
            }
            else if (col == "Remark") // 注意事項
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Remark", null);
                this.SetColumn(index, col, "注意事項", sortKinds, 100);
                this.sqlFieldList.Add("CST.Remark");
                this.receiveFieldList.Add("Remark");
            }
            else if (col == "Charge") // 担当者
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Charge", null);
                this.SetColumn(index, col, "担当者", sortKinds);
                // The charge person's name comes from the EMP alias as ChargeNameS and
                // ChargeNameF.
                this.sqlFieldList.Add("EMP.NameS AS ChargeNameS, EMP.NameF AS ChargeNameF");
                this.receiveFieldList.Add("ChargeNameS");
                this.receiveFieldList.Add("ChargeNameF");
            }
            else if (col == "Age") // 年代
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Age", null);
                this.SetColumn(index, col, "年代", sortKinds);
                // Age, Work, Marriage, Hobby, Motive and Personality each select the short name
                // from an alias named after the key and read it back as the key followed by Name.
                this.sqlFieldList.Add("Age.AgeShortName AS AgeName");
                this.receiveFieldList.Add("AgeName");
            }
            else if (col == "Work") // 職業
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Work", null);
                this.SetColumn(index, col, "職業", sortKinds);
                this.sqlFieldList.Add("Work.WorkShortName AS WorkName");
                this.receiveFieldList.Add("WorkName");
            }
            else if (col == "Marriage") // 未既婚
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Marriage", null);
                this.SetColumn(index, col, "未既婚", sortKinds);
                this.sqlFieldList.Add("Marriage.MarriageShortName AS MarriageName");
                this.receiveFieldList.Add("MarriageName");
            }
            else if (col == "Hobby") // 趣味
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Hobby", null);
                this.SetColumn(index, col, "趣味", sortKinds);
                this.sqlFieldList.Add("Hobby.HobbyShortName AS HobbyName");
                this.receiveFieldList.Add("HobbyName");
            }
            else if (col == "Motive") // 来店動機
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Motive", null);
                this.SetColumn(index, col, "来店動機", sortKinds);
                this.sqlFieldList.Add("Motive.MotiveShortName AS MotiveName");
                this.receiveFieldList.Add("MotiveName");
            }
            else if (col == "Personality") // 性格
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Personality", null);
                this.SetColumn(index, col, "性格", sortKinds);
                this.sqlFieldList.Add("Personality.PersonalityShortName AS PersonalityName");
                this.receiveFieldList.Add("PersonalityName");
            }
            else if (col == "Free1") // フリー項目1
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Free1", null);
                // Free item captions come from commonNameDao on each rebuild instead of fixed
                // text; the column is 70 + 40 = 110 wide.
                this.SetColumn(index, col, commonNameDao.GetFreeItem1Name(), sortKinds, 70);
                this.sqlFieldList.Add("Free1.Free1ShortName AS Free1Name");
                this.receiveFieldList.Add("Free1Name");
            }
            else if (col == "Free2") // フリー項目2
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Free2", null);
                this.SetColumn(index, col, commonNameDao.GetFreeItem2Name(), sortKinds, 70);
                this.sqlFieldList.Add("Free2.Free2ShortName AS Free2Name");
                this.receiveFieldList.Add("Free2Name");
            }
            else if (col == "Free3") // フリー項目3
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Free3", null);
                this.SetColumn(index, col, commonNameDao.GetFreeItem3Name(), sortKinds, 70);
                this.sqlFieldList.Add("Free3.Free3ShortName AS Free3Name");
                this.receiveFieldList.Add("Free3Name");
            }
            else if (col == "Free4") // フリー項目4
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Free4", null);
                this.SetColumn(index, col, commonNameDao.GetFreeItem4Name(), sortKinds, 70);
                this.sqlFieldList.Add("Free4.Free4ShortName AS Free4Name");
                this.receiveFieldList.Add("Free4Name");
            }
            else if (col == "Free5") // フリー項目5
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Free5", null);
                this.SetColumn(index, col, commonNameDao.GetFreeItem5Name(), sortKinds, 70);
                this.sqlFieldList.Add("Free5.Free5ShortName AS Free5Name");
                this.receiveFieldList.Add("Free5Name");
            }
            else if (col == "InCount") // 来店回数
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("InCount", null);
                this.SetColumn(index, col, "来店回数", sortKinds, CellHorizontalAlignment.Right);

                // IFNULL yields 0 visits when SLPS has no value for the customer; the result is
                // read back as INSTATE_COUNT, right-aligned in a 100-wide column.
                this.sqlFieldList.Add("IFNULL(SLPS.SLP_COUNT,0) AS INSTATE_COUNT");
                this.receiveFieldList.Add("INSTATE_COUNT");
            }
            else if (col == "Amount") // 売上金額
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("Amount", null);

                // Width 60 becomes 100, right-aligned, with the currency cell type in place of the
                // default TextCellType.
                this.SetColumn(index, col, "売上金額", sortKinds, 60, CellHorizontalAlignment.Right
                    , SpreadCellTypeUtil.GetCurrencyCellType());

                // IFNULL yields an amount of 0 when SLPS has no value, read back as AMOUNT.
                this.sqlFieldList.Add("IFNULL(SLPS.SLP_AMOUNT,0) AS AMOUNT");
                this.receiveFieldList.Add("AMOUNT");
            }
            else if (col == "FInBsDate") // 初来店日
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("FInBsDate", null);
                this.SetColumn(index, col, "初来店日", sortKinds, 70, CellHorizontalAlignment.Center);
                // First and last visit dates are the SLPS minimum and maximum dates, aliased
                // FIRST_INBSDATE and LAST_INBSDATE.
                this.sqlFieldList.Add("SLPS.SLP_MIN_INDATE AS FIRST_INBSDATE");
                this.receiveFieldList.Add("FIRST_INBSDATE");
            }
            else if (col == "LInBsDate") // 最終来店日
            {
                HashtableList sortKinds = new HashtableList();
                sortKinds.Add("LInBsDate", null);
                this.SetColumn(index, col, "最終来店日", sortKinds, 70, CellHorizontalAlignment.Center);
                this.sqlFieldList.Add("SLPS.SLP_MAX_INDATE AS LAST_INBSDATE");
                this.receiveFieldList.Add("LAST_INBSDATE");
            }
        }

        /// <summary>
        /// 列情報を設定します。
        /// </summary>
        /// <param name="index">列インデックス</param>
        /// <param name="col">項目名</param>
        /// <param name="colName">項目名(表示)</param>
        private void SetColumn(int index, string col, string colName, HashtableList sortKinds)
        {
            // Width -1 asks the full overload for the default width of 100, with General alignment
            // and a new TextCellType.
            SetColumn(index, col, colName, sortKinds, -1f, CellHorizontalAlignment.General, new TextCellType());
        }

        /// <summary>
        /// 列情報を設定します。
        /// </summary>
        /// <param name="index">列インデックス</param>
        /// <param name="col">項目名</param>
        /// <param name="colName">項目名(表示)</param>
        /// <param name="width">幅</param>
        private void SetColumn(int index, string col, string colName, HashtableList sortKinds, float width)
        {
            // Explicit width with General alignment and a new TextCellType.
            SetColumn(index, col, colName, sortKinds, width, CellHorizontalAlignment.General, new TextCellType());
        }

        /// <summary>
        /// 列情報を設定します。
        /// </summary>
        /// <param name="index">列インデックス</param>
        /// <param name="col">項目名</param>
        /// <param name="colName">項目名(表示)</param>
        /// <param name="align">横位置</param>
        private void SetColumn(int index, string col, string colName, HashtableList sortKinds, CellHorizontalAlignment align)
        {
            // Default width of 100 with the given alignment and a new TextCellType.
            SetColumn(index, col, colName, sortKinds, -1f, align, new TextCellType());
        }

        /// <summary>
        /// 列情報を設定します。
        /// </summary>
        /// <param name="index">列インデックス</param>
        /// <param name="col">項目名</param>
        /// <param name="colName">項目名(表示)</param>
        /// <param name="width">幅</param>
        /// <param name="align">横位置</param>
        private void SetColumn(int index, string col, string colName, HashtableList sortKinds, float width, CellHorizontalAlignment align)
        {
            // Explicit width and alignment with a new TextCellType.
            SetColumn(index, col, colName, sortKinds, width, align, new TextCellType());
        }

        /// <summary>
        /// 列情報を設定します。
        /// </summary>
        /// <param name="index">列インデックス</param>
        /// <param name="col">項目名</param>
        /// <param name="colName">項目名(表示)</param>
        /// <param name="width">幅</param>
        /// <param name="align">横位置</param>
        /// <param name="cellType">セルタイプ</param>
        private void SetColumn(int index, string col, string colName, HashtableList sortKinds, float width, CellHorizontalAlignment align, FarPoint.Win.Spread.CellType.ICellType cellType)
        {
            // The header tag is an object[] of display name, key and sort kinds, in that order;
            // sortKinds maps the column key to null in every call shown, and code that reads the
            // header has to unpack the array in this order.
            this.customerSpread_Sheet.ColumnHeader.Cells.Get(0, index).Tag = new object[] { colName, col, sortKinds };
            this.customerSpread_Sheet.ColumnHeader.Cells.Get(0, index).Value = colName;
            this.customerSpread_Sheet.Columns.Get(index).Label = colName;
            this.customerSpread_Sheet.Columns.Get(index).CellType = cellType;
            // Width rules: -1 gives 100; a positive width gets 40 added, so 70 becomes 110; 0
            // hides the column without changing its width; any other negative value leaves width
            // and visibility unchanged.
            if (width == -1f)
            {
                this.customerSpread_Sheet.Columns.Get(index).Width = 100;
            }
            else if (width > 0f)
            {
                this.customerSpread_Sheet.Columns.Get(index).Width = width + 40;
            }
            else if (width == 0f)
            {
                this.customerSpread_Sheet.Columns.Get(index).Visible = false;
            }
            this.customerSpread_Sheet.Columns.Get(index).HorizontalAlignment = align;
            // Every customer column is locked regardless of its cell type.
            this.customerSpread_Sheet.Columns.Get(index).Locked = true;
        }

        #endregion

        #endregion
    }

}
