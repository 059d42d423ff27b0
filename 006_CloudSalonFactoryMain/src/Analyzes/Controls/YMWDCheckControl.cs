/*
 * Shows a row of radio buttons for year, month, week and day, and lets callers choose which of
 * them are visible through Mode. The constructor builds the four buttons, wires each one to raise
 * CheckedChanged, and checks the year button. Setting Mode runs OnLayout, which hides the buttons
 * the mode excludes, packs the visible ones left to right and sets the control's width to fit
 * them. GetKind and SetKind convert between the checked button and a YMWDKind, and GetModeIndices
 * gives every method the same 1-based positions of the visible buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Analyzes.Controls
{
    /// <summary>
    /// 年の、なに、を制御するコントロールです。
    /// </summary>
    public class YMWDCheckControl : AbstractControlBase
    {
        #region 定数
        /// <summary>
        /// そのコントロールにどの日付選択のラジオボタンが配置されているかを表す定数です。
        /// </summary>
        public enum DateMode
        {
            /// <summary>非定義</summary>
            None,
            /// <summary>年の選択のみ配置される</summary>
            Year,
            /// <summary>年、月の選択が配置される</summary>
            YearMonth,
            /// <summary>年、週の選択が配置される</summary>
            YearWeek,
            /// <summary>年、月、週、曜の選択が配置される</summary>
            YearMonthWeekDay
        }
        #endregion

        #region フィールド

        /// <summary>
        /// Defaults to showing all four buttons until Mode is assigned.
        /// </summary>
        private DateMode mode = DateMode.YearMonthWeekDay;

        /// <summary>
        /// 年のラジオボタンです。
        /// </summary>
        private RadioButton yearRadio;

        /// <summary>
        /// 月のラジオボタンです。
        /// </summary>
        private RadioButton monthRadio;

        /// <summary>
        /// 週のラジオボタンです。
        /// </summary>
        private RadioButton weekRadio;

        /// <summary>
        /// 曜のラジオボタンです。
        /// </summary>
        private RadioButton dayRadio;

        /// <summary>
        /// 各ラジオボタンの配列です。
        /// </summary>
        protected RadioButton[] radios;

        /// <summary>
        /// 直前にチェックのあったラジオボタンです。
        /// </summary>
        protected RadioButton pastRadio;

        #endregion

        #region イベント

        /// <summary>
        /// Raised from the radio handlers only when the sender differs from pastRadio, so
        /// notifications from the button recorded as last checked are dropped.
        /// </summary>
        public event EventHandler CheckedChanged;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コントロールを初期化します。
        /// </summary>
        public YMWDCheckControl()
        {
            SuspendLayout();

            // 画面項目初期化
            // ラジオボタンインスタンス生成
            yearRadio = new RadioButton();
            monthRadio = new RadioButton();
            weekRadio = new RadioButton();
            dayRadio = new RadioButton();

            // The array order sets the 1-based positions used by GetModeIndices, ReCheck and
            // GetKind: year 1, month 2, week 3, day 4.
            radios = new RadioButton[] { yearRadio, monthRadio, weekRadio, dayRadio };

            // ラジオボタンを生成していく
            int i = 0;    // Index
            int location = 0;
            // Labels are read by the same index i, so they must stay in the order of radios.
            string[] text = { "年", "月", "週", "日" };
            foreach (RadioButton radio in radios)
            {
                radio.AutoSize = true;
                radio.Location = new Point(location, 0);
                radio.TabIndex = i;
                radio.TabStop = true;
                radio.Text = text[i];
                radio.UseVisualStyleBackColor = true;
                // Setting pastRadio after raising the event means a later notification from that
                // same button is ignored until another button reports a change.
                radio.CheckedChanged += (sender, e) =>
                    {
                        var rb = (RadioButton)sender;
                        if (rb != pastRadio)
                        {
                            OnCheckedChanged(e);
                            pastRadio = rb;
                        }
                    };
                i++;
                // This is only the initial placement; OnLayout later sets Left again for the
                // visible buttons.
                location += radio.Width + 6;
            }
            
            // This runs before the buttons are added to Controls and before anyone can subscribe,
            // so the event it raises reaches no handler but sets pastRadio to the year button.
            SetKind(YMWDKind.Year);

            // コントロールをこの画面に追加
            Controls.AddRange(radios);
            ResumeLayout(false);
            PerformLayout();
        }


        #endregion

        #region プロパティ

        /// <summary>
        /// 動作モードを取得、変更します。
        /// </summary>
        public DateMode Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
                // Calls OnLayout directly so the visibility, positions and width change as soon as
                // the mode is assigned.
                OnLayout(new LayoutEventArgs(this, null));
            }
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// CheckedChangedイベントを発生させます。
        /// </summary>
        /// <param name="e">イベント発生クラス</param>
        protected void OnCheckedChanged(EventArgs e)
        {
            var ev = this.CheckedChanged;
            if (ev != null)
            {
                ev(this, e);
            }
        }

        /// <summary>
        /// 再描画が必要になるたびに発生します。Mode を変更した際に隠すラジオボタンを決定し、再配置します。
        /// </summary>
        /// <param name="levent">発生したイベントに関するデータ</param>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            IList<int> indices = GetModeIndices();
            
            // Starts at 1 to match the 1-based positions returned by GetModeIndices.
            int i = 1;
            int x = 0;
            foreach (RadioButton radio in radios)
            {
                bool shown = indices.Contains(i);
                radio.Visible = shown;
                if (shown)
                {
                    radio.Left = x;
                    x += radio.Width + 6;
                }
                i++;
            }

            // The last gap of 6 is removed, e.g. YearWeek with buttons 30 and 32 wide gives x =
            // 30+6+32+6 = 74 and a width of 68.
            base.Size = new Size(x - 6, radios[0].Height);

            // GetKind ignores checked buttons that are hidden, so when the day button is checked
            // and the mode becomes YearMonth it yields None; when the Kind is empty, ReCheck
            // checks a visible button.
            if (GetKind().Kind == "")
            {
                ReCheck();
            }
            
        }
        #endregion

        #region メソッド

        /// <summary>
        /// Checks the visible button with the highest position, so YearWeek selects week and
        /// YearMonth selects month; when no positions are returned, no button changes.
        /// </summary>
        private void ReCheck()
        {
            IList<int> indices = GetModeIndices();
            if (indices.Contains(4))
            {
                dayRadio.Checked = true;
            }
            else if (indices.Contains(3))
            {
                weekRadio.Checked = true;
            }
            else if (indices.Contains(2))
            {
                monthRadio.Checked = true;
            }
            else if (indices.Contains(1))
            {
                yearRadio.Checked = true;
            }
        }

        /// <summary>
        /// 現在のモードで表示するラジオボタンの配列のインデックスを返却します。
        /// </summary>
        /// <returns>表示するラジオボタンのインデックスの配列</returns>
        private IList<int> GetModeIndices()
        {
            // Positions are 1-based indexes into radios; YearWeek skips month by returning 1 and
            // 3.
            switch(Mode)
            {
                case DateMode.Year:
                    return new[] { 1 };
                case DateMode.YearMonth:
                    return new[] { 1, 2 };
                case DateMode.YearWeek:
                    return new[] { 1, 3 };
                case DateMode.YearMonthWeekDay:
                    return new[] { 1, 2, 3, 4 };
            }
            // None, and any other value, yields an empty list, which hides every button in
            // OnLayout.
            return new List<int>();
        }
        #endregion

        #region プロパティ（非公開）
        /// <summary>
        /// Size をシリアライズしません。
        /// </summary>
        [ReadOnly(true)]
        public new Size Size
        {
            get
            {
                return base.Size;
            }
            // Assignments are ignored, so the width and height change only through base.Size in
            // OnLayout.
            set{ }
        }
        #endregion

        #region メソッド（公開）
        /// <summary>
        /// テキストを取得します。
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public new string Text
        {
            // Only a getter is declared, so Text can be read but not assigned through this type.
            get
            {
                return base.Text;
            }
        }

        /// <summary>
        /// 現在入力されているモードを YMWDKind として返却します。
        /// </summary>
        /// <returns>入力された YMWDKind 状態</returns>
        public YMWDKind GetKind()
        {
            // Checks the buttons from year to day and returns the first that is both visible and
            // checked; if none is, it returns None.
            IList<int> indices = GetModeIndices();
            if (indices.Contains(1) && yearRadio.Checked)
            {
                return YMWDKind.Year;
            }
            if (indices.Contains(2) && monthRadio.Checked)
            {
                return YMWDKind.Month;
            }
            if (indices.Contains(3) && weekRadio.Checked)
            {
                return YMWDKind.Week;
            }
            if (indices.Contains(4) && dayRadio.Checked)
            {
                return YMWDKind.Day;
            }
            return YMWDKind.None;
        }

        /// <summary>
        /// 指定された YMWDKind に応じてラジオボタンをチェック状態にします。
        /// </summary>
        /// <param name="ymwdKind">設定する YMWDKind の状態</param>
        public void SetKind(YMWDKind ymwdKind)
        {
            // Each button is set on its own from the kind's predicate without looking at Mode, so
            // a button hidden by the current mode can end up checked.
            yearRadio.Checked = ymwdKind.IsYear();
            monthRadio.Checked = ymwdKind.IsMonth();
            weekRadio.Checked = ymwdKind.IsWeek();
            dayRadio.Checked = ymwdKind.IsDay();
        }
        #endregion
    }
}
