using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
    /// <summary>
    /// DM送付区分(送付可・送付不可)を選択するコントロールです。
    /// </summary>
    public class DMSendKindControl : AbstractControlBase
    {
        private RadioButton ableRadio;
        private RadioButton disableRadio;
        protected RadioButton[] radios;
        protected RadioButton pastRadio;

        /// <summary>
        /// 選択が変化したときのイベントハンドラです。
        /// </summary>
        public event EventHandler CheckedChanged;

        public DMSendKindControl()
        {
            this.SuspendLayout();

            ableRadio = new RadioButton();
            disableRadio = new RadioButton();
            radios = new RadioButton[] { ableRadio, disableRadio };

            int index = 0;
            int pos = 0;
            string[] name = { "送付可", "送付不可" };
            foreach (RadioButton radio in radios)
            {
                radio.AutoSize = true;
                radio.Location = new Point(pos, 0);
                radio.TabIndex = index;
                radio.TabStop = true;
                radio.Text = name[index];
                radio.UseVisualStyleBackColor = true;
                radio.CheckedChanged += delegate(object sender, EventArgs e)
                {
                    RadioButton rb = (RadioButton)sender;
                    // Switching selection raises CheckedChanged on both radios, first on the one
                    // being unchecked. That one still equals pastRadio, so only the newly checked
                    // radio raises the event: one notification per change.
                    if (rb != pastRadio)
                    {
                        OnCheckedChanged(e);
                        pastRadio = rb;
                    }
                };
                index++;
                // This starting position is only provisional. OnLayout recomputes every Left from
                // the real widths.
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
            int left = 0;
            foreach (RadioButton rb in radios)
            {
                rb.Left = left;
                left += rb.Width + 3;
            }
            // Subtracting 3 drops the trailing gap. For example, widths 60 and 70 give 60 + 3 + 70
            // = 133.
            base.Size = new Size(left - 3, radios[0].Height);
        }

        /// <summary>
        /// 現在の選択状態によるDM送付区分を返却します。
        /// </summary>
        public DMSendKind GetKind()
        {
            // Anything but a checked "送付不可" counts as Able, including the state where neither
            // radio is checked.
            return disableRadio.Checked ? DMSendKind.Disable : DMSendKind.Able;
        }

        /// <summary>
        /// 指定のDM送付区分を選択状態にします。
        /// </summary>
        public void SetKind(DMSendKind dmSendKind)
        {
            ableRadio.Checked = dmSendKind.IsAble();
            disableRadio.Checked = !dmSendKind.IsAble();
        }
    }
}
