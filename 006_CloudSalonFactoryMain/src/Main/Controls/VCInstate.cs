/*
 * Draws a panel that lists slips as rows of image-backed cells under a header row, with a vertical
 * scrollbar, and opens a slip dialog when a row is double-clicked. View stores the full slip list
 * and a filtered copy that holds only slips whose kind IsIn, then picks one of them by the check
 * button's state. The button's click handler swaps the lists the same way and saves the choice to
 * user config. OnResize derives the visible row count and the scrollbar range from the chosen
 * list, and GetBitmap draws those rows starting at the scroll value. OnResize and GetBitmap both
 * index slipList, so View must run before either of them.
 */
using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Main.Main.Controls;
using Cloud.SalonFactory.Main.Properties;
using Cloud.SalonFactory.Main.Slips;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.Main.Controls
{
    internal class VCInstate : VCComponent
    {
        /// <summary>
        /// T1 is the y of the first data row and H1 is the row height. B1 is the vertical space
        /// reserved outside the rows, and L1 is the left margin.
        /// </summary>
        private const int T1 = 102;
        private const int H1 = 26;
        private const int B1 = 120;
        private const int L1 = 30;
        private const int R1 = 60;
        /// <summary>
        /// Points to slipListIS (all slips) or slipListI (only IsIn slips), as chosen by the check
        /// button.
        /// </summary>
        private IList<Slip> slipList;
        private IList<Slip> slipListI;
        private IList<Slip> slipListIS;
        private VCVScroll vScroll;
        private VCCheckButton slipButton;
        private int rows;
        private int left;
        private int top;
        /// <summary>
        /// The row background chosen per slip in GetBitmap and read by SetRect.
        /// </summary>
        private Image img;

        public VCInstate(Rectangle rect)
          : base(rect.X, rect.Y, rect.Width, rect.Height)
        {
            this.TypeString = "VISIT";
            this.MiniTitleString = "本日の";
            this.TitleString = "来店状況";
            this.TitleImage = Cloud.SalonFactory.Main.Properties.Resources.Main_VisitTitle;
            this.slipButton = new VCCheckButton("退店済客の表示", 0, 12, 140);
            this.slipButton.Check = Cloud.SalonFactory.Client.Sys.ResourceManager.UserConfig.Main.IsInstateSlip;
            this.slipButton.RelativeX = -208;
            this.slipButton.Click += (sender, e) =>
            {
                Cloud.SalonFactory.Client.Sys.ResourceManager.UserConfig.Main.IsInstateSlip = this.slipButton.Check;
                if (this.slipButton.Check)
                    this.slipList = this.slipListIS;
                else
                    this.slipList = this.slipListI;
                // Recomputes rows and the scroll range for the new list, so row indexes stay
                // within its count.
                this.OnResize(EventArgs.Empty);
                this.Invalidate();
            };
            this.Add(this.slipButton);
            this.vScroll = new VCVScroll(0, T1, 1, 10, 1);
            this.vScroll.RelativeX = -40;
            this.vScroll.ValueChanged += (sender, e) => this.Invalidate();
            this.Add(this.vScroll);
        }

        protected override Bitmap GetBitmap()
        {
            Bitmap bitmap = base.GetBitmap();
            using (Graphics g = MainResourceManager.GetGraphics(bitmap))
            {
                this.left = L1;
                // The usable width is split into nine units, and the columns take 1, 1, 2, 2, 2
                // and 1 of them. For example, a width of 990 gives 100 per unit.
                int width = (this.rectangle.Width - 90) / 9;
                this.SetHeader(g, "来店", width);
                this.SetHeader(g, "時間", width);
                int width1 = width * 2;
                this.SetHeader(g, "顧客", width1);
                this.SetHeader(g, "施術", width1);
                this.SetHeader(g, "担当", width1);
                this.SetHeader(g, "注意", width);
                this.top = T1;
                for (int index = 0; index < this.rows; ++index)
                {
                    // Stays in range because OnResize caps the scroll value at Count minus rows.
                    Slip slip = this.slipList[this.vScroll.Value + index];
                    this.left = L1;
                    this.img = !slip.SlipKind.IsIn() ? Cloud.SalonFactory.Main.Properties.Resources.Main_InstateS : Cloud.SalonFactory.Main.Properties.Resources.Main_InstateI;
                    // SetValue advances left by the width minus 2, so width+2 advances exactly one
                    // unit and keeps the cells under their headers. The first column passes
                    // width+1 and advances one pixel less.
                    this.SetValue(g, slip.SlipKind.GetInstate(), width + 1);
                    this.SetValue(g, slip.InTime.ToString(), width + 2);
                    this.SetValue(g, slip.Customer != null ? slip.Customer.Name.ToString() : string.Empty, width1 + 2);
                    this.SetValue(g, slip.ReserveSymbols, width1 + 2);
                    this.SetValue(g, slip.EmployeeName.ToString(), width1 + 2);
                    // The last column is drawn as an empty cell without moving left, so the
                    // attention icon lands inside it.
                    this.SetRect(g, width);
                    if (slip.Customer != null && slip.Customer.AttentionKind.IsAttention())
                        g.DrawImage(Resources.Main_InfIcon, new Rectangle(5 + this.left, this.top + 6 + -2, 15, 15), 0, 0, 15, 15, GraphicsUnit.Pixel);
                    this.top += H1;
                }
            }
            return bitmap;
        }

        private void SetHeader(Graphics g, string text, int width)
        {
            // Headers sit at y 75 and are 23 high, which leaves a gap above the first row at T1.
            Rectangle rect = new Rectangle(this.left, 75, width - 1, 23);
            g.FillRectangle(VCComponent.HEAD_BRUSH, rect);
            TopForm.Instance.DrawString(g, text, rect, 10);
            this.left += width;
        }

        private void SetValue(Graphics g, string text, int width)
        {
            this.SetRect(g, width);
            TopForm.Instance.DrawString(g, text, this.left, this.top + 5, 10);
            this.left += width - 2;
        }

        private void SetRect(Graphics g, int width)
        {
            // Draws the cell in three slices: a 5-pixel left cap from source x 0 to 4, the source
            // column at x 5 stretched across the middle, and a 5-pixel right cap from source x 7
            // to 11.
            g.DrawImage(this.img, new Rectangle(this.left, this.top, 5, H1), 0, 0, 5, H1, GraphicsUnit.Pixel);
            g.DrawImage(this.img, new Rectangle(this.left + 5, this.top, width - 10, H1), 5, 0, 1, H1, GraphicsUnit.Pixel);
            g.DrawImage(this.img, new Rectangle(this.left + width - 5, this.top, 5, H1), 7, 0, 5, H1, GraphicsUnit.Pixel);
        }

        protected override void OnResize(EventArgs e)
        {
            // For example, a height of 380 gives (380-120)/26 = 10 rows. If the list holds only 4
            // slips, rows becomes 4 and the scrollbar is hidden.
            this.rows = (this.rectangle.Height - B1) / H1;
            if (this.rows >= this.slipList.Count)
            {
                this.rows = this.slipList.Count;
                this.vScroll.Visible = false;
                this.vScroll.Value = 0;
            }
            else
            {
                this.vScroll.Visible = true;
                this.vScroll.Max = this.slipList.Count;
                this.vScroll.Min = this.rows;
                // The largest start index that still fills every visible row. A larger current
                // value is pulled back to it.
                int num = this.slipList.Count - this.rows;
                if (this.vScroll.Value > num)
                    this.vScroll.Value = num;
                this.vScroll.Height = this.rectangle.Height - B1;
            }
            base.OnResize(e);
        }

        public void View(IList<Slip> slips, DateTime date)
        {
            if (DateTime.Today.Equals(date))
            {
                this.MiniTitleString = "本日の";
            }
            else
            {
                this.MiniTitleString = date.ToString("yyyy/MM/dd") + "の";
            }
            // Both lists are rebuilt on every call, and the button only chooses between them.
            this.slipListIS = slips;
            this.slipListI = new List<Slip>();
            for (int index = 0; index < slips.Count; ++index)
            {
                if (slips[index].SlipKind.IsIn())
                    this.slipListI.Add(slips[index]);
            }
            if (this.slipButton.Check)
                this.slipList = this.slipListIS;
            else
                this.slipList = this.slipListI;
            this.OnResize(EventArgs.Empty);
            this.image = null;
        }

        public override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // Ignores points outside the data rows. Inside them, the row is (Y-T1)/H1, so Y 150
            // gives (150-102)/26 = 1, which is the second visible row.
            if (this.mousePoint.X <= L1 || this.mousePoint.X >= this.rectangle.Width - 90 || this.mousePoint.Y <= T1 || this.mousePoint.Y >= T1 + this.rows * H1)
                return;
            Slip slip = this.slipList[this.vScroll.Value + (this.mousePoint.Y - T1) / H1];
            TopForm.Instance.BeginCommunication();
            try
            {
                new SlipForm(EntranceMode.Main, slip).ShowDialog();
            }
            finally
            {
                // Runs in finally, so the main view is refreshed even if the dialog throws.
                TopForm.Instance.View();
            }
        }
    }
}
