/*
 * Builds a preview of address labels for a fixed list of customers and prints them, optionally
 * saving a DM history record of the mailing. The constructor keeps the customer list, and
 * Initialize caps the start-row and start-column pickers from the label configuration. The Load
 * event, the preview button and a successful settings change all render a LabelReport into the
 * embedded viewer through ShowPreview. Print checks that the DM option is available, decides
 * whether to keep history, runs the report, shows the print dialog and then inserts one history
 * entry with a detail per customer.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Main.DM.Report;
using Cloud.SalonFactory.Main.Options;
using DataDynamics.ActiveReports;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.DM
{
    /// <summary>
    /// Form for previewing and printing address labels for the customers it is given, starting from
    /// a chosen label position on the sheet.
    /// </summary>
    public class LabelPrintForm : SalonFactoryFormBase
    {
        /// <summary>ログ</summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private System.ComponentModel.IContainer components;
        private DefaultMenu defaultMenu1;
        private Frame frame1;
        private OptionTitle title1;
        private ButtonB printButton;
        private Cloud.SalonFactory.Client.Controls.Button testPrintButton;
        private Cloud.SalonFactory.Client.Controls.Button printSettingButton;
        public DataDynamics.ActiveReports.Viewer.Viewer viewer;
        private Numeric2 startColumnNumeric;
        private Numeric2 startRowNumeric;
        private System.Windows.Forms.Label label1;
        private EmployeeCodeControl employeeCodeControl;
        private System.Windows.Forms.Label label2;
        private ButtonSS previewButton;
        private System.Windows.Forms.Label label;
        private LimitTextBox overviewTextBox;

        /// <summary>
        /// 印字対象顧客リスト
        /// </summary>
        private IList<Customer> customerList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 初期化
        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelPrintForm));
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.label = new System.Windows.Forms.Label();
            this.overviewTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.previewButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.label2 = new System.Windows.Forms.Label();
            this.startColumnNumeric = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.startRowNumeric = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.label1 = new System.Windows.Forms.Label();
            this.employeeCodeControl = new Cloud.SalonFactory.Client.Controls.EmployeeCodeControl();
            this.viewer = new DataDynamics.ActiveReports.Viewer.Viewer();
            this.printSettingButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.testPrintButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.printButton = new Cloud.SalonFactory.Client.Controls.ButtonB();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printSettingButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testPrintButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMenu1
            // 
            this.defaultMenu1.ActiveControl = null;
            this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new System.Drawing.Size(958, 80);
            this.defaultMenu1.TabIndex = 0;
            this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.label);
            this.frame1.Controls.Add(this.overviewTextBox);
            this.frame1.Controls.Add(this.previewButton);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.startColumnNumeric);
            this.frame1.Controls.Add(this.startRowNumeric);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.employeeCodeControl);
            this.frame1.Controls.Add(this.viewer);
            this.frame1.Controls.Add(this.printSettingButton);
            this.frame1.Controls.Add(this.testPrintButton);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Controls.Add(this.printButton);
            this.frame1.Location = new System.Drawing.Point(12, 86);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(934, 604);
            this.frame1.TabIndex = 2;
            // 
            // label
            // 
            this.label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label.AutoSize = true;
            this.label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label.Location = new System.Drawing.Point(308, 551);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(46, 12);
            this.label.TabIndex = 77;
            this.label.Text = "印刷メモ";
            // 
            // overviewTextBox
            // 
            this.overviewTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.overviewTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.overviewTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.overviewTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.None;
            this.overviewTextBox.Location = new System.Drawing.Point(362, 547);
            this.overviewTextBox.MaxLength = 20;
            this.overviewTextBox.Name = "overviewTextBox";
            this.overviewTextBox.Size = new System.Drawing.Size(253, 19);
            this.overviewTextBox.TabIndex = 76;
            // 
            // previewButton
            // 
            this.previewButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.previewButton.Location = new System.Drawing.Point(344, 480);
            this.previewButton.Name = "previewButton";
            this.previewButton.Size = new System.Drawing.Size(67, 20);
            this.previewButton.TabIndex = 14;
            this.previewButton.Text = "プレビュー";
            this.previewButton.Click += new System.EventHandler(this.previewButton_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(308, 525);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "作成者";
            // 
            // startColumnNumeric
            // 
            this.startColumnNumeric.AllowEmpty = false;
            this.startColumnNumeric.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.startColumnNumeric.ButtonPosition = 3;
            this.startColumnNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startColumnNumeric.Location = new System.Drawing.Point(229, 480);
            this.startColumnNumeric.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.startColumnNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startColumnNumeric.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startColumnNumeric.Name = "startColumnNumeric";
            this.startColumnNumeric.Size = new System.Drawing.Size(109, 20);
            this.startColumnNumeric.TabIndex = 12;
            this.startColumnNumeric.UnitText = "列目";
            this.startColumnNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // startRowNumeric
            // 
            this.startRowNumeric.AllowEmpty = false;
            this.startRowNumeric.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.startRowNumeric.ButtonPosition = 3;
            this.startRowNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startRowNumeric.Location = new System.Drawing.Point(111, 480);
            this.startRowNumeric.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.startRowNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startRowNumeric.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startRowNumeric.Name = "startRowNumeric";
            this.startRowNumeric.Size = new System.Drawing.Size(109, 20);
            this.startRowNumeric.TabIndex = 11;
            this.startRowNumeric.UnitText = "行目";
            this.startRowNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 484);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "印刷開始位置";
            // 
            // employeeCodeControl
            // 
            this.employeeCodeControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.employeeCodeControl.Code = "";
            this.employeeCodeControl.Location = new System.Drawing.Point(362, 521);
            this.employeeCodeControl.Name = "employeeCodeControl";
            this.employeeCodeControl.Size = new System.Drawing.Size(253, 20);
            this.employeeCodeControl.TabIndex = 9;
            this.employeeCodeControl.Type = Cloud.SalonFactory.Client.Controls.EmployeeCodeControl.ListType.ActiveOnly;
            // 
            // viewer
            // 
            this.viewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewer.BackColor = System.Drawing.SystemColors.Control;
            this.viewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewer.Location = new System.Drawing.Point(30, 65);
            this.viewer.Name = "viewer";
            this.viewer.ReportViewer.AllowSplitter = false;
            this.viewer.ReportViewer.CurrentPage = 0;
            this.viewer.ReportViewer.MultiplePageCols = 3;
            this.viewer.ReportViewer.MultiplePageRows = 2;
            this.viewer.ReportViewer.RulerVisible = false;
            this.viewer.ReportViewer.ViewType = DataDynamics.ActiveReports.Viewer.ViewType.Normal;
            this.viewer.Size = new System.Drawing.Size(870, 409);
            this.viewer.TabIndex = 8;
            this.viewer.TableOfContents.Text = "Contents";
            this.viewer.TableOfContents.Width = 200;
            this.viewer.Toolbar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // printSettingButton
            // 
            this.printSettingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.printSettingButton.ForeImage = null;
            this.printSettingButton.Location = new System.Drawing.Point(766, 27);
            this.printSettingButton.Name = "printSettingButton";
            this.printSettingButton.Size = new System.Drawing.Size(136, 32);
            this.printSettingButton.TabIndex = 6;
            this.printSettingButton.Text = "印刷設定";
            this.printSettingButton.Click += new System.EventHandler(this.printSettingButton_Click);
            // 
            // testPrintButton
            // 
            this.testPrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.testPrintButton.ForeImage = null;
            this.testPrintButton.Location = new System.Drawing.Point(26, 536);
            this.testPrintButton.Name = "testPrintButton";
            this.testPrintButton.Size = new System.Drawing.Size(136, 32);
            this.testPrintButton.TabIndex = 7;
            this.testPrintButton.Text = "テスト印刷";
            this.testPrintButton.Click += new System.EventHandler(this.testPrintButton_Click);
            // 
            // title1
            // 
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(170, 37);
            this.title1.TabIndex = 4;
            this.title1.TabStop = false;
            this.title1.Text = "宛名ラベル印刷";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.DMIcon;
            // 
            // printButton
            // 
            this.printButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.printButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.printButton.Location = new System.Drawing.Point(645, 502);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(255, 67);
            this.printButton.TabIndex = 3;
            this.printButton.Text = "印刷";
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // LabelPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(958, 702);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.defaultMenu1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "LabelPrintForm";
            this.Text = "LabelPrintForm";
            this.Load += new System.EventHandler(this.LabelPrintForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printSettingButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testPrintButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="customerList">顧客リスト</param>
        public LabelPrintForm(IList<Customer> customerList)
        {
            // Controls must exist before Initialize touches them, and customerList must be set
            // before the Load event calls ShowPreview.
            InitializeComponent();

            this.customerList = customerList;

            Initialize();
        }

        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void Initialize()
        {
            // Layout is suspended while the title, toolbar and picker limits change, and resumed
            // at the end of this method.
            SuspendLayout();

            // タイトル
            this.Text = "宛名ラベル印刷";
            this.InitializeForm(Text);
            this.title1.IsAvailable = ResourceManager.Option.IsDMAvailable();

            // 使わないツールを非表示
            this.viewer.Toolbar.Tools[0].Visible = false;
            // Toolbar tools at indexes 0 to 7 are hidden; any tools after index 7 stay visible.
            this.viewer.Toolbar.Tools[1].Visible = false;
            this.viewer.Toolbar.Tools[2].Visible = false;
            this.viewer.Toolbar.Tools[3].Visible = false;
            this.viewer.Toolbar.Tools[4].Visible = false;
            this.viewer.Toolbar.Tools[5].Visible = false;
            this.viewer.Toolbar.Tools[6].Visible = false;
            this.viewer.Toolbar.Tools[7].Visible = false;

            // These limits replace the designer's maximum of 100. The start index in ShowPreview
            // and Print multiplies by startColumnNumeric.Maximum, so it must equal the configured
            // column count.
            this.startColumnNumeric.Maximum = ResourceManager.LabelConfig.Label.ColumnCount;
            this.startRowNumeric.Maximum = ResourceManager.LabelConfig.Label.RowCount;
            this.startColumnNumeric.Value = 1;
            this.startRowNumeric.Value = 1;

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// プレビュー表示
        /// </summary>
        private void ShowPreview()
        {
            // The start row and column become a 1-based label index. For example, row 2, column 3
            // with 3 columns gives (2-1)*3+3 = 6, the sixth label. Passing true makes the preview
            // run the report in its test mode.
            var report = new LabelReport(customerList, true, (int)((this.startRowNumeric.Value - 1) * this.startColumnNumeric.Maximum
                                                            + this.startColumnNumeric.Value));
            // The viewer is bound to the report's document, which Run then fills.
            this.viewer.Document = report.Document;

            BeginInitialize();
            try
            {
                report.Run(true);
            }
            catch (Exception ex)
            {
                // A failed render is only logged, and the user sees no message.
                logger.Error("ラベル宛名印刷エラー", ex);
            }
            finally
            {
                EndInitialize();
            }
        }

        /// <summary>
        /// 印刷
        /// </summary>
        /// <param name="isTest">テスト</param>
        private void Print(bool isTest)
        {
            // Without the DM option, the user gets the option lock dialog and nothing is printed.
            // The title state is refreshed, but the user must press print again even if the option
            // was enabled.
            if (!ResourceManager.Option.IsDMAvailable())
            {
                BeginInitialize();
                try
                {
                    OptionLockForm form = new OptionLockForm("DMA");
                    form.ShowDialog();
                    this.title1.IsAvailable = ResourceManager.Option.IsDMAvailable();
                }
                finally
                {
                    EndInitialize();
                }
                return;
            }

            // DM履歴に残すか判定
            var isDMHistory = false;
            if (!isTest)
            {
                // Test prints never record history. Otherwise, the user is asked when the config
                // requests confirmation; if not, the configured yes or no is used directly.
                isDMHistory = ResourceManager.UserConfig.DM.IsDMHistoryConfirm()
                            ? MessageForm.ShowQuestion("DM履歴に残しますか？") == DialogResult.Yes
                            : ResourceManager.UserConfig.DM.IsDMHistoryYes();

                // A history entry needs a creator, so an empty employee code shows a tooltip on
                // that control and stops before any report is built.
                if (isDMHistory && employeeCodeControl.Code == "")
                {
                    ShowInputErrorSelectToolTip("作成者", this.employeeCodeControl);

                    return;
                }
            }

            BeginCommunication();
            try
            {
                // Uses the same start-index calculation as ShowPreview, with isTest passed through
                // to the report.
                var report = new LabelReport(customerList, isTest, (int)((this.startRowNumeric.Value-1) * this.startColumnNumeric.Maximum
                                                                + this.startColumnNumeric.Value));
                report.Run(true);

                // 印刷ダイアログ
                if (!report.Document.Print(true, true, true))
                {
                    // If the user cancels the print dialog, no history is saved.
                    return;
                }
                
                if (isDMHistory)
                {
                    // 履歴保存
                    DMHistoryDao dao = DMHistoryDao.Create();
                    DMHistory history = new DMHistory();
                    history.DMHistoryNumber = dao.GetNewHistoryNumber();
                    // A history number below 1 means no number was allocated. The method returns
                    // without saving, even though the labels were already printed.
                    if (history.DMHistoryNumber < 1)
                    {
                        return;
                    }
                    history.DMKind = DMKind.Label;
                    history.Employee.EmployeeCode = employeeCodeControl.Code;
                    history.Overview = overviewTextBox.Text;

                    // Each customer in the list gets one detail with email status None and reply
                    // kind None.
                    foreach (Customer customer in customerList)
                    {
                        DMHistory.Detail detail = new DMHistory.Detail();
                        detail.Customer = customer.Clone();
                        detail.EmailSendStatus = EmailSendStatus.None;
                        detail.ReplyKind = ReplyKind.None;
                        history.Details.Add(detail);
                    }
                    dao.Insert(history);
                    // On an insert error the method returns. The finally block still ends
                    // communication.
                    if (InsertError(dao))
                    {
                        return;
                    }
                }
            }
            catch(Exception ex)
            {
                // Any exception during printing or saving is logged, and the form is closed.
                logger.Error("ラベル宛名印刷エラー", ex);
                this.Close();
            }
            finally
            {
                EndCommunication();
            }
        }

        #endregion

        #region イベント
        /// <summary>
        /// メニュークリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
        {
            // Only the menu item with id "CL" is handled, and it closes the form; other ids are
            // ignored.
            if (e.Id == "CL")
            {
                this.Close();
            }
        }

        /// <summary>
        /// 印刷ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printButton_Click(object sender, EventArgs e)
        {
            Print(false);
        }

        /// <summary>
        /// 印刷設定ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printSettingButton_Click(object sender, EventArgs e)
        {
            BeginInitialize();
            try
            {
                LabelSettingForm form = new LabelSettingForm();
                form.ShowDialog();
                this.title1.IsAvailable = ResourceManager.Option.IsDMAvailable();
                // The title availability is refreshed whatever the dialog result, but the picker
                // limits and preview change only when settings were updated.
                if (form.Result != DetailResult.Updated)
                {
                    return;
                }

                this.startColumnNumeric.Maximum = ResourceManager.LabelConfig.Label.ColumnCount;
                this.startRowNumeric.Maximum = ResourceManager.LabelConfig.Label.RowCount;
                // Pending window messages are processed before ShowPreview renders the report.
                Application.DoEvents();
                ShowPreview();
            }
            finally
            {
                EndInitialize();
            }
        }

        /// <summary>
        /// テスト印刷ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void testPrintButton_Click(object sender, EventArgs e)
        {
            // Runs the same print path as the print button, but with isTest set: no DM history
            // prompt, no creator check and no history record.
            Print(true);
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LabelPrintForm_Load(object sender, EventArgs e)
        {
            // プレビュー表示
            ShowPreview();
        }

        /// <summary>
        /// プレビューボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void previewButton_Click(object sender, EventArgs e)
        {
            // Re-renders the preview with the current start row and column.
            ShowPreview();
        }

        #endregion
    }
}
