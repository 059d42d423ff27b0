// Stand-in for the ActiveReports sections and report controls: they hold their settings and draw themselves onto a page.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports
{
	public enum NewPage { None, Before, After, BeforeAfter }

	public enum ColumnDirection { DownAcross, AcrossDown }

	public enum TextAlignment { Left, Center, Right, Justify, Near = Left, Far = Right }

	public enum VerticalTextAlignment { Top, Middle, Bottom }

	public enum LineStyle { Solid, Dash, Dot }

	public enum PictureAlignment { TopLeft, Stretch }

	/// <summary>
	/// A band of the report with its controls; Format runs once its record is in the controls,
	/// BeforePrint just before they are placed on the page.
	/// </summary>
	public class Section
	{
		public event EventHandler Format;
		public event EventHandler BeforePrint;

		public string Name { get; set; }

		public float Height { get; set; }

		public bool CanGrow { get; set; }

		public bool KeepTogether { get; set; }

		public NewPage NewPage { get; set; }

		public ControlCollection Controls { get; }

		public Section()
		{
			Controls = new ControlCollection();
		}

		internal void OnFormat()
		{
			Format?.Invoke(this, EventArgs.Empty);
		}

		internal void OnBeforePrint()
		{
			BeforePrint?.Invoke(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// The band repeated once per record, in one or more columns.
	/// </summary>
	public class Detail : Section
	{
		public int ColumnCount { get; set; } = 1;

		public float ColumnSpacing { get; set; }

		public ColumnDirection ColumnDirection { get; set; }
	}

	public class SectionCollection : List<Section>
	{
		public Section this[string name]
		{
			get { return Find(s => s.Name == name); }
		}
	}

	public class ControlCollection : List<ReportControl>
	{
		public new void Add(ReportControl control)
		{
			control.Parent = this;
			base.Add(control);
		}
	}

	/// <summary>
	/// A control of a section: position and size in inches from the section's top left.
	/// </summary>
	public class ReportControl
	{
		public string Name { get; set; }

		public string DataField { get; set; }

		public bool Visible { get; set; } = true;

		public PointF Location { get; set; }

		public SizeF Size { get; set; }

		public float Width
		{
			get { return Size.Width; }
			set { Size = new SizeF(value, Size.Height); }
		}

		public float Height
		{
			get { return Size.Height; }
			set { Size = new SizeF(Size.Width, value); }
		}

		internal ControlCollection Parent { get; set; }

		/// <summary>Moves the control first in its section, so it is drawn under the others.</summary>
		public void SendToBack()
		{
			Parent.Remove(this);
			Parent.Insert(0, this);
		}

		internal static ReportControl Create(string type)
		{
			switch (type)
			{
				case "TextBox": return new TextBox();
				case "Label": return new Label();
				case "Line": return new Line();
				case "Shape": return new Shape();
				case "Picture": return new Picture();
				case "PageBreak": return new PageBreak();
			}
			throw new ArgumentException("Unknown report control type: " + type);
		}

		/// <summary>The control's bounds on the page, in inches.</summary>
		protected RectangleF Bounds(PointF origin)
		{
			return new RectangleF(origin.X + Location.X, origin.Y + Location.Y, Width, Height);
		}

		/// <summary>Adds the control as it stands now to the page.</summary>
		internal virtual void Render(Page page, PointF origin)
		{
		}
	}

	public class TextControl : ReportControl
	{
		public string Text { get; set; } = "";

		public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 9F);

		public TextAlignment Alignment { get; set; }

		internal override void Render(Page page, PointF origin)
		{
			page.Add(Text, Font, Alignment, VerticalTextAlignment.Top, false, Bounds(origin));
		}
	}

	public class TextBox : TextControl
	{
	}

	public class Label : TextControl
	{
	}

	public class Line : ReportControl
	{
		public Color LineColor { get; set; } = Color.Black;

		/// <summary>Pen width in points.</summary>
		public float LineWeight { get; set; } = 1F;

		public LineStyle LineStyle { get; set; }

		/// <summary>Drawn from Location to Location plus the size.</summary>
		internal override void Render(Page page, PointF origin)
		{
			var b = Bounds(origin);
			var color = LineColor;
			var width = LineWeight;
			var dash = LineStyle == LineStyle.Dash ? DashStyle.Dash : LineStyle == LineStyle.Dot ? DashStyle.Dot : DashStyle.Solid;
			page.Add(c =>
			{
				var r = c.Rect(b);
				using (var pen = new Pen(color, c.Points(width)) { DashStyle = dash })
				{
					c.Graphics.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
				}
			});
		}
	}

	public class Shape : ReportControl
	{
		public Color LineColor { get; set; } = Color.Black;

		internal override void Render(Page page, PointF origin)
		{
			var b = Bounds(origin);
			var color = LineColor;
			page.Add(c =>
			{
				var r = c.Rect(b);
				using (var pen = new Pen(color, c.Points(1F)))
				{
					c.Graphics.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
				}
			});
		}
	}

	public class Picture : ReportControl
	{
		public Image Image { get; set; }

		public PictureAlignment PictureAlignment { get; set; }

		/// <summary>The image fills the control's bounds.</summary>
		internal override void Render(Page page, PointF origin)
		{
			var b = Bounds(origin);
			var image = Image;
			if (image != null)
			{
				page.Add(c => c.Graphics.DrawImage(image, c.Rect(b)));
			}
		}
	}

	/// <summary>
	/// Once enabled, the page ends after the section holding it.
	/// </summary>
	public class PageBreak : ReportControl
	{
		public bool Enabled { get; set; } = true;
	}
}
