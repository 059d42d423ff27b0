using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls
{
    public class MenuKindCheckedList : CheckedListControl
    {
        private IList<MenuKind> menuKindList;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public MenuKindCheckedList()
        {
            this.SuspendLayout();
            // 
            // MenuKindCheckedList
            // 
            this.FormattingEnabled = true;
            this.Size = new System.Drawing.Size(120, 46);
            this.DisplayMember = "Name";
            this.TabIndex = 0;
            this.ValueMember = "Kind";
            this.CheckOnClick = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// 値を設定する(ロジックの都合でdata-bindは使用しない）
        /// </summary>
        public void SetMenuKindList()
        {
            Items.Clear();
            menuKindList = MenuKind.MenuKinds;
            this.SetCheckedMenuKindList(menuKindList);
        }
        /// <summary>
        /// 値を取得する
        /// </summary>
        /// <returns></returns>
        public IList<MenuKind> GetCheckedMenuKindList()
        {
            var list = new List<MenuKind>();
                        
            foreach (var checkedItem in this.CheckedItems)
            {
                list.Add((MenuKind)checkedItem);
            }

            return list;
        }

        /// <summary>
        /// 値を設定する
        /// </summary>
        /// <param name="checkedList">チェック対象の値（デフォルト状態を指定）</param>
        public void SetCheckedMenuKindList(IList<MenuKind> checkedList)
        {
            Items.Clear();

            if (menuKindList == null)
            {
                return;
            }

            // 全体を表示
            foreach (var menuKind in menuKindList)
            {
                this.Items.Add(menuKind, checkedList.Contains(menuKind));
            }


            OnItemChecked(EventArgs.Empty);
        }

        /// <summary>
        /// 選択値を文字列で取得する
        /// </summary>
        /// <returns></returns>
        public string GetCheckedText()
        {
            StringBuilder sb = new StringBuilder();

            foreach (var kind in CheckedItems)
            {
                sb.Append(((MenuKind)kind).Kind + ",");
            }

            if (sb.Length >= 1)
                sb = sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }

        /// <summary>
        /// 文字列を元に選択値を設定する
        /// </summary>
        /// <param name="checkedText"></param>
        public void SetCheckedText(string checkedText)
        {
            IList<string> kindList = new List<string>(checkedText.Split(','));

            Items.Clear();

            if (menuKindList == null)
            {
                return;
            }

            // 全体を表示
            foreach (MenuKind kind in menuKindList)
            {
                this.Items.Add(kind, kindList.Contains(kind.Kind));
            }

            OnItemChecked(EventArgs.Empty);
        }

        /// <summary>
        /// テキストを取得
        /// 複数値を半角文字で連結して返す
        /// </summary>
        /// <returns></returns>
        public string GetText()
        {
            StringBuilder sb = new StringBuilder();

            foreach (MenuKind kind in CheckedItems)
            {
                sb.Append(kind.Name.ToString() + "、");
            }

            if (sb.Length >= 1)
                sb = sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }

        [ReadOnly(true)]
        [Browsable(false)]
        public new string Text { get { return base.Text; } }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MenuKindCheckedList
            // 
            this.ResumeLayout(false);
        }
    }
}
