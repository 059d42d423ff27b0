using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 区分のチェックボックスを横に並べた、複数選択のコントロールの基底クラスです。
	/// AtLeast のときは最後の1つのチェックを外せません。
	/// </summary>
	public abstract class AbstractKindCheckControlBase : AbstractControlBase
	{
		/// <summary>区分ごとのチェックボックスです。Tag に区分コードを持ちます。</summary>
		protected readonly List<CheckBox> checkBoxes = new List<CheckBox>();
		private bool atLeast;
		private bool changing;

		/// <summary>チェックが変わったときに発生します。</summary>
		public event EventHandler CheckedChanged;

		/// <summary>
		/// 区分コードと名称からチェックボックスを作ります。
		/// </summary>
		protected void AddKind(string code, string name)
		{
			CheckBox checkBox = new CheckBox();
			checkBox.AutoSize = true;
			checkBox.Text = name;
			checkBox.Tag = code;
			// TabIndex follows the order boxes are added, so tabbing runs left to right.
			checkBox.TabIndex = this.checkBoxes.Count;
			checkBox.CheckedChanged += new EventHandler(this.checkBox_CheckedChanged);
			this.checkBoxes.Add(checkBox);
			this.Controls.Add(checkBox);
		}

		/// <summary>１つ以上の選択を必須にするかを取得、設定します。</summary>
		[DefaultValue(false)]
		public bool AtLeast
		{
			get { return this.atLeast; }
			set { this.atLeast = value; }
		}

		/// <summary>選ばれている区分コードを取得します。</summary>
		protected List<string> GetCheckedCodes()
		{
			List<string> codes = new List<string>();
			// Codes come back in checkbox order, not in the order given to SetKindsText.
			foreach (CheckBox c in this.checkBoxes) if (c.Checked) codes.Add((string)c.Tag);
			return codes;
		}

		/// <summary>すべてのチェックを外します。</summary>
		public void SetKindNone()
		{
			this.changing = true;
			// AtLeast is not applied here or in SetKindsText, so code can leave nothing checked.
			// Exactly one CheckedChanged is raised afterwards.
			foreach (CheckBox c in this.checkBoxes) c.Checked = false;
			this.changing = false;
			this.OnCheckedChanged(EventArgs.Empty);
		}

		/// <summary>選ばれている区分コードをカンマ区切りで取得します。</summary>
		public string GetKindsText()
		{
			return string.Join(",", this.GetCheckedCodes().ToArray());
		}

		/// <summary>カンマ区切りの区分コードのチェックを付けます（ほかは外します）。</summary>
		public void SetKindsText(string kindsText)
		{
			// null becomes a single empty code, which checks nothing unless a box's tag is empty.
			// Unknown and duplicate codes are ignored, and spaces are not trimmed, so "1, 2" does
			// not match "2".
			List<string> codes = new List<string>((kindsText ?? "").Split(','));
			this.changing = true;
			foreach (CheckBox c in this.checkBoxes) c.Checked = codes.Contains((string)c.Tag);
			this.changing = false;
			this.OnCheckedChanged(EventArgs.Empty);
		}

		/// <summary>選ばれている区分の名称を「、」で区切って取得します。</summary>
		public string GetText()
		{
			StringBuilder sb = new StringBuilder();
			foreach (CheckBox c in this.checkBoxes)
			{
				if (!c.Checked) continue;
				if (sb.Length > 0) sb.Append("、");
				sb.Append(c.Text);
			}
			return sb.ToString();
		}

		private void checkBox_CheckedChanged(object sender, EventArgs e)
		{
			if (this.changing) return;
			CheckBox checkBox = (CheckBox)sender;
			// The count is taken after the uncheck, so 0 means this was the last checked box.
			// Re-checking it raises no CheckedChanged.
			if (this.atLeast && !checkBox.Checked && this.GetCheckedCodes().Count == 0)
			{
				// 最後の1つは外せない
				this.changing = true;
				checkBox.Checked = true;
				this.changing = false;
				return;
			}
			this.OnCheckedChanged(e);
		}

		private void OnCheckedChanged(EventArgs e)
		{
			if (this.CheckedChanged != null) this.CheckedChanged(this, e);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (this.checkBoxes.Count == 0) return;
			int left = 0;
			foreach (CheckBox c in this.checkBoxes)
			{
				c.Location = new Point(left, 0);
				left += c.Width + Offset.Offset03_03;
			}
			// The trailing gap is removed from the width, and the height comes from the first box.
			base.Size = new Size(left - Offset.Offset03_03, this.checkBoxes[0].Height);
		}

		/// <summary>大きさはチェックボックスから決まります。</summary>
		[ReadOnly(true)]
		public new Size Size
		{
			get { return base.Size; }
			// Assignments are ignored, because OnLayout sets the size from the checkboxes.
			set { }
		}
	}

	/// <summary>
	/// 性別（男性・女性・不明）を複数選ぶコントロールです。
	/// </summary>
	public class SexKind2ExControl2 : AbstractKindCheckControlBase
	{
		/// <summary>
		/// SexKind2ExControl2クラスの新しいインスタンスを初期化します。
		/// </summary>
		public SexKind2ExControl2()
		{
			this.SuspendLayout();
			foreach (SexKind kind in SexKind.SexKinds) this.AddKind(kind.Kind, kind.Name);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>選ばれている性別を取得します。</summary>
		public IList<SexKind> GetKinds()
		{
			List<SexKind> kinds = new List<SexKind>();
			List<string> codes = this.GetCheckedCodes();
			// The result follows the order of SexKinds, not the order the boxes were checked.
			foreach (SexKind kind in SexKind.SexKinds) if (codes.Contains(kind.Kind)) kinds.Add(kind);
			return kinds;
		}
	}

	/// <summary>
	/// 月（1～12月）を複数選ぶコントロールです（誕生月など）。
	/// </summary>
	public class MonthCheckControl : AbstractKindCheckControlBase
	{
		/// <summary>
		/// MonthCheckControlクラスの新しいインスタンスを初期化します。
		/// </summary>
		public MonthCheckControl()
		{
			this.SuspendLayout();
			for (int month = 1; month <= 12; month++) this.AddKind(month.ToString(), month + "月");
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>選ばれている月を取得します。</summary>
		public IList<int> GetKinds()
		{
			List<int> months = new List<int>();
			// Codes here are only the month numbers added in the constructor, so int.Parse gets
			// "1" to "12".
			foreach (string code in this.GetCheckedCodes()) months.Add(int.Parse(code));
			return months;
		}
	}
}
