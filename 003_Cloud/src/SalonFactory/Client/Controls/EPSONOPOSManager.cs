using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Client.Controls
{
    /// <summary>
    /// OPOSコントロール
    /// </summary>
    public class EPSONOPOSManager : AbstractOPOSManagerBase
    {
        #region 定数

        /// <summary>
        /// OPOS values passed to the printer control: the receipt station code used for every print
        /// call in this file, alignment codes where negative numbers choose left, center or right
        /// instead of a dot position, the QR code symbology, and the two rotation modes given to
        /// RotatePrint.
        /// </summary>
        private const int PTR_S_RECEIPT = 2;
        private const int PTR_AL_LEFT = -1;
        private const int PTR_AL_CENTER = -2;
        private const int PTR_AL_RIGHT = -3;
        private const int PTR_BCS_QRCODE = -13;
        private const int PTR_RP_NORMAL = 1;
        /// <summary>
        /// Passed to RotatePrint by PrintReceipt before its wide layout; PTR_RP_NORMAL is passed
        /// afterwards to end the rotated block.
        /// </summary>
        private const int PTR_RP_LEFT90 = 258;

        #endregion

        #region フィールド

        /// <summary>
        /// The three hosted controls. If creating one fails in the constructor, every member that
        /// touches it later fails inside its own try block and falls back to its logged default
        /// result.
        /// </summary>
        private AxOposCashDrawer_1_11_Lib.AxOPOSCashDrawer axOPOSCashDrawer1;
        private AxOposLineDisplay_1_11_Lib.AxOPOSLineDisplay axOPOSLineDisplay1;
        private AxOposPOSPrinter_1_11_Lib.AxOPOSPOSPrinter axOPOSPOSPrinter1;

        /// <summary>
        /// Line display window numbers, -1 meaning not created. normalWindowNo is the full-screen
        /// window set up by ClearDisplay, marqueeWindowNo the one-row scrolling window made by
        /// MarqueeStart, and goukeiWindowNo the second-row window made by DisplayTotalPrice for the
        /// total.
        /// </summary>
        private int normalWindowNo = -1;
        private int marqueeWindowNo = -1;
        private int goukeiWindowNo = -1;

        #endregion

        #region イベント

        /// <summary>
        /// Backing delegate for StatusUpdated; StatusUpdatedEvent only builds and raises an event
        /// when at least one handler is attached.
        /// </summary>
        private OPOSStatusUpdateEventHandler statusUpdated;
        /// <summary>
        /// Explicit accessors over the private delegate. MethodImplOptions.Synchronized locks on
        /// this instance during add and remove, so two threads subscribing at once do not lose a
        /// handler.
        /// </summary>
        public override event OPOSStatusUpdateEventHandler StatusUpdated
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.statusUpdated += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.statusUpdated -= value;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Creates and configures each OPOS control, initializes it between BeginInit and EndInit,
        /// adds it to Controls and then subscribes to its status event. Each control has its own
        /// try/catch, so a missing or broken driver for one device only logs an error and does not
        /// stop the others from being created.
        /// </summary>
        public EPSONOPOSManager() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EPSONOPOSManager));
            // Layout stays suspended while the three children are added; ResumeLayout(false) at
            // the end resumes it without forcing an immediate layout pass.
            this.SuspendLayout();
            //
            // axOPOSPOSPrinter1
            //
            try
            {
                this.axOPOSPOSPrinter1 = new AxOposPOSPrinter_1_11_Lib.AxOPOSPOSPrinter();
                ((System.ComponentModel.ISupportInitialize)(this.axOPOSPOSPrinter1)).BeginInit();
                this.axOPOSPOSPrinter1.Enabled = true;
                this.axOPOSPOSPrinter1.Location = new System.Drawing.Point(3, 108);
                this.axOPOSPOSPrinter1.Name = "axOPOSPOSPrinter1";
                this.axOPOSPOSPrinter1.Size = new System.Drawing.Size(35, 42);
                this.axOPOSPOSPrinter1.TabIndex = 2;
                this.Controls.Add(this.axOPOSPOSPrinter1);
                ((System.ComponentModel.ISupportInitialize)(this.axOPOSPOSPrinter1)).EndInit();
                // The status handler is attached only after EndInit, so status changes from the
                // printer are forwarded through StatusUpdatedEvent from here on.
                this.axOPOSPOSPrinter1.StatusUpdateEvent += axOPOSPOSPrinter1_StatusUpdateEvent;
            }
            catch (Exception ex)
            {
                // A failure here is only logged; later printer calls then fail inside their own
                // try blocks and return their defaults.
                logger.Error("プリンタエラー");
                logger.Error(ex);
            }
            //
            // axOPOSCashDrawer1
            //
            try
            {
                this.axOPOSCashDrawer1 = new AxOposCashDrawer_1_11_Lib.AxOPOSCashDrawer();
                ((System.ComponentModel.ISupportInitialize)(this.axOPOSCashDrawer1)).BeginInit();
                this.axOPOSCashDrawer1.Enabled = true;
                this.axOPOSCashDrawer1.Location = new System.Drawing.Point(3, 3);
                this.axOPOSCashDrawer1.Name = "axOPOSCashDrawer1";
                this.axOPOSCashDrawer1.Size = new System.Drawing.Size(35, 45);
                this.axOPOSCashDrawer1.TabIndex = 0;
                this.Controls.Add(this.axOPOSCashDrawer1);
                ((System.ComponentModel.ISupportInitialize)(this.axOPOSCashDrawer1)).EndInit();
                this.axOPOSCashDrawer1.StatusUpdateEvent += axOPOSCashDrawer1_StatusUpdateEvent;
            }
            catch (Exception ex)
            {
                // Same handling as the printer: logged, and drawer members fall back to their
                // defaults later.
                logger.Error("キャッシュドロワエアー");
                logger.Error(ex);
            }

            // 
            // axOPOSLineDisplay1
            // 
            try
            {
                this.axOPOSLineDisplay1 = new AxOposLineDisplay_1_11_Lib.AxOPOSLineDisplay();
                ((System.ComponentModel.ISupportInitialize)(this.axOPOSLineDisplay1)).BeginInit();
                this.axOPOSLineDisplay1.Enabled = true;
                this.axOPOSLineDisplay1.Location = new System.Drawing.Point(3, 54);
                this.axOPOSLineDisplay1.Name = "axOPOSLineDisplay1";
                this.axOPOSLineDisplay1.Size = new System.Drawing.Size(35, 48);
                this.axOPOSLineDisplay1.TabIndex = 1;
                this.Controls.Add(this.axOPOSLineDisplay1);
                ((System.ComponentModel.ISupportInitialize)(this.axOPOSLineDisplay1)).EndInit();
                // The display's status event is wired like the others, but its handler raises
                // nothing.
                this.axOPOSLineDisplay1.StatusUpdateEvent += axOPOSLineDisplay1_StatusUpdateEvent;
            }
            catch (Exception ex)
            {
                logger.Error("ラインディスプレイエラー");
                logger.Error(ex);
            }
            // 
            // OPOSControl
            // 
            this.Name = "OPOSControl";
            // The overall size fits the three 35-pixel-wide controls stacked at y = 3, 54 and 108.
            this.Size = new System.Drawing.Size(41, 154);
            this.ResumeLayout(false);

        }

        #endregion

        #region OPOSイベント処理

        /// <summary>
        /// Passes the device's raw status value and its text from GetPrinterStatusText on to
        /// subscribers, tagged as a printer update.
        /// </summary>
        private void axOPOSPOSPrinter1_StatusUpdateEvent(object sender, AxOposPOSPrinter_1_11_Lib._IOPOSPOSPrinterEvents_StatusUpdateEventEvent e)
        {
            StatusUpdatedEvent(e.data, GetPrinterStatusText(e.data), DeviceType.Printer);
        }

        /// <summary>
        /// Line display status changes are received but produce no StatusUpdated event.
        /// </summary>
        private void axOPOSLineDisplay1_StatusUpdateEvent(object sender, AxOposLineDisplay_1_11_Lib._IOPOSLineDisplayEvents_StatusUpdateEventEvent e)
        {
        }

        /// <summary>
        /// Passes the drawer's raw status value with its text, tagged as a cash drawer update.
        /// </summary>
        private void axOPOSCashDrawer1_StatusUpdateEvent(object sender, AxOposCashDrawer_1_11_Lib._IOPOSCashDrawerEvents_StatusUpdateEventEvent e)
        {
            StatusUpdatedEvent(e.data, GetCashDrawerStatusText(e.data), DeviceType.CashDrawer);
        }
        #endregion

        #region デバイスフラグ
        /// <summary>
        /// レシートプリンタと接続されているか
        /// </summary>
        public override bool IsPrinterConnect
        {
            // Connected means both claimed and enabled, the state ConnectPrinter reaches on
            // success. Any exception, such as one from a control that was never created, reads as
            // not connected.
            get
            {
                try
                {
                    return axOPOSPOSPrinter1.Claimed && axOPOSPOSPrinter1.DeviceEnabled;
                }catch(Exception ex) {
                    logger.Error(ex);
                    return false;
                }
            }
        }
        /// <summary>
        /// ビットマップが印刷できるかどうか
        /// </summary>
        public override bool IsPrintBitmap
        {
            get { 
                try { 
                    // Reads the receipt station's bitmap capability straight from the control; an
                    // exception gives false.
                    return axOPOSPOSPrinter1.CapRecBitmap; 
                } catch (Exception ex) {
                    logger.Error(ex);
                    return false;
                }
            }
        }
        /// <summary>
        /// レシートを回転させて印刷できるかどうか
        /// </summary>
        public override bool IsPrintHorizontalReceipt
        {
            get
            {
                try
                {
                    // A rotated receipt needs both a receipt station and left-90 rotation support,
                    // which is the mode PrintReceipt uses for its wide layout.
                    return axOPOSPOSPrinter1.CapRecPresent && axOPOSPOSPrinter1.CapRecLeft90;
                }
                catch (Exception ex) {
                    logger.Error(ex);
                    return false;
                }
            }
        }

        #endregion

        #region プリンタ制御



        /// <summary>
        // レシートプリンタのハードウェアの状態を取得
        /// InfoLevel の値	機能
        ///     PTR_CH_INTERNAL	short型で、与えられたパラメータ値を基に、使用可能な最上のレベルの検査を実行。
        ///     PTR_CH_EXTERNAL	short型で、OLE(OPOS)サービスオブジェクトが、データに現れないレシートプリンタの物理デバイスへ問い合わせを行うための診断情報を含む物理的なデータパスを取得。（または、パス上のデータ）
        ///     PTR_CH_INTERACTIVE	short型で、プログラムが動作可能な状態にするために、オペレータの追加アクションが必要になる診断情報を含む物理的なデータパスを取得。
        /// </summary>
        /// <param name="level">CheckHealth() </param>
        /// <returns></returns>
        public override int PrinterCheckHealth(int level)
        {
            // Returns whatever CheckHealth returns for the given level; -1 stands for an exception
            // thrown by the call.
            try
            {
                return axOPOSPOSPrinter1.CheckHealth(level);
            }
            catch (Exception ex) {
                logger.Error(ex);
                return -1;
            }
        }

        /// <summary>
        /// プリンターのOPOS接続テストを実行
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override bool ConnectPrinterTest(string name)
        {
            // Disconnects first so Open starts from a closed control, then reconnects by name. The
            // answer comes from IsPrinterConnect, not from ConnectPrinter's return value, so it
            // reflects the Claimed and DeviceEnabled flags as they stand; on success the printer
            // is left connected.
            try {
                DisconnectPrinter();
                ConnectPrinter(name);
                return IsPrinterConnect;
            }catch(Exception ex) {
                logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// QRコードを印刷
        /// </summary>
        /// <param name="word"></param>
        /// <param name="receiptWidth"></param>
        protected override void PrintQRCode(ReceiptTemplate.Word word, int receiptWidth)
        {
            // Turns the word's alignment and size flags into PrintBarCode arguments and prints
            // ContentsF1 as a QR code on the receipt station.
            try
            {
                int _eccNumber = 505;
                // _alignment starts at left, so an alignment kind other than L, C or R prints
                // left-aligned.
                int _width, _alignment = PTR_AL_LEFT;
                switch (word.ContentsAttribute.Alignment.Kind) {
                    case "L":
                        _alignment = PTR_AL_LEFT;
                        break;
                    case "C":
                        _alignment = PTR_AL_CENTER;
                        break;
                    case "R":
                        _alignment = PTR_AL_RIGHT;
                        break;
                }

                // Size flag L gives 222, S gives 74 and anything else 148. L is tested first, so a
                // word carrying both L and S gets 222.
                if(word.ContainsContentsSList("L"))
                {
                    _width = 222;
                }
                else if (word.ContainsContentsSList("S"))
                {
                    _width = 74;
                }
                else
                {
                    _width = 148;
                }

                // The same size value is passed as both the height and width arguments.
                axOPOSPOSPrinter1.PrintBarCode(PTR_S_RECEIPT, word.ContentsF1, 
                    _eccNumber,     //推奨値　04/08/14 505に再推奨値が変更
                    _width, //dots 768 * -> 74 388 -> 148
                    _width, //dots 768 * -> 74 388
                    _alignment, PTR_BCS_QRCODE);

            }catch(Exception ex) {
                // Errors are logged and not rethrown, so a caller printing a whole template
                // carries on with the next element.
                logger.Error(ex);
            }
        }

        /// <summary>
        /// ビットマップを印刷
        /// </summary>
        /// <param name="word"></param>
        /// <param name="receiptWidth"></param>
        protected override void PrintBitmap(ReceiptTemplate.Word word, int receiptWidth)
        {
            // Looks for the image first under the relative receiptImage folder, then at ContentsF1
            // itself; relative paths resolve against the current directory. For ContentsF1 =
            // logo.bmp, receiptImage\logo.bmp wins if it exists. If neither file exists, _filePath
            // stays empty and nothing is printed or logged.
            try {
                string _filePath = "";
                if (File.Exists("receiptImage\\" + word.ContentsF1))
                {
                    _filePath = "receiptImage\\" + word.ContentsF1;
                }
                else if (File.Exists(word.ContentsF1))
                {
                    _filePath = word.ContentsF1;
                }
                if (_filePath != "")
                {
                    // Same alignment mapping as PrintQRCode: L, C and R, with left for any other
                    // kind.
                    int _alignment = PTR_AL_LEFT;
                    switch (word.ContentsAttribute.Alignment.Kind)
                    {
                        case "L":
                            _alignment = PTR_AL_LEFT;
                            break;
                        case "C":
                            _alignment = PTR_AL_CENTER;
                            break;
                        case "R":
                            _alignment = PTR_AL_RIGHT;
                            break;
                    }
                    // The file is opened only to read the image's pixel width, which is passed as
                    // the width argument so the printer is asked for the image's own width.
                    var stream = File.OpenRead(_filePath);
                    int _width = Image.FromStream(stream).Width;
                    // The stream is closed before PrintBitmap, which receives only the path.
                    stream.Close();
                    axOPOSPOSPrinter1.PrintBitmap(PTR_S_RECEIPT, _filePath, _width, _alignment);
                }
            }catch(Exception ex) {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// レシートを縦に(58mmサイズ用)印刷
        /// </summary>
        /// <param name="template"></param>
        public override void PrintReceiptVertical(ReceiptTemplate template)
        {
            try
            {
                // Characters per line for this template's size. Half of it is the width of the
                // price field and of each footer column; for 32 characters that is 16.
                int receiptWidth = ResourceManager.ReceiptConfig.Receipt.GetRecLineChars(template.ReceiptWSize);
                ReceiptTemplate.Word _proviso = template.GetReceiptWord(ReceiptContentsKind.Proviso);
                ReceiptTemplate.Word _shop = template.GetReceiptWord(ReceiptContentsKind.ReceiptShopName);
                ReceiptTemplate.Word _address = template.GetReceiptWord(ReceiptContentsKind.ReceiptShopAddress);
                ReceiptTemplate.Word _tel = template.GetReceiptWord(ReceiptContentsKind.ReceiptShopTel);

                // Saved here and restored at the end, because the footer forces a line height of
                // 24.
                int _lineHeight = axOPOSPOSPrinter1.RecLineHeight;
                int _lineSpace = axOPOSPOSPrinter1.RecLineSpacing;

                // Today's date right-aligned, then the title in double size (argument 4), bold and
                // centered; EscapeSequence builds the escape codes put in front of the text.
                PrintLine(EscapeSequence(EscapeSequenceType.A_RIGHT) + DateTime.Today.ToString("yyyy年MM月dd日(ddd)"));
                PrintLine(EscapeSequence(EscapeSequenceType.S_DOUBLE, 4) + EscapeSequence(EscapeSequenceType.S_BOLD) +
                    EscapeSequence(EscapeSequenceType.A_CENTER) + "領 収 書");

                PrintLine("");
                // A blank underlined field in larger type where the customer's name is written by
                // hand, ending in 様.
                PrintLine(EscapeSequence(EscapeSequenceType.S_DOUBLE, 3) + EscapeSequence(EscapeSequenceType.S_UNDERLINE, 2) + "　　　　　    　　　　　　　　様");

                PrintLine("");
                string _price;
                // Without a slip, the price line is half a line of spaces so the underline still
                // marks an empty field. With a slip, the price is formatted as currency, followed
                // by " -" and right-aligned within half the line width.
                _price = template.Slip == null ? TextUtil.GetRepeatCharText(' ', receiptWidth / 2) :
                    TextUtil.GetAlignedText(template.Slip.Price.ToString("C", Money.GetCurrencyFormat()) + " -",
                            receiptWidth / 2, ReceiptContentsAttribute.AlignmentKind.Right.GetContentAlignment());
                PrintLine(EscapeSequence(EscapeSequenceType.S_UNDERLINE, 2) + EscapeSequence(EscapeSequenceType.S_DOUBLE, 4) + _price);
                
                // RESET drops the double size and underline before the acknowledgement line.
                PrintLine(EscapeSequence(EscapeSequenceType.RESET) + "上記正に領収しました");


                // Tax line: GetCenterSpaceText spreads the opening and closing phrases across the
                // full width; with no slip the tax amount is left out and only the two phrases are
                // printed.
                _price = template.Slip == null ? TextUtil.GetCenterSpaceText("（消費税等", "円を含みます）", receiptWidth, false) :
                    TextUtil.GetCenterSpaceText("（消費税等", template.Slip.Tax.ToString("C", Money.GetCurrencyFormat()) + "円を含みます）",
                            receiptWidth, false);
                PrintLine(EscapeSequence(EscapeSequenceType.RESET) + _price);

                // _price is reused from here as a scratch string for the proviso and the shop
                // name. A missing proviso word gives an empty line fitted to the width.
                _price = _proviso == null ? "" : "但し " + _proviso.ContentsF1;

                PrintLine(EscapeSequence(EscapeSequenceType.RESET) +
                    TextUtil.GetAdjustText(_price, receiptWidth));
                PrintLine("");

                string _shopText, _shopAddressText, _shopTelText;


                // Shop name: a missing word gives a blank line. A database source prints the
                // stored shop name. Otherwise the template text is printed, one printed line per
                // embedded line break, each line starting with the word's own escape codes.
                if (_shop == null)
                {
                    PrintLine("");
                }
                else {
                    _shopText = GetEscapeSequence(_shop.ContentsAttribute);
                    if (_shop.DataSourceKind.FromDatabase)
                    {
                        PrintLine(_shopText + ResourceManager.Shop.Name);
                    }
                    else
                    {
                        // CRLF is normalized to Environment.NewLine, and the text is split only
                        // when the first break comes after the first character; text that begins
                        // with a break goes to the else branch.
                        _price = _shop.ContentsF1.Replace("\r\n", Environment.NewLine);
                        if (_price.IndexOf(Environment.NewLine) > 0)
                        {
                            string[] _lines = _price.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                            foreach (string _line in _lines)
                            {
                                PrintLine(_shopText + _line);
                            }
                        }
                        else
                        {
                            // This branch prints ContentsF1 as stored, not the normalized copy.
                            PrintLine(_shopText + _shop.ContentsF1);
                        }
                    }
                }

                // Address: a missing word gives a blank line; otherwise it follows the same rules
                // as the shop name, except that a database address goes through AdujstAddress.
                if (_address == null)
                {
                    PrintLine("");
                }
                else {
                    _shopAddressText = GetEscapeSequence(_address.ContentsAttribute);
                    if (_address.DataSourceKind.FromDatabase)
                    {
                        // The width and the negated presence of flags "1" and "2" in the word's
                        // list are passed to AdujstAddress; _shopText is reused to hold the
                        // result.
                        _shopText = ResourceManager.Shop.Address.AdujstAddress(receiptWidth, !_address.ContainsContentsSList("1"),
                            !_address.ContainsContentsSList("2"));
                        PrintLine(_shopAddressText + _shopText);
                    }
                    else
                    {
                        _shopText = _address.ContentsF1.Replace("\r\n", Environment.NewLine);
                        if (_shopText.IndexOf(Environment.NewLine) > 0)
                        {
                            string[] _lines = _shopText.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                            foreach (string _line in _lines)
                            {
                                PrintLine(_shopAddressText + _line);
                            }
                        }
                        else
                        {
                            PrintLine(_shopAddressText + _address.ContentsF1);
                        }
                    }
                }

                // Telephone: a database source prints "TEL " plus the stored number; template text
                // is printed as is, without splitting on line breaks.
                if (_tel == null)
                {
                    PrintLine("");
                }
                else {
                    _shopTelText = GetEscapeSequence(_tel.ContentsAttribute);
                    if (_tel.DataSourceKind.FromDatabase)
                    {
                        PrintLine(_shopTelText + "TEL " + ResourceManager.Shop.Tel);
                    }
                    else
                    {
                        PrintLine(_shopTelText + _tel.ContentsF1);
                    }
                }
                PrintLine("");
                // A fixed note on how to store the receipt, followed by two blank lines before the
                // footer.
                PrintLine("※保管上のお願い");
                PrintLine("財布等で保管いただく場合、印刷面を内側に折って保管願います。");
                PrintLine("");
                PrintLine("");

                // Line height is forced to 24 with spacing equal to it for the footer's box
                // characters; the saved values are put back after the cut.
                axOPOSPOSPrinter1.RecLineHeight = 24;
                axOPOSPOSPrinter1.RecLineSpacing = axOPOSPOSPrinter1.RecLineHeight;

                // With no slip the label is just "No.".
                string _slipNo = "No." + (template.Slip == null ? "" : template.Slip.SlipNumber);
                // The footer has two columns, each half the line width: staff and slip number on
                // the left, and the revenue stamp box drawn with box characters on the right.
                int _oneLineWidth = receiptWidth / 2;                
                PrintLine(TextUtil.GetAlignedText("担当者　　　　", _oneLineWidth, ContentAlignment.TopCenter) +
                    TextUtil.GetAlignedText("┏━━━┓", _oneLineWidth,
                            ContentAlignment.TopCenter));
                PrintLine(TextUtil.GetAlignedText("━━━━━━━", _oneLineWidth, ContentAlignment.TopCenter) +
                    TextUtil.GetAlignedText("┃印　紙┃", _oneLineWidth,
                            ContentAlignment.TopCenter));
                // The slip label is padded with spaces up to 14 by GetByteCount's measure before
                // centering, so the left column keeps the same width. If each character counts
                // one, "No.12345" (8) gets 6 spaces.
                PrintLine(TextUtil.GetAlignedText(_slipNo + TextUtil.GetRepeatCharText(' ', 14 - TextUtil.GetByteCount(_slipNo)),
                            _oneLineWidth, ContentAlignment.TopCenter) + TextUtil.GetAlignedText("┗━━━┛", _oneLineWidth,
                            ContentAlignment.TopCenter));


                PrintLine("");
                PrintLine("");
                PrintLine("");
                // This layout never starts rotation; the call only sets normal mode before the cut
                // is queued.
                axOPOSPOSPrinter1.RotatePrint(PTR_S_RECEIPT, PTR_RP_NORMAL);
                this.CutReceipt();
                // Restores the line height and spacing saved at the start for whatever prints
                // next.
                axOPOSPOSPrinter1.RecLineHeight = _lineHeight;
                axOPOSPOSPrinter1.RecLineSpacing = _lineSpace;
            }catch(Exception ex) {
                // When a step throws, the remaining steps, including the cut and the restore, are
                // skipped and the error is logged.
                logger.Error(ex);
            }
        }

        /// <summary>
        /// レシートを印刷
        /// </summary>
        /// <param name="template"></param>
        private void PrintReceipt(ReceiptTemplate template)
        {
            try
            {
                if (ResourceManager.Shop.ReceiptWSize == 58)
                {
                    PrintReceiptVertical(template);
                    return;
                }

                // Left margin put in front of most lines of the rotated layout.
                string _spaces = TextUtil.GetRepeatCharText(' ', 14);

                ReceiptTemplate.Word _proviso = template.GetReceiptWord(ReceiptContentsKind.Proviso);
                ReceiptTemplate.Word _shop = template.GetReceiptWord(ReceiptContentsKind.ReceiptShopName);
                ReceiptTemplate.Word _address = template.GetReceiptWord(ReceiptContentsKind.ReceiptShopAddress);
                ReceiptTemplate.Word _tel = template.GetReceiptWord(ReceiptContentsKind.ReceiptShopTel);

                // Saved so they can be restored after the cut, as the rotated block changes them.
                int _lineHeight = axOPOSPOSPrinter1.RecLineHeight;
                int _lineSpace = axOPOSPOSPrinter1.RecLineSpacing;

                // Rotation is set before any line is sent; the lines printed between this call and
                // the one with PTR_RP_NORMAL form the rotated block.
                axOPOSPOSPrinter1.RotatePrint(PTR_S_RECEIPT, PTR_RP_LEFT90);

                // Title in double size and bold, centered in 32 columns, then RESET and the date
                // on the same line; the extra NewLine adds a blank line after it.
                PrintLine(_spaces + EscapeSequence(EscapeSequenceType.S_DOUBLE, 4) +
                    EscapeSequence(EscapeSequenceType.S_BOLD) +
                    TextUtil.GetAlignedText("領 収 書", 32, ReceiptContentsAttribute.AlignmentKind.Center.GetContentAlignment()) + " " +
                    EscapeSequence(EscapeSequenceType.RESET) + DateTime.Today.ToString("yyyy年MM月dd日(ddd)") + Environment.NewLine);

                PrintLine(EscapeSequence(EscapeSequenceType.S_DOUBLE, 3) + EscapeSequence(EscapeSequenceType.S_UNDERLINE, 2) + "　　　　　    　　　　　　　　様");

                PrintLine("");
                // Price right-aligned in 32 columns, or 32 spaces with no slip, printed after a
                // 13-space indent in underlined double size.
                string _price = template.Slip == null
                                                ? TextUtil.GetRepeatCharText(' ', 32)
                                                : TextUtil.GetAlignedText(template.Slip.Price.ToString("C", Money.GetCurrencyFormat()) + " -", 32, ReceiptContentsAttribute.AlignmentKind.Right.GetContentAlignment());

                PrintLine("             " + EscapeSequence(EscapeSequenceType.S_UNDERLINE, 2) + EscapeSequence(EscapeSequenceType.S_DOUBLE, 4) + _price);

                // From here to the end of the rotated block, line height is 24 with equal spacing.
                axOPOSPOSPrinter1.RecLineHeight = 24;
                axOPOSPOSPrinter1.RecLineSpacing = axOPOSPOSPrinter1.RecLineHeight;
                // The tax amount is right-aligned in 20 columns inside the acknowledgement
                // sentence, or 20 spaces with no slip.
                _price = template.Slip == null ? TextUtil.GetRepeatCharText(' ', 20)
                                               : TextUtil.GetAlignedText(template.Slip.Tax.ToString("C", Money.GetCurrencyFormat()), 20, ReceiptContentsAttribute.AlignmentKind.Right.GetContentAlignment());
                PrintLine(_spaces + EscapeSequence(EscapeSequenceType.RESET) +
                    "上記正に領収しました（消費税等" + _price + "円を含みます）");

                _price = _proviso == null ? "" : "但し " + _proviso.ContentsF1;

                // The right edge of three lines draws the stamp box: its top on the proviso line,
                // its middle on a blank 64-column line, and its bottom on the shop line, each
                // after 5 spaces.
                PrintLine(_spaces + EscapeSequence(EscapeSequenceType.RESET) +
                    TextUtil.GetAlignedText(_price, 64, ReceiptContentsAttribute.AlignmentKind.Left.GetContentAlignment()) +
                    TextUtil.GetRepeatCharText(' ', 5) + "┌───┐");
                PrintLine(_spaces + TextUtil.GetRepeatCharText(' ', 64) +
                    TextUtil.GetRepeatCharText(' ', 5) + "│印　紙│");

                // Shop name in 64 columns, aligned as the word specifies; a missing word gives an
                // empty string, so the box bottom moves left.
                _price = _shop == null ? "" : (_shop.DataSourceKind.FromDatabase
                                                    ? TextUtil.GetAlignedText(ResourceManager.Shop.Name, 64, _shop.ContentsAttribute.Alignment.GetContentAlignment())
                                                    : TextUtil.GetAlignedText(_shop.ContentsF1, 64, _shop.ContentsAttribute.Alignment.GetContentAlignment()));
                PrintLine(_spaces + EscapeSequence(EscapeSequenceType.RESET) + _price +
                    TextUtil.GetRepeatCharText(' ', 5) + "└───┘");

                // First address line: from the database, flag "1" makes it 64 blank columns and
                // otherwise shows 〒 followed by the address number; from the template it shows
                // ContentsF1.
                _price = _address == null
                                                ? ""
                                                : (_address.DataSourceKind.FromDatabase
                                                    ? (_address.ContainsContentsSList("1")
                                                        ? TextUtil.GetAlignedText("", 64, _address.ContentsAttribute.Alignment.GetContentAlignment())
                                                        : TextUtil.GetAlignedText("〒 " + ResourceManager.Shop.Address.Number, 64, _address.ContentsAttribute.Alignment.GetContentAlignment()))
                                                    : TextUtil.GetAlignedText(_address.ContentsF1, 64, _address.ContentsAttribute.Alignment.GetContentAlignment()));
                PrintLine(_spaces + EscapeSequence(EscapeSequenceType.RESET) + _price);

                // Second address line: from the database, flag "2" picks GetShortAddressName and
                // its absence GetMiddleAddressName; from the template it shows ContentsF2, whereas
                // the vertical layout uses ContentsF1 only.
                _price = _address == null
                                                ? ""
                                                : (_address.DataSourceKind.FromDatabase
                                                    ? (_address.ContainsContentsSList("2")
                                                        ? TextUtil.GetAlignedText(ResourceManager.Shop.Address.GetShortAddressName(), 64, _address.ContentsAttribute.Alignment.GetContentAlignment())
                                                        : TextUtil.GetAlignedText(ResourceManager.Shop.Address.GetMiddleAddressName(), 64, _address.ContentsAttribute.Alignment.GetContentAlignment()))
                                                    : TextUtil.GetAlignedText(_address.ContentsF2, 64, _address.ContentsAttribute.Alignment.GetContentAlignment()));
                PrintLine(_spaces + EscapeSequence(EscapeSequenceType.RESET) + _price);

                // Telephone line: "TEL " plus the stored number from the database, otherwise
                // ContentsF1, aligned in 64 columns.
                _price = _tel == null
                                                ? ""
                                                : (_tel.DataSourceKind.FromDatabase
                                                    ? TextUtil.GetAlignedText("TEL " + ResourceManager.Shop.Tel, 64, _tel.ContentsAttribute.Alignment.GetContentAlignment())
                                                    : TextUtil.GetAlignedText(_tel.ContentsF1, 64, _tel.ContentsAttribute.Alignment.GetContentAlignment()));
                PrintLine(_spaces + EscapeSequence(EscapeSequenceType.RESET) + _price);

                // Storage note in the left 64 columns, then 3 spaces and an underlined staff
                // field.
                PrintLine(_spaces + EscapeSequence(EscapeSequenceType.RESET) +
                    TextUtil.GetAlignedText("※保管上のお願い", 64, ReceiptContentsAttribute.AlignmentKind.Left.GetContentAlignment()) +
                    TextUtil.GetRepeatCharText(' ', 3) + EscapeSequence(EscapeSequenceType.S_UNDERLINE) + "担当者　　　　　");

                // With no slip the number prints as nine zeros, unlike the vertical layout, which
                // prints "No." alone.
                string _slipNo = "No." + (template.Slip == null ? "000000000" : template.Slip.SlipNumber);
                PrintLine(_spaces + EscapeSequence(EscapeSequenceType.RESET) +
                    TextUtil.GetAlignedText("財布等で保管いただく場合、印刷面を内側に折って保管願います。", 64, ReceiptContentsAttribute.AlignmentKind.Left.GetContentAlignment()) +
                    TextUtil.GetRepeatCharText(' ', 3) + _slipNo);

                // Ends the rotated block, queues the cut, then restores the saved line height and
                // spacing.
                axOPOSPOSPrinter1.RotatePrint(PTR_S_RECEIPT, PTR_RP_NORMAL);
                this.CutReceipt();
                axOPOSPOSPrinter1.RecLineHeight = _lineHeight;
                axOPOSPOSPrinter1.RecLineSpacing = _lineSpace;
            }catch(Exception ex) {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// 1行印刷
        /// </summary>
        /// <param name="text"></param>
        protected override void PrintLine(string text)
        {
            try
            {
                // Each call sends one line to the receipt station with Environment.NewLine
                // appended, so PrintLine("") feeds one blank line. A failure is logged for that
                // line only, and the caller's next lines are still attempted.
                axOPOSPOSPrinter1.PrintNormal(PTR_S_RECEIPT, text + Environment.NewLine);
            }catch(Exception ex) {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// テンプレートを使って印刷
        /// </summary>
        /// <param name="template"></param>
        public override void Print(ReceiptTemplate template)
        {
            try {
                // Dispatches on the template kind code: S prints the slip and cuts, J prints the
                // slip without a cut, R prints the formal receipt, which queues its own cut, and Q
                // prints the questionnaire. Any other code prints nothing.
                switch (template.ReceiptTemplateKind.Kind) {
                    case "S":
                        PrintSlipReceipt(template);
                        this.CutReceipt();
                        break;
                    case "J":
                        PrintSlipReceipt(template);
                        break;
                    case "R":
                        this.PrintReceipt(template);
                        break;
                    case "Q":
                        this.PrintQuestionnaire(template);
                        break;
                }
            }catch(Exception ex) {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// レシートをカット
        /// </summary>
        public override void CutReceipt()
        {
            try {
                // The cut travels as an escape sequence inside PrintNormal, so it reaches the
                // printer in order after the lines sent before it.
                axOPOSPOSPrinter1.PrintNormal(PTR_S_RECEIPT, EscapeSequence(EscapeSequenceType.CUT));
            }catch(Exception ex) {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// デバイスを接続
        /// </summary>
        /// <param name="name">論理デバイス名</param>
        public override bool ConnectPrinter(string name)
        {
            try
            {
                // Connects in the OPOS order Open, ClaimDevice, DeviceEnabled, then sets the
                // character set. Each step raises a status event with -1 as status and the
                // control's current result text, and writes a debug log.
                int result = axOPOSPOSPrinter1.Open(name);
                StatusUpdatedEvent(-1, "レシートプリンタへの接続・・・　" + GetPrinterResultCodeText(), DeviceType.Printer);
                logger.Debug("レシートプリンタへ接続");

                // open()で失敗した場合は、以下を実行しない
                if (result != Rs232e.OPOS_SUCCESS) {
                    logger.Error("レシートプリンタへ接続できません。" + GetPrinterResultCodeText());
                    StatusUpdatedEvent(-1, "レシートプリンタへ接続できません。" + GetPrinterResultCodeText(), DeviceType.Printer);
                    axOPOSPOSPrinter1.Close();
                    return false;
                }
                // Waits up to 1000 ms for exclusive access; success is judged from the Claimed
                // property, not from the returned code.
                result = axOPOSPOSPrinter1.ClaimDevice(1000);
                StatusUpdatedEvent(-1, "レシートプリンタへの排他アクセス権を取得・・・　" + GetPrinterResultCodeText(), DeviceType.Printer);
                logger.Debug("レシートプリンタへの排他アクセス権を取得");

                // ClaimDevice()で失敗した場合は、以下を実行しない
                if (!axOPOSPOSPrinter1.Claimed) {
                    // エラー処理
                    logger.Error("レシートプリンタの排他アクセス権を取得できません。" + GetPrinterResultCodeText());
                    StatusUpdatedEvent(-1, "レシートプリンタの排他アクセス権を取得できません。" + GetPrinterResultCodeText(), DeviceType.Printer);
                    axOPOSPOSPrinter1.Close();
                    return false;
                }

                // DeviceEnabledプロパティをtrueに設定する
                axOPOSPOSPrinter1.DeviceEnabled = true;
                StatusUpdatedEvent(-1, "レシートプリンタを使用可に設定・・・　" + GetPrinterResultCodeText(), DeviceType.Printer);
                logger.Debug("レシートプリンタを使用可に設定");

                // The character set is set after enabling, on each successful connect.
                axOPOSPOSPrinter1.CharacterSet = 932;
                StatusUpdatedEvent(-1, "レシートプリンタの文字コードを設定・・・　" + GetPrinterResultCodeText(), DeviceType.Printer);
                logger.Debug("レシートプリンタの文字コードを設定");
            }
            catch (Exception ex)
            {
                logger.Error("レシートプリンタ接続エラー", ex);
                return false;
            }

            int hoge = axOPOSPOSPrinter1.RecLineWidth;
            hoge = axOPOSPOSPrinter1.RecLineChars;

            return true;
        }

        /// <summary>
        /// デバイスを切断
        /// </summary>
        public override bool DisconnectPrinter()
        {
            // Undoes ConnectPrinter in reverse: disables only if enabled, releases only if
            // claimed, then always calls Close. It returns true whenever nothing throws; the
            // result codes of these calls only reach subscribers through the status events.
            try
            {
                if (axOPOSPOSPrinter1.DeviceEnabled)
                {
                    axOPOSPOSPrinter1.DeviceEnabled = false;
                    StatusUpdatedEvent(-1, "レシートプリンタを使用不可に設定・・・　" + GetPrinterResultCodeText(), DeviceType.Printer);
                    logger.Debug("レシートプリンタを使用不可に設定・・・　");
                }
                if (axOPOSPOSPrinter1.Claimed)
                {
                    axOPOSPOSPrinter1.ReleaseDevice();
                    StatusUpdatedEvent(-1, "レシートプリンタへの排他アクセス権を開放・・・　" + GetPrinterResultCodeText(), DeviceType.Printer);
                    logger.Debug("レシートプリンタへの排他アクセス権を開放・・・　" + GetPrinterResultCodeText());
                }
                axOPOSPOSPrinter1.Close();
                StatusUpdatedEvent(-1, "レシートプリンタとの接続を切断・・・　" + GetPrinterResultCodeText(), DeviceType.Printer);
                logger.Debug("レシートプリンタとの接続を切断・・・　" + GetPrinterResultCodeText());
                return true;
            }
            catch (Exception ex) {
                logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 、OPOSがプロパティもしくはメソッドの呼び出し時に生成する結果コードをテキストで返します
        /// </summary>
        /// <returns></returns>
        private string GetPrinterResultCodeText()
        {
            try {
                // Turns the printer's ResultCode and ResultCodeExtended into text through
                // GetResultCodeText. If reading them throws, the exception message is returned, so
                // status messages still carry some text.
                return this.GetResultCodeText(axOPOSPOSPrinter1.ResultCode, axOPOSPOSPrinter1.ResultCodeExtended);
            }catch(Exception ex) {
                logger.Error(ex);
                return ex.Message;
            }
        }

        #endregion

        #region ラインディスプレイ制御

        /// <summary>
        /// ラインディスプレイと接続されているか
        /// </summary>
        public override bool IsLineDisplayConnect
        {
            get {
                try {
                    // Same rule as the printer: connected means claimed and enabled, and an
                    // exception reads as false.
                    return axOPOSLineDisplay1.Claimed && axOPOSLineDisplay1.DeviceEnabled;
                }catch(Exception ex){
                    logger.Error(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// マーキー表示できるかどうか
        /// </summary>
        public override bool CapMarquee
        {
            get {
                try {
                    // Reports horizontal marquee support only; MarqueeStart and the scrolling
                    // paths test the same capability.
                    return axOPOSLineDisplay1.CapHMarquee;
                }catch(Exception ex) {
                    logger.Error(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// ラインディスプレイのOPOS接続テストを実行
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override bool ConnectDisplayTest(string name)
        {
            // Disconnects, reconnects by name and reports IsLineDisplayConnect; the display stays
            // connected on success.
            try {
                DisconnectLineDisplay();
                ConndectLineDisplay(name);
                return IsLineDisplayConnect;
            }catch(Exception ex) {
                logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// ラインディスプレイのハードウェアの状態を取得
        /// InfoLevel の値	機能
        ///     PTR_CH_INTERNAL	short型で、与えられたパラメータ値を基に、使用可能な最上のレベルの検査を実行。
        ///     PTR_CH_EXTERNAL	short型で、OLE(OPOS)サービスオブジェクトが、データに現れないレシートプリンタの物理デバイスへ問い合わせを行うための診断情報を含む物理的なデータパスを取得。（または、パス上のデータ）
        ///     PTR_CH_INTERACTIVE	short型で、プログラムが動作可能な状態にするために、オペレータの追加アクションが必要になる診断情報を含む物理的なデータパスを取得。
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public override int DisplayCheckHealth(int level)
        {
            try
            {
                // Returns CheckHealth's result for the given level, or -1 if the call throws.
                return axOPOSLineDisplay1.CheckHealth(level);
            }
            catch (Exception ex) {
                logger.Error(ex);
                return -1;
            }
        }

        /// <summary>
        /// ディスプレイの内容物をクリア
        /// </summary>
        public override void ClearDisplay()
        {
            // Returns the display to a single full-screen window. The marquee and total windows
            // are stopped, cleared and destroyed if their numbers are above zero, the current
            // window is cleared, and then normalWindowNo is created once at the device's full size
            // or made current again.
            try
            {
                if (marqueeWindowNo > 0)
                {
                    axOPOSLineDisplay1.CurrentWindow = marqueeWindowNo;
                    // Scrolling is stopped before the window's text is cleared and the window
                    // destroyed.
                    axOPOSLineDisplay1.MarqueeType = DispControlConst.DISP_MT_NONE;
                    axOPOSLineDisplay1.ClearText();
                    axOPOSLineDisplay1.DestroyWindow();
                    // Reset to -1 so the next MarqueeStart or DisplayTotalPrice creates a fresh
                    // window.
                    marqueeWindowNo = -1;
                }
                if (goukeiWindowNo > 0)
                {
                    axOPOSLineDisplay1.CurrentWindow = goukeiWindowNo;
                    axOPOSLineDisplay1.MarqueeType = DispControlConst.DISP_MT_NONE;
                    axOPOSLineDisplay1.ClearText();
                    axOPOSLineDisplay1.DestroyWindow();
                    goukeiWindowNo = -1;
                }
                axOPOSLineDisplay1.ClearText();
                if (normalWindowNo < 0)
                {
                    // CreateWindow makes the new window current, which is why CurrentWindow is
                    // read back as its number.
                    axOPOSLineDisplay1.CreateWindow(0, 0, axOPOSLineDisplay1.DeviceRows, axOPOSLineDisplay1.DeviceColumns,
                        axOPOSLineDisplay1.DeviceRows, axOPOSLineDisplay1.DeviceColumns);
                    normalWindowNo = axOPOSLineDisplay1.CurrentWindow;
                }
                else
                {
                    axOPOSLineDisplay1.CurrentWindow = normalWindowNo;
                }
            }catch(Exception ex) {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// ディスプレイに普段の表示を登録されている内容を表示（お時間よりお越し・・・等）
        /// </summary>
        public override void DisplayUsualContent()
        {
            try
            {
                // Does nothing when the display is not connected or no idle message is configured,
                // so the screen keeps whatever it showed.
                if (!IsLineDisplayConnect || ResourceManager.ReceiptConfig.Receipt.DisplayWord == "")
                {
                    return;
                }
                // Clearing first means a marquee or total window left from a sale is removed
                // before the idle message appears.
                this.ClearDisplay();
                if (ResourceManager.ReceiptConfig.Receipt.DisplayScroll && axOPOSLineDisplay1.CapHMarquee)
                {
                    // The configured speed becomes milliseconds per scroll step as 1000 / speed;
                    // for example, a speed of 5 gives 200 ms. A non-numeric value or zero throws
                    // here, which is caught below after the display has already been cleared.
                    this.MarqueeStart(ResourceManager.ReceiptConfig.Receipt.DisplayWord, 
                        1000 / int.Parse(ResourceManager.ReceiptConfig.Receipt.DisplayScrollSpeed));
                }
                else
                {
                    // Without scrolling, the whole message is written from row 0, column 0 of the
                    // full-screen window.
                    axOPOSLineDisplay1.DisplayTextAt(0, 0, ResourceManager.ReceiptConfig.Receipt.DisplayWord, 
                        DispControlConst.DISP_DT_NORMAL);
                }
            }catch(Exception ex) {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// ディスプレイをマーキー表示させる
        /// </summary>
        /// <param name="text">表示する文字</param>
        /// <param name="scrollSpeed">1文字あたりのスクロールにかける時間(ms)</param>
        public override void MarqueeStart(string text, int scrollSpeed)
        {
            try
            {
                // Needs a claimed device with horizontal marquee support; otherwise the call
                // returns and nothing is shown.
                if (!axOPOSLineDisplay1.Claimed || !axOPOSLineDisplay1.CapHMarquee)
                {
                    return;
                }
                // A new marquee window has a one-row viewport as wide as the device and a window
                // widened by the text length, e.g. 20 columns and a 30-character text give a
                // 50-column window. An existing window is reused and cleared, keeping the width it
                // was created with.
                if(marqueeWindowNo < 0)
                {
                    axOPOSLineDisplay1.CreateWindow(0, 0, 1, axOPOSLineDisplay1.DeviceColumns, 
                        1, axOPOSLineDisplay1.DeviceColumns + text.Length);
                    marqueeWindowNo = axOPOSLineDisplay1.CurrentWindow;                
                }
                else
                {
                    axOPOSLineDisplay1.CurrentWindow = marqueeWindowNo;
                    axOPOSLineDisplay1.ClearText();
                }

                // The text is written while MarqueeType is INIT, so it is placed without moving,
                // and setting LEFT afterwards starts the scroll; WALK format, a wait of
                // scrollSpeed per unit and 50 ms between repeats.
                axOPOSLineDisplay1.MarqueeFormat = DispControlConst.DISP_MF_WALK;
                axOPOSLineDisplay1.MarqueeUnitWait = scrollSpeed;
                axOPOSLineDisplay1.MarqueeRepeatWait = 50;
                axOPOSLineDisplay1.MarqueeType = DispControlConst.DISP_MT_INIT;
                axOPOSLineDisplay1.DisplayTextAt(0, 0, text, DispControlConst.DISP_DT_NORMAL);
                axOPOSLineDisplay1.MarqueeType = DispControlConst.DISP_MT_LEFT;
            }catch(Exception ex) {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// マーキー表示を終了
        /// </summary>
        public override void MarqueeEnd()
        {
            try {
                // Only stops scrolling in whichever window is current; the window and its text
                // remain until ClearDisplay.
                axOPOSLineDisplay1.MarqueeType = DispControlConst.DISP_MT_NONE;
            }catch(Exception ex) {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// ディスプレイにテキストを表示
        /// </summary>
        /// <param name="row">テキストの左上のy軸</param>
        /// <param name="column">テキストの左上のx軸</param>
        /// <param name="text">表示するテキスト</param>
        public override void DisplayText(int row, int column, string text)
        {
            try {
                // Unlike MarqueeStart, this requires the display to be both claimed and enabled.
                if(!this.IsLineDisplayConnect)
                {
                    return;
                }
                // Writes into whichever window is current, so the row and column are relative to
                // that window.
                axOPOSLineDisplay1.DisplayTextAt(row, column, text, DispControlConst.DISP_DT_NORMAL);
            }catch(Exception ex) {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// ディスプレイに合計金額を表示
        /// </summary>
        /// <param name="price">表示する金額</param>
        public override void DisplayTotalPrice(decimal price)
        {
            try
            {
                // Only needs the display to be claimed.
                if (!axOPOSLineDisplay1.Claimed)
                {
                    return;
                }

                int _row = 0;
                // Scrolling path: restarts the idle marquee, then writes the total into a second
                // window whose one-row viewport sits on device row 1. Inside that window the text
                // goes on its own row 0, so _row stays 0.
                if (ResourceManager.ReceiptConfig.Receipt.DisplayScroll && axOPOSLineDisplay1.CapHMarquee)
                {
                    this.MarqueeStart(ResourceManager.ReceiptConfig.Receipt.DisplayWord,
                        1000 / int.Parse(ResourceManager.ReceiptConfig.Receipt.DisplayScrollSpeed));

                    // Created once as a one-row window as wide as the device; later calls make it
                    // current and clear the old total.
                    if (goukeiWindowNo < 0)
                    {
                        axOPOSLineDisplay1.CreateWindow(1, 0, 1, axOPOSLineDisplay1.DeviceColumns,
                            1, axOPOSLineDisplay1.DeviceColumns);
                        goukeiWindowNo = axOPOSLineDisplay1.CurrentWindow;
                    }
                    else
                    {
                        axOPOSLineDisplay1.CurrentWindow = goukeiWindowNo;
                        axOPOSLineDisplay1.ClearText();
                    }
                    _row = 0;
                }
                else
                {
                    // Static path: no window is created here; the idle message goes on row 0 and
                    // the total on row 1 of the current window.
                    axOPOSLineDisplay1.DisplayTextAt(0, 0, ResourceManager.ReceiptConfig.Receipt.DisplayWord,
                        DispControlConst.DISP_DT_NORMAL);
                    _row = 1;
                }
                // The total label and the amount, padded to the display width by
                // GetDetailDisplayText.
                axOPOSLineDisplay1.DisplayTextAt(_row, 0, this.GetDetailDisplayText("ｺﾞｳｹｲ", price),
                    DispControlConst.DISP_DT_NORMAL);
            }catch(Exception ex) {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// ディスプレイにお預かり金とお釣金を表示（確定時）
        /// </summary>
        /// <param name="receipt">お預かり金</param>
        /// <param name="change">お釣金</param>
        public override void DisplayReceiptPriceANDChargePrice(decimal receipt, decimal change)
        {
            try
            {
                bool _claimed = axOPOSLineDisplay1.Claimed;
                // ClearDisplay removes any marquee and total window, so both amounts go into the
                // full-screen window.
                this.ClearDisplay();
                // Each part is padded to the display's column count when it fits, so for a
                // 20-column device the combined string is 40 characters, 20 for each amount.
                string _text = this.GetDetailDisplayText("ｵｱｽﾞｶﾘ", receipt) +
                    this.GetDetailDisplayText("ｵﾂﾘ", change);
                axOPOSLineDisplay1.DisplayTextAt(0, 0, _text, DispControlConst.DISP_DT_NORMAL);
            }catch(Exception ex) {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// ラインディスプレイを接続
        /// </summary>
        /// <param name="name">論理デバイス名</param>
        public override bool ConndectLineDisplay(string name)
        {
            try
            {
                // Window numbers are reset before opening so ClearDisplay and MarqueeStart create
                // new windows for this connection instead of selecting earlier numbers.
                normalWindowNo = -1;
                marqueeWindowNo = -1;
                goukeiWindowNo = -1;
                // Same Open, ClaimDevice, DeviceEnabled sequence as the printer, with a status
                // event and debug log after each step; no character set is set for the display.
                int result = axOPOSLineDisplay1.Open(name);
                StatusUpdatedEvent(-1, "ラインディスプレイへの接続・・・　" + GetLineDisplayResultCodeText(), DeviceType.LineDisplay);
                logger.Debug("ラインディスプレイへの接続・・・　");

                // open()で失敗した場合は、以下を実行しない
                if (result != Rs232e.OPOS_SUCCESS)
                {
                    StatusUpdatedEvent(-1, "ラインディスプレイへ接続できません。" + GetLineDisplayResultCodeText(), DeviceType.LineDisplay);
                    logger.Error("ラインディスプレイへ接続できません。" + GetLineDisplayResultCodeText());
                    axOPOSLineDisplay1.Close();
                    return false;
                }
                // Waits up to 1000 ms; the returned code is not kept, and success is judged from
                // Claimed.
                axOPOSLineDisplay1.ClaimDevice(1000);
                StatusUpdatedEvent(-1, "ラインディスプレイへの排他アクセス権を取得・・・　" + GetLineDisplayResultCodeText(), DeviceType.LineDisplay);
                logger.Debug("ラインディスプレイへの排他アクセス権を取得・・・　");
                // ClaimDevice()で失敗した場合は、以下を実行しない
                if (!axOPOSLineDisplay1.Claimed)
                {
                    // エラー処理
                    StatusUpdatedEvent(-1, "ラインディスプレイの排他アクセス権が取得できません。" + GetLineDisplayResultCodeText(), DeviceType.LineDisplay);
                    logger.Error("ラインディスプレイの排他アクセス権が取得できません。" + GetLineDisplayResultCodeText());
                    axOPOSLineDisplay1.Close();
                    return false;
                }
                // DeviceEnabledプロパティをtrueに設定する
                axOPOSLineDisplay1.DeviceEnabled = true;
                StatusUpdatedEvent(-1, "ラインディスプレイを使用可に設定・・・　" + GetLineDisplayResultCodeText(), DeviceType.LineDisplay);
                logger.Debug("ラインディスプレイを使用可に設定");
            }
            catch (Exception ex) {
                logger.Error("ラインディスプレイ接続エラー", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// ラインディスプレイを切断
        /// </summary>
        public override bool DisconnectLineDisplay()
        {
            try {
                // Reverse of the connect sequence: disable if enabled, release if claimed, then
                // always Close, returning true unless something throws.
                if (axOPOSLineDisplay1.DeviceEnabled)
                {
                    axOPOSLineDisplay1.DeviceEnabled = false;
                    StatusUpdatedEvent(-1, "ラインディスプレイを使用不可に設定・・・　" + GetLineDisplayResultCodeText(), DeviceType.LineDisplay);
                    logger.Debug("ラインディスプレイを使用不可に設定");
                }
                if (axOPOSLineDisplay1.Claimed)
                {
                    axOPOSLineDisplay1.ReleaseDevice();
                    StatusUpdatedEvent(-1, "ラインディスプレイへの排他アクセス権を開放・・・　" + GetLineDisplayResultCodeText(), DeviceType.LineDisplay);
                    logger.Debug("ラインディスプレイへの排他アクセス権を開放・・・　" + GetLineDisplayResultCodeText());
                }
                axOPOSLineDisplay1.Close();
                StatusUpdatedEvent(-1, "ラインディスプレイへの接続を切断・・・　" + GetLineDisplayResultCodeText(), DeviceType.LineDisplay);
                logger.Debug("ラインディスプレイへの接続を切断");
                return true;
            }
            catch (Exception ex) {
                logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// ディスプレイ詳細表示テキストを返します
        /// </summary>
        /// <param name="title">タイトル</param>
        /// <param name="price">金額</param>
        /// <returns></returns>
        private string GetDetailDisplayText(string title, decimal price)
        {
            try
            {
                // Label on the left, currency-formatted amount on the right, with spaces between
                // so the result is exactly DeviceColumns long: 20 columns, a 4-character label and
                // a 6-character amount give 10 spaces. When they do not fit, no space is added and
                // the text runs past the width; lengths count characters, not display cells.
                string _price = price.ToString("C", Money.GetCurrencyFormat());
                int _space = axOPOSLineDisplay1.DeviceColumns - (title.Length + _price.Length);
                return title + TextUtil.GetRepeatCharText(' ', _space > 0 ? _space : 0) + _price;
            }
            catch (Exception ex) {
                logger.Error(ex);
                return "";
            }
        }

        /// <summary>
        /// 、OPOSがプロパティもしくはメソッドの呼び出し時に生成する結果コードをテキストで返します
        /// </summary>
        /// <returns></returns>
        private string GetLineDisplayResultCodeText()
        {
            try {
                // Same conversion as GetPrinterResultCodeText, reading the display's result codes.
                return this.GetResultCodeText(axOPOSLineDisplay1.ResultCode, axOPOSLineDisplay1.ResultCodeExtended);
            }catch(Exception ex) {
                logger.Error(ex);
                return ex.Message;
            }
        }
        #endregion

        #region キャッシュドロアー制御
        /// <summary>
        /// キャッシュドロアーと接続されているかどうか
        /// </summary>
        public override bool IsCashDrawerConnect
        {
            get {
                try {
                    // Connected means claimed and enabled; OpenCashDrawer refuses to act
                    // otherwise.
                    return axOPOSCashDrawer1.Claimed && axOPOSCashDrawer1.DeviceEnabled;
                }catch(Exception ex) {
                    logger.Error(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// キャッシュドロアのOPOS接続テストを実行
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override bool ConnectCashDrawerTest(string name)
        {
            // Disconnects, reconnects by name and reports IsCashDrawerConnect; the drawer stays
            // connected on success.
            try {
                DisconnectCashDrawer();
                ConnectCashDrawer(name);
                return IsCashDrawerConnect;
            }catch(Exception ex) {
                logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// キャッシュドロアのハードウェアの状態を取得
        /// InfoLevel の値	機能
        ///     PTR_CH_INTERNAL	short型で、与えられたパラメータ値を基に、使用可能な最上のレベルの検査を実行。
        ///     PTR_CH_EXTERNAL	short型で、OLE(OPOS)サービスオブジェクトが、データに現れないレシートプリンタの物理デバイスへ問い合わせを行うための診断情報を含む物理的なデータパスを取得。（または、パス上のデータ）
        ///     PTR_CH_INTERACTIVE	short型で、プログラムが動作可能な状態にするために、オペレータの追加アクションが必要になる診断情報を含む物理的なデータパスを取得。
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public override int DrawerCheckHealth(int level)
        {
            try
            {
                // Returns CheckHealth's result for the given level, or -1 if the call throws.
                return axOPOSCashDrawer1.CheckHealth(level);
            }
            catch (Exception ex) {
                logger.Error(ex);
                return -1;
            }
        }

        /// <summary>
        /// OPOS制御対象のキャッシュドロワを開く
        /// </summary>
        public override void OpenCashDrawer(bool insertDB)
        {
            try
            {
                // The history flag is stored before the connection check, so it changes even when
                // the drawer does not open.
                this.InsertDrawerHistory = insertDB;
                if (!IsCashDrawerConnect)
                {
                    // When the drawer is not connected, a warning dialog is shown instead and
                    // OpenDrawer is not called.
                    MessageForm.ShowWarning(GetWarningMessage(DeviceType.CashDrawer));
                    return;
                }
                axOPOSCashDrawer1.OpenDrawer();
            }catch(Exception ex) {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// キャッシュドロワを接続
        /// </summary>
        /// <param name="name"></param>
        public override bool ConnectCashDrawer(string name)
        {
            try
            {
                // Same Open, ClaimDevice, DeviceEnabled sequence as the other devices, with a
                // status event and debug log after each step.
                int result = axOPOSCashDrawer1.Open(name);
                StatusUpdatedEvent(-1, "キャッシュドロアへの接続・・・　" + GetCashDrawerResultCodeText(), DeviceType.CashDrawer);
                logger.Debug("キャッシュドロアへの接続");

                // open()で失敗した場合は、以下を実行しない
                if (result != Rs232e.OPOS_SUCCESS)
                {
                    StatusUpdatedEvent(-1, "キャッシュドロアへ接続できません。" + GetCashDrawerResultCodeText(), DeviceType.CashDrawer);
                    logger.Error("キャッシュドロアへ接続できません。" + GetCashDrawerResultCodeText());
                    axOPOSCashDrawer1.Close();
                    return false;
                }
                // Waits up to 1000 ms; the returned code is not kept, and success is judged from
                // Claimed.
                axOPOSCashDrawer1.ClaimDevice(1000);
                StatusUpdatedEvent(-1, "キャッシュドロアの排他アクセス権を取得・・・　" + GetCashDrawerResultCodeText(), DeviceType.CashDrawer);
                logger.Debug("キャッシュドロアの排他アクセス権を取得");
                // ClaimDevice()で失敗した場合は、以下を実行しない
                if (!axOPOSCashDrawer1.Claimed)
                {
                    // エラー処理
                    StatusUpdatedEvent(-1, "キャッシュドロアの排他アクセス権が取得できません。" + GetCashDrawerResultCodeText(), DeviceType.CashDrawer);
                    logger.Error("キャッシュドロアの排他アクセス権が取得できません。" + GetCashDrawerResultCodeText());
                    axOPOSCashDrawer1.Close();
                    return false;
                }
                // DeviceEnabledプロパティをtrueに設定する
                axOPOSCashDrawer1.DeviceEnabled = true;
                StatusUpdatedEvent(-1, "キャッシュドロアを使用可に設定・・・　" + GetCashDrawerResultCodeText(), DeviceType.CashDrawer);
                logger.Debug("キャッシュドロアを使用可に設定");
            }
            catch (Exception ex) {
                logger.Error("キャッシュドロアへ接続エラー", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// キャッシュドロを切断
        /// </summary>
        public override bool DisconnectCashDrawer()
        {
            try {
                // Reverse of the connect sequence: disable if enabled, release if claimed, then
                // always Close, returning true unless something throws.
                if (axOPOSCashDrawer1.DeviceEnabled)
                {
                    axOPOSCashDrawer1.DeviceEnabled = false;
                    StatusUpdatedEvent(-1, "キャッシュドロアを使用不可に設定・・・　" + GetCashDrawerResultCodeText(), DeviceType.CashDrawer);
                    logger.Debug("キャッシュドロアを使用不可に設定");
                }
                if (axOPOSCashDrawer1.Claimed)
                {
                    axOPOSCashDrawer1.ReleaseDevice();
                    StatusUpdatedEvent(-1, "キャッシュドロアへの排他アクセス権を開放・・・　" + GetCashDrawerResultCodeText(), DeviceType.CashDrawer);
                    logger.Debug("キャッシュドロアへの排他アクセス権を開放・・・　" + GetCashDrawerResultCodeText());
                }
                axOPOSCashDrawer1.Close();
                StatusUpdatedEvent(-1, "キャッシュドロアとの接続を切断・・・　" + GetCashDrawerResultCodeText(), DeviceType.CashDrawer);
                logger.Debug("キャッシュドロアとの接続を切断・・・　" + GetCashDrawerResultCodeText());
                return true;
            }
            catch (Exception ex) {
                logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 、OPOSがプロパティもしくはメソッドの呼び出し時に生成する結果コードをテキストで返します
        /// </summary>
        /// <returns></returns>
        private string GetCashDrawerResultCodeText()
        {
            try {
                // Same conversion as GetPrinterResultCodeText, reading the drawer's result codes.
                return this.GetResultCodeText(axOPOSCashDrawer1.ResultCode, axOPOSCashDrawer1.ResultCodeExtended);
            }catch(Exception ex) {
                logger.Error(ex);
                return ex.Message;
            }
        }
        #endregion

        #region デバイス結合
        /// <summary>
        /// デバイスのOPOS接続を全て解除
        /// </summary>
        public override void DisconnectDevices()
        {
            // Each device is disconnected in its own try block, so a failure with the printer does
            // not keep the display or drawer connected. The return values are not used; callers
            // learn the outcome through StatusUpdated and the IsXxxConnect properties.
            try
            {
                this.DisconnectPrinter();
            }catch(Exception ex) {
                logger.Error(ex);
            }
            try
            {
                this.DisconnectLineDisplay();
            }catch(Exception ex) {
                logger.Error(ex);
            }
            try
            {
                this.DisconnectCashDrawer();
            }catch(Exception ex) {
                logger.Error(ex);
            }
        }
        /// <summary>
        /// デバイスをOPOS接続
        /// </summary>
        public override void ConnectDevices()
        {
            // Each control is closed before connecting, so Open starts from a closed state even if
            // a device was left open. The logical device names come from the receipt
            // configuration, and the devices connect in the order printer, display, drawer, each
            // in its own try block.
            try
            {
                axOPOSPOSPrinter1.Close();
                this.ConnectPrinter(ResourceManager.ReceiptConfig.Receipt.PrinterDevieceName);
            }catch(Exception ex) {
                logger.Error(ex);
            }
            try
            {
                axOPOSLineDisplay1.Close();
                this.ConndectLineDisplay(ResourceManager.ReceiptConfig.Receipt.DisplayDeviceName);
            }catch(Exception ex) {
                logger.Error(ex);
            }
            try
            {
                axOPOSCashDrawer1.Close();
                this.ConnectCashDrawer(ResourceManager.ReceiptConfig.Receipt.CashDrawerDeviceName);
            }catch(Exception ex) {
                logger.Error(ex);
            }
        }
        #endregion

        #region 共通処理

        /// <summary>
        /// デバイスの状態更新イベントを発行
        /// </summary>
        /// <param name="status"></param>
        /// <param name="message"></param>
        private void StatusUpdatedEvent(int status, string message, DeviceType type)
        {
            // Builds one event argument with the message, the device type, the given status and
            // the chosen control's current result codes, then raises the event synchronously on
            // the calling thread. Connection steps pass -1 as status, while the printer and drawer
            // handlers pass the device's own value.
            if (this.statusUpdated != null)
            {
                OPOSStatusUpdateEventArgs e = new OPOSStatusUpdateEventArgs();
                e.Message = message;
                e.DeviceType = type;
                switch (type)
                {
                    // If reading a control's result codes throws, the error is logged and the
                    // event is still raised with the fields set before the failure.
                    case DeviceType.CashDrawer:
                        try
                        {
                            // StatusCode is set for every device type here.
                            e.StatusCode = status;
                            e.ResultCode = axOPOSCashDrawer1.ResultCode;
                            e.ResultCodeExtended = axOPOSCashDrawer1.ResultCodeExtended;
                        }catch(Exception ex) {
                            logger.Error(ex);
                        }
                        break;
                    case DeviceType.LineDisplay:
                        try
                        {
                            e.StatusCode = status;
                            e.ResultCode = axOPOSLineDisplay1.ResultCode;
                            e.ResultCodeExtended = axOPOSLineDisplay1.ResultCodeExtended;
                        }catch(Exception ex) {
                            logger.Error(ex);
                        }
                        break;
                    case DeviceType.Printer:
                        try
                        {
                            e.StatusCode = status;
                            e.ResultCode = axOPOSPOSPrinter1.ResultCode;
                            e.ResultCodeExtended = axOPOSPOSPrinter1.ResultCodeExtended;
                        }catch(Exception ex) {
                            logger.Error(ex);
                        }
                        break;
                    // Any other device type gets only the message and type.
                    default:
                        break;
                }
                this.statusUpdated(this, e);
            }
        }
        #endregion
    }
}
