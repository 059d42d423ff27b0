/*
 * Exports the customer list passed to the constructor as a Shift-JIS CSV of addressee names, an
 * optional honorific, the postal code and address parts, and can also record the send as a DM
 * history. Initialize loads the saved CSV settings from ResourceManager.DMCSVConfig into the radio
 * buttons and honorific box. csvButton_Click checks that export is unlocked, confirms an empty
 * honorific, decides whether to keep history, then calls Export. Only after the file is written
 * does it insert the history and save the current choices back to the config. Export and
 * GetAddressNumber read the radio buttons at click time, so the file follows what is on screen
 * then.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using log4net;

namespace Cloud.SalonFactory.Main.DM
{
    /// <summary>
    /// CSVファイル出力画面クラス
    /// </summary>
    public partial class CSVForm : SalonFactoryDetailFormBase
    {
        #region -- メンバ変数 --
        private IList<Customer> customerList;

        #endregion

        #region -- クラス変数 --

        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region ++++ コンストラクタ ++++
        /// <summary>
        /// InitializeComponent must run before Initialize, because Initialize sets properties on
        /// the controls it creates.
        /// </summary>
        public CSVForm(IList<Customer> customerList)
        {
            InitializeComponent();
            this.customerList = customerList;
            Initialize();
        }
        #endregion

        #region ++++ メソッド ++++

        #region ---- 初期化処理 ----

        private void Initialize()
        {
            SuspendLayout();
            Text = "CSVファイル出力";
            InitializeForm(Text);
            // These defaults are overwritten right away by SetControlValue with the stored
            // settings.
            addressNumberYesCheck.Checked = true;
            nameZenkakuSpaceCheck.Checked = true;
            //読み取りをしてオープンするか確認する
            title1.IsAvailable = ResourceManager.Option.IsExportAvailable();

            SetControlValue();
            //初期表示時にメッセージ種類を初期化する
            messageKindLabel1.MessageTypeClear();
            ResumeLayout(false);
            PerformLayout();
        }

        private void SetControlValue()
        {
            // The stored settings decide which radio button starts checked. The values saved at
            // the end of csvButton_Click come back here the next time the form opens.
            if (ResourceManager.DMCSVConfig.PostCodeHyphen)
            {
                addressNumberYesCheck.Checked = true;
            }
            else
            {
                addressNumberNoCheck.Checked = true;
            }

            // Only "S" selects the full-width-space name format. Any other value, including null,
            // selects separate surname and first-name fields.
            if (ResourceManager.DMCSVConfig.NameSpaceType == "S")
            {
                nameZenkakuSpaceCheck.Checked = true;
            }
            else
            {
                nameNoSpaceCheck.Checked = true;
            }

            honorificTextBox.Text = ResourceManager.DMCSVConfig.Honorific;
        }

        #endregion

        /// <summary>
        /// Returns false if the save dialog is cancelled or the write throws an IOException, and
        /// true only after the whole file is written.
        /// </summary>
        private bool Export()
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "宛名.csv";
            saveFileDialog.InitialDirectory = "";
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.Filter = "すべてのファイル(*.*)|*.*";
            saveFileDialog.Title = "保存するフォルダを選択してください";
            saveFileDialog.DefaultExt = "csv";
            saveFileDialog.Title = "宛名CSVファイル出力";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            try
            {
                var comma = ",";
                var buf = new StringBuilder();
                foreach (var customer in customerList)
                {
                    // Line breaks go only between rows, so there is no trailing newline. An empty
                    // customer list writes an empty file.
                    if(buf.Length > 0)
                    {
                        buf.Append(Environment.NewLine);
                    }
                    // With the full-width-space option, both name parts share one column joined by
                    // U+3000. Otherwise each part gets its own column, so a row has one extra
                    // field.
                    if (nameZenkakuSpaceCheck.Checked)
                    {
                        buf.Append(customer.Name.Firstname + "　" + customer.Name.Surname + comma);
                    }
                    else
                    {
                        buf.Append(customer.Name.Firstname + comma);
                        buf.Append(customer.Name.Surname + comma);
                    }
                    // An empty honorific drops the column entirely rather than leaving it blank.
                    // For example, with separate names and no honorific, a row has 8 fields
                    // instead of 9.
                    if (honorificTextBox.Text != "")
                    {
                        buf.Append(honorificTextBox.Text + comma);
                    }
                    buf.Append(GetAddressNumber(customer.Address.Number) + comma);
                    buf.Append(customer.Address.Kind.Name + comma);
                    buf.Append(customer.Address.Name1 + comma);
                    buf.Append(customer.Address.Name2 + comma);
                    buf.Append(customer.Address.Name3 + comma);
                    buf.Append(customer.Address.Name4);
                }
                //保存先のファイルを開く。
                var sw = new StreamWriter(saveFileDialog.FileName, false, Encoding.GetEncoding("shift-jis"));
                sw.Write(buf.ToString());
                sw.Close();
            }
            catch (IOException ex)
            {
                // Only IOException is caught here. Any other exception leaves the method and
                // propagates through csvButton_Click.
                var message = "ファイルを書き込めませんでした。";
                logger.Error(message, ex);
                MessageForm.ShowWarning(message + "\r\n\r\n別のプロセスで使用している場合は、\r\n一旦閉じてから 再度行ってください。");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Passes "-" or "" as the separator to AddressNumber.ToString, depending on the
        /// postal-code hyphen radio button.
        /// </summary>
        private String GetAddressNumber(AddressNumber number)
        {
            if (addressNumberYesCheck.Checked == true)
            {
                return number.ToString("-");
            }
            else
            {
                return number.ToString("");
            }
        }

        /// <summary>
        /// While export is locked, a click only opens the unlock form. Once unlocked, it runs the
        /// export, the history insert and the settings save, in that order.
        /// </summary>
        private void csvButton_Click(object sender, EventArgs e)
        {
            //初期表示時にメッセージ種類を初期化する
            messageKindLabel1.MessageTypeClear();
            //読み取りチェック
            if (!ResourceManager.Option.IsExportAvailable())
            {
                // After the lock dialog closes, the title availability is reread. No file is
                // written on this click, so the user must click again.
                BeginInitialize();
                try
                {
                    var f = new Cloud.SalonFactory.Main.Options.OptionLockForm("EXP");
                    f.ShowDialog();
                    title1.IsAvailable = ResourceManager.Option.IsExportAvailable();
                }
                finally
                {
                    EndInitialize();
                }
            }
            else
            {
                //敬称が入力されていない場合確認を行います
                if (honorificTextBox.Text != "")
                {
                    //入力されているときのみなので何もしない
                }
                else if (MessageForm.ShowQuestion("敬称が空白です。\n敬称が設定されませんがよろしいですか？") == DialogResult.No)
                {
                    return;
                }
                //DM履歴を残すかどうか確認、DM履歴作成する。
                var DMHistoryFlg = ResourceManager.UserConfig.DM.IsDMHistoryConfirm() ?
                                    (MessageForm.ShowQuestion("DM履歴に残しますか？") == DialogResult.Yes) : ResourceManager.UserConfig.DM.IsDMHistoryYes();
                //作成者が入力されているか確認する   
                if (DMHistoryFlg && employeeCodeControl.GetEmployee() == null)
                {
                    // A history record needs an author. This check runs before the save dialog, so
                    // nothing is written when the author is missing.
                    ShowToolTip("未入力エラー", "作成者を入力してください", employeeCodeControl);
                    return;
                }
                // EndCommunication in the finally block balances this call on every return path
                // inside the try, including the early returns.
                BeginCommunication();
                try
                {
                    //エクスポート処理
                    var isExport = Export();
                    // If the export was cancelled or failed, the history insert and the settings
                    // save are both skipped.
                    if (!isExport) return;
                    //DM履歴作成
                    if (DMHistoryFlg)
                    {
                        var dao = DMHistoryDao.Create();
                        var dmhistory = new DMHistory();

                        // A history number below 1 stops the handler after the file has already
                        // been written. The settings are then not saved and Result is not set.
                        dmhistory.DMHistoryNumber = dao.GetNewHistoryNumber();
                        if (dmhistory.DMHistoryNumber < 1)
                            return;
                        dmhistory.DMKind = DMKind.Csv;
                        dmhistory.Employee.EmployeeCode = employeeCodeControl.Code;
                        dmhistory.Overview = overviewTextBox.Text;

                        foreach (var customer in customerList)
                        {
                            // Each customer gets one detail, with its e-mail status and reply kind
                            // set to None.
                            var detail = new DMHistory.Detail();
                            detail.Customer = customer.Clone();
                            detail.EmailSendStatus = EmailSendStatus.None;
                            detail.ReplyKind = ReplyKind.None;
                            dmhistory.Details.Add(detail);
                        }
                        dao.Insert(dmhistory);
                        // When InsertError returns true, the handler returns before the settings
                        // are saved.
                        if (InsertError(dao))
                            return;
                    }
                    //設定情報の保存
                    ResourceManager.DMCSVConfig.Honorific = honorificTextBox.Text;
                    // Stored as "S" or "N" so that SetControlValue can restore the same name
                    // format next time.
                    ResourceManager.DMCSVConfig.NameSpaceType = nameZenkakuSpaceCheck.Checked ? "S" : "N";
                    ResourceManager.DMCSVConfig.PostCodeHyphen = addressNumberYesCheck.Checked;
                    ResourceManager.SaveDMCSVConfig();

                    // The success message and the Inserted result are reached only when the export
                    // and any history insert have both succeeded.
                    messageKindLabel1.SetMessage("CSVファイルを出力しました");
                    //表示している画面を閉じる
                    Result = DetailResult.Inserted;
                }
                finally
                {
                    EndCommunication();
                }
            }
        }

        private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
        {
            // Only the "CL" menu id closes the form. All other ids are ignored.
            if (e.Id == "CL")
            {
                Close();
            }
        }


        #endregion

    }
}
