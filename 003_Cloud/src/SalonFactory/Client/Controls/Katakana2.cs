/*
 * Draws a grid of 24-pixel katakana keys from a character map, five rows high and a set number of
 * columns wide. Cells are indexed by column: index = column × 5 + row, for both hit testing and
 * drawing. Moving the mouse sets the focused index and repaints that key with a highlighted image,
 * and Text returns the character under the pointer. Leaving the control clears the focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Drawing;
using Cloud.SalonFactory.Client.Properties;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Client.Controls {
    internal abstract class AbstractKatakanaBase : AbstractRealDrawBase {
        private const int BUTTON_WIDTH = 24;
        private const int BUTTON_HEIGHT = 24;
        /// <summary>
        /// Row count, fixed at 5; MAX_X is the column count taken from the constructor.
        /// </summary>
        private const int MAX_Y = 5;

        private readonly string KATAKANA_MAP;
        private int focusIndex = -1;
        private readonly int MAX_X = 5;

        public AbstractKatakanaBase(string katakanaMap, int maxX) {
            this.KATAKANA_MAP = katakanaMap;
            this.MAX_X = maxX;
        }

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e) {
            base.OnMouseMove(e);
            // Example: X=50, Y=30 gives 50/24 = 2 columns × 5 + 30/24 = 1, so index 11.
            focusIndex = e.X / BUTTON_WIDTH * MAX_Y + e.Y / BUTTON_HEIGHT;
            // Blank full-width-space cells cannot take focus, so they never highlight and Text
            // stays empty.
            if (Text == "　") {
                focusIndex = -1;
            }
            this.Refresh();
        }

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            focusIndex = -1;
            this.Refresh();
        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            // The size is fixed at the grid size whatever is requested: columns × 24 wide and 120
            // (5 × 24) high.
            this.Size = new Size(MAX_X * BUTTON_WIDTH, 120);
        }


        public string Text {
            get {
                // An index outside the map, such as a pointer past the last column, yields an
                // empty string.
                if (focusIndex >= 0 && focusIndex < KATAKANA_MAP.Length) {
                    return KATAKANA_MAP.Substring(focusIndex, 1);
                } else {
                    return "";
                }
            }
        }

        protected override void _Draw(System.Drawing.Graphics g) {
            Brush focus = new SolidBrush(SalonFactoryCommon.FORE_COLOR);
            Rectangle rectangle;
            int index;
            Image image;

            for (int x = 0; x < MAX_X; x++) {
                for (int y = 0; y < MAX_Y; y++) {
                    rectangle = new Rectangle(x * BUTTON_WIDTH, y * BUTTON_HEIGHT, BUTTON_WIDTH, BUTTON_HEIGHT);
                    // The same formula as OnMouseMove, so the highlighted cell is the one under
                    // the pointer.
                    index = x * MAX_Y + y;
                    if (index == focusIndex) {
                        image = Cloud.SalonFactory.Client.Properties.Resources.KatakanaButtonF;
                    } else {
                        image = Cloud.SalonFactory.Client.Properties.Resources.KatakanaButtonD;
                    }
                    g.DrawImage(image, rectangle,
                        0, 0, BUTTON_WIDTH, BUTTON_HEIGHT,
                        GraphicsUnit.Pixel);

                    // The map must have at least MAX_X × 5 characters; both subclasses supply
                    // exactly that many (50 and 35).
                    g.DrawString(KATAKANA_MAP.Substring(index, 1),
                        this.Font,
                        focus,
                        rectangle,
                        Drawing.GraphicsUtil.CenterStringFormat
                    );
                }
            }
        }

    }

    /// <summary>
    /// 清音のカタカナ（ア～ン）を選ぶキーです。10列×5行で、空きの升は全角空白です。
    /// </summary>
    class Katakana1 : AbstractKatakanaBase {
        public Katakana1() : base("アイウエオカキクケコサシスセソタチツテトナニヌネノハヒフヘホマミムメモヤ　ユ　ヨラリルレロワ　ヲ　ン", 10) {
        }
    }

    class Katakana2 : AbstractKatakanaBase {
        /// <summary>
        /// Voiced, semi-voiced and small kana plus the long mark: 7 columns × 5 rows, filling all
        /// 35 cells.
        /// </summary>
        public Katakana2() : base("ガギグゲゴザジズゼゾダヂヅデドバビブベボパピプペポァィゥェォャュョッー", 7) {
        }
    }
}
