/*
 * Shows a dialog that saves a prepare-money record under a user-chosen template name, either as a
 * new template or over an existing one. The constructor stores the record and mode, then
 * Initialize restyles the list, creates the DAO and loads every template into it. Clicking a row
 * highlights it, remembers it in selectedRowIndex and copies its name into the text box, while
 * typing enables the save button. Saving picks insert or overwrite from the name match, the
 * selected row and detailMode, then reloads the list, which resets selectedRowIndex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Main.Common;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Microsoft.VisualBasic;

namespace Cloud.SalonFactory.Main.Slips
{
    /// <summary>
    /// 準備金テンプレートの保存画面
    /// </summary>
    public class PrepareTemplateSaveForm : SalonFactoryDetailFormBase
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private System.Windows.Forms.Panel panel2;
        private FarPoint.Win.Spread.FpSpread templateListSpread;
        private FarPoint.Win.Spread.SheetView templateListSpread_Sheet1;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox templateNameTextBox;
        private Cloud.SalonFactory.Client.Controls.Button cancellButton;
        private Cloud.SalonFactory.Client.Controls.Button saveButton;
        private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label1;
        private Cloud.SalonFactory.Client.Controls.OptionTitle title1;

        /// <summary>
        /// 選択されたインデックス
        /// </summary>
        private int selectedRowIndex = -1;

        /// <summary>
        /// DAO
        /// </summary>
        private PrepareMoneyDao dao;

        /// <summary>
        /// 準備金マスタ
        /// </summary>
        private PrepareMoneyDto prepareMoney;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only when called from Dispose rather than from a
            // finalizer.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrepareTemplateSaveForm));
            FarPoint.Win.EmptyBorder emptyBorder1 = new FarPoint.Win.EmptyBorder();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType1 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.EmptyBorder emptyBorder2 = new FarPoint.Win.EmptyBorder();
            FarPoint.Win.EmptyBorder emptyBorder3 = new FarPoint.Win.EmptyBorder();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.messageKindLabel1 = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.cancellButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.saveButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.templateNameTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.templateListSpread = new FarPoint.Win.Spread.FpSpread();
            this.templateListSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancellButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveButton)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.templateListSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateListSpread_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.title1);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.label11);
            this.frame1.Controls.Add(this.messageKindLabel1);
            this.frame1.Controls.Add(this.cancellButton);
            this.frame1.Controls.Add(this.saveButton);
            this.frame1.Controls.Add(this.templateNameTextBox);
            this.frame1.Controls.Add(this.panel2);
            this.frame1.Location = new System.Drawing.Point(12, 12);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(418, 410);
            this.frame1.TabIndex = 0;
            // 
            // title1
            // 
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(37, 24);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(230, 25);
            this.title1.TabIndex = 48;
            this.title1.TabStop = false;
            this.title1.Text = "準備金テンプレートの保存";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.rejiIcon;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(35, 313);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 12);
            this.label1.TabIndex = 47;
            this.label1.Text = "テンプレート名";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(35, 63);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(167, 12);
            this.label11.TabIndex = 46;
            this.label11.Text = "既存の準備金テンプレート一覧";
            // 
            // messageKindLabel1
            // 
            this.messageKindLabel1.AutoSize = true;
            this.messageKindLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel1.Location = new System.Drawing.Point(273, 31);
            this.messageKindLabel1.Name = "messageKindLabel1";
            this.messageKindLabel1.Size = new System.Drawing.Size(105, 12);
            this.messageKindLabel1.TabIndex = 45;
            this.messageKindLabel1.Text = "messageKindLabel1";
            // 
            // cancellButton
            // 
            this.cancellButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancellButton.ForeImage = null;
            this.cancellButton.Location = new System.Drawing.Point(140, 348);
            this.cancellButton.Name = "cancellButton";
            this.cancellButton.Size = new System.Drawing.Size(118, 32);
            this.cancellButton.TabIndex = 6;
            this.cancellButton.Text = "キャンセル";
            this.cancellButton.Click += new System.EventHandler(this.cancellButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.ForeImage = null;
            this.saveButton.Location = new System.Drawing.Point(262, 348);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(118, 32);
            this.saveButton.TabIndex = 5;
            this.saveButton.Text = "保存";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // templateNameTextBox
            // 
            this.templateNameTextBox.Location = new System.Drawing.Point(128, 310);
            this.templateNameTextBox.Name = "templateNameTextBox";
            this.templateNameTextBox.Size = new System.Drawing.Size(232, 19);
            this.templateNameTextBox.TabIndex = 4;
            this.templateNameTextBox.TextChanged += new System.EventHandler(this.templateNameTextBox_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.templateListSpread);
            this.panel2.Location = new System.Drawing.Point(37, 78);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(343, 212);
            this.panel2.TabIndex = 3;
            // 
            // templateListSpread
            // 
            this.templateListSpread.AccessibleDescription = "menuListSpread, Sheet1, Row 0, Column 0, ";
            this.templateListSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.templateListSpread.BackColor = System.Drawing.Color.White;
            this.templateListSpread.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("templateListSpread.BackgroundImage")));
            this.templateListSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.templateListSpread.Location = new System.Drawing.Point(3, 3);
            this.templateListSpread.Name = "templateListSpread";
            this.templateListSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.templateListSpread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.templateListSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.templateListSpread_Sheet1});
            this.templateListSpread.Size = new System.Drawing.Size(336, 202);
            this.templateListSpread.TabIndex = 0;
            // 
            // templateListSpread_Sheet1
            // 
            this.templateListSpread_Sheet1.Reset();
            this.templateListSpread_Sheet1.SheetName = "Sheet1";
            this.templateListSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.templateListSpread_Sheet1.ColumnCount = 3;
            this.templateListSpread_Sheet1.RowCount = 0;
            this.templateListSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "画像";
            this.templateListSpread_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "メニュー";
            this.templateListSpread_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "ダミー";
            this.templateListSpread_Sheet1.Columns.Get(0).Border = emptyBorder1;
            imageCellType1.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType1.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType1.TransparencyTolerance = 0;
            this.templateListSpread_Sheet1.Columns.Get(0).CellType = imageCellType1;
            this.templateListSpread_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.templateListSpread_Sheet1.Columns.Get(0).Label = "画像";
            this.templateListSpread_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.templateListSpread_Sheet1.Columns.Get(0).Width = 28F;
            this.templateListSpread_Sheet1.Columns.Get(1).Border = emptyBorder2;
            this.templateListSpread_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.templateListSpread_Sheet1.Columns.Get(1).Label = "メニュー";
            this.templateListSpread_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.templateListSpread_Sheet1.Columns.Get(1).Width = 148F;
            this.templateListSpread_Sheet1.Columns.Get(2).Border = emptyBorder3;
            this.templateListSpread_Sheet1.Columns.Get(2).Label = "ダミー";
            this.templateListSpread_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.templateListSpread_Sheet1.RowHeader.Columns.Default.Resizable = true;
            this.templateListSpread_Sheet1.RowHeader.Columns.Get(0).Width = 0F;
            this.templateListSpread_Sheet1.RowHeader.Visible = false;
            this.templateListSpread_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.templateListSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.templateListSpread.SetActiveViewport(0, 1, 0);
            // 
            // PrepareTemplateSaveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 434);
            this.Controls.Add(this.frame1);
            this.Name = "PrepareTemplateSaveForm";
            this.Text = "PrepareTemplateSaveForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancellButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveButton)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.templateListSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateListSpread_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrepareTemplateSaveForm(DetailMode mode, PrepareMoneyDto dto)
        {
            InitializeComponent();

            this.prepareMoney = dto;
            // detailMode must be set before Initialize, because SetTemplateList reads it to decide
            // which row to pre-highlight.
            detailMode = mode;

            // Initialize runs after prepareMoney is assigned, because it reads the record's Name
            // and PrepareNumber.
            Initialize();
        }

        /// <summary>
        /// テンプレート一覧のスプレッドのデザインを行う
        /// </summary>
        private void DesignTemplateListSpread()
        {
            FarPoint.Win.Spread.TipAppearance appearance = new FarPoint.Win.Spread.TipAppearance();

            this.templateListSpread.AccessibleDescription = "templateListSpread, Sheet1";
            this.templateListSpread.BackColor = System.Drawing.Color.White;
            this.templateListSpread.Name = "templateListSpread";
            this.templateListSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.templateListSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.templateListSpread_Sheet1});
            this.templateListSpread.TabIndex = 254;
            // CellClick is subscribed only here, and Initialize calls this method once, so the
            // handler is attached once.
            this.templateListSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.templateListSpread_CellClick);
            this.templateListSpread.BorderStyle = BorderStyle.None;
            this.templateListSpread.SelectionBlockOptions = SelectionBlockOptions.Cells;

            templateListSpread_Sheet1.SheetName = "Sheet1";
            templateListSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // This replaces the three-column layout set up earlier with a single column that holds
            // both the icon and the name.
            templateListSpread_Sheet1.ColumnCount = 1;
            templateListSpread_Sheet1.RowCount = 0;
            templateListSpread_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
            templateListSpread_Sheet1.ColumnHeader.Visible = false;
            templateListSpread_Sheet1.Columns.Get(0).HorizontalAlignment = CellHorizontalAlignment.Left;
            templateListSpread_Sheet1.Columns.Get(0).VerticalAlignment = CellVerticalAlignment.Center;
            // The one column is as wide as the spread, so no empty area shows to its right.
            templateListSpread_Sheet1.Columns.Get(0).Width = templateListSpread.Width;
            this.templateListSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.templateListSpread_Sheet1.RowHeader.Visible = false;
            templateListSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.templateListSpread.SetActiveViewport(0, 1, 0);
            templateListSpread_Sheet1.HorizontalGridLine = new GridLine(FarPoint.Win.Spread.GridLineType.None);
            templateListSpread_Sheet1.VerticalGridLine = new GridLine(FarPoint.Win.Spread.GridLineType.None);
            // The built-in selection look is turned off, so row highlighting comes only from the
            // BackColor changes in the click handler and in SetTemplateList.
            templateListSpread_Sheet1.SelectionStyle = SelectionStyles.None;
            templateListSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "メニュー";
        }

        /// <summary>
        /// テンプレート一覧クリック時のイベント
        /// の
        /// オペレーションです
        /// </summary>
        private void templateListSpread_CellClick(object sender, CellClickEventArgs e)
        {
            // Restores the previously highlighted row. SetTemplateList resets the index to -1
            // whenever the rows are rebuilt, so a stale row is never used.
            if (selectedRowIndex >= 0)
            {
                templateListSpread_Sheet1.Rows[selectedRowIndex].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
            }

            selectedRowIndex = e.Row;
            templateListSpread_Sheet1.Rows[selectedRowIndex].BackColor = SalonFactoryCommon.Colors.Slip_CellSelected;

            // Each row's Tag holds its DTO, so the name copied here is the unpadded dto.Name
            // rather than the indented cell text.
            PrepareMoneyDto cols = templateListSpread_Sheet1.Rows[e.Row].Tag as PrepareMoneyDto;

            if (cols == null)
            {
                return;
            }

            templateNameTextBox.Text = cols.Name;
        }

        /// <summary>
        /// 保存ボタンがクリックされたときのイベント
        /// の
        /// オペレーションです
        /// </summary>
        private void saveButton_Click(object sender, System.EventArgs e)
        {
            PrepareMoneyDto sameNameDto = null;

            // The list is fetched fresh on each save. On a match, answering No leaves the mode and
            // the data unchanged.
            foreach (PrepareMoneyDto dto in dao.GetTemplateList())
            {
                if (dto.Name == templateNameTextBox.Text)
                {
                    if (MessageForm.ShowQuestion("既に同じ名前のテンプレートが登録されています。上書き登録しますか？") == DialogResult.No)
                    {
                        // 上書きしないときは、名前の再入力に戻る
                        return;
                    }
                    else
                    {
                        // 新規から上書きへ変更
                        detailMode = DetailMode.Update;
                        sameNameDto = dto;
                    }
                }
            }

            // For example, mode New with row 2 clicked and a name that matches nothing becomes
            // Update, and the record in row 2 is overwritten.
            if ((detailMode == DetailMode.New) && (selectedRowIndex >= 0))
            {
                detailMode = DetailMode.Update;
            }

            // 上書き対象が無いときは新規として登録する
            if ((detailMode == DetailMode.Update) && (selectedRowIndex < 0) && (sameNameDto == null))
            {
                detailMode = DetailMode.New;
            }

            // Any mode switch made above stays in detailMode even though this check returns.
            if (templateNameTextBox.Text == "")
            {
                ShowInputErrorInputToolTip("テンプレート名", templateNameTextBox);
                return;
            }
            
            // 処理中を表示し、UIのアクションを制限する 
            BeginCommunication();
            {
                PrepareMoneyDto targetDTO;

                // The finally block calls EndCommunication on every exit, including the early
                // returns after a missing number or a failed insert or update.
                try
                {
                    // DTO インスタンスの生成（元のデータを残すためにClone)
                    targetDTO = prepareMoney.Clone();
                    // Only the name changes on the copy, so prepareMoney keeps its original values
                    // for later saves in this dialog.
                    targetDTO.Name = templateNameTextBox.Text;

                    if (detailMode == DetailMode.New)
                    {
                        targetDTO.PrepareNumber = dao.GetNextPrepareNumber();

                        // If no next number is available, nothing is inserted and the dialog stays
                        // open.
                        if (targetDTO.PrepareNumber == null)
                        {
                            return;
                        }

                        // A newly inserted template is always stored as a normal, non-default
                        // template.
                        targetDTO.DefaultKind = DefaultKind.Normal;

                        dao.Insert(targetDTO);

                        // スレッド処理終了後のエラー検知
                        if (InsertError(dao))
                        {   
                            return;
                        }

                        messageKindLabel1.SetMessageType(MessageType.Inserted);
                    }
                    else
                    {
                        // The same-name match from the loop above wins over a template clicked in
                        // the list, so the confirmed template is the one overwritten. Without a
                        // name match, the clicked row decides which record is overwritten.
                        PrepareMoneyDto beforeDTO = sameNameDto != null
                            ? sameNameDto
                            : templateListSpread_Sheet1.Rows[selectedRowIndex].Tag as PrepareMoneyDto;
                        

                        // The overwritten template keeps its own key and row identity, while every
                        // other field comes from the cloned prepareMoney.
                        targetDTO.PrepareNumber = beforeDTO.PrepareNumber;
                        targetDTO.RowID = beforeDTO.RowID;

                        dao.Update(targetDTO);

                        // スレッド処理終了後のエラー検知
                        if (UpdateError(dao))
                        {
                            return;
                        }

                        messageKindLabel1.SetMessageType(MessageType.Updated);

                    }

                    dao.Initialize();

                    // テンプレート情報を更新する
                    SetTemplateList(dao.GetTemplateList());

                    // The button stays disabled until the name text changes again.
                    saveButton.Enabled = false;
                    valueChanged = false;
                }
                finally
                {
                    // 処理中を解除し、UIのアクションを可能にする
                    EndCommunication();
                }
            }
        }

        /// <summary>
        /// キャンセルボタンがクリックされたときのイベント
        /// の
        /// オペレーションです
        /// </summary>
        private void cancellButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 画面を初期化します
        /// </summary>
        private void Initialize()
        {
            this.SuspendLayout();

            this.Text = "テンプレートの保存";
            this.InitializeForm(this.Text);

            // The shared spread setup runs first, and DesignTemplateListSpread then overrides its
            // settings for this list.
            SalonFactoryFormBase.InitializeSpread(templateListSpread);
            this.DesignTemplateListSpread();

            dao = PrepareMoneyDao.Create();

            messageKindLabel1.MessageTypeClear();

            SetTemplateList(dao.GetTemplateList());

            // Setting the text on the next line raises TextChanged, which re-enables saving and
            // sets valueChanged whenever the record's name is non-empty.
            saveButton.Enabled = false;

            templateNameTextBox.Text = prepareMoney.Name;

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// テンプレート一覧を設定します
        /// </summary>
        /// <param name="list">テンプレート一覧</param>
        private void SetTemplateList(IList<PrepareMoneyDto> list)
        {
            // Clearing the rows also invalidates any selection, so selectedRowIndex is reset
            // together with them.
            templateListSpread_Sheet1.RowCount = 0;
            selectedRowIndex = -1;

            // A null list leaves the grid empty with no selection.
            if (list == null)
            {
                return;
            }

            foreach (PrepareMoneyDto dto in list)
            {
                templateListSpread_Sheet1.RowCount++;
                int row= templateListSpread_Sheet1.RowCount - 1;

                // Only default templates get an icon in the cell. The others get a text cell with
                // no image.
                templateListSpread_Sheet1.Cells[row, 0].CellType = SpreadCellTypeUtil.GetTextCellType(dto.DefaultKind.IsDefault ? Properties.Resources.DefaultCheckIcon : null);
                // The five leading spaces shift the name to the right within the shared cell.
                templateListSpread_Sheet1.Cells[row, 0].Value = "     " + dto.Name;

                templateListSpread_Sheet1.Rows[row].Tag = dto;

                // When editing an existing template, its own row starts highlighted and selected.
                // For example, if prepareMoney has number 7, the row holding number 7 becomes
                // selectedRowIndex.
                if ((detailMode != DetailMode.New) && (dto.PrepareNumber == prepareMoney.PrepareNumber))
                {
                    templateListSpread_Sheet1.Rows[row].BackColor = SalonFactoryCommon.Colors.Slip_CellSelected;
                    selectedRowIndex = row;
                }
            }
        }

        private void templateNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // An empty name disables saving, but clearing the box does not reset valueChanged.
            saveButton.Enabled = templateNameTextBox.Text.Length > 0;

            if (saveButton.Enabled)
            {
                valueChanged = true;
            }
        }

    }

}
