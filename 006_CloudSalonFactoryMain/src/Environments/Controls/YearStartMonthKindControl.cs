/*
 * Offers two radio buttons, 年 and 年度, which choose between the Month1 and Month4 values of
 * YearStartMonthKind. Both buttons forward their CheckedChanged to the control's own
 * CheckedChanged event. OnLayout places the second button beside the first and sizes the control
 * to fit both. GetKind and SetKind convert between the radio states and the kind, while Size
 * ignores assignments and Text is exposed read-only.
 */
namespace Cloud.SalonFactory.Main.Environments.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Cloud.SalonFactory.Client.Controls;
    using Cloud.SalonFactory.Common.Types;


    /// <summary>
    /// 年度の開始月種別を指定するコントロールです。
    /// </summary>
    public sealed class YearStartMonthKindControl : AbstractControlBase
    {
        private RadioButton month1Radio;
        private RadioButton month4Radio;

        //////////////////////////////////////////////////
        // コンストラクタ

        /// <summary>
        /// コントロールの新しいインスタンスを初期化します。
        /// </summary>
        public YearStartMonthKindControl()
        {
            this.SuspendLayout();

            this.month1Radio = new RadioButton();
            this.month1Radio.AutoSize = true;
            // Month1 starts checked, so GetKind returns Month1 until SetKind or the user changes
            // it.
            this.month1Radio.Checked = true;
            this.month1Radio.Location = new Point(0, 0);
            this.month1Radio.TabIndex = 0;
            this.month1Radio.TabStop = true;
            this.month1Radio.Text = "年";
            this.month1Radio.UseVisualStyleBackColor = true;
            // Each switch between the buttons raises CheckedChanged twice: once from the button
            // that turns off and once from the one that turns on.
            this.month1Radio.CheckedChanged += (sender, e) => {
                OnCheckedChanged(e);
            };

            this.month4Radio = new RadioButton();
            this.month4Radio.AutoSize = this.month1Radio.AutoSize;
            // This initial gap of 3 is replaced by a gap of 6 on the first layout pass.
            this.month4Radio.Location = new Point(month1Radio.Width + 3, 0);
            this.month4Radio.TabIndex = 1;
            this.month4Radio.TabStop = true;
            this.month4Radio.Text = "年度";
            this.month4Radio.UseVisualStyleBackColor = true;
            this.month4Radio.CheckedChanged += (sender, e) => {
                OnCheckedChanged(e);
            };

            // Both buttons share this control as their container, so WinForms keeps only one of
            // them checked at a time.
            this.Controls.AddRange(new Control[] { this.month1Radio, this.month4Radio });

            this.ResumeLayout(false);
            this.PerformLayout();
        }


        //////////////////////////////////////////////////
        // イベント

        public event EventHandler CheckedChanged;


        private void OnCheckedChanged(EventArgs e)
        {
            // The null check skips raising the event when no handler is attached.
            if (this.CheckedChanged != null) this.CheckedChanged(this, e);
        }


        //////////////////////////////////////////////////
        // プロパティ

        /// <summary>
        /// サイズを取得または設定します。
        /// </summary>
        /// <remarks>
        /// このプロパティでサイズを設定しても無効です。
        /// </remarks>
        [System.ComponentModel.ReadOnly(true)]
        public new Size Size
        {
            get { return base.Size; }
            // Assignments are discarded, and the real size is set only by OnLayout through
            // base.Size.
            set { }
        }


        //////////////////////////////////////////////////
        // オーバーライド

        /// <summary>
        /// レイアウトが必要になったときにイベントを発生させます。
        /// </summary>
        /// <param name="levent">イベント情報を格納する<see cref="LayoutEventArgs"/>です。</param>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            // For example, if the first button is 40 wide and 20 high and the second is 50 wide,
            // the second moves to x=46 and the control becomes 96 by 20.
            this.month4Radio.Left = this.month1Radio.Width + 6;
            base.Size = new Size(
                this.month1Radio.Width + 6 + this.month4Radio.Width, this.month1Radio.Height);
        }



        //////////////////////////////////////////////////
        // アクセサ

        /// <summary>
        /// ユーザーが選択した年度の開始月の種別を取得します。
        /// </summary>
        /// <returns>年度の開始月の種別です。</returns>
        public YearStartMonthKind GetKind()
        {
            // Any state where the first button is unchecked reads as Month4, including the case
            // where neither button is checked.
            if (this.month1Radio.Checked)
                return YearStartMonthKind.Month1;
            else
                return YearStartMonthKind.Month4;
        }

        /// <summary>
        /// 年度の開始月の種別を設定します。
        /// </summary>
        /// <param name="yearStartMonthKind">年度の開始月の種別です。</param>
        public void SetKind(YearStartMonthKind yearStartMonthKind)
        {
            // Both buttons are set explicitly so that exactly one is checked. Month1 checks the
            // first button, and any other kind checks the second.
            this.month1Radio.Checked = yearStartMonthKind.IsMonth1();
            this.month4Radio.Checked = !yearStartMonthKind.IsMonth1();
        }


        /// <summary>
        /// コントロールに関連付けられたテキストを取得します。
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.ReadOnly(true)]
        public new string Text
        {
            get { return base.Text; }
        }
    }
}   // end of namespace Cloud.SalonFactory.Main.Environments.Controls
