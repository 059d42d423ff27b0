/*
 * A checkbox that reports its checked state as an ActiveKind, Active when checked and Deactive
 * otherwise. Its caption is fixed, and its AutoSize and Size cannot be changed by callers.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls {
	public sealed class ActiveKindControl : CheckBox {
		public ActiveKindControl() {
			base.AutoSize = true;
		}

		[ReadOnly(true)]
		public new System.Drawing.Size Size {
			get { return base.Size; }
			// Writes to Size are ignored, so the size always comes from the auto-sizing set in the
			// constructor.
			set { }
		}

		public ActiveKind GetKind() {
			return this.Checked ? ActiveKind.Active : ActiveKind.Deactive;
		}

		public void SetKind(ActiveKind activeKind) {
			this.Checked = activeKind.IsActive();
		}

		[ReadOnly(true)]
		[Browsable(false)]
		public override string Text {
			get {
				return "管理対象";
			}
		}

		[ReadOnly(true)]
		[Browsable(false)]
		public new bool AutoSize {
			get {
				return base.AutoSize;
			}
		}
	}
}
