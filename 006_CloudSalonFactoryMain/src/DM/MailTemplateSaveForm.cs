/*
 * Saves a mail template under a new name and description while listing the names of the templates
 * that already exist. Initialize creates the DAO, loads the template list into a one-column grid
 * and stores each template object in its row's Tag. The save button stays disabled until either
 * text box changes. Saving rejects an empty name or one already in the grid. It then takes a new
 * template number from the DAO, inserts the cloned template with the entered name and memo,
 * reloads the list and closes the form. The DAO is created once in Initialize and reused by the
 * save handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.DM
{
    /// <summary>
    ///  テンプレートの保存。
    /// </summary>
    public class MailTemplateSaveForm : SalonFactoryDetailFormBase
    {
        /// <summary>
        /// Created in Initialize; the save handler uses the same instance for the number lookup,
        /// the insert and the reload.
        /// </summary>
        private DMMailTemplateDao dmMailTemplateDao;        // DAO
        /// <summary>
        /// The template given to the constructor; it is cloned for each save and replaced by the
        /// inserted template once the insert succeeds.
        /// </summary>
        private DMMailTemplate dmMailTemplate;      // 選択されたDMテンプレートの情報

        private IContainer components;
        private Frame frame1;
        private Button cancelButton;
        private Button saveButton;
        private System.Windows.Forms.Label label1;
        private LimitTextBox templateNameTextBox;
        private LimitTextBox memoTextBox;
        private System.Windows.Forms.Label label2;
        private FarPoint.Win.Spread.FpSpread spread;
        private FarPoint.Win.Spread.SheetView spread_Sheet;
        private MessageKindLabel messageKindLabel1;
        private OptionTitle title1;
        private System.Windows.Forms.Label label3;

        #region コンストラクタ
        /// <summary>
        /// テンプレートの保存 画面のコンストラクタです。
        /// </summary>
        /// <param name="dmMailTemplate">選択されたDMテンプレート情報</param>
        public MailTemplateSaveForm(DMMailTemplate dmMailTemplate)
        {
            // Must run first because Initialize uses the title, grid, buttons and text boxes this
            // creates.
            InitializeComponent();
            this.dmMailTemplate = dmMailTemplate;
            Initialize();
        }
        #endregion

        #region 独自メソッド

        private void Initialize()
        {
            SuspendLayout();
            Text = "テンプレートの保存";
            title1.Text = Text;

            // Called after Text is set, since the title is passed to it.
            InitializeForm(Text);

            SalonFactoryFormBase.InitializeSpread(spread);
            DesignSpread();            

            // 初期値
            title1.IsAvailable = ResourceManager.Option.IsDMAvailable();

            dmMailTemplateDao = DMMailTemplateDao.Create();
            // Loaded before the error check; when CheckInitializeError reports a failure, the
            // list, the save button state and the change handlers below are all skipped.
            IList<DMMailTemplate> list = dmMailTemplateDao.GetTemplateList();
            if (CheckInitializeError(dmMailTemplateDao))
            {
                return;
            }

            SetTemplateList(list);

            // MessageKindLabel 初期化
            messageKindLabel1.MessageTypeClear();

            // 保存ボタンの無効化
            saveButton.Enabled = false;

            // 値が変更された時のイベント
            templateNameTextBox.TextChanged += value_Changed;
            // Both boxes share one handler, so a change to either the name or the memo enables
            // saving.
            memoTextBox.TextChanged += value_Changed;

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// スプレッドを整形するメソッドです。
        /// </summary>
        private void DesignSpread()
        {
            // スプレッドコントロールを生成する。
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            // Settings here replace some designer values, such as the tab index and control name.
            spread.About = "2.5.2012.2005";
            spread.AccessibleDescription = "spead, Sheet1, Row 0, Column 0, ";
            spread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            spread.BackColor = System.Drawing.Color.White;
            spread.Name = "srpead";
            spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { spread_Sheet });
            spread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            spread.TabIndex = 13;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            spread.TextTipAppearance = tipAppearance1;

            // スプレッドシートを生成する。
            spread_Sheet.SheetName = "Sheet1";
            spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            spread_Sheet.ColumnCount = 1;
            // The grid starts empty; SetTemplateList adds one row for each template.
            spread_Sheet.RowCount = 0;
            spread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "テンプレート名";
            spread_Sheet.Columns.Get(0).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            // Locked so the listed names can't be edited in the grid.
            spread_Sheet.Columns.Get(0).Locked = true;
            // Leaves room beside the single column, e.g. a grid 377 wide gives a column 355 wide.
            spread_Sheet.Columns.Get(0).Width = spread.Width - 22; ;
            spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            // ExcelライクなViewportを設定。
            spread.SetActiveViewport(0, 1, 0);

            // ヘッダーを非表示にする。
            spread_Sheet.ColumnHeader.Visible = false;

            // 横線・縦線を非表示にする。
            spread_Sheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            spread_Sheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);

            // 選択表示をセルに変更する。
            spread_Sheet.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColor;
        }

        /// <summary>
        ///  テンプレート情報を表示する
        /// </summary>
        /// <param name="list">テンプレート情報</param>
        private void SetTemplateList(IList<DMMailTemplate> list)
        {
            // Clearing first lets this run again after a save without duplicating rows; an empty
            // list leaves no rows.
            spread_Sheet.RowCount = 0;
            foreach (DMMailTemplate template in list)
            {
                spread_Sheet.RowCount++;
                var row = spread_Sheet.RowCount - 1;
                spread_Sheet.Cells[row, 0].Value = template.Name;   // テンプレート名
                // The saved template object is what saveButton_Click reads back for the
                // duplicate-name check.
                spread_Sheet.Rows[row].Tag = template;
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// Enables the save button on the first change only; the inherited valueChanged flag causes
        /// later changes to return early until a successful save resets it.
        /// </summary>
        private void value_Changed(object sender, EventArgs e)
        {
            if (valueChanged)
            {
                return;
            }
            saveButton.Enabled = true;
            valueChanged = true;
        }

        /// <summary>
        /// 保存ボタンのクリックイベント。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // 入力チェック
            if (templateNameTextBox.Text == "") // テンプレート名が入力されていない場合
            {
                ShowInputErrorInputToolTip("テンプレート名", templateNameTextBox);
                return;
            }

            var update = false;

            // テンプレート名重複チェック
            DMMailTemplate nextTemplate = dmMailTemplate.Clone();
            // The comparison is an exact string match against each row's template name; rows whose
            // Tag isn't a DMMailTemplate are skipped.
            for (int i = 0; i < spread_Sheet.RowCount; i++)
            {
                var template = spread_Sheet.Rows[i].Tag as DMMailTemplate;
                if (template != null && template.Name == templateNameTextBox.Text)
                {
                    MessageForm.ShowWarning("既に同じ名前のテンプレートが" + Environment.NewLine + "登録されています。");
                    return;
                }
            }

            // Called before try, so the finally block runs EndCommunication on every return inside
            // it, including the error returns.
            BeginCommunication();

            try
            {
                nextTemplate.Name = templateNameTextBox.Text;
                nextTemplate.Remark = memoTextBox.Text;

                MessageType messageType;
                if (update)
                {
                    // 更新
                    dmMailTemplateDao.Update(nextTemplate);
                    if (UpdateError(dmMailTemplateDao))
                    {
                        return;
                    }
                    messageType = MessageType.Updated;
                }
                else
                {
                    // 新規登録
                    // テンプレート番号を取得しnextTemplateに格納
                    int templateNumber = dmMailTemplateDao.GetNewTemplateNumber();
                    // When SearchError doesn't report the failure itself, a generic error message
                    // is shown instead; either way nothing is inserted.
                    if (dmMailTemplateDao.IsError())
                    {
                        if (!SearchError(dmMailTemplateDao))
                        {
                            SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                        }
                        return;
                    }
                    // The new number is stored on the clone before Insert so the inserted record
                    // carries it.
                    nextTemplate.TemplateNumber = templateNumber;
                    
                    dmMailTemplateDao.Insert(nextTemplate);
                    if (InsertError(dmMailTemplateDao))
                    {
                        return;
                    }
                    messageType = MessageType.Inserted;
                }

                // Updated only after a successful insert, so a failed save leaves the original
                // template in place.
                dmMailTemplate = nextTemplate;
                messageKindLabel1.SetMessageType(messageType);
                // Reloads from the DAO so the grid includes the template just inserted.
                SetTemplateList(dmMailTemplateDao.GetTemplateList());
                valueChanged = false;
                Close();
            }
            finally
            {
                EndCommunication();
            }
        }

        /// <summary>
        /// キャンセルボタンのクリックイベント。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Marks the result as cancelled before closing; the DAO is not called on this path.
            Result = DetailResult.Cancel;
            Close();
        }



        /// <summary>
        /// Disposes the designer's component container when it exists, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// Creates and places the frame, labels, grid, text boxes and buttons, caps the template
        /// name at 20 characters and connects the save and cancel buttons to their click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MailTemplateSaveForm));
            frame1 = new Frame();
            label3 = new System.Windows.Forms.Label();
            messageKindLabel1 = new MessageKindLabel();
            title1 = new OptionTitle();
            spread = new FarPoint.Win.Spread.FpSpread();
            spread_Sheet = new FarPoint.Win.Spread.SheetView();
            label1 = new System.Windows.Forms.Label();
            templateNameTextBox = new LimitTextBox();
            memoTextBox = new LimitTextBox();
            cancelButton = new Button();
            label2 = new System.Windows.Forms.Label();
            saveButton = new Button();
            ((ISupportInitialize)(frame1)).BeginInit();
            frame1.SuspendLayout();
            ((ISupportInitialize)(title1)).BeginInit();
            ((ISupportInitialize)(spread)).BeginInit();
            ((ISupportInitialize)(spread_Sheet)).BeginInit();
            ((ISupportInitialize)(cancelButton)).BeginInit();
            ((ISupportInitialize)(saveButton)).BeginInit();
            SuspendLayout();
            // 
            // frame1
            // 
            frame1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            frame1.BackColor = System.Drawing.Color.White;
            frame1.BackgroundImage = (System.Drawing.Image)resources.GetObject("frame1.BackgroundImage");
            frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            frame1.Controls.Add(label3);
            frame1.Controls.Add(messageKindLabel1);
            frame1.Controls.Add(title1);
            frame1.Controls.Add(spread);
            frame1.Controls.Add(label1);
            frame1.Controls.Add(templateNameTextBox);
            frame1.Controls.Add(memoTextBox);
            frame1.Controls.Add(cancelButton);
            frame1.Controls.Add(label2);
            frame1.Controls.Add(saveButton);
            frame1.Location = new System.Drawing.Point(12, 12);
            frame1.Name = "frame1";
            frame1.Size = new System.Drawing.Size(438, 479);
            frame1.TabIndex = 0;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label3.Location = new System.Drawing.Point(28, 75);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(159, 12);
            label3.TabIndex = 76;
            label3.Text = "既存のメールテンプレート一覧";
            // 
            // messageKindLabel1
            // 
            messageKindLabel1.AutoSize = true;
            messageKindLabel1.ForeColor = System.Drawing.Color.FromArgb(204, 0, 0);
            messageKindLabel1.Location = new System.Drawing.Point(230, 35);
            messageKindLabel1.Name = "messageKindLabel1";
            messageKindLabel1.Size = new System.Drawing.Size(105, 12);
            messageKindLabel1.TabIndex = 75;
            messageKindLabel1.Text = "messageKindLabel1";
            // 
            // title1
            // 
            title1.IsAvailable = false;
            title1.Location = new System.Drawing.Point(30, 22);
            title1.Name = "title1";
            title1.Size = new System.Drawing.Size(195, 37);
            title1.TabIndex = 74;
            title1.TabStop = false;
            title1.Text = "テンプレートに保存";
            title1.TitleImage = Resources.DMIcon;
            // 
            // spread
            // 
            spread.AccessibleDescription = "reserveListSpread, Sheet1, Row 0, Column 0, ";
            spread.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            spread.BackColor = System.Drawing.Color.White;
            spread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            spread.Location = new System.Drawing.Point(30, 93);
            spread.Name = "spread";
            spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { spread_Sheet });
            spread.Size = new System.Drawing.Size(377, 238);
            spread.TabIndex = 58;
            // 
            // spread_Sheet
            // 
            spread_Sheet.Reset();
            spread_Sheet.SheetName = "Sheet1";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label1.Location = new System.Drawing.Point(28, 351);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(78, 12);
            label1.TabIndex = 56;
            label1.Text = "テンプレート名";
            // 
            // templateNameTextBox
            // 
            templateNameTextBox.BackColor = System.Drawing.SystemColors.Window;
            templateNameTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            templateNameTextBox.LimitType = LimitType.None;
            templateNameTextBox.Location = new System.Drawing.Point(126, 351);
            templateNameTextBox.MaxLength = 20;
            templateNameTextBox.Name = "templateNameTextBox";
            templateNameTextBox.Size = new System.Drawing.Size(281, 19);
            templateNameTextBox.TabIndex = 54;
            // 
            // memoTextBox
            // 
            memoTextBox.BackColor = System.Drawing.SystemColors.Window;
            memoTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            memoTextBox.LimitType = LimitType.None;
            memoTextBox.Location = new System.Drawing.Point(126, 379);
            memoTextBox.Name = "memoTextBox";
            memoTextBox.Size = new System.Drawing.Size(281, 19);
            memoTextBox.TabIndex = 55;
            // 
            // cancelButton
            // 
            cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            cancelButton.ForeImage = null;
            cancelButton.Location = new System.Drawing.Point(122, 415);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(142, 32);
            cancelButton.TabIndex = 46;
            cancelButton.Text = "キャンセル";
            cancelButton.Click += new EventHandler(cancelButton_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label2.Location = new System.Drawing.Point(28, 379);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(31, 12);
            label2.TabIndex = 57;
            label2.Text = "説明";
            // 
            // saveButton
            // 
            saveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            saveButton.ForeImage = null;
            saveButton.Location = new System.Drawing.Point(269, 415);
            saveButton.Name = "saveButton";
            saveButton.Size = new System.Drawing.Size(142, 32);
            saveButton.TabIndex = 45;
            saveButton.Text = "保存";
            saveButton.Click += new EventHandler(saveButton_Click);
            // 
            // MailTemplateSaveForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(462, 503);
            Controls.Add(frame1);
            Name = "MailTemplateSaveForm";
            Text = "DMTemplateSaveForm";
            ((ISupportInitialize)(frame1)).EndInit();
            frame1.ResumeLayout(false);
            frame1.PerformLayout();
            ((ISupportInitialize)(title1)).EndInit();
            ((ISupportInitialize)(spread)).EndInit();
            ((ISupportInitialize)(spread_Sheet)).EndInit();
            ((ISupportInitialize)(cancelButton)).EndInit();
            ((ISupportInitialize)(saveButton)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
