using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Common.Types;
using Point = System.Drawing.Point;
using Cloud.SalonFactory.Client.Properties;

namespace Cloud.SalonFactory.Client.Controls {
    public class EmployeeCodeControl : AbstractControlBase {
        public enum ListType {All, ActiveOnly, ActiveANDDesignateOnly }

        private const int HEIGHT = 20;
        
        private LimitTextBox textBox;
        private LabelEx label;
        private PictureBox button;
        private ListType type = ListType.All;

        public event EventHandler ValueChanged;

        public EmployeeCodeControl() {
            SuspendLayout();
            this.textBox = new LimitTextBox();
            this.textBox.LimitType = LimitType.NumberOnly;
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.MaxLength = 7;
            this.textBox.Size = new System.Drawing.Size(50,19);
            this.textBox.TabIndex = 0;
            this.textBox.Validated += new EventHandler(textBox_Validated);
            this.textBox.TextChanged += delegate(object sender, EventArgs e) {
                OnValueChanged(e);
            };

            this.button = new PictureBox();
            this.button.Location = new Point(55, 0);
            this.button.Size = new Size(HEIGHT, HEIGHT);
            this.button.TabIndex = 1;
            this.button.Image = Resources.Employee;
            this.button.Click += new EventHandler(button_Click);

            this.label = new LabelEx();
            this.label.AutoSize = false;
            this.label.BorderStyle = BorderStyle.FixedSingle;
            this.label.Location = new Point(79, 0);
            this.label.Size = new Size(200, 19);
            this.label.TextAlign = ContentAlignment.MiddleLeft;

            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.textBox, this.button, this.label});
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ListType Type {
            get { return type; }
            set { type = value; }
        }

        private void OnValueChanged(EventArgs e) {
            Employee employee = GetEmployee();
            // The lookup goes through the DAO on every text change. An unknown code gives a blank
            // name.
            if (employee == null) {          // 存在しない
                label.Text = "";
            } else if (!employee.ActiveKind.IsActive()) {   // 休職状態
                // リストのみ使用中のみ
                if (type.Equals(ListType.All)) {
                    label.Text = employee.Name + "（使用停止中）";
                } else {
                    label.Text = "";
                }
            } else if (type == ListType.ActiveANDDesignateOnly
                && !employee.DesignateKind.IsDesignate()) {     // 指名しない
                label.Text = "";
            } else {        // 更新
                label.Text = employee.Name.ToString();
            }

            if (ValueChanged != null) {
                ValueChanged(this, e);
            }
        }

        public Employee GetEmployee() {
            // The code is left-padded with zeros to 7 digits, so "123" looks up "0000123". A
            // longer input keeps only its last 7 characters.
            String code = new string('0', 7) + textBox.Text.Trim();
            code = code.Substring(code.Length - 7, 7);
            EmployeeDao dao = EmployeeDao.Create();
            return dao.GetEmployee(code);
        }

        protected override void OnLayout(LayoutEventArgs levent) {
            base.OnLayout(levent);
            ControlUtil.AutoWidth(textBox);
            int height;
            if (textBox.Height > HEIGHT) {
                height = textBox.Height;
            } else {
                height = HEIGHT;
            }
            button.Left = textBox.Right + 5;
            label.Left = button.Right + 5;
            label.Size = new Size(Width - label.Left, height);
            // The control height follows the larger of the text box and the 20-pixel icon.
            Height = height;
        }

        void textBox_Validated(object sender, EventArgs e) {
            String text = textBox.Text.Trim();
            // Blank input is left blank, not turned into "0000000", so IsCodeSpace can tell that
            // no code was entered.
            if (text.Length == 0) {
                return;
            }
            String code = new string('0', 7) + text;
            code = code.Substring(code.Length - 7, 7);
            textBox.Text = code;
        }

        void button_Click(object sender, EventArgs e) {
            EmployeeListForm frm 
                = new EmployeeListForm(textBox.Text, type == ListType.ActiveANDDesignateOnly);
            if (frm.ShowDialog(this.Parent) == DialogResult.OK) {
                textBox.Text = frm.EmployeeCode;
            }
        }

        /// <summary>スペース入力したかどうか</summary>
        public bool IsCodeSpace() {
            return textBox.Text.Trim().Length == 0;
        }

        public bool IsEmployeeExist() {
            return GetEmployee() != null;
        }

        public bool IsEmployeeActive() {
            Employee employee = GetEmployee();
            return employee != null && employee.ActiveKind.IsActive();
        }

        /// <summary>コードです。</summary>
        [Category("表示"), Description("コードです。")]
        public string Code {
            get { return textBox.Text; }
            set {
                textBox.Text = value;
                // Setting the text triggers the lookup through TextChanged. If a non-empty code
                // still has no name, the label is marked as deleted.
                if (value != "" && label.Text == "") {
                    label.Text = "※削除";
                }
            }
        }

        /// <summary>スタッフ名です。</summary>
        [Category("表示"), Description("スタッフ名です。")]
        public Name EmployeeName {
            get {
                Employee employee = GetEmployee();
                if (employee == null) {
                    return null;
                }
                return employee.Name;
            }
        }

        [Browsable(false), ReadOnly(true)]
        public string Text {
            // This returns the displayed name label, not the code. Use Code for the entered value.
            get { return label.Text; }
        }
    }
}
