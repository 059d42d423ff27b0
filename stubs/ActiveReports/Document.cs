// Stand-in for the ActiveReports document: the pages a report run produces, drawn on screen or sent to a printer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DataDynamics.ActiveReports.Document
{
	public enum PageOrientation { Default, Portrait, Landscape }

	/// <summary>
	/// Page margins in inches.
	/// </summary>
	public class Margins
	{
		public float Left { get; set; }
		public float Top { get; set; }
		public float Right { get; set; }
		public float Bottom { get; set; }

		public Margins(float left, float top, float right, float bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}
	}

	public class Printer
	{
		/// <summary>Empty for the default printer.</summary>
		public string PrinterName { get; set; } = "";
	}

	/// <summary>
	/// One page: what the report placed on it and the text drawn on it afterwards, in inches.
	/// Font and the alignments apply to the DrawText calls that follow.
	/// </summary>
	public class Page
	{
		private readonly List<Action<PageCanvas>> items = new List<Action<PageCanvas>>();

		public float Width { get; private set; }

		public float Height { get; private set; }

		public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 9F);

		public TextAlignment TextAlignment { get; set; }

		public VerticalTextAlignment VerticalTextAlignment { get; set; }

		public bool VerticalText { get; set; }

		public Page(float width, float height)
		{
			Width = width;
			Height = height;
		}

		public void DrawText(string text, RectangleF bounds)
		{
			Add(text, Font, TextAlignment, VerticalTextAlignment, VerticalText, bounds);
		}

		internal void Add(string text, Font font, TextAlignment alignment, VerticalTextAlignment vertical, bool verticalText, RectangleF bounds)
		{
			var format = new StringFormat(StringFormatFlags.NoClip);
			format.Alignment = alignment == TextAlignment.Center ? StringAlignment.Center : alignment == TextAlignment.Right ? StringAlignment.Far : StringAlignment.Near;
			format.LineAlignment = vertical == VerticalTextAlignment.Middle ? StringAlignment.Center : vertical == VerticalTextAlignment.Bottom ? StringAlignment.Far : StringAlignment.Near;
			if (verticalText)
			{
				// Mono's GDI+ draws no DirectionVertical text: each character is set below the one
				// before, and the lines run from the right edge leftwards.
				Add(c =>
				{
					using (var scaled = c.Scale(font))
					{
						var r = c.Rect(bounds);
						float step = scaled.GetHeight(c.Graphics);
						float x = r.Right - step;
						foreach (var line in text.Replace("\r\n", "\n").Split('\n'))
						{
							float y = r.Top;
							foreach (char ch in line)
							{
								c.Graphics.DrawString(ch.ToString(), scaled, Brushes.Black, x, y);
								y += step;
							}
							x -= step;
						}
					}
				});
				return;
			}
			Add(c =>
			{
				using (var scaled = c.Scale(font))
				{
					c.Graphics.DrawString(text, scaled, Brushes.Black, c.Rect(bounds), format);
				}
			});
		}

		internal void Add(Action<PageCanvas> item)
		{
			items.Add(item);
		}

		/// <summary>
		/// Draws the page in device pixels, its top left at origin, pixelsPerInch to the inch.
		/// </summary>
		public void Draw(Graphics g, PointF origin, float pixelsPerInch)
		{
			g.PageUnit = GraphicsUnit.Pixel;
			var canvas = new PageCanvas { Graphics = g, Origin = origin, PixelsPerInch = pixelsPerInch };
			g.FillRectangle(Brushes.White, canvas.Rect(new RectangleF(0, 0, Width, Height)));
			foreach (var item in items)
			{
				item(canvas);
			}
		}
	}

	/// <summary>
	/// Turns page inches and points into the pixels of the graphics drawn on.
	/// </summary>
	internal class PageCanvas
	{
		public Graphics Graphics;
		public PointF Origin;
		public float PixelsPerInch;

		public RectangleF Rect(RectangleF inches)
		{
			return new RectangleF(Origin.X + inches.X * PixelsPerInch, Origin.Y + inches.Y * PixelsPerInch, inches.Width * PixelsPerInch, inches.Height * PixelsPerInch);
		}

		public float Points(float points)
		{
			return points * PixelsPerInch / 72F;
		}

		/// <summary>The font at its size on this page.</summary>
		public Font Scale(Font font)
		{
			return new Font(font.FontFamily, font.SizeInPoints * PixelsPerInch / Graphics.DpiY, font.Style, GraphicsUnit.Point);
		}
	}

	public class PagesCollection : List<Page>
	{
	}

	/// <summary>
	/// The pages of a report run.
	/// </summary>
	public class Document
	{
		internal event EventHandler Changed;

		public PagesCollection Pages { get; } = new PagesCollection();

		public Printer Printer { get; } = new Printer();

		internal void OnChanged()
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Sends the pages to the printer, after the print dialog when asked; false when there is
		/// nothing to print or the dialog is cancelled.
		/// </summary>
		public bool Print(bool showPrintDialog, bool showStatusDialog, bool usePrintingThread)
		{
			if (Pages.Count == 0)
			{
				return false;
			}
			using (var printDocument = new PrintDocument())
			{
				if (Printer.PrinterName != "")
				{
					printDocument.PrinterSettings.PrinterName = Printer.PrinterName;
				}
				if (showPrintDialog)
				{
					using (var dialog = new PrintDialog { Document = printDocument, UseEXDialog = true })
					{
						if (dialog.ShowDialog() != DialogResult.OK)
						{
							return false;
						}
					}
				}
				int index = 0;
				printDocument.PrintPage += (sender, e) =>
				{
					e.Graphics.PageUnit = GraphicsUnit.Pixel;
					Pages[index++].Draw(e.Graphics, PointF.Empty, e.Graphics.DpiX);
					e.HasMorePages = index < Pages.Count;
				};
				printDocument.Print();
			}
			return true;
		}
	}
}
