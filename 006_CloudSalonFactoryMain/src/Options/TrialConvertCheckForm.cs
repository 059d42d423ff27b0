/*
 * Shows a dialog asking whether data entered during the trial is kept, and exposes the choice
 * through TrialConvertKind, which a caller reads once Next has closed the form with
 * DialogResult.OK. The "keep" radio and the "don't use" radio share one group, while the two
 * carry-over scope radios sit in their own panel group. One CheckedChanged handler keeps the scope
 * panel and the Next button in step with every radio.
 */
using System;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Options
{
    /// <summary>
    /// 試用期間中のデータ引継ぎ確認フォーム
    /// 試用期間中に入力したデータを引き継ぐかどうかを選択する。
    /// </summary>
    public partial class TrialConvertCheckForm : SalonFactoryFormBase
    {
        public TrialConvertCheckForm()
        {
            InitializeComponent();

            Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            SuspendLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// 試用期間中のデータの引継ぎ区分を取得する
        /// </summary>
        public TrialConvertKind TrialConvertKind
        {
            get
            {
                // The "don't use" radio is checked first because choosing it only disables the
                // scope panel and leaves radio 1 or 2 still checked; e.g. picking 1, then 3,
                // yields New.
                if (trialConvertRadioButton3.Checked) return TrialConvertKind.New;
                if (trialConvertRadioButton2.Checked) return TrialConvertKind.ConvertMasterOnly;
                if (trialConvertRadioButton1.Checked) return TrialConvertKind.ConvertAll;
                // Null when neither a scope option nor "don't use" is checked.
                return null;
            }
        }

        /// <summary>
        /// 次へボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nextButtonB_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 戻るボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backButton_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult to OK, so the choice is not confirmed.
            Close();
        }

        /// <summary>
        /// ラジオボタンが選択されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trialConvertRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Scope options accept input only while "keep" is checked; Next needs a concrete
            // outcome, so picking "keep" alone leaves it disabled until a scope is chosen.
            trialConvertPanel.Enabled = trialConvertRadioButton.Checked;
            nextButtonB.Enabled = trialConvertRadioButton1.Checked || trialConvertRadioButton2.Checked || trialConvertRadioButton3.Checked;
        }
    }
}
