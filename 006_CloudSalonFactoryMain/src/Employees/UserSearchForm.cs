/*
 * Lists users from UserDao in a three-column spread: kind, name and an edit image button. It
 * tracks the clicked row in selectedRow, which is -1 when nothing is selected. It opens
 * UserDetailForm in new or update mode, and after any result other than Cancel it clears the DAO
 * cache, passes the current user back to the top form and searches again. DesignUserSpread must
 * run before Search, because Search fills the edit cells through the spreadCellButton that
 * DesignUserSpread creates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Net;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Net;

using Resources = Cloud.SalonFactory.Main.Properties.Resources;
using Cloud.SalonFactory.Main.Employees.Controls;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Employees
{
    /// <summary>
    /// 利用者の検索フォーム
    /// </summary>
    public partial class UserSearchForm : SalonFactoryFormBase
    {
        #region フィールド
        /// <summary>
        /// Shared by search, refresh and detail handling; Initialize is called on it to drop cached
        /// data before each re-query.
        /// </summary>
        private UserDao userDao = UserDao.Create();
        
        /// <summary>
        /// 選択されている行
        /// </summary>
        private int selectedRow = -1;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserSearchForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it uses the designer-created spread, sheet
            // and menu.
            Initialize();
        }
        #endregion

        #region 初期化
        /// <summary>
        /// 初期化を行います。
        /// </summary>
        private void Initialize()
        {
            this.SuspendLayout();

            // フォームの初期化
            InitializeForm(this.Text);

            // スプレッドの初期化
            InitializeSpread(userSpread);

            // スプレッドのデザイン
            DesignUserSpread();

            // 再表示メニュー
            defaultMenu.AddItem(DefaultMenu.MenuType.ReShow);

            // 検索
            Search();
            // CheckInitializeError receives the DAO after the first search; when it returns true,
            // the cell layout and the layout resume below are not run.
            if (CheckInitializeError(userDao))
            {
                return;
            }
            userCellLayout.OnLayout();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// スプレッドのデザインを行います
        /// </summary>
        private void DesignUserSpread()
        {
            // Sets the spread's properties again in code and adds the click handlers; TabIndex
            // becomes 1 here instead of the designer's 0.
            this.userSpread.AccessibleDescription = "userSpread, Sheet1, Row 0, Column 0, ";
            this.userSpread.AccessibleRole = System.Windows.Forms.AccessibleRole.Cursor;
            this.userSpread.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.userSpread.BackColor = System.Drawing.Color.White;
            this.userSpread.Name = "userSpread";
            this.userSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.userSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.userSpread_Sheet1});
            this.userSpread.TabIndex = 1;
            this.userSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(userSpread_CellDoubleClick);
            this.userSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(userSpread_CellClick);
            //
            // userSpread_Sheet1
            //
            userSpread_Sheet1.SheetName = "Sheet1";
            // R1C1 is used while the columns are configured; A1 is set again at the end of this
            // method.
            userSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Column 0 holds the kind, column 1 the name and column 2 the edit image; RowCount
            // starts at 0 and Search adds one row per user.
            userSpread_Sheet1.ColumnCount = 3; // ユーザ区分　ユーザ名　編集
            userSpread_Sheet1.RowCount = 0;
            // ヘッダ
            userSpread_Sheet1.ColumnHeader.Cells[0, 0].Value = "利用者区分";
            userSpread_Sheet1.ColumnHeader.Cells[0, 1].Value = "利用者名";
            userSpread_Sheet1.Columns[0].Label = "利用者区分";
            userSpread_Sheet1.Columns[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            userSpread_Sheet1.Columns[0].Width = 100;
            // Locked columns keep the cells read-only, but clicks still reach the CellClick and
            // CellDoubleClick handlers.
            userSpread_Sheet1.Columns[0].Locked = true;
            userSpread_Sheet1.Columns[1].Label = "利用者名";
            userSpread_Sheet1.Columns[1].Width = 340;
            userSpread_Sheet1.Columns[1].Locked = true;
            userSpread_Sheet1.Columns[2].CellType = new FarPoint.Win.Spread.CellType.ImageCellType();
            userSpread_Sheet1.Columns[2].Label = "編集";
            userSpread_Sheet1.Columns[2].Locked = true;
            userSpread_Sheet1.Columns[2].Width = 40;

            userSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
            userSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            userSpread.SetActiveViewport(0, 1, 0);

            // スプレッドのボタンとレイアウトを付加する
            spreadCellButton = new SpreadCellButton(userSpread);
            // Registers the Edit button type; Search then places it in column 2 of every row with
            // SetButton(row, 2, "ED").
            spreadCellButton.AddItem(SpreadCellButton.ButtonType.Edit);
            // Kept in a field so Initialize can call OnLayout on it after the first search.
            userCellLayout = new SpreadCellLayout(this.userSpread, new UserCellLayout());
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// フォームのロード時に呼ばれます。
        /// </summary>
        /// <param name="sender">フォーム</param>
        /// <param name="e">イベント</param>
        private void UserSearch_Load(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// セルクリック時に呼ばれます。
        /// </summary>
        /// <param name="sender">スプレッド</param>
        /// <param name="e">イベント</param>
        private void userSpread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if (e.ColumnHeader) return; // 列ヘッダーは対象外
            // Restores the previous row's colour before the new row is highlighted; the -1 check
            // skips this when no row is selected yet.
            if (selectedRow >= 0) userSpread_Sheet1.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
            selectedRow = e.Row;
            userSpread_Sheet1.Rows[selectedRow].BackColor = SalonFactoryCommon.Colors.Employee_CellSelected;
            updateButton.Enabled = true;
            // A click on the edit column (2) acts like a double-click, so a click at row 3, column
            // 2 selects row 3 and opens the update form for that row's user.
            if (e.Column == 2) userSpread_CellDoubleClick(sender, e);
        }
        /// <summary>
        /// スプレッドダブルクリック時に編集画面を表示する
        /// </summary>
        /// <param name="sender">スプレッド</param>
        /// <param name="e">イベント</param>
        private void userSpread_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if (e.ColumnHeader) return; // 列ヘッダーは対象外
            // Reads the row through selectedRow, which the CellClick handler sets.
            ShowUserDetailForm(DetailMode.Update);
        }
        /// <summary>
        /// 利用者の新規登録を表示
        /// </summary>
        /// <param name="sender">新規ボタン</param>
        /// <param name="e">イベント</param>
        private void newButton_Click(object sender, EventArgs e)
        {
            // New mode passes a null user because GetSelectedUser is not called.
            ShowUserDetailForm(DetailMode.New);
        }
        /// <summary>
        /// 利用者の変更を表示
        /// </summary>
        /// <param name="sender">変更ボタン</param>
        /// <param name="e">イベント</param>
        private void updateButton_Click(object sender, EventArgs e)
        {
            ShowUserDetailForm(DetailMode.Update);
        }
        /// <summary>
        /// 個別登録処理
        /// </summary>
        /// <param name="sender">欄追加</param>
        /// <param name="e">イベント</param>
        private void fieldButton_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region ユーザー入力
        /// <summary>
        /// 利用者の詳細を表示
        /// </summary>
        /// <param name="mode">モード: 変更、新規</param>
        private void ShowUserDetailForm(DetailMode mode)
        {
            // The try/finally makes sure EndInitialize runs even if building or showing the dialog
            // throws.
            BeginInitialize();
            try
            {
                User user = null;
                if (mode != DetailMode.New)
                {
                    user = GetSelectedUser();
                }
                UserDetailForm form = new UserDetailForm(mode, user, EntranceMode.MenuBar);
                form.ShowDialog();
                // Both the cache reset and the re-query depend only on the result not being
                // Cancel.
                if (form.Result != DetailResult.Cancel)
                {
	                userDao.Initialize();	// データベースが変更されるはずなので、キャッシュクリアして再検索
	                // Reads the logged-in user again by key after the cache reset, so the top form
	                // gets that user's current record.
	                SalonFactory.Main.Main.TopForm.Instance.SetUser(userDao.GetUser(ResourceManager.CurrentUser.Key));
	                Search(); 
                }
            }
            finally
            {
                EndInitialize();
            }
            return;
        }
        /// <summary>
        /// 選択された行の利用者のDTOを返します。
        /// </summary>
        /// <returns>選択された行の利用者のDTO</returns>
        private User GetSelectedUser()
        {
            // Returns the DTO that Search put in the row-header Tag; selectedRow must be 0 or
            // more, which holds once a row has been clicked and the update button is enabled.
            return userSpread_Sheet1.RowHeader.Cells[selectedRow, 0].Tag as User;
        }

        #endregion
        #region メニューバー
        /// <summary>
        /// デフォルトメニューが押されたときに呼ばれます。
        /// </summary>
        /// <param name="sender">デフォルトメニュー</param>
        /// <param name="e">イベント</param>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
        {
            
            // "CL" closes the form; "SH" is the re-show item added in Initialize.
            if (e.Id == "CL")
            {
                // Close の場合
                Close();
                return;
            }
            if (e.Id == "SH")
            {
                BeginCommunication();
                try
                {
					// Clears the cache so the search below fetches fresh data; Search calls
					// BeginCommunication again, nested inside this one.
					userDao.Initialize();	// 検索前に、キャッシュを再取得
                    Search();
                }
                finally
                {
                    EndCommunication();
                }
            }
        }

        /// <summary>
        /// 検索し結果を表示します。
        /// </summary>
        private void Search()
        {
            BeginCommunication();
            try
            {
                // 状態の変更
                updateButton.Enabled = false;

                // Clears the selection and all rows, and the update button stays disabled until a
                // row is clicked again.
                selectedRow = -1;
                userSpread_Sheet1.RowCount = 0;

                // 検索
                IList<IDto> list = userDao.GetUserList();

                // A null list means the query failed; SearchError handles the errors it knows, and
                // when it returns false a generic message is shown. An empty list simply leaves
                // the sheet with no rows.
                if (list == null)
                {
                    if (!SearchError(userDao))
                    {	// ハンドルしていないエラー
                        SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    }
                    return;
                }
                int row = 0;
                foreach (IDto dto in list)
                {
                    User user = (User)dto;
                    // The sheet grows by one row for each DTO, so row always indexes the newly
                    // added last row.
                    userSpread_Sheet1.RowCount++;
                    // Tag
                    userSpread_Sheet1.RowHeader.Cells[row, 0].Tag = user;
                    // 利用者区分
                    userSpread_Sheet1.Cells[row, 0].Value = GetUserKind(user);
                    // 利用者名
                    userSpread_Sheet1.Cells[row, 1].Value = user.UserName;
                    // 編集ボタン
                    spreadCellButton.SetButton(row, 2, "ED");
                    row++;
                }
            }
            finally
            {
                EndCommunication();
            }
        }

        #endregion

        /// <summary>
        /// 利用者区分を文字列で取得
        /// </summary>
        /// <param name="user">ユーザー</param>
        /// <returns>利用者区分</returns>
        private string GetUserKind(User user)
        {
            // The order matters: UserCode "0000000" gives 管理者 even when EmployeeCode is empty;
            // otherwise an empty EmployeeCode gives グループ, and anything else, including a null
            // EmployeeCode, gives スタッフ.
            if(user.UserCode == "0000000") return "管理者";
            if(user.EmployeeCode == "")    return "グループ";
            return "スタッフ";
        }
    }
}
