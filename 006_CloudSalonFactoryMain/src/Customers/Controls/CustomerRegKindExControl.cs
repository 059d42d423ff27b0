/*
 * Lets the user pick one of three customer registration kinds from vertically stacked radio
 * buttons and reports changes through its own CheckedChanged event. The constructor builds the
 * radios in the order normal, none, temp. OnLayout restacks them and sizes the control to fit,
 * while the hiding Size setter discards values. GetKind and SetKind convert between the checked
 * radio and CustomerRegKindEx, with None as the fallback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
    /// <summary>
    /// 顧客登録区分選択用コントロール
    /// </summary>
    public class CustomerRegKindExControl : AbstractControlBase
    {
        /// <summary>
        /// ラジオボタン
        /// </summary>
        protected RadioButton[] radios;

        /// <summary>
        /// 通常顧客＋初回予約キャンセル顧客ラジオボタン
        /// </summary>
        private RadioButton noneRadio;

        /// <summary>
        /// 通常顧客ラジオボタン
        /// </summary>
        private RadioButton normalRadio;
        
        /// <summary>
        /// 初回予約キャンセル顧客ラジオボタン
        /// </summary>
        private RadioButton tempRadio;
        
        /// <summary>
        /// 前回選択されていたラジオ
        /// </summary>
        protected RadioButton pastRadio;
                
        /// <summary>
        /// CheckedChanged
        /// </summary>
        public event EventHandler CheckedChanged;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomerRegKindExControl()
        {
            this.SuspendLayout();

            this.noneRadio = new System.Windows.Forms.RadioButton();
            this.normalRadio = new System.Windows.Forms.RadioButton();
            this.tempRadio = new System.Windows.Forms.RadioButton();
            // Array order sets the display order, the tab order and which text each radio
            // receives.
            this.radios = new RadioButton[] { this.normalRadio, this.noneRadio, this.tempRadio };

            // 各radioの共通処理
            int count = 0;
            int top = 0;
            // Indexed by the same counter as the radios, so these texts must stay in the array's
            // order.
            string[] texts = new string[] { "通常顧客", "通常顧客＋初回予約キャンセル顧客", "初回予約キャンセル顧客" };
            foreach(RadioButton r in this.radios){
                r.AutoSize = true;
                r.Location = new System.Drawing.Point(0, top);
                r.TabIndex = count;
                r.TabStop = true;
                r.Text = texts[count];
                r.UseVisualStyleBackColor = true;
                // Each radio forwards its CheckedChanged to this control's event only when it is
                // not the radio recorded last, and then records itself.
                r.CheckedChanged += new EventHandler((object sender, EventArgs e) => {
                    RadioButton radio = (RadioButton)sender;
                    if(radio != this.pastRadio) {
                        this.OnCheckedChanged(e);
                        this.pastRadio = radio;
                    }
                });
                count++;
                // Vertical gap of 3 pixels, repeated in OnLayout.
                top += r.Height + 3;
            }

            // Controlに追加
            this.Controls.AddRange(this.radios);

            // Layout resumes without an immediate pass and is then run once; that pass calls
            // OnLayout, which sizes the control.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// CheckedChangedイベントを発生させる
        /// </summary>
        /// <param name="e"></param>
        protected void OnCheckedChanged(EventArgs e) {
            if (this.CheckedChanged != null) {
                this.CheckedChanged(this, e);
            }
        }

        /// <summary>
        /// 再描写時の動作
        /// </summary>
        /// <param name="levent"></param>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            // Restacks on every layout pass and sizes the control to the widest radio by the total
            // height minus the trailing gap. Three 16-pixel radios end with top = 57, which gives
            // a height of 54.
            int width = 0;
            int top = 0;
            foreach (RadioButton r in this.radios)
            {
                r.Top = top;
                top += r.Height + 3;
                width = Math.Max(r.Width, width);
            }

            // base.Size is set directly because the Size setter below discards values.
            base.Size = new Size(width, top - 3);
        }

        /// <summary>
        /// サイズ
        /// </summary>
        [ReadOnly(true)]
        public new Size Size
        {
            get
            {
                return base.Size;
            }
            // Assignments through a CustomerRegKindExControl reference are dropped, so the size
            // comes from OnLayout.
            set
            {
                // サイズの上書きは行わない
            }
        }

        /// <summary>
        /// 選択中の区分を取得する
        /// </summary>
        /// <returns></returns>
        public CustomerRegKindEx GetKind()
        {
            // Normal is checked first, then Temp; any other state, including no radio checked,
            // gives None.
            if (this.normalRadio.Checked)
            {
                return CustomerRegKindEx.Normal;
            }
            if (this.tempRadio.Checked)
            {
                return CustomerRegKindEx.Temp;
            }
            return CustomerRegKindEx.None;
        }

        /// <summary>
        /// 値を設定する
        /// </summary>
        /// <param name="customerRegKindEx"></param>
        public void SetKind(CustomerRegKindEx customerRegKindEx){
            // Each radio is set from its matching test, and setting Checked can raise the radios'
            // CheckedChanged and so this control's event.
            this.noneRadio.Checked = customerRegKindEx.IsNone();
            this.normalRadio.Checked = customerRegKindEx.IsNormal();
            this.tempRadio.Checked = customerRegKindEx.IsTemp();
        }

        /// <summary>
        /// Hidden from the designer, and there is no setter through this type.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public new String Text
        {
            get
            {
                return base.Text;
            }
        }
    }
}
