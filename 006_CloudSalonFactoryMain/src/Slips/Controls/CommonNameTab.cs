/*
 * Draws a vertical column of up to eleven common-name tabs, 23 pixels each, which the user toggles
 * with clicks. Two bitmaps the size of the control, one with all tabs unselected and one with all
 * selected, are built from resource images; DrawImage copies the selected bitmap's area for each
 * selected kind onto a clone of the unselected one and sets the result as the background. A click
 * in the tab column maps its y to a kind, toggles it, redraws and raises TabClicked. Resizes and
 * SetCommonNameKinds rebuild the bitmaps, which DrawImage needs to exist first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Slips.Controls {
	/// <summary>
	/// 共通名称タブクラスの概要の説明です。
	/// </summary>
	public class CommonNameTab : Panel, ISupportInitialize {
		/// <summary>最大タブ幅</summary>
		private const int WIDTH = 322;
		/// <summary>最大タブ高さ</summary>
		private const int HEIGHT = 256;
		/// <summary>選択中リソース名</summary>
		private IList<CommonNameKind> selecteds;
		/// <summary>タブに乗る共通名称群</summary>
		private CommonNameKind[] commonNameKinds = new CommonNameKind[] {
			new CommonNameKind("AG"),
			new CommonNameKind("WK"),
			new CommonNameKind("MA"),
			new CommonNameKind("HO"),
			new CommonNameKind("MO"),
			new CommonNameKind("PS"),
			new CommonNameKind("F1"),
			new CommonNameKind("F2"),
			new CommonNameKind("F3"),
			new CommonNameKind("F4"),
			new CommonNameKind("F5")
		};
		/// <summary>通常状態のタブ画像</summary>
		private Image defaultImage = null;
		/// <summary>選択状態のタブ画像</summary>
		private Image selectedImage = null;
		/// <summary>顧客共通名称か</summary>
		public bool isCustomerCommonName;

		#region Eventハンドラ係
		/// <summary>押下イベントハンドラ</summary>
		private EventHandler tabClicked = null;
		/// <summary>
		/// タブ押下だっせ
		/// </summary>
		public event EventHandler TabClicked {
			add { this.tabClicked += value; }
			remove { this.tabClicked -= value; }
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CommonNameTab() {
			this.selecteds = new List<CommonNameKind>();
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

			this.Font = new Font(this.Font, FontStyle.Bold);
		}
		#endregion

		#region SetCommonNameKindsメソッド
		/// <summary>
		/// 乗せる共通名称を設定する。
		/// </summary>
		/// <param name="commonNameKinds"></param>
		public void SetCommonNameKinds(CommonNameKind[] commonNameKinds) {
			this.commonNameKinds = commonNameKinds;
			this.CreateBaseImage();
		}
		#endregion

		#region OnResizeメソッド
		/// <summary>
		/// タブ拡張時のイベント処理
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e) {
			// Width is kept at least 1 because the base bitmaps are created at the control's
			// width; the height is then forced to 256 whatever the designer sets, and both bitmaps
			// are rebuilt for the new width.
			if (this.Width < 1) this.Width = 1;
			base.OnResize (e);
			this.Height = HEIGHT;
			this.CreateBaseImage();
		}
		#endregion

		#region SelectedKinds プロパティ
		/// <summary>
		/// 選択中共通名称取得
		/// </summary>
		public IList<CommonNameKind> SelectedKinds {
			// The live list is returned, so changes made through it are not drawn until a method
			// here calls DrawImage.
			get { return this.selecteds; }
		}
		#endregion

		#region ClearSelectedKindsメソッド
		/// <summary>
		/// 選択中共通名称クリア
		/// </summary>
		public void ClearSelectedKinds() {
			this.selecteds.Clear();
			this.DrawImage();
		}
		#endregion

		#region SelectAllKindメソッド
		/// <summary>
		/// 全種類選択
		/// </summary>
		public void SelectAllKind() {
			this.selecteds.Clear();
			foreach (CommonNameKind kind in this.commonNameKinds) {
				this.selecteds.Add(kind);
			}
			this.DrawImage();
		}
		#endregion

		#region OnMouseClickメソッド
		/// <summary>
		/// クリック時イベント処理
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseClick(MouseEventArgs e) {
			base.OnMouseClick (e);

			// 共通名称タブエリア以外のクリック
			if (e.X >= 152) return;
			// A y below the last tab gives null, and the click is dropped with no redraw and no
			// event.
			CommonNameKind clickedKind = this.GetCommonNameKind(e.Y);
			if (clickedKind == null) return;

			// Clicking a selected kind again deselects it; Contains and Remove rely on how
			// CommonNameKind defines equality.
			if (this.selecteds.Contains(clickedKind)) {
				this.selecteds.Remove(clickedKind);
			}
			else {
				this.selecteds.Add(clickedKind);
			}
			this.DrawImage();

			// The event fires only after the selection and background are updated, so handlers can
			// read SelectedKinds.
			if (this.tabClicked != null) {
				this.tabClicked(this, EventArgs.Empty);
			}
		}
		#endregion

		#region DrawImageメソッド
		/// <summary>
		/// 画像を描画する。
		/// </summary>
		private void DrawImage() {
			// Each redraw starts from a fresh clone of the unselected bitmap, so deselected tabs
			// fall back to their plain look.
			Image drawImage = this.defaultImage.Clone() as Image;

			using (Graphics g = Graphics.FromImage(drawImage)) {
				Rectangle rect;

				// 各選択中共通名称群を描画する。
				foreach (CommonNameKind kind in this.selecteds) {
					// データ行
					rect = this.GetRectangle(kind.Kind);
					// Source and destination rectangles match, so only this tab's area of the
					// selected bitmap is copied before its name is written on top.
					g.DrawImage(this.selectedImage, rect, rect, GraphicsUnit.Pixel);
					this.DrawCommonName(kind.ItemName, g, rect);
					// The area to the right of the tab column also takes the selected look once
					// any kind is selected; with nothing selected it stays plain.
					rect = new Rectangle(153, 2, this.Width - 152, 298);
					g.DrawImage(this.selectedImage, rect, rect, GraphicsUnit.Pixel);
				}
			}

			this.BackgroundImage = drawImage;
		}
		#endregion

		#region CreateBaseImageメソッド
		/// <summary>
		/// ベースとなる画像を作成する。
		/// </summary>
		private void CreateBaseImage() {
			this.defaultImage = this.GetBaseImage(Resources.CommonNameTab4D);
			this.selectedImage = this.GetBaseImage(Resources.CommonNameTab4C);
			this.DrawImage();
		}
		#endregion

		#region GetBaseImageメソッド
		/// <summary>
		/// ベースの画像を取得する。
		/// </summary>
		/// <param name="baseImage"></param>
		/// <returns></returns>
		private Image GetBaseImage(Image baseImage) {
			// The left 180 and right 10 source pixels (from x 312) are copied unscaled and the
			// 132-pixel strip between them is stretched to Width - 190; at width 400 that strip
			// becomes 210 pixels.
			Image image = new Bitmap(this.Width, this.Height);
			using (Graphics g = Graphics.FromImage(image)) {
				// 左画像
				g.DrawImage(baseImage,
					new Rectangle(0, 0, 180, HEIGHT), new Rectangle(0, 0, 180, HEIGHT), GraphicsUnit.Pixel);

				// 中央の伸びシロ
				g.DrawImage(baseImage,
					new Rectangle(180, 0, this.Width - 190, HEIGHT), new Rectangle(180, 0, 132, HEIGHT), GraphicsUnit.Pixel);

				// 一番右の画像
				g.DrawImage(baseImage,
					new Rectangle(this.Width - 10, 0, 10, HEIGHT), new Rectangle(312, 0, 10, HEIGHT), GraphicsUnit.Pixel);


				// 共通名称文字列描画
				foreach (CommonNameKind kind in this.commonNameKinds) {
					// Names are painted into both bitmaps so they stay visible whichever one a tab
					// is copied from.
					this.DrawCommonName(kind.ItemName, g, this.GetRectangle(kind.Kind));
				}
			}

			return image;
		}
		#endregion

		#region GetCommonNameKindメソッド
		/// <summary>
		/// 指定された座標の場所に位置する共通名称を取得する
		/// </summary>
		/// <param name="y"></param>
		/// <returns></returns>
		private CommonNameKind GetCommonNameKind(int y) {
			// Tabs start at y 2 and are 23 high, so bound n is 2 + 23 × (n + 1), and y 60 falls
			// under 71 and picks the third kind. Hits go by array position while drawing places
			// kinds by code, so the two agree only when the array lists the codes in
			// GetRectangle's order.
			if (y < 25 && this.commonNameKinds.Length > 0) return this.commonNameKinds[0];
			if (y < 48 && this.commonNameKinds.Length > 1) return this.commonNameKinds[1];
			if (y < 71 && this.commonNameKinds.Length > 2) return this.commonNameKinds[2];
			if (y < 94 && this.commonNameKinds.Length > 3) return this.commonNameKinds[3];
			if (y < 117 && this.commonNameKinds.Length > 4) return this.commonNameKinds[4];
			if (y < 140 && this.commonNameKinds.Length > 5) return this.commonNameKinds[5];
			if (y < 163 && this.commonNameKinds.Length > 6) return this.commonNameKinds[6];
			if (y < 186 && this.commonNameKinds.Length > 7) return this.commonNameKinds[7];
			if (y < 209 && this.commonNameKinds.Length > 8) return this.commonNameKinds[8];
			if (y < 232 && this.commonNameKinds.Length > 9) return this.commonNameKinds[9];
			if (y < 255 && this.commonNameKinds.Length > 10) return this.commonNameKinds[10];

			return null;
		}
		#endregion

		#region DrawCommonNameメソッド
		/// <summary>
		/// 共通名称文字列描画
		/// </summary>
		/// <param name="name"></param>
		/// <param name="g"></param>
		/// <param name="rect"></param>
		private void DrawCommonName(string name, Graphics g, Rectangle rect) {
			g.MeasureString(name, this.Font);
			// The text sits at x 18 and 6 pixels below the tab's top, in the bold font set in the
			// constructor.
			g.DrawString(name, this.Font, new SolidBrush(SalonFactoryCommon.FORE_COLOR), new PointF(18, rect.Y + 6));
		}
		#endregion

		#region GetRectangleメソッド
		/// <summary>
		/// 指定した共通名称画像の位置を取得する。
		/// </summary>
		/// <param name="kind"></param>
		/// <returns></returns>
		private Rectangle GetRectangle(string kind) {
			int height = 23;
			int offset = 0;

			switch (kind) {
				case "AG": offset = 0; break;
				case "WK": offset = 1; break;
				case "MA": offset = 2; break;
				case "HO": offset = 3; break;
				case "MO": offset = 4; break;
				case "PS": offset = 5; break;
				case "F1": offset = 6; break;
				case "F2": offset = 7; break;
				case "F3": offset = 8; break;
				case "F4": offset = 9; break;
				case "F5": offset = 10; break;
				// An unknown code gives an empty rectangle, so its name is drawn at the top and
				// selecting it copies no tab area.
				default: return Rectangle.Empty;
			}

			// For offset 3 the tab is at 2, 71, sized 152 by 23.
			return new Rectangle(2, height * offset + 2, 152, height);
		}
		#endregion

		#region BeginInitメソッド
		/// <summary>
		/// 初期化中処理
		/// </summary>
		public void BeginInit() {
			// Both ISupportInitialize members do nothing, so initialization is never deferred.
			return;
		}
		#endregion

		#region EndInitメソッド
		/// <summary>
		/// 初期化完了時処理
		/// </summary>
		public void EndInit() {
			return;
		}
		#endregion
	}
}
