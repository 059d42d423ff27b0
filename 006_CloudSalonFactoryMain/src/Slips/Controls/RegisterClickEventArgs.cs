/*
 * Wraps one button choice from the REGISTER_BUTTON set as event data. A new instance reports None
 * until Button is set, and the setter stores any value without checks.
 */
using System;

namespace Cloud.SalonFactory.Main.Slips.Controls {
    /// <summary>
    /// レジボタンクリック時のイベント引数を提供します
    /// </summary>
    public sealed class RegisterClickEventArgs : EventArgs {

        /// <summary>
        /// Digit keys No0 to No9 sit beside the multi-zero keys No00 and No000.
        /// </summary>
        public enum REGISTER_BUTTON {
            None,
            BS,
            Clear,
            No1,
            No2,
            No3,
            No4,
            No5,
            No6,
            No7,
            No8,
            No9,
            No0,
            No00,
            No000,
            Receipt,
            ReReceipt,
            Enter
        }

        /// <summary>
        /// 情報入力画面で操作されたボタン
        /// </summary>
        private REGISTER_BUTTON button = REGISTER_BUTTON.None;
        /// <summary>
        /// 情報入力画面で操作されたボタン
        /// </summary>
        public REGISTER_BUTTON Button {
            get { return button; }
            set { button = value; }
        }
    }
}
