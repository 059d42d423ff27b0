/*
 * Draws a fixed 42 by 151 pixel toolbar with two wide buttons, AllNoneSelect and AllSelect, and
 * three alignment toggles, and turns presses into Click events that carry the tool type. Hover,
 * pressed and disabled states live in focusTool, clickedTools and disableTools. Every change to
 * them or to the enabled flag is followed by CreateImage, which rebuilds one bitmap by pasting
 * regions of the ToolShort resources over a base. GetToolType maps a point to a tool, and GetRect
 * gives the region each tool occupies in the images. Alignment toggles exclude one another, the
 * two wide buttons act as momentary buttons, and GetAttribute converts the pressed alignment into
 * a ReceiptContentsAttribute.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Properties;
using System.Threading;

namespace Cloud.SalonFactory.Main.Slips.Controls {
    /// <summary>
    /// 伝票属性ツールバー（行）コントロールです。
    /// </summary>
    public sealed class AttributeToolS : AbstractDrawBase {
        /// <summary>コントロールの横幅</summary>
        private const int WIDTH = 42;
        /// <summary>コントロールの縦幅</summary>
        private const int HEIGHT = 151;

        /// <summary>コントロールの背景画像</summary>
        private Image defaultImage;

        /// <summary>フォーカスあたっているツール</summary>
        private ReceiptToolClickEventArgs.AttributeType focusTool;
        /// <summary>アクティブなツール</summary>
        private IList<ReceiptToolClickEventArgs.AttributeType> clickedTools;
        /// <summary>使用禁止中のツール</summary>
        private IList<ReceiptToolClickEventArgs.AttributeType> disableTools;

        /// <summary>クリックイベント</summary>
        public event Cloud.SalonFactory.Main.Slips.Controls.ReceiptToolClickEventHandler Click;

        /// <summary>コントロールアクティブフラグ</summary>
        private bool enabled;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public AttributeToolS() {
            // All three state fields and the enabled flag must be set before CreateImage, which
            // reads each of them.
            focusTool = ReceiptToolClickEventArgs.AttributeType.None;
            clickedTools = new List<ReceiptToolClickEventArgs.AttributeType>();
            disableTools = new List<ReceiptToolClickEventArgs.AttributeType>();
            enabled = true;
            CreateImage();
        }

        /// <summary>
        /// コントロールの使用可能フラグを設定します。
        /// </summary>
        public bool Enabled {
            get { return enabled; }
            set {
                enabled = value;
                // Only stores the flag and redraws. While it is false, OnMouseDown ignores every
                // press except on AllSelect.
                CreateImage();
            }
        }

        /// <summary>
        /// コントロールの初期化を終了します。Begin～メソッドから呼出してください。
        /// </summary>
        public override void EndInit() {
            base.EndInit();
        }

        /// <summary>
        /// サイズ変更時コールバックです。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            // Any resize is undone, so the control stays the size of the 42 by 151 bitmap that
            // CreateImage draws.
            this.Width = WIDTH;
            this.Height = HEIGHT;
        }

        /// <summary>
        /// イメージを作成します。
        /// </summary>
        private void CreateImage() {
            // Overlays are pasted in a fixed order of hover, pressed, then disabled. A tool that
            // is both pressed and disabled therefore shows grey, and a pressed tool covers its
            // hover look. Each overlay copies the same rectangle from a resource image onto the
            // base, so the resources share one layout.
            Rectangle rect = new Rectangle(0, 0, WIDTH, HEIGHT);
            defaultImage = new Bitmap(WIDTH, HEIGHT);
            using (Graphics g = Graphics.FromImage(defaultImage)) {
                g.DrawImage(Enabled ? Resources.ToolShortD : Resources.ToolShortG, rect, rect, GraphicsUnit.Pixel);
                if (Enabled) {
                    if (ReceiptToolClickEventArgs.AttributeType.None != focusTool) {
                        rect = GetRect(focusTool);
                        g.DrawImage(Resources.ToolShortF, rect, rect, GraphicsUnit.Pixel);
                    }
                    if (clickedTools.Count > 0) {
                        foreach (ReceiptToolClickEventArgs.AttributeType type in clickedTools) {
                            rect = GetRect(type);
                            g.DrawImage(Resources.ToolShortC, rect, rect, GraphicsUnit.Pixel);
                        }
                    }
                    if (disableTools.Count > 0) {
                        foreach (ReceiptToolClickEventArgs.AttributeType type in disableTools) {
                            rect = GetRect(type);
                            g.DrawImage(Resources.ToolShortG, rect, rect, GraphicsUnit.Pixel);
                        }
                    }
                } else {
                    // While disabled the whole bar stays grey except the two wide buttons, which
                    // are redrawn from the pressed or default image. Hover and the disable list
                    // are ignored in this state.
                    rect = GetRect(ReceiptToolClickEventArgs.AttributeType.AllSelect);
                    g.DrawImage(clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AllSelect) ? Resources.ToolShortC : Resources.ToolShortD, rect, rect, GraphicsUnit.Pixel);
                    rect = GetRect(ReceiptToolClickEventArgs.AttributeType.AllNoneSelect);
                    g.DrawImage(clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AllNoneSelect) ? Resources.ToolShortC : Resources.ToolShortD, rect, rect, GraphicsUnit.Pixel);
                }
            }
            this.Image = defaultImage;
        }

        /// <summary>
        /// マウス移動時コールバックです。
        /// </summary>
        /// <param name="e">マウスイベント引数</param>
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);

            // Hover is tracked even while disabled; CreateImage just does not draw it then. A
            // redraw happens only when the tool under the pointer changes.
            ReceiptToolClickEventArgs.AttributeType focus = GetToolType(e.Location);
            if (focusTool == focus) {
                return;
            }
            this.focusTool = focus;
            CreateImage();
        }

        /// <summary>
        /// マウスカーソル離脱時コールバックです。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);

            // Clears hover when the pointer leaves, redrawing only if a tool was highlighted.
            if (ReceiptToolClickEventArgs.AttributeType.None == focusTool) {
                return;
            }
            focusTool = ReceiptToolClickEventArgs.AttributeType.None;
            CreateImage();
        }

        /// <summary>
        /// マウスボタンのクリック時処理を行います。
        /// </summary>
        /// <param name="e">マウスイベント引数</param>
        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);

            ReceiptToolClickEventArgs.AttributeType clicked = GetToolType(e.Location);

            // When disabled, only AllSelect gets through. A tool in the disable list never reacts
            // and never raises Click.
            if ((!Enabled && clicked != ReceiptToolClickEventArgs.AttributeType.AllSelect) || disableTools.Contains(clicked)) {
                return;
            }
            // A press toggles: an active tool is removed and an inactive one is added. Adding an
            // alignment first removes the other two, so presses keep at most one alignment active.
            // For example, pressing AlignRight while AlignLeft is active leaves only AlignRight.
            bool isContain = clickedTools.Contains(clicked);
            if (isContain) {
                clickedTools.Remove(clicked);
            } else {
                switch (clicked) {
                    case ReceiptToolClickEventArgs.AttributeType.AlignLeft:
                        if (clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AlignCenter)) {
                            clickedTools.Remove(ReceiptToolClickEventArgs.AttributeType.AlignCenter);
                        }
                        if (clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AlignRight)) {
                            clickedTools.Remove(ReceiptToolClickEventArgs.AttributeType.AlignRight);
                        }
                        break;
                    case ReceiptToolClickEventArgs.AttributeType.AlignCenter:
                        if (clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AlignLeft)) {
                            clickedTools.Remove(ReceiptToolClickEventArgs.AttributeType.AlignLeft);
                        }
                        if (clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AlignRight)) {
                            clickedTools.Remove(ReceiptToolClickEventArgs.AttributeType.AlignRight);
                        }
                        break;
                    case ReceiptToolClickEventArgs.AttributeType.AlignRight:
                        if (clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AlignLeft)) {
                            clickedTools.Remove(ReceiptToolClickEventArgs.AttributeType.AlignLeft);
                        }
                        if (clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AlignCenter)) {
                            clickedTools.Remove(ReceiptToolClickEventArgs.AttributeType.AlignCenter);
                        }
                        break;

                }

                clickedTools.Add(clicked);

                // Hover is cleared on the pressed tool, so its region shows only the pressed image
                // until the pointer moves again.
                if (focusTool == clicked) {
                    focusTool = ReceiptToolClickEventArgs.AttributeType.None;
                }
            }
            CreateImage();

            // The two wide buttons are momentary. After being added they are painted pressed,
            // Application.DoEvents lets that paint show, the thread sleeps 150 ms, and then they
            // are removed and redrawn. If one was already in the list, the press removed it above
            // and no flash happens.
            if (clicked == ReceiptToolClickEventArgs.AttributeType.AllSelect || clicked == ReceiptToolClickEventArgs.AttributeType.AllNoneSelect) {
                if (clickedTools.Contains(clicked)) {
                    Application.DoEvents();
                    Thread.Sleep(150);
                    clickedTools.Remove(clicked);
                    CreateImage();
                }
            }

            // Click is raised after the state and image are updated, with the pressed tool,
            // whether it was added or removed.
            if (Click != null) {
                ReceiptToolClickEventArgs arg = new ReceiptToolClickEventArgs();
                arg.ReceiptStyleType = clicked;
                Click(this, arg);
            }
        }

        /// <summary>
        /// Gives each tool's region in the 42 by 151 images: the wide buttons span x 2 to 40, and
        /// the alignment buttons are 19-pixel squares at x 11. Types without a region, such as
        /// None, give an empty rectangle, so overlays for them copy nothing.
        /// </summary>
        private Rectangle GetRect(ReceiptToolClickEventArgs.AttributeType type) {
            switch (type) {
                case ReceiptToolClickEventArgs.AttributeType.AllNoneSelect:
                    return new Rectangle(2, 2, 38, 27);
                case ReceiptToolClickEventArgs.AttributeType.AllSelect:
                    return new Rectangle(2, 31, 38, 27);
                case ReceiptToolClickEventArgs.AttributeType.AlignLeft:
                    return new Rectangle(11, 71, 19, 19);
                case ReceiptToolClickEventArgs.AttributeType.AlignCenter:
                    return new Rectangle(11, 96, 19, 19);
                case ReceiptToolClickEventArgs.AttributeType.AlignRight:
                    return new Rectangle(11, 122, 19, 19);
                default:
                    return Rectangle.Empty;
            }
        }

        /// <summary>
        /// 指定の座標にあるツールの種類を取得します。
        /// </summary>
        /// <param name="point">座標</param>
        /// <returns>ツールの種類</returns>
        private ReceiptToolClickEventArgs.AttributeType GetToolType(Point point) {
            // The wide buttons are matched on Y alone, so any X inside their bands counts.
            // Alignment buttons also need X from 10 to 32. These hit bands are a pixel or two
            // larger than the drawn regions, and points between bands, such as y 30 or y 60, give
            // None.
            if (point.Y >= 2 && point.Y <= 29)
                return Slips.Controls.ReceiptToolClickEventArgs.AttributeType.AllNoneSelect;
            if (point.Y >= 31 && point.Y <= 58)
                return ReceiptToolClickEventArgs.AttributeType.AllSelect;

            if (point.X < 10 || point.X > 32)
                return Slips.Controls.ReceiptToolClickEventArgs.AttributeType.None;

            if (point.Y > 69 && point.Y < 91)
                return ReceiptToolClickEventArgs.AttributeType.AlignLeft;
            if (point.Y > 94 && point.Y < 116)
                return ReceiptToolClickEventArgs.AttributeType.AlignCenter;
            if (point.Y > 120 && point.Y < 144)
                return ReceiptToolClickEventArgs.AttributeType.AlignRight;
            return Slips.Controls.ReceiptToolClickEventArgs.AttributeType.None;
        }

        /// <summary>
        /// 指定の座標に画像を描画します。
        /// </summary>
        /// <param name="image">描画対象の画像</param>
        /// <param name="rect">描画先</param>
        private void DrawImage(Image image, Rectangle rect) {
            // Pastes a single overlay onto a copy, leaving defaultImage unchanged as the base.
            Image bmp = defaultImage.Clone() as Image;
            using (Graphics g = Graphics.FromImage(bmp)) {
                g.DrawImage(image, rect, rect, GraphicsUnit.Pixel);
            }
            this.Image = bmp;
        }

        /// <summary>
        /// アクティブなツールのリストを設定します。
        /// </summary>
        /// <param name="list">アクティブなツールのリスト</param>
        public void SetClickedTools(IList<ReceiptToolClickEventArgs.AttributeType> list) {
            // The given list object is kept, not copied, so later presses add to and remove from
            // the caller's list.
            this.clickedTools = list;
            CreateImage();
        }

        /// <summary>
        /// 使用禁止にしたいツールのリストを設定します。
        /// </summary>
        /// <param name="list">使用禁止にしたいツールの配列</param>
        public void SetDisableTools(ReceiptToolClickEventArgs.AttributeType[] list) {
            // The array is copied into a new list. Disabled tools lose their hover and pressed
            // state, except AllSelect: it keeps its pressed state here, but OnMouseDown still
            // blocks it because it is in the list.
            disableTools = new List<ReceiptToolClickEventArgs.AttributeType>(list);

            foreach (ReceiptToolClickEventArgs.AttributeType type in disableTools) {
                if(ReceiptToolClickEventArgs.AttributeType.AllSelect != type) {
                    if (focusTool == type) {
                        focusTool = ReceiptToolClickEventArgs.AttributeType.None;
                    }
                    if (clickedTools.Contains(type)) {
                        clickedTools.Remove(type);
                    }
                }
            }

            CreateImage();
        }

        /// <summary>
        /// 指定のツールを使用不可にします。
        /// </summary>
        /// <param name="type">使用禁止にしたいツールの種類</param>
        public void AddDisableToos(ReceiptToolClickEventArgs.AttributeType type) {
            // Duplicates and AllSelect are ignored, so AllSelect can only be disabled through
            // SetDisableTools.
            if (disableTools.Contains(type) || type == ReceiptToolClickEventArgs.AttributeType.AllSelect) {
                return;
            }
            if (focusTool == type) {
                focusTool = ReceiptToolClickEventArgs.AttributeType.None;
            }
            if (clickedTools.Contains(type)) {
                clickedTools.Remove(type);
            }

            disableTools.Add(type);
            CreateImage();
        }

        /// <summary>
        /// 取得したツールを属性情報に変換して取得します。
        /// </summary>
        /// <param name="attribute">属性情報</param>
        /// <returns>属性情報</returns>
        public ReceiptContentsAttribute GetAttribute(ReceiptContentsAttribute attribute) {
            // Creates a new attribute when none is passed; otherwise it changes and returns the
            // same instance. Only Alignment is set. Center wins over Right, and Left is used when
            // neither is active, including when no alignment is pressed.
            if (attribute == null) {
                attribute = new ReceiptContentsAttribute();
            }

            if (clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AlignCenter)) {
                attribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Center;
            } else if (clickedTools.Contains(ReceiptToolClickEventArgs.AttributeType.AlignRight)) {
                attribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Right;
            } else {
                attribute.Alignment = ReceiptContentsAttribute.AlignmentKind.Left;
            }
            return attribute;
        }
    }
}
