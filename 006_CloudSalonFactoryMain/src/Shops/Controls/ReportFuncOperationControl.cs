/*
 * Lets the user choose which function-and-operation pairs are reported by mail, using 21
 * checkboxes grouped under 8 panels. The constructor gives each checkbox its
 * ReportFuncKind/OperationKind pair and registers it with its group panel. SetDetails loads the
 * check states from a ReportMailSetting, GetDetails turns the checked boxes back into a numbered
 * detail list, and SetAllCheck sets every box and panel at once. Every checkbox's CheckedChanged
 * goes to one handler, which raises ValueChanged through a reentrancy flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Shops.Controls
{
    /// <summary>
    /// 機能振分通知メール設定を選択するコントロールです。
    /// </summary>
    public partial class ReportFuncOperationControl : UserControl
    {
        # region コンストラクタ

        /// <summary>
        /// このクラスの直接のインスタンスの初期化を行います。
        /// </summary>
        public ReportFuncOperationControl()
        {
            // This must run first, because the checkbox and panel fields are null until it creates
            // them; the kinds it assigns are empty and are replaced by the pairs set below.
            InitializeComponent();

            //共通機能メニュー
            mainStartCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.Main, OperationKind.Start);
            mainEndCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.Main, OperationKind.End);

            // Each checkbox is registered with the panel for its group, in display order; a new
            // checkbox needs both a kind assignment here and a registration.
            mainPanel.AddChilidCheckBox(mainStartCheck);
            mainPanel.AddChilidCheckBox(mainEndCheck);

            //予約管理メニュー
            reserveInsertCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.Reserve, OperationKind.Insert);
            reserveUpdateCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.Reserve, OperationKind.Update);
            reserveDelete.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.Reserve, OperationKind.Delete);

            reservePanel.AddChilidCheckBox(reserveInsertCheck);
            reservePanel.AddChilidCheckBox(reserveUpdateCheck);
            reservePanel.AddChilidCheckBox(reserveDelete);


            //来店・売上管理
            cominShopCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.ComingShop, OperationKind.Insert);

            // The slip panel groups by screen rather than by function kind, so it holds
            // ComingShop, Slip and Receipt pairs together.
            slipInsertCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.Slip, OperationKind.Insert);
            slipUpdateCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.Slip, OperationKind.Update);
            slipDeleteCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.Slip, OperationKind.Delete);
            // The receipt box is the only one using OperationKind.Print; its function kind is
            // Receipt, not Slip.
            receiptPrintCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.Receipt, OperationKind.Print);

            // Five boxes go under this panel, which is the one the designer makes taller than the
            // others.
            slipPanel.AddChilidCheckBox(cominShopCheck);
            slipPanel.AddChilidCheckBox(slipInsertCheck);
            slipPanel.AddChilidCheckBox(slipUpdateCheck);
            slipPanel.AddChilidCheckBox(slipDeleteCheck);
            slipPanel.AddChilidCheckBox(receiptPrintCheck);


            //ポイント
            pointUpdateCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.Point, OperationKind.Update);

            pointPanel.AddChilidCheckBox(pointUpdateCheck);

            //技術・商品メニューの編集時
            menuInsertCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.Menu, OperationKind.Insert);
            menuUpdateCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.Menu, OperationKind.Update);
            menuDeleteCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.Menu, OperationKind.Delete);

            menuPanel.AddChilidCheckBox(menuInsertCheck);
            menuPanel.AddChilidCheckBox(menuUpdateCheck);
            menuPanel.AddChilidCheckBox(menuDeleteCheck);

            //レジ・レシートの編集時
            drawerOpenCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.Drawer, OperationKind.Insert);
            // The drawer box is stored as an Insert operation, while the other two register boxes
            // use Update on two different function kinds.
            regiCheckCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.RegisterEdit, OperationKind.Update);
            regiEnvironmentCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.RegisterEnvironment, OperationKind.Update);

            registerPanel.AddChilidCheckBox(drawerOpenCheck);
            registerPanel.AddChilidCheckBox(regiCheckCheck);
            registerPanel.AddChilidCheckBox(regiEnvironmentCheck);

            //利用者と権限の編集時
            userUpdateCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.User, OperationKind.Update);
            authorizeUpdateCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.Authorize, OperationKind.Update);

            userPanel.AddChilidCheckBox(userUpdateCheck);
            userPanel.AddChilidCheckBox(authorizeUpdateCheck);

            //設定
            mainEnvironmentCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.MainEnviroment, OperationKind.Update);
            // The option box is stored as Update on the Option function kind.
            optionCheck.ReportFuncOperationKind = new ReportFuncOperationKind(ReportFuncKind.Option, OperationKind.Update);

            settingPanel.AddChilidCheckBox(mainEnvironmentCheck);
            settingPanel.AddChilidCheckBox(optionCheck);
        }

        # endregion

        # region 公開プロパティ

        # region 公開イベント

        /// <summary>
        /// コントロールの値が変更時に発生するイベントです。
        /// </summary>
        public event EventHandler ValueChanged;

        # endregion

        # endregion

        #region 公開メソッド

        /// <summary>
        /// 機能グループ・パネルごとのチェックボックスに、指定のチェック状態を設定する。
        /// </summary>
        /// <param name="isCheck">チェック状態</param>
        public void SetAllCheck(bool isCheck)
        {
            //共通機能メニュー
            mainPanel.IsSelected = isCheck;
            // Each Checked assignment that actually changes the state fires CheckedChanged, so one
            // call can raise ValueChanged once for every box that flips; boxes already in the
            // target state raise nothing.
            mainStartCheck.Checked = isCheck;
            mainEndCheck.Checked = isCheck;

            //予約管理メニュー
            reservePanel.IsSelected = isCheck;
            reserveInsertCheck.Checked = isCheck;
            reserveUpdateCheck.Checked = isCheck;
            reserveDelete.Checked = isCheck;

            //来店・売上
            slipPanel.IsSelected = isCheck;
            cominShopCheck.Checked = isCheck;
            slipInsertCheck.Checked = isCheck;
            slipUpdateCheck.Checked = isCheck;
            slipDeleteCheck.Checked = isCheck;
            receiptPrintCheck.Checked = isCheck;

            //ポイント
            pointPanel.IsSelected = isCheck;
            pointUpdateCheck.Checked = isCheck;

            //技術・商品メニューの編集時
            menuPanel.IsSelected = isCheck;
            menuInsertCheck.Checked = isCheck;
            menuUpdateCheck.Checked = isCheck;
            menuDeleteCheck.Checked = isCheck;

            //レジ・レシートの編集時
            registerPanel.IsSelected = isCheck;
            drawerOpenCheck.Checked = isCheck;
            regiCheckCheck.Checked = isCheck;
            regiEnvironmentCheck.Checked = isCheck;

            //利用者と権限の編集時
            userPanel.IsSelected = isCheck;
            userUpdateCheck.Checked = isCheck;
            authorizeUpdateCheck.Checked = isCheck;

            //設定
            settingPanel.IsSelected = isCheck;
            mainEnvironmentCheck.Checked = isCheck;
            optionCheck.Checked = isCheck;
        }

        /// <summary>
        /// 機能振分通知メール設定情報の設定を適用します。
        /// </summary>
        public void SetDetails(ReportMailSetting dto)
        {
            // With a null setting, every checkbox keeps its current state.
            if (dto == null)
            {
                return;
            }

            // Each box is checked exactly when the setting's details contain that box's
            // function-and-operation pair. As in SetAllCheck, every box whose state changes raises
            // ValueChanged. Panel selection is not set here.
            mainStartCheck.Checked = dto.IsDetailContains(mainStartCheck.ReportFuncOperationKind);
            mainEndCheck.Checked = dto.IsDetailContains(mainEndCheck.ReportFuncOperationKind);

            reserveInsertCheck.Checked = dto.IsDetailContains(reserveInsertCheck.ReportFuncOperationKind);
            reserveUpdateCheck.Checked = dto.IsDetailContains(reserveUpdateCheck.ReportFuncOperationKind);
            reserveDelete.Checked = dto.IsDetailContains(reserveDelete.ReportFuncOperationKind);

            cominShopCheck.Checked = dto.IsDetailContains(cominShopCheck.ReportFuncOperationKind);
            slipInsertCheck.Checked = dto.IsDetailContains(slipInsertCheck.ReportFuncOperationKind);
            slipUpdateCheck.Checked = dto.IsDetailContains(slipUpdateCheck.ReportFuncOperationKind);
            slipDeleteCheck.Checked = dto.IsDetailContains(slipDeleteCheck.ReportFuncOperationKind);
            receiptPrintCheck.Checked = dto.IsDetailContains(receiptPrintCheck.ReportFuncOperationKind);

            pointUpdateCheck.Checked = dto.IsDetailContains(pointUpdateCheck.ReportFuncOperationKind);

            menuInsertCheck.Checked = dto.IsDetailContains(menuInsertCheck.ReportFuncOperationKind);
            menuUpdateCheck.Checked = dto.IsDetailContains(menuUpdateCheck.ReportFuncOperationKind);
            menuDeleteCheck.Checked = dto.IsDetailContains(menuDeleteCheck.ReportFuncOperationKind);

            drawerOpenCheck.Checked = dto.IsDetailContains(drawerOpenCheck.ReportFuncOperationKind);
            regiCheckCheck.Checked = dto.IsDetailContains(regiCheckCheck.ReportFuncOperationKind);
            regiEnvironmentCheck.Checked = dto.IsDetailContains(regiEnvironmentCheck.ReportFuncOperationKind);

            userUpdateCheck.Checked = dto.IsDetailContains(userUpdateCheck.ReportFuncOperationKind);
            authorizeUpdateCheck.Checked = dto.IsDetailContains(authorizeUpdateCheck.ReportFuncOperationKind);

            mainEnvironmentCheck.Checked = dto.IsDetailContains(mainEnvironmentCheck.ReportFuncOperationKind);
            optionCheck.Checked = dto.IsDetailContains(optionCheck.ReportFuncOperationKind);
        }

        /// <summary>
        /// 機能振分通知メール設定情報の設定情報一覧（ReportMailDetail）を取得する。
        /// </summary>
        /// <returns>機能振分通知メール設定の設定情報一覧</returns>
        public IList<ReportMailSetting.ReportMailDetail> GetDetails()
        {
            // The result holds one detail for each checked box and is empty when nothing is
            // checked.
            IList<ReportMailSetting.ReportMailDetail> list = new List<ReportMailSetting.ReportMailDetail>();

            // The order of these calls fixes each detail's DetailNumber. For example, with only
            // mainEndCheck and reserveDelete checked, they get 1 and 2; reordering the calls
            // renumbers them.
            AddDetailList(list, mainStartCheck);
            AddDetailList(list, mainEndCheck);

            AddDetailList(list, reserveInsertCheck);
            AddDetailList(list, reserveUpdateCheck);
            AddDetailList(list, reserveDelete);

            AddDetailList(list, cominShopCheck);
            AddDetailList(list, slipInsertCheck);
            AddDetailList(list, slipUpdateCheck);
            AddDetailList(list, slipDeleteCheck);
            AddDetailList(list, receiptPrintCheck);

            AddDetailList(list, pointUpdateCheck);

            AddDetailList(list, menuInsertCheck);
            AddDetailList(list, menuUpdateCheck);
            AddDetailList(list, menuDeleteCheck);

            AddDetailList(list, drawerOpenCheck);
            AddDetailList(list, regiCheckCheck);
            AddDetailList(list, regiEnvironmentCheck);

            AddDetailList(list, userUpdateCheck);
            AddDetailList(list, authorizeUpdateCheck);

            AddDetailList(list, mainEnvironmentCheck);
            AddDetailList(list, optionCheck);

            return list;
        }

        # endregion

        #region プライベートメソッド


        /// <summary>
        /// チェック状態が変更された時に親コントロールに通知する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checBox_CheckedChanged(object sender, EventArgs e)
        {
            // All checkboxes share this handler, so any single check change reaches ValueChanged.
            ValueChangedEvent();
        }

        #region コントロールの値の変更時に発生するイベントハンドラ実行時の処理を行うメソッド


        /// <summary>
        /// チェックボックスがチェックされている場合に、その機能・操作種別を設定情報一覧に追加する
        /// </summary>
        private void AddDetailList(IList<ReportMailSetting.ReportMailDetail> list, ReportFuncOperationCheckBox checkBox)
        {
            // Unchecked boxes add nothing, so they do not use up a detail number.
            if (!checkBox.Checked)
            {
                return;
            }

            var item = new ReportMailSetting.ReportMailDetail();
            // The detail takes its kind from GetReportFuncOperationKind().Clone(), not from the
            // ReportFuncOperationKind property.
            item.ReportFuncOperationKind = checkBox.GetReportFuncOperationKind().Clone();
            // Numbers start at 1 and follow the list length, so they stay consecutive. A third
            // checked box, for example, gets 2 + 1 = 3.
            item.DetailNumber = list.Count + 1;
            list.Add(item);
        }

        /// <summary>
        /// 値が変更時に親コントロールに通知する
        /// </summary>
        private void ValueChangedEvent()
        {
            // The flag is set only while ValueChanged handlers run. A handler that changes a
            // checkbox re-enters here and returns without raising the event again. Calls made one
            // after another, as in SetAllCheck, are not blocked.
            if (this.isValueChanging)
            {
                //無限ループ防止
                return;
            }

            // With no subscribers, nothing is raised and the flag is simply cleared below.
            if (this.ValueChanged != null)
            {
                //ロックをかける
                this.isValueChanging = true;

                // The sender is this control rather than the checkbox that changed, so subscribers
                // read the new state through GetDetails.
                this.ValueChanged(this, EventArgs.Empty);
            }

            //ロックを解除
            this.isValueChanging = false;
        }

        # endregion

        # endregion

        # region フィールド

        /// <summary>
        /// コントロールの値の変更時に発生するイベントハンドラの無限ループ防止用フラグです。
        /// </summary>
        private bool isValueChanging;

        #endregion
    }
}
