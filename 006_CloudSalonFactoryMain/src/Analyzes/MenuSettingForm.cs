/*
 * A dialog that shows every menu in a check tree, with the caller's current selection pre-checked,
 * and lets the user choose which menus to display. On OK it requires at least one checked menu,
 * replaces the held list with the checked items and closes with DialogResult.OK. Cancel or any
 * other close leaves the list as passed in and reports Cancel, so the caller reads MenuList only
 * after an OK result.
 */
using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Sys;
namespace Cloud.SalonFactory.Main.Analyzes
{
    /// <summary>
    /// 売上分析のメニュー設定画面
    /// </summary>
    public partial class MenuSettingForm : SalonFactoryDetailFormBase
    {
        #region プライベート変数

        IList<Menu> menuList;

        #endregion

        #region プロパティ

        /// <summary>
        /// メニューマスタリストを取得する
        /// </summary>
        public IList<Menu> MenuList
        {
            get { return this.menuList; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="menuList">選択済みのメニューリスト</param>
        public MenuSettingForm(IList<Menu> menuList)
        {
            // Stored before Initialize runs, because Initialize reads this list to pre-check the
            // tree.
            this.menuList = menuList;

            InitializeComponent();

            this.Initialize();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            this.SuspendLayout();

            this.Text = "表示するメニューの選択";
            this.InitializeForm(this.Text);

            title1.IsAvailable = ResourceManager.Option.IsAnalyzeAvailable();

            this.menuTreeViewCheckControl.SetMenuList();
            // The full menu tree is loaded first, then the caller's selection is checked on it.
            this.menuTreeViewCheckControl.SetCheckedMenuList(this.menuList, true);

            // Defaults to Cancel, so the Cancel button or the window's close box both report
            // Cancel; only the OK path changes it.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// OKボタンイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void okeyButton_Click(object sender, System.EventArgs e)
        {
            IList<Menu> checkedItems = this.menuTreeViewCheckControl.CheckedItems;

            // An empty selection is rejected with a tooltip on the tree, and the dialog stays open
            // with menuList untouched.
            if (checkedItems.Count == 0)
            {
                this.ShowInputErrorSelectToolTip("表示するメニュー", this.menuTreeViewCheckControl);
                return;
            }

            // Replaces the caller's list reference, so MenuList now returns the control's checked
            // items rather than the list passed to the constructor.
            this.menuList = checkedItems;

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
