/*
 * Lays out a sheet of customer address labels on A4 with ActiveReports. The constructor loads the
 * embedded layout, then sizes the page, columns and text boxes from the label settings in
 * ResourceManager. Each FetchData call fills one label, starting with leading blank labels, then
 * one label per customer. Each call advances dataCounter, which Detail_Format uses to force page
 * breaks and to pick each row's height. Every label reuses the same detail controls, so each fetch
 * must set its text, fonts and border styles again.
 */
using log4net;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using Cloud.SalonFactory.Common.Util;
using Cloud.Commons;
using System.Reflection;
using Cloud.SalonFactory.Client.Drawing;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Main.DM.Report
{
    public class LabelReport : DataDynamics.ActiveReports.ActiveReport
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Customers printed in order after the blank labels; when null, FetchData ends the report
        /// on its first call.
        /// </summary>
        private IList<Customer> customerList;
        private Boolean showLine;
        /// <summary>
        /// Number of detail records fetched so far, blank labels included; FetchData increments it
        /// last, so Detail_Format reads it as one past the current record.
        /// </summary>
        private int dataCounter;
        /// <summary>
        /// Count used to derive the blank labels: dummyDataCount - 1 are printed before the first
        /// customer, and none when it is 0 or 1.
        /// </summary>
        private int dummyDataCount;

        private String fontFamily;

        /// <summary>
        /// Zero-based row on the current page, kept by Detail_Format; it starts at 0 and is reset
        /// on each forced page break.
        /// </summary>
        private int rowIndex;

        private DataDynamics.ActiveReports.Detail Detail;
        private DataDynamics.ActiveReports.Line rightLine;
        private DataDynamics.ActiveReports.TextBox addressTextBox;
        private DataDynamics.ActiveReports.Line leftLine;
        private DataDynamics.ActiveReports.TextBox nameTextBox;
        private DataDynamics.ActiveReports.Line topLine;
        private DataDynamics.ActiveReports.Line bottomLine;
        private DataDynamics.ActiveReports.TextBox memberCodeTextBox;

        public LabelReport(IList<Customer> customerList, Boolean showLine, int dummyDataCount)
        {
            // Must run first, because Initialize and the event handlers use the Detail section and
            // controls that this call binds.
            InitializeReport();
            this.customerList = customerList;
            this.dummyDataCount = dummyDataCount;
            this.showLine = showLine;

            Initialize();
        }

        private void Initialize()
        {
            //幅
            var width = MathUtil.MilimeterToInch(ResourceManager.LabelConfig.Label.LabelWidth);

            //ページ設定
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.PageSettings.Orientation = PageOrientation.Portrait;
            // Right and bottom margins are zero; the left and top margins come from the settings
            // in millimetres converted to inches.
            this.PageSettings.Margins = new DataDynamics.ActiveReports.Document.Margins(
                MathUtil.MilimeterToInch(ResourceManager.LabelConfig.Label.LeftMargin),
                MathUtil.MilimeterToInch(ResourceManager.LabelConfig.Label.TopMargin),
                0F,
                0F);

            Detail.ColumnSpacing = MathUtil.MilimeterToInch(ResourceManager.LabelConfig.Label.HorizonSpace);
            Detail.ColumnCount = ResourceManager.LabelConfig.Label.ColumnCount;
            // AcrossDown fills one row of labels left to right before moving down, which is what
            // the row counting in Detail_Format assumes.
            Detail.ColumnDirection = DataDynamics.ActiveReports.ColumnDirection.AcrossDown;
            // The 0.0025 inch taken off matches the inset used for the border lines below.
            this.Detail.Height = MathUtil.MilimeterToInch(ResourceManager.LabelConfig.Label.LabelHeight) - 0.0025f;

            //余白
            float paddingLeft = MathUtil.MilimeterToInch(ResourceManager.LabelConfig.Label.LeftPadding);

            //地址表示位置
            this.addressTextBox.Location = new PointF(paddingLeft, MathUtil.MilimeterToInch(ResourceManager.LabelConfig.Label.TopPadding));
            //氏名表示位置
            nameTextBox.Location = new PointF(paddingLeft, this.addressTextBox.Location.Y + this.addressTextBox.Height + 0.01F);
            //会員番号表示位置
            memberCodeTextBox.Location = new PointF(paddingLeft, this.nameTextBox.Location.Y + this.nameTextBox.Height + 0.01F);

            // A fixed 2 mm space at the right of each text box, so every box spans label width
            // minus left padding minus this margin.
            float controlMargin = MathUtil.MilimeterToInch(2);

            //横幅
            this.addressTextBox.Width = width - paddingLeft - controlMargin;
            this.nameTextBox.Width = width - paddingLeft - controlMargin;
            this.memberCodeTextBox.Width = width - paddingLeft - controlMargin;

            //フォントスタイル
            SetFontFamily();

            //住所
            this.addressTextBox.Font = GetFont(ResourceManager.LabelConfig.Label.ToAddressFontSize);
            //氏名
            this.nameTextBox.Font = GetFont(ResourceManager.LabelConfig.Label.ToNameFontSize);
            this.memberCodeTextBox.Font = GetFont(ResourceManager.LabelConfig.Label.MemberCodeFontSize);

            //border
            this.leftLine.Visible = showLine;
            this.topLine.Visible = showLine;
            this.rightLine.Visible = showLine;
            this.bottomLine.Visible = showLine;

            // The lines are inset by 0.0025 inch on each side so the full border stays inside the
            // detail area.
            if(showLine)
            {
                //左横線
                this.leftLine.Height = this.Detail.Height - 0.0025F;
                //上横線
                this.topLine.Width = width - 0.0025F;
                //右横線
                this.rightLine.Height = this.Detail.Height - 0.0025F;
                //下横線
                this.bottomLine.Width = width - 0.0025F;

                this.leftLine.LineColor = System.Drawing.Color.Black;
                this.topLine.LineColor = System.Drawing.Color.Black;
                this.rightLine.LineColor = System.Drawing.Color.Black;
                this.bottomLine.LineColor = System.Drawing.Color.Black;

                this.leftLine.LineWeight = 1F;
                this.topLine.LineWeight = 1F;
                this.rightLine.LineWeight = 1F;
                this.bottomLine.LineWeight = 1F;

                //左横線
                this.leftLine.Location = new System.Drawing.PointF(0.0025F, 0.0025F);
                //上横線
                this.topLine.Location = new System.Drawing.PointF(0.0025F, 0.0025F);
                //右横線
                this.rightLine.Location = new System.Drawing.PointF(width - 0.0025F, 0.0025F);
                //下横線
                this.bottomLine.Location = new System.Drawing.PointF(0.0025F, this.Detail.Height - 0.0025F);
            }

            //印刷幅
            base.PrintWidth = (width * Detail.ColumnCount + (Detail.ColumnSpacing * (Detail.ColumnCount - 1)));
        }

        private System.Drawing.Font GetFont(Single size)
        {
            return new System.Drawing.Font(ResourceManager.LabelConfig.Label.Font, size);
        }

        /// <summary>
        /// Measures a full-width character at the given point size in inches on a 1x1 bitmap and
        /// returns that size scaled to 89 percent.
        /// </summary>
        private SizeF GetReportCharSize(Single fontSize)
        {
            SizeF size = new SizeF();
            using (Graphics g = Graphics.FromImage(new Bitmap(1, 1)))
            {
                g.PageUnit = GraphicsUnit.Inch;

                size = GraphicsUtil.GetStringSize("Ｗ", GetFont(fontSize), g.PageUnit);
            }
            return new SizeF(size.Width * 0.89F, size.Height * 0.89F);
        }

        /// <summary>
        /// Returns the largest size, stepping down 0.5 point at a time from fontSize, at which the
        /// widest of texts is narrower than max. The widest text is chosen once at the starting
        /// size, and on a tie the earlier text is kept. An equal width still counts as too wide,
        /// and the loop stops at 0.5 point even if the text still does not fit. Example: starting
        /// at 12 with a width of 2.5 inch against a max of 2.3 gives 11.5, then the text is
        /// measured again. An empty list measures as an empty string and normally returns fontSize
        /// unchanged.
        /// </summary>
        private Single GetAdjustFontSize(IList<String> texts, Single max, Single charSize, Single fontSize)
        {
            using (Graphics g = Graphics.FromImage(new Bitmap(1, 1)))
            {
                g.PageUnit = GraphicsUnit.Inch;
                String maxWidthText = "";
                Font font = this.GetFont(fontSize);

                //一番長い文字列を取得する。
                foreach (String text in texts)
                {
                    SizeF size = GraphicsUtil.GetStringSize(maxWidthText, font, g.PageUnit);
                    if (size.Width < GraphicsUtil.GetStringSize(text, font, g.PageUnit).Width)
                    {
                        maxWidthText = text;
                    }
                }

                var width = GraphicsUtil.GetStringSize(maxWidthText, font, g.PageUnit).Width;

                while (width >= max && fontSize > 0.5F)
                {
                    fontSize -= 0.5F;
                    font = GetFont(fontSize);
                    width = GraphicsUtil.GetStringSize(maxWidthText, font, g.PageUnit).Width;
                }
            }


            return fontSize;
        }

        /// <summary>
        /// Checks that the configured font name can build a Font. If constructing it throws, a
        /// fixed Mincho font name is stored instead and a warning is logged.
        /// </summary>
        private void SetFontFamily()
        {
            try
            {
                new Font(ResourceManager.LabelConfig.Label.Font, 1);
                this.fontFamily = ResourceManager.LabelConfig.Label.Font;
            }
            catch(Exception ex)
            {
                this.fontFamily = "ＭＳ 明朝";
                logger.Warn("フォントエラー。 例外：" + ex.Message);
            }
        }


        private void LabelReport_DataInitialize(object sender, EventArgs eArgs)
        {
        }

        /// <summary>
        /// Supplies one detail record per call and sets EOF to end the report. With offset =
        /// max(dummyDataCount - 1, 0) and dummyDataCount 3, calls 0 and 1 print blanks and call 2
        /// prints customer 0. With 5 customers, EOF comes when dataCounter reaches 7. With an
        /// empty, non-null list the two blanks are still printed before EOF.
        /// </summary>
        private void LabelReport_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            if (customerList == null || customerList.Count == this.dataCounter - Math.Max(dummyDataCount - 1, 0))
            {
                eArgs.EOF = true;
                return;
            }

            eArgs.EOF = false;

            if (dataCounter < dummyDataCount - 1)
            {
                //最初は空白を印刷する。
                addressTextBox.Text = "";
                nameTextBox.Text = "";
                memberCodeTextBox.Text = "";
                // Blank labels get a dashed border. The shared line controls keep their last
                // style, so each branch must set it.
                if (this.showLine == true)
                {
                    this.leftLine.LineStyle = LineStyle.Dash;
                    this.topLine.LineStyle = LineStyle.Dash;
                    this.rightLine.LineStyle = LineStyle.Dash;
                    this.bottomLine.LineStyle = LineStyle.Dash;
                }
            }
            else
            {
                // データを詰める
                var customer = customerList[dataCounter - Math.Max(dummyDataCount - 1, 0)];

                var addressCharSize = GetReportCharSize(ResourceManager.LabelConfig.Label.ToAddressFontSize);
                var nameCharSize = GetReportCharSize(ResourceManager.LabelConfig.Label.ToNameFontSize);
                var memberCodeCharSize = GetReportCharSize(ResourceManager.LabelConfig.Label.MemberCodeFontSize);

                // If the joined address name parts are wider than the address box at the
                // configured size, GetTextList2 is asked for a two-line address.
                var joinedAddressName = customer.Address.Name2 + customer.Address.Name3;
                var isTwoLineAddress = GraphicsUtil.GetStringSize(joinedAddressName, GetFont(ResourceManager.LabelConfig.Label.ToAddressFontSize), GraphicsUnit.Inch).Width > this.addressTextBox.Width;

                var textList = customer.Address.GetTextList2(true, true, ResourceManager.LabelConfig.Label.PostCodeHeader, isTwoLineAddress);

                // The font is shrunk until the widest address line fits the box, and the same size
                // is used for every line.
                var adjustAddressFontSize = GetAdjustFontSize(textList, this.addressTextBox.Width, addressCharSize.Width, ResourceManager.LabelConfig.Label.ToAddressFontSize);

                String textTemp = "";
                // Empty lines are skipped so there are no blank gaps, and lines are joined with
                // newlines; two extra newlines are then appended at the end.
                foreach (String text in textList)
                {
                    if (text != "")
                    {
                        if (textTemp != "")
                        {
                            textTemp += Environment.NewLine;
                        }
                        textTemp += text;
                    }
                }
                textTemp = textTemp + Environment.NewLine + Environment.NewLine;

                //フォントのサイズを調整した値を入れて、入力した住所を設定する。
                this.addressTextBox.Font = this.GetFont(adjustAddressFontSize);
                this.addressTextBox.Text = textTemp;

                var adjustNameFontSize = GetAdjustFontSize(new List<String> { customer.Name.ToString() + ResourceManager.LabelConfig.Label.Honorific }, this.nameTextBox.Width, nameCharSize.Width, ResourceManager.LabelConfig.Label.ToNameFontSize);

                //フォントのサイズを調整した値を入れて、入力した宛先を設定する。
                this.nameTextBox.Font = this.GetFont(adjustNameFontSize);
                // The name text is the full name plus the configured honorific, the same string
                // that sized the font above.
                this.nameTextBox.Text = customer.Name.ToString() + ResourceManager.LabelConfig.Label.Honorific;

                if (ResourceManager.LabelConfig.Label.PrintMemberCode)
                {
                    var memberText = "member001"; //会員番号を仮置き
                    var adjustMemberCodeFontSize = GetAdjustFontSize(new List<String> { memberText }, this.memberCodeTextBox.Width, memberCodeCharSize.Width, ResourceManager.LabelConfig.Label.MemberCodeFontSize);

                    //フォントのサイズを調整した値を入れて、入力した宛先を設定する。
                    this.memberCodeTextBox.Font = this.GetFont(adjustMemberCodeFontSize);
                    this.memberCodeTextBox.Alignment = DataDynamics.ActiveReports.TextAlignment.Center;
                    this.memberCodeTextBox.Text = customer.MemberCode;
                }
                else
                {
                    // The text box is hidden when member codes are off. Because the control is
                    // shared, nothing here makes it visible again for later labels.
                    this.memberCodeTextBox.Visible = false;
                }
                if (showLine == true)
                {
                    this.leftLine.LineStyle = DataDynamics.ActiveReports.LineStyle.Solid;
                    this.topLine.LineStyle = DataDynamics.ActiveReports.LineStyle.Solid;
                    this.rightLine.LineStyle = DataDynamics.ActiveReports.LineStyle.Solid;
                    this.bottomLine.LineStyle = DataDynamics.ActiveReports.LineStyle.Solid;
                }
            }
            // The counter is incremented only after the record is filled, so that the EOF check
            // and the customer index above both use the value from before this call.
            dataCounter++;
        }

        private void LabelReport_PageEnd(object sender, EventArgs eArgs)
        {
        }

        private void LabelReport_PageStart(object sender, EventArgs eArgs)
        {
        }


        /// <summary>
        /// Moves the name box directly under the address box and the member-code box under the name
        /// box, using their heights at print time. Unlike Initialize, no 0.01 inch gap is added.
        /// </summary>
        private void Detail_BeforePrint(object sender, EventArgs eArgs)
        {
            this.nameTextBox.Location = new System.Drawing.PointF(this.nameTextBox.Location.X, this.addressTextBox.Location.Y + this.addressTextBox.Height);

            this.memberCodeTextBox.Location = new System.Drawing.PointF(this.memberCodeTextBox.Location.X, this.nameTextBox.Location.Y + this.nameTextBox.Height);
        }

        private void Detail_Format(Object sender, EventArgs eArgs)
        {
            // Zero-based position of the record just fetched, since FetchData has already
            // incremented dataCounter.
            var index = dataCounter - 1;

            // Each label at a nonzero multiple of RowCount * ColumnCount starts a new page. For
            // example, with 4 rows and 3 columns, index 12 breaks the page and index 3 moves to
            // row 1.
            if (index != 0 && (index % (ResourceManager.LabelConfig.Label.RowCount * ResourceManager.LabelConfig.Label.ColumnCount) == 0))
            {
                this.Detail.NewPage = DataDynamics.ActiveReports.NewPage.Before;
                this.rowIndex = 0;
            }
            else
            {
                // This must be reset every time, or the Before set on a page-start label would
                // stay on the shared section and break the page for every later label.
                this.Detail.NewPage = DataDynamics.ActiveReports.NewPage.None;
                if (index != 0 && index % ResourceManager.LabelConfig.Label.ColumnCount == 0)
                {
                    this.rowIndex++;
                }
            }
            // The last row on a page gets only the label height, and every other row also gets the
            // vertical gap below it. With 4 rows, the label at index 9 is in row 3 and gets no
            // gap.
            if (this.rowIndex == ResourceManager.LabelConfig.Label.RowCount - 1)
            {
                this.Detail.Height = MathUtil.MilimeterToInch(ResourceManager.LabelConfig.Label.LabelHeight) - 0.0025F;
            }
            else
            {
                this.Detail.Height = MathUtil.MilimeterToInch(ResourceManager.LabelConfig.Label.LabelHeight) - 0.0025F + MathUtil.MilimeterToInch(ResourceManager.LabelConfig.Label.VerticalSpace);
            }
        }

        public void InitializeReport()
        {
            // Loads the layout from the embedded resource named here, then binds each control by
            // its position in Detail.Controls. If the order of controls in that layout changes,
            // these casts fail or bind the wrong control.
            this.LoadLayout(this.GetType(), "Cloud.SalonFactory.Main.DM.Report.LabelReport.rpx");
            this.Detail = ((DataDynamics.ActiveReports.Detail)(this.Sections["Detail"]));
            this.rightLine = ((DataDynamics.ActiveReports.Line)(this.Detail.Controls[0]));
            this.addressTextBox = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[1]));
            this.leftLine = ((DataDynamics.ActiveReports.Line)(this.Detail.Controls[2]));
            this.nameTextBox = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[3]));
            this.topLine = ((DataDynamics.ActiveReports.Line)(this.Detail.Controls[4]));
            this.bottomLine = ((DataDynamics.ActiveReports.Line)(this.Detail.Controls[5]));
            this.memberCodeTextBox = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[6]));
            // These handlers are attached after the controls are bound, because they read those
            // fields when the report runs.
            this.DataInitialize += new System.EventHandler(this.LabelReport_DataInitialize);
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.LabelReport_FetchData);
            this.PageEnd += new System.EventHandler(this.LabelReport_PageEnd);
            this.PageStart += new System.EventHandler(this.LabelReport_PageStart);
            this.Detail.BeforePrint += new System.EventHandler(this.Detail_BeforePrint);
            this.Detail.Format += new System.EventHandler(this.Detail_Format);
        }
    }
}
