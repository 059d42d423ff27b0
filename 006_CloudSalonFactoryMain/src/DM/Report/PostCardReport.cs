/*
 * Builds one postcard page per customer through ActiveReports events. DataInitialize creates the
 * postal-code fields, FetchData feeds one customer per detail, and Detail_Format forces a new page
 * after each detail, so page i belongs to customer i. ReportEnd then draws the recipient and
 * sender text straight onto each rendered page, vertically or horizontally. Those drawing methods
 * share the startX/startY/endX/endY fields and the page's current font and alignment, so each
 * block sets these before it draws. InitializeReport must run before Initialize, because
 * Initialize configures the controls that InitializeReport binds.
 */
namespace Cloud.SalonFactory.Main.DM.Report {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using DataDynamics.ActiveReports;
    using DataDynamics.ActiveReports.Document;
    using Cloud.SalonFactory.Common.Sys;
    using Cloud.SalonFactory.Client.Drawing;
    using Cloud.SalonFactory.Client.Data.DTO;
    using Cloud.SalonFactory.Client.Data.DAO;
    using Cloud.SalonFactory.Client.Sys;
    using Cloud.SalonFactory.Common.Types;
    using Cloud.SalonFactory.Common.Util;
    using Cloud.Commons;
    using System.Reflection;

    /// <summary>
    /// Http://www.datadynamics.com/reportsguide40/support/helpCenter.htm#Samples/C%23/SimpleLabels.htm%3FTocPath%3DActiveReports%252FSamples01%2520for%252032-bit%2520.NET%252FSamples%2520%2528C%2523%2529%2520for%252032-bit%2520.NET%7C____6
    /// </summary>
    public class PostCardReport : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Used only by SetFontFamily, to log a warning when the configured address font cannot be
        /// built.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Page i is drawn from entry i in ReportEnd. FetchData walks the list with dataIndex, and
        /// a null list ends data at once.
        /// </summary>
        private IList<Customer> customerList;
        /// <summary>
        /// Index of the next customer FetchData hands out. It starts at 0 and rises by one per
        /// record, and data ends when it equals the list count.
        /// </summary>
        private int dataIndex;
        /// <summary>
        /// Working text area in inches, rewritten block by block by the drawing methods. The
        /// vertical layout sets startX, startY and endY and reads only DrawHeight; the horizontal
        /// layout sets all four.
        /// </summary>
        private float startX;
        private float endX;
        private float startY;
        private float endY;

        /// <summary>
        /// Filled by SetFontFamily. GetFont(false, ...) uses it, so SetFontFamily must run before
        /// any text font is built.
        /// </summary>
        private String fontFamily = "";

        /// <summary>はがき印刷レポート</summary>
        /// <param name="customerList">印刷素先客様リスト</param>
        /// <param name="paperKind">用紙サイズ</param>
        /// <param name="drawBackGraound">背景印刷有無</param>
        /// <param name="showPostCardRect">ハガキ枠線印刷有無</param>
        public PostCardReport(IList<Customer> customerList, PaperKind paperKind, Boolean drawBackGraound, Boolean showPostCardRect, Boolean showLine) {

            // Loads the layout and binds the control fields; Initialize below dereferences those
            // controls, so this call has to come first.
            this.InitializeReport();
                        
            // Kept for FetchData and ReportEnd. Initialize itself does not read it.
            this.customerList = customerList;

            // Each flag picks between styling a group of controls and hiding it.
            this.Initialize(paperKind, drawBackGraound, showPostCardRect, showLine);
        }

        /// <summary>
        /// Sets up paper, margins and detail geometry, then frame lines, fonts, border lines and
        /// the background, and finally shifts the sender postal-code boxes.
        /// </summary>
        private void Initialize(PaperKind paperKind, Boolean drawBackGraound, Boolean showPostCardRect, Boolean showLine) {

            // 用紙サイズ
            if (paperKind == PaperKind.Custom) {
                // For a custom paper kind, the printer name is cleared and explicit width and
                // height are set before PaperKind is assigned.
                this.Document.Printer.PrinterName = "";
                this.PageSettings.PaperWidth = MathUtil.MilimeterToInch(101F);  // 用紙サイズをカスタムにしてサイズ指定
                this.PageSettings.PaperHeight = MathUtil.MilimeterToInch(149F);// 用紙サイズをカスタムにしてサイズ指定
            }
            this.PageSettings.PaperKind = paperKind;
            this.PageSettings.Orientation = PageOrientation.Portrait;
            // Left and top margins come from the config in millimetres, converted to inches; right
            // and bottom are zero.
            this.PageSettings.Margins = new DataDynamics.ActiveReports.Document.Margins(MathUtil.MilimeterToInch(ResourceManager.PostCardConfig.LeftMargin), MathUtil.MilimeterToInch(ResourceManager.PostCardConfig.TopMargin), 0, 0);
            this.Detail.CanGrow = false;
            this.Detail.ColumnCount = 1;
            this.Detail.ColumnDirection = ColumnDirection.DownAcross;
            this.Detail.KeepTogether = false;
            // Detail height is a fixed page height minus the top margin, and CanGrow is off, so
            // one detail fills exactly one page.
            this.Detail.Height = 5.8267717F - this.PageSettings.Margins.Top;
            // The break sits at the bottom of the detail and stays disabled until FetchData
            // delivers a record.
            this.PageBreak.Location = new PointF(0, this.Detail.Height);
            this.PageBreak.Enabled = false;

            //ハガキ枠
            if (showPostCardRect) {
                Shape.LineColor = SalonFactoryCommon.FORE_COLOR_RED;
                Shape1.LineColor = SalonFactoryCommon.FORE_COLOR_RED;
                Shape2.LineColor = SalonFactoryCommon.FORE_COLOR_RED;
                Shape3.LineColor = SalonFactoryCommon.FORE_COLOR_RED;
                Line.LineColor = SalonFactoryCommon.FORE_COLOR_RED;
                Shape4.LineColor = SalonFactoryCommon.FORE_COLOR_RED;
                Shape5.LineColor = SalonFactoryCommon.FORE_COLOR_RED;
                Shape6.LineColor = SalonFactoryCommon.FORE_COLOR_RED;
                fromAddressShape1.LineColor = SalonFactoryCommon.FORE_COLOR_RED;
                fromAddressShape2.LineColor = SalonFactoryCommon.FORE_COLOR_RED;
                fromAddressShape3.LineColor = SalonFactoryCommon.FORE_COLOR_RED;
                fromAddressShape4.LineColor = SalonFactoryCommon.FORE_COLOR_RED;
                fromAddressShape5.LineColor = SalonFactoryCommon.FORE_COLOR_RED;
                fromAddressShape6.LineColor = SalonFactoryCommon.FORE_COLOR_RED;
                fromAddressShape7.LineColor = SalonFactoryCommon.FORE_COLOR_RED;
            } else {
                Shape.Visible = false;
                Shape1.Visible = false;
                Shape2.Visible = false;
                Shape3.Visible = false;
                Line.Visible = false;
                Shape4.Visible = false;
                Shape5.Visible = false;
                Shape6.Visible = false;
                fromAddressShape1.Visible = false;
                fromAddressShape2.Visible = false;
                fromAddressShape3.Visible = false;
                fromAddressShape4.Visible = false;
                fromAddressShape5.Visible = false;
                fromAddressShape6.Visible = false;
                fromAddressShape7.Visible = false;
            }

            // Must run before the text-size calculations below, which call GetFont(false, ...).
            // The postal-code labels use the address-number font and do not depend on it.
            SetFontFamily();

            // 郵便番号枠
            addressNumLabel1.Font = GetFont(true, 18);
            addressNumLabel2.Font = GetFont(true, 18);
            addressNumLabel3.Font = GetFont(true, 18);
            addressNumLabel4.Font = GetFont(true, 18);
            addressNumLabel5.Font = GetFont(true, 18);
            addressNumLabel6.Font = GetFont(true, 18);
            addressNumLabel7.Font = GetFont(true, 18);
            shopAddressNum1Label.Font = GetFont(true, 12);
            shopAddressNum2Label.Font = GetFont(true, 12);
            shopAddressNum3Label.Font = GetFont(true, 12);
            shopAddressNum4Label.Font = GetFont(true, 12);
            shopAddressNum5Label.Font = GetFont(true, 12);
            shopAddressNum6Label.Font = GetFont(true, 12);
            shopAddressNum7Label.Font = GetFont(true, 12);

            // Keeps the left margin plus the print width at 100 mm; a wider margin narrows the
            // printable width by the same amount.
            PrintWidth = MathUtil.MilimeterToInch(100) - PageSettings.Margins.Left;


            //罫線
            if (showLine) {
                leftLine.Size = new SizeF(0, Detail.Height - 0.0025F);
                rightLine.Size = new SizeF(0, Detail.Height - 0.0025F);
                topLine.Size = new SizeF(PrintWidth - 0.0025F, 0);
                bottomLine.Size = new SizeF(PrintWidth - 0.0025F, 0);

                leftLine.Location = new PointF(0.0025F, 0.0025F);
                rightLine.Location = new PointF(PrintWidth - 0.0025F, 0.0025F);
                topLine.Location = new PointF(0.0025F, 0.0025F);
                bottomLine.Location = new PointF(0.0025F, Detail.Height - 0.0025F);
            } else {
                leftLine.Visible = false;
                rightLine.Visible = false;
                topLine.Visible = false;
                bottomLine.Visible = false;
            }

            //背景
            if (drawBackGraound) {
                picture.Size = new SizeF(PrintWidth, Detail.Height);
                picture.Location = new PointF(0, 0);
                picture.Image = this.GetBackgroundImage();
                picture.PictureAlignment = PictureAlignment.TopLeft;
                picture.SendToBack();
            } else {
                picture.Visible = false;
            }

            // Runs last because it moves the sender boxes and labels that were styled above.
            // DrawVerticalPostCard and HorizontalPostCard later read fromAddressShape1's Y
            // position.
            this.SetFromAddressNumLocation();
        }


        /// <summary>
        /// アドレス番号の値設定
        /// </summary>
        /// <param name="addressNumber">アドレス番号</param>
        /// <param name="baseFieldName">フィールド名の接頭辞</param>
        private void SetAddressNumberFields(AddressNumber addressNumber, String baseFieldName) {

            // Each character of this string goes into one field, starting at baseFieldName + "1".
            // For example, "1234567" with "AddressNum" fills AddressNum1 = '1' through AddressNum7
            // = '7'.
            String num = addressNumber.ToString("");

            for (int i = 0; i < num.Length; i++) {

                String fieldName = baseFieldName + (i + 1).ToString();

                // Stops at the first field that does not exist, so extra characters are dropped.
                // When the string is shorter, the later fields keep their old values, which is why
                // FetchData blanks them first.
                if (!this.Fields.Contains(fieldName)) {
                    return;
                }

                // The value assigned is a char, not a string.
                this.Fields[fieldName].Value = num[i];
            }
        }

        /// <summary>文字列フォント取得</summary>
        /// <param name="isAddressNumber">住所番号フォントか</param>
        /// <returns>フォント</returns>
        private Font GetFont(Boolean isAddressNumber, Single size) {

            // Postal-code fonts use the configured address-number family; all other text uses
            // fontFamily. Each call creates a new Font.
            var family = isAddressNumber ? ResourceManager.PostCardConfig.AddressNumFont : this.fontFamily;
            return new Font(family, size);
        }
        
        /// <summary>送り主住所番号枠位置セット</summary>
        private void SetFromAddressNumLocation() {

            // These locals shadow the startY/endY fields, which are left untouched here.
            Single startY;
            Single endY;

            // Kinds "Y" and "S" share the same offsets, and "N" sits 0.57 in lower. Any other kind
            // returns and leaves the layout positions as designed.
            switch (ResourceManager.PostCardConfig.PostCardKind) {
                case "N": {
                        startY = 5.393F;
                        endY = 5.431F;

                        break;
                    }
                case "Y":
                    {
                        startY = 4.823F;
                        endY = 4.861F;
                        break;
                    }
                case "S": {
                        startY = 4.823F;
                        endY = 4.861F;
                        break;
                    }
                default: {
                        return;
                    }
            }

            // Only the Y coordinate changes and X is kept. Labels go 0.038 in below their boxes.
            Shape[] shapes = { fromAddressShape1, fromAddressShape2, fromAddressShape3, fromAddressShape4, fromAddressShape5, fromAddressShape6, fromAddressShape7 };
            foreach (var shape in shapes) {
                shape.Location = new PointF(shape.Location.X, startY);
            }

            Label[] labels = new [] {
                this.shopAddressNum1Label, 
                this.shopAddressNum2Label, 
                this.shopAddressNum3Label, 
                this.shopAddressNum4Label, 
                this.shopAddressNum5Label, 
                this.shopAddressNum6Label, 
                this.shopAddressNum7Label
            };
            foreach (var label in labels) {
                label.Location = new PointF(label.Location.X, endY);
            }
        }

        /// <summary>印字範囲の幅(単位：inch)</summary>
        private float DrawWidth {
            // Meaningful only after HorizontalPostCard has set endX. The sender block there
            // changes startX, which narrows this width.
            get { return this.endX - this.startX; }
        }

        /// <summary>印字範囲の高さ(単位：inch)</summary>
        private float DrawHeight {
            // Both layouts set startY and endY, so this is the vertical room available for a
            // column.
            get { return this.endY - this.startY; }
        }

        /// <summary>
        /// 文字サイズ(単位：inch)取得
        /// 文字間隔が大きいので1.1で割る処理を採用
        /// </summary>
        private SizeF GetReportCharSize(float fontSize) {

            // Measures a full-width "Ｗ" in inches at the given size and scales both sides by 0.89.
            // For example, a measured 0.20 × 0.25 in becomes 0.178 × 0.2225 in.
            SizeF size = new SizeF();
            // The 1×1 bitmap exists only to provide a Graphics whose unit can be set to inches for
            // measuring.
            using (var graphics = Graphics.FromImage(new Bitmap(1, 1))) {
                graphics.PageUnit = GraphicsUnit.Inch;
                size = GraphicsUtil.GetStringSize("Ｗ", GetFont(false, fontSize), graphics.PageUnit);
            }

            // 文字の上下幅を1.1にしているので文字サイズも修正
            return new SizeF(size.Width * 0.89F, size.Height * 0.89F);
        }

        /// <summary>
        /// 指定された最大幅に収まるように調整したフォントサイズを取得
        /// </summary>
        /// <param name="texts">テキストリスト</param>
        /// <param name="max">最大幅</param>
        /// <param name="charSize">小さい方の文字サイズ</param>
        /// <param name="fontSize">フォントサイズ</param>
        /// <param name="isVertical">縦書きか</param>
        /// <returns>フォントサイズ</returns>
        private float GetAdjustFontSize(IList<string> texts, float max, float charSize, float fontSize, Boolean isVertical)
        {
            // Picks the longest text, then shrinks the font size in 0.5 steps until that text fits
            // within max. If it already fits, the incoming fontSize is returned unchanged.
            using (var graphics = Graphics.FromImage(new Bitmap(1, 1)))
            {
                graphics.PageUnit = GraphicsUnit.Inch;

                // Starts empty so the first text always wins. On ties the earlier text is kept,
                // and an empty list leaves width 0, so no shrinking happens.
                string longestText = "";
                var font = GetFont(false, fontSize);

                // 最長テキストの取得
                foreach (string text in texts)
                {
                    // Vertical text is compared by character count and horizontal text by measured
                    // width. Proportional glyphs can make a shorter string wider.
                    if (isVertical)
                    {
                        if (longestText.Length < text.Length)
                        {
                            longestText = text;
                        }
                    }
                    else
                    {
                        var size1 = GraphicsUtil.GetStringSize(longestText, font, graphics.PageUnit);
                        var size2 = GraphicsUtil.GetStringSize(text, font, graphics.PageUnit);

                        if (size1.Width < size2.Width)
                        {
                            longestText = text;
                        }
                    }
                }

                // 最長テキストの幅取得

                float width;
                if (!isVertical)
                {
                    var size = GraphicsUtil.GetStringSize(longestText, font, graphics.PageUnit);
                    width = size.Width;
                }
                else {
                    // Vertical width is the per-character height times the character count. The
                    // charSize parameter is used only here, for the first estimate.
                    width = charSize * longestText.Length;
                }

                // 最大幅より大きい場合、フォントサイズを変更してもう一度計算する
                while (width >= max && fontSize > 0.5F)
                {
                    // The loop runs while width >= max, so text exactly at the limit still
                    // shrinks, and it stops once fontSize is 0.5 or less. Example: vertical, max
                    // 3.0, char height 0.2, 16 characters gives 3.2, so the size drops by 0.5 and
                    // the text is remeasured until 16 × the new height is below 3.0.
                    fontSize -= 0.5F;
                    if(isVertical){
                        charSize = GetReportCharSize(fontSize).Height;
                        width = charSize * longestText.Length;
                    }
                    else
                    {
                        font = GetFont(false, fontSize);
                        width = GraphicsUtil.GetStringSize(longestText, font, graphics.PageUnit).Width;
                    }
                    
                }
            }

            return fontSize;
        }

        private Image GetBackgroundImage()
        {
            Image result;

            // The 1×1 graphics supplies the screen DPI that sizes the bitmap. At 96 dpi the height
            // is (int)(5.8267717 × 96) = 559 px, truncated by the cast.
            using( var gr = Graphics.FromImage(new Bitmap(1, 1)) ){

                result = new Bitmap(
                    (int)(gr.DpiX * MathUtil.MilimeterToInch(100)),
                    (int)(gr.DpiY * 5.8267717F));

                Image backgroundImage;
                // Kinds "Y" and "S" get their own resource images, and every other kind gets the
                // default.
                switch (ResourceManager.PostCardConfig.PostCardKind) {
                    case "Y": backgroundImage = Cloud.SalonFactory.Main.Properties.Resources.PostCardNenga; break;
                    case "S": backgroundImage = Cloud.SalonFactory.Main.Properties.Resources.PostCardShochumimai; break;
                    default: backgroundImage = Cloud.SalonFactory.Main.Properties.Resources.PostCardNormal; break;
                }

                using (Graphics g = Graphics.FromImage(result)) {
                    // The chosen image is stretched over the whole bitmap with bicubic
                    // interpolation, ignoring its own aspect ratio.
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.DrawImage(backgroundImage, 0, 0, result.Width, result.Height);
                }
            }

            return result;
        }

        /// <summary>フォントファミリー設定</summary>
        private void SetFontFamily() {

            // Building a throwaway Font tests the configured family. If that throws, a fixed
            // fallback family is used and the exception message is logged as a warning.
            try {
                new Font(ResourceManager.PostCardConfig.AddressFont, 1);
                fontFamily = ResourceManager.PostCardConfig.AddressFont;
            } catch (Exception ex) {
                fontFamily = "ＭＳ 明朝";
                logger.Warn("フォントエラー。 例外：" + ex.Message);
            }
        }

        /// <summary>縦書きはがき出力</summary>
        /// <param name="customer">顧客</param>
        /// <param name="pageIndex">ページインデックス</param>
        /// <param name="fromName">送り主名</param>
        private void DrawVerticalPostCard(Customer customer, int pageIndex, String fromName) {

            // Character cells for the five text blocks at their configured sizes; each one is
            // replaced only if its block has to shrink.
            SizeF toAddressfontSize = this.GetReportCharSize(ResourceManager.PostCardConfig.ToAddressFontSize);
            SizeF toNameFontSize = this.GetReportCharSize(ResourceManager.PostCardConfig.ToNameFontSize);
            SizeF fromAddressFontSize = this.GetReportCharSize(ResourceManager.PostCardConfig.FromAddressFontSize);
            SizeF fromShopNameFontSize = this.GetReportCharSize(ResourceManager.PostCardConfig.FromShopNameFontSize);
            SizeF fromNameFontSize = this.GetReportCharSize(ResourceManager.PostCardConfig.FromNameFontSize);

            // Font and alignment are settings held by the page, not by each call, so every block
            // below resets them before it draws.
            this.Document.Pages[pageIndex].TextAlignment = DataDynamics.ActiveReports.TextAlignment.Near;
            this.Document.Pages[pageIndex].VerticalText = true;
            this.Document.Pages[pageIndex].VerticalTextAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Top;

            // Right edge of the recipient address columns; lines are laid out leftwards from here.
            this.startX = 3.6F + MathUtil.MilimeterToInch(ResourceManager.PostCardConfig.LeftMargin);
            this.startY = 1.181F + MathUtil.MilimeterToInch(ResourceManager.PostCardConfig.TopMargin);
            // Columns end 0.05 in above the sender postal-code boxes, as positioned by
            // SetFromAddressNumLocation, shifted by the top margin.
            this.endY = this.fromAddressShape1.Location.Y - 0.05F + MathUtil.MilimeterToInch(ResourceManager.PostCardConfig.TopMargin);

            #region 送り先住所

            // Compares the character count of Name2 + Name3, times the character height, with the
            // available height. The result is passed to GetTextList2.
            bool isOneLine = (customer.Address.Name2 + customer.Address.Name3).Length * toAddressfontSize.Height > this.DrawHeight;
            IList<string> texts = customer.Address.GetTextList2(false, true, "", isOneLine);
            float fontSize = this.GetAdjustFontSize(texts, this.DrawHeight, toAddressfontSize.Height, ResourceManager.PostCardConfig.ToAddressFontSize, true);
            // Re-measures the cell only when the size shrank, so the column width matches the font
            // actually used.
            if (fontSize != ResourceManager.PostCardConfig.ToAddressFontSize)
            {
                toAddressfontSize = this.GetReportCharSize(fontSize);
            }
            this.Document.Pages[pageIndex].Font = GetFont(false, fontSize);

            for (int i = 0; i < texts.Count; i++ )
            {
                var text = texts[i];

                // 縦書き回転処理
                foreach (Char c in new [] { '‐', '－'})
                {
                    text = text.Replace(c, '─');
                }

                // The last line is bottom-aligned to endY and the others start at startY. Example:
                // endY 4.5, height 0.18 and 5 characters give 4.5 − 0.9 = 3.6.
                float startY = i == texts.Count -1 ? this.endY - toAddressfontSize.Height * texts[i].Length : this.startY;

                this.Document.Pages[pageIndex].DrawText(
                    text,
                    new RectangleF(
                        this.startX - toAddressfontSize.Width * (i + 1), 
                        startY, 
                        toAddressfontSize.Width, 
                        this.DrawHeight));
            }
            #endregion

            #region 送り先顧客名

            // The name column starts slightly lower than the address columns, and endY is
            // unchanged.
            this.startY = 1.304F + MathUtil.MilimeterToInch(ResourceManager.PostCardConfig.TopMargin);
            {

                float y = this.startY;
                float h = 0;

                fontSize = this.GetAdjustFontSize(
                    new string[] { customer.Name.ToString() + ResourceManager.PostCardConfig.Honorific },
                    this.DrawHeight,
                    toNameFontSize.Height,
                    ResourceManager.PostCardConfig.ToNameFontSize,
                    true);
                if (fontSize != ResourceManager.PostCardConfig.ToNameFontSize)
                {
                    toNameFontSize = GetReportCharSize(fontSize);
                }

                // Centres the name column across margin plus print width. Example: PrintWidth 3.7,
                // left margin 0.2 and width 0.3 give (3.9 − 0.3) / 2 + 0.2 = 2.0.
                this.startX = (this.PrintWidth + this.PageSettings.Margins.Left - toNameFontSize.Width) / 2F + MathUtil.MilimeterToInch(ResourceManager.PostCardConfig.LeftMargin);
                this.Document.Pages[pageIndex].Font = GetFont(false, fontSize);

                // The surname box gets an extra half character of height as a gap before the first
                // name. Two characters at 0.4 in give 1.0 in.
                h = toNameFontSize.Height * (customer.Name.Surname.Length + 0.5F);
                this.Document.Pages[pageIndex].DrawText(
                    customer.Name.Surname,
                    new RectangleF(
                        this.startX,
                        y,
                        toNameFontSize.Width,
                        h));

                // Each part starts where the previous box ended.
                y += h;
                // The first-name box height is based on the first-name length.
                h = toNameFontSize.Height * customer.Name.Firstname.Length;
                this.Document.Pages[pageIndex].DrawText(
                    customer.Name.Firstname,
                    new RectangleF(
                        this.startX,
                        y,
                        toNameFontSize.Width,
                        h));

                y += h;
                h = toNameFontSize.Height * ResourceManager.PostCardConfig.Honorific.Length;
                int deltaCount = 0;
                foreach (Char c in ResourceManager.PostCardConfig.Honorific)
                {
                    if (c == '　') deltaCount++;
                }

                // The box height still uses the untrimmed honorific length.
                this.Document.Pages[pageIndex].DrawText(
                    ResourceManager.PostCardConfig.Honorific.TrimStart('　'),
                    new RectangleF(
                        this.startX,
                        y + toNameFontSize.Height * deltaCount,
                        toNameFontSize.Width,
                        h));
            }
            #endregion

            #region 送り主住所


            // The sender block starts near the left edge and grows rightwards. Kind "S" starts it
            // lower than the other kinds.
            this.startX = 0.232F + MathUtil.MilimeterToInch(ResourceManager.PostCardConfig.LeftMargin);
            this.startY = (ResourceManager.PostCardConfig.PostCardKind == "S" ? 2.756F : 2.362F) + MathUtil.MilimeterToInch(ResourceManager.PostCardConfig.TopMargin);

            // 送り主名を印刷する場合
            if (ResourceManager.PostCardConfig.PrintFromName && fromName != "")
            {
                // The sender name is drawn only when enabled and non-empty. It takes the leftmost
                // column, centred vertically, and pushes the shop block right by one name-column
                // width.
                fontSize = this.GetAdjustFontSize(
                    new[] { fromName },
                    this.DrawHeight,
                    fromNameFontSize.Height,
                    ResourceManager.PostCardConfig.FromNameFontSize,
                    true);
                if (fontSize != ResourceManager.PostCardConfig.FromNameFontSize)
                {
                    fromNameFontSize = GetReportCharSize(fontSize);
                }

                this.Document.Pages[pageIndex].Font = GetFont(false, fontSize);
                this.Document.Pages[pageIndex].VerticalTextAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
                this.Document.Pages[pageIndex].DrawText(
                    fromName,
                    new RectangleF(
                        this.startX,
                        this.startY,
                        fromNameFontSize.Width,
                        this.DrawHeight));

                this.startX += fromNameFontSize.Width;
            }

            // 送り主住所を印刷する場合
            if (ResourceManager.PostCardConfig.PrintFromAddress)
            {

                // The shop name column comes first, then the shop address lines.
                fontSize = this.GetAdjustFontSize(
                    new string[] { ResourceManager.Shop.Name },
                    this.DrawHeight,
                    fromShopNameFontSize.Height,
                    ResourceManager.PostCardConfig.FromShopNameFontSize,
                    true);
                if (fontSize != ResourceManager.PostCardConfig.FromAddressFontSize)
                {
                    fromShopNameFontSize = GetReportCharSize(fontSize);
                }

                this.Document.Pages[pageIndex].Font = GetFont(false, fontSize);
                this.Document.Pages[pageIndex].VerticalTextAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Middle;
                this.Document.Pages[pageIndex].DrawText(
                    ResourceManager.Shop.Name,
                    new RectangleF(
                        this.startX,
                        this.startY,
                        fromShopNameFontSize.Width,
                        this.DrawHeight));

                this.startX += fromShopNameFontSize.Width;

                // Same single-line test as for the recipient, using the sender address character
                // height.
                isOneLine = (ResourceManager.Shop.Address.Name2 + ResourceManager.Shop.Address.Name3).Length * fromAddressFontSize.Height > this.DrawHeight;
                texts = ResourceManager.Shop.Address.GetTextList2(false, true, "", isOneLine);
                fontSize = this.GetAdjustFontSize(texts, this.DrawHeight, fromAddressFontSize.Height, ResourceManager.PostCardConfig.FromAddressFontSize, true);
                if (fontSize != ResourceManager.PostCardConfig.FromAddressFontSize) {
                    fromAddressFontSize = GetReportCharSize(fontSize);
                }
                
                // startX moves one address column before any line is drawn, which leaves a
                // column-wide gap after the shop name.
                this.startX += fromAddressFontSize.Width;

                this.Document.Pages[pageIndex].Font = GetFont(false, fontSize);
                this.Document.Pages[pageIndex].VerticalTextAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Top;
                
                // Lines are drawn from last to first while moving right, so the first line lands
                // in the rightmost column, the same order as the recipient block.
                for (int i = texts.Count - 1; i >= 0 ; i--)
                {
                    String text = texts[i];

                    // 縦書き回転処理
                    foreach (Char c in new[] { '‐', '－' })
                    {
                        text = text.Replace(c, '─');
                    }

                    this.Document.Pages[pageIndex].DrawText(
                        text,
                        new RectangleF(
                            this.startX,
                            this.startY,
                            fromAddressFontSize.Width,
                            this.DrawHeight));

                    this.startX += fromAddressFontSize.Width;
                }
            }
            #endregion
        }

        /// <summary>横書きはがき出力</summary>
        /// <param name="customer">顧客</param>
        /// <param name="pageIndex">ページインデックス</param>
        /// <param name="fromName">送り主名</param>
        private void HorizontalPostCard(Cloud.SalonFactory.Client.Data.DTO.Customer customer, int pageIndex, String fromName)
        {
            // Cell sizes here are used by width rather than height when fitting horizontal text.
            SizeF toAddressfontSize = this.GetReportCharSize(ResourceManager.PostCardConfig.ToAddressFontSize);
            SizeF toNameFontSize = this.GetReportCharSize(ResourceManager.PostCardConfig.ToNameFontSize);
            SizeF fromAddressFontSize = this.GetReportCharSize(ResourceManager.PostCardConfig.FromAddressFontSize);
            SizeF fromShopNameFontSize = this.GetReportCharSize(ResourceManager.PostCardConfig.FromShopNameFontSize);
            SizeF fromNameFontSize = this.GetReportCharSize(ResourceManager.PostCardConfig.FromNameFontSize);

            this.Document.Pages[pageIndex].TextAlignment = DataDynamics.ActiveReports.TextAlignment.Near;
            // Clears the vertical mode that DrawVerticalPostCard may have left on this page
            // object.
            this.Document.Pages[pageIndex].VerticalText = false;

            // These locals hold the margins in inches and shadow the startX/startY fields.
            float startX = MathUtil.MilimeterToInch(ResourceManager.PostCardConfig.LeftMargin);
            float startY = MathUtil.MilimeterToInch(ResourceManager.PostCardConfig.TopMargin);

            // The left edge depends on the card kind: "N" 0.335 in, "Y" 1.25 in, any other 1.57
            // in. The right edge is fixed at 3.6 in, so kind "N" gets 3.265 in of width.
            this.startX = ResourceManager.PostCardConfig.PostCardKind == "N" ? 0.335F : ResourceManager.PostCardConfig.PostCardKind == "Y" ? 1.25F : 1.57F;
			this.startX += startX;
            this.endX = 3.600F + startX;

            this.startY = 1.574F + startY;
            // The bottom limit sits 0.05 in above the sender postal-code boxes, as in the vertical
            // layout.
            this.endY = this.fromAddressShape1.Location.Y - 0.05F + startY;

            // 送り先住所

            float y = this.startY;
            
            Boolean isOneLine;
            // Measured at the configured size, before any shrinking, against the current draw
            // width.
            SizeF size = GraphicsUtil.GetStringSize(customer.Address.Name2 + customer.Address.Name3, GetFont(false, ResourceManager.PostCardConfig.ToAddressFontSize), GraphicsUnit.Inch);
            isOneLine = size.Width > this.DrawWidth;

            IList<string> texts = customer.Address.GetTextList2(false, true, "", isOneLine);
            float adjustFontSize = this.GetAdjustFontSize(texts, this.DrawWidth, toAddressfontSize.Width, ResourceManager.PostCardConfig.ToAddressFontSize, false);
            if (adjustFontSize != ResourceManager.PostCardConfig.ToAddressFontSize) {
                toAddressfontSize = GetReportCharSize(adjustFontSize);
            }

            // Joins the non-empty lines with newlines. Two trailing newlines make the measured
            // height include a two-line gap below the address.
            String addressText = ""; 
            foreach (String line in texts) {
                if (line == "") continue;

                if (addressText != "") {
                    addressText += Environment.NewLine;
                }

                addressText += line;
            }
            addressText += Environment.NewLine + Environment.NewLine;

            // Measured with the adjusted font so the box height and the following y step match the
            // drawn text.
            size = GraphicsUtil.GetStringSize(addressText, GetFont(false, adjustFontSize), GraphicsUnit.Inch);
            this.Document.Pages[pageIndex].Font = GetFont(false, adjustFontSize);
            this.Document.Pages[pageIndex].DrawText(addressText,
                new RectangleF(
                    this.startX,
                    y,
                    this.DrawWidth,
                    size.Height));

            y += size.Height;

            // 送り先名称

            adjustFontSize = this.GetAdjustFontSize(
                new string[] { customer.Name.ToString() + ResourceManager.PostCardConfig.Honorific },
                this.DrawWidth, 
                toNameFontSize.Width, 
                ResourceManager.PostCardConfig.ToNameFontSize, 
                false);

            if (adjustFontSize != ResourceManager.PostCardConfig.ToNameFontSize) {
                toNameFontSize = GetReportCharSize(adjustFontSize);
            }
            
            // The name is placed at least at the vertical centre of a 148 mm card: h = (148 mm −
            // name height) / 2. If the address block ends lower, the name follows it instead.
            float h = ( MathUtil.MilimeterToInch(148) - toNameFontSize.Height) / 2;
            if( h > y) y =  h;

            this.Document.Pages[pageIndex].Font = GetFont(false, adjustFontSize);
            // The recipient name is centred across the draw width.
            this.Document.Pages[pageIndex].TextAlignment = DataDynamics.ActiveReports.TextAlignment.Center;
            this.Document.Pages[pageIndex].DrawText(
                customer.Name.ToString() + ResourceManager.PostCardConfig.Honorific,
                new RectangleF(
                    this.startX,
                    y,
                    this.DrawWidth,
                    toNameFontSize.Height));

            y += toNameFontSize.Height;

            // 送り主情報

            this.startX = 1.574F + startX;
            // The sender block stacks upwards from endY. From 1.574 in, the draw width is 3.6 −
            // 1.574 = 2.026 in.
            y = this.endY;

            // Far alignment right-aligns the sender name and shop name inside the narrowed area.
            this.Document.Pages[pageIndex].TextAlignment = DataDynamics.ActiveReports.TextAlignment.Far;

            // 送り主名を印刷する場合
            if (ResourceManager.PostCardConfig.PrintFromName && fromName != "")
            {
                // Each block is drawn in a box ending at the current y, after which y moves up.
                adjustFontSize = this.GetAdjustFontSize(
                    new[]{fromName},
                    this.DrawWidth,
                    fromNameFontSize.Width,
                    ResourceManager.PostCardConfig.FromNameFontSize,
                    false);
                if (adjustFontSize != ResourceManager.PostCardConfig.FromNameFontSize) {
                    fromNameFontSize = GetReportCharSize(adjustFontSize);
                }

                this.Document.Pages[pageIndex].Font = GetFont(false, adjustFontSize);
                this.Document.Pages[pageIndex].DrawText(
                    fromName,
                    new RectangleF(
                        this.startX,
                        y - fromNameFontSize.Height,
                        this.DrawWidth,
                        fromNameFontSize.Height));
            }
            
            // y moves up one name-line height whether or not the name was drawn, so the shop
            // block's position does not depend on PrintFromName.
            y -= fromNameFontSize.Height;

            // 送り主住所を印刷する場合
            if (ResourceManager.PostCardConfig.PrintFromAddress)
            {
                adjustFontSize = this.GetAdjustFontSize(
                    new[]{ResourceManager.Shop.Name},
                    this.DrawWidth,
                    fromShopNameFontSize.Width,
                    ResourceManager.PostCardConfig.FromShopNameFontSize,
                    false);

                if (adjustFontSize != ResourceManager.PostCardConfig.FromAddressFontSize) {
                    fromShopNameFontSize = GetReportCharSize(adjustFontSize);
                }

                this.Document.Pages[pageIndex].Font = GetFont(false, adjustFontSize);
                this.Document.Pages[pageIndex].DrawText(
                    ResourceManager.Shop.Name,
                    new RectangleF(
                        this.startX,
                        y - fromShopNameFontSize.Height,
                        this.DrawWidth,
                        fromShopNameFontSize.Height));

                y -= fromShopNameFontSize.Height;

                // The single-line test uses the configured address size, before shrinking.
                size = GraphicsUtil.GetStringSize(
                    ResourceManager.Shop.Address.Name2 + ResourceManager.Shop.Address.Name3, 
                    GetFont(false, ResourceManager.PostCardConfig.FromAddressFontSize), GraphicsUnit.Inch);
                
                isOneLine = size.Width > this.DrawWidth;

                texts = ResourceManager.Shop.Address.GetTextList2(false, true, "", isOneLine);
                adjustFontSize = this.GetAdjustFontSize(texts, this.DrawWidth, fromAddressFontSize.Width, ResourceManager.PostCardConfig.FromAddressFontSize, false);
                if (adjustFontSize != ResourceManager.PostCardConfig.FromAddressFontSize) {
                    fromAddressFontSize = GetReportCharSize(adjustFontSize);
                }

                addressText = "";
                foreach (String line in texts) {
                    if (line == "") continue;

                    if (addressText != "") {
                        addressText += Environment.NewLine;
                    }

                    addressText += line;
                }
                // The two trailing newlines add blank space below the address, inside the box that
                // ends at y.
                addressText += Environment.NewLine + Environment.NewLine;

                size = GraphicsUtil.GetStringSize(addressText, GetFont(false, adjustFontSize), GraphicsUnit.Inch);
                this.Document.Pages[pageIndex].Font = GetFont(false, adjustFontSize);
                // The address lines are left-aligned, unlike the right-aligned names above them.
                this.Document.Pages[pageIndex].TextAlignment = DataDynamics.ActiveReports.TextAlignment.Near;
                this.Document.Pages[pageIndex].DrawText(addressText,
                    new RectangleF(
                        this.startX,
                        y - size.Height,
                        this.DrawWidth,
                        size.Height));
            }
        }

        /// <summary>
        /// データ初期化時のイベント
        /// </summary>
        /// <param name="eArgs"></param>
        private void PostCardReport_DataInitialize(object sender, System.EventArgs eArgs) {

            // Creates the seven recipient postal-code fields that FetchData fills for each
            // customer.
            for (int i = 1; i < 8; i++) {
                this.Fields.Add("AddressNum" + i.ToString());
            }

            // Shop fields exist only when the sender address is printed. They are filled once
            // here, so every page shows the same shop code.
            if (ResourceManager.PostCardConfig.PrintFromAddress) {
                for (int i = 1; i < 8; i++) {
                    this.Fields.Add("ShopAddressNum" + i.ToString());
                }
                this.SetAddressNumberFields(
                    ResourceManager.Shop.Address.Number,
                    "ShopAddressNum");
            }
        }

        /// <summary>
        /// ページ印刷次ページデータ取得時イベント
        /// </summary>
        /// <param name="eArgs"></param>
        private void PostCardReport_FetchData(
            object sender,
            DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs) {

            // Ends the data when there is no list or every customer has been handed out. An empty
            // list produces no detail pages.
            if (this.customerList == null || this.customerList.Count == this.dataIndex) {

                eArgs.EOF = true;

                return;
            }

            // Blanks all seven fields first, so a shorter code does not keep digits from the
            // previous customer.
            this.Fields["AddressNum1"].Value = "";
            this.Fields["AddressNum2"].Value = "";
            this.Fields["AddressNum3"].Value = "";
            this.Fields["AddressNum4"].Value = "";
            this.Fields["AddressNum5"].Value = "";
            this.Fields["AddressNum6"].Value = "";
            this.Fields["AddressNum7"].Value = "";

            this.SetAddressNumberFields(
                this.customerList[this.dataIndex].Address.Number,
                "AddressNum");

            this.dataIndex++;

            eArgs.EOF = false;

            // Turned on once the first record arrives; Initialize leaves it disabled.
            this.PageBreak.Enabled = true;
        }

        /// <summary>
        /// 印刷終了時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eArgs"></param>
        private void PostCardReport_ReportEnd(object sender, System.EventArgs eArgs) {

            // Resolves the sender name once for all pages. With an employee code set, an unknown
            // employee gives ""; otherwise the free-text name from the config is used.
            String fromName = "";

            if (ResourceManager.PostCardConfig.PrintFromName) {

                if (ResourceManager.PostCardConfig.FromEmployeeCode != "") {

                    EmployeeDao dao = EmployeeDao.Create();

                    Employee employee = dao.GetEmployee(ResourceManager.PostCardConfig.FromEmployeeCode);

                    fromName = employee == null ? "" : employee.Name.ToString();
                }
                else {
                    fromName = ResourceManager.PostCardConfig.FromFreeName;
                }
            }

            // Page i pairs with customer i, which holds because Detail_Format starts a new page
            // after each detail. Pages without a matching customer are skipped.
            for (int i = 0; i < this.Document.Pages.Count; i++) {

                if (customerList.Count - 1 >= i) {
                    // Direction "V" selects the vertical layout; any other value draws
                    // horizontally.
                    if (ResourceManager.PostCardConfig.AddressDirection == "V") {
                        this.DrawVerticalPostCard(customerList[i], i, fromName);
                    }
                    else {
                        this.HorizontalPostCard(customerList[i], i, fromName);
                    }
                }
            }
        }

        /// <summary>
        /// Forces a page break after every detail, giving one postcard page per customer.
        /// </summary>
        private void Detail_Format(object sender, System.EventArgs eArgs) {

            this.Detail.NewPage = NewPage.After;
        }

        #region ActiveReports 設計サポート

        /// <summary>
        /// Loads the embedded layout and binds controls by their position in Detail.Controls, so
        /// these indexes must match the control order in the layout. It then wires the four event
        /// handlers.
        /// </summary>
        public void InitializeReport()
        {
            this.LoadLayout(this.GetType(), "Cloud.SalonFactory.Main.DM.Report.PostCardReport.rpx");
            this.Detail = ((DataDynamics.ActiveReports.Detail)(this.Sections["Detail"]));
            this.Shape1 = ((DataDynamics.ActiveReports.Shape)(this.Detail.Controls[0]));
            this.Shape = ((DataDynamics.ActiveReports.Shape)(this.Detail.Controls[1]));
            this.Shape2 = ((DataDynamics.ActiveReports.Shape)(this.Detail.Controls[2]));
            this.Shape3 = ((DataDynamics.ActiveReports.Shape)(this.Detail.Controls[3]));
            this.Line = ((DataDynamics.ActiveReports.Line)(this.Detail.Controls[4]));
            this.Shape4 = ((DataDynamics.ActiveReports.Shape)(this.Detail.Controls[5]));
            this.Shape5 = ((DataDynamics.ActiveReports.Shape)(this.Detail.Controls[6]));
            this.Shape6 = ((DataDynamics.ActiveReports.Shape)(this.Detail.Controls[7]));
            this.addressNumLabel1 = ((DataDynamics.ActiveReports.Label)(this.Detail.Controls[8]));
            this.addressNumLabel2 = ((DataDynamics.ActiveReports.Label)(this.Detail.Controls[9]));
            this.addressNumLabel3 = ((DataDynamics.ActiveReports.Label)(this.Detail.Controls[10]));
            this.addressNumLabel4 = ((DataDynamics.ActiveReports.Label)(this.Detail.Controls[11]));
            this.addressNumLabel5 = ((DataDynamics.ActiveReports.Label)(this.Detail.Controls[12]));
            this.addressNumLabel6 = ((DataDynamics.ActiveReports.Label)(this.Detail.Controls[13]));
            this.addressNumLabel7 = ((DataDynamics.ActiveReports.Label)(this.Detail.Controls[14]));
            this.fromAddressShape1 = ((DataDynamics.ActiveReports.Shape)(this.Detail.Controls[15]));
            this.shopAddressNum1Label = ((DataDynamics.ActiveReports.Label)(this.Detail.Controls[16]));
            this.fromAddressShape2 = ((DataDynamics.ActiveReports.Shape)(this.Detail.Controls[17]));
            this.fromAddressShape3 = ((DataDynamics.ActiveReports.Shape)(this.Detail.Controls[18]));
            this.fromAddressShape4 = ((DataDynamics.ActiveReports.Shape)(this.Detail.Controls[19]));
            this.fromAddressShape5 = ((DataDynamics.ActiveReports.Shape)(this.Detail.Controls[20]));
            this.fromAddressShape6 = ((DataDynamics.ActiveReports.Shape)(this.Detail.Controls[21]));
            this.fromAddressShape7 = ((DataDynamics.ActiveReports.Shape)(this.Detail.Controls[22]));
            this.shopAddressNum2Label = ((DataDynamics.ActiveReports.Label)(this.Detail.Controls[23]));
            this.shopAddressNum3Label = ((DataDynamics.ActiveReports.Label)(this.Detail.Controls[24]));
            this.shopAddressNum4Label = ((DataDynamics.ActiveReports.Label)(this.Detail.Controls[25]));
            this.shopAddressNum5Label = ((DataDynamics.ActiveReports.Label)(this.Detail.Controls[26]));
            this.shopAddressNum6Label = ((DataDynamics.ActiveReports.Label)(this.Detail.Controls[27]));
            this.shopAddressNum7Label = ((DataDynamics.ActiveReports.Label)(this.Detail.Controls[28]));
            this.PageBreak = ((DataDynamics.ActiveReports.PageBreak)(this.Detail.Controls[29]));
            this.leftLine = ((DataDynamics.ActiveReports.Line)(this.Detail.Controls[30]));
            this.rightLine = ((DataDynamics.ActiveReports.Line)(this.Detail.Controls[31]));
            this.topLine = ((DataDynamics.ActiveReports.Line)(this.Detail.Controls[32]));
            this.bottomLine = ((DataDynamics.ActiveReports.Line)(this.Detail.Controls[33]));
            this.picture = ((DataDynamics.ActiveReports.Picture)(this.Detail.Controls[34]));
            this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.PostCardReport_FetchData);
            this.ReportEnd += new System.EventHandler(this.PostCardReport_ReportEnd);
            this.DataInitialize += new System.EventHandler(this.PostCardReport_DataInitialize);
            this.Detail.Format += new System.EventHandler(this.Detail_Format);
        }

        #endregion

        /// <summary>
        /// Every control field below is assigned only in InitializeReport.
        /// </summary>
        private Detail Detail;
        private Shape Shape1;
        private PageBreak PageBreak;
        private Shape Shape;
        private Shape Shape2;
        private Shape Shape3;
        private Line Line;
        private Shape Shape4;
        private Shape Shape5;
        private Shape Shape6;
        private Label addressNumLabel1;
        private Label addressNumLabel2;
        private Label addressNumLabel3;
        private Label addressNumLabel4;
        private Label addressNumLabel5;
        private Label addressNumLabel6;
        private Label addressNumLabel7;
        private Shape fromAddressShape1;
        private Label shopAddressNum1Label;
        private Shape fromAddressShape2;
        private Shape fromAddressShape3;
        private Shape fromAddressShape4;
        private Shape fromAddressShape5;
        private Shape fromAddressShape6;
        private Shape fromAddressShape7;
        private Label shopAddressNum2Label;
        private Label shopAddressNum3Label;
        private Label shopAddressNum4Label;
        private Label shopAddressNum5Label;
        private Label shopAddressNum6Label;
        private Label shopAddressNum7Label;
        private Line leftLine;
        private Line rightLine;
        private Line topLine;
        private Line bottomLine;
        private Picture picture;
    }
}
