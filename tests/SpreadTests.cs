using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Main.Common;
using FarPoint.Win.Spread;
using Xunit;

namespace SalonFactory.Tests
{
	public class SpreadTests
	{
		/// <summary>Lets the test press the mouse on the grid as a user would.</summary>
		class Grid : FpSpread
		{
			public void Press(int x, int y) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
			public void Release(int x, int y) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
		}

		/// <summary>A delete button as the screens register it (SpreadCellButton does the same with its resource images).</summary>
		class DeleteButton : CellButton
		{
			public DeleteButton(FpSpread grid)
			{
				spread = grid;
				grid.MouseDown += CellButton_MouseDown;
				grid.MouseUp += CellButton_MouseUp;
				AddItem("DL", new Bitmap(8, 8), new Bitmap(8, 8), new Bitmap(8, 8), new Bitmap(8, 8));
			}
		}

		[Fact]
		public void PressOnAMergedButtonCellPushesItsTopLeftCellAndRaisesCellClick()
		{
			Grid grid = new Grid { Size = new Size(300, 200) };
			SheetView sheet = new SheetView();
			grid.Sheets.AddRange(new[] { sheet });
			sheet.RowHeader.Visible = false;
			sheet.ColumnCount = 2;
			sheet.RowCount = 3;
			sheet.Columns[0].Width = 100;
			sheet.Cells[1, 0].Value = "cut";
			sheet.Cells[1, 1].RowSpan = 2;
			DeleteButton button = new DeleteButton(grid);
			button.SetButton(1, 1, "DL");

			string clicked = null;
			grid.CellClick += (s, e) => clicked = e.Row + "," + e.Column + " pushed " + button.PushedRow + "," + button.PushedColumn;
			// Below the column header (20) and rows 0 and 1 (20 each): row 2, inside the merged button.
			grid.Press(110, 65);

			Assert.Equal("2,1 pushed 1,1", clicked);
			Assert.True(CellButton.CellImage.IsClick(sheet.Cells[1, 1]));
			grid.Release(110, 65);
			Assert.True(CellButton.CellImage.IsDefault(sheet.Cells[1, 1]));
			Assert.Equal(-1, button.PushedRow);
			Assert.Equal("cut", sheet.Cells[1, 0].Value);
		}
	}
}
