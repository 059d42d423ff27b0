using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Schedules.Controls {
    /// <summary>
    /// 店舗予定種別入力（WorkPlanKindControl の店舗版）
    /// </summary>
    public class ShopPlanKindControl : UserControl {
        /// <summary>
        /// モード
        /// </summary>
        public enum PlanModes {
            /// <summary>なし</summary>
            None = 0,
            /// <summary>営業</summary>
            Business,
            /// <summary>休業</summary>
            Holiday,
            /// <summary>その他</summary>
            FreePlan,
        }

        /// <summary>モード</summary>
        private PlanModes planMode = PlanModes.None;

        /// <summary>チェックが入っているラジオボタン</summary>
        private RadioButton postRadio;

        /// <summary>チェック状態変更ハンドラ</summary>
        public event EventHandler CheckedChanged;

        /// <summary>その他文字列変更ハンドラ</summary>
        public event EventHandler FreePlanNameChanged;

        private Label businessLabel;
        private RadioButton businessRadio;
        private Label holidayLabel;
        private RadioButton holidayRadio;
        private RadioButton temporaryHolidayRadio;
        private Label freePlanLabel;
        private RadioButton freePlanRadio;
        private LimitTextBox freePlanNameTextBox;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShopPlanKindControl() {
            // Layout is suspended while the eight child controls are built and added, so the
            // control is laid out once at the end.
            SuspendLayout();
            this.businessLabel = NewLabel("営業", 19, 11);
            this.businessRadio = NewRadio("時間変更", 67, 9);
            this.holidayLabel = NewLabel("休業", 19, 38);
            this.holidayRadio = NewRadio("定休日", 67, 36);
            this.temporaryHolidayRadio = NewRadio("臨時休業", 144, 36);
            this.freePlanLabel = NewLabel("その他", 19, 63);
            // The button has no text, so the name box at x=87 sits right beside it and serves as
            // its caption.
            this.freePlanRadio = NewRadio("", 67, 63);
            this.freePlanNameTextBox = new LimitTextBox();
            // The name box stays disabled until the "other" button is checked.
            this.freePlanNameTextBox.Enabled = false;
            this.freePlanNameTextBox.ImeMode = ImeMode.Hiragana;
            this.freePlanNameTextBox.Location = new Point(87, 60);
            this.freePlanNameTextBox.MaxLength = 20;
            this.freePlanNameTextBox.Size = new Size(295, 19);
            this.freePlanNameTextBox.LimitType = LimitType.WideOnly;
            // This also fires when SetFreePlanName sets the text, so listeners are told of
            // programmatic changes too.
            this.freePlanNameTextBox.TextChanged += (sender, e) => {
                // 文字列変更を通知
                OnFreePlanNameChanged(e);
            };
            // This button also has radio_CheckedChanged attached by NewRadio, so it raises
            // CheckedChanged as well as toggling the name box.
            this.freePlanRadio.CheckedChanged += (sender, e) => {
                // その他文字列
                this.freePlanNameTextBox.Enabled = this.freePlanRadio.Checked;
            };
            this.Controls.AddRange(new Control[] {
                this.businessLabel, this.businessRadio, this.holidayLabel, this.holidayRadio,
                this.temporaryHolidayRadio, this.freePlanLabel, this.freePlanRadio, this.freePlanNameTextBox });
            this.Size = new Size(406, 88);
            ResumeLayout(false);
            PerformLayout();
        }

        private Label NewLabel(string text, int x, int y) {
            Label label = new Label();
            label.AutoSize = true;
            label.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            label.Location = new Point(x, y);
            label.Text = text;
            return label;
        }

        private RadioButton NewRadio(string text, int x, int y) {
            RadioButton radio = new RadioButton();
            radio.AutoSize = true;
            radio.Location = new Point(x, y);
            radio.TabStop = true;
            radio.Text = text;
            radio.UseVisualStyleBackColor = true;
            // All four buttons share this control as their container, so checking one unchecks the
            // others in the same group.
            radio.CheckedChanged += new EventHandler(radio_CheckedChanged);
            return radio;
        }

        /// <summary>
        /// ラジオボタンチェック状態変更時処理（外れる側の通知は送らない）
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e) {
            RadioButton radio = (RadioButton)sender;
            // Both the button losing its check and the one gaining it raise this. The one losing
            // it is still postRadio, so it is skipped, and listeners see one notification per
            // change. The first check always notifies, because postRadio starts null.
            if (radio != this.postRadio) {
                OnCheckedChanged(e);
                this.postRadio = radio;
            }
        }

        /// <summary>チェック状態変更ハンドラ</summary>
        protected void OnCheckedChanged(EventArgs e) {
            if (this.CheckedChanged != null) {
                this.CheckedChanged(this, e);
            }
        }

        /// <summary>文字列変更ハンドラ</summary>
        protected void OnFreePlanNameChanged(EventArgs e) {
            if (this.FreePlanNameChanged != null) {
                this.FreePlanNameChanged(this, e);
            }
        }

        /// <summary>
        /// The text is returned even when another kind is checked or the box is disabled.
        /// </summary>
        public string GetFreePlanName() {
            return this.freePlanNameTextBox.Text;
        }

        public void SetFreePlanName(string freePlanName) {
            this.freePlanNameTextBox.Text = freePlanName;
        }

        /// <summary>モード</summary>
        public PlanModes GetPlanMode() {
            return this.planMode;
        }

        /// <summary>
        /// 予定種別入力可否の条件を保持します。
        /// </summary>
        public void SetPlanMode(PlanModes planMode) {
            this.planMode = planMode;
            // None enables every group. Any other mode enables only its own group. Disabling a
            // group does not clear its check, so GetShopPlanKind can still report it.
            this.businessLabel.Enabled = this.businessRadio.Enabled = (planMode == PlanModes.None) || (planMode == PlanModes.Business);
            this.holidayLabel.Enabled = this.holidayRadio.Enabled = this.temporaryHolidayRadio.Enabled = (planMode == PlanModes.None) || (planMode == PlanModes.Holiday);
            this.freePlanLabel.Enabled = this.freePlanRadio.Enabled = (planMode == PlanModes.None) || (planMode == PlanModes.FreePlan);
            // Disabling the "other" button leaves Checked unchanged and raises no CheckedChanged,
            // so the name box state is set here directly.
            this.freePlanNameTextBox.Enabled = this.freePlanRadio.Enabled && this.freePlanRadio.Checked;
        }

        /// <summary>
        /// 店舗予定区分を取得します。
        /// </summary>
        public ShopPlanKind GetShopPlanKind() {
            // Both holiday buttons map to Holiday. Use GetShopPlanReasonKind to tell them apart.
            // None is returned until a button is checked.
            if (this.businessRadio.Checked) {
                return ShopPlanKind.Business;
            } else if (this.holidayRadio.Checked || this.temporaryHolidayRadio.Checked) {
                return ShopPlanKind.Holiday;
            } else if (this.freePlanRadio.Checked) {
                return ShopPlanKind.FreePlan;
            }
            return ShopPlanKind.None;
        }

        /// <summary>
        /// 店舗予定理由区分を取得します（定休日のみ理由あり）。
        /// </summary>
        public ShopPlanReasonKind GetShopPlanReasonKind() {
            // A temporary holiday gives None here, the same as any non-holiday kind.
            if (this.holidayRadio.Checked) {
                return ShopPlanReasonKind.Holiday;
            }
            return ShopPlanReasonKind.None;
        }

        /// <summary>
        /// 予定ラジオボタンの入力を操作します。
        /// </summary>
        public void SetKind(ShopPlanKind shopPlanKind, ShopPlanReasonKind shopPlanReasonKind) {
            // CANCEL_HOLIDAY shows as business and CANCEL_BUSINESS shows as holiday. Any other
            // kind leaves the current check as it is. Checking a button raises CheckedChanged.
            switch (shopPlanKind.Kind) {
            case ShopPlanKind.BUSINESS:
            case ShopPlanKind.CANCEL_HOLIDAY:
                this.businessRadio.Checked = true;
                break;
            case ShopPlanKind.HOLIDAY:
            case ShopPlanKind.CANCEL_BUSINESS:
                // A null reason or a non-holiday reason is shown as a temporary holiday.
                if ((shopPlanReasonKind != null) && shopPlanReasonKind.IsHoliday()) {
                    this.holidayRadio.Checked = true;
                } else {
                    this.temporaryHolidayRadio.Checked = true;
                }
                break;
            case ShopPlanKind.FREE_PLAN:
                this.freePlanRadio.Checked = true;
                break;
            }
        }

        /// <summary>
        /// テキストを取得します。
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public new string Text {
            // Only the getter is declared, so the setter is hidden through this type, and the
            // property is hidden from the designer.
            get {
                return base.Text;
            }
        }
    }
}
