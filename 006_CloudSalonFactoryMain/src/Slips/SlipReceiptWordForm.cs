/*
 * Lets the user edit a receipt template. The constructor keeps the passed template as the
 * baseline, and Initialize loads a clone of it into the preview. The first edit to the name or the
 * preview turns on the Update menu. The add button appends the words chosen in the contents
 * control to the preview. Selecting a single preview row loads it back into the contents control,
 * and edits made there are written to that row. Update copies images into a local folder, checks
 * the record, saves, and makes the saved template the new baseline. The return button reloads the
 * baseline, and test print sends the preview's template to the receipt printer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Data;
using log4net;
using System.Reflection;
using Cloud.SalonFactory.Main.Options;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using System.IO;
using Cloud.SalonFactory.Main.Slips.Controls;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Main.Properties;


namespace Cloud.SalonFactory.Main.Slips
{
    /// <summary>
    /// レシートの文言詳細画面クラス
    /// </summary>
    public partial class SlipReceiptWordForm : SalonFactoryDetailFormBase
    {

        /// <summary>ロガー</summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region フィールド

        /// <summary>編集前のテンプレート</summary>
        private ReceiptTemplate originTemplate;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// レシートの編集ウィンドウ
        /// </summary>
        /// <param name="template"></param>
        public SlipReceiptWordForm(ReceiptTemplate template)
        {
            InitializeComponent();

            // The mode depends only on whether a template was passed in.
            mode = template == null ? DetailMode.New : DetailMode.Update;

            // This baseline supplies the word count passed to the DAO on Update and the content
            // that the return button restores.
            this.originTemplate = template;

            Initialize();
        }

        #endregion

        #region 初期化

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            this.SuspendLayout();

            this.Text = "レシートの編集";
            this.title1.Text = this.Text;
            this.InitializeForm(this.Text);

            // The title reflects the POS option state at load time; ShowOptionLockForm refreshes
            // it later.
            title1.IsAvailable = ResourceManager.Option.IsPosAvailable();

            // Update starts disabled and is turned on by the first change in value_Changed.
            defaultMenu1.AddItem(DefaultMenu.MenuType.Update);
            defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);

            // Stays disabled until slipReceiptKindControl1_SelectedKindsChanged sees at least one
            // selected panel.
            this.addButton.Enabled = false;

            this.slipReceiptKindControl1.Initialize(originTemplate.ReceiptWSize);
            this.previewControl.SetControlSize(originTemplate.ReceiptWSize);
            // The preview receives Clone() rather than originTemplate itself, so the return button
            // and Update can reload from the baseline.
            this.previewControl.SetTemplate(originTemplate.Clone());
            this.previewControl.SelectedRowChanged += new EventHandler(previewControl_SelectedRowChanged);

            this.templateNameEdit.Text = originTemplate.Name;

            //変更適用
            this.templateNameEdit.ValueChanged += value_Changed;
            this.previewControl.ValueChanged += value_Changed;

            this.messageKindLabel1.MessageTypeClear();

            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Only the first change after load, save or revert does any work; later calls return at
        /// once until Update or the return button clears valueChanged.
        /// </summary>
        private void value_Changed(object sender, EventArgs e)
        {
            if(this.valueChanged)
                return;

            defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
            messageKindLabel1.MessageTypeClear();
            this.valueChanged = true;
        }

        #endregion

        #region イベント

#pragma warning disable 1591

        /// <summary>
        /// Appends the words selected in the contents control to the preview, then clears that
        /// selection.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            previewControl.AddWords(slipReceiptKindControl1.GetWordList());
            slipReceiptKindControl1.SetAllSelected(false);
        }

        private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
        {
            // Menu ids: "CL" closes the form and "UP" saves the template.
            switch(e.Id)
            {
                case "CL":
                    this.Close();
                    break;
                case "UP":
                    // Without the POS option, the lock dialog is shown and nothing is saved.
                    if (!ResourceManager.Option.IsPosAvailable())
                    {
                        ShowOptionLockForm();
                        return;
                    }

                    // Only an exactly empty name is rejected; a name of spaces passes.
                    if(templateNameEdit.Text == "")
                    {
                        ShowInputErrorInputToolTip("テンプレート名", templateNameEdit);
                        return;
                    }
                    ReceiptTemplate template = previewControl.GetTemplate();

                    #region ファイルコピー機能

                    // Each "SPI" word holds an image path in ContentsF1. The image is copied to
                    // receiptImage under the working directory, and ContentsF1 is cut down to the
                    // bare file name. For example, C:\pics\logo.bmp becomes receiptImage\logo.bmp,
                    // and ContentsF1 becomes logo.bmp.
                    foreach(ReceiptTemplate.Word item in template.Words)
                    {
                        if(item.ContentsKind.Kind == "SPI")
                        {
                            string receiptImagePath;
                            receiptImagePath = "receiptImage" + "\\" + Path.GetFileName(item.ContentsF1);

                            // An existing file with the same name is reused and never overwritten.
                            if(File.Exists(receiptImagePath))
                            {
                                item.ContentsF1 = Path.GetFileName(item.ContentsF1);
                            }
                            else
                            {
                                if(Directory.Exists("receiptImage"))
                                {
                                    if(!CreateFile(item.ContentsF1, receiptImagePath))
                                    {
                                        MessageForm.ShowWarning("画像を作成出来ませんでした");
                                        return;
                                    }
                                }
                                else
                                {
                                    // The folder is created and then checked again, so a failed
                                    // creation ends with a warning instead of a copy attempt.
                                    Directory.CreateDirectory("receiptImage");
                                    if(Directory.Exists("receiptImage"))
                                    {
                                        if(!CreateFile(item.ContentsF1, receiptImagePath))
                                        {
                                            MessageForm.ShowWarning("画像を作成出来ませんでした");
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        MessageForm.ShowWarning("画像をコピーするディレクトリを作成出来ませんでした");
                                        return;
                                    }
                                }
                                //パスを消す
                                item.ContentsF1 = Path.GetFileName(item.ContentsF1);
                            }
                        }
                    }
                    #endregion

                    // The finally block makes EndCommunication run even after the early returns
                    // below.
                    BeginCommunication();
                    try
                    {
                        ReceiptTemplateDao dao = ReceiptTemplateDao.Create();

                        // When ExistData is false, the user is warned and the save stops before
                        // anything is written.
                        if(!dao.ExistData(template))
                        {
                            MessageForm.ShowWarning("他のＰＣで変更されているため\n変更できません。\n\n選択元画面の「再表示」ボタンで\n最新の内容にしてから、\n再度、変更作業をしてください。");
                            return;
                        }

                        template.Name = templateNameEdit.Text;
                        // Passes the word count of the baseline, which can differ from the count
                        // in the edited template.
                        dao.Update(template, originTemplate.Words.Count);

                        // On error, the baseline, the menu and the dirty flag stay as they were.
                        if(UpdateError(dao)) return;

                        // After a successful save, the saved template becomes the new baseline,
                        // and the preview is reloaded from a clone of it.
                        originTemplate = template.Clone();
                        messageKindLabel1.SetMessageType(MessageType.Updated);
                        Result = DetailResult.Updated;
                        defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
                        previewControl.SetTemplate(originTemplate.Clone());

                        valueChanged = false;

                    }
                    finally
                    {
                        EndCommunication();
                    }
                    break;
            }
        }

        /// <summary>
        /// Reloads the baseline into the preview and the name box. The menu and flag are reset
        /// afterwards, so they stay off even if the reloads raise ValueChanged.
        /// </summary>
        private void returnButton_Click(object sender, EventArgs e)
        {
            previewControl.SetTemplate(originTemplate.Clone());
            templateNameEdit.Text = originTemplate.Name;

            defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
            valueChanged = false;
        }

        /// <summary>
        /// Printing errors are only logged. BeginInitialize and EndInitialize bracket the whole
        /// attempt, including the early returns.
        /// </summary>
        private void testPrintButton_Click(object sender, EventArgs e)
        {
            BeginInitialize();
            try
            {
                //OPOSPrintDeviceを探す---------
                if (!ResourceManager.Option.IsPosAvailable())
                {
                    ShowOptionLockForm();
                    return;
                }

                // Printing needs a manager that reports a connected printer.
                if(ResourceManager.OPOSManager == null || !ResourceManager.OPOSManager.IsPrinterConnect)
                {
                    MessageForm.ShowWarning("レシートプリンタが接続されていません");
                    return;
                }

                ReceiptTemplate template = previewControl.GetTemplate();
                // Prints the preview's current template with Slip set to null.
                template.Slip = null;

                ResourceManager.OPOSManager.Print(template);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            finally
            {
                EndInitialize();
            }
        }

        private void slipReceiptKindControl1_SelectedKindsChanged(object sender, EventArgs e)
        {
            this.addButton.Enabled = this.slipReceiptKindControl1.SelectedPanelCount > 0;
        }

        private void allSelectButton_Click(object sender, EventArgs e)
        {
            // Tag tracks the toggle. When it is null or false, the click selects all and Tag
            // becomes true; the next click clears the selection and sets Tag back to false.
            bool selected = this.allSelectButton.Tag == null || (bool)this.allSelectButton.Tag == false;
            this.slipReceiptKindControl1.SetAllSelected(selected);
            this.allSelectButton.Tag = selected;
            this.allSelectButton.Text = selected ? "選択解除" : "すべて選択";
        }

        private void previewControl_SelectedRowChanged(object sender, EventArgs e)
        {
            // With more than one preview row selected, the contents control is disabled. With
            // exactly one row and no panel selected, that row's word is loaded into the control
            // for editing.
            this.slipReceiptKindControl1.Enabled = this.previewControl.SelectedRowCount <= 1;
            if(this.previewControl.SelectedRowCount == 1 && this.slipReceiptKindControl1.SelectedPanelCount == 0)
            {
                this.slipReceiptKindControl1.SetWord(this.previewControl.GetWord());
            }
        }

        private void previewControl_PreviewModeChanged(object sender, System.EventArgs e)
        {
            // The contents control cannot be used while the preview is in preview mode.
            this.slipReceiptKindControl1.Enabled = !this.previewControl.IsPrevieMode;
        }

        private void slipReceiptKindControl1_ContentsSChanged(object sender, EventArgs e)
        {
            // Edits are written back only when exactly one row and one panel are selected, so the
            // first word in the list belongs to that row.
            if(this.previewControl.SelectedRowCount == 1 && this.slipReceiptKindControl1.SelectedPanelCount == 1)
            {
                this.previewControl.SetWord(this.slipReceiptKindControl1.GetWordList()[0]);
            }
        }
        /// <summary>
        /// ファイルをコピーする関数
        /// </summary>
        /// <param name="filePath">コピー元のファイルパス</param>
        /// <param name="newFilePath">コピー先のファイルパス</param>
        /// <returns>成功の場合 true　失敗の場合false</returns>
        private bool CreateFile(string filePath, string newFilePath)
        {
            // Any exception, whether from opening, decoding or saving, returns false. Success
            // means the target file exists after the save.
            try
            {

                // The stream stays open until the save finishes, because an image decoded from a
                // stream still reads from it.
                FileStream oldFile = File.OpenRead(filePath);
                Image fImage = Image.FromStream(oldFile);
                Image newImage = fImage.Clone() as Image;
                newImage.Save(newFilePath);
                oldFile.Close();

                return File.Exists(newFilePath);
            }
            catch
            {
                return false;
            }
        }

        #endregion

        private void ShowOptionLockForm()
        {
            // After the lock dialog closes, the title is refreshed because the POS option state
            // may have changed in the dialog.
            OptionLockForm frm = new OptionLockForm("RAR");
            frm.ShowDialog();

            title1.IsAvailable = ResourceManager.Option.IsPosAvailable();
        }

    }
}
