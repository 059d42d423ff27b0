/*
 * An owner-drawn list box whose items are Image objects. Thumbnails are scaled to fit the row, and
 * each row draws its image vertically centred at a small left margin.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Client.Controls
{
	class ImageListBox : ListBox
	{
		private const int spacing = 3;

		public ImageListBox()
		{
			// listBox1
			this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.FormattingEnabled = true;
			this.ItemHeight = 12;
			this.Location = new System.Drawing.Point(655, 180);
			this.Name = "listBox1";
			this.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.Size = new System.Drawing.Size(195, 352);
			this.TabIndex = 7;
			this.DrawItem += ListBox_DrawItem;
		}

		private Image createThumbnail(Image image, int w, int h)
		{
			Bitmap ret;

			float dw, dh, d;

			float ratio = (float)w / (float)h;
			float imageRatio = (float)image.Width / (float)image.Height;

			// Scales by whichever side is tighter, so the result fits w by h and keeps its aspect
			// ratio. For a 100×50 target, a 400×100 image becomes 100×25 and a 100×100 image
			// becomes 50×50.
			if (ratio < imageRatio)
			{
				d = (float)w / (float)image.Width;
			}
			else
			{
				d = (float)h / (float)image.Height;
			}

			dw = image.Width * d;
			dh = image.Height * d;

			ret = new Bitmap(image, (int)dw, (int)dh);
			return ret;
		}

		private void ListBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Index is -1 when the list has no items, and nothing is drawn.
			if (e.Index == -1)
			{
				return;
			}
			e.DrawBackground();
			Image img = (Image)(this.Items[e.Index]);
			e.Graphics.DrawImage(img, spacing, e.Bounds.Y + (e.Bounds.Height - img.Height) / 2);
			e.DrawFocusRectangle();
		}

		private void AddItem(Image image, string text)
		{
			this.ItemHeight = image.Height + spacing * 2;
			this.ScrollAlwaysVisible = true;
			this.DrawMode = DrawMode.OwnerDrawFixed;

			foreach (Image bm in new Image[] { (Image)image.Clone(),
				(Image)image.Clone(),
				(Image)image.Clone(),
				(Image)image.Clone()})
			{
				Image item = bm;
				item = createThumbnail(item, ClientSize.Width - spacing * 2, ItemHeight - spacing * 2);
				this.Items.Add(item);
				// The thumbnail is a new Bitmap, so the clone can be disposed once it is made.
				bm.Dispose();
			}
		}
	}

}
