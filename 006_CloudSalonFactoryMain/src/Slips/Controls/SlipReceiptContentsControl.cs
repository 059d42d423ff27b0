/*
 * Lets the user choose which contents a slip receipt prints and set the options for each. Each
 * ReceiptContentsKindPanel is tied to one ReceiptContentsKind, and selectedPanels records the
 * chosen panels in the order they were chosen. Clicking a panel toggles it; focusing a control
 * inside a panel, SetWord and the reference button only add it; SetAllSelected replaces the whole
 * selection. GetWordList turns the selection into Word objects through GetWord, and SetWord loads
 * a Word back into the controls. Initialize must run before the checkbox handlers, because they
 * format their previews with receiptWSize.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using static Cloud.SalonFactory.Client.Data.DTO.ReceiptTemplate;
using System.Drawing;

namespace Cloud.SalonFactory.Main.Slips.Controls
{
    public partial class SlipReceiptContentsControl : UserControl
    {
        /// <summary>
        /// Holds the chosen panels in the order they were chosen, and that order becomes the order
        /// of GetWordList. Every path that adds a panel checks Contains first or clears the list
        /// first, so a panel is never listed twice.
        /// </summary>
        private IList<ReceiptContentsKindPanel> selectedPanels = new List<ReceiptContentsKindPanel>();

        #region 外部イベント

        /// <summary>
        /// Raised after receiptParts_Click and SetAllSelected in every case, and by
        /// PanelControlsEnter only when it actually adds a panel.
        /// </summary>
        public event EventHandler SelectedPanlesChanged;
        /// <summary>
        /// Raised when the address options change. The staff checkbox handlers only refresh their
        /// preview labels and do not raise it.
        /// </summary>
        public event EventHandler ContentsSChanged;
        /// <summary>
        /// Receipt width passed to Initialize. It stays 0 until then, and the address and staff
        /// previews are formatted with it.
        /// </summary>
        private int receiptWSize;

        #endregion

        #region コンストラク

        /// <summary>
        /// The designer leaves every panel's ReceiptContentsKind null, so the kinds are assigned
        /// here. GetWord calls Clone on the panel's kind, so a panel added without a kind here
        /// would fail there.
        /// </summary>
        public SlipReceiptContentsControl()
        {
            InitializeComponent();

            dateTimePanel.ReceiptContentsKind = ReceiptContentsKind.DateTime;
            slipNumberPanel.ReceiptContentsKind = ReceiptContentsKind.SlipNumber;
            shopNamePanel.ReceiptContentsKind = ReceiptContentsKind.SlipShopName;
            addressPanel.ReceiptContentsKind = ReceiptContentsKind.SlipShopAddress;
            telPanel.ReceiptContentsKind = ReceiptContentsKind.SlipShopTel;
            customerNamePanel.ReceiptContentsKind = ReceiptContentsKind.CustomerName;
            cashChargePanel.ReceiptContentsKind = ReceiptContentsKind.RegisterEmployee;
            leaderChargePanel.ReceiptContentsKind = ReceiptContentsKind.MainEmployee;
            freePanel.ReceiptContentsKind = ReceiptContentsKind.SlipFree;
            slipPanel.ReceiptContentsKind = ReceiptContentsKind.SlipDetail;
            qrCodePanel.ReceiptContentsKind = ReceiptContentsKind.QRCode;
            imagePanel.ReceiptContentsKind = ReceiptContentsKind.Image;
        }

        #endregion

        #region 初期化

        /// <summary>
        /// Fills the preview labels from ResourceManager shop data, sized to the receipt width. It
        /// must be called before any checkbox handler runs.
        /// </summary>
        public void Initialize(int receiptWSize)
        {
            this.receiptWSize = receiptWSize;

            //自由入力欄初期化
            freeTextBox.Font = AbstractOPOSManagerBase.GetFont(this.Font.Size);
            // Sizes the free-input box to the printable line width for this receipt width plus 13
            // pixels, so its text wraps close to where the printed line would.
            freeTextBox.Width = AbstractOPOSManagerBase.GetLineWidth(receiptWSize, this.Font.Size) + 13;

            //店舗名表示
            shopNameLabel.Text = ResourceManager.Shop.Name;

            //住所に必要な情報を付加し、表示
            addressLabel.Text = ResourceManager.Shop.Address.AdujstAddress(
                ResourceManager.ReceiptConfig.Receipt.GetRecLineChars(this.receiptWSize), true, true);

            //電話番号
            telLabel.Text = ResourceManager.Shop.Tel.ToString();

            // These placeholder captions stay until a staff checkbox changes. The handler then
            // replaces them with the preview from Word.GetInitalValue.
            cashEmployeeLabel.Text = "レジ担当";
            mainEmployeeLabel.Text = "主担当";
        }

        #endregion

        #region イベント

        /// <summary>
        /// 日付にチェックが入った時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 時刻にチェックが入った時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The two flags are the negated checkbox states: an unchecked box means that part is
        /// shown. This matches the true, true passed in Initialize while both boxes start
        /// unchecked.
        /// </summary>
        private void addressControl_CheckChanged(object sender, EventArgs e)
        {
            //初期化完了後になので、receiptWSize は指定済
            addressLabel.Text = ResourceManager.Shop.Address.AdujstAddress(
                ResourceManager.ReceiptConfig.Receipt.GetRecLineChars(
                    this.receiptWSize), !notPostCodeCheckBox.Checked, !notPrefectureCheckBox.Checked);

            if (this.ContentsSChanged != null)
            {
                this.ContentsSChanged(this, EventArgs.Empty);
            }
        }

        private void freeTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.ContentsSChanged != null)
            {
                this.ContentsSChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Keeps the three register-staff options mutually exclusive. Checking one box unchecks the
        /// other two, and each of those unchecks runs this handler again. Example: Kanji is checked
        /// and the user checks Code. The outer call unchecks Kanji, and the nested call with Kanji
        /// as sender skips every guard because Kanji is now unchecked. Both calls then build a Word
        /// with CodeOnly. Unchecking a box leaves no option, and the preview becomes the plain
        /// default.
        /// </summary>
        private void cashEmployeeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (this.cashStaffCodeOnlyCheckBox != checkBox && checkBox.Checked)
            {
                this.cashStaffCodeOnlyCheckBox.Checked = false;
            }
            if (this.cashFamilyNameOnlyKanjiCheckBox != checkBox && checkBox.Checked)
            {
                this.cashFamilyNameOnlyKanjiCheckBox.Checked = false;
            }
            if (this.cashFamilyNameOnlyKanaCheckBox != checkBox && checkBox.Checked)
            {
                this.cashFamilyNameOnlyKanaCheckBox.Checked = false;
            }
            
            // Builds a throwaway Word only to render the label preview. It uses the same Code,
            // then Kanji, then Kana priority as GetWord, so the preview matches what will be
            // saved.
            Word word = new Word();
            word.ContentsKind = ReceiptContentsKind.RegisterEmployee;
            if (this.cashStaffCodeOnlyCheckBox.Checked)
            {
                word.AddContentsSList(ReceiptContentsS.CodeOnly);
            }
            else if (this.cashFamilyNameOnlyKanjiCheckBox.Checked)
            {
                word.AddContentsSList(ReceiptContentsS.KanjiOnly);
            }
            else if (this.cashFamilyNameOnlyKanaCheckBox.Checked)
            {
                word.AddContentsSList(ReceiptContentsS.KanaOnly);
            }
            //初期化完了後になので、receiptWSize は指定済
            cashEmployeeLabel.Text = word.GetInitalValue(receiptWSize);
        }

        /// <summary>
        /// Same exclusion and preview logic as the register-staff handler, applied to the
        /// main-staff boxes and MainEmployee.
        /// </summary>
        private void mainEmployeeCheckBox_CheckChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (this.leaderStaffCodeOnlyCheckBox != checkBox && checkBox.Checked)
            {
                this.leaderStaffCodeOnlyCheckBox.Checked = false;
            }
            if (this.leaderFamilyNameOnlyKanjiCheckBox != checkBox && checkBox.Checked)
            {
                this.leaderFamilyNameOnlyKanjiCheckBox.Checked = false;
            }
            if (this.leaderFamilyNameOnlyKanaCheckBox != checkBox && checkBox.Checked)
            {
                this.leaderFamilyNameOnlyKanaCheckBox.Checked = false;
            }

            Word word = new Word();
            word.ContentsKind = ReceiptContentsKind.MainEmployee;
            if (this.leaderStaffCodeOnlyCheckBox.Checked)
            {
                word.AddContentsSList(ReceiptContentsS.CodeOnly);
            }
            else if (this.leaderFamilyNameOnlyKanjiCheckBox.Checked)
            {
                word.AddContentsSList(ReceiptContentsS.KanjiOnly);
            }
            else if (this.leaderFamilyNameOnlyKanaCheckBox.Checked)
            {
                word.AddContentsSList(ReceiptContentsS.KanaOnly);
            }
            //初期化完了後になので、receiptWSize は指定済
            mainEmployeeLabel.Text = word.GetInitalValue(receiptWSize);
        }

        /// <summary>
        /// Each Enter handler selects its panel when focus moves into one of its controls, so
        /// tabbing into an option selects that content. They never deselect.
        /// </summary>
        private void cashEmployeeControl_Enter(object sender, EventArgs e)
        {
            PanelControlsEnter(this.cashChargePanel);
        }

        private void leaderChargeControls_Enter(object sender, EventArgs e)
        {
            PanelControlsEnter(this.leaderChargePanel);
        }

        private void addressCheckBox_Enter(object sender, EventArgs e)
        {
            PanelControlsEnter(this.addressPanel);
        }

        private void freeTextBox_Enter(object sender, EventArgs e)
        {
            PanelControlsEnter(this.freePanel);
        }

        private void pointCheckBox_Enter(object sender, EventArgs e)
        {
            PanelControlsEnter(this.slipPanel);
        }

        private void qrCodeControls_Enter(object sender, EventArgs e)
        {
            PanelControlsEnter(this.qrCodePanel);
        }

        private void imagePathTextBox_Enter(object sender, EventArgs e)
        {
            PanelControlsEnter(this.imagePanel);
        }

        /// <summary>
        /// Panel clicks toggle membership, and this is the only place a single panel is removed
        /// from the selection.
        /// </summary>
        private void receiptParts_Click(object sender, EventArgs e)
        {
            ReceiptContentsKindPanel panel = sender as ReceiptContentsKindPanel;
            if (this.selectedPanels.Contains(panel))
            {
                this.selectedPanels.Remove(panel);
            }
            else
            {
                this.selectedPanels.Add(panel);
            }
            if (this.SelectedPanlesChanged != null)
            {
                this.SelectedPanlesChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region プロパティ

        public int SelectedPanelCount
        {
            get { return this.selectedPanels.Count; }
        }

        #endregion

        #region 外部

        /// <summary>
        /// チェックボックス、テキストボックスから印刷構成定義状態を作成します。
        /// </summary>
        /// <returns></returns>
        public IList<Word> GetWordList()
        {
            // The result follows selection order, not on-screen order, so the same panels chosen
            // in a different order give a differently ordered list.
            IList<Word> wordList = new List<Word>();

            Word word;
            foreach (ReceiptContentsKindPanel panel in this.selectedPanels)
            {
                word = GetWord(panel);

                if (word != null)
                {
                    wordList.Add(word);
                }
            }
            return wordList;
        }

        /// <summary>
        /// Rebuilds the selection from scratch. With true, all twelve panels are added in
        /// top-to-bottom layout order, from date/time down to image. With false, it ends empty.
        /// Either way each panel's highlight is reset and SelectedPanlesChanged fires, even if
        /// nothing changed.
        /// </summary>
        public void SetAllSelected(bool isSelect)
        {
            this.selectedPanels.Clear();
            foreach (ReceiptContentsKindPanel each in new ReceiptContentsKindPanel[]
            {
                    this.dateTimePanel, this.slipNumberPanel, this.shopNamePanel, 
                    this.addressPanel,this.telPanel, this.customerNamePanel,
                    this.cashChargePanel, this.leaderChargePanel, 
                    this.freePanel, this.slipPanel, this.qrCodePanel,
                    this.imagePanel
            }
            )
            {
                each.SetClickedStatus(isSelect);
                if (isSelect)
                {
                    this.selectedPanels.Add(each);
                }
            }

            if (this.SelectedPanlesChanged != null)
            {
                this.SelectedPanlesChanged(this, EventArgs.Empty);
            }
            
        }

        /// <summary>
        /// 指定された入力単語定義を基に印刷構成定義状態を設定します
        /// </summary>
        /// <param name="word"></param>
        public void SetWord(Word word)
        {
            // Dispatches on the kind code string. Kinds with no case here (date/time, slip number,
            // shop name, phone, customer name) change nothing and do not select their panel.
            // Options are matched by literal codes, while GetWord writes them through
            // ReceiptContentsS, so a change on one side must be mirrored on the other.
            switch (word.ContentsKind.Kind)
            {
                case "SAR":
                    // Changing Checked here fires addressControl_CheckChanged, which refreshes the
                    // address preview and raises ContentsSChanged; setting it to its current value
                    // fires nothing.
                    this.notPostCodeCheckBox.Checked = word.ContainsContentsSList("1");
                    this.notPrefectureCheckBox.Checked = word.ContainsContentsSList("2");
                    PanelControlsEnter(this.addressPanel);
                    break;
                case "SRE":
                    // One box is set to true here and its handler clears whichever staff box was
                    // checked before; a word with no option clears all three, so loaded and prior
                    // state never combine.
                    if (word.ContainsContentsSList("C"))
                    {
                        this.cashStaffCodeOnlyCheckBox.Checked = true;
                    }
                    else if (word.ContainsContentsSList("K"))
                    {
                        this.cashFamilyNameOnlyKanjiCheckBox.Checked = true;
                    }
                    else if (word.ContainsContentsSList("H"))
                    {
                        this.cashFamilyNameOnlyKanaCheckBox.Checked = true;
                    }
                    else
                    {
                        this.cashStaffCodeOnlyCheckBox.Checked = false;
                        this.cashFamilyNameOnlyKanjiCheckBox.Checked = false;
                        this.cashFamilyNameOnlyKanaCheckBox.Checked = false;
                    }
                    PanelControlsEnter(this.cashChargePanel);
                    break;
                case "SME":
                    // Same exclusion as the register-staff case above, so loaded main-staff
                    // options replace prior ones instead of combining.
                    if (word.ContainsContentsSList("C"))
                    {
                        this.leaderStaffCodeOnlyCheckBox.Checked = true;
                    }
                    else if (word.ContainsContentsSList("K"))
                    {
                        this.leaderFamilyNameOnlyKanjiCheckBox.Checked = true;
                    }
                    else if (word.ContainsContentsSList("H"))
                    {
                        this.leaderFamilyNameOnlyKanaCheckBox.Checked = true;
                    }
                    else
                    {
                        this.leaderStaffCodeOnlyCheckBox.Checked = false;
                        this.leaderFamilyNameOnlyKanjiCheckBox.Checked = false;
                        this.leaderFamilyNameOnlyKanaCheckBox.Checked = false;
                    }
                    PanelControlsEnter(this.leaderChargePanel);
                    break;
                case "SFR":
                    this.freeTextBox.Text = word.ContentsF1;
                    PanelControlsEnter(this.freePanel);
                    break;
                case "SSM":
                    this.pointCheckBox.Checked = word.ContainsContentsSList("P");
                    PanelControlsEnter(this.slipPanel);
                    break;
               
                case "SQR":
                    this.qrTextBox.Text = word.ContentsF1;
                    // Each radio button follows its own code. If the word carries none of the
                    // three, all end unchecked, and GetWord then falls back to Middle.
                    this.bigRadioButton.Checked = word.ContainsContentsSList("L");
                    this.middleRadioButton.Checked = word.ContainsContentsSList("M");
                    this.smallRadioButton.Checked = word.ContainsContentsSList("S");
                    PanelControlsEnter(this.qrCodePanel);
                    break;
                case "SPI":
                    //伝票印刷の場合LINK用の場所に書き込まれた相対パスを絶対パスに変換
                    this.imagePathTextBox.Text = Application.StartupPath + "\\receiptImage\\" +  word.ContentsF1;
                    PanelControlsEnter(this.imagePanel);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// チェックボックスがクリックされたときに呼ばれます。
        /// </summary>
        /// <param name="panel"></param>
        private void PanelControlsEnter(ReceiptContentsKindPanel panel)
        {
            // Unlike receiptParts_Click this never removes a panel, so focusing controls
            // repeatedly keeps the panel selected. Only a click on the panel itself deselects it.
            if (this.selectedPanels.Contains(panel))
            {
                // この場合は初期値ではないのでイベント発火しません
                return;
            }
            // Highlights the panel to match its new membership. receiptParts_Click leaves the
            // highlight to the panel's own click handling.
            panel.SetClickedStatus(true);
            this.selectedPanels.Add(panel);
            if (this.SelectedPanlesChanged != null)
            {
                this.SelectedPanlesChanged(this, EventArgs.Empty);
            }
        }

        #region 設定情報提供（内部用）

        /// <summary>
        /// チェックボックス、テキストボックスから印刷要素状態を作成します
        /// </summary>
        /// <param name="panel"></param>
        /// <returns></returns>
        private Word GetWord(ReceiptContentsKindPanel panel)
        {
            // Starts from a clone of the panel's kind, then adds only the options that belong to
            // that kind. Kinds not tested below come out with no options.
            Word word = new Word();
            word.ContentsKind = panel.ReceiptContentsKind.Clone();

            // QR size is always written. Large or Small only when that radio is checked, otherwise
            // Middle, which also covers the case where none is checked.
            if (word.ContentsKind.Kind == "SQR")
            {
                word.ContentsF1 = this.qrTextBox.Text;
                if (this.bigRadioButton.Checked)
                {
                    word.AddContentsSList(ReceiptContentsS.Large);
                }
                else if (this.smallRadioButton.Checked)
                {
                    word.AddContentsSList(ReceiptContentsS.Small);
                }
                else
                {
                    word.AddContentsSList(ReceiptContentsS.Middle);
                }
            }
            if (word.ContentsKind.Kind == "SFR")
            {
                word.ContentsF1 = this.freeTextBox.Text;
            }
            // The two address options are independent, so a word can carry neither, either, or
            // both.
            if (word.ContentsKind.Kind == "SAR")
            {
                if (this.notPostCodeCheckBox.Checked)
                {
                    word.AddContentsSList(ReceiptContentsS.NotPostcode);
                }
                if (this.notPrefectureCheckBox.Checked)
                {
                    word.AddContentsSList(ReceiptContentsS.NotPrefecture);
                }
            }
            if (word.ContentsKind.Kind == "SSM"
                && this.pointCheckBox.Checked)
            {
                word.AddContentsSList(ReceiptContentsS.PrintPoint);
            }
            if (word.ContentsKind.Kind == "SPI")
            {
                word.ContentsF1 = this.imagePathTextBox.Text;
            }
            // At most one staff option is written, in Code, then Kanji, then Kana priority. The
            // checkbox handlers normally keep only one checked anyway.
            if (word.ContentsKind.Kind == "SME")
            {
                if (this.leaderStaffCodeOnlyCheckBox.Checked)
                {
                    word.AddContentsSList(ReceiptContentsS.CodeOnly);
                }
                else if (this.leaderFamilyNameOnlyKanjiCheckBox.Checked)
                {
                    word.AddContentsSList(ReceiptContentsS.KanjiOnly);
                }
                else if (this.leaderFamilyNameOnlyKanaCheckBox.Checked)
                {
                    word.AddContentsSList(ReceiptContentsS.KanaOnly);
                }
            }
            if (word.ContentsKind.Kind == "SRE")
            {
                if (this.cashStaffCodeOnlyCheckBox.Checked)
                {
                    word.AddContentsSList(ReceiptContentsS.CodeOnly);
                }
                else if (this.cashFamilyNameOnlyKanjiCheckBox.Checked)
                {
                    word.AddContentsSList(ReceiptContentsS.KanjiOnly);
                }
                else if (this.cashFamilyNameOnlyKanaCheckBox.Checked)
                {
                    word.AddContentsSList(ReceiptContentsS.KanaOnly);
                }
            }


            //一部の印刷要素に関しては、印刷時にDB値を参照するように
            if (word.ContentsKind.Kind == "SFR" ||
                word.ContentsKind.Kind == "SQR" ||
                word.ContentsKind.Kind == "SPI")
            {
                // Free text, QR and image carry their value in ContentsF1 taken from this control,
                // so they get no data source. Every other kind is marked Database and resolved
                // from stored data at print time.
                word.DataSourceKind = DataSourceKind.None;
            }
            else
            {
                word.DataSourceKind = DataSourceKind.Database;
            }
            return word;
        }

        #endregion

        private void referenceButton_Click(object sender, EventArgs e)
        {
            // Selects the image panel before the dialog opens, so the panel stays selected even if
            // the user cancels.
            PanelControlsEnter(imagePanel);
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = ".bmp";
            // Starts browsing from whatever the path box holds, which may be a full file path
            // rather than a folder.
            ofd.InitialDirectory = this.imagePathTextBox.Text;
            ofd.Filter =
                "256色ビットマップ（*.bmp;*.dib）|*.bmp;*.dib|16色ビットマップ（*.bmp;*.dib）|*.bmp;*.dib|"
                + "モノクロ ビットマップ（*.bmp;*.dib）|*.bmp;*.dib";
            // FilterIndex counts from 1, so 2 preselects the second filter entry. All three
            // entries accept the same extensions.
            ofd.FilterIndex = 2;
            ofd.Title = "画像ファイルを選択してください";
            ofd.RestoreDirectory = true;
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;

            // Only an OK result replaces the path. Cancelling leaves the previous text unchanged.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                this.imagePathTextBox.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// Copies an image by decoding it and saving a clone to newFilePath. Any exception while
        /// opening, decoding or saving yields false.
        /// </summary>
        private bool CreateFile(string filePath, string newFilePath)
        {
            //ファイルストリームを開く
            try
            {
                //指定した画像ファイルを開く
                FileStream fileStream = File.OpenRead(filePath);
                //fileStreamからインスタンス作成
                Image image = Image.FromStream(fileStream);
                //ビットマップ情報だけをコピーし、txtファイルデータは反映させない
                Image dataImage = image.Clone() as Image;

                //bitmapのみコピー出来ているので新しいファイルに保存
                dataImage.Save(newFilePath);

                //資源解放
                image.Dispose();
                dataImage.Dispose();
                //ファイルストリームを閉める
                fileStream.Close();

            }
            catch
            {
                return false;
            }
            // Success is confirmed by the target file existing after the save, not by the save
            // call returning.
            return File.Exists(newFilePath);
        }
    }
}
