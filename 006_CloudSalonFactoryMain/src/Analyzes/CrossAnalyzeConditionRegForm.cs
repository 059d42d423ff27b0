/*
 * Saves the current cross-sales analysis condition as a named favorite. The constructor stores the
 * mode and the condition to save, then Initialize retitles the form, rebuilds the grid, adds the
 * IN menu in Save mode and, unless in Overwrite mode, loads existing favorites through Search.
 * Each grid row keeps its CrossFavorite in the row header Tag, and the duplicate-name check reads
 * it back from there. Choosing IN checks the analyze option, validates the name, rejects a name
 * already in the grid, inserts a copy of the held condition under the typed name and remark, sets
 * Result to Inserted and closes. Callers then read the saved condition from the CrossFavorite
 * property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


using Cloud.SalonFactory.Common.Sys;

using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Main.Analyzes.Controls;
using Cloud.SalonFactory.Main.Options;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Customers;
using Cloud.SalonFactory.Client.ComponentModel;
namespace Cloud.SalonFactory.Main.Analyzes {
    /// <summary>
    /// お気に入りクロス売上集計の保存フォーム
    /// </summary>
    public partial class CrossAnalyzeConditionRegForm : SalonFactoryDetailFormBase {

        #region [列挙定義]
        /// <summary>
        /// Only Save has its own branches here: it retitles the form, adds the IN menu, requires a
        /// name and copies the typed name and remark. Overwrite skips loading the list, and Load
        /// has no branch of its own.
        /// </summary>
        public enum FormMode {
            /// <summary>読み取り</summary>
            Load = 0,
            /// <summary>上書き</summary>
            Overwrite,
            /// <summary>保存</summary>
            Save,
        }
        #endregion

        #region [定数定義]

        #endregion

        #region [フィールド定義]
        /// <summary>お気に入りクロス集計条件用Daoインスタンス</summary>
        private CrossFavoriteDao crossFavoriteDao = CrossFavoriteDao.Create();

        /// <summary>集計フォームのインスタンス</summary>
        private CrossAnalyzeForm crossAnalyzeForm = new CrossAnalyzeForm();

        /// <summary>クロス集計条件グリッド上で選ばれている行番号</summary>
        private int selectedRow = -1;

        /// <summary>クロス集計条件グリッドのレイアウト</summary>
        private SpreadCellLayout crossFavoriteSpreadCellLayout;

        #endregion

        #region [プロパティ]
        /// <summary>フォームモード</summary>
        protected FormMode formMode;

        /// <summary>クロス集計条件オブジェクト</summary>
        private CrossFavorite crossFavorite;
        /// <summary>
        /// Returns the condition passed to the constructor until an insert succeeds, and the
        /// inserted condition after that, so callers should read it once Result is Inserted.
        /// </summary>
        public CrossFavorite CrossFavorite {
            get { return crossFavorite; }
        }
        #endregion
        #region [インタフェース定義]

        #endregion

        #region [コンストラクタ]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="formMode">フォーム表示モード</param>
        /// <param name="crossFavorite">表示するクロス集計条件</param>
        public CrossAnalyzeConditionRegForm(FormMode formMode, CrossFavorite crossFavorite) {
            // Both fields are assigned before Initialize runs, because Initialize branches on
            // formMode.
            this.crossFavorite = crossFavorite;

            this.formMode = formMode;

            // ▼デザイナで生成されるもの

            InitializeComponent();

            // Runs after InitializeComponent because it reconfigures the controls the designer has
            // just created.
            Initialize();
        }
        #endregion

        #region [イベント]

        /// <summary>
        /// [考慮]：初期化を行う。
        /// </summary>
        private void Initialize() {
            this.SuspendLayout();

            // 処理モードに応じたタイトルを設定。
            if (this.formMode == FormMode.Save) {
                // In other modes the form keeps its designer text, and the title label copies
                // whatever Text ends up being.
                this.Text = "お気に入りクロス売上集計の保存";
            }
            titleLabel.Text = this.Text;

            InitializeForm(this.Text);

            // DesignCrossFavoriteSpread must run before OnLayout further down, since it is where
            // crossFavoriteSpreadCellLayout is created.
            InitializeSpread(crossFavoriteSpread);

            // Spreadのデザインを設定
            DesignCrossFavoriteSpread();

            // Shows or clears the lock mark on the title, depending on whether the analyze option
            // is available.
            titleLabel.IsAvailable = ResourceManager.Option.IsAnalyzeAvailable();

            switch (this.formMode) {
                case FormMode.Save:
                    // The IN (register) menu exists only in Save mode, and focus starts in the
                    // name box so the user can type at once.
                    defaultMenu.AddItem(DefaultMenu.MenuType.IN);
                    ActiveControl = newFavoriteNameTextBox;
                    break;
            }

            // In Overwrite mode no list is loaded, so the grid keeps zero rows and the
            // duplicate-name check finds nothing.
            if (this.formMode != FormMode.Overwrite) {
                Search();

                // 初期化エラーハンドル
                if (CheckInitializeError(crossFavoriteDao)) {
                    // If the DAO reports an initialization error, the cell layout and the
                    // resume-layout steps below are skipped.
                    return;
                }
            }

            crossFavoriteSpreadCellLayout.OnLayout();
            
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// [考慮] Spreadのデザインを行う
        /// </summary>
        private void DesignCrossFavoriteSpread() {
            FarPoint.Win.Spread.TipAppearance CrossFavoriteSpreadNoteIndicatorColor = new FarPoint.Win.Spread.TipAppearance();
            //
            // crossFavoriteSpread
            //
            this.crossFavoriteSpread.AccessibleDescription = "crossFavoriteSpread, Sheet1, Row 0, Column 0, ";
            // This anchor leaves out Right and replaces the designer's four-side anchor, so the
            // grid no longer widens with the form.
            this.crossFavoriteSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.crossFavoriteSpread.BackColor = System.Drawing.Color.White;
            this.crossFavoriteSpread.Name = "crossFavoriteSpread";
            this.crossFavoriteSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crossFavoriteSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.crossFavoriteSpread_Sheet});
            this.crossFavoriteSpread.TabIndex = 166;

            // spread sheet event
            this.crossFavoriteSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.crossFavoriteSpread_CellClick);
            this.crossFavoriteSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.crossFavoriteSpread_CellDoubleClick);

            //
            // crossFavoriteSpread_Sheet
            //
            this.crossFavoriteSpread_Sheet.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.crossFavoriteSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Three locked columns hold the name, remark and registration date; the row count
            // stays zero until Search fills it.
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
            this.crossFavoriteSpread_Sheet.RowHeader.Columns.Default.Resizable = false;
            // R1C1 was needed only while the sheet was being set up; reference style goes back to
            // A1 afterward.
            this.crossFavoriteSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            this.crossFavoriteSpread.SetActiveViewport(0, 1, 0);
            
            //グリッドのレイアウトを定義
            crossFavoriteSpreadCellLayout
                = new SpreadCellLayout(crossFavoriteSpread, new CrossFavoriteCellLayout());
        }

        /// <summary>
        /// cell click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crossFavoriteSpread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e) {
            // Header clicks are ignored, so selectedRow only ever holds a data row index.
            if (e.ColumnHeader) return;

            // Only the previously selected row's back color is reset here; -1 means no row is
            // selected, and Search also resets it to -1 before rebuilding the rows.
            if (selectedRow >= 0) { // 行選択解除
                crossFavoriteSpread_Sheet.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
            }
            selectedRow = e.Row;
        }

        /// <summary>
        /// cell double click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crossFavoriteSpread_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e) {
            // Double clicks on data cells do nothing; the handler only filters out header clicks.
            if (e.ColumnHeader) return;
        }

        /// <summary>
        /// clearButton Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clearButtonS_Click(object sender, EventArgs e) {
            // Only the two input boxes are cleared; the grid and the held condition are left as
            // they are.
            newFavoriteNameTextBox.Text = "";
            newFavoriteRemarkTextBox.Text = "";
        }


        #region [メニュイベント]

        /// <summary>
		/// [考慮]：メニュパネルメニュークリック
		/// </summary>
		/// <param name="sender">イベント発生者</param>
		/// <param name="e">メニュークリック情報</param>
		private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e) {
			// "CL" closes the form and "IN" saves; any other menu id is ignored.
			string id = e.Id;

			if (id == "CL") {
				Close();
			} else if (id == "IN") {
				// When the analyze option is locked, the option lock dialog is shown instead of
				// saving.
				if (!ResourceManager.Option.IsAnalyzeAvailable()) {
					ShowAnalyzeOptionLock();
				} else {
                    InsertCrossFavorite();
				}
			}
		}

        #endregion

        #endregion

        #region [メソッド]

        /// <summary>
        /// [画面編集]【データ検索】データ検索。
        /// </summary>
        private void Search() {
            // Paired with EndCommunication in the finally block, so the early return on a DAO
            // error still ends communication.
            BeginCommunication();

            try {
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.PAGE, false);

                // データベースからデータリストを取得
                IList<CrossFavorite> crossFavoriteListAll = crossFavoriteDao.GetCrossFavoriteList();
                // SearchError reports the DAO error; if it returns false, a generic message is
                // shown instead. The grid then keeps whatever rows it had before.
                if (crossFavoriteDao.IsError()) {
                    if (!SearchError(crossFavoriteDao)) {
                        SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    }
                    return;
                }

                // グリッドに更新後を再描画
                selectedRow = -1;
                // Rows are added one at a time, and i is the index of the row just added; for
                // example, three favorites fill rows 0, 1 and 2 and leave RowCount at 3.
                crossFavoriteSpread_Sheet.RowCount = 0;
                int i = 0;
                foreach (CrossFavorite cf in crossFavoriteListAll) {
                    crossFavoriteSpread_Sheet.RowCount += 1;
                    // The row header Tag holds the DTO so that InsertCrossFavorite can compare
                    // names without another query.
                    crossFavoriteSpread_Sheet.RowHeader.Cells[i, 0].Tag = cf;
                    crossFavoriteSpread_Sheet.Cells[i, 0].Value = cf.FavoriteName;
                    crossFavoriteSpread_Sheet.Cells[i, 1].Value = cf.FavoriteRemark;
                    // Only the date part is shown, in yyyy/MM/dd form.
                    crossFavoriteSpread_Sheet.Cells[i, 2].Value = cf.RegisterDateTime.ToString("yyyy/MM/dd");
                    i += 1;
                }
            } finally {
                EndCommunication();
            }
        }

        /// <summary>
        /// クロス集計条件を登録する。
        /// </summary>
        private void InsertCrossFavorite() {

            // 入力チェック
            if (!InputCheck()) {
                // InputCheck has already shown the error tooltip, so nothing more is needed here.
                return;
            }
            CrossFavorite duplCrossFavorite = null;
            // Compares the typed name with every grid row using exact string equality, so "A" and
            // "a" count as different names, and so do names that differ only by trailing spaces.
            for (int i = 0, rows = crossFavoriteSpread_Sheet.RowCount; i < rows; i++) {
                CrossFavorite cf = crossFavoriteSpread_Sheet.RowHeader.Cells[i, 0].Tag as CrossFavorite;
                if (cf != null && cf.FavoriteName == newFavoriteNameTextBox.Text) {
                    MessageForm.ShowWarning("既に同じ名前の集計条件が登録されているため、登録できません。");
                    return;
                }
            }
            // duplCrossFavorite is still null here, so the overload takes the new-entry path.
            InsertCrossFavorite(duplCrossFavorite);
        }

        /// <summary>
        /// パラメータで与えられた検索キーにより同じ名称のクロス集計条件を上書きして登録する。
        /// </summary>
        /// <param name="duplCrossFavorite">更新する集計条件をパラメータで指定</param>
        public void InsertCrossFavorite(CrossFavorite duplCrossFavorite) {
            // A non-null argument selects the overwrite path; null creates a new entry.
            bool overwrite = (duplCrossFavorite != null);

            CrossFavorite newCrossFavorite = null;

            BeginCommunication();
            try {
                if (!overwrite) {
                    // The new entry gets its number from the DAO. On an error the method returns
                    // before Insert, and the finally block still ends communication.
                    newCrossFavorite = ReadCrossAnalyzeConditionForm();
                    int num = crossFavoriteDao.GetNewFavoriteNumber();
                    if (crossFavoriteDao.IsError()) {
                        if (!SearchError(crossFavoriteDao)) {
                            SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                        }
                        return;
                    }
                    newCrossFavorite.FavoriteNumber = num;
                } else {

                    // The overwrite path checks the option again and asks for confirmation; any
                    // answer other than Yes cancels without saving.
                    if (!ResourceManager.Option.IsAnalyzeAvailable()) {
                        ShowAnalyzeOptionLock();
                        return;
                    }

                    if (MessageForm.ShowQuestion("既に登録されている集計条件\r\n「" +
                        duplCrossFavorite.FavoriteName + "」\r\nに上書き登録します。\r\nよろしいですか？")
                        != DialogResult.Yes) {
                        return;
                    }
                    // The condition settings come from the held crossFavorite, while the name,
                    // remark, number and RowID come from the existing entry being overwritten.
                    newCrossFavorite = crossFavorite.Clone();
                    newCrossFavorite.FavoriteName = duplCrossFavorite.FavoriteName;
                    newCrossFavorite.FavoriteRemark = duplCrossFavorite.FavoriteRemark;
                    newCrossFavorite.FavoriteNumber = duplCrossFavorite.FavoriteNumber;
                    newCrossFavorite.RowID = duplCrossFavorite.RowID;
                }

                //登録実行
                crossFavoriteDao.Insert(newCrossFavorite);

                // If InsertError reports a failure, the form stays open and the held crossFavorite
                // is left unchanged.
                if (InsertError(crossFavoriteDao)) {
                    return;
                }

                // 登録した条件を保持
                crossFavorite = newCrossFavorite;

                // The held condition is replaced before Result and Close, so a caller that sees
                // Inserted also finds the saved condition in the CrossFavorite property.
                Result = DetailResult.Inserted;
                Close();

            } finally {
                EndCommunication();
            }
        }

        /// <summary>
        /// 入力チェックを行う
        /// </summary>
        private bool InputCheck() {
            // 条件名
            if (formMode == CrossAnalyzeConditionRegForm.FormMode.Save && newFavoriteNameTextBox.Text == "") {
                // Only an empty string is rejected, and only in Save mode; a name made up only of
                // spaces passes.
                ShowInputErrorInputToolTip("条件名", newFavoriteNameTextBox);
                return false;
            }

            return true;
        }

        /// <summary>
        /// コンディションフォームから条件Dtoを取得する。
        /// </summary>
        /// <returns>フォームに入力されてえいるコンディションを取得する。</returns>
        private CrossFavorite ReadCrossAnalyzeConditionForm() {
            // The name and remark are set on the Clone() result rather than on the crossFavorite
            // field, which changes only after a successful insert.
            CrossFavorite crossFavoriteParam = crossFavorite.Clone();

            if (formMode == CrossAnalyzeConditionRegForm.FormMode.Save) {
                crossFavoriteParam.FavoriteName = newFavoriteNameTextBox.Text;
                crossFavoriteParam.FavoriteRemark = newFavoriteRemarkTextBox.Text;
            }

            return crossFavoriteParam;
        }


        /// <summary>
        /// 分析オプションロック画面を表示
        /// </summary>
        private void ShowAnalyzeOptionLock() {
            // The modal option dialog is bracketed by BeginInitialize and EndInitialize, and the
            // finally block closes the bracket.
            BeginInitialize();

            try {
                // 画面表示
                OptionLockForm optionLockForm
                    = new OptionLockForm("ANA");
                // Modal: the title refresh below runs only after the dialog has closed.
                optionLockForm.ShowDialog();

                // 遷移先画面でオプションの変更を行っている可能性があるため、
                // オプションの取得状況に合わせて、メニュー、表示内容（タイトルのロックマーク）を変更する
                titleLabel.IsAvailable = ResourceManager.Option.IsAnalyzeAvailable();
            } finally {
                EndInitialize();
            }
        }

        #endregion
    }
}
