/*
 * Builds a time-picking dialog: a 24-button hour grid and a 60-button minute grid are created in
 * code and laid out on the frame, and each click writes its button's number into the TimeHMBase
 * editor. The caller passes the starting time and minute step, and reads the chosen value back
 * through Time after OK or Cancel closes the form via DialogResult. Each TimeButton redraws its
 * own bitmaps whenever its text changes, with a red label for multiples of five.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Forms;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Drawing;
using Cloud.SalonFactory.Common.Types;


namespace Cloud.SalonFactory.Client.Controls
{
    public partial class TimeForm : ClientFormBase
    {


        public TimeForm(Time time, decimal minuteIncrement)
        {
            InitializeComponent();
            this.SuspendLayout();
            FormUtil.PointCursor(this);
            // Set before any buttons exist; the minute loop below also checks this same increment
            // to decide which buttons are disabled.
            timeHMBase.MinuteIncrement = minuteIncrement;

            TimeButton a;
            int i, j;
            // Two columns of twelve: the label i*12+j puts 0–11 in the left column at x=30 and
            // 12–23 in the right column at x=63. For example, i=1, j=3 gives hour 15 at
            // y=130+60=190.
            for (i = 0; i < 2; i++)
            {
                for (j = 0; j < 12; j++)
                {
                    a = new TimeButton();
                    a.Text = ((i * 12) + j).ToString();
                    a.Left = 30 + (i * TimeButton.WIDTH);
                    a.Top = 130 + (j * TimeButton.HEIGHT);
                    a.Click += new EventHandler(hourButton_Click);
                    frame.Controls.Add(a);
                }
            }

            int top, left, top2, left2, n, m;
            // The minute grid is two blocks (m), each holding three groups (n) of two columns (i)
            // of five rows (j). The label is m*30+n*10+i*5+j, so the 60 buttons cover 0–59 with no
            // repeats. For example, m=1, n=2, i=1, j=4 gives 30+20+5+4=59. Blocks start 105 px
            // apart (5×20 plus a 5 px gap), and groups start 71 px apart.
            for (m = 0; m < 2; m++)
            {
                top = 130 + (m * TimeButton.HEIGHT * 5) + (m * 5);
                for (n = 0; n < 3; n++)
                {
                    left = 120 + (n * TimeButton.WIDTH * 2) + (n * 5);
                    for (i = 0; i < 2; i++)
                    {
                        top2 = (m * 30) + (n * 10) + (i * 5);
                        for (j = 0; j < 5; j++)
                        {
                            a = new TimeButton();
                            // The first row of each column is always a multiple of five, so it is
                            // drawn red. With a step of exactly 5 the other rows are disabled; any
                            // other step leaves them all clickable.
                            if (j == 0)
                            {
                                a.isRed = true;
                            }
                            else if (minuteIncrement == 5m)
                            {
                                a.Enabled = false;
                            }
                            a.Text = (top2 + j).ToString();
                            a.Left = left + (i * TimeButton.WIDTH);
                            a.Top = top + (j * TimeButton.HEIGHT);
                            a.Click += new EventHandler(minuteButton_Click);
                            frame.Controls.Add(a);
                        }
                    }
                }
            }

            this.ResumeLayout();
            // Assigned after the grid is built, so the caller's time replaces the 20:08 that the
            // designer put in.
            timeHMBase.Value = time;
        }

        void hourButton_Click(object sender, EventArgs e)
        {
            // The text is always one of the numbers assigned above, so the parse cannot fail for
            // these buttons.
            timeHMBase.Hour = int.Parse((sender as TimeButton).Text);
        }

        void minuteButton_Click(object sender, EventArgs e)
        {
            timeHMBase.Minutes = int.Parse((sender as TimeButton).Text);
        }

        public Time Time
        {
            get
            {
                return timeHMBase.Value;
            }
        }

        /// <summary>
        /// Hour and minute are set separately from the same DateTime read. This does not round to
        /// the minute step, so a step of 5 can still show something like 14:07.
        /// </summary>
        private void totimeButton_Click(object sender, EventArgs e)
        {
            DateTime a = DateTime.Now;
            timeHMBase.Hour = a.Hour;
            timeHMBase.Minutes = a.Minute;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void TimeForm_Load(object sender, EventArgs e)
        {
        }


        private class TimeButton : ButtonBase
        {
            public const int WIDTH = 33;
            public const int HEIGHT = 20;

            public bool isRed;

            /// <summary>
            /// The size is set before Text is first assigned, so CreateImage draws bitmaps at the
            /// final 33×20.
            /// </summary>
            public TimeButton()
            {
                Size = new System.Drawing.Size(WIDTH, HEIGHT);
            }

            public override string Text
            {
                get
                {
                    return base.Text;
                }
                set
                {
                    base.Text = value;
                    CreateImage();
                }
            }

            /// <summary>
            /// Builds three bitmaps (normal, focus and disabled), each a resource image with the
            /// label drawn on top. Only the normal one is shown right away; the others are stored
            /// for the base class to use. Nothing is drawn while the base's initialize flag is set.
            /// </summary>
            private void CreateImage()
            {
                if (initialize) { return; }

                //ボタンイメージ
                DefaultImage = new Bitmap(Width, Height);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(DefaultImage))
                {
                    g.DrawImage(Properties.Resources.TimeButtonD, ClientRectangle, ClientRectangle, GraphicsUnit.Pixel);
                    DrawString(g, true);
                }
                Image = DefaultImage;

                //フォーカスイメージ
                FocusImage = new Bitmap(Width, Height);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(FocusImage))
                {
                    g.DrawImage(Properties.Resources.TimeButtonF, ClientRectangle, ClientRectangle, GraphicsUnit.Pixel);
                    DrawString(g, true);
                }

                //ディセーブルイメージ
                DisableImage = new Bitmap(Width, Height);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(DisableImage))
                {
                    g.DrawImage(Properties.Resources.TimeButtonG, ClientRectangle, ClientRectangle, GraphicsUnit.Pixel);
                    DrawString(g, false);
                }
            }

            protected void DrawString(System.Drawing.Graphics g, bool enable)
            {
                // Red text is used only for an enabled red button. The disabled bitmap of a red
                // button, and every non-red button, fall through to the base drawing.
                if (isRed)
                {
                    if (enable)
                    {
                        g.DrawString(Text, Font, new SolidBrush(SalonFactoryCommon.FORE_COLOR_RED), ClientRectangle, GraphicsUtil.CenterStringFormat);
                        return;
                    }
                }
                base.DrawString(g, enable);
            }
        }
    }
}
