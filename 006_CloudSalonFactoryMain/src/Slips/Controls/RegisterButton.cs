/*
 * Draws a register-checkout button: after the base drawing it paints an icon and a label, and when
 * the receipt flag is set it moves them up and adds a red line below them.
 */
using System.Drawing;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common.Sys;



namespace Cloud.SalonFactory.Main.Slips.Controls
{
    public class RegisterButton : ButtonB
    {
        /// <summary>
        /// Only read inside OriginalDraw; the shown setter does not trigger a repaint.
        /// </summary>
        bool isReceipt;

        public RegisterButton()
        {
            // Text is left empty because OriginalDraw paints the label itself.
            Text = "";
        }

        ///<Summary>領収書発行済フラグをゲット/セットします</Summary>
        public bool IsReceipt
        {
            get
            {
                return this.isReceipt;
            }

            set
            {
                this.isReceipt = value;
            }
        }

        ///<Summary>ボタンを描画</Summary>
        protected override void OriginalDraw(Graphics g, bool enable)
        {
            base.OriginalDraw(g, enable);

            int x = (Width / 3) + 2;
            // With Height 60, the receipt case gives 60/4-2 = 13, leaving room for the second
            // line; otherwise (60-20)/2-2 = 18 roughly centres the 20-pixel icon.
            int y = isReceipt ? (Height / 4) - 2 : ((Height - 20) / 2) - 2;
            Rectangle r = new Rectangle(x, y, 20, 20);

            //アイコン描画
            Bitmap img = new Bitmap(Properties.Resources.RegisterIcon);
            img.MakeTransparent();
            g.DrawImage(img, r);

            //文章描画
            Font f = new System.Drawing.Font("ＭＳ ゴシック", 11, FontStyle.Bold);
            // The label starts just right of the 20-pixel-wide icon.
            g.DrawString("レジ会計", f, new SolidBrush(SalonFactoryCommon.FORE_COLOR), x + 20, y + 3);

            if (isReceipt) //領収書発行済なら真っ赤の文字を出す
            {
                Font f2 = new System.Drawing.Font("ＭＳ ゴシック", 9, FontStyle.Regular);
                // y+23 puts this line just below the 20-pixel icon row.
                g.DrawString("領収書発行済", f2, new SolidBrush(SalonFactoryCommon.FORE_COLOR_RED), x + 2, y + 23);
            }
        }
    }
}
