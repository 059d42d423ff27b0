using System;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 従業員を一覧から選ぶ画面です（EmployeeCodeControl のボタンから開きます）。使用中の従業員を並べます。
	/// </summary>
	public class EmployeeListForm : Form
	{
		private ListBox listBox;

		/// <param name="code">初めに選んでおく従業員コード</param>
		/// <param name="designateOnly">指名できる従業員だけを並べるか</param>
		public EmployeeListForm(string code, bool designateOnly)
		{
			this.Text = "従業員の選択";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(260, 320);
			this.listBox = new ListBox();
			this.listBox.Location = new Point(10, 10);
			this.listBox.Size = new Size(240, 260);
			// A double-click with no selection leaves the dialog open; with a selection it closes
			// with OK, like the OK button.
			this.listBox.DoubleClick += delegate { if (this.listBox.SelectedItem != null) this.DialogResult = DialogResult.OK; };
			foreach (Employee employee in EmployeeDao.Create().GetEmployeeList())
			{
				// Inactive employees are always left out, and with designateOnly those who cannot
				// be designated are left out too.
				if (!employee.ActiveKind.IsActive()) continue;
				if (designateOnly && !employee.DesignateKind.IsDesignate()) continue;
				int index = this.listBox.Items.Add(new Item(employee));
				// A code that matches no listed row leaves nothing selected; if several rows
				// match, the last one stays selected.
				if (employee.EmployeeCode == code) this.listBox.SelectedIndex = index;
			}
			System.Windows.Forms.Button ok = new System.Windows.Forms.Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(94, 282);
			System.Windows.Forms.Button cancel = new System.Windows.Forms.Button();
			cancel.Text = "キャンセル";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Location = new Point(174, 282);
			this.AcceptButton = ok;
			this.CancelButton = cancel;
			this.Controls.AddRange(new Control[] { this.listBox, ok, cancel });
		}

		/// <summary>選ばれた従業員のコードを取得します（選ばれていなければ空）。</summary>
		public string EmployeeCode
		{
			get
			{
				Item item = this.listBox.SelectedItem as Item;
				// Pressing OK with no selection still gives an empty string here.
				return item == null ? "" : item.Employee.EmployeeCode;
			}
		}

		/// <summary>一覧の1行（コードと氏名）です。</summary>
		private sealed class Item
		{
			public readonly Employee Employee;
			public Item(Employee employee) { this.Employee = employee; }
			public override string ToString() { return this.Employee.EmployeeCode + "　" + this.Employee.Name; }
		}
	}
}
