/*
 * Shows a fixed grid of 2 rows by 5 columns of reserve tool images, each cell optionally carrying
 * a symbol string drawn centred on it. Callers address cells by a single index from 0 to 9, and
 * GetRow and GetColumn turn it into a row and column, filling rows first when IsNormal is true and
 * columns first otherwise. SetImage, RemoveImage, ImageMove and Clear change the two parallel
 * arrays, which share one shape, and then may ask the base class to redraw, which ends in _Draw.
 */
using System.Drawing;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Drawing;
using Cloud.SalonFactory.Common.Sys;

using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Reserves.Controls {
	/// <summary>
	/// 予約ツールパネルクラスの概要の説明です。
	/// </summary>
	public class reservePanelControl : AbstractImageDrawBase {
		/// <summary>イメージ幅</summary>
		private const int IMAGE_WIDTH = 36;
		/// <summary>イメージ高さ</summary>
		private const int IMAGE_HEIGHT = 17;

		/// <summary>行数</summary>
		private int rowCount = 0;
		/// <summary>列数</summary>
		private int colCount = 0;
		/// <summary>記号文字列</summary>
		private string[,] symbols = null;
		/// <summary>表示イメージ</summary>
		private Image[,] images = null;
		/// <summary>
		/// 配置は通常か
		/// </summary>
		private bool isNormal;

		#region コンストラクタ
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public reservePanelControl() {
			// The grid size is set only here; every index check, both arrays and the drawing loops
			// derive from these two counts, so valid indexes run from 0 to rowCount * colCount -
			// 1.
			this.rowCount = 2; // 行数
			this.colCount = 5; // 列数
			this.symbols = new string[this.rowCount, this.colCount];
			this.images = new Image[this.rowCount, this.colCount];
			this.isNormal = true;
		}
		#endregion

		#region IsNormal プロパティ
		/// <summary>
		/// 配置は通常か
		/// </summary>
		public bool IsNormal {
			// Changing this does not rearrange the arrays, so existing content then sits under
			// different indexes; for example, index 5 is cell (1,0) when true but (1,2) when
			// false.
			get { return this.isNormal; }
			set { this.isNormal = value; }
		}
		#endregion

		#region SetImageメソッド
		/// <summary>
		/// 表示イメージを設定する。
		/// </summary>
		/// <param name="index">入力インデックス</param>
		/// <param name="image">入力イメージ</param>
		/// <param name="draw">描画フラグ</param>
		public void SetImage(int index, Image image, string symbol, bool draw) {
			this.SetImage(index, image, symbol, draw, false);
		}
		public void SetImage(int index, Image image, string symbol, bool draw, bool onlyImage) {
			if (index > (this.rowCount * this.colCount) - 1) return;

			int row = this.GetRow(index);
			int col = this.GetColumn(index);

			// Indexes past the last cell were already ignored above; with onlyImage true the cell
			// keeps its previous symbol and only the picture changes.
			if (!onlyImage) {
				this.symbols[row, col] = symbol;
			}
			this.images[row, col] = image;

			if (draw) base.Draw();
		}
		#endregion

		#region RemoveImageメソッド
		/// <summary>
		/// 表示イメージを削除する。
		/// </summary>
		/// <param name="index"></param>
		/// <param name="draw"></param>
		public void RemoveImage(int index, bool draw) {
			if (index > (this.rowCount * this.colCount) - 1) return;

			int row = this.GetRow(index);
			int col = this.GetColumn(index);

			this.symbols[row, col] = null;
			this.images[row, col] = null;

			// After the slot is emptied, each later slot is swapped one step back, so the empty
			// cell travels to the last index; removing index 2 moves items 3 to 9 down to 2 to 8
			// and leaves 9 empty.
			for (int i = index; i < (this.rowCount * this.colCount) - 1; i++) {
				this.ImageMove(i + 1, i);
			}

			if (draw) base.Draw();
		}
		#endregion

		#region ImageMoveメソッド
		/// <summary>
		/// イメージを移動する。
		/// </summary>
		/// <param name="index"></param>
		/// <param name="nextIndex"></param>
		public void ImageMove(int index, int nextIndex) {
			this.ImageMove(index, nextIndex, false);
		}
		public void ImageMove(int index, int nextIndex, bool draw) {
			if (index > (this.rowCount * this.colCount) - 1) return;
			if (nextIndex > (this.rowCount * this.colCount) - 1) return;

			int currentRow = this.GetRow(index);
			int currentCol = this.GetColumn(index);
			// The two cells are exchanged rather than one overwriting the other, and both images
			// are cloned first, so after the swap each cell holds a clone and not the instance it
			// was given.
			string beforeSymbol = this.symbols[currentRow, currentCol] == null ? null : this.symbols[currentRow, currentCol].Clone() as string;
			Image beforeImage = this.images[currentRow, currentCol] == null ? null : this.images[currentRow, currentCol].Clone() as Image;
			int nextRow = this.GetRow(nextIndex);
			int nextCol = this.GetColumn(nextIndex);
			string afterSymbol = this.symbols[nextRow, nextCol] == null ? null : this.symbols[nextRow, nextCol].Clone() as string;
			Image afterImage = this.images[nextRow, nextCol] == null ? null : this.images[nextRow, nextCol].Clone() as Image;

			this.symbols[nextRow, nextCol] = beforeSymbol;
			this.images[nextRow, nextCol] = beforeImage;
			this.symbols[currentRow, currentCol] = afterSymbol;
			this.images[currentRow, currentCol] = afterImage;

			if (draw) base.Draw();
		}

		/// <summary>
		/// 行数を取得する。
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		private int GetRow(int index) {
			if (this.isNormal) {
				// Row-major: with 5 columns, index 7 is row 1, column 2.
				return index / this.colCount;
			}
			else {
				// Column-major: with 2 rows, index 7 is row 1, column 3.
				return index % this.rowCount;
			}
		}
		/// <summary>
		/// 列数を取得する。
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		private int GetColumn(int index) {
			if (this.isNormal) {
				return index % this.colCount;
			}
			else {
				return index / this.rowCount;
			}
		}
		#endregion

		#region Clearメソッド
		/// <summary>
		/// 表示を一括クリアする。
		/// </summary>
		public void Clear() {
			this.symbols = new string[this.rowCount, this.colCount];
			this.images = new Image[this.rowCount, this.colCount];

			base.Draw();
		}
		#endregion

		#region _Drawメソッド
		/// <summary>
		/// 描画
		/// </summary>
		/// <param name="g"></param>
		protected override void _Draw(Graphics g) {
			FontFamily family = new FontFamily(this.Font.FontFamily.Name);
			Font font = new Font(family, 7, FontStyle.Regular);

			for (int row = 0; row < this.rowCount; row++) {
				for (int col = 0; col < this.colCount; col++) {
					// Cells step 35 pixels across and 16 down but are 36 by 17, so neighbouring
					// cells overlap by one pixel.
					int x = col * 35;
					int y = 16 * row;
					Rectangle rect = new Rectangle(x, y, IMAGE_WIDTH, IMAGE_HEIGHT);

					Image image;
					// The symbol is drawn only for cells that have an image; a cell with a stored
					// symbol but no image shows the default image with no text.
					string symbol = "";
					if (this.images[row, col] == null) { // 記号が無い場合はデフォルト画像を表示する。
						image = Resources.Main_ReserveToolD;
					}
					else {
						image = this.images[row, col];
						symbol = this.symbols[row, col];
					}

					g.DrawImage(
						 image,
						 rect,
						 0, 0, rect.Width, rect.Height,
						 GraphicsUnit.Pixel);

					// 文字列を描画
					var brush = new SolidBrush(SalonFactoryCommon.FORE_COLOR);
					g.DrawString(symbol, font, brush, rect, GraphicsUtil.CenterStringFormat);
				}
			}
		}
		#endregion
	}
}
