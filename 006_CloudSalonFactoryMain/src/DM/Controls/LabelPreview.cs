using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Main.DM.Controls
{
    /// <summary>
    /// ラベル1枚分の印字見本（郵便番号・住所・宛名・会員コード）を実寸で描くパネルです。
    /// </summary>
    public class LabelPreview : Panel
    {
        private readonly PictureBox picture = new PictureBox();
        private LabelConfig._Label labelConfig;

        public LabelPreview()
        {
            this.picture.Location = new Point(0, 0);
            this.picture.SizeMode = PictureBoxSizeMode.AutoSize;
            this.Controls.Add(this.picture);
        }

        /// <summary>
        /// 描くラベルの設定を取得、設定します。設定すると描き直します。
        /// </summary>
        public LabelConfig._Label LabelConfig
        {
            get { return this.labelConfig; }
            set { this.labelConfig = value; this.Draw(); }
        }

        private void Draw()
        {
            if (this.labelConfig == null) return;
            LabelConfig._Label c = this.labelConfig;
            Bitmap img;
            using (Graphics g = this.CreateGraphics())
            {
                // Label sizes are in millimetres and 25.4 mm is one inch, so pixels = DPI × mm /
                // 25.4. For example, 96 dpi and 86.4 mm give 326.5, which truncates to 326, plus 1
                // makes 327. The extra pixel stops truncation from cutting off the last column.
                img = new Bitmap((int)(g.DpiX * c.LabelWidth / 25.4f) + 1, (int)(g.DpiY * c.LabelHeight / 25.4f) + 1);
            }
            using (Graphics g = Graphics.FromImage(img))
            {
                g.PageUnit = GraphicsUnit.Millimeter;
                g.Clear(Color.White);
                // Pulling in 0.3 mm keeps the right and bottom edges of the gray frame inside the
                // bitmap.
                g.DrawRectangle(Pens.Gray, 0, 0, c.LabelWidth - 0.3f, c.LabelHeight - 0.3f);
                float y = c.TopPadding;
                using (Font address = new Font(c.Font, c.ToAddressFontSize))
                using (Font name = new Font(c.Font, c.ToNameFontSize))
                using (Font code = new Font(c.Font, c.MemberCodeFontSize))
                {
                    y += this.Line(g, c.PostCodeHeader + "000-0000", address, c.LeftPadding, y);
                    y += this.Line(g, "住所", address, c.LeftPadding, y);
                    // The name is indented by twice the left padding and drawn 2 mm lower than the
                    // running y.
                    y += this.Line(g, "氏名　" + c.Honorific, name, c.LeftPadding * 2, y + 2);
                    if (c.PrintMemberCode)
                    {
                        this.Line(g, "0000000", code, c.LeftPadding, y + 2);
                    }
                }
            }
            // The previous preview bitmap is disposed before it is replaced, so a bitmap does not
            // pile up on each redraw.
            if (this.picture.Image != null) this.picture.Image.Dispose();
            this.picture.Image = img;
        }

        private float Line(Graphics g, string text, Font font, float x, float y)
        {
            g.DrawString(text, font, Brushes.Black, x, y);
            return g.MeasureString(text, font).Height;
        }
    }
}
