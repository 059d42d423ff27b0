/*
 * Implements a WinForms user control for picking a schedule entry's kind: a work radio with late
 * and early checkboxes, three vacation radios, and an "other" radio with a free-text name box.
 * InitializeComponent builds the layout and wires the handlers that enable or disable the work
 * reasons and the name box. Initialize then routes every radio and checkbox change into the public
 * CheckedChanged event, and name edits into FreePlanNameChanged. Callers push state in with
 * SetKind, SetFreePlanName and SetPlanMode, and read it back with GetWorkPlanKind,
 * GetWorkPlanReasonKind and GetFreePlanName.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Schedules.Controls {
    /// <summary>
    /// 予定種別入力
    /// </summary>
    public class WorkPlanKindControl : UserControl {
        /// <summary>
        /// モード
        /// </summary>
        public enum PlanModes {
            /// <summary>
            /// なし
            /// </summary>
            None = 0,

            /// <summary>
            /// 勤務
            /// </summary>
            Work,

            /// <summary>
            /// 休暇
            /// </summary>
            Vacation,

            /// <summary>
            /// その他
            /// </summary>
            FreePlan,
        }

        /// <summary>
        /// モード
        /// </summary>
        private PlanModes planMode = PlanModes.None;

        /// <summary>
        /// チェックが入っているラジオボタン
        /// </summary>
        private RadioButton postRadio;

        /// <summary>
        /// チェック状態変更ハンドラ
        /// </summary>
        public event EventHandler CheckedChanged;

        /// <summary>
        /// その他文字列変更ハンドラ
        /// </summary>
        public event EventHandler FreePlanNameChanged;

        /// <summary>
        /// Container for designer components; Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components = null;
        private Frame2 frame21;
        private Line line3;
        private Line line1;
        private LimitTextBox freePlanNameTextBox;
        private RadioButton freePlanRadio;
        private Label freePlanLabel;
        private RadioButton congratCondoRadio;
        private RadioButton paidHolidayRadio;
        private RadioButton absentRadio;
        private Label vacationLabel;
        private RadioButton workRadio;
        private Label workLabel;
        private CheckBox earlyLeaveCheckBox;
        private CheckBox lateEnterCheckBox;
        private Label workKindLabel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WorkPlanKindControl() {
            // Must run before Initialize, because Initialize dereferences the controls created
            // here and would throw NullReferenceException if they were still null.
            InitializeComponent();
            Initialize();
        }

        ////--------------
        //// 画面関連処理
        ////--------------
        /// <summary>
        /// 各コントロールの初期化
        /// </summary>
        private void Initialize() {
            SuspendLayout();

            // Applied in code on top of the designer's MaxLength of 20.
            this.freePlanNameTextBox.LimitType = LimitType.WideOnly;

            // イベントハンドラの設定
            this.workRadio.CheckedChanged += new EventHandler(radio_CheckedChanged);
            // Checkbox toggles go through check_CheckedChanged, which raises CheckedChanged on
            // every change, while radio changes are filtered in radio_CheckedChanged.
            this.lateEnterCheckBox.CheckedChanged += new EventHandler(check_CheckedChanged);
            this.earlyLeaveCheckBox.CheckedChanged += new EventHandler(check_CheckedChanged);
            this.absentRadio.CheckedChanged += new EventHandler(radio_CheckedChanged);
            this.paidHolidayRadio.CheckedChanged += new EventHandler(radio_CheckedChanged);
            this.congratCondoRadio.CheckedChanged += new EventHandler(radio_CheckedChanged);
            this.freePlanRadio.CheckedChanged += new EventHandler(radio_CheckedChanged);
            this.freePlanNameTextBox.TextChanged += (sender, e) => {
                // 文字列変更を通知
                OnFreePlanNameChanged(e);
            };

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// ラジオボタンチェック状態変更時処理
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e) {
            // The cast assumes only RadioButtons are wired to this handler.
            RadioButton radio = (RadioButton)sender;
            // A radio raises CheckedChanged only when it differs from the last radio recorded, so
            // an event from the radio already stored, such as when it becomes unchecked, is
            // dropped. postRadio starts null, so the first radio event always passes.
            if (radio != this.postRadio) {
                // 予定種別反映
                OnCheckedChanged(e);

                // チェックされたラジオボタンを格納
                this.postRadio = radio;
            }
        }

        /// <summary>
        /// チェックボックスチェック状態変更時処理
        /// </summary>
        private void check_CheckedChanged(object sender, EventArgs e) {
            // 予定種別反映
            OnCheckedChanged(e);
        }

        /// <summary>
        /// チェック状態変更ハンドラ
        /// </summary>
        protected void OnCheckedChanged(EventArgs e) {
            // The null check keeps raising the event from throwing when nobody has subscribed.
            if (this.CheckedChanged != null) {
                this.CheckedChanged(this, e);
            }
        }

        /// <summary>
        /// 文字列変更ハンドラ
        /// </summary>
        protected void OnFreePlanNameChanged(EventArgs e) {
            if (this.FreePlanNameChanged != null) {
                this.FreePlanNameChanged(this, e);
            }
        }

        /// <summary>
        /// 勤務ラジオボタンチェック時処理
        /// </summary>
        private void workRadio_CheckedChanged(object sender, EventArgs e) {
            // Runs on both check and uncheck. The designer attaches this handler before Initialize
            // adds radio_CheckedChanged, so subscribers to CheckedChanged already see the updated
            // enabled state.
            bool flg = this.workRadio.Checked;
            // 勤務
            this.workKindLabel.Enabled = flg;
            // Only Enabled changes; the boxes keep their Checked values, and GetWorkPlanReasonKind
            // reads them only while workRadio is checked.
            this.lateEnterCheckBox.Enabled = flg;
            this.earlyLeaveCheckBox.Enabled = flg;
        }

        /// <summary>
        /// その他ラジオボタンチェック時処理
        /// </summary>
        private void freePlanRadio_CheckedChanged(object sender, EventArgs e) {
            // その他文字列
            this.freePlanNameTextBox.Enabled = this.freePlanRadio.Checked;
        }

        /// <summary>
        /// Returns the box text even when it is disabled or another radio is selected.
        /// </summary>
        public string GetFreePlanName() {
            return this.freePlanNameTextBox.Text;
        }
        public void SetFreePlanName(string freePlanName) {
            // The old text is kept so the notification below fires only on a real change.
            string text = this.freePlanNameTextBox.Text;
            this.freePlanNameTextBox.Text = freePlanName;
            // Compares against Text after assignment. Setting "A" when the box already reads "A"
            // raises nothing.
            if (this.freePlanNameTextBox.Text != text) {
                OnFreePlanNameChanged(System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// モード編集されたモード
        /// </summary>
        /// <returns>モード編集されたモード</returns>
        public PlanModes GetPlanMode() {
            return this.planMode;
        }

        /// <summary>
        /// 予定種別入力可否の条件を保持します。
        /// </summary>
        /// <param name="planMode">モード「None,Work,Vacation,FreePlan」</param>
        public void SetPlanMode(PlanModes planMode) {
            // None enables all three groups; any other mode enables only its own group. For
            // example, Vacation gives Work false, Vacation true and FreePlan false. The stored
            // mode is only returned by GetPlanMode.
            this.planMode = planMode;
            this.ChangeEnabled(PlanModes.Work, (planMode == PlanModes.None) || (planMode == PlanModes.Work));
            this.ChangeEnabled(PlanModes.Vacation, (planMode == PlanModes.None) || (planMode == PlanModes.Vacation));
            this.ChangeEnabled(PlanModes.FreePlan, (planMode == PlanModes.None) || (planMode == PlanModes.FreePlan));
        }

        /// <summary>
        /// 入力可否を切り替えます。
        /// </summary>
        /// <param name="planMode">モード「Work,Vacation,FreePlan」</param>
        /// <param name="enabled">入力可否</param>
        private void ChangeEnabled(PlanModes planMode, bool enabled) {
            // Only Work, Vacation and FreePlan have branches; None matches no case and changes
            // nothing.
            switch (planMode) {
                case PlanModes.Work:
                    // 勤務
                    this.workLabel.Enabled = enabled;
                    this.workRadio.Enabled = enabled;
                    this.workKindLabel.Enabled = enabled;
                    this.lateEnterCheckBox.Enabled = enabled;
                    this.earlyLeaveCheckBox.Enabled = enabled;
                    break;
                case PlanModes.Vacation:
                    // 休暇
                    this.vacationLabel.Enabled = enabled;
                    this.absentRadio.Enabled = enabled;
                    this.paidHolidayRadio.Enabled = enabled;
                    this.congratCondoRadio.Enabled = enabled;
                    break;
                case PlanModes.FreePlan:
                    // その他
                    this.freePlanLabel.Enabled = enabled;
                    this.freePlanRadio.Enabled = enabled;
                    // The name box needs both the group enabled and freePlanRadio checked,
                    // matching freePlanRadio_CheckedChanged.
                    this.freePlanNameTextBox.Enabled = enabled && this.freePlanRadio.Checked;
                    break;
            }
        }

        /// <summary>
        /// 予定区分を取得します。
        /// </summary>
        /// <returns>予定区分</returns>
        public WorkPlanKind GetWorkPlanKind() {
            // All three vacation radios map to Vacation; GetWorkPlanReasonKind tells them apart.
            // With no radio checked, as on a fresh control, the result is None.
            if (this.workRadio.Checked) {
                // 出勤
                return WorkPlanKind.Work;
            }
            else if (this.absentRadio.Checked) {
                // 休暇
                return WorkPlanKind.Vacation;
            }
            else if (this.paidHolidayRadio.Checked) {
                // 休暇
                return WorkPlanKind.Vacation;
            }
            else if (this.congratCondoRadio.Checked) {
                // 休暇
                return WorkPlanKind.Vacation;
            }
            else if (this.freePlanRadio.Checked) {
                // その他
                return WorkPlanKind.FreePlan;
            }
            else {
                // なし
                return WorkPlanKind.None;
            }
        }

        /// <summary>
        /// 予定理由区分を取得します。
        /// </summary>
        /// <returns>予定理由区分</returns>
        public WorkPlanReasonKind GetWorkPlanReasonKind() {
            // Both boxes checked gives ShortWork, late only gives LateEnter, and early only gives
            // EarlyLeave. The free-plan radio and the no-selection case both give None.
            if (this.workRadio.Checked) {
                // 出勤
                if ((this.lateEnterCheckBox.Checked == true) && (this.earlyLeaveCheckBox.Checked == true)) {
                    // 遅刻早退
                    return WorkPlanReasonKind.ShortWork;
                }
                else if (this.lateEnterCheckBox.Checked == true) {
                    // 遅刻
                    return WorkPlanReasonKind.LateEnter;
                }
                else if (this.earlyLeaveCheckBox.Checked == true) {
                    // 早退
                    return WorkPlanReasonKind.EarlyLeave;
                }
                else {
                    // なし
                    return WorkPlanReasonKind.None;
                }
            }
            else if (this.absentRadio.Checked) {
                // 休暇
                // 欠勤
                return WorkPlanReasonKind.Absent;
            }
            else if (this.paidHolidayRadio.Checked) {
                // 休暇
                // 有給
                return WorkPlanReasonKind.PaidHoliday;
            }
            else if (this.congratCondoRadio.Checked) {
                // 休暇
                // 冠婚
                return WorkPlanReasonKind.CongratCondo;
            }
            else if (this.freePlanRadio.Checked) {
                // その他
                return WorkPlanReasonKind.None;
            }
            else {
                // なし
                return WorkPlanReasonKind.None;
            }
        }

        /// <summary>
        /// 予定ラジオボタンおよびチェックボックスの入力を操作します。
        /// </summary>
        /// <param name="workPlanKind">予定タイプ</param>
        /// <param name="workPlanReasonKind">予定理由区分</param>
        public void SetKind(WorkPlanKind workPlanKind, WorkPlanReasonKind workPlanReasonKind) {

            // workPlanKind is dereferenced, so it must not be null. A Kind other than "W", "V" or
            // "F" leaves the current selection untouched. Checking a radio here fires the same
            // handlers as a user click.
            switch (workPlanKind.Kind) {
            case "W":
                this.workRadio.Checked = true;
                // ShortWork sets both boxes, the reverse of GetWorkPlanReasonKind. A null reason
                // clears both boxes.
                this.lateEnterCheckBox.Checked = ((workPlanReasonKind != null) && (workPlanReasonKind.IsLateEnter() || workPlanReasonKind.IsShortWork()));
                this.earlyLeaveCheckBox.Checked = ((workPlanReasonKind != null) && (workPlanReasonKind.IsEarlyLeave() || workPlanReasonKind.IsShortWork()));
                break;
            case "V":
                // A null reason, or any reason other than PaidHoliday or CongratCondo, falls
                // through to absentRadio.
                if ((workPlanReasonKind != null) && workPlanReasonKind.IsPaidHoliday()) {
                    this.paidHolidayRadio.Checked = true;
                } else if ((workPlanReasonKind != null) && workPlanReasonKind.IsCongratCondo()) {
                    this.congratCondoRadio.Checked = true;
                } else {
                    this.absentRadio.Checked = true;
                }
                break;
            case "F":
                // The name box is not touched here; callers set it separately with
                // SetFreePlanName.
                this.freePlanRadio.Checked = true;
                break;
            default:
                break;
           }
        }

        /// <summary>
        /// テキストを取得します。
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public new string Text {
            // The new get-only property hides the base Text in code typed as this class and,
            // through Browsable(false), in the designer. Code holding a base-class reference still
            // reaches the base setter.
            get {
                return base.Text;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            // When disposing is false, the call comes from finalization, and managed components
            // are left alone.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkPlanKindControl));
            this.frame21 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.earlyLeaveCheckBox = new System.Windows.Forms.CheckBox();
            this.lateEnterCheckBox = new System.Windows.Forms.CheckBox();
            this.workKindLabel = new System.Windows.Forms.Label();
            this.freePlanNameTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.freePlanRadio = new System.Windows.Forms.RadioButton();
            this.freePlanLabel = new System.Windows.Forms.Label();
            this.congratCondoRadio = new System.Windows.Forms.RadioButton();
            this.paidHolidayRadio = new System.Windows.Forms.RadioButton();
            this.absentRadio = new System.Windows.Forms.RadioButton();
            this.vacationLabel = new System.Windows.Forms.Label();
            this.workRadio = new System.Windows.Forms.RadioButton();
            this.workLabel = new System.Windows.Forms.Label();
            this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
            this.frame21.SuspendLayout();
            this.SuspendLayout();
            // 
            // frame21
            // 
            this.frame21.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame21.BackColor = System.Drawing.Color.White;
            this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
            this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame21.Controls.Add(this.earlyLeaveCheckBox);
            this.frame21.Controls.Add(this.lateEnterCheckBox);
            this.frame21.Controls.Add(this.workKindLabel);
            this.frame21.Controls.Add(this.freePlanNameTextBox);
            this.frame21.Controls.Add(this.freePlanRadio);
            this.frame21.Controls.Add(this.freePlanLabel);
            this.frame21.Controls.Add(this.congratCondoRadio);
            this.frame21.Controls.Add(this.paidHolidayRadio);
            this.frame21.Controls.Add(this.absentRadio);
            this.frame21.Controls.Add(this.vacationLabel);
            this.frame21.Controls.Add(this.workRadio);
            this.frame21.Controls.Add(this.workLabel);
            this.frame21.Controls.Add(this.line3);
            this.frame21.Controls.Add(this.line1);
            this.frame21.Location = new System.Drawing.Point(0, 0);
            this.frame21.Name = "frame21";
            this.frame21.Size = new System.Drawing.Size(406, 88);
            this.frame21.TabIndex = 0;
            // 
            // earlyLeaveCheckBox
            // 
            this.earlyLeaveCheckBox.AutoSize = true;
            this.earlyLeaveCheckBox.Location = new System.Drawing.Point(253, 10);
            this.earlyLeaveCheckBox.Name = "earlyLeaveCheckBox";
            this.earlyLeaveCheckBox.Size = new System.Drawing.Size(48, 16);
            this.earlyLeaveCheckBox.TabIndex = 14;
            this.earlyLeaveCheckBox.Text = "早退";
            this.earlyLeaveCheckBox.UseVisualStyleBackColor = true;
            // 
            // lateEnterCheckBox
            // 
            this.lateEnterCheckBox.AutoSize = true;
            this.lateEnterCheckBox.Location = new System.Drawing.Point(199, 10);
            this.lateEnterCheckBox.Name = "lateEnterCheckBox";
            this.lateEnterCheckBox.Size = new System.Drawing.Size(48, 16);
            this.lateEnterCheckBox.TabIndex = 13;
            this.lateEnterCheckBox.Text = "遅刻";
            this.lateEnterCheckBox.UseVisualStyleBackColor = true;
            // 
            // workKindLabel
            // 
            this.workKindLabel.AutoSize = true;
            this.workKindLabel.Location = new System.Drawing.Point(151, 11);
            this.workKindLabel.Name = "workKindLabel";
            this.workKindLabel.Size = new System.Drawing.Size(165, 12);
            this.workKindLabel.TabIndex = 15;
            this.workKindLabel.Text = "（ 理由\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000）";
            // 
            // freePlanNameTextBox
            // 
            this.freePlanNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.freePlanNameTextBox.Enabled = false;
            this.freePlanNameTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.freePlanNameTextBox.Location = new System.Drawing.Point(87, 60);
            this.freePlanNameTextBox.MaxLength = 20;
            this.freePlanNameTextBox.Name = "freePlanNameTextBox";
            this.freePlanNameTextBox.Size = new System.Drawing.Size(295, 19);
            this.freePlanNameTextBox.TabIndex = 12;
            // 
            // freePlanRadio
            // 
            this.freePlanRadio.AutoSize = true;
            this.freePlanRadio.Location = new System.Drawing.Point(67, 63);
            this.freePlanRadio.Name = "freePlanRadio";
            this.freePlanRadio.Size = new System.Drawing.Size(14, 13);
            this.freePlanRadio.TabIndex = 11;
            this.freePlanRadio.TabStop = true;
            this.freePlanRadio.UseVisualStyleBackColor = true;
            this.freePlanRadio.CheckedChanged += new System.EventHandler(this.freePlanRadio_CheckedChanged);
            // 
            // freePlanLabel
            // 
            this.freePlanLabel.AutoSize = true;
            this.freePlanLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.freePlanLabel.Location = new System.Drawing.Point(19, 63);
            this.freePlanLabel.Name = "freePlanLabel";
            this.freePlanLabel.Size = new System.Drawing.Size(39, 12);
            this.freePlanLabel.TabIndex = 10;
            this.freePlanLabel.Text = "その他";
            // 
            // congratCondoRadio
            // 
            this.congratCondoRadio.AutoSize = true;
            this.congratCondoRadio.Location = new System.Drawing.Point(221, 36);
            this.congratCondoRadio.Name = "congratCondoRadio";
            this.congratCondoRadio.Size = new System.Drawing.Size(47, 16);
            this.congratCondoRadio.TabIndex = 8;
            this.congratCondoRadio.TabStop = true;
            this.congratCondoRadio.Text = "慶弔";
            this.congratCondoRadio.UseVisualStyleBackColor = true;
            // 
            // paidHolidayRadio
            // 
            this.paidHolidayRadio.AutoSize = true;
            this.paidHolidayRadio.Location = new System.Drawing.Point(144, 36);
            this.paidHolidayRadio.Name = "paidHolidayRadio";
            this.paidHolidayRadio.Size = new System.Drawing.Size(47, 16);
            this.paidHolidayRadio.TabIndex = 7;
            this.paidHolidayRadio.TabStop = true;
            this.paidHolidayRadio.Text = "有給";
            this.paidHolidayRadio.UseVisualStyleBackColor = true;
            // 
            // absentRadio
            // 
            this.absentRadio.AutoSize = true;
            this.absentRadio.Location = new System.Drawing.Point(67, 36);
            this.absentRadio.Name = "absentRadio";
            this.absentRadio.Size = new System.Drawing.Size(47, 16);
            this.absentRadio.TabIndex = 6;
            this.absentRadio.TabStop = true;
            this.absentRadio.Text = "欠勤";
            this.absentRadio.UseVisualStyleBackColor = true;
            // 
            // vacationLabel
            // 
            this.vacationLabel.AutoSize = true;
            this.vacationLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.vacationLabel.Location = new System.Drawing.Point(19, 38);
            this.vacationLabel.Name = "vacationLabel";
            this.vacationLabel.Size = new System.Drawing.Size(31, 12);
            this.vacationLabel.TabIndex = 5;
            this.vacationLabel.Text = "休暇";
            // 
            // workRadio
            // 
            this.workRadio.AutoSize = true;
            this.workRadio.Location = new System.Drawing.Point(67, 9);
            this.workRadio.Name = "workRadio";
            this.workRadio.Size = new System.Drawing.Size(71, 16);
            this.workRadio.TabIndex = 1;
            this.workRadio.TabStop = true;
            this.workRadio.Text = "時間変更";
            this.workRadio.UseVisualStyleBackColor = true;
            this.workRadio.CheckedChanged += new System.EventHandler(this.workRadio_CheckedChanged);
            // 
            // workLabel
            // 
            this.workLabel.AutoSize = true;
            this.workLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.workLabel.Location = new System.Drawing.Point(19, 11);
            this.workLabel.Name = "workLabel";
            this.workLabel.Size = new System.Drawing.Size(31, 12);
            this.workLabel.TabIndex = 0;
            this.workLabel.Text = "出勤";
            // 
            // line3
            // 
            this.line3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line3.Location = new System.Drawing.Point(19, 56);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(363, 1);
            this.line3.TabIndex = 9;
            this.line3.Text = "line3";
            // 
            // line1
            // 
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line1.Location = new System.Drawing.Point(19, 30);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(363, 1);
            this.line1.TabIndex = 4;
            this.line1.Text = "line1";
            // 
            // WorkPlanKindControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.frame21);
            this.Name = "WorkPlanKindControl";
            this.Size = new System.Drawing.Size(406, 88);
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
            this.frame21.ResumeLayout(false);
            this.frame21.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
