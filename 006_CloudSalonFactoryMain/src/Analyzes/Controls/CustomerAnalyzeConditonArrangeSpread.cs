/*
 * Shows a list of analysis conditions in a FarPoint Spread grid, three conditions per row, each in
 * a block of seven columns: three hidden data columns, a visible item column, a visible content
 * column, a delete-button column and a spacer. Designate must run after construction, because it
 * builds the columns, the delete button, the event handlers and the layout, and SetConditions uses
 * that button. SetConditions fills the grid and stores each ConditionValue in the Tag of its
 * block's first cell. GetConditionList reads those Tags back, spread_CellClick raises Deleted with
 * the tagged value, and hovering a block shows its item and content in a tooltip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Customers.Controls;

namespace Cloud.SalonFactory.Main.Analyzes.Controls
{
	public class CustomerAnalyzeConditonArrangeSpread : UserControl
	{
		/// <summary>
		/// Created in Designate, so it is null until Designate runs.
		/// </summary>
		private SpreadCellButton deleteButton;
		private SpreadCellLayout cellLayout;

		private ToolTip conditionToolTip;

		/// <summary>
		/// Backing delegate for Deleted; spread_CellClick invokes it only when at least one handler
		/// is attached.
		/// </summary>
		private ConditionDeletedEventHandler deletedHandler;

		private IContainer components;
		private FpSpread spread;
		private SheetView spread_Sheet;

		public event ConditionDeletedEventHandler Deleted
		{
			// Synchronized makes add and remove lock on this instance, so concurrent subscriptions
			// do not lose a handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				deletedHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				deletedHandler -= value;
			}
		}

		public CustomerAnalyzeConditonArrangeSpread()
		{
			this.InitializeComponent();
		}

		public FpSpread Spread
		{
			get
			{
				return this.spread;
			}
		}

		public void Designate()
		{
			// ツールチップの調整
			TipAppearance appearance = new TipAppearance();
			this.spread.About = "2.5.2012.2005";
			this.spread.AccessibleDescription = "conditionSpread, Sheet1";
			this.spread.BackColor = Color.White;
			this.spread.Name = "conditionSpread";
			this.spread.RightToLeft = RightToLeft.No;
			this.spread.Sheets.AddRange(new SheetView[] { this.spread_Sheet });
			this.spread.TabIndex = 20;
			appearance.BackColor = SystemColors.Info;
			appearance.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			appearance.ForeColor = SystemColors.InfoText;
			this.spread.TextTipAppearance = appearance;

			// ボタンで作る条件削除
			deleteButton = new SpreadCellButton(this.spread);
			deleteButton.AddItem(SpreadCellButton.ButtonType.Delete);
			this.spread.CellClick += new CellClickEventHandler(spread_CellClick);

			// マウス移動で出す選択条件のツールチップ
			this.spread.MouseMove += new MouseEventHandler(spread_MouseMove);
			this.spread.MouseLeave += new EventHandler(spread_MouseLeave);

			// シート
			this.spread_Sheet.SheetName = "Sheet1";
			this.spread_Sheet.ReferenceStyle = ReferenceStyle.R1C1;
			// 20 columns are two full 7-column blocks (0–13) plus the third block's six columns
			// (14–19), which has no trailing spacer.
			this.spread_Sheet.ColumnCount = 20;
			// Rows are created later by SetConditions, one per three conditions.
			this.spread_Sheet.RowCount = 0;

			// スプレットの設定
			for (int i = 0; i < 3; i++)
			{
				// Block start columns are 0, 7 and 14.
				int n = i * 7;
				// 条件の項目設定
				this.spread_Sheet.ColumnHeader.Cells.Get(0, n).Value = "コントロール名";
				this.spread_Sheet.ColumnHeader.Cells.Get(0, n + 1).Value = "条件";
				this.spread_Sheet.ColumnHeader.Cells.Get(0, n + 2).Value = "条件項目";
				this.spread_Sheet.ColumnHeader.Cells.Get(0, n + 3).Value = "条件内容";
				this.spread_Sheet.Columns.Get(n).Label = "コントロール名";
				this.spread_Sheet.Columns.Get(n).Visible = false;
				this.spread_Sheet.Columns.Get(n).CellType = SpreadCellTypeUtil.GetTextCellType();
				this.spread_Sheet.Columns.Get(n + 1).Label = "条件タイプ";
				this.spread_Sheet.Columns.Get(n + 1).Visible = false;
				this.spread_Sheet.Columns.Get(n + 1).CellType = SpreadCellTypeUtil.GetTextCellType();
				this.spread_Sheet.Columns.Get(n + 2).Label = "条件";
				this.spread_Sheet.Columns.Get(n + 2).Visible = false;
				this.spread_Sheet.Columns.Get(n + 2).CellType = SpreadCellTypeUtil.GetTextCellType(5000);
				this.spread_Sheet.Columns.Get(n + 3).Label = "条件項目";
				this.spread_Sheet.Columns.Get(n + 3).Width = 90;
				this.spread_Sheet.Columns.Get(n + 3).CellType = SpreadCellTypeUtil.GetTextCellType();
				this.spread_Sheet.Columns.Get(n + 3).Locked = true;
				this.spread_Sheet.Columns.Get(n + 4).HorizontalAlignment = CellHorizontalAlignment.Left;
				this.spread_Sheet.Columns.Get(n + 4).Label = "条件内容";
				this.spread_Sheet.Columns.Get(n + 4).CellType = SpreadCellTypeUtil.GetTextCellType(5000, true);
				this.spread_Sheet.Columns.Get(n + 4).Width = 170;
				this.spread_Sheet.Columns.Get(n + 4).Locked = true;
				this.spread_Sheet.Columns.Get(n + 5).Label = "削";
				this.spread_Sheet.Columns.Get(n + 5).Width = 30;
				this.spread_Sheet.Columns.Get(n + 5).Locked = true;
				this.spread_Sheet.Columns.Get(n + 5).Resizable = false;
				// Only the first two blocks get a spacer at n + 6 (columns 6 and 13); for the
				// third block that would be column 20, which does not exist.
				if (i < 2)
				{
					this.spread_Sheet.Columns.Get(n + 6).Label = " ";
					this.spread_Sheet.Columns.Get(n + 6).Width = 10;
					this.spread_Sheet.ColumnHeader.Cells.Get(0, n + 6).CellType = new EmptyCellType();
				}
				ImageCellType imageCellType = new ImageCellType();
				imageCellType.Style = RenderStyle.Flat;
				// The delete column's cell type is replaced with a flat image cell, which the
				// delete button draws into.
				this.spread_Sheet.Columns.Get(n + 5).CellType = imageCellType;
			}

			// スプレットの外観設定
			this.spread_Sheet.RowHeader.Columns.Default.Resizable = true;
			this.spread_Sheet.RowHeader.Visible = false;
			this.spread_Sheet.Rows.Default.Height = 30;
			this.spread_Sheet.ReferenceStyle = ReferenceStyle.A1;
			this.spread.SetActiveViewport(0, 1, 0);

			// レイアウト作用
			this.cellLayout = new SpreadCellLayout(this.spread, new ConditionArrangeCellLayout());
		}

		/// <summary>
		/// 保存されている条件をスプレッドに設定する。
		/// </summary>
		public void SetConditions(IList<CustomerAnalyzeForm.ConditionValue> list)
		{
			int COL_COUNT = 3;
			this.spread_Sheet.RowCount = 0;

			// スプレッドへ設定
			int count = list.Count;
			this.spread_Sheet.RowCount = 0;
			// Ceiling division: 7 conditions give (7 + 2) / 3 = 3 rows; an empty list gives 0
			// rows.
			this.spread_Sheet.RowCount = (count + COL_COUNT - 1) / COL_COUNT;
			for (int i = 0; i < count; i++)
			{
				CustomerAnalyzeForm.ConditionValue value = list[i];
				// Conditions fill rows left to right; for i = 4, row = 1 and col = 7, the second
				// block of the second row.
				int row = (int)(i / COL_COUNT);
				int col = (int)(i % COL_COUNT) * 7;
				this.spread_Sheet.Cells[row, col].Value = value.ControlName;
				this.spread_Sheet.Cells[row, col + 3].Value = value.Name;
				this.spread_Sheet.Cells[row, col + 4].Value = value.ValueText;
				// col + 5 == 5 only when col is 0, so only the very first condition (row 0, first
				// block) gets a disabled delete button.
				if (row == 0 && col + 5 == 5)
				{
					deleteButton.SetButtonEnabled(row, col + 5, SpreadCellButton.ButtonType.Delete, false); // 最初は削除ボタンを押せないようにする
				}
				else
				{
					// 削除ボタン
					if (deleteButton.PushedRow == row && deleteButton.PushedColumn == col + 5)
					{
						deleteButton.SetButton(row, col + 5, "DL", CellButton.CellImage.ImageType.Click);
					}
					else
					{
						deleteButton.SetButton(row, col + 5, "DL");
					}
				}
				// This Tag is the value GetConditionList collects and spread_CellClick passes to
				// Deleted.
				this.spread_Sheet.Cells[row, col].Tag = value; // コントロールのユーザオブジェクト
			}

			// 罫線置く
			ComplexBorderSide leftBorder = new ComplexBorderSide(Color.LightGray, -1);
			ComplexBorderSide rightBorder = new ComplexBorderSide(Color.White, 1);
			ComplexBorder border = new ComplexBorder(leftBorder, rightBorder, leftBorder, rightBorder);
			
			// Columns 6 and 13 are the two spacer columns, bordered on every row.
			for (int i = 0; i < this.spread_Sheet.RowCount; i++)
			{
				this.spread_Sheet.Cells[i, 6].Border = border;
				this.spread_Sheet.Cells[i, 13].Border = border;
			}
		}

		/// <summary>
		/// Fills only the first block of the given row and stores the value in the row's Tag rather
		/// than in the cell Tag read by GetConditionList and spread_CellClick.
		/// </summary>
		private void SetCondition(int row, CustomerAnalyzeForm.ConditionValue value)
		{
			this.spread_Sheet.Cells[row, 0].Value = value.ControlName;
			this.spread_Sheet.Cells[row, 3].Value = value.Name;
			this.spread_Sheet.Cells[row, 4].Value = value.ValueText;

			// 削除ボタン
			deleteButton.SetButton(row, 5, "DL");

			this.spread_Sheet.Rows[row].Tag = value; // コントロールのユーザオブジェクト
		}

		/// <summary>
		/// スプレッドに設定されている条件をリストに設定する。
		/// </summary>
		public IList<CustomerAnalyzeForm.ConditionValue> GetConditionList()
		{
			IList<CustomerAnalyzeForm.ConditionValue> list = new List<CustomerAnalyzeForm.ConditionValue>();
			// Reading rows in order and blocks left to right restores the order SetConditions
			// used; unfilled blocks in the last row have no Tag and are skipped.
			for (int i = 0; i < this.spread_Sheet.RowCount; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					CustomerAnalyzeForm.ConditionValue value = this.spread_Sheet.Cells[i, j * 7].Tag as CustomerAnalyzeForm.ConditionValue;
					if (value != null)
					{
						list.Add(value);
					}
				}
			}
			return list;
		}

		private void spread_MouseMove(object sender, MouseEventArgs e)
		{
			FpSpread spread = (FpSpread)sender;
			SheetView sheet = spread.ActiveSheet;
			// Converts the mouse position to a cell through the viewport under the pointer;
			// outside any cell the row or column comes back negative and fails the check below.
			CellRange pos = spread.GetCellFromPixel(spread.GetColumnViewportIndexFromX(e.X), spread.GetRowViewportIndexFromY(e.Y), e.X, e.Y);
			int row = pos.Row;
			int col = pos.Column;
			// col % 7 < 5 limits hits to the first five columns of a block, so the delete and
			// spacer columns hide the tooltip.
			if (row >= 0 && col >= 0 && row < sheet.RowCount && col < sheet.ColumnCount && col % 7 < 5)
			{
				// The tooltip is created once, on the first hover over a condition cell, and
				// reused after that.
				if (conditionToolTip == null)
				{
					conditionToolTip = new ToolTip();
					conditionToolTip.AutomaticDelay = 0;
					conditionToolTip.AutoPopDelay = 30000;
					conditionToolTip.InitialDelay = 0;
					conditionToolTip.ReshowDelay = 0;
					conditionToolTip.Popup += new PopupEventHandler(toolTip_Popup);
				}

				// (col / 7) * 7 picks the block start; for col 11 it is 7, so the title comes from
				// column 10 and the text from column 11.
				string title = (string)sheet.Cells[row, (int)(col / 7) * 7 + 3].Value;
				string toolTip = (string)sheet.Cells[row, (int)(col / 7) * 7 + 4].Value;
				string newToolTip;
				string newTitle;
				// If either value is missing, both are passed on unchanged, without the line-break
				// handling below.
				if (title == null || toolTip == null)
				{
					newTitle = title;
					newToolTip = toolTip;
				}
				else
				{
					// Line breaks are stripped from the title, and a leading line break puts the
					// content below the title.
					newTitle = title.Replace("\r\n", "");
					newToolTip = "\r\n" + toolTip;
				}
				// The tooltip is refreshed only when title or text changed, so moving within one
				// block does not show it again on every mouse move.
				if (conditionToolTip.ToolTipTitle != newTitle || conditionToolTip.GetToolTip(spread) != newToolTip)
				{
					if (conditionToolTip.ToolTipTitle != newTitle)
					{
						conditionToolTip.Active = false;
						conditionToolTip.ToolTipTitle = newTitle;
					}
					if (conditionToolTip.GetToolTip(spread) != newToolTip)
					{
						conditionToolTip.Active = false;
						conditionToolTip.SetToolTip(spread, newToolTip);
					}
					// It is switched back on after any change, and then shown slightly left of and
					// below the cursor.
					conditionToolTip.Active = true;
					Point p = spread.PointToClient(Cursor.Position);
					conditionToolTip.Show(newToolTip, spread, p.X - 20, p.Y + 30);
				}
			}
			else
			{
				if (conditionToolTip != null)
				{
					conditionToolTip.Hide(spread);
				}
			}
		}

		private void spread_MouseLeave(object sender, EventArgs e)
		{
			FpSpread spread = (FpSpread)sender;
			if (conditionToolTip != null)
			{
				conditionToolTip.Hide(spread);
			}
		}

		private void spread_CellClick(object sender, CellClickEventArgs e)
		{
			if (e.ColumnHeader)
			{
				return;
			}
			// Column % 7 == 5 is the delete column of any block; for column 12, col below is 1 and
			// the value is read from column 7.
			if (e.Column % 7 == 5)
			{
				if (deletedHandler != null)
				{
					int col = (int)(e.Column / 7);
					// For an unfilled block in the last row the Tag is absent, so the event
					// carries a null ConditionValue.
					CustomerAnalyzeForm.ConditionValue conditionValue = this.spread_Sheet.Cells[e.Row, col * 7].Tag as CustomerAnalyzeForm.ConditionValue;
					ConditionDeletedEventArgs args = new ConditionDeletedEventArgs();
					args.ConditionValue = conditionValue;
					deletedHandler(this, args);
				}
			}
		}

		private void toolTip_Popup(object sender, PopupEventArgs e)
		{
			if (e.AssociatedControl is FpSpread)
			{
				// サイズ調整
				Graphics g = e.AssociatedControl.CreateGraphics();
				// Title and text are measured inside a 750 × 700 box, so long content wraps within
				// that width.
				SizeF layout = new SizeF(750, 700);
				SizeF titleSize = g.MeasureString(conditionToolTip.ToolTipTitle, new Font("MS UI Gothic", 9F, FontStyle.Bold), layout);
				SizeF toolTipSize = g.MeasureString(conditionToolTip.GetToolTip(e.AssociatedControl), new Font("MS UI Gothic", 9F), layout);
				// 23 pixels are added as padding; for a 200-pixel text and 150-pixel title, w is
				// 223.
				int w = Math.Max((int)titleSize.Width, (int)toolTipSize.Width) + 23;
				int h = (int)titleSize.Height + (int)toolTipSize.Height + 23;
				// The tooltip is shrunk only when its width exceeds the measured width by more
				// than 100 pixels; with w = 223, a 330-pixel tooltip is resized, a 320-pixel one
				// is left as it is.
				if (e.ToolTipSize.Width > w + 100) // ツールチップ幅は、文字列＋100になる時がある様である。それの対策
				{
					e.ToolTipSize = new Size(w, h);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the spread and its single sheet and fixes size and anchoring; the columns, cells
		/// and handlers come later from Designate.
		/// </summary>
		private void InitializeComponent()
		{
			this.spread = new FpSpread();
			this.spread_Sheet = new SheetView();
			((ISupportInitialize)(this.spread)).BeginInit();
			((ISupportInitialize)(this.spread_Sheet)).BeginInit();
			this.SuspendLayout();
			// 
			// spread
			// 
			this.spread.AccessibleDescription = "conditionSpread, Sheet1, Row 0, Column 0, ";
			this.spread.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
				| AnchorStyles.Left)
				| AnchorStyles.Right)));
			this.spread.BackColor = Color.White;
			this.spread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.spread.Location = new Point(1, 0);
			this.spread.Name = "spread";
			this.spread.RightToLeft = RightToLeft.No;
			this.spread.Sheets.AddRange(new SheetView[] { this.spread_Sheet });
			this.spread.Size = new Size(321, 518);
			this.spread.TabIndex = 86;
			// 
			// spread_Sheet
			// 
			this.spread_Sheet.Reset();
			this.spread_Sheet.SheetName = "Sheet1";
			// 
			// CustomerAnalyzeConditonArrangeSpread
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.spread);
			this.Name = "ComingAnalyzeConditonArrangeSpread";
			this.Size = new Size(322, 518);
			((ISupportInitialize)(this.spread)).EndInit();
			((ISupportInitialize)(this.spread_Sheet)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
