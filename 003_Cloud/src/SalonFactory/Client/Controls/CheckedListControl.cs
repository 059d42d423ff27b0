using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// チェック付きリストの基底クラスです。
	/// 「すべて」のチェックボックス（CouplingAllCheckBox）と連動し、チェックが変わった後に ItemChecked を発生させます。
	/// </summary>
	public class CheckedListControl : CheckedListBox
	{
		private CheckBox couplingAllCheckBox;
		private bool coupling = false;

		/// <summary>
		/// 項目のチェックが変わった後に発生します。
		/// </summary>
		public event EventHandler ItemChecked;

		/// <summary>
		/// 連動する「すべて」のチェックボックスを取得、設定します。
		/// </summary>
		[DefaultValue(null)]
		public CheckBox CouplingAllCheckBox
		{
			get { return this.couplingAllCheckBox; }
			set
			{
				// Unhook the previous box so it no longer drives this list.
				if (this.couplingAllCheckBox != null) this.couplingAllCheckBox.CheckedChanged -= new EventHandler(this.allCheckBox_CheckedChanged);
				this.couplingAllCheckBox = value;
				if (value != null)
				{
					value.CheckedChanged += new EventHandler(this.allCheckBox_CheckedChanged);
					this.SyncAllCheckBox();
				}
			}
		}

		/// <summary>
		/// すべての項目のチェックを設定します。
		/// </summary>
		public void SetAllChecked(bool value)
		{
			// While coupling is set, each SetItemChecked skips its own queued ItemChecked, so the
			// whole loop raises only the single event below.
			this.coupling = true;
			for (int i = 0; i < this.Items.Count; i++) this.SetItemChecked(i, value);
			this.coupling = false;
			this.OnItemChecked(EventArgs.Empty);
		}

		/// <summary>
		/// すべての項目のチェックを外します。
		/// </summary>
		public void NoCheck()
		{
			this.SetAllChecked(false);
		}

		/// <summary>
		/// ItemChecked を発生させ、「すべて」のチェックボックスを合わせます。
		/// </summary>
		protected virtual void OnItemChecked(EventArgs e)
		{
			this.SyncAllCheckBox();
			if (this.ItemChecked != null) this.ItemChecked(this, e);
		}

		/// <summary>
		/// ItemCheck はチェックが変わる前に発生するので、変わった後に ItemChecked を発生させます。
		/// </summary>
		protected override void OnItemCheck(ItemCheckEventArgs ice)
		{
			base.OnItemCheck(ice);
			// Raising ItemChecked from the queue means the check state has already changed by the
			// time handlers run. BeginInvoke needs a window handle, so before one exists the event
			// is raised at once, while the old state still applies.
			if (this.coupling) return;
			if (this.IsHandleCreated) this.BeginInvoke(new MethodInvoker(delegate { this.OnItemChecked(EventArgs.Empty); }));
			else this.OnItemChecked(EventArgs.Empty);
		}

		private void SyncAllCheckBox()
		{
			if (this.couplingAllCheckBox == null) return;
			// Setting the "all" box raises its CheckedChanged; coupling stops that handler from
			// calling SetAllChecked back.
			this.coupling = true;
			// An empty list leaves the "all" box unchecked.
			this.couplingAllCheckBox.Checked = this.Items.Count > 0 && this.CheckedItems.Count == this.Items.Count;
			this.coupling = false;
		}

		private void allCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (this.coupling) return;
			this.SetAllChecked(this.couplingAllCheckBox.Checked);
		}
	}
}
