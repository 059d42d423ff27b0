/*
 * Shows a postcard address-printing screen for a customer list handed to the constructor. On load
 * it builds a PostCardReport on custom paper and shows it in the embedded viewer as a preview. The
 * print and test-print buttons both go through Print. Print sends the user to an unlock form when
 * the DM option is unavailable; otherwise it renders the report and sends it to the printer. Only
 * a real print may store a DM history entry with the chosen creator, memo and a copy of each
 * customer. The settings button rebuilds the preview only after the settings form reports an
 * update.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using log4net;

using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;

using Cloud.SalonFactory.Main.Options;

using Cloud.SalonFactory.Main.DM.Report;

namespace Cloud.SalonFactory.Main.DM {
    /// <summary>
    /// はがき宛名印刷フォーム
    /// </summary>
    public class PostCardPrintForm : SalonFactoryFormBase {

        // ロガー
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private System.ComponentModel.IContainer components;
        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu1;
        private Cloud.SalonFactory.Client.Controls.ButtonB printButton;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
        private Cloud.SalonFactory.Client.Controls.Button testPrintButton;
        private Cloud.SalonFactory.Client.Controls.Button printSettingButton;
        public DataDynamics.ActiveReports.Viewer.Viewer viewer;
        private System.Windows.Forms.Label label2;
        private Cloud.SalonFactory.Client.Controls.EmployeeCodeControl employeeCodeControl;
        private System.Windows.Forms.Label label;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox overviewTextBox;

        /// <summary>
        /// Kept as the reference passed in, so the preview, every print and the history detail rows
        /// all read the caller's current list contents.
        /// </summary>
        private IList<Customer> customerList;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent( ) {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PostCardPrintForm));
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.printButton = new Cloud.SalonFactory.Client.Controls.ButtonB();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.label = new System.Windows.Forms.Label();
            this.overviewTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.employeeCodeControl = new Cloud.SalonFactory.Client.Controls.EmployeeCodeControl();
            this.viewer = new DataDynamics.ActiveReports.Viewer.Viewer();
            this.testPrintButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.printSettingButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testPrintButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printSettingButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMenu1
            // 
            this.defaultMenu1.ActiveControl = null;
            this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new System.Drawing.Size(846, 80);
            this.defaultMenu1.TabIndex = 0;
            this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // printButton
            // 
            this.printButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.printButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.printButton.Location = new System.Drawing.Point(535, 502);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(255, 67);
            this.printButton.TabIndex = 2;
            this.printButton.Text = "印刷";
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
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
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.employeeCodeControl);
            this.frame1.Controls.Add(this.viewer);
            this.frame1.Controls.Add(this.testPrintButton);
            this.frame1.Controls.Add(this.printSettingButton);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Controls.Add(this.printButton);
            this.frame1.Location = new System.Drawing.Point(12, 86);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(822, 604);
            this.frame1.TabIndex = 3;
            // 
            // label
            // 
            this.label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label.AutoSize = true;
            this.label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label.Location = new System.Drawing.Point(198, 550);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(46, 12);
            this.label.TabIndex = 79;
            this.label.Text = "印刷メモ";
            // 
            // overviewTextBox
            // 
            this.overviewTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.overviewTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.overviewTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.overviewTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.None;
            this.overviewTextBox.Location = new System.Drawing.Point(263, 547);
            this.overviewTextBox.MaxLength = 20;
            this.overviewTextBox.Name = "overviewTextBox";
            this.overviewTextBox.Size = new System.Drawing.Size(255, 19);
            this.overviewTextBox.TabIndex = 78;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(198, 524);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "作成者";
            // 
            // employeeCodeControl
            // 
            this.employeeCodeControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.employeeCodeControl.Code = "";
            this.employeeCodeControl.Location = new System.Drawing.Point(263, 520);
            this.employeeCodeControl.Name = "employeeCodeControl";
            this.employeeCodeControl.Size = new System.Drawing.Size(255, 20);
            this.employeeCodeControl.TabIndex = 14;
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
            this.viewer.Size = new System.Drawing.Size(760, 409);
            this.viewer.TabIndex = 10;
            // 
            // viewer.TableOfContents
            // 
            this.viewer.TableOfContents.Text = "Contents";
            this.viewer.TableOfContents.Width = 200;
            // 
            // viewer.Toolbar
            // 
            this.viewer.Toolbar.Font = ((System.Drawing.Font)(new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)))));
            // 
            // testPrintButton
            // 
            this.testPrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.testPrintButton.ForeImage = null;
            this.testPrintButton.Location = new System.Drawing.Point(28, 536);
            this.testPrintButton.Name = "testPrintButton";
            this.testPrintButton.Size = new System.Drawing.Size(136, 32);
            this.testPrintButton.TabIndex = 9;
            this.testPrintButton.Text = "テスト印刷";
            this.testPrintButton.Click += new System.EventHandler(this.testPrintButton_Click);
            // 
            // printSettingButton
            // 
            this.printSettingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.printSettingButton.ForeImage = null;
            this.printSettingButton.Location = new System.Drawing.Point(656, 27);
            this.printSettingButton.Name = "printSettingButton";
            this.printSettingButton.Size = new System.Drawing.Size(136, 32);
            this.printSettingButton.TabIndex = 8;
            this.printSettingButton.Text = "印刷設定";
            this.printSettingButton.Click += new System.EventHandler(this.printSettingButton_Click);
            // 
            // title1
            // 
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(170, 37);
            this.title1.TabIndex = 5;
            this.title1.TabStop = false;
            this.title1.Text = "はがき宛名印刷";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.DMIcon;
            // 
            // PostCardPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(846, 702);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.defaultMenu1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "PostCardPrintForm";
            this.Text = "PostCardPrintForm";
            this.Load += new System.EventHandler(this.PostCardPrintForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testPrintButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printSettingButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        // コンストラクタ
        public PostCardPrintForm(IList<Customer> customerList) {
            // InitializeComponent must run first, because Initialize touches the viewer toolbar
            // and title1 that it creates.
            InitializeComponent();
            this.customerList = customerList;
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize() {
            this.SuspendLayout();

            // タイトル
            Text = "はがき宛名印刷";
            // 共通初期化
            InitializeForm(Text);

            // Set again in Print after the unlock dialog closes, so the title follows the current
            // option state.
            title1.IsAvailable = ResourceManager.Option.IsDMAvailable();

            // Hides toolbar tools at indexes 0 to 7 by position; any tools after index 7 stay
            // visible.
            viewer.Toolbar.Tools[0].Visible = false;
            viewer.Toolbar.Tools[1].Visible = false;
            viewer.Toolbar.Tools[2].Visible = false;
            viewer.Toolbar.Tools[3].Visible = false;
            viewer.Toolbar.Tools[4].Visible = false;
            viewer.Toolbar.Tools[5].Visible = false;
            viewer.Toolbar.Tools[6].Visible = false;
            viewer.Toolbar.Tools[7].Visible = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        /// <summary>
        /// プレビュー表示
        /// </summary>
        private void ShowPreview() {
            try {
                // The preview always uses custom paper with flags true, true, false, whereas Print
                // passes isTest for all three flags.
                PostCardReport report = new PostCardReport(customerList, PaperKind.Custom, true, true,false);

                // レポートのインスタンス生成後にコントロールにバインド
                DataDynamics.ActiveReports.ActiveReport rep = report;
                this.viewer.Document = rep.Document;
                // Run fills rep.Document, which the viewer is already showing, so rendered pages
                // appear in the preview.
                rep.Run();
            } catch( Exception ex ) {
                // Any failure, including a report or printer error, is logged and answered with a
                // printer-check warning; the form stays open with whatever the viewer holds.
                logger.Error( "はがき宛名印刷エラー" , ex );
                MessageForm.ShowWarning( "プリンタの接続・電源等を" + Environment.NewLine + "確認してください。" );
            }
        }

        /// <summary>
        /// Prints the report once; isTest selects A4 paper and the test flags and skips the history
        /// step entirely.
        /// </summary>
        private void Print(bool isTest) {

            // DM利用不可の場合はロック解除ページを開く
            if(!ResourceManager.Option.IsDMAvailable()) {

                // BeginInitialize and EndInitialize wrap the modal dialog, and the finally block
                // ends initialization even if the dialog throws.
                this.BeginInitialize();
                try {
                    OptionLockForm form = new OptionLockForm("DMA");
                    form.ShowDialog();
                    this.title1.IsAvailable = ResourceManager.Option.IsDMAvailable();
                } finally {
                    EndInitialize();
                }
                // The method returns even if the unlock succeeded, so the user must press print
                // again.
                return;
            }

            // DM履歴に残すか
            bool isHistory = false;
            if(!isTest) {
                // Either asks the user or takes the stored default, depending on the user's DM
                // configuration.
                if(ResourceManager.UserConfig.DM.IsDMHistoryConfirm()) {
                    isHistory = (MessageForm.ShowQuestion("DM履歴に残しますか？") == System.Windows.Forms.DialogResult.Yes);
                } else {
                    isHistory = ResourceManager.UserConfig.DM.IsDMHistoryYes();
                }
                // History needs a creator, and this check returns before BeginCommunication, so no
                // EndCommunication is owed.
                if(isHistory && employeeCodeControl.GetEmployee() == null) {
                    // 作成者を選択してください
                    ShowInputErrorSelectToolTip("作成者", employeeCodeControl);
                    return;
                }
            }

            // 通信開始
            this.BeginCommunication();
            try {
                PaperKind paperKind;
                if(isTest) {
                    paperKind = PaperKind.A4;
                } else {
                    paperKind = PaperKind.Custom;
                }

                PostCardReport report = new PostCardReport(customerList, paperKind, isTest, isTest, isTest);

                report.Run();
                // A false result from Print stops here without writing history; the finally block
                // still ends communication.
                if (!report.Document.Print(true, true, true)) {
                    return;
                }

                if(isHistory) {
                    DMHistoryDao daoHistory = DMHistoryDao.Create();
                    DMHistory history = new DMHistory();

                    history.DMHistoryNumber = daoHistory.GetNewHistoryNumber();
                    // A history number below 1 is treated as a communication failure, so nothing
                    // is inserted.
                    if(history.DMHistoryNumber < 1) {
                        // 通信エラー
                        return;
                    }
                    history.DMKind = Cloud.SalonFactory.Common.Types.DMKind.PostCard;
                    history.Employee.EmployeeCode = employeeCodeControl.Code;
                    history.Overview = overviewTextBox.Text;
                    foreach(Customer cus in this.customerList) {
                        DMHistory.Detail detail = new DMHistory.Detail();
                        // Each detail gets a clone, so the stored history does not share Customer
                        // objects with the form's list.
                        detail.Customer = cus.Clone();
                        detail.EmailSendStatus = Cloud.SalonFactory.Common.Types.EmailSendStatus.None;
                        detail.ReplyKind = Cloud.SalonFactory.Common.Types.ReplyKind.None;
                        history.Details.Add(detail);
                    }

                    daoHistory.Insert(history);
                    // InsertError handles the failed insert; returning here just ends the method.
                    if(InsertError(daoHistory)) {
                        // 通信エラー
                        return;
                    }
                }
            } catch( Exception ex ) {
                // Any exception from rendering, printing or the DAO is shown to the user and
                // logged, and the finally block then ends communication.
                MessageForm.ShowWarning( ex.Message );
                logger.Error("はがき宛名印刷エラー", ex);
            } finally {
                EndCommunication();
            }
        }

        private void defaultMenu1_MenuClick( object sender , Cloud.SalonFactory.Client.ComponentModel.MenuClickEventArgs e ) {
            switch( e.Id ) {
                // Only the "CL" menu id is handled; every other id is ignored.
                case "CL":
                    Close( );
                    break;
            }
        }

        private void printButton_Click( object sender , EventArgs e ) {
            Print(false);
        }

        private void testPrintButton_Click( object sender , EventArgs e ) {
            Print(true);
        }

        private void printSettingButton_Click(object sender, EventArgs e) {
            this.BeginInitialize();
            try {
                PostCardSettingForm form = new PostCardSettingForm();
                form.ShowDialog();
                // The preview is rebuilt only when settings were actually updated; a cancelled
                // dialog leaves the current preview unchanged.
                if(form.Result != DetailResult.Updated) {
                    return;
                }
                // Processes pending window messages before the report is rebuilt.
                Application.DoEvents();
                ShowPreview();
            } finally {
                this.EndInitialize();
            }
        }

        private void PostCardPrintForm_Load( object sender , EventArgs e ) {
            // Builds the first preview on load, using the postcard settings in effect at that
            // time.
            ShowPreview();
        }
    }
}
