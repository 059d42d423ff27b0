/*
 * A member-number input built on CodeTextBox that accepts only letters and digits and, on
 * validation, rewrites the text to half-width with spaces and some symbols removed before raising
 * its own Validating event. The "auto" checkbox's visibility and the inner text box's editability
 * follow the Enabled state, the AutoCheckVisible setting and the inherited isAuto flag.
 */
using System;
using System.ComponentModel;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
    /// <summary>
    /// 会員番号(自動チェック有り)
    /// </summary>
    public sealed class MemberCodeTextBox : CodeTextBox
    {
        /// <summary>「自動」チェックボックス表示状態</summary>
        private bool autoCheckVisible = true;

        /// <summary>
        /// 会員番号コントロールを初期化します。
        /// </summary>
        public MemberCodeTextBox()
        {
            this.SuspendLayout();

            textBox.LimitType = LimitType.AlphabetNumberOnly;
            // TextConv runs before OnValidating, so this control's Validating handlers see
            // normalized text and can still cancel through e.
            textBox.Validating += (s, e) =>
                                      {
                                          this.TextConv(this.textBox);
                                          OnValidating(e);
                                      };

            // 会員番号は必須ではないので0は不要
            this.zeroSupply = false;

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 「自動」チェックボックスの表示状態を、取得または設定します。
        /// </summary>
        [Category("表示")]
        [Description("「自動」チェックボックス表示状態です。")]
        [DefaultValue(typeof(bool), "true")]
        public bool AutoCheckVisible
        {
            get { return this.autoCheckVisible; }
            set
            {
                this.autoCheckVisible = value;
                // While false, EnabledChange leaves the checkbox hidden, because it only syncs
                // visibility when this flag is set.
                this.checkBox.Visible = autoCheckVisible;
            }
        }

        #region EnabledChange

        /// <summary>
        /// 有効状態が変更されたら、自動機能が無効な場合は文字入力可能状態となります。
        /// </summary>
        protected override void EnabledChange()
        {
            if (this.autoCheckVisible == true)
            {
                this.checkBox.Visible = this.Enabled;
            }

            // A disabled control always locks the text box, whatever the auto state.
            if (this.Enabled == false)
            {
                this.textBox.Enabled = false;
                return;
            }

            // In auto mode the text box shows autoCode and stays locked; otherwise the user can
            // type.
            if (isAuto)
            {
                this.textBox.Text = this.autoCode;
                this.textBox.Enabled = false;
            }
            else
            {
                this.textBox.Enabled = true;
            }
        }

        #endregion

        /// <summary>
        /// StrConv Narrow turns full-width characters into half-width, double quotes are dropped,
        /// then the regex strips whitespace and the listed symbols; for example "ＡＢ 12(3)" becomes
        /// "AB123".
        /// </summary>
        private void TextConv(System.Windows.Forms.TextBox textBox)
        {
            // 半角に変換し、空白と一部の記号を取り除く
            textBox.Text = System.Text.RegularExpressions.Regex.Replace(
                Microsoft.VisualBasic.Strings.StrConv(textBox.Text, Microsoft.VisualBasic.VbStrConv.Narrow, 0).Replace("\"", ""),
                 @"[\s\(\)\<\>\,\;\:\\\[\]\?\%\/]", "");
        }
    }
}
