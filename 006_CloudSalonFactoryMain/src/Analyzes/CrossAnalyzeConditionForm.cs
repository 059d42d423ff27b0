/*
 * Manages saved cross sales analysis conditions (CrossFavorite records) in one of two modes,
 * chosen by the constructor argument. Given a record, the form stores it under a name the user
 * types. Given null, the user can pick, rename or delete an existing record. Search loads every
 * record through CrossFavoriteDao into the left spread and keeps each record object in its row
 * header Tag, and RowSelect reads that Tag back on each click to fill the detail fields and enable
 * actions. The crossFavorite field is the shared state: the caller reads it through the
 * CrossFavorite property after closing, together with the Result that each action sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Main.Analyzes.Controls;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Main.Analyzes
{
    /// <summary>
    /// クロス売上集計条件画面
    /// </summary>
    public class CrossAnalyzeConditionForm : SalonFactoryDetailFormBase
    {
        #region Designer

        private SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private SalonFactory.Client.Controls.Frame frame1;
        private SalonFactory.Client.Controls.OptionTitle titleLabel;
        private FpSpread2 conditionSpread;
        private FarPoint.Win.Spread.SheetView conditionSpread_Sheet;
        private SalonFactory.Client.Controls.Line line15;
        private FpSpread2 crossFavoriteSpread;
        private FarPoint.Win.Spread.SheetView crossFavoriteSpread_Sheet;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private SalonFactory.Client.Controls.LimitTextBox favoriteNameTextBox;
        private SalonFactory.Client.Controls.LimitTextBox favoriteRemarkTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private SalonFactory.Client.Controls.Button updateButton;
        private SalonFactory.Client.Controls.Button deleteButton;
        private Frame2 newConditionFrame2;
        private System.Windows.Forms.Label label6;
        private SalonFactory.Client.Controls.LimitTextBox newFavoriteNameTextBox;
        private SalonFactory.Client.Controls.LimitTextBox newFavoriteRemarkTextBox;
        private System.Windows.Forms.Label label7;
        private ButtonS clearButtonS;
        private SalonFactory.Client.Controls.LayoutLabel layoutLabel1;

        /// <summary>
        /// クロスお気に入りデータを取得します。
        /// </summary>
        public CrossFavorite CrossFavorite
        {
            // Holds the caller's record in save mode. In load mode it holds the last selected or
            // updated record. It becomes null in load mode when no valid row is selected, and
            // after a delete.
            get { return crossFavorite; }
        }
        #endregion

        #region フィールド

        /// <summary>
        /// Set once in the constructor. Initialize, RowSelect, InputCheck,
        /// ReadCrossAnalyzeConditionForm and the double-click handler all branch on it.
        /// </summary>
        protected FormMode formMode;
        /// <summary>
        /// Record shared by the whole form: the caller's record in save mode, or the clicked row's
        /// record in load mode. It is also the value the CrossFavorite property hands back.
        /// </summary>
        private CrossFavorite crossFavorite;
        /// <summary>
        /// Used for the list, a new favorite number, insert, update and delete. Errors are checked
        /// after each call, either with IsError or with the base class error helpers.
        /// </summary>
        private CrossFavoriteDao crossFavoriteDao = CrossFavoriteDao.Create();
        /// <summary>
        /// Created with the form. RowSelect passes it each selected record through
        /// SetCrossFavorite.
        /// </summary>
        private CrossAnalyzeForm crossAnalyzeForm = new CrossAnalyzeForm();
        /// <summary>
        /// Built in DesignCrossFavoriteSpread. Initialize applies it with OnLayout only after
        /// Search has filled the rows.
        /// </summary>
        private SpreadCellLayout crossFavoriteSpreadCellLayout;
        /// <summary>
        /// Created on the first hover over a condition cell, so it stays null until then. The hide
        /// paths check for null for that reason.
        /// </summary>
        private ToolTip conditionToolTip;

        /// <summary>
        /// Index of the highlighted row in crossFavoriteSpread, or -1 for none. Search resets it to
        /// -1 because it rebuilds every row.
        /// </summary>
        private int selectedRow = -1;
        #endregion

        #region 初期化処理

        /// <summary>
        /// Dispose disposes this container when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// クロス売上集計条件画面
        /// </summary>
        /// <param name="crossFavorite">クロスお気に入りデータ。null(呼出) or 保存する集計条件(保存)</param>
        public CrossAnalyzeConditionForm(CrossFavorite crossFavorite)
        {
            // Stored before the mode is decided. In save mode ReadCrossAnalyzeConditionForm clones
            // this record to build the one to insert.
            this.crossFavorite = crossFavorite;

            this.formMode = FormMode.Load;

            if (crossFavorite != null)//お気に入り集計条件について処理モードが変わる 保存 or 呼出
            {
                this.formMode = FormMode.Save;
            }

            // InitializeComponent must run first, because Initialize configures the controls it
            // creates.
            InitializeComponent();
            this.Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            // Layout is suspended while the title, spreads and mode-specific controls are
            // configured.
            this.SuspendLayout();

            //フォーム
            if (this.formMode == FormMode.Save)
            {
                this.Text = "お気に入りクロス売上集計の保存";
            }
            else
            {
                this.Text = "お気に入りクロス売上集計の呼出";
            }
            // The title label always shows the same caption as the window.
            this.titleLabel.Text = this.Text;

            // InitializeForm and InitializeSpread come from the base class. The two Design methods
            // then add this form's columns and event handlers on top of that setup.
            this.InitializeForm(this.Text);
            InitializeSpread(this.crossFavoriteSpread);
            InitializeSpread(this.conditionSpread);

            DesignCrossFavoriteSpread();
            DesignConditionSpread();

            //詳細
            this.titleLabel.IsAvailable = ResourceManager.Option.IsAnalyzeAvailable();

            // Save mode offers only insert-and-close. The update and delete buttons are hidden,
            // the detail boxes stay read-only, and focus starts in the new-name box.
            if (this.formMode == FormMode.Save)
            {
                //メニュー
                this.defaultMenu.AddItem(DefaultMenu.MenuType.InsertAndClose);
                //ボタン
                this.updateButton.Visible = false;
                this.deleteButton.Visible = false;
                //テキスト
                this.favoriteNameTextBox.ReadOnly = true;
                this.favoriteRemarkTextBox.ReadOnly = true;
                this.ActiveControl = this.newFavoriteNameTextBox;
            }
            else
            {
                // Load mode confirms with the menu, but that item starts disabled in Search and is
                // enabled only by RowSelect once a row is selected.
                this.defaultMenu.AddItem(DefaultMenu.MenuType.ConfirmAndClose);
                //テキスト
                this.favoriteNameTextBox.ReadOnly = true;
                this.favoriteRemarkTextBox.ReadOnly = true;
                // The new-name frame has no use in load mode, so it is hidden and the list grows
                // by the frame height plus a 6-pixel gap. With the designer sizes that gives 345 +
                // 125 + 6 = 476 pixels.
                this.newConditionFrame2.Visible = false;
                this.crossFavoriteSpread.Height += (this.newConditionFrame2.Height + 6);
            }

            // 検索
            this.Search();

            // If the DAO reports an error after Search, the method returns at once. Neither the
            // cell layout nor the ResumeLayout and PerformLayout calls below then run.
            if (CheckInitializeError(this.crossFavoriteDao))
            {
                return;
            }

            // Applied after Search so the layout covers the rows just loaded.
            crossFavoriteSpreadCellLayout.OnLayout();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// クロス売上集計保存一覧をデザインする
        /// </summary>
        private void DesignCrossFavoriteSpread()
        {
            //スプレッドシート一般ヘッダ
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();

            //スプレッドシート初期化
            this.crossFavoriteSpread.AccessibleDescription = "crossFavoriteSpread, Sheet1, Row 0, Column 0, ";
            // Anchored top, bottom and left but not right, so the list follows the form's height
            // while its width stays fixed.
            this.crossFavoriteSpread.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.crossFavoriteSpread.BackColor = System.Drawing.Color.White;
            this.crossFavoriteSpread.Name = "crossFavoriteSpread";
            this.crossFavoriteSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crossFavoriteSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.crossFavoriteSpread_Sheet});
            this.crossFavoriteSpread.TabIndex = 166;
            // A click highlights and selects a row. A double-click confirms the selection, in load
            // mode only.
            this.crossFavoriteSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.crossFavoriteSpread_CellClick);
            this.crossFavoriteSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.crossFavoriteSpread_CellDoubleClick);
            //スプレッドシートデザイン
            this.crossFavoriteSpread_Sheet.SheetName = "Sheet1";
            // R1C1 is used only while the columns are configured, and the style is switched back
            // to A1 further down.
            this.crossFavoriteSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Three columns, filled by Search in this order: name, remark and registration date.
            // Every column is locked, so the list cannot be edited in place.
            this.crossFavoriteSpread_Sheet.ColumnCount = 3;
            this.crossFavoriteSpread_Sheet.RowCount = 0;
            this.crossFavoriteSpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "条件名";
            this.crossFavoriteSpread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "説明";
            this.crossFavoriteSpread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "登録日";

            this.crossFavoriteSpread_Sheet.Columns.Get(0).Label = "条件名";
            this.crossFavoriteSpread_Sheet.Columns.Get(0).Width = 180F;
            this.crossFavoriteSpread_Sheet.Columns.Get(0).Locked = true;
            this.crossFavoriteSpread_Sheet.Columns.Get(1).Label = "説明";
            this.crossFavoriteSpread_Sheet.Columns.Get(1).Width = 210F;
            this.crossFavoriteSpread_Sheet.Columns.Get(1).CellType = SpreadCellTypeUtil.GetTextCellType(2000);
            this.crossFavoriteSpread_Sheet.Columns.Get(1).Locked = true;
            this.crossFavoriteSpread_Sheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.crossFavoriteSpread_Sheet.Columns.Get(2).Label = "登録日";
            this.crossFavoriteSpread_Sheet.Columns.Get(2).Width = 80F;
            this.crossFavoriteSpread_Sheet.Columns.Get(2).Locked = true;

            ((FarPoint.Win.Spread.Column)this.crossFavoriteSpread_Sheet.RowHeader.Columns.Default).Resizable = false;
            this.crossFavoriteSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            this.crossFavoriteSpread.SetActiveViewport(0, 1, 0);

            //スプレッドレイアウト
            this.crossFavoriteSpreadCellLayout = new SpreadCellLayout(this.crossFavoriteSpread, new CrossFavoriteCellLayout());
        }
        /// <summary>
        /// クロス売上集計条件一覧をデザインする
        /// </summary>
        private void DesignConditionSpread()
        {
            // This tip appearance is assigned to conditionSpread's TextTipAppearance below.
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();

            //スプレッドシート初期化
            this.conditionSpread.About = "2.5.2012.2005";
            this.conditionSpread.AccessibleDescription = "conditionSpread, Sheet1";
            this.conditionSpread.BackColor = System.Drawing.Color.White;
            this.conditionSpread.Name = "conditionSpread";
            this.conditionSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.conditionSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.conditionSpread_Sheet});
            this.conditionSpread.TabIndex = 20;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.conditionSpread.TextTipAppearance = tipAppearance1;
            // These handlers show and hide the conditionToolTip built in
            // conditionSpread_MouseMove.
            this.conditionSpread.MouseMove += new System.Windows.Forms.MouseEventHandler(this.conditionSpread_MouseMove);
            this.conditionSpread.MouseLeave += new System.EventHandler(this.conditionSpread_MouseLeave);

            //スプレッドシートデザイン
            this.conditionSpread_Sheet.SheetName = "Sheet1";
            this.conditionSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Five columns, of which 0 to 2 are hidden. Only column 3 (item) and column 4
            // (content) are visible, and conditionSpread_MouseMove reads exactly those two.
            this.conditionSpread_Sheet.ColumnCount = 5;
            this.conditionSpread_Sheet.RowCount = 0;

            this.conditionSpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "コントロール名";
            this.conditionSpread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "条件";
            this.conditionSpread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "条件項目";
            this.conditionSpread_Sheet.ColumnHeader.Cells.Get(0, 3).Value = "条件内容";

            this.conditionSpread_Sheet.Columns.Get(0).Label = "コントロール名";
            this.conditionSpread_Sheet.Columns.Get(0).Visible = false;
            this.conditionSpread_Sheet.Columns.Get(0).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.conditionSpread_Sheet.Columns.Get(1).Label = "条件タイプ";
            this.conditionSpread_Sheet.Columns.Get(1).Visible = false;
            this.conditionSpread_Sheet.Columns.Get(1).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.conditionSpread_Sheet.Columns.Get(2).Label = "条件";
            this.conditionSpread_Sheet.Columns.Get(2).Visible = false;
            this.conditionSpread_Sheet.Columns.Get(2).CellType = SpreadCellTypeUtil.GetTextCellType(5000);
            this.conditionSpread_Sheet.Columns.Get(3).Label = "条件項目";
            this.conditionSpread_Sheet.Columns.Get(3).Width = 90F;
            this.conditionSpread_Sheet.Columns.Get(3).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.conditionSpread_Sheet.Columns.Get(3).Locked = true;
            this.conditionSpread_Sheet.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.conditionSpread_Sheet.Columns.Get(4).Label = "条件内容";
            this.conditionSpread_Sheet.Columns.Get(4).CellType = SpreadCellTypeUtil.GetTextCellType(5000, true);
            this.conditionSpread_Sheet.Columns.Get(4).Width = 170F;
            this.conditionSpread_Sheet.Columns.Get(4).Locked = true;
            
            ((FarPoint.Win.Spread.Column)this.conditionSpread_Sheet.RowHeader.Columns.Default).Resizable = true;
            // With the row header hidden, only the item and content columns show.
            this.conditionSpread_Sheet.RowHeader.Visible = false;

            ((FarPoint.Win.Spread.Row)this.conditionSpread_Sheet.Rows.Default).Height = 30;

            this.conditionSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.conditionSpread.SetActiveViewport(0, 1, 0);
        }

        #endregion

        #region イベント

        /// <summary>
        /// 条件一覧でマウスを動かした時
        /// </summary>
        private void conditionSpread_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The sender is cast to FpSpread because these mouse handlers are attached only to
            // conditionSpread.
            FarPoint.Win.Spread.FpSpread spread = (FarPoint.Win.Spread.FpSpread)sender;
            FarPoint.Win.Spread.SheetView sheet = spread.ActiveSheet;

            // Converts the mouse position to a cell, first by finding the viewport under the
            // pointer and then the cell under the pixel. The check below rejects any index outside
            // the sheet.
            FarPoint.Win.Spread.Model.CellRange cellRange = spread.GetCellFromPixel(
                spread.GetColumnViewportIndexFromX(e.X),
                spread.GetRowViewportIndexFromY(e.Y), e.X, e.Y
            );
            int row = cellRange.Row, col = cellRange.Column;

            // Only real cells of conditionSpread in columns 0 to 4 show the tooltip. Any other
            // position, such as a header or the empty area below the rows, hides it.
            if (row >= 0 && col >= 0 && row < sheet.RowCount && col < sheet.ColumnCount && spread == this.conditionSpread && col < 5)
            {
                // Delays of 0 make the tooltip appear at once. AutoPopDelay of 30000 ms keeps it
                // up for 30 seconds.
                if (this.conditionToolTip == null) //ツールチップの初期化
                {
                    this.conditionToolTip = new ToolTip();
                    this.conditionToolTip.AutomaticDelay = 0;
                    this.conditionToolTip.AutoPopDelay = 30000;
                    this.conditionToolTip.InitialDelay = 0;
                    this.conditionToolTip.ReshowDelay = 0;
                    // The Popup handler shrinks the tooltip to the measured size of its text.
                    this.conditionToolTip.Popup += new PopupEventHandler(this.conditionToolTip_Popup);
                }

                // The index is col - (col % 7) + 3. Because col is below 5 here, col % 7 equals
                // col, so the index is always 3; for example, col 4 gives 4 - 4 + 3 = 3. The next
                // line likewise always reads column 4, so hovering any cell of a row shows that
                // row's item and content.
                string condition = (string)sheet.Cells[row, col - (col % 7) + 3].Value;
                string conditionValue = (string)sheet.Cells[row, col - (col % 7) + 4].Value;

                // Line breaks are removed from the item so the title fits on one line. The content
                // is prefixed with a line break to leave a gap under the title.
                string title = condition.Replace("\r\n", "");
                string message = "\r\n" + conditionValue;

                // The tooltip is touched only when the hovered row's text differs from what it
                // already shows, so moving within one row does not re-show it on every mouse move.
                if (this.conditionToolTip.ToolTipTitle != title || this.conditionToolTip.GetToolTip(spread) != message)
                {
                    // Deactivating before changing the title or text, then reactivating, makes the
                    // tooltip display again with the new content.
                    if (this.conditionToolTip.ToolTipTitle != title) //条件が異なったらもう一度表示させる
                    {
                        this.conditionToolTip.Active = false;
                        this.conditionToolTip.ToolTipTitle = title;
                    }

                    if (this.conditionToolTip.GetToolTip(spread) != message) //条件内容が異なったらもう一度表示させる
                    {
                        this.conditionToolTip.Active = false;

                        this.conditionToolTip.SetToolTip(spread, message);
                    }

                    this.conditionToolTip.Active = true;

                    // Cursor.Position is in screen coordinates, so it is converted to spread
                    // coordinates. The tooltip then appears 20 pixels left of and 30 pixels below
                    // the cursor.
                    System.Drawing.Point clientPoint = spread.PointToClient(Cursor.Position);

                    this.conditionToolTip.Show(message, spread, clientPoint.X - 20, clientPoint.Y + 30);
                }
            }
            else
            {
                // The tooltip may not exist yet if the pointer has never been over a condition
                // cell.
                if (this.conditionToolTip != null)
                {
                    this.conditionToolTip.Hide(spread);
                }
            }
        }

        /// <summary>
        /// 条件一覧のポップアップ表示前
        /// </summary>
        private void conditionToolTip_Popup(object sender, PopupEventArgs e)
        {
            // Only tooltips attached to a spread are resized.
            if (e.AssociatedControl is FarPoint.Win.Spread.FpSpread)
            {
                //表示サイズ取得
                System.Drawing.Graphics g = e.AssociatedControl.CreateGraphics();
                // The title is measured in bold and the message in regular 9-point MS UI Gothic,
                // each wrapped within 750 by 700 pixels.
                System.Drawing.SizeF maxsiz = new System.Drawing.SizeF(750, 700);

                System.Drawing.SizeF sizTitle = g.MeasureString(this.conditionToolTip.ToolTipTitle, new System.Drawing.Font("MS UI Gothic", 9F, FontStyle.Bold), maxsiz);
                System.Drawing.SizeF sizInfo = g.MeasureString(this.conditionToolTip.GetToolTip(e.AssociatedControl), new System.Drawing.Font("MS UI Gothic", 9F), maxsiz);

                // Width is the wider of the two measurements and height is their sum, each plus 23
                // pixels of padding. Example: a title 200 wide and 12 high with a message 300 wide
                // and 40 high gives wide = 323 and height = 75.
                int wide = (int)((sizTitle.Width >= sizInfo.Width) ? sizTitle.Width : sizInfo.Width) + 23;
                int height = (int)sizTitle.Height + (int)sizInfo.Height + 23;

                // The size is replaced only when the proposed width exceeds wide + 100. With wide
                // at 323, a proposed width of 500 becomes 323 by 75, while 400 is kept as it is.
                if (e.ToolTipSize.Width > (wide + 100))
                {
                    e.ToolTipSize = new System.Drawing.Size(wide, height);
                }
            }
        }

        /// <summary>
        /// 条件一覧でマウスが離れた時
        /// </summary>
        private void conditionSpread_MouseLeave(object sender, EventArgs e)
        {
            // Hides the tooltip when the pointer leaves the spread. The null check covers the case
            // where no cell was hovered yet.
            FarPoint.Win.Spread.FpSpread spread = (FarPoint.Win.Spread.FpSpread)sender;
            if (this.conditionToolTip != null)
            {
                this.conditionToolTip.Hide(spread);
            }
        }

        /// <summary>
        /// クロス保存一覧クリック
        /// </summary>
        private void crossFavoriteSpread_CellClick(object sender,	FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Header clicks are ignored, so selectedRow only ever takes a data row index.
            if (e.ColumnHeader)
            {
                return;
            }
            // Restores the previous row's colour before highlighting the new one. There is nothing
            // to restore when selectedRow is -1.
            if (selectedRow >= 0)
            {
                crossFavoriteSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
            }
            selectedRow = e.Row;
            RowSelect();
        }
        /// <summary>
        /// 行選択処理
        /// </summary>
        private void RowSelect()
        {
            // With a valid row whose Tag holds a record (set by Search), the name and remark fill
            // both the detail boxes and the new-name boxes. In save mode, clicking a row therefore
            // preloads its name, which leads InsertCrossFavorite to offer an overwrite.
            if (selectedRow >= 0)
            {
                crossFavoriteSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.Customer_CellSelected;

                CrossFavorite crossFavorite = this.crossFavoriteSpread_Sheet.RowHeader.Cells[selectedRow, 0].Tag as CrossFavorite;
                if (crossFavorite != null)
                {
                    this.favoriteNameTextBox.Text = crossFavorite.FavoriteName;
                    this.favoriteRemarkTextBox.Text = crossFavorite.FavoriteRemark;

                    this.newFavoriteNameTextBox.Text = crossFavorite.FavoriteName;
                    this.newFavoriteRemarkTextBox.Text = crossFavorite.FavoriteRemark;

                    // Only load mode enables editing, update, delete and confirm, and adopts the
                    // clicked record as crossFavorite. Save mode keeps the caller's record,
                    // because that is the one to be stored.
                    if (this.formMode == FormMode.Load)
                    {
                        this.updateButton.Enabled = true;
                        this.deleteButton.Enabled = true;
                        this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.ConfirmAndClose, true);
                        this.favoriteNameTextBox.ReadOnly = false;
                        this.favoriteRemarkTextBox.ReadOnly = false;

                        this.crossFavorite = crossFavorite;
                    }

                    this.crossAnalyzeForm.SetCrossFavorite(crossFavorite);
                    // Returning here skips the clearing below, which is meant only for the
                    // no-selection case.
                    return;
                }
            }
            // Reached when selectedRow is -1 or the Tag holds no record. The detail boxes are
            // emptied but the new-name boxes are left as they are. In load mode, actions are also
            // disabled and crossFavorite cleared.
            this.favoriteNameTextBox.Text = "";
            this.favoriteRemarkTextBox.Text = "";

            if (this.formMode == FormMode.Load)
            {
                this.updateButton.Enabled = false;
                this.deleteButton.Enabled = false;
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.ConfirmAndClose, false);
                this.favoriteNameTextBox.ReadOnly = true;
                this.favoriteRemarkTextBox.ReadOnly = true;

                this.crossFavorite = null;
            }

            // The condition list is emptied whenever no record is selected.
            this.conditionSpread_Sheet.RowCount = 0;
        }
        /// <summary>
        /// クロス保存一覧ダブルクリック
        /// </summary>
        private void crossFavoriteSpread_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Double-clicks on the column header do nothing.
            if (e.ColumnHeader)
            {
                return;
            }
            // Double-click confirms only in load mode. After the option check, the form closes
            // with Result Selected and the caller reads the record held in crossFavorite.
            if (this.formMode == FormMode.Load)
            {
                //オプションチェック
                if (!ResourceManager.Option.IsAnalyzeAvailable())
                {
                    ShowAnalyzeOptionLock();
                    return;
                }

                this.Result = DetailResult.Selected;
                this.Close();
            }
        }

        /// <summary>
        /// クリアボタンクリック
        /// </summary>
        private void clearButtonS_Click(object sender, EventArgs e)
        {
            // Only the new-name boxes are cleared; the selection and detail boxes stay as they
            // are.
            this.newFavoriteNameTextBox.Text = "";
            this.newFavoriteRemarkTextBox.Text = "";
        }

        /// <summary>
        /// 更新ボタンクリック
        /// </summary>
        private void updateButton_Click(object sender, EventArgs e)
        {
            //オプションチェック
            if (!ResourceManager.Option.IsAnalyzeAvailable())
            {
                // When the analysis option is unavailable, the lock screen is shown instead and
                // nothing is updated.
                ShowAnalyzeOptionLock();
                return;
            }

            UpdateCrossFavorite();
        }

        /// <summary>
        /// 削除ボタンクリック
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            //オプションチェック
            if (!ResourceManager.Option.IsAnalyzeAvailable())
            {
                // Same option gate as update. The confirmation question itself is asked inside
                // DeleteCrossFavorite.
                ShowAnalyzeOptionLock();
                return;
            }


            DeleteCrossFavorite();
        }

        /// <summary>
        /// メニュークリック
        /// </summary>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
        {
            // CL closes the form and leaves Result unchanged.
            if (e.Id == "CL")
            {
                this.Close();
                return;
            }
            else if (e.Id == "DC")
            {
                //オプションチェック
                if (!ResourceManager.Option.IsAnalyzeAvailable())
                {
                    ShowAnalyzeOptionLock();
                    return;
                }

                // Confirms the current selection. The caller then reads it through the
                // CrossFavorite property.
                this.Result = DetailResult.Selected;
                this.Close();
                return;
            }
            else if (e.Id == "IN")
            {
                //オプションチェック
                if (!ResourceManager.Option.IsAnalyzeAvailable())
                {
                    ShowAnalyzeOptionLock();
                    return;
                }

                // InsertCrossFavorite closes the form itself on success, so no Close follows this
                // call.
                InsertCrossFavorite();
            }
        }

        #endregion

        #region データアクセス系

        /// <summary>
        /// 検索
        /// </summary>
        private void Search()
        {
            // EndCommunication is called in the finally block, so the communication state ends
            // even on an early return or an exception.
            BeginCommunication();
            try
            {
                // Actions start disabled because the rebuilt list begins with no selection.
                this.updateButton.Enabled = false;
                this.deleteButton.Enabled = false;
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.ConfirmAndClose, false);
                IList<CrossFavorite> crossFavoriteList = crossFavoriteDao.GetCrossFavoriteList();
                // On a DAO error the existing rows are kept. SearchError reports the error, and
                // the generic message appears only when SearchError returns false.
                if (this.crossFavoriteDao.IsError())
                {
                    if (!SearchError(this.crossFavoriteDao))
                    {
                        SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    }
                    return;
                }

                // Selection and rows are reset before refilling, with one row added per record in
                // list order. An empty list leaves the sheet with zero rows.
                this.selectedRow = -1;
                this.crossFavoriteSpread_Sheet.RowCount = 0;
                int row = 0;
                foreach (CrossFavorite crossFavorite in crossFavoriteList)
                {
                    this.crossFavoriteSpread_Sheet.RowCount++;

                    // The row header Tag carries the record object. RowSelect, UpdateCrossFavorite
                    // and InsertCrossFavorite read it back by row index.
                    this.crossFavoriteSpread_Sheet.RowHeader.Cells[row, 0].Tag = crossFavorite;
                    this.crossFavoriteSpread_Sheet.Cells[row, 0].Value = crossFavorite.FavoriteName;
                    this.crossFavoriteSpread_Sheet.Cells[row, 1].Value = crossFavorite.FavoriteRemark;
                    this.crossFavoriteSpread_Sheet.Cells[row, 2].Value = crossFavorite.RegisterDateTime.ToString("yyyy/MM/dd");

                    row++;
                }
            }
            finally
            {
                EndCommunication();
            }
        }

        /// <summary>
        /// 集計条件更新
        /// </summary>
        private void UpdateCrossFavorite()
        {
            // Validation runs before any communication starts.
            if (!InputCheck())
            {
                return;
            }

            // Built by ReadCrossAnalyzeConditionForm from crossFavorite, which in load mode is the
            // selected record, with the name and remark taken from the detail boxes.
            CrossFavorite updateFavorite = ReadCrossAnalyzeConditionForm();

            BeginCommunication();
            try
            {
                this.crossFavoriteDao.Update(updateFavorite);

                // On an update error, the method returns before crossFavorite and Result are
                // changed.
                if (UpdateError(this.crossFavoriteDao))
                {
                    return;
                }

                crossFavorite = updateFavorite;

                this.Result = DetailResult.Updated;

                // Search rebuilds every row and resets selectedRow to -1, so the loop below looks
                // up the updated record again by FavoriteNumber. If no row matches, selectedRow
                // stays -1 and RowSelect clears the details.
                this.Search();

                for (int i = 0, row = this.crossFavoriteSpread_Sheet.RowCount; i < row; i++)
                {
                    CrossFavorite favorite = this.crossFavoriteSpread_Sheet.RowHeader.Cells[i, 0].Tag as CrossFavorite;

                    if (favorite.FavoriteNumber == this.crossFavorite.FavoriteNumber)
                    {
                        this.selectedRow = i;
                        break;
                    }
                }
                RowSelect();
            }
            finally
            {
                EndCommunication();
            }
        }
        /// <summary>
        /// 集計条件削除
        /// </summary>
        private void DeleteCrossFavorite()
        {
            BeginCommunication();
            try
            {
                // The confirmation dialog is shown inside the communication block. Any answer
                // other than Yes leaves the record untouched.
                DialogResult dr = MessageForm.ShowQuestion("この集計条件を削除してよろしいですか？");

                if (dr == DialogResult.Yes)
                {
                    // Deletes crossFavorite, which in load mode is the record RowSelect last
                    // adopted.
                    this.crossFavoriteDao.Delete(this.crossFavorite);

                    if (DeleteError(this.crossFavoriteDao))
                    {
                        return;
                    }

                    // Cleared so that the CrossFavorite property returns null after a delete.
                    crossFavorite = null;

                    this.Result = DetailResult.Deleted;

                    MessageForm.ShowInfo("削除しました");

                    // After Search, selectedRow is -1, so RowSelect empties the detail boxes and
                    // disables the actions.
                    this.Search();

                    RowSelect();
                }
            }
            finally
            {
                EndCommunication();
            }
        }


        /// <summary>
        /// 集計条件登録
        /// </summary>
        private void InsertCrossFavorite()
        {
            if (!InputCheck())
            {
                return;
            }

            // Looks for a loaded row whose name exactly matches the typed name. On a match the
            // user must agree to overwrite, and declining cancels the whole insert.
            CrossFavorite oldFavorite = null;
            for (int i = 0, row = this.crossFavoriteSpread_Sheet.RowCount; i < row; i++)
            {
                CrossFavorite favorite = this.crossFavoriteSpread_Sheet.RowHeader.Cells[i, 0].Tag as CrossFavorite;

                if (favorite != null && favorite.FavoriteName == this.newFavoriteNameTextBox.Text)
                {
                    DialogResult dr = MessageForm.ShowQuestion("既に同じ名前の集計条件が登録されています。上書き登録しますか？");
                    if (dr != DialogResult.Yes)
                    {
                        return;
                    }

                    // The matched record is cloned before its number and RowID are used below.
                    oldFavorite = favorite.Clone();
                    break;
                }
            }
            bool isOverride = (oldFavorite != null); //既存の集計となり変わる場合はtrue

            // Built from a clone of the caller's record, with the new-name box values.
            CrossFavorite insertFavorite = ReadCrossAnalyzeConditionForm();

            BeginCommunication();
            try
            {
                // For a new name, a fresh FavoriteNumber is requested from the DAO. For an
                // existing name, the old record's FavoriteNumber and RowID are copied onto the new
                // record instead.
                if (!isOverride)
                {
                    int newFavoriteNumber = crossFavoriteDao.GetNewFavoriteNumber();
                    if (this.crossFavoriteDao.IsError())
                    {
                        if (!SearchError(this.crossFavoriteDao))
                        {
                            SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                        }
                        return;
                    }

                    insertFavorite.FavoriteNumber = newFavoriteNumber;
                }
                else
                {
                    insertFavorite.FavoriteNumber = oldFavorite.FavoriteNumber;
                    insertFavorite.RowID = oldFavorite.RowID;
                }

                // If InsertError reports a failure, the form stays open and neither crossFavorite
                // nor Result changes.
                this.crossFavoriteDao.Insert(insertFavorite);

                if (InsertError(this.crossFavoriteDao))
                {
                    return;
                }

                // The inserted record becomes what the CrossFavorite property returns after the
                // form closes.
                crossFavorite = insertFavorite;

                this.Result = DetailResult.Inserted;

                //スプレッドに戻りたくない為、直接クローズ
                this.Close();
            }
            finally
            {
                EndCommunication();
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// Checks the name box that belongs to the current mode: the new-name box in save mode, or
        /// the detail name box in load mode. An empty box shows an error tooltip and returns false;
        /// the remark is optional.
        /// </summary>
        private bool InputCheck()
        {
            if (this.formMode == FormMode.Save && this.newFavoriteNameTextBox.Text == "")
            {
                ShowInputErrorInputToolTip("条件名", newFavoriteNameTextBox);
                return false;
            }
            if (this.formMode == FormMode.Load && this.favoriteNameTextBox.Text == "")
            {
                ShowInputErrorInputToolTip("条件名", favoriteNameTextBox);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Needs crossFavorite to be set: the caller's record in save mode, or the selected record
        /// in load mode. Only the clone is changed, so crossFavorite stays as it is until the DAO
        /// call succeeds.
        /// </summary>
        private CrossFavorite ReadCrossAnalyzeConditionForm()
        {
            CrossFavorite readFavorite = this.crossFavorite.Clone();

            if (this.formMode == FormMode.Save)
            {
                readFavorite.FavoriteName = newFavoriteNameTextBox.Text;
                readFavorite.FavoriteRemark = newFavoriteRemarkTextBox.Text;
            }
            else if (this.formMode == FormMode.Load)
            {
                readFavorite.FavoriteName = favoriteNameTextBox.Text;
                readFavorite.FavoriteRemark = favoriteRemarkTextBox.Text;
            }
            return readFavorite;
        }

        /// <summary>
        /// 売上集計オプションロック表示
        /// </summary>
        private void ShowAnalyzeOptionLock()
        {
            // BeginInitialize and EndInitialize bracket the lock screen, and the finally block
            // ensures EndInitialize runs.
            BeginInitialize();
            try
            {
                // オプションがOFFの場合、ロック画面を表示し、オプションを更新
                Cloud.SalonFactory.Main.Options.OptionLockForm form = new Cloud.SalonFactory.Main.Options.OptionLockForm("ANA");
                // Shown modally, so the option state is rechecked only after the lock screen has
                // closed.
                form.ShowDialog();

                // ロック画面でオプションを購入した可能性があるので、オプションを再度チェックする
                this.titleLabel.IsAvailable = ResourceManager.Option.IsAnalyzeAvailable();
            }
            finally
            {
                EndInitialize();
            }
        }

        #endregion

        #region 自動生成コード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true and the container
            // exists. The base class then releases the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions the controls. Initialize later overrides some of these settings;
        /// for example, the list TabIndex 1 becomes 166 and the window text is replaced with the
        /// mode title.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrossAnalyzeConditionForm));
            this.defaultMenu = new SalonFactory.Client.Controls.DefaultMenu();
            this.frame1 = new SalonFactory.Client.Controls.Frame();
            this.newConditionFrame2 = new Frame2();
            this.layoutLabel1 = new SalonFactory.Client.Controls.LayoutLabel();
            this.clearButtonS = new ButtonS();
            this.label6 = new System.Windows.Forms.Label();
            this.newFavoriteNameTextBox = new SalonFactory.Client.Controls.LimitTextBox();
            this.newFavoriteRemarkTextBox = new SalonFactory.Client.Controls.LimitTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.updateButton = new SalonFactory.Client.Controls.Button();
            this.deleteButton = new SalonFactory.Client.Controls.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.favoriteNameTextBox = new SalonFactory.Client.Controls.LimitTextBox();
            this.favoriteRemarkTextBox = new SalonFactory.Client.Controls.LimitTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.crossFavoriteSpread = new FpSpread2();
            this.crossFavoriteSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.line15 = new SalonFactory.Client.Controls.Line();
            this.conditionSpread = new FpSpread2();
            this.conditionSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.titleLabel = new SalonFactory.Client.Controls.OptionTitle();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newConditionFrame2)).BeginInit();
            this.newConditionFrame2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clearButtonS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossFavoriteSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossFavoriteSpread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionSpread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMenu
            // 
            this.defaultMenu.ActiveControl = null;
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(962, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.MenuClick += new SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.newConditionFrame2);
            this.frame1.Controls.Add(this.updateButton);
            this.frame1.Controls.Add(this.deleteButton);
            this.frame1.Controls.Add(this.label3);
            this.frame1.Controls.Add(this.favoriteNameTextBox);
            this.frame1.Controls.Add(this.favoriteRemarkTextBox);
            this.frame1.Controls.Add(this.label4);
            this.frame1.Controls.Add(this.label5);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.crossFavoriteSpread);
            this.frame1.Controls.Add(this.line15);
            this.frame1.Controls.Add(this.conditionSpread);
            this.frame1.Controls.Add(this.titleLabel);
            this.frame1.Location = new System.Drawing.Point(12, 88);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(938, 588);
            this.frame1.TabIndex = 1;
            // 
            // newConditionFrame2
            // 
            this.newConditionFrame2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.newConditionFrame2.BackColor = System.Drawing.Color.White;
            this.newConditionFrame2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("newConditionFrame2.BackgroundImage")));
            this.newConditionFrame2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.newConditionFrame2.Controls.Add(this.layoutLabel1);
            this.newConditionFrame2.Controls.Add(this.clearButtonS);
            this.newConditionFrame2.Controls.Add(this.label6);
            this.newConditionFrame2.Controls.Add(this.newFavoriteNameTextBox);
            this.newConditionFrame2.Controls.Add(this.newFavoriteRemarkTextBox);
            this.newConditionFrame2.Controls.Add(this.label7);
            this.newConditionFrame2.Location = new System.Drawing.Point(32, 429);
            this.newConditionFrame2.Name = "newConditionFrame2";
            this.newConditionFrame2.Size = new System.Drawing.Size(522, 125);
            this.newConditionFrame2.TabIndex = 2;
            // 
            // layoutLabel1
            // 
            this.layoutLabel1.BackColor = System.Drawing.Color.White;
            this.layoutLabel1.BackColorType = SalonFactory.Client.Controls.ColorLabel.BackColorTypes.None;
            this.layoutLabel1.EmptyTextHeight = 23;
            this.layoutLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.layoutLabel1.ForeColorType = SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.None;
            this.layoutLabel1.Location = new System.Drawing.Point(31, 22);
            this.layoutLabel1.Name = "layoutLabel1";
            this.layoutLabel1.Size = new System.Drawing.Size(306, 27);
            this.layoutLabel1.Space = 3;
            this.layoutLabel1.TabIndex = 0;
            this.layoutLabel1.Text = "保存する集計条件の名前を入力してください。\n（同一の条件名が既に存在する場合は、上書き登録されます。）";
            // 
            // clearButtonS
            // 
            this.clearButtonS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clearButtonS.Location = new System.Drawing.Point(434, 22);
            this.clearButtonS.Name = "clearButtonS";
            this.clearButtonS.Size = new System.Drawing.Size(60, 22);
            this.clearButtonS.TabIndex = 5;
            this.clearButtonS.Text = "クリア";
            this.clearButtonS.Click += new System.EventHandler(this.clearButtonS_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(78, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "条件名";
            // 
            // newFavoriteNameTextBox
            // 
            this.newFavoriteNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.newFavoriteNameTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.newFavoriteNameTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.newFavoriteNameTextBox.LimitType = SalonFactory.Client.Controls.LimitType.Zenkaku;
            this.newFavoriteNameTextBox.Location = new System.Drawing.Point(128, 61);
            this.newFavoriteNameTextBox.Name = "newFavoriteNameTextBox";
            this.newFavoriteNameTextBox.Size = new System.Drawing.Size(254, 19);
            this.newFavoriteNameTextBox.TabIndex = 2;
            // 
            // newFavoriteRemarkTextBox
            // 
            this.newFavoriteRemarkTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.newFavoriteRemarkTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.newFavoriteRemarkTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.newFavoriteRemarkTextBox.LimitType = SalonFactory.Client.Controls.LimitType.Zenkaku;
            this.newFavoriteRemarkTextBox.Location = new System.Drawing.Point(128, 86);
            this.newFavoriteRemarkTextBox.Name = "newFavoriteRemarkTextBox";
            this.newFavoriteRemarkTextBox.Size = new System.Drawing.Size(254, 19);
            this.newFavoriteRemarkTextBox.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(78, 90);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "説明";
            // 
            // updateButton
            // 
            this.updateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updateButton.ForeImage = null;
            this.updateButton.Location = new System.Drawing.Point(760, 25);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(70, 32);
            this.updateButton.TabIndex = 11;
            this.updateButton.Text = "更新";
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteButton.ForeImage = null;
            this.deleteButton.Location = new System.Drawing.Point(834, 25);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(70, 32);
            this.deleteButton.TabIndex = 12;
            this.deleteButton.Text = "削除";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(601, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "条件名";
            // 
            // favoriteNameTextBox
            // 
            this.favoriteNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.favoriteNameTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.favoriteNameTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.favoriteNameTextBox.LimitType = SalonFactory.Client.Controls.LimitType.Zenkaku;
            this.favoriteNameTextBox.Location = new System.Drawing.Point(651, 88);
            this.favoriteNameTextBox.Name = "favoriteNameTextBox";
            this.favoriteNameTextBox.Size = new System.Drawing.Size(253, 19);
            this.favoriteNameTextBox.TabIndex = 6;
            // 
            // favoriteRemarkTextBox
            // 
            this.favoriteRemarkTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.favoriteRemarkTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.favoriteRemarkTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.favoriteRemarkTextBox.LimitType = SalonFactory.Client.Controls.LimitType.Zenkaku;
            this.favoriteRemarkTextBox.Location = new System.Drawing.Point(651, 113);
            this.favoriteRemarkTextBox.Name = "favoriteRemarkTextBox";
            this.favoriteRemarkTextBox.Size = new System.Drawing.Size(253, 19);
            this.favoriteRemarkTextBox.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(601, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "説明";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(599, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(168, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "お気に入りクロス売上集計詳細";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(599, 146);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "条件内容";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(34, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "お気に入りクロス売上集計一覧";
            // 
            // crossFavoriteSpread
            // 
            this.crossFavoriteSpread.AccessibleDescription = "crossFavoriteSpread, Sheet1, Row 0, Column 0, ";
            this.crossFavoriteSpread.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.crossFavoriteSpread.BackColor = System.Drawing.Color.White;
            this.crossFavoriteSpread.Location = new System.Drawing.Point(36, 78);
            this.crossFavoriteSpread.Name = "crossFavoriteSpread";
            this.crossFavoriteSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crossFavoriteSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.crossFavoriteSpread_Sheet});
            this.crossFavoriteSpread.Size = new System.Drawing.Size(514, 345);
            this.crossFavoriteSpread.TabIndex = 1;
            // 
            // crossFavoriteSpread_Sheet
            // 
            this.crossFavoriteSpread_Sheet.Reset();
            this.crossFavoriteSpread_Sheet.SheetName = "Sheet1";
            // 
            // line15
            // 
            this.line15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.line15.Location = new System.Drawing.Point(575, 29);
            this.line15.Name = "line15";
            this.line15.Size = new System.Drawing.Size(1, 522);
            this.line15.TabIndex = 3;
            this.line15.Text = "line15";
            // 
            // conditionSpread
            // 
            this.conditionSpread.AccessibleDescription = "conditionSpread, Sheet1, Row 0, Column 0, ";
            this.conditionSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.conditionSpread.BackColor = System.Drawing.Color.White;
            this.conditionSpread.Location = new System.Drawing.Point(601, 161);
            this.conditionSpread.Name = "conditionSpread";
            this.conditionSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.conditionSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.conditionSpread_Sheet});
            this.conditionSpread.Size = new System.Drawing.Size(303, 390);
            this.conditionSpread.TabIndex = 10;
            // 
            // conditionSpread_Sheet
            // 
            this.conditionSpread_Sheet.Reset();
            this.conditionSpread_Sheet.SheetName = "Sheet1";
            // 
            // titleLabel
            // 
            this.titleLabel.IsAvailable = false;
            this.titleLabel.Location = new System.Drawing.Point(36, 29);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(300, 27);
            this.titleLabel.TabIndex = 161;
            this.titleLabel.TabStop = false;
            this.titleLabel.Text = "お気に入りクロス売上集計";
            this.titleLabel.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.SlipIcon;
            // 
            // CrossAnalyzeConditionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(962, 688);
            this.Controls.Add(this.defaultMenu);
            this.Controls.Add(this.frame1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "CrossAnalyzeConditionForm";
            this.Text = "CustomerInfoOrderForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newConditionFrame2)).EndInit();
            this.newConditionFrame2.ResumeLayout(false);
            this.newConditionFrame2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clearButtonS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossFavoriteSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crossFavoriteSpread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conditionSpread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// 処理モード
        /// </summary>
        public enum FormMode
        {
            /// <summary>
            /// Chosen when the constructor receives null. The user picks, renames or deletes an
            /// existing saved condition.
            /// </summary>
            Load = 0,
            /// <summary>
            /// Chosen when the constructor receives a record. That record is stored under a new
            /// name or over an existing one.
            /// </summary>
            Save = 1,
        }
    }
}
