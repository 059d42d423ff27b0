/*
 * Draws a resizable, draggable panel with a framed white body, a title area, and minimise and
 * maximise buttons. The constructor wires both buttons. The maximise button saves the current
 * rectangle with Backup and swaps in a centred 971-pixel-wide layout, and Restore brings the saved
 * rectangle back. The maxmize flag keeps the button image in step with that state, and OnResize
 * clears it. GetBitmap paints the frame into one bitmap, then combines it with the titles in a
 * second bitmap, which it returns.
 */
#region using

using System;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Main.Properties;

#endregion
namespace Cloud.SalonFactory.Main.Main.Controls {
    internal class VCComponent : VCContainer {
        public const int MH1 = 40;
        public const int MW1 = 230;

        public Rectangle DefaultRect;
        public Image TitleImage;
        public string TypeString;
        public string TitleString;
        public string MiniTitleString;
        /// <summary>
        /// Set by Backup and copied back by Restore; until Backup runs it holds the default empty
        /// Rectangle.
        /// </summary>
        private Rectangle backupRect;
        private bool maxmize;
        private VCButtonBase maxButton;
        protected static readonly Brush HEAD_BRUSH = new SolidBrush(Color.FromArgb(242, 242, 242));
        /// <summary>
        /// Width 410 and height MW1 (230); read into minSize by the constructor and again by
        /// Restore, so an override changes both.
        /// </summary>
        public virtual Size GetMinSize() {
            return new Size(410, MW1);
        }
        public VCComponent(int x, int y, int width, int height)
            : base(x, y, width, height)
        {
            IsSize = true;
            minSize = GetMinSize();
            DefaultRect = new Rectangle(x, y, width, height);

            maxmize = false;

            MiniTitleString = null;

            VCButtonBase minButton = new VCButtonBase(0, 14, 22, 21);
            minButton.DefaultImage = Resources.Main_MinButton;
            minButton.ActiveImage = Resources.Main_MinButton;
            // Works out to -39. The maximise button at -63 sits 24 pixels further along, leaving a
            // 2-pixel gap between the two 22-pixel-wide buttons.
            minButton.RelativeX = -14 - 22 - 3;
            minButton.Click += delegate {
                if(visible) TopForm.Instance.Minimize(this);
            };
            Add(minButton);

            maxButton = new VCButtonBase(0, 14, 22, 21);
            maxButton.DefaultImage = Resources.Main_DefaultButton;
            maxButton.ActiveImage = Resources.Main_DefaultButton;
            maxButton.RelativeX = -63;
            maxButton.Click += delegate {
                bool maximize = !maxmize;
                if (maximize) {
                    Backup();
                    // Centres a 971-pixel-wide panel; for example, a client width of 1171 gives X
                    // = 100. Starting at Y 166, the height of client height minus 241 leaves 75
                    // pixels below.
                    rectangle.X = (TopForm.Instance.ClientRectangle.Width - 971) / 2;
                    rectangle.Y = 166;
                    rectangle.Width = 971;
                    rectangle.Height = TopForm.Instance.ClientRectangle.Height - 241;

                    maxButton.DefaultImage = Resources.Main_MaxButton;
                    maxButton.ActiveImage = Resources.Main_MaxButton;
                } else {
                    Restore();
                    maxButton.DefaultImage = Resources.Main_DefaultButton;
                    maxButton.ActiveImage = Resources.Main_DefaultButton;
                }
                // Runs before maxmize is updated. When maximising, the flag is still false, so the
                // override keeps the new image. When restoring, Restore has already called
                // OnResize while the flag was true.
                OnResize(EventArgs.Empty);

                maxmize = maximize;
                TopForm.Instance.Refresh();
            };
            Add(maxButton);
        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);

            // Any resize while maximised, including the one inside Restore, drops the maximised
            // state and the button image, so the next click maximises again.
            if (maxmize) {
                maxmize = false;
                maxButton.DefaultImage = Resources.Main_DefaultButton;
                maxButton.ActiveImage = Resources.Main_DefaultButton;
                maxButton.Refresh();
            }

        }

        protected override Bitmap GetBitmap() {
            Bitmap bmp1 = base.GetBitmap(); 
            using (Graphics g = MainResourceManager.GetGraphics(bmp1)) {
                // めくれるやつ
                g.DrawImage(Resources.Main_Frame, new Rectangle(0, 0, 20, 20), 0, 0, 20, 20, GraphicsUnit.Pixel);
                // Nine-slice drawing: for width 300, w is 260 and x20 is 280. Corners are copied
                // as 20x20 blocks from source columns 0 and 446 and rows 0 and 220. Edges stretch
                // the one-pixel column or row at offset 20.
                int w = rectangle.Width - 40;
                g.DrawImage(Resources.Main_Frame, new Rectangle(20, 0, w, 20), 20, 0, 1, 20, GraphicsUnit.Pixel);
                int x20 = rectangle.Width - 20;
                g.DrawImage(Resources.Main_Frame, new Rectangle(x20, 0, 20, 20), 446, 0, 20, 20, GraphicsUnit.Pixel);
                int h = rectangle.Height - 40;
                g.DrawImage(Resources.Main_Frame, new Rectangle(0, 20, 20, h), 0, 20, 20, 1, GraphicsUnit.Pixel);
                g.FillRectangle(Brushes.White, new Rectangle(20, 20, w, h));
                g.DrawImage(Resources.Main_Frame, new Rectangle(x20, 20, 20, h), 446, 20, 20, 1, GraphicsUnit.Pixel);
                int y20 = rectangle.Height - 20;
                g.DrawImage(Resources.Main_Frame, new Rectangle(0, y20, 20, 20), 0, 220, 20, 20, GraphicsUnit.Pixel);
                g.DrawImage(Resources.Main_Frame, new Rectangle(20, y20, w, 20), 20, 220, 1, 20, GraphicsUnit.Pixel);
                g.DrawImage(Resources.Main_Frame, new Rectangle(x20, y20, 20, 20), 446, 220, 20, 20, GraphicsUnit.Pixel);

                // サイズ変更ポイント
                g.DrawImage(Resources.Main_Size, new Rectangle(rectangle.Width - 30, rectangle.Height - 37, 30, 37), 0, 0, 30, 37, GraphicsUnit.Pixel);
            }

            // A second base bitmap receives bmp1, drawn through MainResourceManager.Attributes,
            // and then the title image and strings on top.
            Bitmap bmp2 = base.GetBitmap();
            using (Graphics g = MainResourceManager.GetGraphics(bmp2)) {
                // とりあえず表示する
                g.DrawImage(bmp1, new Rectangle(0, 0, Width, Height), 0, 0, Width, Height, GraphicsUnit.Pixel, MainResourceManager.Attributes);
                if (TitleImage != null) {
                    g.DrawImage(TitleImage, new Rectangle(23, 2, TitleImage.Width, TitleImage.Height), 0, 0, TitleImage.Width, TitleImage.Height, GraphicsUnit.Pixel);
                }
                // Without a mini title, the title is drawn at y 30 in size 14. With one, the mini
                // title takes y 25 in size 10 and the title moves down to y 41.
                if (MiniTitleString == null) {
                    TopForm.Instance.DrawString(g, TitleString, 25, 30, 14);
                } else {
                    TopForm.Instance.DrawString(g, MiniTitleString, 25, 25, 10);
                    TopForm.Instance.DrawString(g, TitleString, 25, 41, 14);
                }
            }
            // bmp1 is only an intermediate, so it is disposed here and bmp2 is returned.
            bmp1.Dispose();
            return bmp2;
        }
        public override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            // Dragging is allowed only when no child control is active and the pointer's Y is
            // under 50, which is the title band.
            IsMove = activeControl == null && mousePoint.Y < 50;
        }

        public void Backup() {
            backupRect = rectangle;
        }

        public void Restore() {
            // After putting the saved rectangle back, minSize is recomputed and OnResize runs,
            // which clears a set maxmize flag.
            rectangle = backupRect;

            minSize = GetMinSize();
            OnResize(EventArgs.Empty);
        }
    }
}
