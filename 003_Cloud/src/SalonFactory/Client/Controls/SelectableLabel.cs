/*
 * Read-only, borderless, multiline text box that looks like a label but lets the user select and
 * copy its text. Hovering shows the text in a tooltip for one second.
 */
#region Using
using System.ComponentModel; using System.Drawing; using System.Data; using System.Windows.Forms;
#endregion
namespace Cloud.SalonFactory.Client.Controls {
#region SelectableLabel
public class SelectableLabel : TextBox {
    private ToolTip toolTip;
    public SelectableLabel() {
        this.SuspendLayout();
        this.Anchor          = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.BackColor       = SystemColors.Window;
        this.BorderStyle     = BorderStyle.None;
        this.Location        = new Point(0, 1);
        this.Multiline       = true;
        this.Name            = "textBox";
        this.ReadOnly        = true;   // 読み取り専用にしないとフォーカスがきてしまう。
        this.Size            = new Size(100, 22);
        this.TabIndex        = 1;
        this.Name            = "SelectableLabel";
        this.Size            = new System.Drawing.Size(100, 23);
        this.MouseHover      += SelectableLabel_MouseHover;
        this.ResumeLayout(false);
        this.PerformLayout();
        toolTip              = new ToolTip();
        toolTip.AutomaticDelay = 0;
        toolTip.AutoPopDelay = 0;
        toolTip.InitialDelay = 0;
        toolTip.ReshowDelay  = 0;
    }
    private void SelectableLabel_MouseHover(object sender, System.EventArgs e) {
        // Text is read on each hover, so the tooltip follows the current text; the zero delays set
        // above make it appear at once.
        toolTip.SetToolTip(this, Text);
        toolTip.Show(Text, this, 1000);
    }
}
#endregion
}
