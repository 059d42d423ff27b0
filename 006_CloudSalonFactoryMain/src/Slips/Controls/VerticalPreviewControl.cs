/*
 * A Windows Forms user control that shows a receipt or slip template as a one-column spreadsheet,
 * one row per template word, with each row's Tag holding the Word object it was drawn from.
 * Clicking a row toggles it in a shared selection list, and that list decides which buttons are
 * enabled, which attribute tools appear pressed, which row moves or is deleted, and where a new
 * word is inserted. SetTemplate clears the sheet and renders each word through AddWord and
 * SetRowVlaues as plain text, an image, a double-size text image or a QR code, and GetTemplate
 * rebuilds a template from the current row order. SetTemplate must run before anything that
 * renders or adds rows, since those paths read the stored template. Changes are reported to the
 * parent through the SelectedRowChanged, PreviewModeChanged and ValueChanged events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;


namespace Cloud.SalonFactory.Main.Slips.Controls {

	public partial class VerticalPreviewControl : UserControl {


		# region フィールド

		/// <summary>
		/// Row indices currently selected, in the order they were clicked rather than sorted, so
		/// selectedRows[0] is the earliest still-selected click; the Contains checks keep an index
		/// from appearing twice.
		/// </summary>
		private List<int> selectedRows;

		/// <summary>
		/// Template passed to SetTemplate; rendering and ruled-line insertion read its ReceiptWSize
		/// and kind, so they need it to be non-null.
		/// </summary>
		private ReceiptTemplate template;

		/// <summary>
		/// 状態を変更しないグリッドライン
		/// </summary>
		private GridLine defaultLine;

		#endregion


		/// <summary>
		/// 内容選択イベント
		/// </summary>
		public event EventHandler SelectedRowChanged;


		/// <summary>
		/// プレビューチェックボックスチェック状態変更イベント
		/// </summary>
		public event EventHandler PreviewModeChanged;


		/// <summary>
		/// 値が追加、削除されたイベント
		/// </summary>
		public event EventHandler ValueChanged;


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VerticalPreviewControl() {

			// Must run first because DesignReceiptPreviewSpread reconfigures the spread and sheet
			// objects created here.
			InitializeComponent();

			// Created before DesignReceiptPreviewSpread hooks the CellClick handler that reads and
			// writes this list.
			selectedRows = new List<int>();

			DesignReceiptPreviewSpread();

			// Stays disabled until OnSelectedRowChanged sees at least one selected row.
			attributeTool.Enabled = false;
		}


		#region 行追加に関するDao
		/// <summary>
		/// Used by SetRowVlaues to fetch the display text for common-name content kinds.
		/// </summary>
		Cloud.SalonFactory.Client.Data.DAO.CommonNameDao commonNameDao =  Cloud.SalonFactory.Client.Data.DAO.CommonNameDao.Create();
		Cloud.SalonFactory.Client.Data.DAO.CommonNameDao dao = Cloud.SalonFactory.Client.Data.DAO.CommonNameDao.Create();
		#endregion

		/// <summary>
		/// プレビューモードならtrue
		/// </summary>
		public bool IsPrevieMode {
			get {
				return previewCheckBox.Checked;
			}
		}


		/// <summary>
		/// 選択行数
		/// </summary>
		public int SelectedRowCount {
			get {
				// Lets the parent check whether GetWord and SetWord, which index selectedRows[0],
				// can be called.
				return selectedRows.Count;
			}
		}


		/// <summary>
		/// スプレッドのフォントを設定、取得する
		/// </summary>
		public Font SpreadFont {
			get {
				return layoutSpread.Font;
			}
			set {
				// Only the spread font changes here; rows already rendered keep their heights and
				// wrapping until SetRowVlaues runs for them again.
				layoutSpread.Font = value;
			}
		}


		#region Private Method

		/// <summary>
		/// 内容スプレッドをデザインする
		/// </summary>
		private void DesignReceiptPreviewSpread() {

			TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
			FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
			// Becomes the column's default cell type; SetRowVlaues later gives each cell its own
			// text or image cell type.
			FarPoint.Win.Spread.CellType.RichTextCellType h_RichText = new FarPoint.Win.Spread.CellType.RichTextCellType();

			h_RichText.Multiline = true;
			textCellType1.Multiline = true;

			this.layoutSpread.About = "2.5.2012.2005";
			this.layoutSpread.AccessibleDescription = "receiptPreviewSpread, Sheet1, Row 0, Column 0, ";
			this.layoutSpread.BackColor = System.Drawing.Color.White;
			this.layoutSpread.Name = "receiptPreviewSpread";
			this.layoutSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.layoutSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.layoutSpread_Sheet});
			this.layoutSpread.TabIndex = 122;
			tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.layoutSpread.TextTipAppearance = tipAppearance1;

			// Row selection is driven entirely by this handler, not by the spread's own selection.
			this.layoutSpread.CellClick +=new CellClickEventHandler(receiptPreviewSpread_CellClick);

			// sheetview
			this.layoutSpread_Sheet.SheetName = "Sheet1";
			this.layoutSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.layoutSpread_Sheet.ColumnCount = 1;
			// Setting the row count to zero discards the sample rich-text cell the designer put in
			// row 0.
			this.layoutSpread_Sheet.RowCount = 0;
			this.layoutSpread_Sheet.ColumnHeader.Visible = false;
			this.layoutSpread_Sheet.Columns.Get(0).CellType = h_RichText;
			this.layoutSpread_Sheet.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.layoutSpread_Sheet.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.layoutSpread_Sheet.Columns.Get(0).Label = "value";
			// Locked cells cannot be typed into, so content changes only through SetRowVlaues.
			this.layoutSpread_Sheet.Columns.Get(0).Locked = true;
			// The single column is as wide as the spread; SetControlSize later sets both to the
			// receipt line width.
			this.layoutSpread_Sheet.Columns.Get(0).Width = this.layoutSpread.Width;
			// The built-in highlight is turned off because selection is shown by the row BackColor
			// set in code.
			this.layoutSpread_Sheet.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.None;
			((FarPoint.Win.Spread.Column)(this.layoutSpread_Sheet.RowHeader.Columns.Default)).Resizable = false;
			this.layoutSpread_Sheet.RowHeader.Visible = false;
			this.layoutSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

			this.layoutSpread.SetActiveViewport(0, 1, 0);
			this.layoutSpread.EditModePermanent = true;
			// Captured after setup so that leaving preview mode can restore the original grid
			// lines.
			this.defaultLine = this.layoutSpread_Sheet.VerticalGridLine;
		}


		/// <summary>
		/// 内容スプレッドにおいてセルがクリックされた
		/// </summary>
		private void receiptPreviewSpread_CellClick(object sender, CellClickEventArgs e) {

			// Clicking toggles membership: with {2} selected, clicking row 5 gives {2, 5} and
			// clicking row 2 then gives {5}.
			if(selectedRows.Contains(e.Row)) {
				layoutSpread_Sheet.Rows[e.Row].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
				selectedRows.Remove(e.Row);
			} else {
				layoutSpread_Sheet.Rows[e.Row].BackColor = SalonFactoryCommon.Colors.Slip_CellSelected;
				selectedRows.Add(e.Row);
			}

			// Refreshes buttons, attribute tool state and notifies the parent after every toggle.
			OnSelectedRowChanged();
   }


		/// <summary>
		/// 内容削除ボタンがクリックされた
		/// </summary>
		private void deleteButton_Click(object sender, EventArgs e) {

			// Sorting ascending lets each removal be offset by the number of rows already removed:
			// {4, 1, 6} becomes {1, 4, 6}, and rows 1, 3 and 4 of the shrinking sheet are removed,
			// which are the original rows 1, 4 and 6.
			selectedRows.Sort();

			int i = 0;
			foreach(int row in selectedRows) {
				layoutSpread_Sheet.Rows[row - i].Remove();				// 選択している行を削除する
				i++;
			}

			// Indices are stale after removal, so the selection is emptied rather than kept.
			selectedRows.Clear();
			OnSelectedRowChanged();

			// Shrinks the spread back toward the panel height now that rows are gone.
			AdjustSpreadHeight();

			if(ValueChanged != null) {
				ValueChanged(this, EventArgs.Empty);
			}
		}


		/// <summary>
		/// 上へボタンがクリックされた
		/// </summary>
		private void upButton_Click(object sender, EventArgs e) {
			// SetUpDownButtonEnabled disables this button unless exactly one row, not the top one,
			// is selected, so selectedRows[0] is that row.
			int current = selectedRows[0];
			MoveSelectedRow(current, current - 1);
		}


		/// <summary>
		/// 下へボタンがクリックされた
		/// </summary>
		private void downButton_Click(object sender, EventArgs e) {

			// Same reasoning as the up button; the button is disabled when the single selected row
			// is the last one.
			int current = selectedRows[0];
			MoveSelectedRow(current, current + 1);
		}


		/// <summary>
		/// 選択内容を上、または下に移動し親フォームを再描画する
		/// </summary>
		/// <param name="current">選択行</param>
		/// <param name="next">移動先行</param>
		private void MoveSelectedRow(int current, int next) {

			// 行を追加して新しい行に入れ替える行の値をコピーする
			int source = current > next ? current + 1 : current;			// 入れ替えるソース行
			// Moving up from 3 to 2 gives source 4 and target 2: inserting at 2 pushes the
			// selected row to 4, which is copied into 2 and then removed. Moving down from 3 to 4
			// gives source 3 and target 5: row 3 is copied below row 4 and then removed.
			int target = current > next ? next : next + 1;						// 入れ替えるターゲット行
			// Heights are read before any insertion, because the inserted row does not carry the
			// source row's height.
			float sourceHeight = layoutSpread_Sheet.Rows[current].Height;
			float targetHeight = layoutSpread_Sheet.Rows[next].Height;

			// The extra row is inserted first so the copy can land there without overwriting a row
			// that is still needed.
			layoutSpread_Sheet.Rows.Add(target, 1);
			layoutSpread_Sheet.CopyRange(source, 0, target, 0, 1, layoutSpread_Sheet.ColumnCount, false);
			// The Word in the Tag is moved along with the cell contents so GetTemplate and
			// attribute edits follow the row.
			layoutSpread_Sheet.Rows[target].Tag = layoutSpread_Sheet.Rows[source].Tag;

			// 追加したソース行を削除する
			layoutSpread_Sheet.Rows.Remove(source, 1);
			// After the removal, index next holds the moved row and index current holds the
			// neighbour, so the saved heights are swapped onto them.
			layoutSpread_Sheet.Rows[next].Height = sourceHeight;
			layoutSpread_Sheet.Rows[current].Height = targetHeight;
			layoutSpread_Sheet.Rows[next].BackColor = SalonFactoryCommon.Colors.Reserve_CellSelected;

			// The selection follows the moved row; OnSelectedRowChanged is not raised because the
			// selected word itself is unchanged.
			selectedRows[0] = next;

			SetUpDownButtonEnabled(next);
			if(ValueChanged != null) {
				ValueChanged(this, EventArgs.Empty);
			}
		}


		/// <summary>
		/// ↑、↓ボタンの使用可不可を設定する
		/// </summary>
		/// <param name="selectedIndex">選択位置</param>
		private void SetUpDownButtonEnabled(int selectedIndex) {

			// A negative index means no selection or several selected rows, and both buttons are
			// disabled.
			if(selectedIndex < 0) {
				upButton.Enabled = false;
				downButton.Enabled = false;
				return;
			}

			// With 5 rows, index 4 disables down and index 0 disables up; any index between leaves
			// both enabled.
			downButton.Enabled = selectedIndex == layoutSpread_Sheet.RowCount - 1 ? false : true;
			upButton.Enabled = selectedIndex == 0 ? false : true;
		}


		/// <summary>
		/// 行高を調整する
		/// </summary>
		/// <param name="index">行番号</param>
		private void AdjustRowHight(int index) {
			// Rows without a value keep their current height.
			if(layoutSpread_Sheet.Cells[index, 0].Value == null) {
				return;
			}

			// 指定なしの場合はデフォルトフォントで計測する
			if(layoutSpread_Sheet.Cells[index, 0].Value.ToString().Contains("\n")
				&& layoutSpread_Sheet.Cells[index, 0].Value.ToString().Contains("\r\n")) {

				// Only values containing CRLF are measured, using the spread font rather than the
				// cell's font; the row gets the measured height plus 5 pixels.
				SizeF size = Client.Drawing.GraphicsUtil.GetStringSize(layoutSpread_Sheet.Cells[index, 0].Value.ToString(), layoutSpread.Font);
				layoutSpread_Sheet.Rows[index].Height = size.Height + 5;
			}

		}


 		/// <summary>
		/// 罫線行を追加する
		/// </summary>
		private void AddRuledLine(Char ruledLine) {

			// The character is repeated half the receipt's line character count with integer
			// division, so 42 or 43 characters both give 21 repeats.
			ReceiptTemplate.Word word = new ReceiptTemplate.Word();
			word.ContentsF1 = TextUtil.GetRepeatCharText(ruledLine, ResourceManager.ReceiptConfig.Receipt.GetRecLineChars(template.ReceiptWSize)/2);
			// Kind "S" marks a slip template; any other kind gets questionnaire free text.
			word.ContentsKind = template.ReceiptTemplateKind.Kind == "S" ? ReceiptContentsKind.SlipFree : ReceiptContentsKind.QuestionnaireFree;

			AddWord(word);
		}


		/// <summary>
		/// 行内容の高さを再設定する
		/// </summary>
		private void AdjustSpreadHeight() {

			// 全行の高さの合計
			int rowTotalHeight = 0;
			// Each row height is truncated to int before summing.
			for(int i = 0; i < layoutSpread_Sheet.RowCount; i++) {
				rowTotalHeight += (int)layoutSpread_Sheet.Rows[i].Height;
			}

			int minHeight = panel1.Height - 5;
			// The spread is never shorter than the panel minus 5 pixels; rows totalling 20 + 20 +
			// 100 = 140 inside a 545-pixel panel give 540, while 700 gives 700 and the
			// auto-scrolling panel then scrolls.
			layoutSpread.Height = minHeight < rowTotalHeight ? rowTotalHeight : minHeight;
		}


		//***********************************************
		// 罫線ボタンイベント
		//***********************************************

		private void boldLineButton_Click(object sender, EventArgs e) {
			// Like the other ruled-line buttons, the new row goes after the single selected row or
			// at the end.
			AddRuledLine('━');
		}


		private void normalLineButton_Click(object sender, EventArgs e) {
			AddRuledLine('─');
		}


		private void pointLineButton_Click(object sender, EventArgs e) {
			AddRuledLine('…');
		}


		/// <summary>
		/// The box is a fixed string that does not scale to the receipt width; its CRLF line breaks
		/// make AdjustRowHight measure a multi-line height.
		/// </summary>
		private void rect1Button_Click(object sender, EventArgs e) {
			ReceiptTemplate.Word word = new ReceiptTemplate.Word();
			word.ContentsF1 =  ("┌──┐") + Environment.NewLine
											 + ("│　　│") + Environment.NewLine
											 + ("└──┘") + Environment.NewLine;
			word.ContentsKind = template.ReceiptTemplateKind.Kind == "S" ? ReceiptContentsKind.SlipFree : ReceiptContentsKind.QuestionnaireFree;
			AddWord(word);
		}



		private void rect2Button_Click(object sender, EventArgs e) {
			ReceiptTemplate.Word word = new ReceiptTemplate.Word();
			word.ContentsF1 = ("┌─┬─┐") + Environment.NewLine
											 + ("│　│　│") + Environment.NewLine
											 + ("└─┴─┘") + Environment.NewLine;
			word.ContentsKind = template.ReceiptTemplateKind.Kind == "S" ? ReceiptContentsKind.SlipFree : ReceiptContentsKind.QuestionnaireFree;
			AddWord(word);
		}



		private void rect3Button_Click(object sender, EventArgs e) {
			ReceiptTemplate.Word word = new ReceiptTemplate.Word();
			word.ContentsF1 = ("┌──┐") + Environment.NewLine
											 + ("│　　│") + Environment.NewLine
											 + ("├──┤") + Environment.NewLine
											 + ("│　　│") + Environment.NewLine
											 + ("└──┘") + Environment.NewLine;
			word.ContentsKind = template.ReceiptTemplateKind.Kind == "S" ? ReceiptContentsKind.SlipFree : ReceiptContentsKind.QuestionnaireFree;
			AddWord(word);
		}


		//***********************************************
		// 属性機能関連
		//***********************************************

		/// <summary>
		/// 選択行によって属性機能の選択状態を設定する
		/// </summary>
		private void SetClickedAttributeTool() {

			// An empty list leaves every attribute tool unpressed.
			IList<ReceiptToolClickEventArgs.AttributeType> clickedTools = new List<ReceiptToolClickEventArgs.AttributeType>();
			if(selectedRows.Count == 0) {						// 属性選択行がなかったら
				attributeTool.SetClickedTools(clickedTools);
				return;
			}

			bool isDouble = true;
			bool isBold = true;
			bool isItalic = true;
			bool isUnderLine = true;
			bool isLeft = true;
			bool isRight = true;
			bool isCenter = true;

			foreach(int row in selectedRows) {
				ReceiptTemplate.Word word = layoutSpread_Sheet.Rows[row].Tag as ReceiptTemplate.Word;

				// An empty alignment kind counts as left, matching GetSpreadAlign's default; rows
				// aligned "" and "L" keep left pressed, while "L" and "C" press no alignment tool.
				if(word.ContentsAttribute.Alignment.Kind != "" && word.ContentsAttribute.Alignment.Kind != "L") {
					isLeft = false;
				}
				if(word.ContentsAttribute.Alignment.Kind != "R") {
					isRight = false;
				}
				if(word.ContentsAttribute.Alignment.Kind != "C") {
					isCenter = false;
				}
				// Each flag survives only if every selected row has the attribute, so a tool
				// appears pressed only when the whole selection shares it.
				if(!word.ContentsAttribute.Extend.IsDouble) {
					isDouble = false;
				}
				if(!word.ContentsAttribute.Bold.IsBold) {
					isBold = false;
				}
				if(!word.ContentsAttribute.Italic.IsItalic) {
					isItalic = false;
				}
				if(!word.ContentsAttribute.UnderLine.IsUnderLine) {
					isUnderLine = false;
				}
			}

			if(isLeft) {
				clickedTools.Add(ReceiptToolClickEventArgs.AttributeType.AlignLeft);
			}
			if(isCenter) {
				clickedTools.Add(ReceiptToolClickEventArgs.AttributeType.AlignCenter);
			}
			if(isRight) {
				clickedTools.Add(ReceiptToolClickEventArgs.AttributeType.AlignRight);
			}
			if(isDouble) {
				clickedTools.Add(ReceiptToolClickEventArgs.AttributeType.DoubleSize);
			}
			if(isBold) {
				clickedTools.Add(ReceiptToolClickEventArgs.AttributeType.Bold);
			}
			if(isItalic) {
				clickedTools.Add(ReceiptToolClickEventArgs.AttributeType.Italic);
			}
			if(isUnderLine) {
				clickedTools.Add(ReceiptToolClickEventArgs.AttributeType.UnderLine);
			}

			attributeTool.SetClickedTools(clickedTools);
		}


		/// <summary>
		/// 内容選択IFMイベント
		/// </summary>
		private void OnSelectedRowChanged() {
			

			// Up and down are enabled only for a single selection.
			SetUpDownButtonEnabled(selectedRows.Count == 1 ? selectedRows[0] : -1);

			// 選択の可不可を切り替える
			attributeTool.Enabled = selectedRows.Count > 0;
			deleteButton.Enabled = selectedRows.Count > 0;

			SetClickedAttributeTool();		 // ツールの選択状態を設定する

			// イベントを呼び出す
			if(SelectedRowChanged != null) {
				SelectedRowChanged(this, EventArgs.Empty);
			}
		}
		#endregion Private Method


		#region Public Method

		/// <summary>
		/// 帳票テンプレートを設定する
		/// </summary>
		/// <param name="template">帳票テンプレート</param>
		public void SetTemplate(ReceiptTemplate template) {

			layoutSpread_Sheet.RowCount = 0;

			// The selection is cleared before the words are added, so AddWord appends them in list
			// order. If a row stayed selected, every word would be inserted after that row, and
			// the list would end up reversed. A null template (the template list is being reset)
			// leaves the preview empty.
			selectedRows.Clear();
			OnSelectedRowChanged();

			// Stored before AddWords because SetRowVlaues reads template.ReceiptWSize for every
			// word.
			this.template = template;
			if (template != null) AddWords(template.Words);

		}


		/// <summary>
		/// 表示されている帳票テンプレートを取得する
		/// </summary>
		public ReceiptTemplate GetTemplate() {

			// 取得したテンプレートにポジションを設定する
			ReceiptTemplate fixedTemplate = template.Clone();
			// Words are rebuilt from the sheet's row order, not from the stored template's list.
			fixedTemplate.Words.Clear();
			int position = 1;
			for(int i = 0; i < layoutSpread_Sheet.RowCount; i++) {

				// The Word added is the same object held in the row Tag, so its Position is
				// overwritten in place.
				ReceiptTemplate.Word word = layoutSpread_Sheet.Rows[i].Tag as ReceiptTemplate.Word;
				// Rows without a Word tag are skipped and do not use up a position, so positions
				// stay 1..n without gaps.
				if(word != null) {
					word.Position = position;
					fixedTemplate.Words.Add(word);
					position++;
				}
			}

			// 1行もないときはデフォルトで設定する
			if(fixedTemplate.Words.Count == 0) {
				// An empty layout yields the template's default words rather than an empty list.
				fixedTemplate.InitializeWords();
			}
			return fixedTemplate;
		}


		/// <summary>
		/// 設定されている帳票項目を取得する
		/// </summary>
		public ReceiptTemplate.Word GetWord() {
			// Needs at least one selected row and returns the word of the earliest-clicked
			// selected row.
			return layoutSpread_Sheet.Rows[selectedRows[0]].Tag as ReceiptTemplate.Word;
		}


		/// <summary>
		/// 項目属性を設定する
		/// </summary>
		/// <param name="word">帳票内容</param>
		public void SetWord(ReceiptTemplate.Word word) {
			// Re-renders the first selected row with the given word and replaces its Tag;
			// ValueChanged is not raised here.
			SetRowVlaues(selectedRows[0], word);
		}


		/// <summary>
		/// 文章を追加する
		/// </summary>
		/// <param name="words">帳票内容一覧</param>
		public void AddWords(IList<ReceiptTemplate.Word> words) {
			foreach(ReceiptTemplate.Word word in words) {
				// Each word goes through AddWord, so the insertion point, height adjustment and
				// one ValueChanged event apply per word.
				AddWord(word);
			}
		}


		/// <summary>
		/// レシート幅に合わせてコントロールのサイズを設定する
		/// </summary>
		/// <param name="receipWSize">レシート幅</param>
		public void SetControlSize(int receipWSize) {

			// Line width and font come from the printer manager helpers based on the control's
			// font size.
			int lineWidth = AbstractOPOSManagerBase.GetLineWidth(receipWSize,base.Font.Size);
			layoutSpread.Font = AbstractOPOSManagerBase.GetFont(base.Font.Size);
			layoutSpread.Width = lineWidth;
			// Spread and column widths are kept equal so the single column fills the spread;
			// existing rows are not re-rendered to the new width.
			layoutSpread_Sheet.Columns.Get(0).Width = lineWidth;
			// The control width follows the panel width plus a fixed margin for the tool buttons
			// on the right.
			this.Width = panel1.Width + 67;
		}
		#endregion



		//***********************************************
		// 属性処理
		//***********************************************


		/// <summary>
		/// 項目属性ツールがクリックされた
		/// </summary>
		private void attributeTool_Click(object sender, ReceiptToolClickEventArgs e) {


			// 全文字を選択または選択解除する
			if(e.ReceiptStyleType == ReceiptToolClickEventArgs.AttributeType.AllSelect) {

				// Toggles everything: with 5 rows and 2 selected all 5 become selected, with all 5
				// selected all are cleared; with no rows both counts are 0, so nothing is
				// selected.
				bool isSelected = selectedRows.Count != layoutSpread_Sheet.RowCount;		// 全行が選択されていなかったら選択にする
				Color rowColor = isSelected ? SalonFactoryCommon.Colors.Slip_CellSelected : SalonFactoryCommon.Colors.CellUnSelected;

				for(int i = 0; i < layoutSpread_Sheet.RowCount; i++) {
					layoutSpread_Sheet.Rows[i].BackColor = rowColor;
					if(isSelected) {
						if(!selectedRows.Contains(i)) {
							// Previously selected rows keep their place at the front of the list,
							// so selectedRows[0] is unchanged.
							selectedRows.Add(i);
						}
					} else {
						if(selectedRows.Contains(i)) {
							selectedRows.Remove(i);
						}
					}
				}
				OnSelectedRowChanged();
			}

			// 全文字を選択解除する
			else if(e.ReceiptStyleType == ReceiptToolClickEventArgs.AttributeType.AllNoneSelect) {

				for(int i = 0; i < layoutSpread_Sheet.RowCount; i++) {
					layoutSpread_Sheet.Rows[i].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
				}
				selectedRows.Clear();
				OnSelectedRowChanged();
			}

			// 属性を設定する
			else {
				foreach(int row in selectedRows) {
					ReceiptTemplate.Word word = layoutSpread_Sheet.Rows[row].Tag as ReceiptTemplate.Word;
					if(word != null) {

						// 「ESCPOS」プリンターの場合はQRコードに属性を設定しない
						if(ResourceManager.ReceiptConfig.Receipt.PrinterMaker == "E" &&
							word.ContentsKind.Kind == "SQR") {
							continue;
						}

						// The row's current attribute is passed in and the tool's result replaces
						// it.
						word.ContentsAttribute = attributeTool.GetAttribute(word.ContentsAttribute);
						// Re-rendering is needed because attributes such as double size switch the
						// cell between text and image.
						SetRowVlaues(row, word);

					}
				}
				// Raised once after the loop, even if every row was skipped.
				if(ValueChanged != null) {
					ValueChanged(this, EventArgs.Empty);
				}
			}
		}

		//***********************************************
		// プレビュー
		//***********************************************

		/// <summary>
		/// プレビューモードが変更された
		/// </summary>
		private void previewCheckBox_CheckedChanged(object sender, EventArgs e) {

			if(previewCheckBox.Checked) {
				// Preview hides the grid and disables the spread so clicks cannot change the
				// selection; selected rows keep their colours.
				GridLine noLine = new GridLine(GridLineType.None, Color.Empty, Color.Empty, Color.Empty, 0);
				layoutSpread_Sheet.HorizontalGridLine = noLine;
				layoutSpread_Sheet.VerticalGridLine = noLine;
				layoutSpread.Enabled = false;
			}
			else {
				// Restores the grid line captured in DesignReceiptPreviewSpread.
				layoutSpread_Sheet.HorizontalGridLine = defaultLine;
				layoutSpread_Sheet.VerticalGridLine = defaultLine;
				layoutSpread.Enabled = true;
			}

			if(PreviewModeChanged != null) {
				PreviewModeChanged(this, EventArgs.Empty);
			}
		}


		/// <summary>
		/// 帳票内容を追加する
		/// </summary>
		/// <param name="word">帳票内容</param>
		private void AddWord(ReceiptTemplate.Word word) {

			// With no selection or several selected rows the word is appended; with one selected
			// row it goes right after it, so in a 5-row sheet with row 2 selected it goes to index
			// 3, leaving the selected index valid.
			int rowIndex = selectedRows.Count == 0 || selectedRows.Count > 1 ? layoutSpread_Sheet.RowCount : selectedRows[0] + 1;
			layoutSpread_Sheet.Rows.Add(rowIndex, 1);
			SetRowVlaues(rowIndex, word);

			AdjustSpreadHeight();
			if(ValueChanged != null) {
				ValueChanged(this, EventArgs.Empty);
			}
		}


		/// <summary>
		/// 指定行に帳票内容を設定する
		/// </summary>
		/// <param name="index">行番号</param>
		/// <param name="word">帳票内容</param>
		private void SetRowVlaues(int index, ReceiptTemplate.Word word) {

			// 設定するデフォルトのフォントを取得する
			Font defaultFont = new Font(this.Font, FontStyle.Regular);

			// New cell type objects are created on every call so each cell has its own settings.
			FarPoint.Win.Spread.CellType.TextCellType textCell = new FarPoint.Win.Spread.CellType.TextCellType();
			textCell.Multiline = true;
			textCell.MaxLength = int.MaxValue;
			FarPoint.Win.Spread.CellType.ImageCellType imageCell = new FarPoint.Win.Spread.CellType.ImageCellType();
			imageCell.Style = FarPoint.Win.RenderStyle.Normal;

			System.Drawing.Image image;

			// QRコードの場合
			if(word.ContentsKind.Kind == "SQR") {

				// コレクション内にパラメータSが含まれていたらS、Lが含まれていたらL、なければM
				int code = word.ContainsContentsSList("S") ? 1 : word.ContainsContentsSList("L") ? 3 : 2;

				image = QRCodeUtil.GetQRCodeImage(word.ContentsF1, code);
				layoutSpread_Sheet.Cells[index, 0].CellType = imageCell;
				layoutSpread_Sheet.Cells[index, 0].Value = image;
				// Rows are at least 20 pixels high, even for smaller images.
				layoutSpread_Sheet.Rows[index].Height = Math.Max(20, image.Height);
			}

			// 画像の場合
			else if(word.ContentsKind.Kind == "SPI") {

				string path = "";
				// The path is tried as given, then relative to a receiptImage folder under the
				// current working directory.
				if(System.IO.File.Exists(word.ContentsF1)) {
					path = word.ContentsF1;
				}
				else if(System.IO.File.Exists("receiptImage\\" + word.ContentsF1)) {
					path = "receiptImage\\" + word.ContentsF1;
				}

				image = Client.Drawing.GraphicsUtil.GetBinarizedImage(path);
				if(path != "" && image != null) {
					int recLineWidth = ResourceManager.ReceiptConfig.Receipt.GetRecLineWidth(template.ReceiptWSize);
					// The image is scaled by column width over receipt line width, multiplying
					// before dividing so integer division does not truncate to zero: a 384-pixel
					// image with a 288-wide column and a 576 line width becomes 192.
					image = Client.Drawing.GraphicsUtil.GetResizeImage(image, image.Width * (int)layoutSpread_Sheet.Columns.Get(0).Width / recLineWidth, image.Height * (int)layoutSpread_Sheet.Columns.Get(0).Width / recLineWidth);
					layoutSpread_Sheet.Cells[index, 0].CellType = imageCell;
					layoutSpread_Sheet.Cells[index, 0].Value = image;
					layoutSpread_Sheet.Rows[index].Height = Math.Max(20, image.Height);
				}
				else {
					layoutSpread_Sheet.Cells[index, 0].Value = "指定された画像が見つかりません";
				}
			}
			// 文字の場合
			else {

				// フォント情報取得
				defaultFont = word.ContentsAttribute.GetFont(AbstractOPOSManagerBase.GetFont(Font.Size));

				// テキストを取得する（アンケート項目の場合はDBから取得）
				string viewText = "";
				// Free-text kinds show their stored content; common-name kinds are read through
				// the DAO at the receipt's line character count; other kinds use the word's
				// initial value for the receipt width.
				if(word.ContentsKind.Kind == "SFR"
					|| word.ContentsKind.Kind == "QFR") {

					viewText = word.ContentsF1;
				}
				else if(word.ContentsKind.IsCommonNameKind()) {
					viewText = commonNameDao.GetQuestionnaireText(word.ContentsKind.GetCommonNameKind(), ResourceManager.ReceiptConfig.Receipt.GetRecLineChars(template.ReceiptWSize), false);
				}
				else {
					viewText = word.GetInitalValue(template.ReceiptWSize);
				}

				// ダブルサイズが指定された場合制御文字が入っているので画像で表示する
				if(word.ContentsAttribute.Extend.IsDouble) {
					// Double-size text is drawn into an image as wide as the column.
					image = Client.Drawing.GraphicsUtil.GetDoubleSizeTextImage(viewText, defaultFont, (int)layoutSpread_Sheet.Columns.Get(0).Width, new System.Drawing.SolidBrush(SalonFactoryCommon.FORE_COLOR));
					layoutSpread_Sheet.Cells[index, 0].CellType = imageCell;
					layoutSpread_Sheet.Cells[index, 0].Value = image;
					layoutSpread_Sheet.Rows[index].Height = Math.Max(20, image.Height);
				}
				else {
					layoutSpread_Sheet.Cells[index, 0].CellType = textCell;
					if(word.ContentsKind.Kind == "SFR"
						|| word.ContentsKind.Kind == "QFR") {

						// Free text is wrapped to the column width, measured with the spread font
						// rather than the cell font.
						layoutSpread_Sheet.Cells[index, 0].Value = TextUtil.GetAutoNewLineText(viewText, this.layoutSpread.Font, (int)layoutSpread_Sheet.Columns[0].Width);

					}
					else {
						layoutSpread_Sheet.Cells[index, 0].Value = viewText;
					}
					layoutSpread_Sheet.Cells[index, 0].Font = defaultFont;
				}
			}

			// 配置位置を設定する
			layoutSpread_Sheet.Cells[index, 0].HorizontalAlignment = GetSpreadAlign(word.ContentsAttribute.Alignment);

			// 帳票内容を保持させる
			layoutSpread_Sheet.Rows[index].Tag = word;

			// The Tag is set above before these early returns, so every rendered row is seen by
			// GetTemplate. QR codes and images already set their own height.
			if(word.ContentsKind.Kind == "SQR" || word.ContentsKind.Kind == "SPI") {
				return;					// QRコード、画像の場合
			}
	  	else if(word.ContentsKind.Kind == "SSM") {
				// This kind gets a fixed height of 100 instead of a measured one.
				layoutSpread_Sheet.Rows[index].Height = 100;
				return;
			}

			// Double-size text already took its height from the rendered image.
			if(word.ContentsAttribute.Extend.IsDouble) {
				return;
			}

			// 行サイズを調整する
			AdjustRowHight(index);
		}


		/// <summary>
		/// Recieptf属性の配置位置をSpread属性に変換する
		/// </summary>
		/// <param name="alignment">配置位置</param>
		/// <returns>Rft属性</returns>
		private CellHorizontalAlignment GetSpreadAlign(ReceiptContentsAttribute.AlignmentKind alignment) {

			// Any kind other than "C" or "R", including an empty one, is treated as left.
			switch(alignment.Kind) {
				case "C": return CellHorizontalAlignment.Center;
				case "R": return CellHorizontalAlignment.Right;
				default: return CellHorizontalAlignment.Left;
			}
		}


		/// <summary>
		/// 指定行の帳票内容を取得する
		/// </summary>
		/// <param name="index">行番号</param>
		private ReceiptTemplate.Word GetRowWord(int index) {

			// Returns null for a negative index or an empty sheet instead of touching the sheet.
			if(index < 0 || layoutSpread_Sheet.RowCount == 0) {
				return null;
			}
			return layoutSpread_Sheet.Rows[index].Tag as ReceiptTemplate.Word;
		}
	}
}
