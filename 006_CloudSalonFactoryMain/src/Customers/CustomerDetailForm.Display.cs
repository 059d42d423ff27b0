/*
 * Fills the customer detail screen in two ways: for an existing customer, read-only labels, visit
 * history, visit intervals, per-technique counts and point history; for registration or editing,
 * the input controls. DesignCustomerDetailForm drives the update path in a fixed order: it lays
 * out each spread, calls SetCustomer, runs the DM, visit and point searches, then calls OnLayout
 * on the cell layouts once the rows exist. HistorySearch and PointSearch each clear their spread,
 * fetch rows through a DAO, and stop with an error message when the DAO reports an error.
 * SetCustomerDetail fetches new customer and member codes from customerDao when registering, keeps
 * them in latestNumbers, and copies the customer's values into the edit controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Customers.Controls;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Point = Cloud.SalonFactory.Client.Data.DTO.Point;

namespace Cloud.SalonFactory.Main.Customers {
	public partial class CustomerDetailForm : SalonFactoryDetailFormBase {
		#region > 履歴検索 <

		#region "・メイン・"
		/// <summary>
		/// 履歴検索
		/// </summary>
		private void HistorySearch() {
			
			// Reset every output before the fetch, so an early return on a DAO error leaves blanks
			// instead of figures from an earlier search.
			cameCountLabel.Text = "";

			// 履歴リストのクリア
			historySpreadCellLayout.DataRowCount = 0;
			historySpread_Sheet.RowCount = 0;

			// The three interval cells default to a centred dash; only the rows that enough visits
			// can fill are switched to right alignment with a day count further down.
			intervalSpread_Sheet.Cells[0, 0].HorizontalAlignment = CellHorizontalAlignment.Center;
			intervalSpread_Sheet.Cells[1, 0].HorizontalAlignment = CellHorizontalAlignment.Center;
			intervalSpread_Sheet.Cells[2, 0].HorizontalAlignment = CellHorizontalAlignment.Center;
			intervalSpread_Sheet.Cells[0, 0].Value = "―";
			intervalSpread_Sheet.Cells[1, 0].Value = "―";
			intervalSpread_Sheet.Cells[2, 0].Value = "―";

			// Blank the count column's first six rows here; after a successful fetch, the loop
			// near the end writes all twelve rows.
			countSpread_Sheet.Cells[ 0, 0].Value = "";
			countSpread_Sheet.Cells[ 1, 0].Value = "";
			countSpread_Sheet.Cells[ 2, 0].Value = "";
			countSpread_Sheet.Cells[ 3, 0].Value = "";
			countSpread_Sheet.Cells[ 4, 0].Value = "";
			countSpread_Sheet.Cells[ 5, 0].Value = "";

			//顧客履歴取得
			IList<CustomerHistory> historyList = slipDao.GetCustomerHistoryList(customer.CustomerCode);

			//エラーチェック
			if (slipDao.IsError()) {
				// SearchError returns false when it did not handle the DAO error itself; only then
				// is the generic message shown. In both cases the method returns with the spreads
				// already cleared.
				if (!SearchError(slipDao)) {
					SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
				}
				return;
			}

			//履歴リストの作成
			int[] counts = new int[12];
			// Running totals for the interval average, the summed price and the visit count;
			// cameCount also serves as the zero-based row index of the row being filled.
			int totalInterval = 0;
			decimal totalPrice = 0; 
			int cameCount = 0;
			if (historyList.Count > 0) {
				
				// DateTime tick 0 is 1 January of year 1, so the ticks of 2 January equal one day
				// (864,000,000,000 ticks); interval tick differences are divided by this value to
				// give whole days.
				long tickOfDay = (new DateTime(1, 1, 2)).Ticks;
				// Seeding the previous date with the first entry's own date makes the first
				// interval 0, so it adds nothing to totalInterval.
				DateTime prevInDate = historyList[0].InDate;
				
				foreach (CustomerHistory history in historyList) {
					
					// The cell layout's row count and the sheet's row count are raised together,
					// one row per history entry, before that row's cells are written.
					historySpreadCellLayout.DataRowCount++;
					historySpread_Sheet.RowCount++;
					
					// Columns 4 to 15 get a circle when the matching technique count on this visit
					// is above zero; the exact counts are summed into the counts array below.
					historySpread_Sheet.Cells[cameCount, 0].Value
						= history.InDate.ToString("yyyy/MM/dd");
					historySpread_Sheet.Cells[cameCount, 1].Value
						= history.InTime.ToString() + " ～ " + history.OutTime.ToString();
					historySpread_Sheet.Cells[cameCount, 2].Value
						= history.SlipChargeName.ToString();
					historySpread_Sheet.Cells[cameCount, 3].Value
						= history.Price;
					historySpread_Sheet.Cells[cameCount, 4].Value
						= (history.CutCount > 0) ? "○" : "";
					historySpread_Sheet.Cells[cameCount, 5].Value
						= (history.PermanentCount > 0) ? "○" : "";
					historySpread_Sheet.Cells[cameCount, 6].Value
						= (history.ColorCount > 0) ? "○" : "";
					historySpread_Sheet.Cells[cameCount, 7].Value
						= (history.StylingCount > 0) ? "○" : "";
					historySpread_Sheet.Cells[cameCount, 8].Value
						= (history.TreatmentCount > 0) ? "○" : "";
					historySpread_Sheet.Cells[cameCount, 9].Value
						= (history.RelaxationCount > 0) ? "○" : "";
					historySpread_Sheet.Cells[cameCount, 10].Value
						= (history.MakeCount > 0) ? "○" : "";
					historySpread_Sheet.Cells[cameCount, 11].Value
						= (history.EsthetiqueCount > 0) ? "○" : "";
					historySpread_Sheet.Cells[cameCount, 12].Value
						= (history.NailCount > 0) ? "○" : "";
					historySpread_Sheet.Cells[cameCount, 13].Value
						= (history.DressingCount > 0) ? "○" : "";
					historySpread_Sheet.Cells[cameCount, 14].Value
						= (history.OtherCount > 0) ? "○" : "";
					historySpread_Sheet.Cells[cameCount, 15].Value
						= (history.GoodsCount > 0) ? "○" : "";

					// The previous date minus this date gives a positive day count when the list
					// runs from newest to oldest. Integer division drops any part-day remainder,
					// for example 1.5 days' worth of ticks becomes 1.
					int interval = (int)((prevInDate.Ticks - history.InDate.Ticks) / tickOfDay);
					prevInDate = history.InDate;
					// The interval found on the second entry (cameCount 1) is the gap between the
					// first and second entries and fills row 0. The one found on the third entry
					// fills row 1. Later gaps count only toward the average.
					if (cameCount == 1) {
						intervalSpread_Sheet.Cells[0, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
						intervalSpread_Sheet.Cells[0, 0].Value = interval + "日";
					}
					else if (cameCount == 2) {
						intervalSpread_Sheet.Cells[1, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
						intervalSpread_Sheet.Cells[1, 0].Value = interval + "日";
					}
					// totalInterval holds every gap in the run; because the first gap is 0, it
					// ends up equal to the first entry's date minus the last entry's date, in
					// whole days.
					totalInterval += interval;
					totalPrice += history.Price;

					// Indices 0 to 11 follow the row order that DesignCountSpread gives the count
					// sheet, from Cut to Goods; changing one order without the other puts counts
					// next to the wrong technique.
					counts[0] += history.CutCount;
					counts[1] += history.PermanentCount;
					counts[2] += history.ColorCount;
					counts[3] += history.StylingCount;
					counts[4] += history.TreatmentCount;
					counts[5] += history.RelaxationCount;
					counts[6] += history.MakeCount;
					counts[7] += history.EsthetiqueCount;
					counts[8] += history.NailCount;
					counts[9] += history.DressingCount;
					counts[10] += history.OtherCount;
					counts[11] += history.GoodsCount;
					
					cameCount++;
				}
			}
			// An average needs at least two visits, since there are cameCount - 1 gaps. Integer
			// division truncates: gaps of 30 and 45 give 75 / 2 = 37日.
			if (cameCount > 1) {
				intervalSpread_Sheet.Cells[2, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
				intervalSpread_Sheet.Cells[2, 0].Value = (int)((totalInterval / (cameCount - 1))) + "日";
			}
			
			//来店回数
			cameCountLabel.Text = cameCount + "回";

			//技術別回数
			for (int i = 0; i < 12; i++) {
				// Every one of the twelve rows is rewritten here, so zero counts show as 0回 rather
				// than staying blank.
				countSpread_Sheet.Cells[i, 0].Value = counts[i] + "回";
			}

			//合計金額
			totalPriceLabel.Text = totalPrice.ToString("C");
		}
		#endregion

		#region "・イベント・"
		/// <summary>
		/// Builds the one-column, three-row interval sheet whose row headers label the last gap,
		/// the gap before it and the average; HistorySearch writes into column 0 of these rows.
		/// </summary>
		private void DesignIntervalSpread() {
			FarPoint.Win.Spread.TipAppearance tipAppearance = new FarPoint.Win.Spread.TipAppearance();
			intervalSpread.About = "2.5.2012.2005";
			intervalSpread.AccessibleDescription = "intervalSpread, Sheet1, Row 0, Column 0, ";
			intervalSpread.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			intervalSpread.BackColor = System.Drawing.Color.White;
			intervalSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			intervalSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			intervalSpread.Name = "intervalSpread";
			intervalSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
			intervalSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.intervalSpread_Sheet});
			intervalSpread.TabIndex = 26;
			tipAppearance.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			tipAppearance.ForeColor = System.Drawing.SystemColors.InfoText;
			intervalSpread.TextTipAppearance = tipAppearance;
			intervalSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			// 
			// intervalSpread_Sheet
			// 
			intervalSpread_Sheet.SheetName = "Sheet1";
			// The reference style is switched to R1C1 while the sheet is configured and set back
			// to A1 on the last line.
			intervalSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			intervalSpread_Sheet.ColumnCount = 1;
			intervalSpread_Sheet.RowCount = 3;
			intervalSpread_Sheet.ColumnHeader.Visible = false;
			intervalSpread_Sheet.Columns.Get(0).HorizontalAlignment = CellHorizontalAlignment.Right;
			intervalSpread_Sheet.Columns.Get(0).Locked = true;
			intervalSpread_Sheet.DataAutoHeadings = false;
			intervalSpread_Sheet.RowHeader.Visible = true;
			// Row header order must match the row indices HistorySearch uses: row 0 for the newest
			// gap, row 1 for the one before, row 2 for the average.
			intervalSpread_Sheet.RowHeader.Cells.Get(0, 0).Value = "前回 ～ 今回";
			intervalSpread_Sheet.RowHeader.Cells.Get(1, 0).Value = "前々回 ～ 前回";
			intervalSpread_Sheet.RowHeader.Cells.Get(2, 0).Value = "平均";
			this.intervalSpread_Sheet.RowHeader.Columns.Default.Resizable = true;
			intervalSpread_Sheet.RowHeader.Columns.Get(0).Width = 150F;
			intervalSpread_Sheet.Columns.Get(0).Width = 93F;
			intervalSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
		}
		/// <summary>
		/// Builds the twelve-row count sheet with a two-column row header: a group caption on the
		/// left and the technique name on the right.
		/// </summary>
		private void DesignCountSpread() {
			FarPoint.Win.Spread.TipAppearance tipAppearance = new FarPoint.Win.Spread.TipAppearance();
			countSpread.About = "2.5.2012.2005";
			countSpread.AccessibleDescription = "countSpread, Sheet1, Row 0, Column 0, ";
			countSpread.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			countSpread.BackColor = System.Drawing.Color.White;
			countSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			countSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			countSpread.Name = "countSpread";
			countSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
			countSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.countSpread_Sheet});
			countSpread.TabIndex = 22;
			tipAppearance.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			tipAppearance.ForeColor = System.Drawing.SystemColors.InfoText;
			countSpread.TextTipAppearance = tipAppearance;
			countSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			// 
			// countSpread_Sheet
			// 
			countSpread_Sheet.SheetName = "Sheet1";
			countSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			countSpread_Sheet.ColumnCount = 1;
			countSpread_Sheet.RowCount = 12;
			// The second header column holds the MenuKind names, which pair row for row with the
			// counts array indices filled in HistorySearch.
			countSpread_Sheet.RowHeader.ColumnCount = 2;
			countSpread_Sheet.ColumnHeader.Visible = false;
			countSpread_Sheet.Columns.Get(0).HorizontalAlignment = CellHorizontalAlignment.Right;
			countSpread_Sheet.Columns.Get(0).Locked = true;
			countSpread_Sheet.RowHeader.Visible = true;
			// The group caption spans rows 0 to 10, the eleven technique kinds, leaving row 11
			// free for Goods.
			countSpread_Sheet.RowHeader.Cells.Get(0, 0).RowSpan = 11;
			countSpread_Sheet.RowHeader.Cells.Get(0, 0).Value = "技術別";
			countSpread_Sheet.RowHeader.Cells.Get(0, 1).Value = MenuKind.Cut.Name;
			countSpread_Sheet.RowHeader.Cells.Get(1, 1).Value = MenuKind.Permanent.Name;
			countSpread_Sheet.RowHeader.Cells.Get(2, 1).Value = MenuKind.Color.Name;
			countSpread_Sheet.RowHeader.Cells.Get(3, 1).Value = MenuKind.Styling.Name;
			countSpread_Sheet.RowHeader.Cells.Get(4, 1).Value = MenuKind.Treatment.Name;
			countSpread_Sheet.RowHeader.Cells.Get(5, 1).Value = MenuKind.Relaxation.Name;
			countSpread_Sheet.RowHeader.Cells.Get(6, 1).Value = MenuKind.Make.Name;
			countSpread_Sheet.RowHeader.Cells.Get(7, 1).Value = MenuKind.Esthetique.Name;
			countSpread_Sheet.RowHeader.Cells.Get(8, 1).Value = MenuKind.Nail.Name;
			countSpread_Sheet.RowHeader.Cells.Get(9, 1).Value = MenuKind.Dressing.Name;
			countSpread_Sheet.RowHeader.Cells.Get(10, 1).Value = MenuKind.Other.Name;
			// Goods spans both header columns because it sits outside the technique group.
			countSpread_Sheet.RowHeader.Cells.Get(11, 0).ColumnSpan = 2;
			countSpread_Sheet.RowHeader.Cells.Get(11, 0).Value = MenuKind.Goods.Name;
			this.countSpread_Sheet.RowHeader.Columns.Default.Resizable = true;
			countSpread_Sheet.RowHeader.Columns.Get(0).Width = 60F;
			countSpread_Sheet.RowHeader.Columns.Get(1).Width = 90F;
			countSpread_Sheet.Columns.Get(0).Width = 74F;
			countSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
		}
		/// <summary>
		/// Sets up the three-column point sheet (date, kind, points) with no rows, then builds
		/// pointSpreadCellLayout over it. This must run before PointSearch, which sets that
		/// layout's DataRowCount.
		/// </summary>
		private void DesignPointSpread() {
			FarPoint.Win.Spread.TipAppearance tipAppearance = new FarPoint.Win.Spread.TipAppearance();
			pointSpread.About = "2.5.2012.2005";
			pointSpread.AccessibleDescription = "pointSpread, Sheet, Row 0, Column 0, ";
			pointSpread.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right));
			pointSpread.BackColor = System.Drawing.Color.White;
			pointSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pointSpread.Name = "pointSpread";
			pointSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
			pointSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.pointSpread_Sheet});
			pointSpread.TabIndex = 23;
			tipAppearance.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			tipAppearance.ForeColor = System.Drawing.SystemColors.InfoText;
			pointSpread.TextTipAppearance = tipAppearance;
			// 
			// pointSpread_Sheet
			// 
			pointSpread_Sheet.SheetName = "Sheet";
			pointSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			pointSpread_Sheet.ColumnCount = 3;
			// Rows are added one by one by PointSearch, so the sheet starts empty.
			pointSpread_Sheet.RowCount = 0;
			pointSpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "日付";
			pointSpread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "区分";
			pointSpread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "ポイント";
			pointSpread_Sheet.Columns.Get(0).HorizontalAlignment = CellHorizontalAlignment.Center;
			pointSpread_Sheet.Columns.Get(0).Label = "日付";
			pointSpread_Sheet.Columns.Get(0).Width = 80F;
			pointSpread_Sheet.Columns.Get(0).Locked = true;
			pointSpread_Sheet.Columns.Get(1).HorizontalAlignment = CellHorizontalAlignment.Center;
			pointSpread_Sheet.Columns.Get(1).Label = "区分";
			pointSpread_Sheet.Columns.Get(1).Width = 80F;
			pointSpread_Sheet.Columns.Get(1).Locked = true;
			pointSpread_Sheet.Columns.Get(2).HorizontalAlignment = CellHorizontalAlignment.Right;
			pointSpread_Sheet.Columns.Get(2).Label = "ポイント";
			pointSpread_Sheet.Columns.Get(2).Locked = true;
			this.pointSpread_Sheet.RowHeader.Columns.Default.Resizable = false;
			pointSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			pointSpread.SetActiveViewport(0, 1, 0);
			// 
			// pointSpreadCellLayout
			// 
			pointSpreadCellLayout = new SpreadCellLayout(pointSpread, new PointCellLayout());
		}
		#endregion

		#endregion

		#region > ポイント検索 <

		#region "・メイン・"
		/// <summary>
		/// ポイント検索
		/// </summary>
		private void PointSearch() {

			// When the point option is off, the whole panel is disabled and nothing is cleared or
			// fetched.
			if (!ResourceManager.Option.IsPointAvailable()) {
				pointPanel.Enabled = false;
				return;
			} 
			
			// ポイント合計
			totalPointLabel.Text = "";
			
			// リストのクリア
			pointSpreadCellLayout.DataRowCount = 0;
			// The layout count and the sheet count are both reset so the per-row increments in the
			// loop start from zero together.
			pointSpread_Sheet.RowCount = 0;

			// ポイントリスト取得
			IList<Point> pointList = pointDao.GetList(customer.CustomerCode);

			//エラーチェック
			if (pointDao.IsError()) {
				if (!SearchError(pointDao)) {
					SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
				}
				return;
			}

			//リストの作成
			int rowCount = 0;
			// totalPoint is a form field, not a local. It is zeroed only after a successful fetch
			// and then summed over every row.
			totalPoint = 0;
			foreach (Point point in pointList) {
				
				pointSpreadCellLayout.DataRowCount++;
				pointSpread_Sheet.RowCount++;

				pointSpread_Sheet.Cells[rowCount, 0].Value = point.TargetDatetime.ToString("yyyy/MM/dd");
				pointSpread_Sheet.Cells[rowCount, 1].Value = point.PointKind.Name;
				pointSpread_Sheet.Cells[rowCount, 2].Value = point._Point.ToString() + "Ｐ";

				// The kind only sets the row colour: blue for added points, red for used points,
				// and the normal control text colour for anything else.
				if (point.PointKind.IsAdd()) {
					// 獲得
					pointSpread_Sheet.Rows[rowCount].ForeColor = Color.Blue;
				}
				else if (point.PointKind.IsUse()) {
					// 利用
					pointSpread_Sheet.Rows[rowCount].ForeColor = Color.Red;
				}
				else {
					// 調整
					pointSpread_Sheet.Rows[rowCount].ForeColor = SystemColors.ControlText;
				}
				
				// Each value is added as stored, whatever its kind, so any sign on used points has
				// to come from the stored value. For example, rows of 100 and 50 give 150Ｐ.
				totalPoint += (decimal)point._Point;
				rowCount++;
			}
			totalPointLabel.Text = totalPoint.ToString() + "Ｐ";
		}
		#endregion

		#endregion

		#region > 顧客生成 <

		#region "・メイン・"
		/// <summary>
		/// 画面の初期化
		/// </summary>
		private void DesignCustomerDetailForm() {

			// Only update mode builds the history, interval, count and point spreads; every other
			// mode is treated as new registration.
			bool isUpdateMode = this.detailMode == DetailMode.Update;
			if (isUpdateMode) {
				
				//titile
				titleLabel.Text = "顧客の変更";

				//menu
				defaultMenu.AddItem(DefaultMenu.MenuType.Update);
				// Update is added disabled; the code that enables it is elsewhere.
				defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
				defaultMenu.AddItem(DefaultMenu.MenuType.NoCommission);
				defaultMenu.AddItem(DefaultMenu.MenuType.NoSubstitute);
				defaultMenu.AddItem(DefaultMenu.MenuType.Delete);

				//検品の場合の表示
				if (customerDTabControl.DetailMode == DetailMode.Inspection) {
					// In inspection mode, all four action items stay in the menu but are hidden.
					defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Update, false);
					defaultMenu.SetMenuVisible(DefaultMenu.MenuType.NoCommission, false);
					defaultMenu.SetMenuVisible(DefaultMenu.MenuType.NoSubstitute, false);
					defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Delete, false);
				}

				//スプレッドの初期化
				InitializeSpread(dmHistorySpread);
				// Each spread is initialised before its Design method runs, and both happen before
				// the searches, which rely on the sheets and cell layouts being set up.
				InitializeSpread(historySpread);
				InitializeSpread(intervalSpread);
				InitializeSpread(countSpread);
				InitializeSpread(pointSpread);
				// SetCustomer and the three searches dereference customer, so customer must
				// already be set when the form is in update mode.
				DesignDMHistorySpread();
				DesignHistorySpread();
				DesignIntervalSpread();
				DesignCountSpread();
				DesignPointSpread();

				//顧客情報のセット
				SetCustomer(customer);

				// 顧客DM履歴検索
				DMHistorySearch();

				// 顧客履歴検索
				HistorySearch();

				//ポイント検索
				PointSearch();

				//layout
				historySpreadCellLayout.OnLayout();
				// Layout runs after the searches, so it sees the final row counts.
				pointSpreadCellLayout.OnLayout();

				/// set enable
				SetEnabled(customer.ActiveKind.IsActive());

			}
			else {
				// The tab control is forced into New mode to match the form's own mode.
				customerDTabControl.DetailMode = DetailMode.New;
				
				//titile
				titleLabel.Text = "新しい顧客の登録";

				//menu
				defaultMenu.AddItem(DefaultMenu.MenuType.New);
				// As in update mode, the primary action is added disabled, while Consecutive is
				// added enabled.
				defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.New, false);
				defaultMenu.AddItem(DefaultMenu.MenuType.Consecutive);

				//auto
				memberCodeTextBox.Auto = true;

			}
		}

		/// <summary>
		/// 処理後に、フォームのデータを更新
		/// </summary>
		/// <param name="customer"></param>
		public void SetCustomer(Customer customer) {
			// member_code
			memberCodeLabel.Text = customer.MemberCode;

			// customer_code
			customerCodeLabel.Text = customer.CustomerCode;

			// sex_kind
			sexKindIcon.SetKind(customer.SexKind);
			
			// attentionKind
            attentionKindIcon.SetKind(customer.AttentionKind);
			
			// name
			kanaNameLabel.Text = (customer.KanaName).ToString();
			// Names are shown through ToString on the name objects; both labels are overwritten on
			// every call.
			nameLabel.Text = (customer.Name).ToString();

			// birth_date
			if (customer.Birthday.IsNullDate()) {
				// A null birthday blanks both the date and the age, so an earlier customer's
				// values do not remain.
				birthdayLabel.Text = "";
				birthAgeLabel.Text = "";
			}
			else {
				birthdayLabel.Text = customer.Birthday.ToString() + "生";
				birthAgeLabel.Text = DateUtil.GetAgeString(customer.Birthday, "歳");
			}

			// address
			string noDataString = "（なし）";
			// The postal number decides the layout: if it is empty, only the middle address is
			// shown; otherwise 〒 and the number come first, then a line break and the middle
			// address.
			string postAddress = customer.Address.Number.ToString();
			string middleAddress = customer.Address.GetMiddleAddressName();
			string wrapAddress = string.IsNullOrEmpty(postAddress)
					? middleAddress
					: "〒" + postAddress + "\r\n" + middleAddress;
			addressLabel.Text = wrapAddress;

			// tel
			telLabel.Text = customer.Tel.ToString();

			// cellular
			cellularLabel.Text = customer.Cellular.ToString();

			// mail
			mailLabel.Text = customer.Mail.ToString();

			// introducer
			string introducerName = customer.IntroducerName.ToString();
			// The choice depends on the introducer code, not the name, so a name with an empty
			// code still shows （なし）.
			introducerLabel.Text = string.IsNullOrEmpty(customer.IntroducerCode) ? noDataString : introducerName;

			// remark
			remarkLabel.Text = customer.Remark;

			// char_code
			string chargeName = customer.ChargeName.ToString();
			chargeLabel.Text = "担当者 ： " + (string.IsNullOrEmpty(chargeName) ? noDataString : chargeName);

			// age
			ageLabel.Text = "年代 ： " + (string.IsNullOrEmpty(customer.AgeName) ? noDataString : customer.AgeName);

			// work
			workLabel.Text = "職業 ： " + (string.IsNullOrEmpty(customer.WorkName) ? noDataString : customer.WorkName);

			// marriage
			marriageLabel.Text = "未既婚 ： " + (string.IsNullOrEmpty(customer.MarriageName) ? noDataString : customer.MarriageName);

			// hobby
			hobbyLabel.Text = "趣味 ： " + (string.IsNullOrEmpty(customer.HobbyName) ? noDataString : customer.HobbyName);

			// motive
			motiveLabel.Text = "来店動機 ： " + (string.IsNullOrEmpty(customer.MotiveName) ? noDataString : customer.MotiveName);

			// personality
			personalityLabel.Text = "性格 ： " + (string.IsNullOrEmpty(customer.PersonalityName) ? noDataString : customer.PersonalityName);

			// free item
			CommonNameDao dao = CommonNameDao.Create();
			// Each free-item caption is read through CommonNameDao on every call and placed before
			// the customer's value, or （なし） when that value is empty.
			free1Label.Text = dao.GetFreeItem1Name() + " ： " + (string.IsNullOrEmpty(customer.Free1Name) ? noDataString : customer.Free1Name);
			free2Label.Text = dao.GetFreeItem2Name() + " ： " + (string.IsNullOrEmpty(customer.Free2Name) ? noDataString : customer.Free2Name);
			free3Label.Text = dao.GetFreeItem3Name() + " ： " + (string.IsNullOrEmpty(customer.Free3Name) ? noDataString : customer.Free3Name);
			free4Label.Text = dao.GetFreeItem4Name() + " ： " + (string.IsNullOrEmpty(customer.Free4Name) ? noDataString : customer.Free4Name);
			free5Label.Text = dao.GetFreeItem5Name() + " ： " + (string.IsNullOrEmpty(customer.Free5Name) ? noDataString : customer.Free5Name);

			//dm
			dmMailLabel.Text = customer.DMMailKind.Name;
			// DM mail and DM post show the kinds' Name directly, with no （なし） fallback.
			dmPostLabel.Text = customer.DMPostKind.Name;
		}
		#endregion
		private void CustomerDetailForm_Load(object sender, EventArgs e) {
        
        }
		#region "・メソッド・"
		/// <summary>
		/// 新しい顧客コードの採番
		/// </summary>
		private string GetNewCustomerCode() {
			// The whole number object is kept in latestNumbers slot 0; on a DAO error null is
			// returned instead of a code.
			latestNumbers[0] = customerDao.GetNewCustomerCode();
			if (customerDao.IsError()) {
				return null;
			}
			// The customer code is zero-padded to nine digits, for example 42 becomes 000000042.
			return latestNumbers[0].LatestCodeNumber.ToString("000000000");
		}

		/// <summary>
		/// 新しいメンバーコードの採番
		/// </summary>
		private string GetNewMemberCode() {
			// Same pattern as GetNewCustomerCode but stored in slot 1, and without padding, so 42
			// stays 42.
			latestNumbers[1] = customerDao.GetNewMemberCode();
			if (customerDao.IsError()) {
				return null;
			}
			// Returns the raw number as text, with no fixed width.
			return latestNumbers[1].LatestCodeNumber.ToString();
		}

		/// <summary>
		/// 登録、変更の処理
		/// </summary>
		private void SetCustomerDetail() {
			// 変更
			if (detailMode == DetailMode.Update) {
				// In update mode the existing code is shown and no new number is fetched.
				customerCodeAutoLabel.Text = customer.CustomerCode;
			}
			// 新規登録
			else {
				// 採番
				customerCodeAutoLabel.Text = GetNewCustomerCode();

				// メンバーコード自動生成設定が自動の場合
				if (memberCodeTextBox.Auto) {
					// A member code is fetched only when the text box is set to automatic;
					// otherwise the user types it.
					memberCodeTextBox.AutoCode = GetNewMemberCode();
				}
			}

			// 人物情報がNullの場合（新規登録）
			if (customer == null) {
				// With no customer yet, the form starts from an active, empty Customer and a blank
				// introducer and returns before filling any edit control. The codes fetched above
				// are still kept in latestNumbers.
				this.activeKind = ActiveKind.Active;
				customer = new Customer();
                introducerDetailLabel.SetCustomer(new Customer());
				return;
			}

			// 変更
			if (detailMode == DetailMode.Update) {
				// メンバーコード
                memberCodeTextBox.Enabled = (customer).ActiveKind.IsActive();
				// In update mode the member code is fixed to the stored one: automatic numbering
				// and its checkbox are turned off, and the box is enabled only for an active
				// customer.
				memberCodeTextBox.Auto = false;
				memberCodeTextBox.AutoCheckVisible = false;
				memberCodeTextBox.Code = customer.MemberCode;
			}
			else {
				memberCodeTextBox.Auto = true;
			}

			nameControl.SetName(customer.Name);

			kanaNameControl.SetName(customer.KanaName);

			sexKindControl.SetKind(customer.SexKind);

			birthDate.SetMultiValue(customer.Birthday);

			ageComboBox.Code = customer.AgeCode;

			addressControl.SetAddress(customer.Address);

			telTextBox.SetTel(customer.Tel);

			cellularTextBox.SetTel(customer.Cellular);

			EmailTextBox.SetMail(customer.Mail);
			
			// The introducer control always gets a Customer object; it is blank unless the
			// introducer code is set, in which case the code, member code and cloned names are
			// copied over.
			Customer introducer = new Customer();
			if (!string.IsNullOrEmpty(customer.IntroducerCode)) {
				introducer.CustomerCode = customer.IntroducerCode;
				introducer.MemberCode = customer.IntroducerMemberCode;
				introducer.Name = customer.IntroducerName.Clone();
				introducer.KanaName = customer.IntroducerKanaName.Clone();
			}
			introducerDetailLabel.SetCustomer(introducer);

			employeeCodeControl.Code = customer.ChargeCode;

			remarkTextBox.Text = customer.Remark;

			// The form keeps its own activeKind from Clone, which the edit path uses instead of
			// customer.ActiveKind directly.
			this.activeKind = customer.ActiveKind.Clone();

			// work
			workComboBox.Code = customer.WorkCode;

			// marriage
			marriageComboBox.Code = customer.MarriageCode;

			// hobby
			hobbyComboBox.Code = customer.HobbyCode;

			// motive
			motiveComboBox.Code = customer.MotiveCode;

			// personality
			personalityComboBox.Code = customer.PersonalityCode;

			// free item
			free1ComboBox.Code = customer.Free1Code;
			free2ComboBox.Code = customer.Free2Code;
			free3ComboBox.Code = customer.Free3Code;
			free4ComboBox.Code = customer.Free4Code;
			free5ComboBox.Code = customer.Free5Code;

			dmMailKindControl.SetKind(customer.DMMailKind);
			dmPostKindControl.SetKind(customer.DMPostKind);

			attentionKindControl.SetKind(customer.AttentionKind);
		}
		#endregion
		#endregion
	}
}
