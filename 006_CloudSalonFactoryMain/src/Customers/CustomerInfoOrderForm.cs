/*
 * Lets the user build an ordered list of customer fields, each with an ascending or descending
 * direction, and saves that list as the customer-search sort setting in the user config. The left
 * list box holds every sortable field, and the two-column sheet holds the chosen sort entries.
 * Initialize loads the saved setting into the sheet. The set, remove, clear and up/down handlers
 * then edit the sheet rows, and each calls EnabledChange so buttons are enabled only when their
 * row indexes are valid. Choosing Update in the menu writes the sheet back through SaveConfig, in
 * row order, and closes the form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Customers
{
	public class CustomerInfoOrderForm : SalonFactoryFormBase
	{
		/// <summary>
		/// Maps each column key, such as "MCode", to its display label; sheet cells keep the key in
		/// Tag and the label in Value.
		/// </summary>
		private HashtableList orderFieldTableList;

		/// <summary>
		/// Index of the chosen field in fieldListBox, or -1 for none; the click and selection
		/// handlers reset one of these two fields whenever they set the other.
		/// </summary>
		private int fieldSelectedIndex = -1;
		/// <summary>
		/// Index of the highlighted sheet row, or -1 for none.
		/// </summary>
		private int orderSelectedRow = -1;

		#region 初期化処理

		public CustomerInfoOrderForm()
		{
			InitializeComponent();

			this.Initialize();
		}

		private void Initialize()
		{
			this.SuspendLayout();

			this.InitializeForm();

			// DesignOrderSpread must run before the sheet is filled, because it resets ColumnCount
			// and RowCount to 2 and 0.
			InitializeSpread(orderSpread);

			DesignOrderSpread();
			orderFieldTableList = GetOrderFieldTableList();
			
			// Replaces the designer's plain-string items with the table's entries, which
			// setButton_Click and fieldListBox_SelectedIndexChanged read back as DictionaryEntry
			// keys.
			fieldListBox.Items.Clear();
			for (int i = 0; i < orderFieldTableList.Count; i++)
			{
				fieldListBox.Items.Add(orderFieldTableList[i]);
			}

			IList<UserConfig._CustomerSearch._Sort> sort = ResourceManager.UserConfig.CustomerSearch.Sort;

			// With no saved sort, member code is used as a single default entry; this local list
			// is not written to the config unless the user saves.
			if (sort == null || sort.Count == 0)
			{
				sort = new List<UserConfig._CustomerSearch._Sort>();
				sort.Add(new UserConfig._CustomerSearch._Sort("MCode", ""));
			}

			int rw = 0;

			foreach (UserConfig._CustomerSearch._Sort s in sort)
			{
				// Saved entries whose key is not in the table are skipped, and rw only advances on
				// a match, so the filled rows stay contiguous.
				if (orderFieldTableList.ContainsKey(s.ColName))
				{
					orderSpread_Sheet.RowCount += 1;

					orderSpread_Sheet.Cells[rw, 0].Tag = s.ColName;
					orderSpread_Sheet.Cells[rw, 0].Value = orderFieldTableList.GetValue(s.ColName).ToString();
					orderSpread_Sheet.Cells[rw, 1].Value = s.SortKind.Kind;

					rw++;
				}
			}

			this.defaultMenu.AddItem(DefaultMenu.MenuType.Update);

			EnabledChange();

			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Attaches the cell-click handler and sets up two columns: column 0 is a locked field
		/// label, and column 1 is the direction combo from GetComboBoxCellType.
		/// </summary>
		private void DesignOrderSpread()
		{
			//
			// 初期化
			//
			FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
			FarPoint.Win.Spread.CellType.TextCellType TextCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
			//
			// orderSpread
			//
			this.orderSpread.About = "2.5.2012.2005";
			this.orderSpread.AccessibleDescription = "orderSpread, Sheet1";
			this.orderSpread.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Right)));
			this.orderSpread.BackColor = System.Drawing.Color.White;
			this.orderSpread.Name = "orderSpread";
			this.orderSpread.RightToLeft = RightToLeft.No;
			this.orderSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.orderSpread_Sheet});
			this.orderSpread.TabIndex = 27;
			this.orderSpread.EditModePermanent = false;
			this.orderSpread.EditModeReplace = false;
			tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.orderSpread.TextTipAppearance = tipAppearance1;
			this.orderSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.orderSpread_CellClick);
			//
			// orderSpread_Sheet
			//
			this.orderSpread_Sheet.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.orderSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			// Setting RowCount to 0 here discards any rows, so Initialize adds rows one at a time
			// as it reads the saved sort.
			this.orderSpread_Sheet.ColumnCount = 2;
			this.orderSpread_Sheet.RowCount = 0;
			this.orderSpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "設定項目";
			this.orderSpread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "昇降";
			this.orderSpread_Sheet.Columns.Get(0).CellType = TextCellType1;
			this.orderSpread_Sheet.Columns.Get(0).Label = "設定項目";
			this.orderSpread_Sheet.Columns.Get(0).Width = 140F;
			// Locking column 0 means only the direction in column 1 can be edited in place; field
			// order is changed only through the buttons.
			this.orderSpread_Sheet.Columns.Get(0).Locked = true;
			this.orderSpread_Sheet.Columns.Get(1).Label = "昇降";
			this.orderSpread_Sheet.Columns.Get(1).Width = 60F;
			this.orderSpread_Sheet.OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
			this.orderSpread_Sheet.Columns.Get(1).CellType = GetComboBoxCellType();
			this.orderSpread_Sheet.RowHeader.Columns.Default.Resizable = true;
			this.orderSpread_Sheet.RowHeader.Visible = false;
			this.orderSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			orderSpread.SetActiveViewport(0, 1, 0);
		}

		public static FarPoint.Win.Spread.CellType.ComboBoxCellType GetComboBoxCellType()
		{
			FarPoint.Win.Spread.CellType.ComboBoxCellType cell = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
			cell.Items = new string[] {
				SortKind.Asc.Name,
				SortKind.Desc.Name};
			cell.ItemData = new string[] {
				SortKind.Asc.Kind,
				SortKind.Desc.Kind};
			// With ItemData as the editor value, the cell stores the Kind string rather than the
			// shown Name, so SaveConfig reads the Kind straight from Value.
			cell.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
			return cell;
		}

		/// <summary>
		/// Builds the key-to-label table from fixed labels; the three free-item labels come from
		/// CommonNameDao, so those entries show names set elsewhere.
		/// </summary>
		public static HashtableList GetOrderFieldTableList()
		{
			// 任意項目
			CommonNameDao dao = CommonNameDao.Create();
			String free1 = dao.GetFreeItem1Name();
			String free2 = dao.GetFreeItem2Name();
			String free3 = dao.GetFreeItem3Name();

			//
			// テーブルリストの作成
			//
			HashtableList tableList = new HashtableList();

			tableList.Add("MCode", "会員コード");
			tableList.Add("CCode", "システムコード");
			tableList.Add("CstReg", "顧客登録区分");
			tableList.Add("Name", "氏名");
			tableList.Add("Kana", "カナ氏名");
			tableList.Add("Birth", "生年月日");
			tableList.Add("Sex", "性別");
			tableList.Add("AddNo", "郵便番号");
			tableList.Add("Add", "住所");
			tableList.Add("Tel", "電話番号");
			tableList.Add("Cel", "携帯番号");
			tableList.Add("Email", "Ｅメール");
			tableList.Add("DMEmail", "販促メール");
			tableList.Add("DMPost", "販促郵便");
			tableList.Add("Attention", "注意フラグ");
			tableList.Add("Remark", "注意事項");
			tableList.Add("Act", "使用状況");
			tableList.Add("Charge", "担当者");
			tableList.Add("Work", "職業");
			tableList.Add("Marriage", "未既婚");
			tableList.Add("Hobby", "趣味");
			tableList.Add("Motive", "来店動機");
			tableList.Add("Personality", "性格");
			tableList.Add("Free1", free1);
			tableList.Add("Free2", free2);
			tableList.Add("Free3", free3);
			tableList.Add("InCount", "来店回数");
			tableList.Add("Amount", "売上金額");
			tableList.Add("FInBsDate", "初来店日");
			tableList.Add("LInBsDate", "最終来店日");

			return tableList;
		}

		#endregion

		#region イベントハンドラ

		/// <summary>
		/// Replaces the saved sort with the sheet contents: it clears the list first, then adds one
		/// entry per row in top-to-bottom order, then persists.
		/// </summary>
		private void SaveConfig()
		{
			ResourceManager.UserConfig.CustomerSearch.Sort.Clear();
			UserConfig._CustomerSearch config = ResourceManager.UserConfig.CustomerSearch;
			for (int i = 0, n = orderSpread_Sheet.RowCount; i < n; i++)
			{
				string colname = (string)orderSpread_Sheet.Cells[i, 0].Tag;
				string kind = (string)orderSpread_Sheet.Cells[i, 1].Value;
				config.AddSort(colname, kind);
			}

			ResourceManager.SaveUserConfig();
		}

		private void defaultMenu_MenuClick(object sender, Cloud.SalonFactory.Client.ComponentModel.MenuClickEventArgs e)
		{
			// "CL" closes without saving; "UP", the item added in Initialize, saves first and then
			// closes.
			if (e.Id == "CL")
			{
				this.Close();
			}
			else if (e.Id == "UP")
			{
				this.SaveConfig();

				this.Close();
			}
		}

		private void upButton_Click(object sender, EventArgs e)
		{
			MoveSelectedField(-1);
		}

		private void downButton_Click(object sender, EventArgs e)
		{
			MoveSelectedField(+1);
		}

		/// <summary>
		/// Moves the selected row by n places by shifting the rows in between toward it and then
		/// putting the saved row at sel + n. For example, with sel = 2 and n = -1, row 2 takes row
		/// 1's contents and row 1 takes the saved entry, so the two swap and the selection moves to
		/// row 1. Callers pass only +1 or -1, and EnabledChange enables each button only when sel +
		/// n is inside the sheet.
		/// </summary>
		private void MoveSelectedField(int n)
		{
			int sel = orderSelectedRow;
			string tag = (string)orderSpread_Sheet.Cells[sel, 0].Tag;
			string kind = (string)orderSpread_Sheet.Cells[sel, 1].Value;
			int scale = n / Math.Abs(n);

			for (int i = 0; Math.Abs(i) < Math.Abs(n); i += scale)
			{
				orderSpread_Sheet.Cells[sel + i, 0].Tag = orderSpread_Sheet.Cells[sel + i + scale, 0].Tag;
				orderSpread_Sheet.Cells[sel + i, 0].Value = orderSpread_Sheet.Cells[sel + i + scale, 0].Value;
				orderSpread_Sheet.Cells[sel + i, 1].Value = orderSpread_Sheet.Cells[sel + i + scale, 1].Value;
			}

			orderSpread_Sheet.Cells[sel + n, 0].Tag = tag;
			// The label is looked up again from the key rather than copied, so it always matches
			// the table.
			orderSpread_Sheet.Cells[sel + n, 0].Value = orderFieldTableList.GetValue(tag).ToString();
			orderSpread_Sheet.Cells[sel + n, 1].Value = kind;

			OrderUnSelectedRow();

			orderSelectedRow = sel + n;

			orderSpread_Sheet.Rows[orderSelectedRow].BackColor = SalonFactoryCommon.Colors.Customer_CellSelected;

			EnabledChange();
		}

		private void OrderUnSelectedRow()
		{
			if (orderSelectedRow >= 0)
			{
				this.orderSpread_Sheet.Rows[orderSelectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
			}
		}

		/// <summary>
		/// Also wired to fieldListBox.Click, so clicking a list item adds it at once. The Enabled
		/// check stops the add when fieldListBox_SelectedIndexChanged has disabled the button
		/// because that key is already in the sheet.
		/// </summary>
		private void setButton_Click(object sender, EventArgs e)
		{
			if (!this.setButton.Enabled)
			{
				return;
			}

			if (fieldSelectedIndex != -1)
			{
				string tag = ((DictionaryEntry)fieldListBox.SelectedItem).Key.ToString();
				int rw = orderSpread_Sheet.RowCount;

				orderSpread_Sheet.RowCount += 1;

				// The new row takes the direction from a freshly constructed SortKind, whatever
				// its default is.
				SortKind kind = new SortKind();

				orderSpread_Sheet.Cells[rw, 0].Tag = tag;
				orderSpread_Sheet.Cells[rw, 0].Value = orderFieldTableList.GetValue(tag).ToString();
				orderSpread_Sheet.Cells[rw, 1].Value = kind.Kind;

				// Clearing the list selection afterwards means a second click is needed to add
				// another field.
				fieldListBox.SelectedIndex = -1;
				fieldSelectedIndex = -1;
			}

			EnabledChange();
		}

		/// <summary>
		/// Removes the selected row by copying each later row up one place and then dropping the
		/// last row. For example, with rows A, B, C and row 0 selected, the result is B, C. The
		/// button is enabled only while a row is selected, so orderSelectedRow is at least 0 here.
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			OrderUnSelectedRow();

			int rc = orderSpread_Sheet.RowCount;
			for (int i = orderSelectedRow; i < rc - 1; i++)
			{
				orderSpread_Sheet.Cells[i, 0].Tag = orderSpread_Sheet.Cells[i + 1, 0].Tag;
				orderSpread_Sheet.Cells[i, 0].Value = orderSpread_Sheet.Cells[i + 1, 0].Value;
				orderSpread_Sheet.Cells[i, 1].Value = orderSpread_Sheet.Cells[i + 1, 1].Value;
			}
			orderSpread_Sheet.RowCount = rc - 1;

			orderSelectedRow = -1;

			EnabledChange();
		}

		private void allClearButton_Click(object sender, EventArgs e)
		{
			orderSpread_Sheet.RowCount = 0;
			orderSelectedRow = -1;

			EnabledChange();
		}

		private void orderSpread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			// Header clicks have no row to select.
			if (e.ColumnHeader)
			{
				return;
			}

			// Selecting a sheet row clears the list selection, so set and the row buttons are
			// never enabled together.
			fieldListBox.SelectedIndex = -1;
			fieldSelectedIndex = -1;

			if (orderSelectedRow >= 0)
			{
				orderSpread_Sheet.Rows[orderSelectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
			}

			orderSelectedRow = e.Row;
			orderSpread_Sheet.Rows[orderSelectedRow].BackColor = SalonFactoryCommon.Colors.Customer_CellSelected;

			EnabledChange();
		}

		/// <summary>
		/// Central rule for the buttons: remove needs a selected row, set needs a selected field,
		/// clear-all needs at least one row, up needs a row above, and down needs a row below.
		/// </summary>
		private void EnabledChange()
		{
			cancelButton.Enabled = orderSelectedRow != -1;
			setButton.Enabled = fieldSelectedIndex != -1;
			allClearButton.Enabled = orderSpread_Sheet.RowCount != 0;

			upButton.Enabled = orderSelectedRow > 0;
			downButton.Enabled = orderSelectedRow > -1 && orderSelectedRow < (orderSpread_Sheet.RowCount - 1);
		}

		private void fieldListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Choosing a field drops any sheet-row selection before checking the field.
			OrderUnSelectedRow();
			orderSelectedRow = -1;

			fieldSelectedIndex = fieldListBox.SelectedIndex;

			if (fieldSelectedIndex > -1)
			{
				string tag = ((DictionaryEntry)fieldListBox.SelectedItem).Key.ToString();

				for (int i = 0, n = orderSpread_Sheet.RowCount; i < n; i++)
				{
					// If the field is already in the sheet, the form disables set so no duplicate
					// can be added. It returns without calling EnabledChange, which leaves
					// clear-all in its previous state.
					if (orderSpread_Sheet.Cells[i, 0].Tag.Equals(tag))
					{
						this.cancelButton.Enabled = false;
						this.setButton.Enabled = false;
						this.upButton.Enabled = false;
						this.downButton.Enabled = false;
						return;
					}
				}
			}

			EnabledChange();
		}

		#endregion

		#region Windows フォーム デザイナで生成されたコード 

		private System.ComponentModel.IContainer components;
		private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
		private Cloud.SalonFactory.Client.Controls.Frame frame1;
		private Cloud.SalonFactory.Client.Controls.Button downButton;
		private Cloud.SalonFactory.Client.Controls.Button upButton;
		private System.Windows.Forms.Label label1;
		private Cloud.SalonFactory.Main.Common.FpSpread2 orderSpread;
		private FarPoint.Win.Spread.SheetView orderSpread_Sheet;
		private Cloud.SalonFactory.Client.Controls.Button allClearButton;
		private Cloud.SalonFactory.Client.Controls.Button cancelButton;
		private Cloud.SalonFactory.Client.Controls.Button setButton;
		private System.Windows.Forms.ListBox fieldListBox;

		/// <summary>
		/// Disposes the designer's component container and then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the menu, frame, buttons, list and sheet. The list's designer items
		/// are replaced by Initialize, and the sheet is set up again by DesignOrderSpread.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerInfoOrderForm));
			this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
			this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
			this.downButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.upButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.orderSpread = new Cloud.SalonFactory.Main.Common.FpSpread2();
			this.orderSpread_Sheet = new FarPoint.Win.Spread.SheetView();
			this.allClearButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.cancelButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.setButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.fieldListBox = new System.Windows.Forms.ListBox();
			((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
			this.frame1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.downButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.upButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.orderSpread)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.orderSpread_Sheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.allClearButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.setButton)).BeginInit();
			this.SuspendLayout();
			// 
			// defaultMenu
			// 
			this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
			this.defaultMenu.Location = new System.Drawing.Point(0, 0);
			this.defaultMenu.Name = "defaultMenu";
			this.defaultMenu.Size = new System.Drawing.Size(609, 80);
			this.defaultMenu.TabIndex = 0;
			this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
			// 
			// frame1
			// 
			this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.frame1.BackColor = System.Drawing.Color.White;
			this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
			this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.frame1.Controls.Add(this.downButton);
			this.frame1.Controls.Add(this.upButton);
			this.frame1.Controls.Add(this.label1);
			this.frame1.Controls.Add(this.orderSpread);
			this.frame1.Controls.Add(this.allClearButton);
			this.frame1.Controls.Add(this.cancelButton);
			this.frame1.Controls.Add(this.setButton);
			this.frame1.Controls.Add(this.fieldListBox);
			this.frame1.Location = new System.Drawing.Point(12, 88);
			this.frame1.Name = "frame1";
			this.frame1.Size = new System.Drawing.Size(585, 384);
			this.frame1.TabIndex = 1;
			// 
			// downButton
			// 
			this.downButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.downButton.ForeImage = null;
			this.downButton.Location = new System.Drawing.Point(500, 82);
			this.downButton.Name = "downButton";
			this.downButton.Size = new System.Drawing.Size(60, 32);
			this.downButton.TabIndex = 5;
			this.downButton.Text = "下へ";
			this.downButton.Click += new System.EventHandler(this.downButton_Click);
			// 
			// upButton
			// 
			this.upButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.upButton.ForeImage = null;
			this.upButton.Location = new System.Drawing.Point(500, 49);
			this.upButton.Name = "upButton";
			this.upButton.Size = new System.Drawing.Size(60, 32);
			this.upButton.TabIndex = 4;
			this.upButton.Text = "上へ";
			this.upButton.Click += new System.EventHandler(this.upButton_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(17, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(165, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "並び順の項目を選択してください。";
			// 
			// orderSpread
			// 
			this.orderSpread.AccessibleDescription = "orderSpread, Sheet1";
			this.orderSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.orderSpread.BackColor = System.Drawing.Color.White;
			this.orderSpread.Location = new System.Drawing.Point(257, 29);
			this.orderSpread.Name = "orderSpread";
			this.orderSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.orderSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.orderSpread_Sheet});
			this.orderSpread.Size = new System.Drawing.Size(230, 328);
			this.orderSpread.TabIndex = 3;
			this.orderSpread_Sheet.Reset();
			this.orderSpread_Sheet.SheetName = "Sheet1";
			// 
			// allClearButton
			// 
			this.allClearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.allClearButton.ForeImage = null;
			this.allClearButton.Location = new System.Drawing.Point(500, 306);
			this.allClearButton.Name = "allClearButton";
			this.allClearButton.Size = new System.Drawing.Size(60, 32);
			this.allClearButton.TabIndex = 7;
			this.allClearButton.Text = "すべて\r\n取消";
			this.allClearButton.Click += new System.EventHandler(this.allClearButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.ForeImage = null;
			this.cancelButton.Location = new System.Drawing.Point(500, 261);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(60, 32);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "取消";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// setButton
			// 
			this.setButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.setButton.ForeImage = null;
			this.setButton.Location = new System.Drawing.Point(181, 66);
			this.setButton.Name = "setButton";
			this.setButton.Size = new System.Drawing.Size(60, 32);
			this.setButton.TabIndex = 2;
			this.setButton.Text = "設定\r\n\r\n→";
			this.setButton.Click += new System.EventHandler(this.setButton_Click);
			// 
			// fieldListBox
			// 
			this.fieldListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.fieldListBox.DisplayMember = "Value";
			this.fieldListBox.FormattingEnabled = true;
			this.fieldListBox.ItemHeight = 12;
			this.fieldListBox.Items.AddRange(new object[] {
            "会員コード",
            "システムコード",
            "氏名（姓）",
            "氏名（名）",
            "カナ氏名（姓）",
            "カナ氏名（名）",
            "生年月日",
            "性別",
            "管理区分",
            "郵便番号",
            "地域（市区郡）",
            "地域（町村）",
            "電話番号",
            "携帯番号",
            "職業",
            "趣味",
            "髪型",
            "来店動機",
            "交通手段",
            "Ｅメール（アカウント）",
            "Ｅメール（ドメイン）",
            "携帯メール（アカウント）",
            "携帯メール（ドメイン）",
            "担当者",
            "フリー１",
            "フリー２",
            "フリー３",
            "来店回数",
            "売上金額",
            "初来店日",
            "最終来店日"});
			this.fieldListBox.Location = new System.Drawing.Point(19, 29);
			this.fieldListBox.Name = "fieldListBox";
			this.fieldListBox.Size = new System.Drawing.Size(150, 328);
			this.fieldListBox.TabIndex = 1;
			this.fieldListBox.ValueMember = "Key";
			this.fieldListBox.SelectedIndexChanged += new System.EventHandler(this.fieldListBox_SelectedIndexChanged);
			this.fieldListBox.Click += new System.EventHandler(this.setButton_Click);
			// 
			// CustomerInfoOrderForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(609, 506);
			this.Controls.Add(this.defaultMenu);
			this.Controls.Add(this.frame1);
			this.Name = "CustomerInfoOrderForm";
			this.Text = "CustomerInfoOrderForm";
			((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
			this.frame1.ResumeLayout(false);
			this.frame1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.downButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.upButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.orderSpread)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.orderSpread_Sheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.allClearButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.setButton)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
