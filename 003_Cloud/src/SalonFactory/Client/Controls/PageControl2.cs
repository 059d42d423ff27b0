/*
 * A pager bar with ≪ and ＜ buttons, nine clickable number labels, and ＞ and ≫ buttons, arranged in
 * one centered row. The labels' Text holds the page numbers themselves: the arrow handlers rewrite
 * those numbers to shift the visible window, and the label click handler reads one back with
 * int.Parse to set SelectedPage, keeping the previous value in PastPage. Each handler that shifts
 * the window or selects a page restyles the labels and raises PageChanged. MaxPage caps how far
 * the forward buttons go, and OnLayout uses it to decide how many labels to show.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Cloud.SalonFactory.Client.Controls
{
    /// <summary>
    /// クラウドページングコントロール
    /// </summary>
    public class PageControl2 : AbstractControlBase
    {

        /// <summary>
        /// Backing delegate for PageChanged; the handlers raise it only when at least one
        /// subscriber is attached.
        /// </summary>
        private EventHandler pageChanged;

        private ButtonS downDownButton;
        private ButtonS downButton;
        private ButtonS upButton;
        private ButtonS upUpButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Index 0 is the leftmost label; the arrow handlers treat the first and last entries as
        /// the bounds of the visible window.
        /// </summary>
        private System.Windows.Forms.Label[] pageLabels;
        /// <summary>
        /// Highest page; it stays 0 until MaxPage is set, and OnLayout then hides every label.
        /// </summary>
        private int maxPage;
        private int pastPage;
        /// <summary>
        /// Page drawn in red and bold. It can lie outside the nine visible numbers, in which case
        /// no label is highlighted.
        /// </summary>
        private int selectedPage;

        /// <summary>
        /// <para>ページまたは件数が変更された時に発生します。</para>
        /// </summary>
        [Category("アクション"), Description("ページまたは件数が変更された時に発生します。")]
        public event System.EventHandler PageChanged
        {
            // Synchronized locks this instance for add and remove only. Raising the event reads pageChanged
            // without that lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { pageChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { pageChanged -= value; }
        }

        // 先頭・最終と押された時に1ページあたりに何部変化するか
        private int incAndDecValue = 9;

        /// <summary>
        /// コントロールと表示の初期化を行います。
        /// </summary>
        public PageControl2()
        {
            //▼===============================2016/02/03 add===================================
            //初期化
            this.SuspendLayout();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            // This order fixes the left-to-right order in OnLayout and the count of nine that the
            // loops below assume.
            this.pageLabels = new System.Windows.Forms.Label[] { label1, label2, label3, label4, label5, label6, label7, label8, label9 };
            this.downDownButton = new Cloud.SalonFactory.Client.Controls.ButtonS();
            ((System.ComponentModel.ISupportInitialize)(this.downDownButton)).BeginInit();
            // 
            // downDownButton
            //
            this.downDownButton.Location = new System.Drawing.Point(0, 0);
            this.downDownButton.Name = "downDownButton";
            this.downDownButton.Size = new System.Drawing.Size(33, 22);
            this.downDownButton.TabIndex = 0;
            this.downDownButton.TabStop = false;
            this.downDownButton.Text = "≪";
            this.downDownButton.Click += new System.EventHandler(this.downDownButton_Click);
            //
            this.downButton = new Cloud.SalonFactory.Client.Controls.ButtonS();
            ((System.ComponentModel.ISupportInitialize)(this.downButton)).BeginInit();
            // 
            // downButton
            // 
            this.downButton.Location = new System.Drawing.Point(0, 0);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(21, 22);
            this.downButton.TabIndex = 1;
            this.downButton.TabStop = false;
            this.downButton.Text = "＜";
            this.downButton.Click += new System.EventHandler(this.downButton_Click);
            //
            this.upButton = new Cloud.SalonFactory.Client.Controls.ButtonS();
            ((System.ComponentModel.ISupportInitialize)(this.upButton)).BeginInit();
            // 
            // upButton
            // 
            this.upButton.Location = new System.Drawing.Point(0, 0);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(21, 22);
            this.upButton.TabIndex = 11;
            this.upButton.TabStop = false;
            this.upButton.Text = "＞";
            this.upButton.Click += new System.EventHandler(this.upButton_Click);
            //
            this.upUpButton = new Cloud.SalonFactory.Client.Controls.ButtonS();
            ((System.ComponentModel.ISupportInitialize)(this.upUpButton)).BeginInit();
            // 
            // upUpButton
            // 
            this.upUpButton.Location = new System.Drawing.Point(0, 0);
            this.upUpButton.Name = "upUpButton";
            this.upUpButton.Size = new System.Drawing.Size(33, 22);
            this.upUpButton.TabIndex = 12;
            this.upUpButton.TabStop = false;
            this.upUpButton.Text = "≫";
            this.upUpButton.Click += new System.EventHandler(this.upUpButton_Click);

            // Labels start as 1 to 9. Text is read back with int.Parse, so it must stay a plain
            // decimal number.
            for (int i = 0; i < 9; i++)
            {
                var label = pageLabels[i];
                label.AutoSize = true;
                label.Cursor = System.Windows.Forms.Cursors.Hand;
                label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline
                    , System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                label.Location = new System.Drawing.Point(0, 0);
                // Tab indexes 2 to 10 place the labels between the back buttons (0 and 1) and the
                // forward buttons (11 and 12).
                label.TabIndex = 2 + i;
                label.Text = (i + 1).ToString();
                label.Click += new System.EventHandler(this.pageNumber_Click);
            }
            // Page 1 starts selected, but no label is styled as selected until a click or a window
            // shift restyles them.
            this.selectedPage = 1;


            this.Controls.Add(this.downDownButton);
            this.Controls.Add(this.downButton);
            this.Controls.AddRange(this.pageLabels);
            this.Controls.Add(this.upButton);
            this.Controls.Add(this.upUpButton);
            ((System.ComponentModel.ISupportInitialize)(this.downDownButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.downButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upUpButton)).EndInit();
            // Layout stays suspended while the children are added, so OnLayout runs once, through
            // PerformLayout, after every button and label exists.
            this.ResumeLayout(false);
            this.PerformLayout();
            //▲===============================2016/02/03 add=================================

        }

        /// <summary>
        /// 選択されたページを取得・設定を行います。
        /// </summary>
        public int SelectedPage
        {
            get
            {
                return this.selectedPage;
            }
            set
            {
                // No range check and no restyling: label colors and fonts update only on the next
                // click or window shift, and PageChanged is not raised.
                this.selectedPage = value;    
            }
        }

        /// <summary>
        /// 以前に選択されていたページを取得します。
        /// </summary>
        public int PastPage
        {
            get { return this.pastPage; }
        }

        /// <summary>
        /// 最大ページを取得・設定します。
        /// </summary>
        public int MaxPage
        {
            get
            { 
                return this.maxPage; 
            }
            set
            {
                this.pastPage = value < this.pastPage ? value : this.pastPage;
                this.maxPage = value;
                // pastPage ends as 1 for a positive maximum and 0 otherwise. The label texts and
                // selectedPage are left as they are, and the number of visible labels changes only
                // on the next layout.
                this.pastPage = value > 0 ? 1 : 0;
                
            }
        }

        void pageUpDown_ValueChanged(object sender, EventArgs e)
        {
        }
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // Nothing is arranged while the control has no width.
            if (this.Width > 0)
            {
                // At most nine labels are placed; with MaxPage 4, labels 0 to 3 are shown and the
                // other five are hidden in the loop below.
                var labelCount = Math.Min(this.maxPage, 9);
                var labelsWidth = 0;
                for (int i = 0; i < labelCount; i++)
                {
                    var label = this.pageLabels[i];
                    // Each label takes its auto-sized width plus a 6-pixel gap.
                    labelsWidth += label.Width + 6;
                }
                // Width of the whole row: the back pair's widths and gaps counted twice (the
                // forward pair has the same widths), plus the labels. With buttons 33 and 21 and
                // nine labels 10 pixels wide: (33 + 21 + 18) * 2 + 9 * 16 - 6 = 282, which matches
                // the span the placement below produces.
                int totalWidth = (this.downDownButton.Width + this.downButton.Width + 18) * 2 + labelsWidth - 6;
                // The row height is the ≪ button's height (22). Labels are centered vertically in
                // it, and it becomes the control's height.
                int topTop = this.downDownButton.Height;

                // Left margin that centers the row. If the control is narrower than the row, the
                // margin is 0 and the control is widened at the end.
                var hideWidth = Math.Max(0, (this.Width - totalWidth) / 2);
                this.downDownButton.Left = hideWidth;
                hideWidth += this.downDownButton.Width + 6;
                this.downButton.Left = hideWidth;
                hideWidth += this.downButton.Width + 12;
                for (int i = 0; i < labelCount; i++)
                {
                    var label = this.pageLabels[i];
                    label.Visible = true;
                    label.Top = (topTop - label.Height) / 2;
                    label.Left = hideWidth;
                    hideWidth += label.Width + 6;
                }
                for (int i = labelCount; i < 9; i++)
                {
                    var label = this.pageLabels[i];
                    label.Visible = false;
                }
                hideWidth += 6;
                this.upButton.Left = hideWidth;
                hideWidth += this.upButton.Width + 6;
                this.upUpButton.Left = hideWidth;
                // Grows the width to fit the row but never shrinks it; the height is always reset
                // to the button height.
                this.Size = new Size(Math.Max(this.Width, totalWidth), topTop);
            }

        }
        private void ButtonEnabledChange()
        {
            this.downDownButton.Enabled = this.selectedPage < 5;
            this.downButton.Enabled = this.selectedPage <= 1;
            this.downButton.Enabled = this.selectedPage >= this.maxPage;
            this.downButton.Enabled = this.selectedPage > this.maxPage;
        }

        /// <summary>
        /// Highlights the clicked label, resets the others, and takes the clicked number as the
        /// selected page.
        /// </summary>
        private void pageNumber_Click(object sender, EventArgs e)
        {

            foreach (var item in this.pageLabels)
            {
                var isSelect = item == (Label)sender;
                // Matching is by label identity here. The other handlers match by text.
                item.Font = GetFont(item.Font, isSelect);
                item.ForeColor = isSelect ? Color.Red : Color.Black;
                if (isSelect)
                {
                    // This also runs when the already selected label is clicked again, which
                    // leaves PastPage equal to SelectedPage.
                    this.pastPage = this.selectedPage;
                    this.selectedPage = int.Parse(item.Text);
                }
            }

            // Raised on every label click, even when the selection did not change.
            if (pageChanged!=null)
            {
                pageChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Moves the window back nine pages, clamped so the first label is at least 1. A first
        /// label of 12 gives 3 to 11, and 5 gives 1 to 9.
        /// </summary>
        private void downDownButton_Click(object sender, EventArgs e)
        {
            // The window is already at the start, so nothing changes and no event is raised.
            if (this.pageLabels[0].Text == "1")
                return;

            var newValue = int.Parse(this.pageLabels[0].Text) - incAndDecValue;
            var nextNum = newValue < 1 ? 1 : newValue;
            foreach (var item in this.pageLabels)
            {
                item.Text = nextNum.ToString();
                // Matching by text means the highlight follows the page number, not the label's
                // position.
                item.Font = GetFont(item.Font, item.Text == this.selectedPage.ToString());
                item.ForeColor = item.Text == this.selectedPage.ToString() ? Color.Red : Color.Black;
                nextNum++;
            }

            if (pageChanged != null)
            {
                pageChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Shifts every label down one page. The guard on the first label stops the numbers from
        /// reaching 0.
        /// </summary>
        private void downButton_Click(object sender, EventArgs e)
        {
            if (this.pageLabels[0].Text == "1")
                return;

            int i;
            foreach (var item in this.pageLabels)
            {
                i = int.Parse(item.Text);
                item.Text = (i - 1).ToString();
                item.Font = GetFont(item.Font, item.Text == this.selectedPage.ToString());
                item.ForeColor = item.Text == this.selectedPage.ToString() ? Color.Red : Color.Black;
            }

            if (pageChanged != null)
            {
                pageChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Shifts every label up one page unless the last label already reaches MaxPage. With
        /// MaxPage 5 and labels 1 to 9, the guard stops at once because 9 &gt;= 5.
        /// </summary>
        private void upButton_Click(object sender, EventArgs e)
        {
            if (int.Parse(this.pageLabels[this.pageLabels.Length - 1].Text) >= this.maxPage)
                return;

            int i;
            foreach (var item in this.pageLabels)
            {
                i = int.Parse(item.Text);
                item.Text = (i + 1).ToString();
                item.Font = GetFont(item.Font, item.Text == this.selectedPage.ToString());
                item.ForeColor = item.Text == this.selectedPage.ToString() ? Color.Red : Color.Black;
            }

            if (pageChanged != null)
            {
                pageChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Fills from the last label backwards. The last label shows the smaller of its number plus
        /// nine and MaxPage, but never less than nine, and the others count down from it. With MaxPage 20, a last label of 9
        /// gives 10 to 18, and 15 gives 12 to 20.
        /// </summary>
        private void upUpButton_Click(object sender, EventArgs e)
        {
            // This is an exact text comparison, so a last label beyond MaxPage does not stop here.
            // With MaxPage 5 and labels 1 to 9, the new value 18 is clamped to 5 and then raised
            // to 9, leaving the labels at 1 to 9 while the event is still raised.
            if (this.pageLabels[this.pageLabels.Length - 1].Text == this.maxPage.ToString())
                return;

            var newValue = int.Parse(this.pageLabels[this.pageLabels.Length - 1].Text) + incAndDecValue;
            var num = newValue > this.maxPage ? this.maxPage : newValue;
            num = Math.Max(num, this.pageLabels.Length);
            for (int i = this.pageLabels.Length - 1; i >= 0; i--)
            {
                var item = this.pageLabels[i];
                item.Text = (num).ToString();
                item.Font = GetFont(item.Font, item.Text == this.selectedPage.ToString());
                item.ForeColor = item.Text == this.selectedPage.ToString() ? Color.Red : Color.Black;
                num--;
            }

            if (pageChanged != null)
            {
                pageChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns a new Font with the prototype's family and size and exactly one style: Bold for
        /// the selected page, Underline for the others. The selected label therefore loses its
        /// underline.
        /// </summary>
        private Font GetFont(Font prototype, bool isSelected)
        {
            return isSelected ? new Font(prototype, FontStyle.Bold)
                              : new Font(prototype, FontStyle.Underline);
        }
    }
}
