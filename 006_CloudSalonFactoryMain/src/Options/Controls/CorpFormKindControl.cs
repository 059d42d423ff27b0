using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Options.Controls {

    /// <summary>
    /// 基本情報画面の法人種類ラジオボタンを
    /// これ１個で済むようにするクラスです。
    /// </summary>
    public class CorpFormKindControl : AbstractControlBase {

        /// <summary>
        /// 法人ラジオボタンを参照を取得します。
        /// </summary>
        protected RadioButton corporationRadio;

        /// <summary>
        /// 個人ラジオボタンを参照を取得します。
        /// </summary>
        protected RadioButton personalRadio;

        /// <summary>
        /// 法人ラジオボタンと個人ラジオボタンの参照を持つ配列。
        /// </summary>
        protected RadioButton[] radios;

        /// <summary>
        /// 法人ラジオボタンと個人ラジオボタンの最後に
        /// チェックされたRadioButtonの参照です。
        /// </summary>
        protected RadioButton postRadio;

        /// <summary>
        /// チェックされた状態が変わったときに
        /// 呼ばれるイベントハンドラです。
        /// 同じRadioButtonで重複して呼ばれないように
        /// <see cref="postRadio" /> が設定されています。
        /// </summary>
        public event EventHandler CheckedChanged;

        /// <summary>
        /// RadioButtonを生成して設定します。
        /// </summary>
        public CorpFormKindControl() {
            // Layout is suspended while the children are built and added. PerformLayout then runs
            // OnLayout once with them in place.
            base.SuspendLayout();

            corporationRadio = new RadioButton();
            personalRadio = new RadioButton();
            // The array order sets TabIndex, the left-to-right position and the label taken from
            // text.
            radios = new RadioButton[] { corporationRadio, personalRadio };

            int i = 0;
            int location = 0;
            string[] text = new string[] { "法人", "個人事業主" };

            foreach(RadioButton radio in radios) {
                radio.AutoSize = true;
                radio.Location = new Point(location, 0);
                radio.TabIndex = i;
                radio.TabStop = true;
                radio.Text = text[i];
                radio.UseVisualStyleBackColor = true;
                radio.CheckedChanged += (sender, e) => {
                    RadioButton radioButton = (RadioButton) sender;

                    // Each radio fires CheckedChanged twice on a move, once for the old button
                    // unchecking and once for the new one checking, so postRadio filters the
                    // second call. SetKind(None) resets postRadio, so picking the same button
                    // again raises the event.
                    if(radioButton != postRadio) {
                        OnCheckedChanged(e);

                        postRadio = radioButton;
                    }
                };

                i++;
                // Buttons are placed 3 pixels apart. With AutoSize, Width may not yet match the
                // text at this point, so OnLayout places the buttons again.
                location += radio.Width + 3;
            }

            Controls.AddRange(radios);

            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// チェックしたときのイベントハンドラ実装です。
        /// </summary>
        protected void OnCheckedChanged(EventArgs e) {
            if(CheckedChanged != null) {
                CheckedChanged(this, e);
            }
        }

        /// <summary>
        /// 親にコントロールが追加された時のレイアウト再調整処理です。
        /// AbstractMasterFormにセットしてもこのControlの大きさは
        /// 動的に変わらないクセに挙動的にやっちゃうようなので
        /// 明示的に再設定しちゃいます。
        /// </summary>
        /// <param name="levent">レイアウトのイベント情報です</param>
        protected override void OnLayout(LayoutEventArgs levent) {
            base.OnLayout(levent);

            int width = 0;

            foreach(RadioButton radio in radios) {
                radio.Left = width;
                width += radio.Width + 3;
            }

            // The last pass added a trailing 3-pixel gap, which is removed here. For example,
            // widths of 47 and 83 give 47 + 3 + 83 = 133.
            base.Size = new Size(width - 3, radios[0].Height);
        }

        /// <summary>
        /// 大きさを勝手に変えて欲しくないので
        /// 設定しても何もしないようにしてあります。
        /// </summary>
        [ReadOnly(true)]
        new public Size Size {
            get { return base.Size; }
            // Writes through this property are ignored. OnLayout sets base.Size, so the control
            // always fits both radios.
            set { }
        }

        /// <summary>
        /// ラジオボタンで選択している法人を戻します。
        /// 法人や個人でなければ、<see cref="CorpFormKind.None" />を返します。
        /// </summary>
        /// <returns>選択されている法人。未選択は<see cref="CorpFormKind.None" /></returns>
        public CorpFormKind GetKind() {
            if(corporationRadio.Checked) {
                return CorpFormKind.Corporation;
            }

            if(personalRadio.Checked) {
                return CorpFormKind.Personal;
            }

            return CorpFormKind.None;
        }

        /// <summary>
        /// 与えられた法人の情報でラジオボタンをチェックを設定しなおします。
        /// 法人や個人以外の場合、ラジオボタンは無選択となります。
        /// </summary>
        /// <param name="corpFormKind">法人の情報</param>
        public void SetKind(CorpFormKind corpFormKind) {
            // Both radios share this container, so checking one unchecks the other. Because both
            // are set in turn, an unmatched kind leaves neither checked.
            corporationRadio.Checked = corpFormKind.IsCorporation();
            personalRadio.Checked = corpFormKind.IsPersonal();

            if(!corporationRadio.Checked && !personalRadio.Checked && postRadio != null) {
                postRadio = null;
                OnCheckedChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// 法人の種類という文字列はここではいらない＋
        /// 変更しないので読み取り専用にしています。
        /// </summary>
        [ReadOnly(true), Browsable(false)]
        new public string Text {
            get { return base.Text; }
        }
    }
}
