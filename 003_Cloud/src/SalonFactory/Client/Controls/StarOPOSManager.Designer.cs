using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
namespace Cloud.SalonFactory.Client.Controls
{
    public class StarOPOSManager : AbstractOPOSManagerBase
    {
        private AxSMJOPOSPOSPrinterControlObjectLib.AxPOSPrinter axOPOSPOSPrinter1;
        private AxOposLineDisplay_1_11_Lib.AxOPOSLineDisplay axOPOSLineDisplay1;
        private AxSMJOPOSCashDrawerControlObjectLib.AxCashDrawer axOPOSCashDrawer1;

        /// <summary>
        /// OPOSデバイスのステータスが更新された時に発生する
        /// </summary>
        public override event OPOSStatusUpdateEventHandler StatusUpdated;

        int normalWindowNo = -1;
        int marqueeWindowNo = -1;
        int goukeiWindowNo = -1;

        public StarOPOSManager()
        {
            var componentResourceManager = new ComponentResourceManager(typeof(StarOPOSManager));
            SuspendLayout();
            // 
            // axPOSPrinter1
            // 
            try
            {
                this.axOPOSPOSPrinter1 = new AxSMJOPOSPOSPrinterControlObjectLib.AxPOSPrinter();
                ((System.ComponentModel.ISupportInitialize)(this.axOPOSPOSPrinter1)).BeginInit();
                this.axOPOSPOSPrinter1.Enabled = true;
                this.axOPOSPOSPrinter1.Location = new System.Drawing.Point(3, 59);
                this.axOPOSPOSPrinter1.Name = "axPOSPrinter1";
                this.axOPOSPOSPrinter1.Size = new System.Drawing.Size(100, 50);
                this.axOPOSPOSPrinter1.TabIndex = 1;
                this.Controls.Add(this.axOPOSPOSPrinter1);
                ((System.ComponentModel.ISupportInitialize)(this.axOPOSPOSPrinter1)).EndInit();


                this.axOPOSPOSPrinter1.StatusUpdateEvent += new AxSMJOPOSPOSPrinterControlObjectLib._DPOSPrinterEvents_StatusUpdateEventEventHandler(this.axPOSPrinter1_StatusUpdateEvent);
                this.axOPOSPOSPrinter1.ErrorEvent += new AxSMJOPOSPOSPrinterControlObjectLib._DPOSPrinterEvents_ErrorEventEventHandler(this.axOPOSPOSPrinter1_ErrorEvent);
                this.axOPOSPOSPrinter1.DirectIOEvent += new AxSMJOPOSPOSPrinterControlObjectLib._DPOSPrinterEvents_DirectIOEventEventHandler(this.axOPOSPOSPrinter1_DirectIOEvent);
                this.axOPOSPOSPrinter1.OutputCompleteEvent += new AxSMJOPOSPOSPrinterControlObjectLib._DPOSPrinterEvents_OutputCompleteEventEventHandler(this.axOPOSPOSPrinter1_OutputCompleteEvent);
            }
            catch (Exception e)
            {
                logger.Error("プリンタエラー");
                logger.Error(e);
            }

            try
            {

                // 
                // axCashDrawer1
                // 
                this.axOPOSCashDrawer1 = new AxSMJOPOSCashDrawerControlObjectLib.AxCashDrawer();
                ((System.ComponentModel.ISupportInitialize)(this.axOPOSCashDrawer1)).BeginInit();
                this.axOPOSCashDrawer1.Enabled = true;
                this.axOPOSCashDrawer1.Location = new System.Drawing.Point(3, 3);
                this.axOPOSCashDrawer1.Name = "axCashDrawer1";
                this.axOPOSCashDrawer1.Size = new System.Drawing.Size(100, 50);
                this.axOPOSCashDrawer1.TabIndex = 0;
                this.Controls.Add(this.axOPOSCashDrawer1);
                ((System.ComponentModel.ISupportInitialize)(this.axOPOSCashDrawer1)).EndInit();

                this.axOPOSCashDrawer1.StatusUpdateEvent += new AxSMJOPOSCashDrawerControlObjectLib._DCashDrawerEvents_StatusUpdateEventEventHandler(this.axCashDrawer1_StatusUpdateEvent);
            }
            catch (Exception e)
            {
                logger.Error("キャッシュドロワエラー");
                logger.Error(e);
            }
            try
            {
                // 
                // axOPOSLineDisplay1
                // 
                this.axOPOSLineDisplay1 = new AxOposLineDisplay_1_11_Lib.AxOPOSLineDisplay();
                ((System.ComponentModel.ISupportInitialize)(this.axOPOSLineDisplay1)).BeginInit();
                this.axOPOSLineDisplay1.Enabled = true;
                this.axOPOSLineDisplay1.Location = new System.Drawing.Point(3, 54);
                this.axOPOSLineDisplay1.Name = "axOPOSLineDisplay1";
                this.axOPOSLineDisplay1.Size = new System.Drawing.Size(35, 48);
                this.axOPOSLineDisplay1.TabIndex = 1;
                this.Controls.Add(this.axOPOSLineDisplay1);
                ((System.ComponentModel.ISupportInitialize)(this.axOPOSLineDisplay1)).EndInit();


                this.axOPOSLineDisplay1.StatusUpdateEvent += new AxOposLineDisplay_1_11_Lib._IOPOSLineDisplayEvents_StatusUpdateEventEventHandler(this.axOPOSLineDisplay1_StatusUpdateEvent);
            }
            catch (Exception e)
            {
                logger.Error("ラインディスプレイエラー");
                logger.Error(e);
            }
            // 
            // StarOPOSManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StarOPOSManager";
            this.Size = new System.Drawing.Size(106, 110);
            ResumeLayout(false);
        }

        private void axOPOSLineDisplay1_StatusUpdateEvent(object sender, AxOposLineDisplay_1_11_Lib._IOPOSLineDisplayEvents_StatusUpdateEventEvent e)
        {
        }

        private void axCashDrawer1_StatusUpdateEvent(object sender, AxSMJOPOSCashDrawerControlObjectLib._DCashDrawerEvents_StatusUpdateEventEvent e)
        {
            StatusUpdatedEvent(e.status, GetCashDrawerStatusText(e.status), ComponentModel.DeviceType.CashDrawer);
        }

        private void axPOSPrinter1_StatusUpdateEvent(object sender, AxSMJOPOSPOSPrinterControlObjectLib._DPOSPrinterEvents_StatusUpdateEventEvent e)
        {
            StatusUpdatedEvent(e.status, GetPrinterStatusText(e.status), ComponentModel.DeviceType.Printer);
        }

        private void axOPOSPOSPrinter1_ErrorEvent(object sender, AxSMJOPOSPOSPrinterControlObjectLib._DPOSPrinterEvents_ErrorEventEvent e)
        {
        }

        private void axOPOSPOSPrinter1_DirectIOEvent(object sender, AxSMJOPOSPOSPrinterControlObjectLib._DPOSPrinterEvents_DirectIOEventEvent e)
        {
        }

        private void axOPOSPOSPrinter1_OutputCompleteEvent(object sender, AxSMJOPOSPOSPrinterControlObjectLib._DPOSPrinterEvents_OutputCompleteEventEvent e)
        {
        }

        public override bool IsPrinterConnect
        {
            get
            {
                try
                {
                    return axOPOSPOSPrinter1.Claimed && axOPOSPOSPrinter1.DeviceEnabled;

                }
                catch (Exception e)
                {
                    logger.Error(e);
                    return false;
                }
            }
        }

        /// <summary>
        /// Bitmap印刷しているかどうかを返す
        /// </summary>
        public override bool IsPrintBitmap
        {
            get
            {
                try
                {
                    return axOPOSPOSPrinter1.CapRecBitmap;
                }
                catch (Exception e)
                {
                    logger.Error(e);
                    return false;
                }
            }
        }

        /// <summary>
        /// 横型印刷しているかどうかを返す
        /// </summary>
        public override bool IsPrintHorizontalReceipt
        {
            get
            {
                try
                {
                    return axOPOSPOSPrinter1.CapRecPresent && axOPOSPOSPrinter1.CapRecLeft90;

                }
                catch (Exception e)
                {
                    logger.Error(e);
                    return false;
                }
            }
        }

        /// <summary>
        /// プリンター動作確認
        /// </summary>
        public override int PrinterCheckHealth(int level)
        {
            try
            {
                return axOPOSPOSPrinter1.CheckHealth(level);
            }
            catch (Exception e)
            {
                logger.Error(e);
                return -1;
            }
        }

        /// <summary>
        /// プリンター動作確認用
        /// </summary>
        public override bool ConnectPrinterTest(string name)
        {
            try
            {
                DisconnectPrinter();
                ConnectPrinter(name);

                return IsPrinterConnect;
            }
            catch (Exception e)
            {
                logger.Error(e);
                return false;
            }
        }

        /// <summary>
        /// QRコードを印刷する
        /// </summary>
        /// <param name="word"></param>
        /// <param name="receiptWSize">印刷対象文書のサイズ</param>
        protected override void PrintQRCode(ReceiptTemplate.Word word, int receiptWSize)
        {
            try
            {
                //画像作成パス
                var tmpFile = Application.StartupPath + @"\QRCode.bmp";


                var alignment = -1;
                switch (word.ContentsAttribute.Alignment.Kind)
                {
                    case "L":
                        alignment = -1;
                        break;
                    case "C":
                        alignment = -2;
                        break;
                    case "R":
                        alignment = -3;
                        break;
                }

                var width = 0;
                var cellSize = 0;
                if (word.ContainsContentsSList("L"))
                {
                    //大きいサイズ
                    width = 222;
                    cellSize = 3;
                }
                else if (word.ContainsContentsSList("S"))
                {
                    //小さいサイズ
                    width = 74;
                    cellSize = 1;


                }
                else
                {
                    //通常サイズ
                    width = 148;
                    cellSize = 2;
                }

                //一時ファイルを保存
                QRCodeUtil.SaveQRCodeImage(tmpFile, word.ContentsF1, cellSize);

                //画像印刷
                if (System.IO.File.Exists(tmpFile))
                {
                    axOPOSPOSPrinter1.PrintBitmap(POSPrinterConstants.PTR_S_RECEIPT, tmpFile, width, alignment);
                    System.IO.File.Delete(tmpFile);
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }

        /// <summary>
        /// Bitmap印刷を行う
        /// </summary>
        /// <param name="word"></param>
        /// <param name="receiptWSize">印刷対象文書のサイズ</param>
        protected override void PrintBitmap(ReceiptTemplate.Word word, int receiptWSize)
        {
            try
            {
                var imgFile = "";
                if (System.IO.File.Exists(@"receiptImage\" + word.ContentsF1))
                {
                    imgFile = @"receiptImage\" + word.ContentsF1;
                }
                else if (System.IO.File.Exists(word.ContentsF1))
                {
                    imgFile = word.ContentsF1;
                }

                if (imgFile != "")
                {
                    var alignment = -1;
                    switch (word.ContentsAttribute.Alignment.Kind)
                    {
                        case "L":
                            alignment = -1;
                            break;
                        case "C":
                            alignment = -2;
                            break;
                        case "R":
                            alignment = -3;
                            break;
                    }

                    var file = System.IO.File.OpenRead(imgFile);

                    var width = Image.FromStream(file).Width;
                    file.Close();


                    axOPOSPOSPrinter1.PrintBitmap(POSPrinterConstants.PTR_S_RECEIPT, imgFile, width, alignment);
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }



        /// <summary>
        /// 領収書印刷
        /// </summary>
        /// <param name="template"></param>
        private void PrintReceipt(ReceiptTemplate template)
        {
            try
            {
                if (!axOPOSPOSPrinter1.CapRecLeft90)
                {
                    //RecLineCharsがあてにならないから横型かどうかで判断している
                    PrintReceiptVertical(template);
                    return;
                }


                var sp = TextUtil.GetRepeatCharText(' ', 14);
                var ss = axOPOSPOSPrinter1.RecLineChars;


                var word = template.GetReceiptWord(ReceiptContentsKind.Proviso);
                var wordShopName = template.GetReceiptWord(ReceiptContentsKind.ReceiptShopName);
                var wordShopAddress = template.GetReceiptWord(ReceiptContentsKind.ReceiptShopAddress);
                var wordShopTel = template.GetReceiptWord(ReceiptContentsKind.ReceiptShopTel);


                var recLineHeight = axOPOSPOSPrinter1.RecLineHeight;
                var recLineSpacing = axOPOSPOSPrinter1.RecLineSpacing;

                axOPOSPOSPrinter1.RotatePrint(POSPrinterConstants.PTR_S_RECEIPT, POSPrinterConstants.PTR_RP_LEFT90);


                //領収書ヘッダ
                this.PrintLine(sp + EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.S_DOUBLE, 4) +
                    EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.S_BOLD) +
                    TextUtil.GetAlignedText("領 収 書", 32, ReceiptContentsAttribute.AlignmentKind.Center.GetContentAlignment()) +
                    " " + EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.RESET) + DateTime.Today.ToString("yyyy年MM月dd日(ddd)") + Environment.NewLine);

                //宛名
                PrintLine(EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.S_DOUBLE, 3)
                    + EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.S_UNDERLINE, 2)
                    + "　　　　　    　　　　　　　　様");


                //金額
                PrintLine("");
                var price = template.Slip == null
                    ? (TextUtil.GetRepeatCharText(' ', 32))
                    : TextUtil.GetAlignedText((template.Slip.Price).ToString("C", Money.GetCurrencyFormat()) + " -", 32, ReceiptContentsAttribute.AlignmentKind.Right.GetContentAlignment());
                PrintLine("             "
                    + EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.S_UNDERLINE, 2)
                    + EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.S_DOUBLE, 4) + price);


                axOPOSPOSPrinter1.RecLineHeight = 24;
                axOPOSPOSPrinter1.RecLineSpacing = axOPOSPOSPrinter1.RecLineHeight;


                price = template.Slip == null
                    ? ""
                    : TextUtil.GetAlignedText((template.Slip.Tax).ToString("C", Money.GetCurrencyFormat()), 20, ReceiptContentsAttribute.AlignmentKind.Right.GetContentAlignment());
                this.PrintLine(sp + EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.RESET) +
                    "上記正に領収しました（消費税等" +
                    price +
                    "円を含みます）");

                price = word == null ? "" : "但し " + word.ContentsF1;
                this.PrintLine(sp + EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.RESET) +
                    TextUtil.GetAlignedText(price, 64, ReceiptContentsAttribute.AlignmentKind.Left.GetContentAlignment()) +
                    TextUtil.GetRepeatCharText(' ', 5) +
                    "┌───┐");

                PrintLine(sp +
                    TextUtil.GetRepeatCharText(' ', 64) + TextUtil.GetRepeatCharText(' ', 5) + "│印　紙│");

                //店舗名
                if (wordShopName == null)
                {
                    price = "";
                }
                else
                {
                    price = wordShopName.DataSourceKind.FromDatabase
                        ? TextUtil.GetAlignedText(ResourceManager.Shop.Name, 64, wordShopName.ContentsAttribute.Alignment.GetContentAlignment())
                        : TextUtil.GetAlignedText(wordShopName.ContentsF1, 64, wordShopName.ContentsAttribute.Alignment.GetContentAlignment());
                }

                this.PrintLine(sp + EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.RESET)
                    + price + TextUtil.GetRepeatCharText(' ', 5) + "└───┘");



                if (wordShopAddress == null)
                {
                    price = "";
                }
                else
                {
                    price = wordShopAddress.DataSourceKind.FromDatabase
                        ? ((wordShopAddress.ContainsContentsSList("1"))
                            ? TextUtil.GetAlignedText("", 64, wordShopAddress.ContentsAttribute.Alignment.GetContentAlignment())
                            : TextUtil.GetAlignedText(ResourceManager.Shop.Address.Number.ToString(), 64, wordShopAddress.ContentsAttribute.Alignment.GetContentAlignment()))
                        : TextUtil.GetAlignedText(wordShopAddress.ContentsF1, 64, wordShopAddress.ContentsAttribute.Alignment.GetContentAlignment());
                }
                this.PrintLine(sp + EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.RESET) + price);


                if (wordShopAddress == null)
                {
                    price = "";
                }
                else
                {
                    price = wordShopAddress.DataSourceKind.FromDatabase
                        ? ((wordShopAddress.ContainsContentsSList("2"))
                            ? TextUtil.GetAlignedText(ResourceManager.Shop.Address.GetShortAddressName(), 64, wordShopAddress.ContentsAttribute.Alignment.GetContentAlignment())
                            : TextUtil.GetAlignedText(ResourceManager.Shop.Address.GetMiddleAddressName(), 64, wordShopAddress.ContentsAttribute.Alignment.GetContentAlignment()))
                        : TextUtil.GetAlignedText(wordShopAddress.ContentsF2, 64, wordShopAddress.ContentsAttribute.Alignment.GetContentAlignment());
                }
                this.PrintLine(sp + EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.RESET) + price);



                //Tel
                if (wordShopTel == null)
                {
                    price = "";
                }
                else
                {
                    price = wordShopTel.DataSourceKind.FromDatabase
                        ? TextUtil.GetAlignedText("TEL " + ResourceManager.Shop.Tel, 64, wordShopTel.ContentsAttribute.Alignment.GetContentAlignment())
                        : TextUtil.GetAlignedText(wordShopTel.ContentsF1, 64, wordShopTel.ContentsAttribute.Alignment.GetContentAlignment());
                }
                this.PrintLine(sp + EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.RESET) + price);

                this.PrintLine(sp + EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.RESET) + TextUtil.GetAlignedText("※保管上のお願い", 64, ReceiptContentsAttribute.AlignmentKind.Left.GetContentAlignment())
                    + TextUtil.GetRepeatCharText(' ', 3) + EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.S_UNDERLINE) + "担当者　　　　　");

                price = "No." + (template.Slip == null ? "000000000" : template.Slip.SlipNumber);
                this.PrintLine(sp + EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.RESET) + TextUtil.GetAlignedText("財布等で保管いただく場合、印刷面を内側に折って保管願います。", 64, ReceiptContentsAttribute.AlignmentKind.Left.GetContentAlignment())
                    + TextUtil.GetRepeatCharText(' ', 3) + price);


                axOPOSPOSPrinter1.RotatePrint(POSPrinterConstants.PTR_S_RECEIPT, POSPrinterConstants.PTR_RP_NORMAL);

                //カット
                CutReceipt();
                axOPOSPOSPrinter1.RecLineHeight = recLineHeight;
                axOPOSPOSPrinter1.RecLineSpacing = recLineSpacing;
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }

        public override void PrintReceiptVertical(ReceiptTemplate template)
        {
            try
            {
                var width = ResourceManager.ReceiptConfig.Receipt.GetRecLineChars(template.ReceiptWSize);


                var word = template.GetReceiptWord(ReceiptContentsKind.Proviso);
                var wordShopName = template.GetReceiptWord(ReceiptContentsKind.ReceiptShopName);
                var wordShopAddress = template.GetReceiptWord(ReceiptContentsKind.ReceiptShopAddress);
                var wordShopTel = template.GetReceiptWord(ReceiptContentsKind.ReceiptShopTel);


                var recLineHeight = axOPOSPOSPrinter1.RecLineHeight;
                var recLineSpacing = axOPOSPOSPrinter1.RecLineSpacing;

                this.PrintLine(EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.A_RIGHT)
                    + DateTime.Today.ToString("yyyy年MM月dd日(ddd)"));

                //領収書ヘッダ
                this.PrintLine(EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.S_DOUBLE, 4)
                    + EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.S_BOLD)
                    + EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.A_CENTER)
                    + "領 収 書");

                PrintLine("");
                //宛名
                PrintLine(EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.S_DOUBLE, 3)
                    + EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.S_UNDERLINE, 2)
                    + "　　　　　    　　　　　　　　様");

                PrintLine("");

                //金額
                var price = template.Slip == null
                    ? (TextUtil.GetRepeatCharText(' ', width / 2))
                    : TextUtil.GetAlignedText((template.Slip.Price).ToString("C", Money.GetCurrencyFormat()) + " -", width / 2, ReceiptContentsAttribute.AlignmentKind.Right.GetContentAlignment());
                PrintLine(EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.S_UNDERLINE, 2)
                    + EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.S_DOUBLE, 4) + price);


                this.PrintLine(EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.RESET)
                    + "上記正に領収しました");


                price = template.Slip == null
                    ? TextUtil.GetCenterSpaceText("（消費税等", "円を含みます）", width, false)
                    : TextUtil.GetCenterSpaceText("（消費税等", (template.Slip.Tax).ToString("C", Money.GetCurrencyFormat()) + "円を含みます）", width, false);
                this.PrintLine(EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.RESET) + price);



                price = word == null ? "" : "但し " + word.ContentsF1;
                this.PrintLine(EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.RESET)
                    + TextUtil.GetAdjustText(price, width));

                this.PrintLine("");



                string escapeSequence;

                //店舗名
                if (wordShopName == null)
                {
                    this.PrintLine("");
                }
                else
                {
                    escapeSequence = GetEscapeSequence(wordShopName.ContentsAttribute);
                    if (wordShopName.DataSourceKind.FromDatabase)
                    {
                        this.PrintLine(escapeSequence + ResourceManager.Shop.Name);
                    }
                    else
                    {
                        price = wordShopName.ContentsF1.Replace("\r\n", Environment.NewLine);
                        if (price.IndexOf(Environment.NewLine) > 0)
                        {
                            foreach (var s in price.Split(new[] { Environment.NewLine }, StringSplitOptions.None))
                            {
                                this.PrintLine(escapeSequence + s);
                            }
                        }
                        else
                        {
                            this.PrintLine(escapeSequence + wordShopName.ContentsF1);
                        }
                    }
                }

                //住所１
                if (wordShopAddress == null)
                {
                    this.PrintLine("");
                }
                else
                {
                    escapeSequence = GetEscapeSequence(wordShopAddress.ContentsAttribute);
                    if (wordShopAddress.DataSourceKind.FromDatabase)
                    {
                        price = ResourceManager.Shop.Address.AdujstAddress(width,
                            !wordShopAddress.ContainsContentsSList("1"),
                            !wordShopAddress.ContainsContentsSList("2"));


                        this.PrintLine(escapeSequence + price);
                    }
                    else
                    {
                        price = wordShopAddress.ContentsF1.Replace("\r\n", Environment.NewLine);
                        if (price.IndexOf(Environment.NewLine) > 0)
                        {
                            foreach (var s in price.Split(new[] { Environment.NewLine }, StringSplitOptions.None))
                            {
                                this.PrintLine(escapeSequence + s);
                            }
                        }
                        else
                        {
                            this.PrintLine(escapeSequence + wordShopAddress.ContentsF1);
                        }
                    }
                }



                //Tel
                if (wordShopTel == null)
                {
                    this.PrintLine("");
                }
                else
                {
                    escapeSequence = GetEscapeSequence(wordShopTel.ContentsAttribute);
                    if (wordShopTel.DataSourceKind.FromDatabase)
                    {
                        this.PrintLine(escapeSequence + "TEL " + ResourceManager.Shop.Tel);
                    }
                    else
                    {
                        this.PrintLine(escapeSequence + wordShopTel.ContentsF1);
                    }
                }

                this.PrintLine("");

                this.PrintLine("※保管上のお願い");
                this.PrintLine("財布等で保管いただく場合、印刷面を内側に折って保管願います。");

                this.PrintLine("");
                this.PrintLine("");


                axOPOSPOSPrinter1.RecLineHeight = 24;
                axOPOSPOSPrinter1.RecLineSpacing = axOPOSPOSPrinter1.RecLineHeight;

                price = "No." + (template.Slip == null ? "" : template.Slip.SlipNumber);

                var CASE_WIDTH = (int)(width / 2);
                this.PrintLine(
                    TextUtil.GetAlignedText("担当者　　　　",
                        CASE_WIDTH, ContentAlignment.TopCenter) +
                    TextUtil.GetAlignedText("┏━━━┓",
                        CASE_WIDTH, ContentAlignment.TopCenter));
                this.PrintLine(
                    TextUtil.GetAlignedText("━━━━━━━",
                        CASE_WIDTH, ContentAlignment.TopCenter) +
                    TextUtil.GetAlignedText("┃印　紙┃",
                        (int)(width / 2), ContentAlignment.TopCenter));
                this.PrintLine(TextUtil.GetAlignedText(
                    price +
                    TextUtil.GetRepeatCharText(' ', 14
                    - TextUtil.GetByteCount(price)),
                        (int)(width / 2), ContentAlignment.TopCenter) +
                    TextUtil.GetAlignedText("┗━━━┛",
                        (int)(width / 2), ContentAlignment.TopCenter));


                PrintLine("");
                PrintLine("");
                PrintLine("");

                axOPOSPOSPrinter1.RotatePrint(POSPrinterConstants.PTR_S_RECEIPT, POSPrinterConstants.PTR_RP_NORMAL);

                //カット
                CutReceipt();
                axOPOSPOSPrinter1.RecLineHeight = recLineHeight;
                axOPOSPOSPrinter1.RecLineSpacing = recLineSpacing;
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }

        /// <summary>
        /// 文書印刷する
        /// </summary>
        /// <param name="template"></param>
        public override void Print(ReceiptTemplate template)
        {
            try
            {
                switch (template.ReceiptTemplateKind.Kind)
                {
                    case "S":
                        this.PrintSlipReceipt(template);
                        CutReceipt();
                        break;
                    case "J":
                        this.PrintSlipReceipt(template);
                        break;
                    case "R":
                        this.PrintReceipt(template);
                        break;
                    case "Q":
                        this.PrintQuestionnaire(template);
                        break;
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }



        /// <summary>
        /// カットを行う
        /// </summary>
        public override void CutReceipt()
        {

            try
            {
                axOPOSPOSPrinter1.PrintNormal(POSPrinterConstants.PTR_S_RECEIPT, AbstractOPOSManagerBase.EscapeSequence(EscapeSequenceType.CUT));
            }
            catch (Exception e)
            {
                logger.Error(e);
            }

        }

        /// <summary>
        /// 文書の印刷をする
        /// </summary>
        /// <param name="text">印字する文章</param>
        /// <returns></returns>
        protected override void PrintLine(string text)
        {
            try
            {
                axOPOSPOSPrinter1.PrintNormal(POSPrinterConstants.PTR_S_RECEIPT, text + Environment.NewLine);
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }

        /// <summary>
        /// プリンターに接続する
        /// </summary>
        public override bool ConnectPrinter(string name)
        {
            try
            {
                var resultCode = axOPOSPOSPrinter1.Open(name);
                resultCode = axOPOSPOSPrinter1.ResultCode;
                StatusUpdatedEvent(-1, "レシートプリンタへの接続・・・　" + GetPrinterResultCodeText(), ComponentModel.DeviceType.Printer);
                logger.Debug("レシートプリンタへ接続");
                if (resultCode != POSPrinterConstants.OPOS_SUCCESS)
                {
                    logger.Error("レシートプリンタへ接続できません。" + GetPrinterResultCodeText());
                    StatusUpdatedEvent(-1, "レシートプリンタへ接続できません。" + GetPrinterResultCodeText(), ComponentModel.DeviceType.Printer);
                    axOPOSPOSPrinter1.Close();
                    return false;
                }
                //DeviceEnabledの設定を行うには、ClaimDeviceで排他的アクセス権の取得が必要
                var timeout = 1000;//1秒
                resultCode = axOPOSPOSPrinter1.ClaimDevice(timeout);
                resultCode = axOPOSPOSPrinter1.ResultCode;
                StatusUpdatedEvent(-1, "レシートプリンタへの排他アクセス権を取得・・・　" + GetPrinterResultCodeText(), ComponentModel.DeviceType.Printer);
                logger.Debug("レシートプリンタへの排他アクセス権を取得");
                if (!axOPOSPOSPrinter1.Claimed)
                {
                    logger.Error("レシートプリンタの排他アクセス権を取得できません。" + GetPrinterResultCodeText());
                    StatusUpdatedEvent(-1, "レシートプリンタの排他アクセス権を取得できません。" + GetPrinterResultCodeText(), ComponentModel.DeviceType.Printer);
                    axOPOSPOSPrinter1.Close();
                    return false;
                }

                //オブジェト制御を有効にする
                axOPOSPOSPrinter1.DeviceEnabled = true;
                StatusUpdatedEvent(-1, "レシートプリンタを使用可に設定・・・　" + GetPrinterResultCodeText(), ComponentModel.DeviceType.Printer);
                resultCode = axOPOSPOSPrinter1.ResultCode;
                logger.Debug("レシートプリンタを使用可に設定");


                //プログラムから、印刷言語を指定する。
                axOPOSPOSPrinter1.CharacterSet = 932; //Shift-JIS
                StatusUpdatedEvent(-1, "レシートプリンタの文字コードを設定・・・　" + GetPrinterResultCodeText(), ComponentModel.DeviceType.Printer);
                logger.Debug("レシートプリンタの文字コードを設定");
            }
            catch (Exception e)
            {
                logger.Error("レシートプリンタ接続エラー", e);
                return false;
            }
            return true;
        }



        /// <summary>
        /// プリンターへの接続を切断する
        /// </summary>
        public override bool DisconnectPrinter()
        {
            try
            {
                if (axOPOSPOSPrinter1.DeviceEnabled)
                {
                    axOPOSPOSPrinter1.DeviceEnabled = false;
                    StatusUpdatedEvent(-1, "レシートプリンタを使用不可に設定・・・　"
                        + GetPrinterResultCodeText(), ComponentModel.DeviceType.Printer);
                    logger.Debug("レシートプリンタを使用不可に設定・・・　");
                }
                if (axOPOSPOSPrinter1.Claimed)
                {
                    axOPOSPOSPrinter1.ReleaseDevice();
                    StatusUpdatedEvent(-1, "レシートプリンタへの排他アクセス権を開放・・・　"
                        + GetPrinterResultCodeText(), ComponentModel.DeviceType.Printer);
                    logger.Debug("レシートプリンタへの排他アクセス権を開放・・・　" + GetPrinterResultCodeText());
                }
                axOPOSPOSPrinter1.Close();
                StatusUpdatedEvent(-1, "レシートプリンタとの接続を切断・・・　"
                    + GetPrinterResultCodeText(), ComponentModel.DeviceType.Printer);
                logger.Debug("レシートプリンタとの接続を切断・・・　" + GetPrinterResultCodeText());
                return true;
            }
            catch (Exception e)
            {
                logger.Error(e);
                return false;
            }
        }


        /// <summary>
        /// 最後に実行したプリンターの操作に対してのエラーを返す
        /// </summary>
        private string GetPrinterResultCodeText()
        {
            try
            {
                return GetResultCodeText(axOPOSPOSPrinter1.ResultCode, axOPOSPOSPrinter1.ResultCodeExtended);
            }
            catch (Exception e)
            {
                logger.Error(e);
                return e.Message;
            }
        }



        /// <summary>
        /// ラインディスプレイが接続されているかどうかを返す
        /// </summary>
        public override bool IsLineDisplayConnect
        {
            get
            {
                try
                {
                    return axOPOSLineDisplay1.Claimed && axOPOSLineDisplay1.DeviceEnabled;
                }
                catch (Exception e)
                {
                    logger.Error(e);
                    return false;
                }
            }
        }



        /// <summary>
        /// ラインディスプレイがマーキー表示出来るかどうかを返す
        /// </summary>
        public override bool CapMarquee
        {
            get
            {
                try
                {
                    return axOPOSLineDisplay1.CapHMarquee;
                }
                catch (Exception e)
                {
                    logger.Error(e);
                    return false;
                }
            }
        }


        /// <summary>
        /// ラインディスプレイの動作確認
        /// </summary>
        public override int DisplayCheckHealth(int level)
        {
            try
            {
                return axOPOSLineDisplay1.CheckHealth(level);
            }
            catch (Exception e)
            {
                logger.Error(e);
                return -1;
            }
        }



        /// <summary>
        /// ラインディスプレイの動作確認用
        /// </summary>
        public override bool ConnectDisplayTest(string name)
        {
            try
            {
                DisconnectLineDisplay();
                ConndectLineDisplay(name);
                return IsLineDisplayConnect;
            }
            catch (Exception e)
            {
                logger.Error(e);
                return false;
            }
        }




        /// <summary>
        /// ラインディスプレイの画面をクリアする
        /// </summary>
        public override void ClearDisplay()
        {
            try
            {
                if (marqueeWindowNo > 0)
                {
                    axOPOSLineDisplay1.CurrentWindow = marqueeWindowNo;
                    axOPOSLineDisplay1.MarqueeType = POSDisplayConstants.DISP_MT_NONE;
                    axOPOSLineDisplay1.ClearText();
                    axOPOSLineDisplay1.DestroyWindow();
                    marqueeWindowNo = -1;
                }

                if (goukeiWindowNo > 0)
                {
                    axOPOSLineDisplay1.CurrentWindow = goukeiWindowNo;
                    axOPOSLineDisplay1.MarqueeType = POSDisplayConstants.DISP_MT_NONE;
                    axOPOSLineDisplay1.ClearText();
                    axOPOSLineDisplay1.DestroyWindow();
                    goukeiWindowNo = -1;
                }
                axOPOSLineDisplay1.ClearText();
                if (normalWindowNo < 0)
                {
                    //動的ウィンドウ生成が出来る場合
                    axOPOSLineDisplay1.CreateWindow(0, 0, axOPOSLineDisplay1.DeviceRows,
                        axOPOSLineDisplay1.DeviceColumns,
                        axOPOSLineDisplay1.DeviceRows,
                        axOPOSLineDisplay1.DeviceColumns);
                    normalWindowNo = axOPOSLineDisplay1.CurrentWindow;
                }
                else
                {
                    axOPOSLineDisplay1.CurrentWindow = normalWindowNo;
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }

        /// <summary>
        /// ラインディスプレイの通常表示
        /// </summary>
        public override void DisplayUsualContent()
        {
            try
            {
                if (!IsLineDisplayConnect || ResourceManager.ReceiptConfig.Receipt.DisplayWord == "")
                {
                    //ディスプレイが接続されていなかったり、
                    //通常表示が無をクリアしない

                    return;
                }
                ClearDisplay();
                if (ResourceManager.ReceiptConfig.Receipt.DisplayScroll && axOPOSLineDisplay1.CapHMarquee)
                {
                    //スクロール表示

                    MarqueeStart(ResourceManager.ReceiptConfig.Receipt.DisplayWord,
                        int.Parse(ResourceManager.ReceiptConfig.Receipt.DisplayScrollSpeed) * 10);
                }
                else
                {
                    axOPOSLineDisplay1.DisplayTextAt(0, 0, ResourceManager.ReceiptConfig.Receipt.DisplayWord, POSDisplayConstants.DISP_DT_NORMAL);
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }


        /// <summary>
        /// ラインディスプレイでマーキー(スクロール)表示を開始する
        /// </summary>
        /// <param name="text">表示する文字列</param>
        /// <param name="scrollSpeed">スクロールスピード (ミリ秒)</param>
        public override void MarqueeStart(string text, int scrollSpeed)
        {
            try
            {
                if (!axOPOSLineDisplay1.Claimed || !axOPOSLineDisplay1.CapHMarquee)
                {
                    return;
                }
                if (marqueeWindowNo < 0)
                {
                    //動的ウィンドウ生成が出来る場合
                    axOPOSLineDisplay1.CreateWindow(0, 0, 1, axOPOSLineDisplay1.DeviceColumns,
                        1,
                        axOPOSLineDisplay1.DeviceColumns + text.Length);
                    marqueeWindowNo = axOPOSLineDisplay1.CurrentWindow;
                }
                else
                {
                    axOPOSLineDisplay1.CurrentWindow = marqueeWindowNo;
                    axOPOSLineDisplay1.ClearText();
                }

                axOPOSLineDisplay1.MarqueeFormat = POSDisplayConstants.DISP_MF_WALK;  //表示領域をこえる表示方法
                axOPOSLineDisplay1.MarqueeUnitWait = scrollSpeed;//スクロールスピード

                axOPOSLineDisplay1.MarqueeRepeatWait = 50;                            //間隔 50ミリ秒
                axOPOSLineDisplay1.MarqueeType = POSDisplayConstants.DISP_MT_INIT;       //表示したい領域を空白にしてからマーキー開始
                axOPOSLineDisplay1.DisplayTextAt(0, 0, text, POSDisplayConstants.DISP_DT_NORMAL);
                axOPOSLineDisplay1.MarqueeType = POSDisplayConstants.DISP_MT_LEFT;       //左方向にスクロール

            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }


        /// <summary>
        /// ラインディスプレイのマーキー(スクロール)表示を終了する
        /// </summary>
        public override void MarqueeEnd()
        {
            try
            {
                axOPOSLineDisplay1.MarqueeType = POSDisplayConstants.DISP_MT_NONE;
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }

        /// <summary>
        /// ラインディスプレイに文字列を表示する
        /// </summary>
        public override void DisplayText(int row, int column, string text)
        {
            try
            {
                if (!IsLineDisplayConnect)
                {
                    return;
                }

                axOPOSLineDisplay1.DisplayTextAt(row, column, text, POSDisplayConstants.DISP_DT_NORMAL);
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }

        /// <summary>
        /// ラインディスプレイの表示
        /// 指定した金額を合計金額としてディスプレイに表示する
        /// </summary>
        public override void DisplayTotalPrice(decimal price)
        {
            try
            {

                int GOUKEI;
                if (ResourceManager.ReceiptConfig.Receipt.DisplayScroll && axOPOSLineDisplay1.CapHMarquee)
                {
                    //スクロール表示
                    MarqueeStart(ResourceManager.ReceiptConfig.Receipt.DisplayWord,
                        int.Parse(ResourceManager.ReceiptConfig.Receipt.DisplayScrollSpeed) * 10);


                    if (goukeiWindowNo < 0)
                    {
                        //動的ウィンドウ生成が出来る場合
                        axOPOSLineDisplay1.CreateWindow(1, 0, 1, axOPOSLineDisplay1.DeviceColumns,
                            1,
                            axOPOSLineDisplay1.DeviceColumns);
                        goukeiWindowNo = axOPOSLineDisplay1.CurrentWindow;
                    }
                    else
                    {
                        axOPOSLineDisplay1.CurrentWindow = goukeiWindowNo;
                        axOPOSLineDisplay1.ClearText();
                    }
                    GOUKEI = 0;
                }
                else
                {
                    axOPOSLineDisplay1.DisplayTextAt(0, 0, ResourceManager.ReceiptConfig.Receipt.DisplayWord, POSDisplayConstants.DISP_DT_NORMAL);
                    GOUKEI = 1;
                }
                //ゴウケイ
                axOPOSLineDisplay1.DisplayTextAt(GOUKEI, 0, GetDetailDisplayText("ｺﾞｳｹｲ", price), POSDisplayConstants.DISP_DT_NORMAL);


            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }



        /// <summary>
        /// ラインディスプレイの表示
        /// お釣りと預り金を表示する
        /// </summary>
        public override void DisplayReceiptPriceANDChargePrice(decimal receipt, decimal change)
        {
            try
            {
                ClearDisplay();

                var row = GetDetailDisplayText("ｵｱｽﾞｶﾘ", receipt) + GetDetailDisplayText("ｵﾂﾘ", change);

                axOPOSLineDisplay1.DisplayTextAt(0, 0, row, POSDisplayConstants.DISP_DT_NORMAL);
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }

        /// <summary>
        /// ラインディスプレイに接続する
        /// </summary>
        public override bool ConndectLineDisplay(string name)
        {
            try
            {
                normalWindowNo = -1;
                marqueeWindowNo = -1;
                goukeiWindowNo = -1;
                var result = axOPOSLineDisplay1.Open(name);
                StatusUpdatedEvent(-1, "ラインディスプレイへの接続・・・　" + GetLineDisplayResultCodeText(), ComponentModel.DeviceType.LineDisplay);
                logger.Debug("ラインディスプレイへの接続・・・　");
                if (result != POSPrinterConstants.OPOS_SUCCESS)
                {
                    StatusUpdatedEvent(-1, "ラインディスプレイへ接続できません。" + GetLineDisplayResultCodeText(), ComponentModel.DeviceType.LineDisplay);
                    logger.Error("ラインディスプレイへ接続できません。" + GetLineDisplayResultCodeText());
                    axOPOSLineDisplay1.Close();
                    return false;
                }

                //DeviceEnabledの設定を行うには、ClaimDeviceで排他的アクセス権の取得が必要
                var timeout = 1000;//1秒
                axOPOSLineDisplay1.ClaimDevice(timeout);
                StatusUpdatedEvent(-1, "ラインディスプレイへの排他アクセス権を取得・・・　" + GetLineDisplayResultCodeText(), ComponentModel.DeviceType.LineDisplay);
                logger.Debug("ラインディスプレイへの排他アクセス権を取得・・・　");
                if (!axOPOSLineDisplay1.Claimed)
                {
                    StatusUpdatedEvent(-1, "ラインディスプレイの排他アクセス権が取得できません。" + GetLineDisplayResultCodeText(), ComponentModel.DeviceType.LineDisplay);
                    logger.Error("ラインディスプレイの排他アクセス権が取得できません。" + GetLineDisplayResultCodeText());
                    axOPOSLineDisplay1.Close();
                    return false;

                }
                //オブジェト制御を有効にする
                axOPOSLineDisplay1.DeviceEnabled = true;
                StatusUpdatedEvent(-1, "ラインディスプレイを使用可に設定・・・　" + GetLineDisplayResultCodeText(), ComponentModel.DeviceType.LineDisplay);
                logger.Debug("ラインディスプレイを使用可に設定");

            }
            catch (Exception e)
            {
                logger.Error("ラインディスプレイ接続エラー", e);
                return false;
            }
            return true;
        }


        /// <summary>
        /// ラインディスプレイへの接続を切断する
        /// </summary>
        public override bool DisconnectLineDisplay()
        {
            try
            {
                if (axOPOSLineDisplay1.DeviceEnabled)
                {
                    axOPOSLineDisplay1.DeviceEnabled = false;
                    StatusUpdatedEvent(-1, "ラインディスプレイを使用不可に設定・・・　"
                        + GetLineDisplayResultCodeText(), ComponentModel.DeviceType.LineDisplay);
                    logger.Debug("ラインディスプレイを使用不可に設定");
                }
                if (axOPOSLineDisplay1.Claimed)
                {
                    axOPOSLineDisplay1.ReleaseDevice();
                    StatusUpdatedEvent(-1, "ラインディスプレイへの排他アクセス権を開放・・・　"
                        + GetLineDisplayResultCodeText(), ComponentModel.DeviceType.LineDisplay);
                    logger.Debug("ラインディスプレイへの排他アクセス権を開放・・・　" + GetLineDisplayResultCodeText());
                }
                axOPOSLineDisplay1.Close();
                StatusUpdatedEvent(-1, "ラインディスプレイへの接続を切断・・・　"
                    + GetLineDisplayResultCodeText(), ComponentModel.DeviceType.LineDisplay);
                logger.Debug("ラインディスプレイへの接続を切断");
                return true;
            }
            catch (Exception e)
            {
                logger.Error(e);
                return false;
            }
        }


        /// <summary>
        /// 通貨には"C"という書式指定子がある、これは「通貨=Currency」を表す
        /// </summary>
        private string GetDetailDisplayText(string title, decimal price)
        {
            try
            {
                var dishplayPrice = price.ToString("C", Money.GetCurrencyFormat());
                var length = axOPOSLineDisplay1.Columns - (title.Length + dishplayPrice.Length);
                return title + TextUtil.GetRepeatCharText(' ', length > 0 ? length : 0) + dishplayPrice;

            }
            catch (Exception e)
            {
                logger.Error(e);
                return "";
            }
        }




        /// <summary>
        /// 最後に実行したラインディスプレイの操作に対してのエラーを返す
        /// </summary>
        private string GetLineDisplayResultCodeText()
        {
            try
            {
                return GetResultCodeText(axOPOSLineDisplay1.ResultCode, axOPOSLineDisplay1.ResultCodeExtended);
            }
            catch (Exception e)
            {
                logger.Error(e);
                return e.Message;
            }
        }



        /// <summary>
        /// キャッシュドロアが接続されているかどうかを返す
        /// </summary>
        public override bool IsCashDrawerConnect
        {
            get
            {
                try
                {
                    return axOPOSCashDrawer1.Claimed && axOPOSCashDrawer1.DeviceEnabled;
                }
                catch (Exception e)
                {
                    logger.Error(e);
                    return false;
                }
            }
        }


        /// <summary>
        /// キャッシュドロアの動作確認
        /// </summary>
        public override int DrawerCheckHealth(int level)
        {
            try
            {
                return axOPOSCashDrawer1.CheckHealth(level);
            }
            catch (Exception e)
            {
                logger.Error(e);
                return -1;
            }
        }



        /// <summary>
        /// キャッシュドロアの動作確認用
        /// </summary>
        public override bool ConnectCashDrawerTest(string name)
        {
            try
            {
                DisconnectCashDrawer();
                ConnectCashDrawer(name);
                return IsCashDrawerConnect;
            }
            catch (Exception e)
            {
                logger.Error(e);
                return false;
            }
        }
        /// <summary>
        /// キャッシュドロアを開ける
        /// </summary>
        public override void OpenCashDrawer(bool insertDB)
        {
            try
            {
                InsertDrawerHistory = insertDB;
                //OpenDrawer()を実行する前に、DeviceEnabledプロパティをtrueにしておく
                if (!IsCashDrawerConnect)
                {
                    MessageForm.ShowWarning(GetWarningMessage(ComponentModel.DeviceType.CashDrawer));
                    return;
                }
                axOPOSCashDrawer1.OpenDrawer();
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }


        /// <summary>
        /// キャッシュドロアに接続する
        /// </summary>
        /// <param name="name">OPOS上のデバイス名</param>
        public override bool ConnectCashDrawer(string name)
        {
            try
            {
                var result = axOPOSCashDrawer1.Open(name);
                StatusUpdatedEvent(-1, "キャッシュドロアへの接続・・・　" + GetCashDrawerResultCodeText(), ComponentModel.DeviceType.CashDrawer);
                logger.Debug("キャッシュドロアへの接続");
                if (result != POSPrinterConstants.OPOS_SUCCESS)
                {
                    StatusUpdatedEvent(-1, "キャッシュドロアへ接続できません。" + GetCashDrawerResultCodeText(), ComponentModel.DeviceType.CashDrawer);
                    logger.Error("キャッシュドロアへ接続できません。" + GetCashDrawerResultCodeText());
                    axOPOSCashDrawer1.Close();
                    return false;
                }

                axOPOSCashDrawer1.ClaimDevice(1000);
                StatusUpdatedEvent(-1, "キャッシュドロアの排他アクセス権を取得・・・　" + GetCashDrawerResultCodeText(), ComponentModel.DeviceType.CashDrawer);
                logger.Debug("キャッシュドロアの排他アクセス権を取得");
                if (!axOPOSCashDrawer1.Claimed)
                {
                    StatusUpdatedEvent(-1, "キャッシュドロアの排他アクセス権が取得できません。" + GetCashDrawerResultCodeText(), ComponentModel.DeviceType.CashDrawer);
                    logger.Error("キャッシュドロアの排他アクセス権が取得できません。" + GetCashDrawerResultCodeText());
                    axOPOSCashDrawer1.Close();
                    return false;

                }
                //オブジェト制御を有効にする
                axOPOSCashDrawer1.DeviceEnabled = true;
                StatusUpdatedEvent(-1, "キャッシュドロアを使用可に設定・・・　" + GetCashDrawerResultCodeText(), ComponentModel.DeviceType.CashDrawer);
                logger.Debug("キャッシュドロアを使用可に設定");

            }
            catch (Exception e)
            {
                logger.Error("キャッシュドロアへ接続エラー", e);
                return false;
            }
            return true;
        }


        /// <summary>
        /// キャッシュドロアへの接続を切断する
        /// </summary>
        public override bool DisconnectCashDrawer()
        {
            try
            {
                if (axOPOSCashDrawer1.DeviceEnabled)
                {
                    axOPOSCashDrawer1.DeviceEnabled = false;
                    StatusUpdatedEvent(-1, "キャッシュドロアを使用不可に設定・・・　" + GetCashDrawerResultCodeText(), ComponentModel.DeviceType.CashDrawer);
                    logger.Debug("キャッシュドロアを使用不可に設定");
                }
                if (axOPOSCashDrawer1.Claimed)
                {
                    axOPOSCashDrawer1.ReleaseDevice();
                    StatusUpdatedEvent(-1, "キャッシュドロアへの排他アクセス権を開放・・・　" + GetCashDrawerResultCodeText(), ComponentModel.DeviceType.CashDrawer);
                    logger.Debug("キャッシュドロアへの排他アクセス権を開放・・・　" + GetCashDrawerResultCodeText());
                }
                axOPOSCashDrawer1.Close();
                StatusUpdatedEvent(-1, "キャッシュドロアとの接続を切断・・・　" + GetCashDrawerResultCodeText(), ComponentModel.DeviceType.CashDrawer);
                logger.Debug("キャッシュドロアとの接続を切断・・・　" + GetCashDrawerResultCodeText());
                return true;

            }
            catch (Exception e)
            {
                logger.Error(e);
                return false;
            }
        }

        /// <summary>
        /// 最後に実行したキャッシュドロアの操作に対してのエラーを返す
        /// </summary>
        private string GetCashDrawerResultCodeText()
        {
            try
            {
                return GetResultCodeText(axOPOSCashDrawer1.ResultCode, axOPOSCashDrawer1.ResultCodeExtended);
            }
            catch (Exception e)
            {
                logger.Error(e);
                return e.Message;
            }
        }




        /// <summary>
        /// OPOSデバイスに接続する
        /// </summary>
        public override void ConnectDevices()
        {

            try
            {
                axOPOSPOSPrinter1.Close();
                ConnectPrinter(ResourceManager.ReceiptConfig.Receipt.PrinterDevieceName);
            }
            catch (Exception e)
            {
                logger.Error(e);
            }

            try
            {

                axOPOSLineDisplay1.Close();
                ConndectLineDisplay(ResourceManager.ReceiptConfig.Receipt.DisplayDeviceName);
            }
            catch (Exception e)
            {
                logger.Error(e);
            }

            try
            {
                axOPOSCashDrawer1.Close();
                ConnectCashDrawer(ResourceManager.ReceiptConfig.Receipt.CashDrawerDeviceName);
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }


        /// <summary>
        /// OPOSデバイスへの接続を切断する
        /// </summary>
        public override void DisconnectDevices()
        {
            try
            {
                DisconnectPrinter();
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
            try
            {
                DisconnectLineDisplay();
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
            try
            {
                DisconnectCashDrawer();
            }
            catch (Exception e)
            {
                logger.Error(e);
            }

        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // StarOPOSManager
            // 
            this.Name = "StarOPOSManager";
            this.Size = new System.Drawing.Size(154, 171);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// ステータス変更
        /// </summary>
        /// <param name="statusCode">デバイスドライバから渡されるステータスコード</param>
        /// <param name="type">デバイスタイプ</param>
        private void StatusUpdatedEvent(int statusCode, string message, ComponentModel.DeviceType type)
        {
            if (StatusUpdated == null)
            {
                return;
            }
            var e = new Cloud.SalonFactory.Client.ComponentModel.OPOSStatusUpdateEventArgs();
            e.Message = message;
            e.DeviceType = type;
            switch (type)
            {
                case ComponentModel.DeviceType.CashDrawer:
                    try
                    {
                        e.StatusCode = statusCode;
                        e.ResultCode = axOPOSCashDrawer1.ResultCode;
                        e.ResultCodeExtended = axOPOSCashDrawer1.ResultCodeExtended;
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                    break;
                case ComponentModel.DeviceType.LineDisplay:
                    try
                    {
                        e.StatusCode = statusCode;
                        e.ResultCode = axOPOSLineDisplay1.ResultCode;
                        e.ResultCodeExtended = axOPOSLineDisplay1.ResultCodeExtended;
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                    break;
                case ComponentModel.DeviceType.Printer:
                    try
                    {
                        e.StatusCode = statusCode;
                        e.ResultCode = axOPOSPOSPrinter1.ResultCode;
                        e.ResultCodeExtended = axOPOSPOSPrinter1.ResultCodeExtended;
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                    break;
            }
            StatusUpdated(this, e);
        }
    }
}
