/*
 * Shows a vertical list of MailConditionPanel rows inside panel1 and re-raises their click, check
 * and value events as events of this list. Rows are 35 pixels tall and placed at (35 - 1) × index,
 * so each row overlaps the one above by one pixel. Every change of selection, whether by click or
 * by SetSelectedPanel, goes through OnSelectedChanging: it raises the cancellable
 * SelectedChanging, then recolors the old and new rows and raises SelectedChanged. After rows are
 * added or removed, panel1's height is recalculated so that this AutoScroll control can scroll
 * through them.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Data;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Main.Shops.Controls
{
    /// <summary>
    /// メール送信条件リストコントロール
    /// </summary>
    public partial class MailConditionListControl : UserControl
    {
        #region　【　定義　】
        /// <summary>
        /// メール送信条件コントロールの高さ
        /// </summary>
        private const int MAIL_CONTROL_HEIGHT = 35;

        /// <summary>
        /// 選択しているメール送信条件
        /// </summary>
        MailConditionPanel selected;
        #endregion

        #region　【　イベント　】
        /// <summary>
        /// 選択したメール送信条件が変わったときのイベント
        /// </summary>
        public event EventHandler SelectedChanged;
        /// <summary>
        /// 有効化するチェックボックスにチェック状態が変わったときのイベント
        /// </summary>
        public event EventHandler CheckedChanged;
        /// <summary>
        /// 選択したメール送信条件が変わるときのイベント
        /// </summary>
        public event CancelEventHandler SelectedChanging;
        /// <summary>
        /// 値が変更したときのイベント
        /// </summary>
        public event EventHandler ValueChanged;
        #endregion

        #region 【 初期処理 】
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MailConditionListControl()
        {
            InitializeComponent();
        }
        #endregion

        #region 【 プロパティ 】
        /// <summary>
        /// 選択しているメール送信条件
        /// </summary>
        public MailConditionPanel Selected
        {
            // Read-only from outside: it changes only through OnSelectedChanging, RemoveSelected
            // or SetConditionList.
            get { return selected; }
        }
        #endregion

        #region 【 メソッド 】
        /// <summary>
        /// メール送信条件コントロールを取得
        /// </summary>
        /// <param name="isSetEvent">イベントを設定する場合true</param>
        /// <returns>メール送信条件コントロール</returns>
        public MailConditionPanel GetMailConditionPanel(bool isSetEvent)
        {
            MailConditionPanel mailControl = new MailConditionPanel();
            // The row count is read before this panel joins panel1, so it gives the new row's
            // index; with two rows already present the new one goes at y = 34 × 2 = 68.
            mailControl.Location = new System.Drawing.Point(0, (MAIL_CONTROL_HEIGHT - 1) * panel1.Controls.Count);
            mailControl.Size = new System.Drawing.Size(panel1.Width, MAIL_CONTROL_HEIGHT);
            // Assigning Parent puts the panel in panel1.Controls at once, so the next call counts
            // it.
            mailControl.Parent = panel1;
            // AddConditionList passes false and subscribes the same handlers itself, after
            // ReportMailSetting and IsChecked have been assigned.
            if (isSetEvent)
            {
                mailControl.PanelClick += new CancelEventHandler(mailConditionPanel_Click);
                mailControl.CheckedChanged += new EventHandler(mailConditionPanel_CheckedChanged);
                mailControl.ValueChanged += new EventHandler(mailConditionPanel_ValueChanged);
            }
            return mailControl;
        }

        /// <summary>
        /// メール送信条件リストを追加する
        /// </summary>
        /// <param name="list">メール送信条件リスト</param>
        public void AddConditionList(IList<ReportMailSetting> list)
        {
            if (list == null) return;

            MailConditionPanel panel;
            foreach (ReportMailSetting mailSetting in list)
            {
                panel = GetMailConditionPanel(false);
                // The panel keeps the result of Clone rather than the caller's object, and
                // GetValueChangedList hands back clones again.
                panel.ReportMailSetting = mailSetting.Clone();
                panel.IsChecked = mailSetting.ActiveKind.IsActive();
                panel.PanelClick += new CancelEventHandler(mailConditionPanel_Click);
                panel.CheckedChanged += new EventHandler(mailConditionPanel_CheckedChanged);
                panel.ValueChanged += new EventHandler(mailConditionPanel_ValueChanged);
                // Clears any change flag left by the loading assignments above, so a freshly
                // loaded row is not reported by GetValueChangedCount or GetValueChangedList.
                panel.IsValueChanged = false;
                panel1.Controls.Add(panel);
            }
            // The height ends at the bottom edge of the last row; for three rows it is 34 × 3 + 1
            // = 103, which is the last row's top (68) plus its height (35).
            panel1.Height = (MAIL_CONTROL_HEIGHT - 1) * panel1.Controls.Count + 1;
        }

        /// <summary>
        /// メール送信条件のリストを全部入れ替え
        /// </summary>
        /// <param name="list">メール送信条件リスト</param>
        public void SetConditionList(IList<ReportMailSetting> list)
        {
            panel1.Controls.Clear();
            // Cleared so Selected does not refer to a panel that has been removed; an empty or
            // null list then leaves nothing selected.
            selected = null;
            AddConditionList(list);
        }

        /// <summary>
        /// 値が変更したコントロールメール送信条件リストを取得
        /// </summary>
        /// <returns>メール送信条件リスト</returns>
        public IList<ReportMailSetting> GetValueChangedList()
        {
            IList<ReportMailSetting> list = new List<ReportMailSetting>();
            // The cast in foreach relies on every child of panel1 being a MailConditionPanel,
            // which holds because only GetMailConditionPanel adds children.
            foreach (MailConditionPanel control in panel1.Controls)
            {
                if (control.IsValueChanged)
                {
                    list.Add(control.ReportMailSetting.Clone());
                }
            }
            return list;
        }

        /// <summary>
        /// メール送信条件リストコントロールから選択しているメール送信条件を削除
        /// </summary>
        public void RemoveSelected()
        {
            // With nothing selected there is nothing to remove, and no layout change happens.
            if (selected == null)
                return;

            panel1.Controls.Remove(selected);
            selected.Dispose();
            selected = null;

            // Restacks the remaining rows from the top so no gap is left; removing the middle of
            // three rows moves the third from y = 68 to y = 34.
            int i = 0;
            foreach (MailConditionPanel mailControl in panel1.Controls)
            {
                mailControl.Location = new System.Drawing.Point(0, (MAIL_CONTROL_HEIGHT - 1) * i);
                i++;
            }
            panel1.Height = (MAIL_CONTROL_HEIGHT - 1) * panel1.Controls.Count + 1;
        }

        /// <summary>
        /// 値を変更したメール送信条件の数を取得
        /// </summary>
        /// <returns>変更したの数</returns>
        public int GetValueChangedCount()
        {
            int count = 0;
            foreach (MailConditionPanel mailControl in panel1.Controls)
            {
                if (mailControl.IsValueChanged)
                    count++;
            }
            return count;
        }

        /// <summary>
        /// 条件番号により選択して下さい
        /// </summary>
        /// <param name="conditionNumber">条件番号</param>
        public void SetSelectedPanel(int conditionNumber)
        {
            // Only the first row whose ConditionNumber matches is used, and no match leaves the
            // selection as it is. Unlike a click, the current selection is not skipped, so
            // SelectedChanging and SelectedChanged are raised even if it is already selected.
            foreach (MailConditionPanel mailControl in panel1.Controls)
            {
                if (mailControl.ReportMailSetting.ConditionNumber == conditionNumber)
                {
                    OnSelectedChanging(mailControl, new CancelEventArgs());
                    break;
                }
            }
        }
        #endregion

        #region 【 イベント 】

        /// <summary>
        /// メール送信条件がクリック時
        /// </summary>
        private void mailConditionPanel_Click(object sender, CancelEventArgs e)
        {
            MailConditionPanel panel = sender as MailConditionPanel;

            // Clicking the row that is already selected only gives it focus again and raises no
            // selection events.
            if (selected == panel)
            {
                selected.Focus();
                return;
            }

            OnSelectedChanging(sender, e);
        }

        /// <summary>
        /// 有効化にチェック変更時
        /// </summary>
        private void mailConditionPanel_CheckedChanged(object sender, EventArgs e)
        {
            // Re-raised with the list as sender and empty arguments, so subscribers cannot tell
            // which row changed from the arguments alone.
            if (CheckedChanged != null)
            {
                CheckedChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 値が変更時
        /// </summary>
        private void mailConditionPanel_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// コンントールリストのサイズ変更時
        /// </summary>
        private void MailConditionListControl_SizeChanged(object sender, EventArgs e)
        {
            //scrollbar長さ
            panel1.Width = this.Width - 21;
        }
        #endregion

        #region 【プライベートメソッド】

        /// <summary>
        /// 選択したメール送信条件が変わるとき
        /// </summary>
        /// <param name="sender">選択するメール送信条件</param>
        /// <param name="e">キャンセル可能なイベント引数</param>
        private void OnSelectedChanging(object sender, CancelEventArgs e)
        {
            // The sender here is the row that should become selected, not the control that raised
            // the event.
            MailConditionPanel panel = sender as MailConditionPanel;
            if (SelectedChanging != null)
            {
                SelectedChanging(this, e);
            }

            // A subscriber that sets Cancel keeps the old selection highlighted and gives it focus
            // again.
            if (e.Cancel)
            {
                // 変更をキャンセル
                if (selected != null)
                    selected.Focus();
                return;
            }

            // The previous row goes back to the unselected color and gets ChangeVisible(false)
            // before the new row takes over; the new row is only recolored here.
            if (selected != null)
            {
                selected.BackColor = SalonFactoryCommon.Colors.CellUnSelected;
                selected.ChangeVisible(false);
            }
            selected = panel;
            selected.BackColor = SalonFactoryCommon.Colors.Shop_CellSelected;

            if (SelectedChanged != null)
            {
                SelectedChanged(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
