using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 住所（〒郵便番号・都道府県・住所1～4）を入力するコントロールです。
	/// </summary>
	public class AddressControl : AbstractControlBase
	{
		private const int ROW_HEIGHT = 24;

		private AddressNumberBase numberControl;
		private AddressKindControl addressKindControl;
		private LimitTextBox[] nameTextBoxes;
		private ToolTip toolTip;

		/// <summary>値が変わったときに発生します。</summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// AddressControlクラスの新しいインスタンスを初期化します。
		/// </summary>
		public AddressControl()
		{
			this.SuspendLayout();
			this.numberControl = new AddressNumberBase();
			this.numberControl.TabIndex = 0;
			this.addressKindControl = new AddressKindControl();
			this.addressKindControl.Width = 90;
			this.addressKindControl.TabIndex = 2;
			this.Controls.AddRange(new Control[] { this.numberControl, this.addressKindControl });
			// SetAddress and Clear also raise ValueChanged, once for each part they change.
			this.numberControl.ValueChanged += new EventHandler(this.value_Changed);
			this.addressKindControl.SelectedIndexChanged += new EventHandler(this.value_Changed);
			this.nameTextBoxes = new LimitTextBox[4];
			for (int i = 0; i < 4; i++)
			{
				this.nameTextBoxes[i] = new LimitTextBox();
				this.nameTextBoxes[i].MaxLength = 32;
				this.nameTextBoxes[i].TabIndex = 3 + i;
				this.nameTextBoxes[i].TextChanged += new EventHandler(this.value_Changed);
				this.Controls.Add(this.nameTextBoxes[i]);
			}
			this.toolTip = new ToolTip();
			this.toolTip.IsBalloon = true;
			this.ResumeLayout(false);
		}

		private void value_Changed(object sender, EventArgs e)
		{
			if (this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>都道府県の一覧の種類を取得、設定します。</summary>
		public AddressKind.Type AddressKindType
		{
			get { return this.addressKindControl.AddressKindType; }
			set { this.addressKindControl.AddressKindType = value; }
		}

		/// <summary>住所を取得します。</summary>
		public Address GetAddress()
		{
			Address address = new Address();
			address.Number = this.numberControl.GetAddressNumber();
			// With no kind selected, the kind holds an empty string rather than null.
			address.Kind = this.addressKindControl.GetKind();
			foreach (LimitTextBox t in this.nameTextBoxes) t.TextConv();
			address.Name1 = this.nameTextBoxes[0].Text;
			address.Name2 = this.nameTextBoxes[1].Text;
			address.Name3 = this.nameTextBoxes[2].Text;
			address.Name4 = this.nameTextBoxes[3].Text;
			return address;
		}

		/// <summary>住所を設定します。</summary>
		public void SetAddress(Address address)
		{
			// A null address clears every field instead of throwing.
			if (address == null) { this.Clear(); return; }
			this.numberControl.SetAddressNumber(address.Number);
			// A null Kind clears the selection. A non-null one goes through SetKind, which may
			// widen the list to all kinds.
			if (address.Kind != null) this.addressKindControl.SetKind(address.Kind); else this.addressKindControl.Clear();
			this.nameTextBoxes[0].Text = address.Name1;
			this.nameTextBoxes[1].Text = address.Name2;
			this.nameTextBoxes[2].Text = address.Name3;
			this.nameTextBoxes[3].Text = address.Name4;
		}

		/// <summary>入力を消します。</summary>
		public void Clear()
		{
			this.numberControl.SetAddressNumber(null);
			this.addressKindControl.Clear();
			foreach (LimitTextBox t in this.nameTextBoxes) t.Text = "";
		}

		/// <summary>
		/// 郵便番号（3桁－4桁）・都道府県・住所1が入力されているかを調べ、未入力ならツールチップを出します。
		/// </summary>
		/// <param name="itemName">項目名（「所在地」など）</param>
		public bool IsValueCorrect(string itemName)
		{
			Control error = null;
			if (!this.numberControl.IsComplete()) error = this.numberControl.GetSubControl(AddressNumberBase.SubControls.High);
			else if (this.addressKindControl.SelectedIndex < 0) error = this.addressKindControl;
			else if (this.nameTextBoxes[0].Text.Trim().Length == 0) error = this.nameTextBoxes[0];
			if (error == null) return true;
			this.toolTip.ToolTipTitle = "未入力エラー";
			// The balloon appears just below the field and closes after 2000 ms.
			this.toolTip.Show(itemName + "を入力してください。", error, 0, error.Height, 2000);
			error.Focus();
			return false;
		}

		/// <summary>
		/// 1行目に郵便番号と都道府県、2行目以降に住所1～4を並べます。
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// Layout is ignored until the boxes exist and the control has a width.
			if (this.nameTextBoxes == null || this.Width <= 0) return;
			int h = this.numberControl.Height;
			this.numberControl.Location = new Point(0, 0);
			// The kind list sits 6 pixels right of the postal code.
			this.addressKindControl.Location = new Point(this.numberControl.Right + 6, 0);
			for (int i = 0; i < 4; i++)
			{
				this.nameTextBoxes[i].Location = new Point(0, ROW_HEIGHT * (i + 1));
				this.nameTextBoxes[i].Width = this.Width;
			}
			// Height is derived from the children, so a height set by the caller is overwritten.
			// Example: a 20-pixel postal row gives 24 * 4 + 20 = 116.
			this.Height = ROW_HEIGHT * 4 + h;
		}
	}
}
