/*
 * Lets the user edit a mail subject and body, insert placeholder strings at the caret with the
 * replace buttons, check the text before use and get back a template carrying the edited text. Two
 * fields hold shared state: template, set through Template and copied by GetTemplate, and
 * dmEmailKind, set through SetDMEmailKind. dmEmailKind decides which kind placeholder the kind
 * button inserts and which one IsMailTextCorrect allows. Call SetDMEmailKind before the user
 * inserts or validates; until then the default kind applies. Both text boxes raise ValueChanged on
 * every text change, including changes made in code.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.DM.Controls {

    /// <summary>
    /// メールメッセージのコンテールユーザーコントロール
    /// </summary>
    public partial class MailMessageControl : System.Windows.Forms.UserControl {
        /// <summary>
        /// 件名と本文が変更された際に発生するイベント
        /// </summary>
        public event EventHandler ValueChanged;
        /// <summary>
        /// 入力エラー表示用のツールチップ
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// 設定されたテンプレート
        /// </summary>
        private DMMailTemplate template;
        /// <summary>
        /// 設定されたDMEmailKind
        /// </summary>
        private DMEmailKind dmEmailKind = DMEmailKind.None;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public MailMessageControl() {
            // Designer controls are built first; components is then created here so the tooltip
            // belongs to it and is disposed with it by the designer's Dispose.
            this.InitializeComponent();

            //popup
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            // Zero delays make the balloon appear at once when ShowToolTip calls Show, with no
            // hover wait.
            this.toolTip.AutomaticDelay = 0;
            this.toolTip.AutoPopDelay = 0;
            this.toolTip.InitialDelay = 0;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 0;
            this.toolTip.ToolTipIcon = ToolTipIcon.Info;
        }

        /// <summary>
        /// 件名を取得・設定する
        /// </summary>
        public string Subject {
            set {
                // Assigning Text fires subject_TextChanged when the value differs, so callers
                // setting Subject also raise ValueChanged.
                this.subject.Text = value;
            }
            get {
                return this.subject.Text;
            }
        }

        /// <summary>
        /// 本文を取得・設定する
        /// </summary>
        public string Body {
            set {
                // As with Subject, a changed value raises ValueChanged through body_TextChanged.
                this.body.Text = value;
            }
            get {
                return this.body.Text;
            }
        }

        /// <summary>
        /// テンプレートが設定されていますか？をチェックする
        /// </summary>
        /// <returns>設定OK:true</returns>
        public bool IsSetTemplate() {
            return this.template != null;
        }

        /// <summary>
        /// テンプレートを取得・設定する
        /// </summary>
        public DMMailTemplate Template {
            set {
                // A null value is stored but the text boxes are left as they were; IsSetTemplate
                // then returns false and GetTemplate returns null.
                this.template = value;
                if (this.template == null) {
                    return;
                }

                // Each of these two assignments can raise ValueChanged separately, so listeners
                // may be notified twice for one template.
                this.subject.Text = this.template.Subject;
                this.body.Text = this.template.Body;
            }
            get {
                return this.template;
            }
        }

        /// <summary>
        /// 文字列の正当性をチェックする
        /// </summary>
        /// <returns>正当性OK:true</returns>
        public bool IsValueCorrect() {
            //件名が未入力ですか？
            if (this.subject.Text == "") {
                // Checks stop at the first failure: empty subject, then empty body, then forbidden
                // placeholders, each showing a balloon and focusing the box.
                this.ShowToolTip("未入力エラー", "件名を入力してください", this.subject);
                return false;
            }

            //本文が未入力ですか？
            if (this.body.Text == "") {
                this.ShowToolTip("未入力エラー", "本文を入力してください", this.body);
                return false;
            }

            //置換文字列は正しいですか？
            if (!this.IsMailTextCorrect()) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// DMEmailKindを設定する
        /// </summary>
        /// <param name="dmEmailKind"></param>
        public void SetDMEmailKind(DMEmailKind dmEmailKind) {
            // Sales kinds hide the kind button entirely; other kinds relabel it with IntervalText
            // and show it again.
            this.dmEmailKind = dmEmailKind.Clone();

            //売上系の場合は、該当ボタンは非表示
            if (this.dmEmailKind.IsSales()) {
                this.kindButton.Visible = false;
                return;
            }

            //売上系以外は、該当ボタン設定
            this.kindButton.Text = this.dmEmailKind.IntervalText;
            this.kindButton.Visible = true;
        }

        /// <summary>
        /// 指定されたコントロールのそばにツールチップを表示する
        /// </summary>
        /// <param name="title"></param>
        /// <param name="text"></param>
        /// <param name="control"></param>
        private void ShowToolTip(string title, string text, Control control) {
            this.toolTip.ToolTipTitle = title;
            this.toolTip.SetToolTip(control, text);
            // The balloon stays for 1000 ms; Focus afterwards puts the user in the box, and
            // IsMailTextCorrect sets the selection before calling this so the selection is
            // visible.
            this.toolTip.Show(text, control, 1000);
            control.Focus();
        }

        /// <summary>
        /// DMEmailKind（お誕生日メール、間隔メールなど）を取得する
        /// </summary>
        /// <returns>選択区分メール</returns>
        private string GetDMEmailKindText() {

            // Maps the kind code to its placeholder; a code other than these five yields an empty
            // string.
            switch (this.dmEmailKind.Kind) {
                case "B":
                    return SalonFactoryCommon.MailReplaceText.BIRTHDAY;

                case "F":
                    return SalonFactoryCommon.MailReplaceText.FIRST;

                case "I":
                    return SalonFactoryCommon.MailReplaceText.INTERVAL;

                case "R":
                    return SalonFactoryCommon.MailReplaceText.RESERVE;

                case "T":
                    return SalonFactoryCommon.MailReplaceText.THANK_YOU;

                default:
                    return "";

            }
        }

        /// <summary>
        /// 件名・本文に入力された合成文字列が正しいかをチェックする
        /// </summary>
        /// <returns>件名・本文に入力された合成文字列が正しいかをチェック:true</returns>
        private bool IsMailTextCorrect() {

            // このメッセージが使用できない文字一覧
            IList<string> list = new List<string>(new string[] {
                SalonFactoryCommon.MailReplaceText.BIRTHDAY,
                SalonFactoryCommon.MailReplaceText.FIRST,
                SalonFactoryCommon.MailReplaceText.INTERVAL,
                SalonFactoryCommon.MailReplaceText.RESERVE,
                SalonFactoryCommon.MailReplaceText.THANK_YOU,
            });

            // Only the placeholder of the current kind is removed from the forbidden list. For
            // example, Kind "B" leaves FIRST, INTERVAL, RESERVE and THANK_YOU forbidden, while an
            // unmatched code leaves all five forbidden.
            switch (this.dmEmailKind.Kind) {
                case "B":
                    list.Remove(SalonFactoryCommon.MailReplaceText.BIRTHDAY);
                    break;

                case "F":
                    list.Remove(SalonFactoryCommon.MailReplaceText.FIRST);
                    break;

                case "I":
                    list.Remove(SalonFactoryCommon.MailReplaceText.INTERVAL);
                    break;

                case "R":
                    list.Remove(SalonFactoryCommon.MailReplaceText.RESERVE);
                    break;

                case "T":
                    list.Remove(SalonFactoryCommon.MailReplaceText.THANK_YOU);
                    break;
            }

            //件名・本文に不正な合成文字列がないかをチェックする
            foreach (string text in list) {
                //件名に含まれている？
                if (this.subject.Text.Contains(text)) {
                    // Selects the first occurrence of the forbidden placeholder so the user sees
                    // which text is wrong.
                    this.subject.SelectionStart = this.subject.Text.IndexOf(text);
                    this.subject.SelectionLength = text.Length;
                    this.ShowToolTip("入力エラー", "件名に正しくない文字が含まれています", this.subject);
                    return false;
                }
            }

            // The whole list is checked against the subject before any body check, so a subject
            // error is always reported first.
            foreach (string text in list) {
                //本文に含まれている？
                if (this.body.Text.Contains(text)) {
                    this.body.SelectionStart = this.body.Text.IndexOf(text);
                    this.body.SelectionLength = text.Length;
                    this.ShowToolTip("入力エラー", "本文に正しくない文字が含まれています", this.body);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// マクロ置き換え文字列の挿入ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void insertReplaceStringButton_Click(object sender, EventArgs e) {
            // The clicked button is found by reference; every replace button shares this handler,
            // and a sender matching none of them leaves text empty.
            ButtonS button = sender as ButtonS;
            string text = "";
            if (button == this.employeeButton) {
                text = SalonFactoryCommon.MailReplaceText.EMPLOYEE;
            } else if (button == this.customerSurNameButton) {
                text = SalonFactoryCommon.MailReplaceText.CUSTOMER_SURNAME_ONLY;
            } else if (button == this.customerFirstNameButton) {
                text = SalonFactoryCommon.MailReplaceText.CUSTOMER_FIRSTNAME_ONLY;
            } else if (button == this.customerNameButton) {
                text = SalonFactoryCommon.MailReplaceText.CUSTOMER_NAME;
            } else if (button == this.sendYearButton) {
                text = SalonFactoryCommon.MailReplaceText.SEND_DATE_YEAR;
            } else if (button == this.sendMonthButton) {
                text = SalonFactoryCommon.MailReplaceText.SEND_DATE_MONTH;
            } else if (button == this.sendDayButton) {
                text = SalonFactoryCommon.MailReplaceText.SEND_DATE_DAY;
            } else if (button == this.kindButton) {
                // The kind button inserts the placeholder for the current dmEmailKind, which is
                // empty for an unmatched code.
                text = this.GetDMEmailKindText();
            }

            //挿入先のコントロールを特定する（無い場合は本文固定）
            LimitTextBox box;
            // The subject is the target only while it has focus; in every other case, including
            // when neither box has focus, the body is used.
            if (this.subject.Focused) {
                box = this.subject;
            } else {
                box = this.body;
            }

            // start is saved first because assigning Text resets the selection. For example, with
            // Text "abcdef", SelectionStart 2, SelectionLength 2 and text "XY", Remove gives
            // "abef", Insert gives "abXYef" and the caret is set to 4. An empty text therefore
            // just deletes the selection.
            int start = box.SelectionStart;
            if (box.SelectionLength == 0) {
                box.Text = box.Text.Insert(start, text);
            } else {
                box.Text = box.Text.Remove(start, box.SelectionLength).Insert(start, text);
            }
            // Moves the caret to just after the inserted text, so repeated clicks insert one after
            // another.
            box.SelectionStart = start + text.Length;
        }

        /// <summary>
        /// 件名・本文に変更があったことを通知する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subject_TextChanged(object sender, EventArgs e) {
            // The control, not the text box, is passed as sender, so listeners see one event for
            // either box.
            if (this.ValueChanged != null) {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 件名・本文に変更があったことを通知する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void body_TextChanged(object sender, EventArgs e) {
            if (this.ValueChanged != null) {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 件名・本文にフォーカスが入った際の処理（処理なし）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mailTextBox_Enter(object sender, EventArgs e) {
        }

        /// <summary>
        /// 件名・本文からフォーカスが離れた際の処理（処理なし）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subject_Leave(object sender, EventArgs e) {
        }

        /// <summary>
        /// 件名・本文に入力された文字列で置き換えたテンプレートを返す
        /// </summary>
        /// <returns>件名・本文に入力された文字列で置き換えたテンプレート</returns>
        public DMMailTemplate GetTemplate() {
            // Without a template there is nothing to copy, so no result is built even if text was
            // typed.
            if (this.template == null) {
                return null;
            }

            // Subject and Body are written to the clone rather than to this.template, and the
            // current text is taken as it stands, without calling IsValueCorrect.
            DMMailTemplate t = this.template.Clone();
            t.Subject = this.subject.Text;
            t.Body = this.body.Text;

            return t;
        }
    }
}
