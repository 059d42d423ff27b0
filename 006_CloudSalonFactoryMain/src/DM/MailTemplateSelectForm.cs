/*
 * Shows the saved mail templates in a three-column read-only grid, previews the subject and body
 * of the clicked row, and lets the user pick a template or delete one. The constructor stores the
 * caller's template and runs Initialize, which builds the grid through DesignSpread, loads the
 * list from the DAO and passes it to SetTemplateList. The selectedRow field is shared by the click
 * handlers, the decide and insert actions, the delete action and the SelectedTemplate property.
 * Each row's Tag carries its DMMailTemplate. Picking a template sets Result to Selected and closes
 * the form, while deleting the caller's own template sets Result to Deleted.
 */
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.DM
{
    /// <summary>
    /// メールテンプレート選択フォームを表します。
    /// </summary>
    public class MailTemplateSelectForm : SalonFactoryDetailFormBase
    {
        /// <summary>
        /// メールテンプレートDAO
        /// </summary>
        private DMMailTemplateDao dmMailTemplateDao = DMMailTemplateDao.Create();
        /// <summary>
        /// 選択中の行位置
        /// </summary>
        private int selectedRow = -1;
        /// <summary>
        /// 呼出元のテンプレート
        /// </summary>
        private DMMailTemplate originTemplate;


        /// <summary>
        /// メールテンプレートのラップレイアウト
        /// </summary>
        private class CellLayout : CellLayoutBase
        {
            /// <summary>
            /// レイアウトリストを初期化します。
            /// </summary>
            protected override void InitializeLayoutList()
            {
                // The base call runs before the list is replaced, so whatever list it set up is
                // discarded and only the three entries added below remain.
                base.InitializeLayoutList();

                this.layoutList = new HashtableList();

                // Post-increment gives the keys 0, 1 and 2 in order, one per grid column, with
                // widths 110, 192 and 70.
                int index = 0;
                this.layoutList.Add(index++, new Layout(110f, false));
                this.layoutList.Add(index++, new Layout(192f, false));
                this.layoutList.Add(index++, new Layout(70f, false));

                this.rowHeight = 20f;
                this.rowPad = true;
            }
        }


        /// <summary>
        /// メールテンプレート選択フォームの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="originTemplate">オリジンテンプレート</param>
        public MailTemplateSelectForm(DMMailTemplate originTemplate)
        {
            // The designer controls must exist before Initialize touches the grid, the title and
            // the menu.
            InitializeComponent();

            // Kept for the delete handler, which compares its TemplateNumber with the deleted
            // row's to decide whether to report Deleted.
            this.originTemplate = originTemplate;

            Initialize();
        }


        /// <summary>
        /// 初期化します。
        /// </summary>
        private void Initialize()
        {
            // Layout stays suspended while the grid, menu and list are built, and is resumed at
            // the end of the method.
            SuspendLayout();

            // フォームの初期設定
            this.Text = "メールテンプレートの呼出";
            this.title1.Text = this.Text;
            InitializeForm(this.Text);

            // スプレッドの初期化
            SalonFactoryFormBase.InitializeSpread(this.spread);

            // DesignSpread must run before SetTemplateList, because it sets the column count to 3
            // and the row count to 0, which the list loop then grows.
            DesignSpread();

            // オプション設定
            this.title1.IsAvailable = ResourceManager.Option.IsDMAvailable();

            // デフォルトメニュー
            this.defaultMenu1.AddItem(DefaultMenu.MenuType.Decide);

            // メニュー制御
            this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Decide, false);

            // データ取得
            IList<DMMailTemplate> templates = dmMailTemplateDao.GetTemplateList();

            // 初期化エラー表示
            if (CheckInitializeError(dmMailTemplateDao))
                return;

            // メール一覧セット
            SetTemplateList(templates);

            // Clears the message label after loading, so no message type shows until a delete sets
            // Deleted.
            this.messageKindLabel1.MessageTypeClear();

            // Resumes without an immediate layout pass, then forces a single pass with
            // PerformLayout.
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        /// <summary>
        /// スプレッドをデザインします。
        /// </summary>
        private void DesignSpread()
        {
            // ヒントの取込
            TipAppearance tipPrepaidHistory = new TipAppearance();

            this.spread.About = "2.5.2012.2005";
            this.spread.AccessibleDescription = "spead, Sheet1, Row 0, Column 0, ";
            // Anchoring on all four sides replaces the designer's top, bottom and left anchoring,
            // so the grid also widens with the form.
            this.spread.Anchor = (
                (AnchorStyles)(
                (AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right);
            this.spread.BackColor = System.Drawing.Color.White;
            this.spread.Name = "srpead";
            this.spread.RightToLeft = RightToLeft.No;
            this.spread.BorderStyle = BorderStyle.FixedSingle;
            this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.spread_Sheet });
            this.spread.TabIndex = 13;
            tipPrepaidHistory.BackColor = SystemColors.Info;
            tipPrepaidHistory.Font = new System.Drawing.Font("MS UI Gothic", 9F, (FontStyle.Regular),
                GraphicsUnit.Point, ((byte)(128)));
            tipPrepaidHistory.ForeColor = SystemColors.InfoText;
            this.spread.TextTipAppearance = tipPrepaidHistory;
            // The click handlers are wired here rather than in InitializeComponent. CellClick
            // tracks and previews the selection, and CellDoubleClick picks a template at once.
            this.spread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.spread_CellClick);
            this.spread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.spread_CellDoubleClick);

            this.spread_Sheet.SheetName = "Sheet1";
            this.spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.spread_Sheet.ColumnCount = 3;
            // The grid starts empty, and SetTemplateList adds one row per template.
            this.spread_Sheet.RowCount = 0;
            this.spread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "テンプレート名";
            this.spread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "説明";
            this.spread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "登録日時";

            // All three columns are locked, so the grid is for display and selection only.
            this.spread_Sheet.Columns.Get(0).CellType = new TextCellType();
            this.spread_Sheet.Columns.Get(0).Locked = true;
            this.spread_Sheet.Columns.Get(0).Width = 110F;
            this.spread_Sheet.Columns.Get(1).CellType = SpreadCellTypeUtil.GetTextCellType(2000);
            this.spread_Sheet.Columns.Get(1).Locked = true;
            this.spread_Sheet.Columns.Get(1).Width = 182F;
            this.spread_Sheet.Columns.Get(2).CellType = new TextCellType();
            this.spread_Sheet.Columns.Get(2).Locked = true;
            this.spread_Sheet.Columns.Get(2).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.spread_Sheet.Columns.Get(2).Width = 80F;

            // 基本はA1形式参照
            this.spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.spread.SetActiveViewport(0, 1, 0);

            // 選択時の色付けは行わない
            this.spread_Sheet.SelectionStyle = SelectionStyles.None;
        }

        /// <summary>
        /// テンプレート一覧をスプレッドにセットします。
        /// </summary>
        /// <param name="list">テンプレートリスト</param>
        public void SetTemplateList(IList<DMMailTemplate> list)
        {
            // Resets the grid, the selection index and both preview boxes, so a reload such as the
            // one after a delete starts with no row selected.
            this.spread_Sheet.RowCount = 0;

            this.selectedRow = -1;

            this.subject.Text = "";
            this.body.Text = "";

            // Each template appends one row, and RowCount - 1 is the new row's index, so the third
            // template lands in row 2. The template object goes into the row's Tag, and every
            // handler reads it back with an as-cast.
            foreach (DMMailTemplate t in list)
            {
                this.spread_Sheet.RowCount++;
                int row = this.spread_Sheet.RowCount - 1;
                this.spread_Sheet.Cells[row, 0].Value = t.Name;
                this.spread_Sheet.Cells[row, 1].Value = t.Remark;
                // Only the year, month and day of RegisterDatetime are shown; the time of day is
                // dropped.
                this.spread_Sheet.Cells[row, 2].Value = t.RegisterDatetime.ToString("yyyy/MM/dd");
                this.spread_Sheet.Rows[row].Tag = t;
            }

            // With the selection cleared, delete and decide stay disabled until a row is clicked.
            this.deleteButton.Enabled = false;
            this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Decide, false);
        }



        #region プロパティ

        /// <summary>
        /// 選択したテンプレートを取得します。
        /// </summary>
        public DMMailTemplate SelectedTemplate
        {
            get
            {
                // Reads the Tag of the row recorded by the last cell click. This needs selectedRow
                // to be a valid row index, which only holds after a click since the last
                // SetTemplateList.
                return this.spread_Sheet.Rows[this.selectedRow].Tag as DMMailTemplate;
            }
        }

        #endregion



        #region アクション

        /// <summary>
        /// デフォルトメニュークリック
        /// </summary>
        private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
        {
            // The DC id confirms the selected row, and Result becomes Selected only when that
            // row's Tag holds a template. The CL id closes the form with Result left as it is, and
            // other ids do nothing.
            switch (e.Id)
            {
                case "DC":
                    DMMailTemplate t = this.spread_Sheet.Rows[this.selectedRow].Tag as DMMailTemplate;
                    if (t == null)
                        return;

                    Result = DetailResult.Selected;
                    this.Close();
                    break;

                case "CL":
                    // フォームを閉じる
                    this.Close();
                    break;
            }
        }


        /// <summary>
        /// セルクリック
        /// </summary>
        private void spread_CellClick(object sender, CellClickEventArgs e)
        {
            // Header clicks are ignored, so selectedRow only ever holds a data row index.
            if (e.ColumnHeader || e.RowHeader)
                return;

            // Colors change only when the row changes. The previous row, if there is one
            // (selectedRow >= 0), goes back to the unselected color and the new row gets the
            // selected color. SelectionStyle is None, so the grid draws no highlight of its own.
            if (this.selectedRow != e.Row)
            {
                if (this.selectedRow >= 0)
                    this.spread_Sheet.Rows[this.selectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
                this.selectedRow = e.Row;
                this.spread_Sheet.Rows[this.selectedRow].BackColor = SalonFactoryCommon.Colors.Slip_CellSelected;
            }

            // A row without a template Tag leaves the preview and buttons unchanged, even though
            // selectedRow has already moved to it.
            DMMailTemplate t = this.spread_Sheet.Rows[e.Row].Tag as DMMailTemplate;
            if (t == null)
                return;

            // Fills the preview boxes and enables delete and decide for the clicked template.
            this.subject.Text = t.Subject;
            this.body.Text = t.Body;

            this.deleteButton.Enabled = true;
            this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Decide, true);
        }


        /// <summary>
        /// セルダブルクリック
        /// </summary>
        private void spread_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            // A double-click picks the row under the cursor directly, using e.Row rather than
            // selectedRow.
            if (e.ColumnHeader || e.RowHeader)
                return;

            DMMailTemplate t = this.spread_Sheet.Rows[e.Row].Tag as DMMailTemplate;
            if (t == null)
                return;

            Result = DetailResult.Selected;
            this.Close();
        }


        #region 値変更

        /// <summary>
        /// 値変更
        /// </summary>
        private void value_Changed(object sender, EventArgs e)
        {
            // The valueChanged flag makes this run once: the first change enables decide and later
            // changes return early.
            if (this.valueChanged)
                return;

            this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Decide, true);
            this.valueChanged = true;
        }
        #endregion


        /// <summary>
        /// 挿入
        /// </summary>
        private void funcButton_Click(object sender, EventArgs e)
        {
            // Behaves like the DC menu item and returns Selected for the clicked row if its Tag
            // holds a template.
            DMMailTemplate t = this.spread_Sheet.Rows[this.selectedRow].Tag as DMMailTemplate;
            if (t == null)
                return;

            Result = DetailResult.Selected;
            this.Close();
        }


        /// <summary>
        /// キャンセル
        /// </summary>
        private void cancellButton_Click(object sender, EventArgs e)
        {
            // Closes the form without setting Result.
            this.Close();
        }


        /// <summary>
        /// 削除
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            // Works on the row last clicked. Nothing happens unless that row holds a template and
            // the user answers Yes to the confirmation.
            DMMailTemplate t = this.spread_Sheet.Rows[this.selectedRow].Tag as DMMailTemplate;
            if (t == null)
                return;

            //削除確認
            if (MessageForm.ShowQuestion("削除してもよろしいですか？" + Environment.NewLine +
                "（削除したデータは永遠に失われます）") != DialogResult.Yes)
                return;

            // BeginCommunication and EndCommunication bracket the DAO calls. The finally block
            // makes EndCommunication run even on the early return after a failed delete or on an
            // exception.
            this.BeginCommunication();
            try
            {
                this.dmMailTemplateDao.Delete(t);
                // DeleteError checks the DAO after Delete. On failure a warning is shown and the
                // grid is left unchanged.
                if (DeleteError(this.dmMailTemplateDao))
                {
                    MessageForm.ShowWarning("削除できませんでした。");
                    return;
                }
                this.messageKindLabel1.SetMessageType(MessageType.Deleted);
                // Reloads from the DAO. Through SetTemplateList this also clears the selection and
                // the preview and disables delete and decide.
                SetTemplateList(this.dmMailTemplateDao.GetTemplateList());

                // When the deleted template has the caller's TemplateNumber, Result becomes
                // Deleted while the form stays open. Closing afterwards then reports Deleted,
                // unless a later pick sets Selected.
                if (this.originTemplate.TemplateNumber == t.TemplateNumber)
                    Result = DetailResult.Deleted;
            }
            finally
            {
                this.EndCommunication();
            }
        }

        #endregion



        #region デザイナ

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu1;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
        /// <summary>
        /// The grid and its single sheet; each row's Tag holds its DMMailTemplate.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread spread;
        private FarPoint.Win.Spread.SheetView spread_Sheet;
        /// <summary>
        /// Read-only preview boxes that a cell click fills and SetTemplateList clears.
        /// </summary>
        private Cloud.SalonFactory.Client.Controls.LimitTextBox body;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox subject;
        private System.Windows.Forms.Label subjectTitleLabel;
        private System.Windows.Forms.Label bodyTitleLabel;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Enabled only while a row holding a template is selected.
        /// </summary>
        private Cloud.SalonFactory.Client.Controls.ButtonSS deleteButton;
        private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel1;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, then lets the base class
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailTemplateSelectForm));
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.messageKindLabel1 = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.deleteButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.label3 = new System.Windows.Forms.Label();
            this.body = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.subject = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.subjectTitleLabel = new System.Windows.Forms.Label();
            this.bodyTitleLabel = new System.Windows.Forms.Label();
            this.spread = new FarPoint.Win.Spread.FpSpread();
            this.spread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            this.SuspendLayout();
            //
            // defaultMenu1
            //
            this.defaultMenu1.ActiveControl = null;
            this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new System.Drawing.Size(894, 80);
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
            this.frame1.Controls.Add(this.messageKindLabel1);
            this.frame1.Controls.Add(this.deleteButton);
            this.frame1.Controls.Add(this.label3);
            this.frame1.Controls.Add(this.body);
            this.frame1.Controls.Add(this.subject);
            this.frame1.Controls.Add(this.subjectTitleLabel);
            this.frame1.Controls.Add(this.bodyTitleLabel);
            this.frame1.Controls.Add(this.spread);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Location = new System.Drawing.Point(12, 86);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(870, 521);
            this.frame1.TabIndex = 1;
            //
            // messageKindLabel1
            //
            this.messageKindLabel1.AutoSize = true;
            this.messageKindLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel1.Location = new System.Drawing.Point(267, 37);
            this.messageKindLabel1.Name = "messageKindLabel1";
            this.messageKindLabel1.Size = new System.Drawing.Size(105, 12);
            this.messageKindLabel1.TabIndex = 60;
            this.messageKindLabel1.Text = "messageKindLabel1";
            //
            // deleteButton
            //
            this.deleteButton.Location = new System.Drawing.Point(384, 68);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(40, 20);
            this.deleteButton.TabIndex = 59;
            this.deleteButton.Text = "削除";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(30, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(122, 12);
            this.label3.TabIndex = 58;
            this.label3.Text = "メールテンプレート一覧";
            //
            // body
            //
            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.body.BackColor = System.Drawing.SystemColors.Window;
            this.body.Location = new System.Drawing.Point(450, 138);
            this.body.Multiline = true;
            this.body.Name = "body";
            this.body.ReadOnly = true;
            this.body.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.body.Size = new System.Drawing.Size(385, 346);
            this.body.TabIndex = 51;
            //
            // subject
            //
            this.subject.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.subject.BackColor = System.Drawing.SystemColors.Window;
            this.subject.Location = new System.Drawing.Point(449, 94);
            this.subject.Name = "subject";
            this.subject.ReadOnly = true;
            this.subject.Size = new System.Drawing.Size(386, 19);
            this.subject.TabIndex = 50;
            //
            // subjectTitleLabel
            //
            this.subjectTitleLabel.AutoSize = true;
            this.subjectTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.subjectTitleLabel.Location = new System.Drawing.Point(447, 76);
            this.subjectTitleLabel.Name = "subjectTitleLabel";
            this.subjectTitleLabel.Size = new System.Drawing.Size(31, 12);
            this.subjectTitleLabel.TabIndex = 48;
            this.subjectTitleLabel.Text = "件名";
            //
            // bodyTitleLabel
            //
            this.bodyTitleLabel.AutoSize = true;
            this.bodyTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bodyTitleLabel.Location = new System.Drawing.Point(448, 123);
            this.bodyTitleLabel.Name = "bodyTitleLabel";
            this.bodyTitleLabel.Size = new System.Drawing.Size(31, 12);
            this.bodyTitleLabel.TabIndex = 49;
            this.bodyTitleLabel.Text = "本文";
            //
            // spread
            //
            this.spread.AccessibleDescription = "reserveListSpread, Sheet1, Row 0, Column 0, ";
            this.spread.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)));
            this.spread.BackColor = System.Drawing.Color.White;
            this.spread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spread.Location = new System.Drawing.Point(32, 94);
            this.spread.Name = "spread";
            this.spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.spread_Sheet });
            this.spread.Size = new System.Drawing.Size(392, 390);
            this.spread.TabIndex = 38;
            //
            // spread_Sheet
            //
            this.spread_Sheet.Reset();
            this.spread_Sheet.SheetName = "Sheet1";
            //
            // title1
            //
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(231, 37);
            this.title1.TabIndex = 37;
            this.title1.TabStop = false;
            this.title1.Text = "メールテンプレートの保存";
            this.title1.TitleImage = Properties.Resources.DMIcon;
            //
            // MailTemplateSelectForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 619);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.defaultMenu1);
            this.Name = "MailTemplateSelectForm";
            this.Text = "MailTemplateForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
