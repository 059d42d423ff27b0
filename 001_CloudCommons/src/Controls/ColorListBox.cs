using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace Cloud.Commons.Controls
{
	public sealed class ColorListBox : ListBox
	{
		private IList<Color> colorList = new List<Color>();


		public ColorListBox() : base()
		{
			// Owner drawing is forced here and the DrawMode property hides the setter so designers
			// cannot switch it back.
			base.DrawMode = DrawMode.OwnerDrawFixed;
		}

		[ReadOnly(true)]
		public new DrawMode DrawMode
		{
			get
			{
				return base.DrawMode;
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if (e.Index == -1) return;

			// colorList is filled only through AddColorString, so items added through Items
			// directly have no color and make the lookup below fail.
			if(Items.Count <= 0)return;

			// Background
			e.DrawBackground();

			// Draw item
			e.Graphics.DrawString((string) Items[e.Index], this.Font, new SolidBrush(colorList[e.Index]), e.Bounds);
			
			// Draw Focus rect
			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				e.DrawFocusRectangle();
		}

		public void AddColorString(String str, Color color)
		{
			// Item and color are appended together so their indexes stay aligned for OnDrawItem.
			this.Items.Add(str);
			this.colorList.Add(color);
		}

	}
}
