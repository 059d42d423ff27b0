/*
 * Shows a horizontal row of three radio buttons for female, male and unknown, and turns the
 * selection into a SexKind value and back. The constructor builds the buttons, labels them by
 * index and hooks each one's CheckedChanged to a shared handler that forwards to this control's
 * own CheckedChanged event. OnLayout places the buttons left to right and sizes the control to fit
 * them, so Size cannot be set from outside. GetKind reads the checked button and SetKind checks
 * the matching one, with unknown selected by default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls
{
    /// <summary>性別選択コントロール２ (不明を含む) </summary>
    public class SexKind2Control : AbstractControlBase
    {
        #region フィールド
        protected RadioButton femaleRadio;
        protected RadioButton maleRadio;
        protected RadioButton unknownRadio;
        /// <summary>
        /// Fixed order female, male, unknown; the constructor pairs each entry by index with the
        /// labels array, and OnLayout lays them out in this order.
        /// </summary>
        protected RadioButton[] radios;
        /// <summary>
        /// Last button whose CheckedChanged was forwarded; the handler compares against it to drop
        /// repeat notifications.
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
            // Assigned values are discarded; the real size is computed in OnLayout from the
            // buttons.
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
        public SexKind2Control()
        {
            this.SuspendLayout();

            this.femaleRadio = new RadioButton();
            this.maleRadio = new RadioButton();
            this.unknownRadio = new RadioButton();
            this.radios = new[] {
                femaleRadio, maleRadio, unknownRadio
            };

            var i = 0;
            var pos = 0;
            var labels = new[]
            {
                "女", "男", "不明",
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
                    // Forwarding only when the sender differs from the last forwarded button means
                    // repeated notifications from the same button raise nothing.
                    if (radio != this.pastRadio)
                    {
                        this.OnCheckedChanged(e);
                        this.pastRadio = radio;
                    }
                };
                i++;
                pos += button.Width + Offset.Offset03_03;
            }
            // This raises the handler while still in the constructor, before anyone can subscribe,
            // so nothing is delivered but pastRadio becomes unknownRadio.
            this.unknownRadio.Checked = true;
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
            // The trailing gap after the last button is removed: for widths 30, 30 and 40 with gap
            // g, pos ends at 100 + 3g and the width is 100 + 2g.
            base.Size = new Size(pos - Offset.Offset03_03, this.radios[0].Height);
        }
        #endregion

        #region メソッド
        public SexKind GetKind()
        {
            if (this.femaleRadio.Checked)
            {
                return SexKind.Female;
            }
            if (this.maleRadio.Checked)
            {
                return SexKind.Male;
            }
            if (this.unknownRadio.Checked)
            {
                return SexKind.Unknown;
            }
            // Reached only if no button is checked, which the default selection and SetKind
            // normally prevent.
            return SexKind.None;
        }
        public virtual void SetKind(SexKind sexKind)
        {
            this.femaleRadio.Checked = sexKind.IsFemale();
            this.maleRadio.Checked = sexKind.IsMale();
            // None is shown as unknown, so after SetKind(None) GetKind returns Unknown rather than
            // None.
            this.unknownRadio.Checked = sexKind.IsUnknown() || sexKind.IsNone();
        }
        #endregion
    }
}
