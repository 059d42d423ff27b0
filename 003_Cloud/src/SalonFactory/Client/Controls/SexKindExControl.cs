/*
 * Extends the sex-kind radio group with a "no preference" radio shown first. It replaces the base
 * radio array so the new radio leads in position and tab order. CheckedChanged is reported only
 * when a different radio than the last reported one fires, and SetKind also checks the new radio
 * for a none kind.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls {
    /// <summary>0:男性 1:女性、値なしの選択ができます。</summary>
    public sealed class SexKindExControl : SexKindControl {
        private RadioButton noneRadio;

        public SexKindExControl() {
            this.SuspendLayout();

            this.noneRadio = new RadioButton();
            // The array order sets both the left-to-right position and the tab order below.
            this.radios = new RadioButton[] { this.noneRadio, this.femaleRadio, this.maleRadio };

            // 
            // noneRadio
            // 
            this.noneRadio.AutoSize = true;
            this.noneRadio.TabStop = true;
            this.noneRadio.Text = "指定なし";
            this.noneRadio.UseVisualStyleBackColor = true;
            this.noneRadio.CheckedChanged += delegate(object sender, EventArgs e) {
                RadioButton r = (RadioButton)sender;
                // Switching fires CheckedChanged on the radio being unchecked (equal to pastRadio,
                // so skipped) and on the one being checked, so each switch is reported once.
                if (r != this.pastRadio) {
                    OnCheckedChanged(e);
                    this.pastRadio = r;
                }
            };

            int index = 0;
            int x = 0;
            foreach (RadioButton radio in radios) {
                radio.Location = new System.Drawing.Point(x, 0);
                radio.TabIndex = index++;
                // Each radio is placed after the previous one's width plus the Offset03_03 gap;
                // tab indices run 0, 1, 2.
                x += radio.Width + Offset.Offset03_03;
            }

            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.noneRadio
            });
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void SetKind(SexKind sexKind) {
            base.SetKind(sexKind);
            // The base sets its own radios first; the none radio is then checked only when the
            // kind reports IsNone.
            this.noneRadio.Checked = sexKind.IsNone();
        }
    }
}
