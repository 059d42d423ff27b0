/*
 * A row of three radio buttons that selects a TotalKind and forwards their checked changes through
 * one CheckedChanged event. Each layout pass lines the buttons up left to right with a 3-pixel gap
 * and sizes the control to fit them. Because of this, the public Size setter does nothing.
 */
namespace Cloud.SalonFactory.Main.Slips.Controls {
    using System.Windows.Forms;
    using System.Drawing;

    using Cloud.SalonFactory.Common.Types;
    using Cloud.SalonFactory.Client.Data.DTO;
    using Cloud.SalonFactory.Client.Controls;

    using CTK = Cloud.SalonFactory.Common.Types.TotalKind;
    using EA = System.EventArgs;

    public class TotalKindControl : AbstractControlBase {
        protected RadioButton yearRadio;
        protected RadioButton monthRadio;
        protected RadioButton dayEmployeeRadio;
        protected RadioButton[] radios;

        protected RadioButton postRadio;

        public event System.EventHandler CheckedChanged;

        public TotalKindControl() {
            this.SuspendLayout();
            this.yearRadio = new RadioButton();
            this.monthRadio = new RadioButton();
            this.dayEmployeeRadio = new RadioButton();
            // The order of this array sets the label, tab index and left-to-right position of each
            // button.
            this.radios = new RadioButton[] { this.yearRadio, this.monthRadio, this.dayEmployeeRadio };

            int index = 0;
            int point = 0;
            string[] labels = new string[] { "月別集計", "日別集計", "スタッフ別日計" };
            foreach (RadioButton rb in this.radios) {
                rb.AutoSize = true;
                rb.Location = new System.Drawing.Point(point, 0);
                rb.TabIndex = index;
                rb.TabStop = true;
                rb.Text = labels[index];
                rb.UseVisualStyleBackColor = true;
                // An event is forwarded only when its sender differs from the radio that forwarded
                // the last one. Repeated events from that same radio are dropped, and the first
                // event from any radio is always forwarded because postRadio starts null.
                rb.CheckedChanged += new System.EventHandler((sender, e) => {
                    RadioButton rbSender = (RadioButton)sender;
                    if (rbSender != this.postRadio) {
                        OnCheckedChanged(e);
                        this.postRadio = rbSender;
                    }
                });

                index++;
                point += rb.Width + 3;
            }
            this.Controls.AddRange(this.radios);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected void OnCheckedChanged(EA e) {
            if (this.CheckedChanged != null) {
                this.CheckedChanged(this, e);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent) {
            base.OnLayout(levent);
            int point = 0;
            foreach (RadioButton rb in this.radios) {
                rb.Left = point;
                point += rb.Width + 3;
            }
            // For example, widths of 70, 70 and 90 place the buttons at 0, 73 and 146, so the
            // final point is 239 and the width is 236 once the trailing gap is removed. The height
            // is taken from the first radio only.
            base.Size = new Size(point - 3, this.radios[0].Height);
        }

        [System.ComponentModel.ReadOnly(true)]
        public new Size Size {
            get { return base.Size; }
            // Assignments are ignored, so the width and height always come from OnLayout.
            set {
            }
        }

        public CTK GetKind() {
            // Day-employee is checked first and month second. Year is returned when neither of
            // those is checked, which includes the case where no button is checked.
            if (this.dayEmployeeRadio.Checked) {
                return CTK.DayEmployee;
            } else if (this.monthRadio.Checked) {
                return CTK.Month;
            } else {
                return CTK.Year;
            }
        }

        public void SetKind(CTK kind) {
            // All three buttons are assigned at once, so whichever kind predicate returns true
            // ends up as the checked button.
            this.yearRadio.Checked = kind.IsYear();
            this.monthRadio.Checked = kind.IsMonth();
            this.dayEmployeeRadio.Checked = kind.IsDayEmployee();
        }

        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(false)]
        public new string Text {
            get {
                return base.Text;
            }
        }
    }
}
