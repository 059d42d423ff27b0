/*
 * Shows a horizontal row of two radio buttons for female and male and turns the selection into a
 * SexKind value and back. Each button's CheckedChanged goes through a shared handler that forwards
 * to this control's own CheckedChanged event, skipping repeats from the last forwarded button.
 * OnLayout positions the buttons and sizes the control to them, ignoring outside Size assignments.
 * Unlike the three-button variant, nothing is checked at first, so GetKind can return None, and
 * SetKind can clear the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Client.Controls
{
    /// <summary>性別選択コントロール</summary>
    public class SexKindControl : AbstractControlBase
    {
        #region フィールド
        protected RadioButton femaleRadio;
        protected RadioButton maleRadio;
        protected RadioButton[] radios;
        /// <summary>
        /// Last button whose CheckedChanged was forwarded; null at start and after SetKind clears
        /// the selection.
        /// </summary>
        protected RadioButton pastRadio;
        #endregion

        #region プロパティ
        #region Size

        /// <summary>
        /// コントロールのサイズを提供します。
        /// </summary>
        [ReadOnly(true)]
        public new Size Size
        {
            get
            {
                return base.Size;
            }
            // Assigned values are ignored; OnLayout derives the size from the buttons.
            set
            {
                // ReadOnly
            }
        }

        #endregion

        #region Text
        /// <summary>テキスト（読み取り専用）</summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public new string Text
        {
            get
            {

                return base.Text;
            }
        }
        #endregion
        #endregion

        #region 独自イベント
        #region 選択変更時

        public event EventHandler CheckedChanged;

        /// <summary>
        /// 拡張イベント ： 選択変更時
        /// </summary>
        /// <param name="e">イベントデータ</param>
        protected void OnCheckedChanged(EventArgs e)
        {
            if (CheckedChanged != null)
            {
                this.CheckedChanged(this, e);
            }
        }
        #endregion
        #endregion

        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        public SexKindControl()
        {
            this.SuspendLayout();

            this.femaleRadio = new RadioButton();
            this.maleRadio = new RadioButton();
            this.radios = new[] {
                femaleRadio, maleRadio,
            };

            var i = 0;
            var pos = 0;
            var labels = new[]
            {
                "女", "男",
            };
            foreach (var button in this.radios)
            {
                button.AutoSize = true;
                button.Location = new Point(pos, 0);
                button.TabIndex = i;
                button.TabStop = true;
                button.Text = labels[i];
                button.UseVisualStyleBackColor = true;
                button.CheckedChanged += (sender, e) =>
                {
                    var radio = (RadioButton)sender;
                    // Only a change to a different button than the last forwarded one raises
                    // CheckedChanged.
                    if (radio != this.pastRadio)
                    {
                        this.OnCheckedChanged(e);
                        this.pastRadio = radio;
                    }
                };
                i++;
                pos += button.Width + Offset.Offset03_03;
            }
            // No button is checked after construction, so GetKind returns None until the user
            // picks one or SetKind is called.
            this.Controls.AddRange(this.radios);

            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region  レイアウト
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            var pos = 0;
            foreach (var button in this.radios)
            {
                button.Left = pos;
                pos += button.Width + Offset.Offset03_03;
            }
            // Width is the button widths plus one gap between each pair; for widths 30 and 30 with
            // gap g it is 60 + g, and the height is the female button's.
            base.Size = new Size(pos - Offset.Offset03_03, this.radios[0].Height);
        }
        #endregion

        #region メソッド
        public Cloud.SalonFactory.Common.Types.SexKind GetKind()
        {
            if (this.femaleRadio.Checked)
            {
                return Common.Types.SexKind.Female;
            }
            if (this.maleRadio.Checked)
            {
                return Common.Types.SexKind.Male;
            }
            // Returned whenever neither button is checked, such as right after construction or
            // after SetKind with a value that is neither female nor male.
            return Common.Types.SexKind.None;
        }
        public void SetKind(Cloud.SalonFactory.Common.Types.SexKind sexKind)
        {
            this.femaleRadio.Checked = sexKind.IsFemale();
            this.maleRadio.Checked = sexKind.IsMale();
            // Both buttons end up unchecked when the value is neither female nor male.
            if (!this.femaleRadio.Checked && !this.maleRadio.Checked)
            {
                // Clearing pastRadio makes the next selection raise CheckedChanged even if it is
                // the same button that was forwarded last.
                this.pastRadio = null;
            }
        }
        #endregion
    }
}
