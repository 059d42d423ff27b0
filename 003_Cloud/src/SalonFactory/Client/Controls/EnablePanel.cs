/*
 * A container whose first child is a checkbox that turns every other child on or off. Toggling the
 * box updates the children's Enabled state before raising CheckedChanged, and children added later
 * take the current state. On each layout the checkbox is placed vertically by CheckBoxAlign. With
 * AutoLayout on and exactly one other child, that child sits to the right of the box and the panel
 * shrinks to fit both.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Cloud.SalonFactory.Client.Controls {
    /// <summary>使用フラグ付きパネルです</summary>
    [Designer(typeof(System.Windows.Forms.Design.ParentControlDesigner))]
    public sealed class EnablePanel : Control {
        /// <summary>チェックボックスの配置</summary>
        public enum CheckBoxAlignment {Top, Middle, Bottom, TopLeft = Top}

        /// <summary>
        /// Added first in the constructor, so it sits at index 0, which CheckedChange relies on
        /// when it starts at index 1.
        /// </summary>
        private CheckBox checkBox;
        private CheckBoxAlignment checkBoxAlign;
        private bool autoLayout = false;

        public event EventHandler CheckedChanged;

        public EnablePanel() {
            this.SuspendLayout();
            this.checkBox = new CheckBox();
            this.checkBox.AutoSize = true;
            this.checkBox.TabIndex = 0;
            this.checkBox.Text = "";
            this.checkBox.UseVisualStyleBackColor = true;
            // Starts checked, so children are enabled by default.
            this.checkBox.Checked = true;
            // Children are updated before CheckedChanged is raised, so handlers already see the
            // new Enabled states.
            this.checkBox.CheckedChanged += delegate(object sender, EventArgs e) {
                CheckedChange();
                if(CheckedChanged != null) {
                    CheckedChanged(this, EventArgs.Empty);
                }
            };
            this.checkBoxAlign = CheckBoxAlignment.Middle;
            this.Controls.Add(this.checkBox);

            this.TabStop = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void CheckedChange() {
            // Starts at 1 to skip the checkbox and assumes it is still at index 0.
            for (int i = 1; i < Controls.Count; i++) {
                Controls[i].Enabled = checkBox.Checked;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e) {
            base.OnControlAdded(e);
            // A child added while the box is unchecked starts disabled.
            if (e.Control != checkBox) {
                e.Control.Enabled = checkBox.Checked;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent) {
            base.OnLayout(levent);
            ChangeLayout();
        }

        private void ChangeLayout() {
            // Example: a checkbox 20 wide and a child of 100×21 put the child at x=25 and resize
            // the panel to 125×21.
            if (autoLayout && this.Controls.Count == 2) {
                this.Controls[1].Location = new Point(checkBox.Right + 5, 0);

                this.Size = new Size(this.checkBox.Width + this.Controls[1].Width + 5, Controls[1].Height);
            }

            switch (checkBoxAlign) {
                case CheckBoxAlignment.Top:
                    checkBox.Top = 2;
                    break;
                case CheckBoxAlignment.Middle:
                    // Integer division centres the box: with Height 30 and a box height of 17, Top
                    // is 13/2 = 6.
                    checkBox.Top = (Height - checkBox.Height) / 2;
                    break;
                case CheckBoxAlignment.Bottom:
                    checkBox.Top = Height - checkBox.Height - 2;
                    break;
            }
        }

        /// <summary>子コントロールが１つの場合に自動レイアウトにします。</summary>
        [Category("表示"), Description("子コントロールが１つの場合に自動レイアウトにします。"), DefaultValue(typeof(bool), "false")]
        public bool AutoLayout {
            get { return autoLayout; }
            set {
                autoLayout = value;
                // Layout is reapplied at once, without waiting for the next layout pass.
                ChangeLayout();
            }
        }

        /// <summary>使用状態です。</summary>
        [Category("表示"), Description("使用状態です。"), DefaultValue(typeof(bool), "true")]
        public bool Checked {
            get { return checkBox.Checked; }
            set {
                checkBox.Checked = value;
                // Setting the current value again raises no checkbox event, so this explicit call
                // still re-syncs the children.
                CheckedChange();
            }
        }

        /// <summary>チェックボックスの表示位置です。</summary>
        [Category("表示"), Description("チェックボックスの表示位置です。"), DefaultValue(typeof(CheckBoxAlignment), "Middle")]
        public CheckBoxAlignment CheckBoxAlign {
            get { return checkBoxAlign; }
            // No relayout happens here; the new alignment shows on the next layout pass.
            set { checkBoxAlign = value; }
        }

        /// <summary>
        /// The panel's Text is the checkbox caption.
        /// </summary>
        public override string Text {
            get { return checkBox.Text; }
            set { checkBox.Text = value; }
        }

        [Browsable(true)]
        public Font TitleFont {
            get { return checkBox.Font; }
            set { checkBox.Font = value; }
        }
    }
}
