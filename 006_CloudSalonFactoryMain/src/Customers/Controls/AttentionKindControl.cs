/*
 * A two-option radio control for picking an attention kind: "あり" maps to AttentionKind.Attention
 * and "なし" to AttentionKind.Normal. The constructor builds both buttons and wires each one to a
 * shared handler that raises the control's own CheckedChanged. OnLayout places the buttons side by
 * side and sizes the control to fit them. GetKind and SetKind convert between the buttons' checked
 * state and an AttentionKind value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
    /// <summary>
    /// 来店注意区分コントロールです。
    /// </summary>
    public class AttentionKindControl : AbstractControlBase
    {
        private RadioButton normalRadio;
        private RadioButton attentionRadio;
        protected RadioButton[] radios;
        /// <summary>
        /// Holds the button whose change was last forwarded. It starts null, so the first change
        /// event from either button is always forwarded.
        /// </summary>
        protected RadioButton pastRadio;

        /// <summary>
        /// 結果が変化したときのイベントハンドラです。
        /// </summary>
        public event EventHandler CheckedChanged;

        public AttentionKindControl()
        {
            this.SuspendLayout();

            normalRadio = new RadioButton();
            attentionRadio = new RadioButton();
            // This order sets the left-to-right placement and the index into name, so
            // attentionRadio gets "あり" and TabIndex 0.
            radios = new RadioButton[] { attentionRadio, normalRadio };

            int index = 0;
            int pos = 0;
            string[] name = { "あり", "なし" };
            foreach (RadioButton radio in radios)
            {
                radio.AutoSize = true;
                radio.Location = new Point(pos, 0);
                radio.TabIndex = index;
                radio.TabStop = true;
                radio.Text = name[index];
                radio.UseVisualStyleBackColor = true;
                // An event is forwarded only when its sender differs from the last forwarded
                // button, so consecutive events from the same button raise CheckedChanged once.
                radio.CheckedChanged += delegate(object sender, EventArgs e)
                {
                    RadioButton rb = (RadioButton)sender;
                    if (rb != pastRadio)
                    {
                        OnCheckedChanged(e);
                        pastRadio = rb;
                    }
                };
                index++;
                pos += radio.Width + 3;
            }
            this.Controls.AddRange(radios);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected void OnCheckedChanged(EventArgs e)
        {
            if (CheckedChanged != null)
            {
                CheckedChanged(this, e);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int left=0;
            foreach (RadioButton cb in radios)
            {
                cb.Left = left;
                left+=cb.Width+3;
            }
            // The width drops the 3-pixel gap after the last button. For example, widths of 50 and
            // 45 end with left at 101, giving a width of 98. The height comes from the first
            // button.
            base.Size = new Size((left-3), radios[0].Height);
        }

        /// <summary>
        /// サイズを取得または設定します。
        /// </summary>
        [System.ComponentModel.ReadOnly(true)]
        public new Size Size
        {
            get { return base.Size; }
            // The setter ignores the value, so only OnLayout can change the size.
            set { }
        }

        /// <summary>
        /// 現在の選択状態による来店注意区分クラスを返却します。
        /// </summary>
        public AttentionKind GetKind()
        {
            // Any state other than normalRadio being checked returns Attention, including the case
            // where neither button is checked.
            if (normalRadio.Checked)
            {
                return AttentionKind.Normal;
            }
            else
            {
                return AttentionKind.Attention;
            }
        }

        /// <summary>
        /// 規定のデータを選択状態にします。
        /// </summary>
        /// <param name="attentionKind"></param>
        public void SetKind(AttentionKind attentionKind)
        {
            normalRadio.Checked = attentionKind.IsNormal();
            attentionRadio.Checked = attentionKind.IsAttention();
        }

        /// <summary>
        /// 表示テキストを取得します。
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        public new String Text
        {
            get { return base.Text; }
        }
    }
}
