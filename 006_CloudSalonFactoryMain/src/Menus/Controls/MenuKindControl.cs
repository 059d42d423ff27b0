/*
 * Shows twelve menu-kind radio buttons in columns of three, and converts between the checked
 * button and a MenuKind value. The constructor builds the buttons in one array order, which also
 * sets each button's caption, tab order and grid position. OnLayout later repositions them from
 * their measured widths and sets the control's size. Selection changes are passed on as a single
 * CheckedChanged event per switch. GetKind reads the selection back, and SetKind sets it from a
 * kind code.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Menus.Controls {
    public class MenuKindControl : AbstractControlBase {
        protected RadioButton cutRadio;
     	protected RadioButton permanentRadio;
    	protected RadioButton colorRadio;
    	protected RadioButton stylingRadio;
    	protected RadioButton treatmentRadio;
    	protected RadioButton relaxationRadio;
    	protected RadioButton makeRadio;
	    protected RadioButton esthetiqueRadio;
    	protected RadioButton nailRadio;
        protected RadioButton dressingRadio;
    	protected RadioButton otherRadio;
        protected RadioButton goodsRadio;
        /// <summary>
        /// Its order must match the texts array in the constructor, because the loop uses one index
        /// for both. That index also sets tab order and the column/row slot.
        /// </summary>
        protected RadioButton[] radios;

        /// <summary>
        /// Holds the radio that last raised CheckedChanged. It starts as null, so the first change
        /// always gets through.
        /// </summary>
        private RadioButton postRadio = null;

        public event EventHandler CheckedChanged;

        public MenuKindControl() {
            SuspendLayout();

            cutRadio = new RadioButton();
            permanentRadio = new RadioButton();
            colorRadio = new RadioButton();
            stylingRadio = new RadioButton();
            treatmentRadio = new RadioButton();
            relaxationRadio = new RadioButton();
            makeRadio = new RadioButton();
            esthetiqueRadio = new RadioButton();
            nailRadio = new RadioButton();
            dressingRadio = new RadioButton();
            otherRadio = new RadioButton();
            goodsRadio = new RadioButton();

            radios = new RadioButton[] {
                cutRadio,
                permanentRadio,
                colorRadio,
                stylingRadio,
                treatmentRadio,
                relaxationRadio,
                makeRadio,
                esthetiqueRadio,
                nailRadio,
                dressingRadio,
                otherRadio,
                goodsRadio
            };

            // Slot rule: button n goes to column n/3 and row n%3. For example, index 7 starts at
            // x=200, y=20. OnLayout replaces these x values with ones based on measured widths.
            int index = 0;
            int maxWidth = 0;

            string[] texts = new string[] {
                MenuKind.Cut.Name,
                MenuKind.Permanent.Name,
                MenuKind.Color.Name,
                MenuKind.Styling.Name,
                MenuKind.Treatment.Name,
                MenuKind.Relaxation.Name,
                MenuKind.Make.Name,
                MenuKind.Esthetique.Name,
                MenuKind.Nail.Name,
                MenuKind.Dressing.Name,
                MenuKind.Other.Name,
                MenuKind.Goods.Name,
            };

            foreach (RadioButton radio in radios) {
                radio.AutoSize = true;
                radio.Location = new System.Drawing.Point((index / 3) * 100, index % 3 * 20);
                radio.TabIndex = index;
                radio.TabStop = true;
                radio.Text = texts[index];
                radio.UseVisualStyleBackColor = true;
                // A switch raises CheckedChanged on both the button being unchecked and the one
                // being checked. Example: with postRadio = cutRadio, choosing colorRadio skips
                // cut's event, because it equals postRadio. Color's event then fires once and sets
                // postRadio to colorRadio.
                radio.CheckedChanged += delegate(object sender, EventArgs e) {
                    RadioButton rb =(RadioButton)sender;
                    if(!ReferenceEquals(rb, postRadio)) {
                      OnCheckedChanged(e);
                      postRadio = rb;
                    }
                };
                
                index++;
                maxWidth += radio.Width + 3;
            }

            this.Controls.AddRange(radios);

            // Layout is resumed with false and then forced, so OnLayout runs once with all twelve
            // buttons present.
            ResumeLayout(false);
            PerformLayout();
        }

        protected void OnCheckedChanged(EventArgs e) {
            if (CheckedChanged != null) {
                CheckedChanged(this, e);
            }
        }

        /// <summary>
        /// Places the buttons column by column. Each column is as wide as its widest button, plus a
        /// 35-pixel gap. Rows sit at y = 0, 20 and 40.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent) {
            base.OnLayout(levent);

            int index = 0; // 全体的なindex
            int px = 0; // x座標
            int mw = 0; // ColumnWidth

            foreach (RadioButton radio in radios) {
                mw = Math.Max(mw, radio.Width);

                radio.Location = new Point(px, index % 3 * 20);
                // The third button closes a column. Twelve buttons give four full columns, so px
                // ends with one extra trailing gap. Example: column widths 50, 60, 70, 80 give px
                // = 400, which becomes width 365.
                if (index % 3 == 2) {
                    px = px + mw + 35;
                    mw = 0;
                }
                index++;
            }

            // Assigning base.Size directly bypasses the public Size property below, whose setter
            // discards values.
            base.Size = new Size(px - 35, 40 + radios[2].Height);
        }

        // アンカーリングしてるから残念
        [System.ComponentModel.ReadOnly(true)]
        public new Size Size {
            get { return base.Size;}
            // The setter ignores what it is given, so only OnLayout changes the size.
            set {;}
        }

        /// <summary>
        /// Checks the buttons in array order and returns the first one that is checked. If none is
        /// checked, including before any SetKind call, it falls through to Goods.
        /// </summary>
        public MenuKind GetKind() {
            if (cutRadio.Checked) {
                return MenuKind.Cut;
            } else if (permanentRadio.Checked) {
                return MenuKind.Permanent;
            } else if (colorRadio.Checked) {
                return MenuKind.Color;
            } else if (stylingRadio.Checked) {
                return MenuKind.Styling;
            } else if (treatmentRadio.Checked) {
                return MenuKind.Treatment;
            } else if (relaxationRadio.Checked) {
                return MenuKind.Relaxation;
            } else if (makeRadio.Checked) {
                return MenuKind.Make;
            } else if (esthetiqueRadio.Checked) {
                return MenuKind.Esthetique;
            } else if (nailRadio.Checked) {
                return MenuKind.Nail;
            } else if (dressingRadio.Checked) {
                return MenuKind.Dressing;
            } else if (otherRadio.Checked) {
                return MenuKind.Other;
            } else {
                return MenuKind.Goods;
            }
        }

        /// <summary>
        /// Matches the kind code against fixed strings and checks the matching button. Checking it
        /// unchecks its siblings and so goes through the CheckedChanged filter. A code with no case
        /// leaves the current selection unchanged.
        /// </summary>
        public void SetKind(MenuKind menuKind) {
            switch(menuKind.Kind) {
              case "CU":
                    cutRadio.Checked = true;
                    break;
              case "PE":
                    permanentRadio.Checked = true;
                    break;
              case "CO":
                    colorRadio.Checked = true;
                    break;
              case "ST":
                    stylingRadio.Checked = true;
                    break;
              case "TO":
                    treatmentRadio.Checked = true;
                    break;
              case "RE":
                    relaxationRadio.Checked = true;
                    break;
              case "MK":
                    makeRadio.Checked = true;
                    break;
              case "ES":
                    esthetiqueRadio.Checked = true;
                    break;
              case "NA":
                    nailRadio.Checked = true;
                    break;
              case "KI":
                    dressingRadio.Checked = true;
                    break;
              case "OT":
                    otherRadio.Checked = true;
                    break;
              case "GO":
                    goodsRadio.Checked = true;
                    break;
            }
        }
    
      /// <summary>
      /// Hides the inherited Text from the designer and gives it only a getter, so callers cannot
      /// set it through this type.
      /// </summary>
      [System.ComponentModel.ReadOnly(true), System.ComponentModel.Browsable(false)]
      public new string Text {
          get { return base.Text; }
      }
    }
}
