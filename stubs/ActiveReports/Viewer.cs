// Stand-in for the ActiveReports viewer: shows one page of the document, with a toolbar to print, zoom and turn pages.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataDynamics.ActiveReports.Viewer
{
	public enum ViewType { Normal, Continuous, MultiPage }

	/// <summary>
	/// Page display settings; CurrentPage is the page shown.
	/// </summary>
	public class ReportViewer
	{
		public bool AllowSplitter { get; set; }
		public int CurrentPage { get; set; }
		public int MultiplePageCols { get; set; }
		public int MultiplePageRows { get; set; }
		public bool RulerVisible { get; set; }
		public ViewType ViewType { get; set; }
	}

	public class TableOfContents
	{
		public string Text { get; set; }
		public int Width { get; set; }
	}

	/// <summary>
	/// The viewer's tool strip; Tools are its buttons.
	/// </summary>
	public class Toolbar
	{
		internal readonly ToolStrip Strip = new ToolStrip { Dock = DockStyle.Top };

		public Font Font
		{
			get { return Strip.Font; }
			set { Strip.Font = value; }
		}

		public ToolStripItemCollection Tools
		{
			get { return Strip.Items; }
		}
	}

	/// <summary>
	/// Shows the current page of the document at the zoom chosen, redrawn whenever a report run
	/// fills the document.
	/// </summary>
	public class Viewer : Control
	{
		private global::DataDynamics.ActiveReports.Document.Document document;
		private float zoom = 1F;

		public ReportViewer ReportViewer { get; } = new ReportViewer();

		public TableOfContents TableOfContents { get; } = new TableOfContents();

		public Toolbar Toolbar { get; } = new Toolbar();

		public BorderStyle BorderStyle { get; set; }

		public Viewer()
		{
			DoubleBuffered = true;
			Toolbar.Tools.Add("印刷", null, (s, e) => { if (document != null) document.Print(true, true, true); });
			Toolbar.Tools.Add("縮小", null, (s, e) => Zoom(zoom / 1.25F));
			Toolbar.Tools.Add("拡大", null, (s, e) => Zoom(zoom * 1.25F));
			Toolbar.Tools.Add("先頭", null, (s, e) => Show(0));
			Toolbar.Tools.Add("前へ", null, (s, e) => Show(ReportViewer.CurrentPage - 1));
			Toolbar.Tools.Add("次へ", null, (s, e) => Show(ReportViewer.CurrentPage + 1));
			Toolbar.Tools.Add("最後", null, (s, e) => Show(int.MaxValue));
			Toolbar.Tools.Add("全体", null, (s, e) => Zoom(1F));
			Controls.Add(Toolbar.Strip);
		}

		public global::DataDynamics.ActiveReports.Document.Document Document
		{
			get { return document; }
			set
			{
				if (document != null)
				{
					document.Changed -= DocumentChanged;
				}
				document = value;
				if (document != null)
				{
					document.Changed += DocumentChanged;
				}
				Show(0);
			}
		}

		private void DocumentChanged(object sender, EventArgs e)
		{
			Show(ReportViewer.CurrentPage);
		}

		private void Show(int page)
		{
			int count = document == null ? 0 : document.Pages.Count;
			ReportViewer.CurrentPage = Math.Max(0, Math.Min(page, count - 1));
			Invalidate();
		}

		private void Zoom(float value)
		{
			zoom = value;
			Invalidate();
		}

		/// <summary>The page is scaled to fit the area under the toolbar, times the zoom.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (document == null || ReportViewer.CurrentPage >= document.Pages.Count)
			{
				return;
			}
			var page = document.Pages[ReportViewer.CurrentPage];
			float top = Toolbar.Strip.Visible ? Toolbar.Strip.Height : 0;
			float scale = zoom * Math.Min((Width - 20) / page.Width, (Height - top - 20) / page.Height);
			if (scale <= 0)
			{
				return;
			}
			page.Draw(e.Graphics, new PointF(10, top + 10), scale);
			using (var pen = new Pen(Color.Gray))
			{
				e.Graphics.DrawRectangle(pen, 10, top + 10, page.Width * scale, page.Height * scale);
			}
		}
	}
}
