/*
 * Presents eleven radio buttons, one for each menu kind, in columns of three and exposes the
 * selection through GetKind and SetKind. The constructor creates the buttons, labels them from a
 * texts array that follows the same order as radios, and routes their CheckedChanged events
 * through one handler. That handler raises this control's CheckedChanged only when the event comes
 * from a button other than the last one reported. OnLayout places the buttons by their measured
 * widths and sizes the control itself, because the public Size setter does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Main.Properties;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Main.Menus.Controls
{
    /// <summary>
    /// メニュー分類コントロールです。
    /// </summary>
    public class ServiceMenuKindControl : AbstractControlBase
    {
        protected RadioButton cutRadio;
        protected RadioButton permanentRadio;
        protected RadioButton colorRadio;
        protected RadioButton stylingRadio;
        protected RadioButton treatmentRadio;
        protected RadioButton relaxationRadio;
        protected RadioButton makeRadio;
        protected RadioButton esthetiqueRadio;
        protected RadioButton nailRadio;
        protected RadioButton dressingRadio;
        protected RadioButton otherRadio;
        protected RadioButton[] radios;

        /// <summary>
        /// The button last reported through CheckedChanged; it is null until the first report.
        /// </summary>
        private RadioButton postRadio;

        /// <summary>
        /// 分類変更時のイベントです。
        /// </summary>
        public event EventHandler CheckedChanged;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public ServiceMenuKindControl()
        {
            this.SuspendLayout();
            //--インスタンス生成
            this.cutRadio = new RadioButton();
            this.permanentRadio = new RadioButton();
            this.colorRadio = new RadioButton();
            this.stylingRadio = new RadioButton();
            this.treatmentRadio = new RadioButton();
            this.relaxationRadio = new RadioButton();
            this.makeRadio = new RadioButton();
            this.esthetiqueRadio = new RadioButton();
            this.nailRadio = new RadioButton();
            this.dressingRadio = new RadioButton();
            this.otherRadio = new RadioButton();
            this.radios = new RadioButton[]{this.cutRadio, this.permanentRadio, this.colorRadio, this.stylingRadio
                                                , this.treatmentRadio, this.relaxationRadio, this.makeRadio, this.esthetiqueRadio
                                                , this.nailRadio, this.dressingRadio, this.otherRadio};

            //--コントロールの作成
            int index = 0;
            int width = 0;
            string[] texts = new string[]{MenuKind.Cut.Name, MenuKind.Permanent.Name, MenuKind.Color.Name, MenuKind.Styling.Name
                                            , MenuKind.Treatment.Name, MenuKind.Relaxation.Name, MenuKind.Make.Name, MenuKind.Esthetique.Name
                                            , MenuKind.Nail.Name, MenuKind.Dressing.Name, MenuKind.Other.Name};
            foreach (RadioButton radio in this.radios)
            {
                //--初期値
                radio.AutoSize = true;
                // Provisional grid position, for example index 4 lands in column 1, row 1 at (100,
                // 20); OnLayout later replaces x with a value based on width.
                radio.Location = new Point(index / 3 * 100, index % 3 * 20);
                //--名称
                radio.TabIndex = index;
                radio.TabStop = true;
                // texts is read with the same index as radios, so the two arrays must keep the
                // same order and length.
                radio.Text = texts[index];
                radio.UseVisualStyleBackColor = true;
                radio.CheckedChanged += (object sender, EventArgs e) =>
                {
                    RadioButton r = (RadioButton)sender;
                    // Events from the last reported button are dropped. For example, with Cut last
                    // reported, moving to Color drops Cut's unchecking event, raises once for
                    // Color and then stores Color.
                    if (r != this.postRadio)
                    {
                        this.OnCheckedChanged(e);
                        this.postRadio = r;
                    }
                };
                index++;
                width += radio.Width + 3;
            }
            this.Controls.AddRange(this.radios);

            // ResumeLayout(false) skips the pending layout, and PerformLayout then runs OnLayout
            // once so the buttons are placed by their measured widths.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 分類更新時のイベントです。
        /// </summary>
        protected void OnCheckedChanged(EventArgs e)
        {
            if (this.CheckedChanged != null)
            {
                this.CheckedChanged(this, e);
            }
        }

        /// <summary>
        /// レイアウトイベントです。
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            //--初期化
            int index = 0;
            int width = 0;
            int maxWidth = 0;

            foreach (RadioButton radio in this.radios)
            {
                // maxWidth holds the widest button of the current column of three.
                maxWidth = Math.Max(maxWidth, radio.Width);
                radio.Location = new Point(width, index % 3 * 20);
                // After the third button of a column, the next column starts at that column's
                // widest button plus a 40 pixel gap; with column widths 50, 60 and 70, the columns
                // start at x 0, 90 and 190.
                if (index % 3 == 2)
                {
                    //--横ラインを折り返す位置を計算
                    width += maxWidth + 40;
                    maxWidth = 0;
                }
                index++;
            }
            // A last column with fewer than three buttons adds its width without the gap; with
            // eleven buttons the fourth column holds two, so if it is 45 wide the control becomes
            // 190 + 70 + 40 + 45 = 345 wide.
            if (index % 3 != 0)
            {
                width += maxWidth;
            }

            //--サイズ変更
            base.Size = new Size(width, 40 + radios[2].Height);
        }

        /// <summary>
        /// サイズを取得または設定します。
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        public new Size Size
        {
            get { return base.Size; }
            // Assignments are ignored; only OnLayout sets the size, through base.Size.
            set { }
        }

        /// <summary>
        /// 選択されているメニュー分類を返します。
        /// </summary>
        /// <returns>選択されているメニュー分類</returns>
        public MenuKind GetKind()
        {
            // Buttons are tested in a fixed order, and if none is checked, as before any SetKind
            // or click, None is returned.
            if (this.cutRadio.Checked)
                return MenuKind.Cut;
            else if (this.permanentRadio.Checked)
                return MenuKind.Permanent;
            else if (this.colorRadio.Checked)
                return MenuKind.Color;
            else if (this.stylingRadio.Checked)
                return MenuKind.Styling;
            else if (this.treatmentRadio.Checked)
                return MenuKind.Treatment;
            else if (this.relaxationRadio.Checked)
                return MenuKind.Relaxation;
            else if (this.makeRadio.Checked)
                return MenuKind.Make;
            else if (this.esthetiqueRadio.Checked)
                return MenuKind.Esthetique;
            else if (this.nailRadio.Checked)
                return MenuKind.Nail;
            else if (this.dressingRadio.Checked)
                return MenuKind.Dressing;
            else if (this.otherRadio.Checked)
                return MenuKind.Other;
            else
                return MenuKind.None;
        }

        /// <summary>
        /// メニュー分類を指定します。
        /// </summary>
        /// <param name="menuKind">メニュー分類</param>
        public void SetKind(MenuKind menuKind)
        {
            // Matches on the kind code; an unrecognized code leaves the current selection
            // unchanged, so SetKind cannot clear a selection.
            switch (menuKind.Kind)
            {
                case "CU":
                    this.cutRadio.Checked = true;
                    break;
                case "PE":
                    this.permanentRadio.Checked = true;
                    break;
                case "CO":
                    this.colorRadio.Checked = true;
                    break;
                case "ST":
                    this.stylingRadio.Checked = true;
                    break;
                case "TO":
                    this.treatmentRadio.Checked = true;
                    break;
                case "RE":
                    this.relaxationRadio.Checked = true;
                    break;
                case "MK":
                    this.makeRadio.Checked = true;
                    break;
                case "ES":
                    this.esthetiqueRadio.Checked = true;
                    break;
                case "NA":
                    this.nailRadio.Checked = true;
                    break;
                case "KI":
                    this.dressingRadio.Checked = true;
                    break;
                case "OT":
                    this.otherRadio.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// テキストを取得します。
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(false)]
        public new string Text
        {
            get { return base.Text; }
        }
    }
}
