/*
 * Lets the user pick which questionnaire content items go into a receipt template, with one
 * clickable panel per item and a free-text box. Selected panels are kept in a list in the order
 * they were chosen. GetWordList turns that list, in that order, into Word entries. Selection
 * changes raise SelectedKindsChanged, and edits to the free text raise ContentsSChanged.
 */
using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Common.Types;
using static Cloud.SalonFactory.Client.Data.DTO.ReceiptTemplate;

namespace Cloud.SalonFactory.Main.Slips.Controls {

    /// <summary>
    /// 伝票作成：内容
    /// </summary>
    public partial class QuessionnaireContentsControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 選択されている項目
        /// </summary>
        private IList<ReceiptContentsKindPanel> selectedPanels = new List<ReceiptContentsKindPanel>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public QuessionnaireContentsControl()
        {
            InitializeComponent();
            // The designer leaves every panel's ReceiptContentsKind null, so the kinds must be
            // assigned here. Without this, GetWordList would fail when it clones them.
            inDatePanel.ReceiptContentsKind = ReceiptContentsKind.InDate;
            chargePanel.ReceiptContentsKind = ReceiptContentsKind.ChargeEmployee;
            kanaPanel.ReceiptContentsKind = ReceiptContentsKind.Furigana;
            namePanel.ReceiptContentsKind = ReceiptContentsKind.Name;
            birthDayPanel.ReceiptContentsKind = ReceiptContentsKind.BirthDate;
            addressPanel.ReceiptContentsKind = ReceiptContentsKind.Address;
            telPanel.ReceiptContentsKind = ReceiptContentsKind.Tel;
            mailPanel.ReceiptContentsKind = ReceiptContentsKind.Mail;
            introducerPanel.ReceiptContentsKind = ReceiptContentsKind.Introducer;
            freePanel.ReceiptContentsKind = ReceiptContentsKind.QuestionnaireFree;
            salesPanel.ReceiptContentsKind = ReceiptContentsKind.Sales;
        }

        /// <summary>
        /// 選択されているのかが変更されたとき
        /// </summary>
        public event EventHandler SelectedKindsChanged;

        /// <summary>
        /// 自由入力のフォーカスが入ったとき
        /// </summary>
        private void freeTextBox_Enter(object sender, EventArgs e)
        {
            // Focusing the free text box selects its panel once. The Contains check keeps repeated
            // focus from adding the panel again or raising the event again.
            if (selectedPanels.Contains(freePanel)) return;
            freePanel.SetClickedStatus(true);
            selectedPanels.Add(freePanel);
            if (SelectedKindsChanged != null)
            {
                SelectedKindsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// クリック時
        /// </summary>
        private void salesPanel_Click(object sender, EventArgs e)
        {
            // Every panel's Click is wired to this handler, so the clicked panel comes from
            // sender. A click removes the panel if it is already selected and appends it
            // otherwise. Appending to the end sets that item's position in GetWordList.
            var target = sender as ReceiptContentsKindPanel;
            if (selectedPanels.Contains(target))
            {
                selectedPanels.Remove(target);
            }
            else
            {
                selectedPanels.Add(target);
            }
            if (SelectedKindsChanged != null)
            {
                SelectedKindsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 指定しているテンプレートを取得
        /// </summary>
        public IList<Word> GetWordList()
        {
            var result = new List<Word>();
            foreach (var panel in selectedPanels)
            {
                var w = new Word();
                // The kind is cloned so that changes to a returned Word do not reach the panel's
                // own kind.
                w.ContentsKind = panel.ReceiptContentsKind.Clone();
                w.DataSourceKind = DataSourceKind.None;

                // Only the free-input kind "QFR" carries content, which is the current text of
                // freeTextBox. Every other kind is sent with its kind alone.
                if (w.ContentsKind.Kind == "QFR")
                {
                    // 自由入力
                    w.ContentsF1 = freeTextBox.Text;
                }
                result.Add(w);
            }
            return result;
        }

        /// <summary>
        /// 選択されたパネルの数
        /// </summary>
        public Int32 SelectedPanelsCount
        {
            get { return selectedPanels.Count; }
        }

        /// <summary>
        /// 紙幅に合わせた自由入力のサイズを変更
        /// </summary>
        public void SetFreeTextBoxWidth(Int32 receiptWSize)
        {
            freeTextBox.Font = Client.Controls.AbstractOPOSManagerBase.GetFont(this.Font.Size);
            // The width follows the line width for the receipt width and font size, plus 17
            // pixels. For example, if GetLineWidth returns 270, the box becomes 287 wide.
            freeTextBox.Width = Client.Controls.AbstractOPOSManagerBase.GetLineWidth(receiptWSize, this.Font.Size) + 17;
        }

        /// <summary>
        /// すべて選択/選択解除
        /// </summary>
        public void SetAllSelected(bool isSelect)
        {
            // Clearing first and then appending in this fixed array order means that after
            // select-all, GetWordList follows this order rather than the earlier click order.
            selectedPanels.Clear();
            ReceiptContentsKindPanel[] panelList = new ReceiptContentsKindPanel[] {inDatePanel, chargePanel, kanaPanel, namePanel, birthDayPanel, 
                                                                                   addressPanel, telPanel, mailPanel, introducerPanel, freePanel,
                                                                                   salesPanel};
            foreach (var panel in panelList)
            {
                panel.SetClickedStatus(isSelect);
                if (isSelect)
                {
                    selectedPanels.Add(panel);
                }
            }
            // The event is raised for deselecting all as well as for selecting all.
            if (SelectedKindsChanged != null)
            {
                SelectedKindsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 項目の状態を明示的に設定
        /// </summary>
        public void SetWord(Word word)
        {
            // Only the free-input kind is applied. It restores the text, marks the panel selected,
            // and appends it to the list. Words of any other kind change nothing.
            if (word.ContentsKind.Kind == "QFR")
            {
                freeTextBox.Text = word.ContentsF1;
                freePanel.SetClickedStatus(true);
                selectedPanels.Add(freePanel);
                if (SelectedKindsChanged != null)
                {
                    SelectedKindsChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 自由入力が変更
        /// </summary>
        private void freeTextBox_TextChanged(object sender, EventArgs e)
        {
            // This event fires on every text change, including the assignment made in SetWord.
            if (ContentsSChanged != null)
            {
                ContentsSChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 編集が変更されたときのイベント
        /// </summary>
        public event System.EventHandler ContentsSChanged;
    }
}
