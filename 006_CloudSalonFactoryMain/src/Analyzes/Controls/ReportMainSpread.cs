/*
 * Builds and fills a FarPoint Spread sales report grid. Designate lays out the rows: a slip sales
 * section with collapsible service and goods breakdowns, then customer count, per-customer price,
 * reservation and business-day blocks. It also lays out three 3-column groups and records the
 * block row ranges and the tree top rows in fields. SetSlipReport then walks the same row order to
 * write each result into one column group, so the two must agree and Designate must run first. Row
 * blocks and column groups can be hidden, clicks on the tree top rows expand or collapse their
 * breakdowns, and ExportCSV writes the sheet to a text file.
 */
using System;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Main.Properties;
using System.Drawing;

namespace Cloud.SalonFactory.Main.Analyzes.Controls
{
	/// <summary>
	/// 売上報告明細Spread
	/// </summary>
	public class ReportMainSpread : ReportSpreadBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReportMainSpread()
		{
			// Clicks go to spread_CellClick, which only acts once Designate has recorded the two
			// tree top rows.
			spread.CellClick += new CellClickEventHandler(spread_CellClick);
			// All four blocks share the sheet. Their row ranges stay 0 to 0 until Designate fills
			// them, so SetRowBlockVisible should be called after Designate.
			customerCountBlock = new ReportBlock(spread_Sheet);
			customerPriceBlock = new ReportBlock(spread_Sheet);
			reserveCountBlock = new ReportBlock(spread_Sheet);
			bussinesDaysBlock = new ReportBlock(spread_Sheet);
		}

		private ReportBlock customerCountBlock;
		private ReportBlock customerPriceBlock;
		private ReportBlock reserveCountBlock;
		private ReportBlock bussinesDaysBlock;
		/// <summary>
		/// Top rows of the service and goods breakdown trees, set by AddMenuTree. The value -1
		/// means not yet designed, and no clicked row index can match it.
		/// </summary>
		private int serviceMenuTopIndex = -1;
		private int goodsMenuTopIndex = -1;
		/// <summary>
		/// Kind codes whose breakdown rows start hidden and stay hidden even when their tree is
		/// expanded.
		/// </summary>
		private IList<string> notShowMenuKindList = new List<string>();


		/// <summary>
		/// 表示しない種別リスト
		/// </summary>
		public IList<string> NotShowMenuKindList
		{
			// The list is read when Designate lays out the rows and on each tree toggle, so assign
			// it before Designate for the initial layout to use it.
			get { return this.notShowMenuKindList; }
			set { this.notShowMenuKindList = value; }
		}

		/// <summary>
		/// 集計表を設計する。
		/// </summary>
		public void Designate()
		{
			// Layout is suspended while many cell properties change and is resumed once at the
			// end.
			spread.SuspendLayout();
			// Clearing the rows lets Designate be called again to rebuild the layout from scratch.
			spread_Sheet.RowCount = 0;
			spread.BorderStyle = BorderStyle.FixedSingle;
			spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			spread.SetActiveViewport(0, 1, 1);
			spread_Sheet.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.None;
			spread_Sheet.GrayAreaBackColor = Color.White;

			// 列ヘッダ
			spread_Sheet.ColumnHeader.RowCount = 2;
			spread_Sheet.ColumnHeader.Rows[0].CellType = SpreadCellTypeUtil.GetTextCellType();
			spread_Sheet.ColumnHeader.Rows[0].BackColor = SalonFactoryCommon.BACK_COLOR_RED;
			// ColumnCount must be set before the row designers run, because AddEmptyRow spans and
			// AddTotalRow loops over every column.
			spread_Sheet.ColumnCount = 9;
			// Three identical groups start at columns 0, 3 and 6, each holding amount, quantity
			// and ratio. SetSlipReport fills one group per list element.
			DesignateColumn(0);
			DesignateColumn(3);
			DesignateColumn(6);

			// 行ヘッダ
			spread_Sheet.RowHeader.ColumnCount = 3;
			// Row header columns: 0 holds the section caption, 1 the item or tree node, and 2 the
			// breakdown kind name.
			spread_Sheet.RowHeader.Visible = true;
			spread_Sheet.RowHeader.Columns[0].Width = 60f;
			// 行ヘッダの項目を太字に
			spread_Sheet.RowHeader.Columns[0].Font = new Font(spread.Font, FontStyle.Bold);
			spread_Sheet.RowHeader.Columns[1].Width = 40f;
			spread_Sheet.RowHeader.Columns[2].Width = 80f;
			spread_Sheet.RowHeader.Columns.Get(1, 2).HorizontalAlignment = CellHorizontalAlignment.Left;

			// 明細罫線
			spread_Sheet.RowHeader.Columns.Get(1).Border =
				GetBorder(new ComplexBorderSide(ComplexBorderSideStyle.ThinLine, Color.LightGray),
					new ComplexBorderSide(Color.Empty, 0),	// 上罫線は隣接するセルの罫線を見る
					new ComplexBorderSide(ComplexBorderSideStyle.ThinLine, Color.LightGray),
					new ComplexBorderSide(ComplexBorderSideStyle.ThinLine, Color.LightGray));
			spread_Sheet.RowHeader.Columns.Get(2).Border =
				GetBorder(new ComplexBorderSide(ComplexBorderSideStyle.ThinLine, Color.LightGray),
					new ComplexBorderSide(Color.Empty, 0),
					new ComplexBorderSide(ComplexBorderSideStyle.ThinLine, Color.LightGray),
					new ComplexBorderSide(ComplexBorderSideStyle.ThinLine, Color.LightGray));

			// Each designer returns the index of the last row it used, and the next one starts one
			// row later with its own spacer row. With 3 service kinds and 2 goods kinds, the slip
			// rows are 0–17, customer count 18–24, customer price 25–28, reservations 29–32 and
			// business days 33–34, for 35 rows in all.
			int count = DesignateSlip();
			count++;
			count = DesignateCustomerCount(count);
			count++;
			count = DesignateCustomerPrice(count);
			count++;
			count = DesignateReserveCount(count);
			count++;
			count = DesignateBussinesDays(count);
			// A black right border on the last column of each group separates the three groups.
			foreach(int index in new int[] {2, 5, 8})
			{
				spread_Sheet.Columns[index].Border =
					GetBorder(null, null, new ComplexBorderSide(ComplexBorderSideStyle.ThinLine, Color.Black), null);
			}

			// count holds the last row index, so the sheet ends right after the business-days row.
			spread_Sheet.RowCount = count + 1;
			spread.ResumeLayout(true);
		}

		/// <summary>
		/// 行ブロックの表示非表示を設定する。
		/// </summary>
		/// <param name="customerCount">顧客数</param>
		/// <param name="customerPrice">客単価</param>
		/// <param name="reserveCount">予約数</param>
		/// <param name="bussinesDays">営業日数</param>
		public void SetRowBlockVisible(bool customerCount, bool customerPrice, bool reserveCount, bool bussinesDays)
		{
			// Each block's range includes its leading spacer row, so hiding a block leaves no
			// empty gap behind.
			customerCountBlock.Visible = customerCount;
			customerPriceBlock.Visible = customerPrice;
			reserveCountBlock.Visible = reserveCount;
			bussinesDaysBlock.Visible = bussinesDays;
		}

		/// <summary>
		/// カラム表示を設定する。
		/// </summary>
		/// <param name="type">伝票報告タイプ</param>
		public void SetColumnBlockVisible(SlipReportType type)
		{
			bool isBlock1Visible = true;
			bool isBlock2Visible = true;
			string block1Title = "";
			string block2Title = "";

			// Group 0 keeps the "実績" title set by DesignateColumn. A type not listed here leaves
			// both extra groups visible with blank titles. Arbitrariness hides both groups and
			// shows only the actual figures.
			switch (type)
			{
				case SlipReportType.Daily:
					block1Title = "当月実績";
					block2Title = "前年同時期";
					break;
				case SlipReportType.Weekly:
				case SlipReportType.Monthly:
					isBlock2Visible = false;
					block1Title = "前年同時期";
					break;
				case SlipReportType.Year:
					isBlock2Visible = false;
					block1Title = "前年";
					break;
				case SlipReportType.Arbitrariness:
					isBlock1Visible = false;
					isBlock2Visible = false;
					break;
			}

			// The titles go on the first cell of each group's 3-column span in header row 0.
			spread_Sheet.Columns.Get(3, 5).Visible = isBlock1Visible;
			spread_Sheet.Columns.Get(6, 8).Visible = isBlock2Visible;
            spread_Sheet.ColumnHeader.Cells[0, 3].Value = block1Title;
            spread_Sheet.ColumnHeader.Cells[0, 6].Value = block2Title;
		}

		/// <summary>
		/// 表示するカラムブロックの数を取得する。
		/// </summary>
		/// <returns>表示数</returns>
		public int GetColumnBlockCount()
		{
			// This class never hides the first group (columns 0–2), so the result ranges from 1 to
			// 3.
			int count = 1;
			if(spread_Sheet.Columns.Get(3, 5).Visible)
				count++;
			if (spread_Sheet.Columns.Get(6, 8).Visible)
				count++;
			return count;
		}

		/// <summary>
		/// 集計表にデータを表示する。
		/// </summary>
		/// <param name="list">売上報告集計結果</param>
		public void SetSlipReport(IList<SlipReportAnalyze> list)
		{
			// A single null entry stops the whole fill and leaves the previous cell values in
			// place.
			if(list.Contains(null))
			{
				return;
			}

			// Element k fills columns 3k to 3k+2. The row walk below repeats Designate's layout
			// row by row and skips each spacer with an extra increment, so any layout change must
			// be mirrored here.
			int column = 0;
			foreach(SlipReportAnalyze result in list)
			{
				int row = 0;
				spread_Sheet.Cells[row, column].Value = result.Slip.ServiceResult.Price;
				spread_Sheet.Cells[row, column + 1].Value = result.Slip.ServiceResult.Count;
				// Shares use GetPercentText, which returns blank text when the denominator is
				// zero.
				spread_Sheet.Cells[row, column + 2].Value = this.GetPercentText(result.Slip.ServiceResult.Price, result.Slip.Total);
				row++;
				// The loop count must match the kinds Designate laid out. Each kind is read back
				// from the row header tag that AddMenuTree stored.
				for(int i = 0; i < MenuKind.ServiceMenuKinds.Count; i++)
				{
					MenuKind kind = this.GetTagMenuKind(row);
					decimal sales = 0;
					decimal count = 0;
					// A kind missing from the result dictionary is shown as zero sales and zero
					// count rather than skipped, which keeps the rows aligned.
					if(result.Slip.ServiceResultList.ContainsKey(kind.Kind))
					{
						SlipReportAnalyze.PriceResult value = result.Slip.ServiceResultList[kind.Kind];
						sales = value.Price;
						count = value.Count;
					}
					spread_Sheet.Cells[row, column].Value = sales;
					spread_Sheet.Cells[row, column + 1].Value = count;
					// A kind's share is measured against the service total, not against the slip
					// total.
					spread_Sheet.Cells[row, column + 2].Value = this.GetPercentText(sales, result.Slip.ServiceResult.Price);
					row++;
				}

				// This is the "値引" child row at the end of the service tree; the next row is
				// "技術値引".
				spread_Sheet.Cells[row, column].Value = result.Slip.ServiceMenuDiscountTotal;
				spread_Sheet.Cells[row, column + 1].Value = "";
				spread_Sheet.Cells[row, column + 2].Value = "";
				row++;
				spread_Sheet.Cells[row, column].Value = result.Slip.ServiceDiscountTotal;
				spread_Sheet.Cells[row, column + 1].Value = "";
				spread_Sheet.Cells[row, column + 2].Value = "";
				row++;

				// Skips the 5-pixel spacer row that follows the service tree.
				row++;
				spread_Sheet.Cells[row, column].Value = result.Slip.GoodsResult.Price;
				spread_Sheet.Cells[row, column + 1].Value = result.Slip.GoodsResult.Count;
				spread_Sheet.Cells[row, column + 2].Value = this.GetPercentText(result.Slip.GoodsResult.Price, result.Slip.Total);
				row++;
				for(int i = 0; i < MenuKind.GoodsMenuKinds.Count; i++)
				{
					MenuKind kind = this.GetTagMenuKind(row);
					decimal sales = 0;
					decimal count = 0;
					if(result.Slip.GoodsResultList.ContainsKey(kind.Kind))
					{
						SlipReportAnalyze.PriceResult value = result.Slip.GoodsResultList[kind.Kind];
						sales = value.Price;
						count = value.Count;
					}
					spread_Sheet.Cells[row, column].Value = sales;
					spread_Sheet.Cells[row, column + 1].Value = count;
					spread_Sheet.Cells[row, column + 2].Value = this.GetPercentText(sales, result.Slip.GoodsResult.Price);
					row++;
				}

				spread_Sheet.Cells[row, column].Value = result.Slip.GoodsMenuDiscountTotal;
				spread_Sheet.Cells[row, column + 1].Value = "";
				spread_Sheet.Cells[row, column + 2].Value = "";
				row++;
				spread_Sheet.Cells[row, column].Value = result.Slip.GoodsDiscountTotal;
				spread_Sheet.Cells[row, column + 1].Value = "";
				spread_Sheet.Cells[row, column + 1].Value = "";
				row++;

				// Skips the spacer after the goods tree; the overall discount, point discount,
				// total, cash and tax rows follow.
				row++;
				spread_Sheet.Cells[row, column].Value = result.Slip.DiscountTotal;
				spread_Sheet.Cells[row, column + 1].Value = "";
				spread_Sheet.Cells[row, column + 2].Value = "";
				row++;
				spread_Sheet.Cells[row, column].Value = result.Slip.PointDiscountTotal;
				spread_Sheet.Cells[row, column + 1].Value = "";
				spread_Sheet.Cells[row, column + 2].Value = "";
				row++;
				spread_Sheet.Cells[row, column].Value = result.Slip.Total;
				spread_Sheet.Cells[row, column + 1].Value = "";
				spread_Sheet.Cells[row, column + 2].Value = "";
				row++;
				spread_Sheet.Cells[row, column].Value = result.Slip.CashTotal;
				spread_Sheet.Cells[row, column + 1].Value = "";
				spread_Sheet.Cells[row, column + 2].Value = "";
				row++;
				spread_Sheet.Cells[row, column].Value = result.Slip.TaxTotal;
				spread_Sheet.Cells[row, column + 1].Value = "";
				spread_Sheet.Cells[row, column + 2].Value = ""; ;
				row++;

				// Skips the spacer row, then writes the customer rows in header order: 新規, 新規再来,
				// 固定再来, 非会員（新規）, 非会員（再来）, 合計. Each share is taken of CustomerCount.Total.
				row++;
				spread_Sheet.Cells[row, column].Value = "";
				spread_Sheet.Cells[row, column + 1].Value = result.CustomerCount.MemberNewCount.Count;
				spread_Sheet.Cells[row, column + 2].Value = this.GetPercentText(result.CustomerCount.MemberNewCount.Count, result.CustomerCount.Total);
				row++;
				spread_Sheet.Cells[row, column].Value = "";
				spread_Sheet.Cells[row, column + 1].Value = result.CustomerCount.MemberAgainCount.Count;
				spread_Sheet.Cells[row, column + 2].Value = this.GetPercentText(result.CustomerCount.MemberAgainCount.Count, result.CustomerCount.Total);
				row++;
				spread_Sheet.Cells[row, column].Value = "";
				spread_Sheet.Cells[row, column + 1].Value = result.CustomerCount.MemberCount.Count;
				spread_Sheet.Cells[row, column + 2].Value = this.GetPercentText(result.CustomerCount.MemberCount.Count, result.CustomerCount.Total);
				row++;
				spread_Sheet.Cells[row, column].Value = "";
				spread_Sheet.Cells[row, column + 1].Value = result.CustomerCount.FreeNewCount.Count;
				spread_Sheet.Cells[row, column + 2].Value = this.GetPercentText(result.CustomerCount.FreeNewCount.Count, result.CustomerCount.Total);
				row++;
				spread_Sheet.Cells[row, column].Value = "";
				spread_Sheet.Cells[row, column + 1].Value = result.CustomerCount.FreeAgainCount.Count;
				spread_Sheet.Cells[row, column + 2].Value = this.GetPercentText(result.CustomerCount.FreeAgainCount.Count, result.CustomerCount.Total);
				row++;
				spread_Sheet.Cells[row, column].Value = "";
				spread_Sheet.Cells[row, column + 1].Value = result.CustomerCount.Total;
				spread_Sheet.Cells[row, column + 2].Value = "";
				row++;

				// Skips the spacer row. The per-customer price rows show amounts only.
				row++;
				spread_Sheet.Cells[row, column].Value = result.CustomerPurchase.Service;
				spread_Sheet.Cells[row, column + 1].Value = "";
				spread_Sheet.Cells[row, column + 2].Value = "";
				row++;
				spread_Sheet.Cells[row, column].Value = result.CustomerPurchase.Goods;
				spread_Sheet.Cells[row, column + 1].Value = "";
				spread_Sheet.Cells[row, column + 2].Value = "";
				row++;
				spread_Sheet.Cells[row, column].Value = result.CustomerPurchase.Total;
				spread_Sheet.Cells[row, column + 1].Value = "";
				spread_Sheet.Cells[row, column + 2].Value = "";
				row++;

				// Skips the spacer row. In the reservation rows, only cancellations get a share of
				// the total.
				row++;
				spread_Sheet.Cells[row, column].Value = "";
				spread_Sheet.Cells[row, column + 1].Value = result.ReserveCount.Reserve;
				spread_Sheet.Cells[row, column + 2].Value = "";
				row++;
				spread_Sheet.Cells[row, column].Value = "";
				spread_Sheet.Cells[row, column + 1].Value = result.ReserveCount.Cancel.Count;
				spread_Sheet.Cells[row, column + 2].Value = this.GetPercentText(result.ReserveCount.Cancel.Count, result.ReserveCount.Total);
				row++;
				spread_Sheet.Cells[row, column].Value = "";
				spread_Sheet.Cells[row, column + 1].Value = result.ReserveCount.Total;
				spread_Sheet.Cells[row, column + 2].Value = "";
				row++;

				// Values are written even into hidden blocks; block visibility only affects what
				// is displayed.
				row++;
				spread_Sheet.Cells[row, column].Value = "";
				spread_Sheet.Cells[row, column + 1].Value = result.BussinesDays;
				spread_Sheet.Cells[row, column + 2].Value = "";
				
				// The next list element goes to the next 3-column group.
				column += 3;
			}
		}
		/// <summary>
		/// SpreadをCSVとして出力する。
		/// </summary>
		/// <param name="fileName">ファイル名</param>
        /// <returns>出力結果</returns>
		public bool ExportCSV(string fileName)
		{
			// Returns false if the dialog is cancelled. Otherwise the active sheet is saved with
			// commas between columns, carriage returns between rows, and custom header text
			// included. The method returns SaveTextFile's result.
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.FileName = fileName + ".csv";
			dlg.InitialDirectory = "";
			dlg.FilterIndex = 2;
			dlg.OverwritePrompt = true;
			dlg.CheckPathExists = true;
			dlg.Filter =
				"すべてのファイル(*.*)|*.*";
			dlg.Title =
				"保存するファイルを選択してください";
			dlg.DefaultExt = "csv";
			dlg.Title = "売上報告CSV";

		   if(dlg.ShowDialog() != DialogResult.OK)
		   {
				return false;
		   }

            return spread.ActiveSheet.SaveTextFile(dlg.FileName, true, FarPoint.Win.Spread.Model.IncludeHeaders.BothCustomOnly, "\r", ",", "");
		}

		/// <summary>
		/// 列カラム設定を行う。
		/// </summary>
		/// <param name="currentIndex">設計開始列位置</param>
		private void DesignateColumn(int currentIndex)
		{
            // The group caption spans the group's three columns in header row 0. The column labels
            // name amount, quantity and ratio.
            spread_Sheet.ColumnHeader.Cells[0, currentIndex].ColumnSpan = 3;
            spread_Sheet.ColumnHeader.Cells[0, currentIndex].Value = "実績";
			spread_Sheet.Columns[currentIndex].Label = "売上額";
            // Amounts use a currency cell. Quantity and ratio use right-aligned text cells, so
            // blank strings and "%" text show exactly as written.
            spread_Sheet.Columns[currentIndex].CellType = SpreadCellTypeUtil.GetCurrencyCellType();
			spread_Sheet.Columns[currentIndex].Width = 80f;
			currentIndex++;
			spread_Sheet.Columns[currentIndex].Label = "数量";
            spread_Sheet.Columns[currentIndex].CellType = SpreadCellTypeUtil.GetTextCellType();
			spread_Sheet.Columns[currentIndex].HorizontalAlignment = CellHorizontalAlignment.Right;
			spread_Sheet.Columns[currentIndex].Width = 60f;
			currentIndex++;
			spread_Sheet.Columns[currentIndex].Label = "割合";
            spread_Sheet.Columns[currentIndex].CellType = SpreadCellTypeUtil.GetTextCellType();
			spread_Sheet.Columns[currentIndex].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			spread_Sheet.Columns[currentIndex].Width = 60f;
		}

		/// <summary>
		/// Lays out the slip section from row 0 and returns its last row index, which is service
		/// kinds + goods kinds + 12.
		/// </summary>
		private int DesignateSlip()
		{
			// Rows must exist before their cells are styled. A generous count is set here and
			// trimmed to the exact size at the end.
			spread_Sheet.RowCount = 
				MenuKind.ServiceMenuKinds.Count +
				MenuKind.GoodsMenuKinds.Count + 18;
			int index = 0;

            spread_Sheet.RowHeader.Cells[index, 0].Value = "売上";
			// The first row header column gets white borders, so the "売上" caption spanning the
			// section shows no grid lines.
			spread_Sheet.RowHeader.Columns.Get(index).Border =
				GetBorder(new ComplexBorderSide(Color.White, 1),
					new ComplexBorderSide(Color.White, 1),
					new ComplexBorderSide(Color.White, 3),
					new ComplexBorderSide(Color.White, 1));
			// The service tree fills rows 0 to S+3: the top row, S kinds, the discount child, the
			// service discount row and a spacer. The goods tree starts one row later, at S+4.
			index = AddMenuTree(index, true);
			index++;
			index = AddMenuTree(index, false);
			index++;
            // The rows after the goods tree are overall discount, point discount, total, cash part
            // and tax part, in the same order that SetSlipReport writes them.
            spread_Sheet.RowHeader.Cells[index, 1].Value = "値引";
            spread_Sheet.RowHeader.Cells[index, 1].ColumnSpan = 2;
            spread_Sheet.RowHeader.Cells[index, 1].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
			index++;
            spread_Sheet.RowHeader.Cells[index, 1].Value = "ポイント値引";
            spread_Sheet.RowHeader.Cells[index, 1].ColumnSpan = 2;
            spread_Sheet.RowHeader.Cells[index, 1].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
			index++;
			AddTotalRow(index, "合計");
			index++;
            spread_Sheet.RowHeader.Cells[index, 1].Value = "（うち現金）";
            spread_Sheet.RowHeader.Cells[index, 1].ColumnSpan = 2;
            spread_Sheet.RowHeader.Cells[index, 1].BackColor = SalonFactoryCommon.BACK_COLOR_RED;
			index++;
            spread_Sheet.RowHeader.Cells[index, 1].Value = "（うち税）";
            spread_Sheet.RowHeader.Cells[index, 1].ColumnSpan = 2;
            spread_Sheet.RowHeader.Cells[index, 1].BackColor = SalonFactoryCommon.BACK_COLOR_RED;

            // The "売上" caption spans every slip row.
            spread_Sheet.RowHeader.Cells[0, 0].RowSpan = index + 1;
			spread_Sheet.RowCount = index + 1;
			return index;
		}

		/// <summary>
		/// Uses seven rows: a spacer and six items ending with the total. The total row becomes the
		/// block's EndRow and the return value.
		/// </summary>
		private int DesignateCustomerCount(int currentIndex)
		{
			customerCountBlock.StartRow = currentIndex;
			// The RowCount increase must equal the number of rows this block uses.
			spread_Sheet.RowCount += 7;
			AddEmptyRow(currentIndex, 10f);
			currentIndex++;

            spread_Sheet.RowHeader.Cells[currentIndex, 0].Value = "顧客数";
            spread_Sheet.RowHeader.Cells[currentIndex, 0].RowSpan = 6;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].Value = "新規";
            spread_Sheet.RowHeader.Cells[currentIndex, 1].ColumnSpan = 2;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
			currentIndex++;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].Value = "新規再来";
            spread_Sheet.RowHeader.Cells[currentIndex, 1].ColumnSpan = 2;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
			currentIndex++;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].Value = "固定再来";
            spread_Sheet.RowHeader.Cells[currentIndex, 1].ColumnSpan = 2;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
			currentIndex++;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].Value = "非会員（新規）";
            spread_Sheet.RowHeader.Cells[currentIndex, 1].ColumnSpan = 2;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
			currentIndex++;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].Value = "非会員（再来）";
            spread_Sheet.RowHeader.Cells[currentIndex, 1].ColumnSpan = 2;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
			currentIndex++;
			AddTotalRow(currentIndex, "合計");

			customerCountBlock.EndRow = currentIndex;
			return currentIndex;
		}

		/// <summary>
		/// Uses four rows: spacer, service, goods and overall.
		/// </summary>
		private int DesignateCustomerPrice(int currentIndex)
		{
			customerPriceBlock.StartRow = currentIndex;
			spread_Sheet.RowCount += 4;
			AddEmptyRow(currentIndex, 10f);
			currentIndex++;
            spread_Sheet.RowHeader.Cells[currentIndex, 0].Value = "客単価";
            spread_Sheet.RowHeader.Cells[currentIndex, 0].RowSpan = 3;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].Value = "技術";
            spread_Sheet.RowHeader.Cells[currentIndex, 1].ColumnSpan = 2;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
			currentIndex++;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].Value = "商品";
            spread_Sheet.RowHeader.Cells[currentIndex, 1].ColumnSpan = 2;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
			currentIndex++;
			AddTotalRow(currentIndex, "全体");

			customerPriceBlock.EndRow = currentIndex;
			return currentIndex;
		}

		/// <summary>
		/// Uses four rows: spacer, reservations, cancellations and all reservations.
		/// </summary>
		private int DesignateReserveCount(int currentIndex)
		{
			reserveCountBlock.StartRow = currentIndex;
			spread_Sheet.RowCount += 4;
			AddEmptyRow(currentIndex, 10f);
			currentIndex++;
            spread_Sheet.RowHeader.Cells[currentIndex, 0].Value = "予約数";
            spread_Sheet.RowHeader.Cells[currentIndex, 0].RowSpan = 3;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].Value = "予約";
            spread_Sheet.RowHeader.Cells[currentIndex, 1].ColumnSpan = 2;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
			currentIndex++;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].Value = "予約取消";
            spread_Sheet.RowHeader.Cells[currentIndex, 1].ColumnSpan = 2;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
			currentIndex++;
			AddTotalRow(currentIndex, "予約全体");

			reserveCountBlock.EndRow = currentIndex;
			return currentIndex;
		}

		/// <summary>
		/// Uses two rows: spacer and business days.
		/// </summary>
		private int DesignateBussinesDays(int currentIndex)
		{
			bussinesDaysBlock.StartRow = currentIndex;
			spread_Sheet.RowCount += 2;
			AddEmptyRow(currentIndex, 10f);
			currentIndex++;
            spread_Sheet.RowHeader.Cells[currentIndex, 0].Value = "営業日数";
            spread_Sheet.RowHeader.Cells[currentIndex, 0].RowSpan = 1;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].Value = "営業日数";
            spread_Sheet.RowHeader.Cells[currentIndex, 1].ColumnSpan = 2;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
			
			bussinesDaysBlock.EndRow = currentIndex;
			return currentIndex;
		}

		/// <summary>
		/// Turns a row into a blank gap. The data cells merge across all columns and their borders
		/// are white, leaving only the light gray bottom line on the row header.
		/// </summary>
		private void AddEmptyRow(int index, float height)
		{
			spread_Sheet.Rows[index].Height = height;
            spread_Sheet.RowHeader.Cells[index, 0].BackColor = Color.White;
            spread_Sheet.RowHeader.Cells[index, 1].ColumnSpan = 2;
            spread_Sheet.RowHeader.Cells[index, 1].BackColor = Color.White;
            spread_Sheet.RowHeader.Cells[index, 1].Border = GetBorder(new ComplexBorderSide(Color.White, 1),
				new ComplexBorderSide(Color.White, 1),
				new ComplexBorderSide(Color.White, 1),
				new ComplexBorderSide(ComplexBorderSideStyle.ThinLine, Color.LightGray));
			spread_Sheet.Cells[index, 0].ColumnSpan = spread_Sheet.ColumnCount;
			spread_Sheet.Rows[index].Border =
				GetBorder(new ComplexBorderSide(Color.White, 0),
					new ComplexBorderSide(Color.White, 0),
					new ComplexBorderSide(Color.White, 1),
					new ComplexBorderSide(Color.White, 0));
		}

		/// <summary>
		/// Styles the row above index so that a red line separates the items from the total at
		/// index. index must therefore be at least 1.
		/// </summary>
		private void AddTotalRow(int index, string text)
		{
			for(int i = 0; i < spread_Sheet.ColumnCount; i++)
			{
				ComplexBorderSide bottom;
				// The black right border at each group's end is repeated so the group divider is
				// still drawn on this row, which carries its own cell border.
				switch(i)
				{
					case 2:
					case 5:
					case 8:
						bottom = new ComplexBorderSide(ComplexBorderSideStyle.ThinLine, Color.Black);
						break;
					default:
						bottom = null;
						break;
				}
				spread_Sheet.Cells[index - 1, i].Border =
					this.GetBorder(null, null, bottom,
					new ComplexBorderSide(ComplexBorderSideStyle.ThinLine, SalonFactoryCommon.FORE_COLOR_RED));
			}

			// The row header cell of the same row gets a matching red bottom line.
			spread_Sheet.RowHeader.Cells[index - 1, 1].Border =
				GetBorder(new ComplexBorderSide(ComplexBorderSideStyle.ThinLine, Color.LightGray),
					new ComplexBorderSide(Color.Empty, 0),
					new ComplexBorderSide(ComplexBorderSideStyle.ThinLine, Color.LightGray),
					new ComplexBorderSide(ComplexBorderSideStyle.ThinLine, SalonFactoryCommon.FORE_COLOR_RED));
			spread_Sheet.RowHeader.Cells[index, 1].Value = text;
            spread_Sheet.RowHeader.Cells[index, 1].ColumnSpan = 2;
            spread_Sheet.RowHeader.Cells[index, 1].BackColor = SalonFactoryCommon.BACK_COLOR_RED;
		}

		/// <summary>
		/// Lays out one collapsible breakdown from currentIndex and returns the index of its
		/// trailing spacer row. Pass true for service kinds and false for goods kinds. With 3 kinds
		/// starting at row 0: top 0, kinds 1–3, discount child 4, discount row 5, spacer 6, so it
		/// returns 6.
		/// </summary>
		private int AddMenuTree(int currentIndex, bool isMenu)
		{
			IList<MenuKind> kinds = isMenu ? MenuKind.ServiceMenuKinds : MenuKind.GoodsMenuKinds;

			// Records the top row so that spread_CellClick can recognize clicks on it.
			if(isMenu)
			{
				serviceMenuTopIndex = currentIndex;
			}
			else
			{
				goodsMenuTopIndex = currentIndex;
			}

			// 内訳総
            spread_Sheet.RowHeader.Cells[currentIndex, 1].Value = isMenu ? "技術計" : "商品計";
            spread_Sheet.RowHeader.Cells[currentIndex, 1].ColumnSpan = 2;
			// 行ヘッダの項目を太字に
            spread_Sheet.RowHeader.Cells[currentIndex, 1].Font = new Font(spread.Font, FontStyle.Bold);
			currentIndex++;
			// 内訳
            spread_Sheet.RowHeader.Cells[currentIndex, 1].Value = "内訳";
            spread_Sheet.RowHeader.Cells[currentIndex, 1].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
			// ツリー
            MenuTree tree = new MenuTree(isMenu ? serviceMenuTopIndex : goodsMenuTopIndex);
			tree.IsExpand = true;
			// Each kind row carries its MenuKind in its tag, which SetSlipReport and the toggle
			// read back. Kinds listed in NotShowMenuKindList start hidden.
			foreach(MenuKind kind in kinds)
			{
                spread_Sheet.RowHeader.Cells[currentIndex, 2].Value = kind.Name;
                spread_Sheet.RowHeader.Cells[currentIndex, 2].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
                spread_Sheet.RowHeader.Cells[currentIndex, 2].Tag = kind;
                spread_Sheet.Rows[currentIndex].Visible = !this.notShowMenuKindList.Contains(kind.Kind);
				currentIndex++;
				tree.ChildNodeCount += 1;
			}
            // The discount child row has no MenuKind tag, so it is visible whenever its tree is
            // expanded.
            spread_Sheet.RowHeader.Cells[currentIndex, 2].Value = "値引";
            spread_Sheet.RowHeader.Cells[currentIndex, 2].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
            spread_Sheet.Rows[currentIndex].Visible = true;
			// The child count is the number of kinds plus 1, so it is never zero and the expand
			// icon is always set.
			tree.ChildNodeCount += 1;

            // The tree object is kept in the top cell's tag, and the click handler reads it from
            // there.
            spread_Sheet.RowHeader.Cells[tree.TopIndex, 1].Tag = tree;
			if(tree.ChildNodeCount > 0)
			{
                spread_Sheet.RowHeader.Cells[tree.TopIndex, 1].CellType = GetExpandCellType(true);
			}
            // The "内訳" caption spans all of the tree's child rows.
            spread_Sheet.RowHeader.Cells[tree.TopIndex + 1, 1].RowSpan = tree.ChildNodeCount;
			currentIndex++;

            spread_Sheet.RowHeader.Cells[currentIndex, 1].Value = isMenu ? "技術値引" : "商品値引";
            spread_Sheet.RowHeader.Cells[currentIndex, 1].ColumnSpan = 2;
            spread_Sheet.RowHeader.Cells[currentIndex, 1].BackColor = SalonFactoryCommon.BACK_COLOR_RED_LIGHT;
			currentIndex++;

			AddEmptyRow(currentIndex, 5f);

			return currentIndex;
		}

		private IBorder GetBorder(ComplexBorderSide left, ComplexBorderSide top, ComplexBorderSide right, ComplexBorderSide bottom)
		{
			return new ComplexBorder(
				left,
				top,
				right,
				bottom
				);
		}

		/// <summary>
		/// An expanded tree shows the minus image and a collapsed one the plus image, right-aligned
		/// in the cell background.
		/// </summary>
		private ICellType GetExpandCellType(bool isExpand)
		{
			TextCellType cellType = new TextCellType();
			cellType.BackgroundImage = new Picture(isExpand ? Resources.SlipMenuMinus : Resources.SlipMenuPlus);
			cellType.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Right;
			cellType.BackgroundImage.AlignVert = FarPoint.Win.VerticalAlignment.Center;
			return cellType;
		}

		/// <summary>
		/// Returns null for rows whose column 2 tag is not a MenuKind, such as the discount child
		/// rows.
		/// </summary>
		private MenuKind GetTagMenuKind(int row)
		{
			return this.spread_Sheet.RowHeader.Cells[row, 2].Tag as MenuKind;
		}

		/// <summary>
		/// Formats value as a percentage of value2 with at most one decimal, or blank text when
		/// value2 is 0. Results with no decimals or one decimal are returned as they are: 1 of 2
		/// gives "50%" and 1 of 8 gives "12.5%".
		/// </summary>
		private string GetPercentText(decimal value, decimal value2)
		{
			if(value2 == 0)
			{
				return "";
			}

			double percentValue = (double)(value / value2) * 100;
			// The position of '.' in the default string form decides whether rounding is needed.
			int index = percentValue.ToString().IndexOf('.');

			if(index < 0 || (percentValue.ToString().Length - (index + 1)) < 2)
			{
				return percentValue.ToString() + "%";
			}

			// Otherwise two decimals are kept, 0.05 is added, and the result is truncated to one
			// decimal. 1 of 3 gives 33.33 + 0.05 = 33.38, which becomes "33.3%". 2 of 3 gives
			// 66.66 + 0.05 = 66.71, which becomes "66.7%".
			decimal roundedValue = decimal.Parse(percentValue.ToString().Substring(0, index + 3));
			roundedValue += 0.05m;
			return (Math.Truncate(roundedValue * 10) / 10).ToString("0.0") + "%";
		}

		/// <summary>
		/// Toggles a breakdown when column 1 of either tree top row is clicked. Only the row and
		/// column indexes are compared.
		/// </summary>
		private void spread_CellClick(object sender, CellClickEventArgs e)
		{
			if(e.Column == 1)
			{
				if(e.Row == serviceMenuTopIndex || e.Row == goodsMenuTopIndex)
				{
                    MenuTree tree = spread_Sheet.RowHeader.Cells[e.Row, e.Column].Tag as MenuTree;
					// Nothing happens if no tree is stored at that cell.
					if(tree == null || tree.ChildNodeCount == 0)
					{
						return;
					}

					tree.IsExpand = !tree.IsExpand;
					// Child rows run from TopIndex+1 to TopIndex+ChildNodeCount. A row whose kind
					// is in NotShowMenuKindList stays hidden whatever the expansion state.
					for(int i = (tree.TopIndex + 1); i < (tree.TopIndex + 1 + tree.ChildNodeCount); i++)
					{
						MenuKind kind = this.GetTagMenuKind(i);
                        spread_Sheet.Rows[i].Visible = (kind == null || 
							!this.notShowMenuKindList.Contains(kind.Kind)) && 
							tree.IsExpand;
					}

                    spread_Sheet.RowHeader.Cells[e.Row, e.Column].Tag = tree;
                    // Swaps the icon to match the new expansion state.
                    spread_Sheet.RowHeader.Cells[e.Row, e.Column].CellType = this.GetExpandCellType(tree.IsExpand);
				}
			}
		}

		/// <summary>
		/// Holds a breakdown's top row, expansion state and child row count. It is stored in the
		/// tag of the top row header cell.
		/// </summary>
		private class MenuTree
		{
			private bool isExpand;
			private int childNodeCount;
			private int topIndex = -1;
			private IList<MenuKind> kinds = new List<MenuKind>();

			public MenuTree(int topIndex)
			{
				this.topIndex = topIndex;
			}

			public int TopIndex
			{
				get { return this.topIndex; }
				set { this.topIndex = value; }
			}

			public bool IsExpand
			{
				get { return this.isExpand; }
				set { this.isExpand = value; }
			}

			public int ChildNodeCount
			{
				get { return this.childNodeCount; }
				set { this.childNodeCount = value; }
			}
		}

		/// <summary>
		/// A contiguous row range, inclusive at both ends, whose Visible setter shows or hides all
		/// of its rows at once.
		/// </summary>
		private class ReportBlock
		{
			private int startRow;
			private int endRow;
			private SheetView sheet;
			private bool visible = true;

			public ReportBlock(SheetView sheet)
			{
				this.sheet = sheet;
			}

			public bool Visible
			{
				get { return this.visible; }
				set
				{
					this.visible = value;
					// Setting Visible writes every row from StartRow to EndRow, so the range must
					// already be set and must lie inside the sheet.
					for(int i = this.startRow; i <= this.endRow; i++)
					{
						this.sheet.Rows[i].Visible = this.visible;
					}
				}
			}

			public int StartRow
			{
				get { return this.startRow; }
				set { this.startRow = value; }
			}
			public int EndRow
			{
				get { return this.endRow; }
				set { this.endRow = value; }
			}
		}
	}
}
