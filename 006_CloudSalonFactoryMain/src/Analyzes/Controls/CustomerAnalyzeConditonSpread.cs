/*
 * Shows the chosen analysis conditions as rows of a spread sheet, one row per control name, and
 * lets the user delete them. Designate must run once after construction and before Add, because it
 * builds the columns, creates the delete button helper that SetCondition uses and hooks the click
 * and mouse handlers. Add and Remove find rows by the hidden control name in column 0. Each row's
 * Tag keeps its ConditionValue, which GetConditionList reads back in row order. A delete click
 * removes the row and raises Deleted, and hovering a visible text cell shows a tool tip of that
 * row's item and content.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Customers.Controls;

namespace Cloud.SalonFactory.Main.Analyzes.Controls {
    public partial class CustomerAnalyzeConditonSpread : UserControl {
        /// <summary>
        /// 初期化
        /// </summary>
        public CustomerAnalyzeConditonSpread() {
            // Only the designer controls are built here; the sheet has no columns and no delete
            // button helper until Designate runs.
            this.InitializeComponent();
        }

        /// <summary>
        /// スプレッド
        /// </summary>
        public FarPoint.Win.Spread.FpSpread Spread {
            get {
                // Returns the inner FpSpread itself, so changes made through it act on the same
                // sheet this control reads and writes.
                return this.spread;
            }
        }

        /// <summary>
        /// コントロールの設定を行う
        /// </summary>
        public void Designate() {
            
            // スプレッド
            FarPoint.Win.Spread.TipAppearance tipApperance = new FarPoint.Win.Spread.TipAppearance();
            this.spread.About = "2.5.2012.2005";
            this.spread.AccessibleDescription = "conditionSpread, Sheet1";
            this.spread.BackColor = System.Drawing.Color.White;
            this.spread.Name = "conditionSpread";
            this.spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.spread_Sheet});
            this.spread.TabIndex = 20;
            tipApperance.BackColor = System.Drawing.SystemColors.Info;
            tipApperance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            tipApperance.ForeColor = System.Drawing.SystemColors.InfoText;
            this.spread.TextTipAppearance = tipApperance;
            // The delete button helper must exist before any Add, because SetCondition calls
            // SetButton and SetButtonEnabled on it.
            this.deleteButton = new SpreadCellButton(this.spread);
            this.deleteButton.AddItem(SpreadCellButton.ButtonType.Delete);
            // Handlers are attached here rather than in the constructor, so a control that never
            // runs Designate gets no tool tips and no delete clicks.
            this.spread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.spread_CellClick);
            this.spread.MouseMove += new MouseEventHandler(spread_MouseMove);
            this.spread.MouseLeave += new EventHandler(spread_MouseLeave);

            FarPoint.Win.Spread.CellType.ImageCellType c;

            int column;

            this.spread_Sheet.SheetName = "Sheet1";
            this.spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // There are six columns: 0 to 2 are hidden data columns, 3 and 4 show the item and
            // content, and 5 holds the delete button; RowCount 0 starts with an empty list.
            this.spread_Sheet.ColumnCount = 6;
            this.spread_Sheet.RowCount = 0;
            this.spread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "コントロール名";
            this.spread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "条件";
            this.spread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "条件項目";
            this.spread_Sheet.ColumnHeader.Cells.Get(0, 3).Value = "条件内容";

            // 0列目「コントロール名」設定            
            column = 0;
            this.spread_Sheet.Columns.Get(column).Label = "コントロール名";
            this.spread_Sheet.Columns.Get(column).Visible = false;
            this.spread_Sheet.Columns.Get(column).CellType = SpreadCellTypeUtil.GetTextCellType();

            // 1列目「条件タイプ」設定
            column++;
            this.spread_Sheet.Columns.Get(column).Label = "条件タイプ";
            this.spread_Sheet.Columns.Get(column).Visible = false;
            // Columns 1 and 2 are set up, but SetCondition writes neither, so in this code they
            // stay empty.
            this.spread_Sheet.Columns.Get(column).CellType = SpreadCellTypeUtil.GetTextCellType();

            // 2列目「条件」設定
            column++;
            this.spread_Sheet.Columns.Get(column).Label = "条件";
            this.spread_Sheet.Columns.Get(column).Visible = false;
            this.spread_Sheet.Columns.Get(column).CellType = SpreadCellTypeUtil.GetTextCellType(5000);

            // 3列目「条件項目」設定
            column++;
            this.spread_Sheet.Columns.Get(column).Label = "条件項目";
            this.spread_Sheet.Columns.Get(column).Width = 90F;
            this.spread_Sheet.Columns.Get(column).CellType = SpreadCellTypeUtil.GetTextCellType();
            this.spread_Sheet.Columns.Get(column).Locked = true;

            // 4列目「条件内容」設定
            column++;
            this.spread_Sheet.Columns.Get(column).HorizontalAlignment    = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.spread_Sheet.Columns.Get(column).Label                  = "条件内容";
            // SetCondition fills this column from ValueText, and its text also becomes the body of
            // the hover tool tip.
            this.spread_Sheet.Columns.Get(column).CellType               = SpreadCellTypeUtil.GetTextCellType(5000, true);
            this.spread_Sheet.Columns.Get(column).Width                  = 170F;
            this.spread_Sheet.Columns.Get(column).Locked                 = true;

            // 5列目「削除ボタン」設定
            column++;
            this.spread_Sheet.Columns.Get(column).Label      = "削";
            this.spread_Sheet.Columns.Get(column).Width      = 30F;
            this.spread_Sheet.Columns.Get(column).Locked     = true;
            this.spread_Sheet.Columns.Get(column).Resizable  = false;
            // The delete column gets an image cell stretched to the cell; SetCondition then places
            // the button in it with deleteButton.SetButton.
            c = new FarPoint.Win.Spread.CellType.ImageCellType();
            c.Style                  = FarPoint.Win.RenderStyle.Stretch;

            this.spread_Sheet.Columns.Get(column).CellType = c;

            this.spread_Sheet.RowHeader.Columns.Default.Resizable = true;
            this.spread_Sheet.RowHeader.Visible = false;

            this.spread_Sheet.Rows.Default.Height = 30F;
            this.spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            // スプレッドに対して初期値を設定する
            this.spread.SetActiveViewport(0, 1, 0);

            // スプレッドのセル移動およびキー操作制御用クラスの初期化
            this.cellLayout = new SpreadCellLayout(this.spread, new ConditionCellLayout());

        }

        /// <summary>
        /// 条件を追加する
        /// </summary>
        /// <param name="value">条件</param>
        public void Add(CustomerAnalyzeForm.ConditionValue value) {

            // The old row count is both the loop bound and, when no row matches, the index of the
            // new row: with 2 rows, a new control goes to row 2 after RowCount becomes 3.
            int keepRow = this.spread_Sheet.RowCount;

            for (int row = 0; row < keepRow; row++) {
                // Because column 0 holds ControlName, one control has at most one row, and a match
                // is overwritten in place.
                if (this.spread_Sheet.Cells[row, 0].Text == value.ControlName) {
                    // 既存レコードの変更
                    this.SetCondition(row, value);
                    // Updating an existing row returns before ValueChanged, so only a newly added
                    // row raises the event.
                    return;
                }
            }
            // 初めて追加されたコントロール(1行追加)
            this.spread_Sheet.RowCount += 1;
            this.SetCondition(keepRow, value);

            if (this.ValueChanged != null) {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 条件を削除する
        /// </summary>
        /// <param name="controlName">削除対象のコントロール名</param>
        public void Remove(string controlName) {

            int keepRow = this.spread_Sheet.RowCount;

            for (int row = 0; row < keepRow; row++) {
                // Rows are matched by control name as in Add; a match is removed and the method
                // returns without raising ValueChanged.
                if (this.spread_Sheet.Cells[row, 0].Text == controlName) {

                    // 一致行を削除
                    this.spread_Sheet.RemoveRows(row, 1);
                    return;
                }
            }

            // ValueChanged is raised only when no row matched, which includes an empty sheet.
            if (this.ValueChanged != null) {
                // 一致行がない場合は、すべて再検索させる
                this.ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// SpreadrowのtagにConditionValueを設定する
        /// </summary>
        /// <param name="row">対象row</param>
        /// <param name="value">設定値</param>
        private void SetCondition(int row, CustomerAnalyzeForm.ConditionValue value) {
            // コントロール名
            this.spread_Sheet.Cells[row, 0].Value = value.ControlName;
            // 条件名
            this.spread_Sheet.Cells[row, 3].Value = value.Name;
            // 条件値
            this.spread_Sheet.Cells[row, 4].Value = value.ValueText;

            // 削除ボタン
            this.deleteButton.SetButton(row, 5, "DL");

            // ConditionValue
            this.spread_Sheet.Rows[row].Tag = value;

            // Row 0 keeps a disabled delete button, in line with spread_CellClick, which ignores
            // clicks on row 0, so the first condition cannot be deleted from the sheet.
            if (row == 0) {
                this.deleteButton.SetButtonEnabled(row, 5, SpreadCellButton.ButtonType.Delete, false);
            }
        }

        /// <summary>
        /// 条件コレクションを返す
        /// </summary>
        /// <returns></returns>
        public IList<CustomerAnalyzeForm.ConditionValue> GetConditionList() {

            IList<CustomerAnalyzeForm.ConditionValue> list = new List<CustomerAnalyzeForm.ConditionValue>();

            for (int rowIndex = 0; rowIndex < this.spread_Sheet.RowCount; rowIndex++) {
                // The as cast yields null for a row whose Tag is not a ConditionValue, and that
                // null is still added, so the list holds exactly one entry per row.
                CustomerAnalyzeForm.ConditionValue value = this.spread_Sheet.Rows[rowIndex].Tag as CustomerAnalyzeForm.ConditionValue;
                list.Add(value);
            }

            return list;
        }

        /// <summary>
        /// MouseMoveイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_MouseMove(object sender, MouseEventArgs e) {
            // The handler is attached only to this.spread, so sender is that control.
            FarPoint.Win.Spread.FpSpread spread = (FarPoint.Win.Spread.FpSpread)sender;
            FarPoint.Win.Spread.SheetView sheetView = spread.ActiveSheet;
            // セル特定
            FarPoint.Win.Spread.Model.CellRange range = spread.GetCellFromPixel(spread.GetColumnViewportIndexFromX(e.X), spread.GetRowViewportIndexFromY(e.Y), e.X, e.Y);
            // The range test below rejects negative indexes and column 5, the delete column, so
            // the pointer over those positions hides the tip instead.
            int row = range.Row;
            int column = range.Column;

            // 範囲指定
            if (row >= 0 && column >= 0 && row < sheetView.RowCount && column < sheetView.ColumnCount && column < 5) {

                // The tool tip is created lazily on the first hover over a cell, with zero delays
                // so it appears at once, and it stays up for at most 30 seconds.
                if (this.conditionToolTip == null) {
                    // ツールチップ
                    this.conditionToolTip = new System.Windows.Forms.ToolTip();
                    this.conditionToolTip.AutomaticDelay = 0;
                    this.conditionToolTip.AutoPopDelay = 30000;
                    this.conditionToolTip.InitialDelay = 0;
                    this.conditionToolTip.ReshowDelay = 0;
                    this.conditionToolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip_Popup);
                }

                // 表示項目
                object firstColumn = sheetView.Cells[row, (column / 7) * 7 + 3].Value;
                // For columns 0 to 4, column / 7 is 0, so both reads hit columns 3 and 4 of the
                // hovered row; for column 4, 4 / 7 * 7 + 3 = 3 and + 4 = 4.
                object secondColumn = sheetView.Cells[row, (column / 7) * 7 + 4].Value;
                // When both cells have values, the title is the item with CRLF removed and the
                // text is the content after a leading CRLF; otherwise each cell value is cast to
                // string as it is.
                string type = (firstColumn != null && secondColumn != null) ? firstColumn.ToString().Replace("\r\n", "") : (string)firstColumn;
                string value = (firstColumn != null && secondColumn != null) ? "\r\n" + secondColumn.ToString() : (string)secondColumn;

                // 表示判断
                if (this.conditionToolTip.ToolTipTitle != type || this.conditionToolTip.GetToolTip(spread) != value) {
                    {
                        // Each change is made with the tool tip inactive, and it is reactivated
                        // afterwards; when title and text are both unchanged nothing here runs, so
                        // moving among cells of one row leaves the shown tip alone.
                        if (this.conditionToolTip.ToolTipTitle != type) {
                            this.conditionToolTip.Active = false;
                            this.conditionToolTip.ToolTipTitle = type;
                        }
                        if (this.conditionToolTip.GetToolTip(spread) != value) {
                            this.conditionToolTip.Active = false;
                            this.conditionToolTip.SetToolTip(spread, value);
                        }
                        // The tip is shown near the cursor, 20 pixels left and 30 pixels below it,
                        // in the spread's client coordinates.
                        this.conditionToolTip.Active = true;

                        // 表示位置
                        Point point = this.spread.PointToClient(System.Windows.Forms.Cursor.Position);

                        // 表示
                        this.conditionToolTip.Show(value, spread, point.X - 20, point.Y + 30);
                    }
                }
            }
            // 範囲外
            else if (this.conditionToolTip != null) {
                // 非表示
                this.conditionToolTip.Hide(spread);
            }
        }

        /// <summary>
        /// MouseLeaveイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_MouseLeave(object sender, System.EventArgs e) {
            FarPoint.Win.Spread.FpSpread spread = (FarPoint.Win.Spread.FpSpread)sender;

            // 非表示
            if (this.conditionToolTip != null) {
                // Leaving the spread only hides the tip; the ToolTip object is kept for the next
                // hover.
                this.conditionToolTip.Hide(spread);
            }
        }

        /// <summary>
        /// CellClickイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">セルクリックイベント情報</param>
        private void spread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e) {
            // Header clicks return first, so the row checks below apply only to data cells.
            if (e.ColumnHeader) {
                return;
            }

            // Negative rows and row 0 return here, so the first condition is never removed by a
            // click.
            if (e.Row <= 0) {
                return; // 先頭行
            }

            // Only column 5, the delete column, acts; among the six columns, column % 7 equals 5
            // just for column 5.
            if ((e.Column % 7) == 5) {

                // 削除のとき
                CustomerAnalyzeForm.ConditionValue value = this.spread_Sheet.Rows[e.Row].Tag as CustomerAnalyzeForm.ConditionValue;
                // A row without a ConditionValue tag is left in place and no event is raised.
                if (value == null) {
                    return;
                }

                // 行削除
                this.spread_Sheet.RemoveRows(e.Row, 1);

                // 条件描画
                if (this.Deleted != null) {
                    // The row is removed before Deleted is raised, so handlers see the sheet
                    // without it and get the removed value in the args; ValueChanged is not raised
                    // on this path.
                    ConditionDeletedEventArgs args = new ConditionDeletedEventArgs();
                    args.ConditionValue = value;
                    this.Deleted(this, args);
                }
            }
        }

        /// <summary>
        /// ToolTipのPopupイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolTip_Popup(object sender, PopupEventArgs e) {

            if (e.AssociatedControl is FarPoint.Win.Spread.FpSpread) {
                Graphics g = e.AssociatedControl.CreateGraphics();
                // Measuring is capped at 750 by 700, so long text wraps within that box.
                SizeF maxSize = new SizeF(750F, 700F);
                SizeF titleMeasureSize = g.MeasureString(this.conditionToolTip.ToolTipTitle, new Font("MS UI Gothic", 9F, FontStyle.Bold), maxSize);
                SizeF textMeasureSize = g.MeasureString(this.conditionToolTip.GetToolTip(e.AssociatedControl), new Font("MS UI Gothic", 9F), maxSize);
                // Width is the wider of the bold title and the regular text plus 23, and height is
                // their sum plus 23; for example, a title 120 wide and text 200 wide give a width
                // of 223.
                int textWidth = (Int32)Math.Max(titleMeasureSize.Width, textMeasureSize.Width) + 23;
                int textHeight = (Int32)titleMeasureSize.Height + (Int32)textMeasureSize.Height + 23;

                // The size is only ever shrunk, and only when the proposed width exceeds the
                // computed one by more than 100: a 400 wide tip becomes 223, but a 300 wide one,
                // not above 323, keeps its size.
                if (e.ToolTipSize.Width > textWidth + 100) {
                    e.ToolTipSize = new Size(textWidth, textHeight);
                }
            }
        }
    }
}
