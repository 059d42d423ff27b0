using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.Shops.Controls
{
    /// <summary>
    /// 店舗運営日報の機能ごとのまとまり（見出しのチェックと、その機能の操作のチェック）です。
    /// 見出しのチェックを変えると操作のチェックが全て同じになり、
    /// 操作のチェックが一つでも付いていれば見出しにチェックが付きます。
    /// </summary>
    public class ReportFuncOperationPanel : Panel
    {
        private CheckBox titleCheck;
        private IList<CheckBox> childCheckBoxes = new List<CheckBox>();
        /// <summary>
        /// Without this flag, checking one child of three would set the title, and the title
        /// handler would then check all three.
        /// </summary>
        private bool isChildChanging;

        public ReportFuncOperationPanel()
        {
            titleCheck = new CheckBox();
            titleCheck.AutoSize = true;
            titleCheck.Location = new Point(6, 2);
            titleCheck.CheckedChanged += new EventHandler(titleCheck_CheckedChanged);
            this.Controls.Add(titleCheck);
        }

        /// <summary>見出し</summary>
        public string Title
        {
            get { return titleCheck.Text; }
            set { titleCheck.Text = value; }
        }

        /// <summary>見出しにチェックが付いているか</summary>
        public bool IsSelected
        {
            get { return titleCheck.Checked; }
            set { titleCheck.Checked = value; }
        }

        /// <summary>
        /// このまとまりの操作のチェックを加えます。
        /// </summary>
        public void AddChilidCheckBox(CheckBox checkBox)
        {
            // The child check box is only tracked here; the caller places it on a form.
            childCheckBoxes.Add(checkBox);
            checkBox.CheckedChanged += new EventHandler(childCheck_CheckedChanged);
        }

        private void titleCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (isChildChanging) return;
            // Each child change re-syncs the title to the value it already has, so this does not
            // loop.
            foreach (CheckBox checkBox in childCheckBoxes) checkBox.Checked = titleCheck.Checked;
        }

        private void childCheck_CheckedChanged(object sender, EventArgs e)
        {
            bool any = false;
            foreach (CheckBox checkBox in childCheckBoxes) any |= checkBox.Checked;
            isChildChanging = true;
            titleCheck.Checked = any;
            isChildChanging = false;
        }
    }
}
