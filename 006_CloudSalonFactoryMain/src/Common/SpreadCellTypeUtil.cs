using System.Collections.Generic;
using System.Drawing;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;

namespace Cloud.SalonFactory.Main.Common
{
	/// <summary>
	/// 一覧（Spread）の列に使うセル型を作ります。
	/// </summary>
	public static class SpreadCellTypeUtil
	{
		/// <summary>文字列のセル型を取得します。</summary>
		public static TextCellType GetTextCellType()
		{
			return new TextCellType();
		}

		/// <summary>最大文字数を指定した文字列のセル型を取得します。</summary>
		public static TextCellType GetTextCellType(int maxLength)
		{
			TextCellType cellType = new TextCellType();
			cellType.MaxLength = maxLength;
			return cellType;
		}

		/// <summary>最大文字数と複数行表示（折り返し）を指定した文字列のセル型を取得します。</summary>
		public static TextCellType GetTextCellType(int maxLength, bool multiline)
		{
			TextCellType cellType = GetTextCellType(maxLength);
			cellType.Multiline = multiline;
			// Wrapping follows multiline, so multi-line cells also wrap long text instead of
			// cutting it off.
			cellType.WordWrap = multiline;
			return cellType;
		}

		/// <summary>背景に画像を表示する文字列のセル型を取得します（画像が null なら画像なし）。</summary>
		public static TextCellType GetTextCellType(Image image)
		{
			TextCellType cellType = new TextCellType();
			// With a null image the cell type has no background image.
			if (image != null) cellType.BackgroundImage = new Picture(image);
			return cellType;
		}

		/// <summary>金額（円、小数なし、桁区切り）のセル型を取得します。</summary>
		public static CurrencyCellType GetCurrencyCellType()
		{
			CurrencyCellType cellType = new CurrencyCellType();
			// With the separator on, 1234567 is shown as 1,234,567.
			cellType.ShowSeparator = true;
			return cellType;
		}

		/// <summary>日付のセル型を取得します。</summary>
		public static DateTimeCellType GetDateTimeCellType()
		{
			return new DateTimeCellType();
		}

		/// <summary>画像のセル型を取得します。</summary>
		public static ImageCellType GetImageCellType()
		{
			return new ImageCellType();
		}

		/// <summary>チェックボックスのセル型を取得します。</summary>
		public static CheckBoxCellType GetCheckBoxCellType()
		{
			return new CheckBoxCellType();
		}

		/// <summary>表示名と値（区分コード）を対にしたコンボボックスのセル型を取得します。セルの値は区分コードです。</summary>
		public static ComboBoxCellType GetComboBoxCellType(IList<string> names, IList<string> kinds)
		{
			ComboBoxCellType cellType = new ComboBoxCellType();
			// names[i] is paired with kinds[i], so both lists need the same length and order. They
			// are copied to arrays so that any IList works.
			cellType.Items = new List<string>(names).ToArray();
			cellType.ItemData = new List<string>(kinds).ToArray();
			// The cell value is the code from kinds, not the shown name.
			cellType.EditorValue = EditorValue.ItemData;
			return cellType;
		}
	}
}
