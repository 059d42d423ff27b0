/*
 * Draws a vertical tab strip of up to eleven common-name categories as one background bitmap, and
 * lets the user hover over and pick a category. The category list, the customer flag and the
 * control width feed CreateBaseImage. It stretches one of two resource image sets into default,
 * focus and selected layers and prints every category name on each. DrawImage then copies the
 * default layer and pastes the focus and selected rows over it. Mouse moves set the focused
 * category and clicks set the selected one; both are found by GetCommonNameKind from the list
 * position under the pointer, while GetRectangle places rows by category code. Clicks and
 * SetSelect report through TabClicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Properties;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.Shops.Controls {
    /// <summary>
    /// 任意名設定画面にある
    /// 共通任意名を切り替えるタブです。
    /// </summary>
    public class CommonNameTab : Panel, ISupportInitialize {
        /// <summary>コントロールの横幅</summary>
        private const int WIDTH = 523;
        /// <summary>コントロールの縦幅</summary>
        private const int HEIGHT = 302;

        /// <summary>フォーカスがあたっている分類</summary>
        private CommonNameKind focus;
        /// <summary>アクティブな分類</summary>
        private CommonNameKind selected;
        /// <summary>分類種類リスト</summary>
        private IList<CommonNameKind> commonNameKinds;

        /// <summary>コントロールの背景画像</summary>
        private Image defaultImage;
        /// <summary>フォーカス中のイメージ</summary>
        private Image focusImage;
        /// <summary>アクティヴなイメージ</summary>
        private Image selectedImage;

        /// <summary>タブクリック</summary>
        public event EventHandler TabClicked;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public CommonNameTab() {
            // Starts with an empty list so hit tests, which check Count, work before
            // SetCommonNameKinds supplies the real one.
            commonNameKinds = new List<CommonNameKind>();

            // The control paints everything itself into an off-screen buffer, so replacing
            // BackgroundImage on each hover does not flicker.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// お客様向け共通任意名かどうかを示す値です。
        /// </summary>
        public bool isCustomerCommonName;
        /// <summary>
        /// お客様向け共通任意名かどうかを示す値を取得、または設定します。
        /// </summary>
        public bool IsCustomerCommonName {
            get { return isCustomerCommonName; }
            set {
                // Every change rebuilds the layers, because the flag chooses which resource set
                // they are cut from. Writing the public field directly skips this rebuild.
                isCustomerCommonName = value;
                CreateBaseImage();
            }
        }
        
        /// <summary>
        /// 選択された共通任意名を取得します。
        /// </summary>
        public CommonNameKind Selected {
            get { return selected; }
        }

        /// <summary>
        /// 選択された共通任意名を切り替えます。
        /// </summary>
        /// <param name="kind">共通任意名のコード</param>
        /// <param name="isEvent">イベントを発行するかどうか</param>
        public void SetSelect(string kind, bool isEvent) {
            // Scans the whole list without stopping, so if several entries share the code the last
            // one wins. An unknown code leaves the previous selection in place, and the redraw
            // happens either way.
            foreach (CommonNameKind key in commonNameKinds) {
                if (key.Kind == kind) {
                    selected = key;
                }
            }
            DrawImage();
            // TabClicked is raised only when isEvent is true and there is a subscriber. With
            // isEvent false the selection changes silently.
            if (TabClicked != null) {
                if (isEvent) {
                    TabClicked(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 指定の分類名を変更します。
        /// </summary>
        /// <param name="commonNameKind">分類名</param>
        public void UpdateCommonNameKind(CommonNameKind commonNameKind) {
            // Finds the position of the entry with the same code and replaces it there, which
            // keeps the list order that GetCommonNameKind relies on. If no code matches, cnt ends
            // equal to the list count, one past the last index, and the assignment is out of
            // range.
            int cnt = 0;
            foreach (CommonNameKind kind in commonNameKinds) {
                if (kind.Kind == commonNameKind.Kind) {
                    break;
                }
                cnt++;
            }
            commonNameKinds[cnt] = commonNameKind;
            // All layers are rebuilt because every layer carries the printed names.
            CreateBaseImage();
        }

        /// <summary>
        /// 分類名のリストをセットします。
        /// </summary>
        /// <param name="kinds">分類名リスト</param>
        public void SetCommonNameKinds(IList<CommonNameKind> kinds) {
            // The list is kept by reference, not copied, so later changes the caller makes to it
            // appear on the next rebuild.
            commonNameKinds = kinds;
            CreateBaseImage();  //イメージを再構築する。
        }

        /// <summary>
        /// サイズ変更時コールバックです。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnResize(EventArgs e) {
            // Keeps the width at least 1 because GetBaseImage creates bitmaps of this width, and a
            // bitmap cannot have zero width.
            if (this.Width < 1) {
                this.Width = 1;
            }
            base.OnResize(e);
            // The middle slice of each layer is stretched to the current width, so the layers are
            // rebuilt on every resize.
            CreateBaseImage();
        }

        /// <summary>
        /// マウス移動時コールバックです。
        /// </summary>
        /// <param name="e">マウスイベント引数</param>
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);

            bool isChange = false;
            // Hover is tracked only strictly inside x 3..161 and y 3..299, which covers the row
            // area. Outside that area any focus is dropped.
            if (e.X > 2 && e.X < 162 && e.Y > 2 && e.Y < 300) {
                CommonNameKind cursor = GetCommonNameKind(e.Y);
                // Only a different category counts as a change, so moving within one row does not
                // redraw. A point in the zone that maps to no entry leaves the old focus in place.
                if (cursor != null && (focus == null || focus.Kind != cursor.Kind)) {
                    focus = cursor;
                    isChange = true;
                }
            } else {
                // isChange is computed before focus is cleared, so leaving the zone redraws once
                // and later moves outside do nothing.
                isChange = (focus != null);
                focus = null;
            }

            if (isChange) {
                //フォーカス有のイメージを再描画
                DrawImage();
            }
        }

        /// <summary>
        /// マウスボタンのクリック時処理を行います。
        /// </summary>
        /// <param name="e">マウスイベント引数</param>
        protected override void OnMouseClick(MouseEventArgs e) {
            base.OnMouseClick(e);

            // Clicks use a looser zone than hover: only x < 162, with any y. Clicking the current
            // category again does not redraw.
            if (e.X < 162) {
                CommonNameKind clickedKind = GetCommonNameKind(e.Y);
                if (clickedKind != null) {
                    if (selected == null || selected.Kind != clickedKind.Kind) {
                        selected = clickedKind;
                        //選択されているイメージを再描画
                        DrawImage();
                    }
                }
            }
            // TabClicked is raised on every click, including clicks outside the rows and clicks on
            // the category that is already selected.
            if (TabClicked != null) {
                TabClicked(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 各種イメージを描画します。
        /// </summary>
        private void DrawImage() {
            // Works on a copy so that defaultImage stays an untouched base for the next redraw;
            // CreateBaseImage builds it before its first call here. Focus is pasted before
            // selection, so when both are the same row the selected look, with the Next marker at
            // x 10, ends on top.
            Image bmp = defaultImage.Clone() as Image;
            using (Graphics g = Graphics.FromImage(bmp)) {
                if (focus != null) {
                    Rectangle rect = GetRectangle(focus.Kind);
                    g.DrawImage(focusImage, rect, rect, GraphicsUnit.Pixel);
                    DrawCommonName(focus.ItemName, g, rect);
                }
                if (selected != null) {
                    Rectangle rect = GetRectangle(selected.Kind);
                    g.DrawImage(selectedImage, rect, rect, GraphicsUnit.Pixel);
                    g.DrawImage(Resources.Next, new Point(10, rect.Y + 5));
                    DrawCommonName(selected.ItemName, g, rect);
                }
            }
            this.BackgroundImage = bmp;
        }

        /// <summary>
        /// コントロールのベースとなるイメージを作成します。
        /// </summary>
        private void CreateBaseImage() {
            // The customer flag chooses between the CommonNameTab and CommonNameTab2 resource
            // sets. The D, F and C variants become the default, focus and selected layers.
            defaultImage = GetBaseImage(isCustomerCommonName ? Resources.CommonNameTabD : Resources.CommonNameTab2D);
            focusImage = GetBaseImage(isCustomerCommonName ? Resources.CommonNameTabF : Resources.CommonNameTab2F);
            selectedImage = GetBaseImage(isCustomerCommonName ? Resources.CommonNameTabC : Resources.CommonNameTab2C);
            DrawImage();
        }

        /// <summary>
        /// Builds one layer at the control's current size by cutting the 523-pixel-wide source into
        /// three vertical slices. The left 180 pixels are copied as they are, source x 180 to 513
        /// is stretched to fill Width - 190 pixels, and the last 10 pixels are pinned to the right
        /// edge. For Width 600 the middle slice grows from 333 to 410 pixels. The height drawn is
        /// always 302, whatever the control height is, and all category names are then printed so
        /// they appear in every layer.
        /// </summary>
        private Image GetBaseImage(Image baseImage) {
            Image image = new Bitmap(this.Width, this.Height);
            using (Graphics g = Graphics.FromImage(image)) {
                g.DrawImage(baseImage, new Rectangle(0, 0, 180, HEIGHT), new Rectangle(0, 0, 180, HEIGHT), GraphicsUnit.Pixel);
                g.DrawImage(baseImage, new Rectangle(180, 0, this.Width - 190, HEIGHT), new Rectangle(180, 0, 333, HEIGHT), GraphicsUnit.Pixel);
                g.DrawImage(baseImage, new Rectangle(this.Width - 10, 0, 10, HEIGHT), new Rectangle(513, 0, 10, HEIGHT), GraphicsUnit.Pixel);
                //共通任意名区分名セット
                foreach (CommonNameKind kind in commonNameKinds) {
                    DrawCommonName(kind.ItemName, g, GetRectangle(kind.Kind));
                }
            }
            return image;
        }

        /// <summary>
        /// 引数で指定した共通任意名を描画します。
        /// </summary>
        /// <param name="name">共通任意名</param>
        /// <param name="g">描画先</param>
        /// <param name="rect">描画位置</param>
        private void DrawCommonName(string name, Graphics g, Rectangle rect) {
            // Text always starts at x 18 and 6 pixels below the row top, so only rect.Y is used.
            g.DrawString(name, this.Font, new SolidBrush(SalonFactoryCommon.FORE_COLOR), new PointF(18, rect.Y + 6));
        }

        /// <summary>
        /// Maps a category code to a fixed row 25 pixels high and 162 wide at x 2. AG/PA, WK/CH and
        /// MA/DR each share a row, and a gap from y 152 to 176 separates the PS row from the F1
        /// row. Unknown codes get an empty rectangle at the origin, so their name is drawn at y 6
        /// and pasting from that rectangle copies nothing.
        /// </summary>
        private Rectangle GetRectangle(string kind) {
            switch (kind) {
                case "AG":
                case "PA":
                    return new Rectangle(2, 1, 162, 25);
                case "WK":
                case "CH":
                    return new Rectangle(2, 26, 162, 25);
                case "MA":
                case "DR":
                    return new Rectangle(2, 51, 162, 25);
                case "HO":
                    return new Rectangle(2, 76, 162, 25);
                case "MO":
                    return new Rectangle(2, 102, 162, 25);
                case "PS":
                    return new Rectangle(2, 127, 162, 25);
                case "F1":
                    return new Rectangle(2, 176, 162, 25);
                case "F2":
                    return new Rectangle(2, 201, 162, 25);
                case "F3":
                    return new Rectangle(2, 226, 162, 25);
                case "F4":
                    return new Rectangle(2, 251, 162, 25);
                case "F5":
                    return new Rectangle(2, 276, 162, 25);
            }
            return new Rectangle(0, 0, 0, 0);
        }

        /// <summary>
        /// 指定したマウスカーソルのY座標から共通任意名情報を取得します。
        /// </summary>
        /// <param name="y">マウスカーソルのY位置</param>
        /// <returns>共通任意名情報を返します。</returns>
        private CommonNameKind GetCommonNameKind(int y) {
            // Resolves by list position, not by code, so the list order must match the row order
            // that GetRectangle draws. Each test also needs the list to be long enough. With 3
            // entries, y 40 gives index 1, while y 90 falls through every test and gives null. The
            // gap below the PS row maps to index 6: y 160 fails y < 153 and passes y < 202.
            if (y < 26 && commonNameKinds.Count > 0) {
                return commonNameKinds[0];
            }
            if (y < 52 && commonNameKinds.Count > 1) {
                return commonNameKinds[1];
            }
            if (y < 78 && commonNameKinds.Count > 2) {
                return commonNameKinds[2];
            }
            if (y < 103 && commonNameKinds.Count > 3) {
                return commonNameKinds[3];
            }
            if (y < 128 && commonNameKinds.Count > 4) {
                return commonNameKinds[4];
            }
            if (y < 153 && commonNameKinds.Count > 5) {
                return commonNameKinds[5];
            }
            if (y < 202 && commonNameKinds.Count > 6) {
                return commonNameKinds[6];
            }
            if (y < 227 && commonNameKinds.Count > 7) {
                return commonNameKinds[7];
            }
            if (y < 252 && commonNameKinds.Count > 8) {
                return commonNameKinds[8];
            }
            if (y < 277 && commonNameKinds.Count > 9) {
                return commonNameKinds[9];
            }
            if (y < HEIGHT && commonNameKinds.Count > 10) {
                return commonNameKinds[10];
            }
            return null;
        }

        /// <summary>
        /// Empty: the ISupportInitialize calls from designer code have no effect on this control.
        /// </summary>
        public void BeginInit() {
        }

        public void EndInit() {
        }
    }
}
