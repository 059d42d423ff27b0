// Stand-in for the ActiveReports report engine: loads a plain layout, fetches the records and lays the detail section out onto pages.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Xml.Linq;
using DataDynamics.ActiveReports.Document;
using Margins = DataDynamics.ActiveReports.Document.Margins;

namespace DataDynamics.ActiveReports
{
	/// <summary>
	/// A report: sections with their controls from the layout resource, the fields the records
	/// fill, the page settings, and the document Run lays the records out into.
	/// </summary>
	public class ActiveReport
	{
		public delegate void FetchEventHandler(object sender, FetchEventArgs eArgs);

		public class FetchEventArgs : EventArgs
		{
			/// <summary>True ends the data; with no FetchData handler there is no record.</summary>
			public bool EOF = true;
		}

		public event EventHandler DataInitialize;
		public event FetchEventHandler FetchData;
		public event EventHandler PageStart;
		public event EventHandler PageEnd;
		public event EventHandler ReportEnd;

		private readonly global::DataDynamics.ActiveReports.Document.Document document = new global::DataDynamics.ActiveReports.Document.Document();

		public SectionCollection Sections { get; } = new SectionCollection();

		public FieldCollection Fields { get; } = new FieldCollection();

		public PageSettings PageSettings { get; } = new PageSettings();

		/// <summary>Width of the printed area in inches.</summary>
		public float PrintWidth { get; set; } = 6.5F;

		public global::DataDynamics.ActiveReports.Document.Document Document
		{
			get { return document; }
		}

		/// <summary>
		/// Reads the layout: a Report element with Section elements (Type, Name, Height) holding
		/// Control elements (Type, Name, Left, Top, Width, Height and optional DataField, Text,
		/// Alignment), lengths in inches.
		/// </summary>
		public void LoadLayout(Type type, string resourceName)
		{
			using (var stream = type.Assembly.GetManifestResourceStream(resourceName))
			{
				if (stream == null)
				{
					throw new ArgumentException("Layout resource not found: " + resourceName);
				}
				foreach (var s in XDocument.Load(stream).Root.Elements("Section"))
				{
					Section section = (string)s.Attribute("Type") == "Detail" ? new Detail() : new Section();
					section.Name = (string)s.Attribute("Name");
					section.Height = Inch(s, "Height");
					foreach (var c in s.Elements("Control"))
					{
						ReportControl control = ReportControl.Create((string)c.Attribute("Type"));
						control.Name = (string)c.Attribute("Name");
						control.Location = new PointF(Inch(c, "Left"), Inch(c, "Top"));
						control.Size = new SizeF(Inch(c, "Width"), Inch(c, "Height"));
						control.DataField = (string)c.Attribute("DataField");
						var text = control as TextControl;
						if (text != null)
						{
							text.Text = (string)c.Attribute("Text") ?? "";
							text.Alignment = c.Attribute("Alignment") == null ? TextAlignment.Left
								: (TextAlignment)Enum.Parse(typeof(TextAlignment), (string)c.Attribute("Alignment"));
						}
						section.Controls.Add(control);
					}
					Sections.Add(section);
				}
			}
		}

		private static float Inch(XElement e, string name)
		{
			var a = e.Attribute(name);
			return a == null ? 0F : float.Parse(a.Value, CultureInfo.InvariantCulture);
		}

		public void Run()
		{
			Run(false);
		}

		/// <summary>
		/// Fetches records until EOF. Each record's field values go into the controls bound to
		/// them, the detail's Format and BeforePrint run, and the detail is placed on the page:
		/// across or down its columns, on a new page when it does not fit, when NewPage asks for
		/// one, or after an enabled page break. ReportEnd runs last, when every page exists.
		/// </summary>
		public void Run(bool syncDocument)
		{
			document.Pages.Clear();
			DataInitialize?.Invoke(this, EventArgs.Empty);
			Detail detail = null;
			foreach (Section s in Sections)
			{
				detail = detail ?? s as Detail;
			}
			Page page = null;
			float y = 0F;
			int column = 0;
			bool pageDone = false;
			while (detail != null)
			{
				var e = new FetchEventArgs();
				FetchData?.Invoke(this, e);
				if (e.EOF)
				{
					break;
				}
				foreach (ReportControl control in detail.Controls)
				{
					var text = control as TextControl;
					if (text != null && control.DataField != null && Fields.Contains(control.DataField))
					{
						text.Text = Convert.ToString(Fields[control.DataField].Value);
					}
				}
				detail.OnFormat();
				float usable = PageSettings.PaperHeight - PageSettings.Margins.Top - PageSettings.Margins.Bottom;
				bool startsPage = page != null && (column == 0 || detail.ColumnDirection == ColumnDirection.DownAcross) && y > 0F
					&& (detail.NewPage == NewPage.Before || detail.NewPage == NewPage.BeforeAfter || y + detail.Height > usable);
				if (page == null || pageDone || startsPage)
				{
					if (page != null)
					{
						PageEnd?.Invoke(this, EventArgs.Empty);
					}
					page = new Page(PageSettings.PaperWidth, PageSettings.PaperHeight);
					document.Pages.Add(page);
					PageStart?.Invoke(this, EventArgs.Empty);
					y = 0F;
					column = 0;
					pageDone = false;
				}
				detail.OnBeforePrint();
				int columns = Math.Max(1, detail.ColumnCount);
				float columnWidth = (PrintWidth - detail.ColumnSpacing * (columns - 1)) / columns;
				var origin = new PointF(PageSettings.Margins.Left + column * (columnWidth + detail.ColumnSpacing), PageSettings.Margins.Top + y);
				foreach (ReportControl control in detail.Controls)
				{
					if (control.Visible)
					{
						control.Render(page, origin);
					}
					pageDone |= control is PageBreak && ((PageBreak)control).Enabled;
				}
				if (detail.ColumnDirection == ColumnDirection.AcrossDown && ++column < columns)
				{
					continue;
				}
				column = 0;
				y += detail.Height;
				pageDone |= detail.NewPage == NewPage.After || detail.NewPage == NewPage.BeforeAfter;
			}
			if (page != null)
			{
				PageEnd?.Invoke(this, EventArgs.Empty);
			}
			ReportEnd?.Invoke(this, EventArgs.Empty);
			document.OnChanged();
		}
	}

	/// <summary>
	/// Paper size, orientation and margins, in inches.
	/// </summary>
	public class PageSettings
	{
		private PaperKind paperKind = PaperKind.Letter;

		public float PaperWidth { get; set; } = 8.5F;

		public float PaperHeight { get; set; } = 11F;

		public PageOrientation Orientation { get; set; }

		public Margins Margins { get; set; } = new Margins(1F, 1F, 1F, 1F);

		/// <summary>A4 sets its size; Custom keeps PaperWidth and PaperHeight.</summary>
		public PaperKind PaperKind
		{
			get { return paperKind; }
			set
			{
				paperKind = value;
				if (value == PaperKind.A4)
				{
					PaperWidth = 210F / 25.4F;
					PaperHeight = 297F / 25.4F;
				}
			}
		}
	}

	public class Field
	{
		public object Value { get; set; }
	}

	/// <summary>
	/// The report's fields by name.
	/// </summary>
	public class FieldCollection
	{
		private readonly Dictionary<string, Field> fields = new Dictionary<string, Field>();

		public Field this[string name]
		{
			get { return fields[name]; }
		}

		public void Add(string name)
		{
			fields[name] = new Field();
		}

		public bool Contains(string name)
		{
			return fields.ContainsKey(name);
		}
	}
}
