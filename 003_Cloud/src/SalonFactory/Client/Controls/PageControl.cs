using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 一覧のページ送りのコントロールです。
	/// 件数（RecordCount）と1ページの件数（DisplayCount）からページ数を求め、StartPage から PAGE_LINKS ページ分の番号を表示します。
	/// </summary>
	public class PageControl : AbstractControlBase
	{
		/// <summary>一度に表示するページ番号の数です。</summary>
		public const int PAGE_LINKS = 10;
		/// <summary>1ページの件数の選択肢です。</summary>
		private static readonly int[] DISPLAY_COUNTS = new int[] { 50, 100, 200, 500 };

		private int recordCount = 0;
		private int displayCount = 100;
		private int maxPageCount = 0;
		private int selectedPageNumber = 1;
		private int startPage = 1;
		private bool showDisplayCountControl = true;
		private FlowLayoutPanel panel;
		private ComboBox displayCountComboBox;

		/// <summary>ページ番号がクリックされ、選んでいるページが変わったときに発生します。</summary>
		public event EventHandler PageChanged;
		/// <summary>表示しているページ番号の範囲が変わったときに発生します。</summary>
		public event EventHandler PageRangeChanged;
		/// <summary>1ページの件数が変わったときに発生します。</summary>
		public event EventHandler DisplayCountChanged;

		/// <summary>
		/// PageControlクラスの新しいインスタンスを初期化します。
		/// </summary>
		public PageControl()
		{
			this.SuspendLayout();
			this.panel = new FlowLayoutPanel();
			this.panel.WrapContents = false;
			this.panel.AutoSize = true;
			this.panel.Location = new Point(0, 0);
			this.displayCountComboBox = new ComboBox();
			this.displayCountComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.displayCountComboBox.Width = 60;
			foreach (int count in DISPLAY_COUNTS) this.displayCountComboBox.Items.Add(count);
			// SelectedItem is set before the handler is attached, so construction raises no
			// DisplayCountChanged.
			this.displayCountComboBox.SelectedItem = this.displayCount;
			this.displayCountComboBox.SelectedIndexChanged += new EventHandler(this.displayCountComboBox_SelectedIndexChanged);
			this.Controls.AddRange(new Control[] { this.panel, this.displayCountComboBox });
			this.ResumeLayout(false);
			this.CreateLinks();
		}

		#region プロパティ
		/// <summary>全体の件数を取得、設定します。ページ数もこれから求め直します。</summary>
		public int RecordCount
		{
			get { return this.recordCount; }
			set
			{
				this.recordCount = Math.Max(0, value);
				// This is a ceiling division: 250 records at 100 a page give (250 + 99) / 100 = 3
				// pages, and 0 records give 0. SelectedPageNumber and StartPage are not pulled
				// back into the new range.
				this.maxPageCount = this.displayCount > 0 ? (this.recordCount + this.displayCount - 1) / this.displayCount : 0;
				this.CreateLinks();
			}
		}

		/// <summary>1ページの件数を取得、設定します。</summary>
		public int DisplayCount
		{
			get { return this.displayCount; }
			set
			{
				this.displayCount = Math.Max(1, value);
				// displayCount is stored first, so any SelectedIndexChanged this raises sees an
				// equal value and returns without resetting the page. A value not in the list
				// leaves the combo box showing its earlier choice.
				if (this.displayCountComboBox.Items.Contains(this.displayCount)) this.displayCountComboBox.SelectedItem = this.displayCount;
				this.RecordCount = this.recordCount;
			}
		}

		/// <summary>ページ数を取得、設定します。</summary>
		public int MaxPageCount
		{
			get { return this.maxPageCount; }
			set { this.maxPageCount = Math.Max(0, value); this.CreateLinks(); }
		}

		/// <summary>選んでいるページ（1から）を取得、設定します。設定すると PageChanged を起こします（SetSelectedPage は起こしません）。</summary>
		public int SelectedPageNumber
		{
			get { return this.selectedPageNumber; }
			set { this.SetSelectedPage(value); if (this.PageChanged != null) this.PageChanged(this, EventArgs.Empty); }
		}

		/// <summary>表示しているページ番号の最初を取得、設定します。</summary>
		public int StartPage
		{
			get { return this.startPage; }
			set { this.startPage = Math.Max(1, value); this.CreateLinks(); }
		}

		/// <summary>1ページの件数を選ぶ欄を表示するかを取得、設定します。</summary>
		[DefaultValue(true)]
		public bool ShowDisplayCountControl
		{
			get { return this.showDisplayCountControl; }
			set { this.showDisplayCountControl = value; this.displayCountComboBox.Visible = value; this.PerformLayout(); }
		}

		/// <summary>選んでいるページの最初の行の位置（0から）を取得します。</summary>
		[Browsable(false)]
		public int OffSet
		{
			// A page of 0 counts as page 1 and gives 0. Page 3 at 100 a page gives 200.
			get { return this.displayCount * (Math.Max(1, this.selectedPageNumber) - 1); }
		}
		#endregion

		/// <summary>
		/// イベントを発生させずにページを選び、そのページ番号が見える範囲にします（0 は件がなく選ぶページのない状態）。
		/// </summary>
		public void SetSelectedPage(int page)
		{
			this.selectedPageNumber = Math.Max(0, page);
			if (this.selectedPageNumber < this.startPage || this.selectedPageNumber >= this.startPage + PAGE_LINKS)
			{
				// Moves the range to the block of ten that holds the page: 23 gives 22 / 10 * 10 +
				// 1 = 21. Page 0 gives 1, because integer division truncates -1 / 10 to 0.
				this.startPage = (this.selectedPageNumber - 1) / PAGE_LINKS * PAGE_LINKS + 1;
			}
			this.CreateLinks();
		}

		/// <summary>
		/// 選んでいるページに表示している件の範囲を文にします（「1～100件目／全250件」）。
		/// </summary>
		public string GetDisplayRangeText()
		{
			if (this.recordCount == 0) return "0件";
			int first = this.OffSet + 1;
			// The last page may be short: 250 records on page 3 read 201～250.
			int last = Math.Min(this.recordCount, this.OffSet + this.displayCount);
			return first + "～" + last + "件目／全" + this.recordCount + "件";
		}

		/// <summary>
		/// 前の範囲・ページ番号・次の範囲のリンクを作り直します。
		/// </summary>
		private void CreateLinks()
		{
			this.panel.SuspendLayout();
			this.panel.Controls.Clear();
			// Tags -1 and 0 mark the previous-range and next-range links. Page numbers start at 1,
			// so they never collide with these tags.
			if (this.startPage > 1) this.panel.Controls.Add(this.CreateLink("<<", -1));
			int end = Math.Min(this.maxPageCount, this.startPage + PAGE_LINKS - 1);
			for (int page = this.startPage; page <= end; page++) this.panel.Controls.Add(this.CreateLink(page.ToString(), page));
			if (end < this.maxPageCount) this.panel.Controls.Add(this.CreateLink(">>", 0));
			this.panel.ResumeLayout();
			this.PerformLayout();
		}

		private Control CreateLink(string text, int page)
		{
			LinkLabel link = new LinkLabel();
			link.AutoSize = true;
			link.Text = text;
			link.Tag = page;
			link.LinkColor = this.ForeColor;
			link.Enabled = page != this.selectedPageNumber;
			link.LinkClicked += new LinkLabelLinkClickedEventHandler(this.link_LinkClicked);
			return link;
		}

		private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			int page = (int)((Control)sender).Tag;
			if (page == -1 || page == 0)
			{
				// 前・次の範囲
				this.StartPage = page == -1 ? Math.Max(1, this.startPage - PAGE_LINKS) : this.startPage + PAGE_LINKS;
				if (this.PageRangeChanged != null) this.PageRangeChanged(this, EventArgs.Empty);
				return;
			}
			// The clicked page is already in the visible range, so no range shift is needed.
			this.selectedPageNumber = page;
			this.CreateLinks();
			if (this.PageChanged != null) this.PageChanged(this, EventArgs.Empty);
		}

		private void displayCountComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.displayCountComboBox.SelectedItem == null || (int)this.displayCountComboBox.SelectedItem == this.displayCount) return;
			this.displayCount = (int)this.displayCountComboBox.SelectedItem;
			// The old page number no longer covers the same rows, so paging returns to page 1
			// before RecordCount rebuilds the links.
			this.selectedPageNumber = 1;
			this.startPage = 1;
			this.RecordCount = this.recordCount;
			if (this.DisplayCountChanged != null) this.DisplayCountChanged(this, EventArgs.Empty);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// Layout can run before the constructor has created the combo box.
			if (this.displayCountComboBox == null) return;
			this.displayCountComboBox.Location = new Point(Math.Max(this.panel.Right + 6, this.Width - this.displayCountComboBox.Width), 0);
		}
	}
}
