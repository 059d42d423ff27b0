namespace Cloud.SalonFactory.Main.Slips
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Drawing;
    using global::System.Windows.Forms;
    using global::FarPoint.Win;
    using global::FarPoint.Win.Spread;
    using global::FarPoint.Win.Spread.CellType;
    using global::Cloud.SalonFactory.Common.Sys;
    using global::Cloud.SalonFactory.Common.Types;
    using global::Cloud.SalonFactory.Client.Controls;
    using global::Cloud.SalonFactory.Client.ComponentModel;
    using global::Cloud.SalonFactory.Client.Sys;
    using global::Cloud.SalonFactory.Client.Data;
    using global::Cloud.SalonFactory.Client.Data.DTO;
    using global::Cloud.SalonFactory.Client.Data.DAO;
    using global::Cloud.SalonFactory.Main.Common;
    using global::Cloud.SalonFactory.Main.Slips;
    using global::Cloud.SalonFactory.Main.Slips.Controls;
    using global::Cloud.SalonFactory.Common.Util;

    public class ReceiptTemplateSelectForm : SalonFactoryDetailFormBase
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiptTemplateSelectForm));
            FarPoint.Win.EmptyBorder emptyBorder1 = new FarPoint.Win.EmptyBorder();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType1 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.EmptyBorder emptyBorder2 = new FarPoint.Win.EmptyBorder();
            FarPoint.Win.EmptyBorder emptyBorder3 = new FarPoint.Win.EmptyBorder();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.label1 = new System.Windows.Forms.Label();
            this.previewControl = new Cloud.SalonFactory.Main.Slips.Controls.VerticalPreviewControl();
            this.defaultCheckBox = new System.Windows.Forms.CheckBox();
            this.allExpandButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.title = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.templateListSpread = new FarPoint.Win.Spread.FpSpread();
            this.templateListSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.templateButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.copyButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allExpandButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.templateListSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateListSpread_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyButton)).BeginInit();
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
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.previewControl);
            this.frame1.Controls.Add(this.defaultCheckBox);
            this.frame1.Controls.Add(this.allExpandButton);
            this.frame1.Controls.Add(this.title);
            this.frame1.Controls.Add(this.panel2);
            this.frame1.Location = new System.Drawing.Point(12, 87);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(772, 602);
            this.frame1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(43, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "テンプレート一覧";
            // 
            // previewControl
            // 
            this.previewControl.AutoScroll = true;
            this.previewControl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.previewControl.Location = new System.Drawing.Point(361, 77);
            this.previewControl.Name = "previewControl";
            this.previewControl.Size = new System.Drawing.Size(364, 488);
            this.previewControl.TabIndex = 7;
            // 
            // defaultCheckBox
            // 
            this.defaultCheckBox.AutoSize = true;
            this.defaultCheckBox.Location = new System.Drawing.Point(577, 56);
            this.defaultCheckBox.Name = "defaultCheckBox";
            this.defaultCheckBox.Size = new System.Drawing.Size(148, 16);
            this.defaultCheckBox.TabIndex = 6;
            this.defaultCheckBox.Text = "このテンプレートを使用する";
            this.defaultCheckBox.UseVisualStyleBackColor = true;
            this.defaultCheckBox.CheckedChanged += new System.EventHandler(this.defaultCheckBox_CheckedChanged);
            // 
            // allExpandButton
            // 
            this.allExpandButton.Location = new System.Drawing.Point(239, 56);
            this.allExpandButton.Name = "allExpandButton";
            this.allExpandButton.Size = new System.Drawing.Size(76, 20);
            this.allExpandButton.TabIndex = 5;
            this.allExpandButton.Text = "すべて開く";
            this.allExpandButton.Click += new System.EventHandler(this.allExpandButton_Click);
            // 
            // title
            // 
            this.title.IsAvailable = false;
            this.title.Location = new System.Drawing.Point(45, 23);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(282, 25);
            this.title.TabIndex = 2;
            this.title.TabStop = false;
            this.title.Text = "レシート編集";
            this.title.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.rejiIcon;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.templateListSpread);
            this.panel2.Location = new System.Drawing.Point(45, 77);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(272, 493);
            this.panel2.TabIndex = 1;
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
            this.templateListSpread.Size = new System.Drawing.Size(265, 483);
            this.templateListSpread.TabIndex = 0;
            // 
            // templateListSpread_Sheet1
            // 
            this.templateListSpread_Sheet1.Reset();
            this.templateListSpread_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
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
            // templateButton
            // 
            this.templateButton.ForeImage = null;
            this.templateButton.Location = new System.Drawing.Point(560, 12);
            this.templateButton.Name = "templateButton";
            this.templateButton.Size = new System.Drawing.Size(137, 32);
            this.templateButton.TabIndex = 4;
            this.templateButton.Text = "テンプレートの変更";
            this.templateButton.Click += new System.EventHandler(this.templateButton_Click);
            // 
            // copyButton
            // 
            this.copyButton.ForeImage = null;
            this.copyButton.Location = new System.Drawing.Point(419, 12);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(137, 32);
            this.copyButton.TabIndex = 3;
            this.copyButton.Text = "コピーして編集";
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // defaultMenu1
            // 
            this.defaultMenu1.ActiveControl = null;
            this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new System.Drawing.Size(796, 80);
            this.defaultMenu1.TabIndex = 1;
            this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // ReceiptTemplateSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 701);
            this.Controls.Add(this.templateButton);
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.defaultMenu1);
            this.Controls.Add(this.frame1);
            this.Name = "ReceiptTemplateSelectForm";
            this.Text = "ReceiptTemplateSelectForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allExpandButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.templateListSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateListSpread_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templateButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyButton)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu1;
        private System.Windows.Forms.Panel panel2;
        private FarPoint.Win.Spread.FpSpread templateListSpread;
        private FarPoint.Win.Spread.SheetView templateListSpread_Sheet1;
        private Cloud.SalonFactory.Client.Controls.OptionTitle title;
        private Cloud.SalonFactory.Client.Controls.Button templateButton;
        private Cloud.SalonFactory.Client.Controls.Button copyButton;
        private Cloud.SalonFactory.Client.Controls.ButtonSS allExpandButton;
        private System.Windows.Forms.CheckBox defaultCheckBox;
        private Cloud.SalonFactory.Main.Slips.Controls.VerticalPreviewControl previewControl;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// レシートテンプレートデータアクセスオブジェクト
        /// </summary>
        private ReceiptTemplateDao receiptTemplateDao = ReceiptTemplateDao.Create();

        /// <summary>
        /// 選択行
        /// </summary>
        private int selectedRowIndex = -1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReceiptTemplateSelectForm() {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize() {
            
            this.SuspendLayout();
            this.Text = "レシート編集";
            this.InitializeForm(Text);

            //スプレッドの初期化
            SalonFactoryFormBase.InitializeSpread(this.templateListSpread);
            DesignTemplateListSpread();

            //オプション
            title.IsAvailable = ResourceManager.Option.IsPosAvailable();

            //メニュー
            defaultMenu1.AddItem(DefaultMenu.MenuType.Close);
            defaultMenu1.AddItem(DefaultMenu.MenuType.Delete);
            defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Delete, false);

            //ボタン
            copyButton.Enabled = false;
            templateButton.Enabled = false;
            defaultCheckBox.Checked = false;

            //リストの設定
            SetTemplateList();

            //初期化エラー
            if (CheckInitializeError(receiptTemplateDao)) {
                return;
            }

            previewControl.Font = AbstractOPOSManagerBase.GetFont(this.Font.Size);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// テンプレートスプレッドデザイン
        /// </summary>
        private void DesignTemplateListSpread() {

            FarPoint.Win.Spread.TipAppearance spreadNoteIndicator1 = new FarPoint.Win.Spread.TipAppearance();

            this.templateListSpread.AccessibleDescription = "templateListSpread, Sheet1";
            this.templateListSpread.BackColor = Color.White;
            this.templateListSpread.Name = "templateListSpread";
            this.templateListSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.templateListSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.templateListSpread_Sheet1});
            this.templateListSpread.TabIndex = 254;
            this.templateListSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.templateListSpread_CellClick);
            this.templateListSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.templateListSpread_CellDoubleClick);
            this.templateListSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.templateListSpread.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;

            this.templateListSpread_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.templateListSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.templateListSpread_Sheet1.ColumnCount = 1;
            this.templateListSpread_Sheet1.RowCount = 0;
            this.templateListSpread_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
            this.templateListSpread_Sheet1.ColumnHeader.Visible = false;
            this.templateListSpread_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.templateListSpread_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.templateListSpread_Sheet1.Columns.Get(0).Width = this.templateListSpread.Width;
            this.templateListSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.templateListSpread_Sheet1.RowHeader.Visible = false;
            this.templateListSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.templateListSpread.SetActiveViewport(0, 1, 0);
                        
            this.templateListSpread_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.templateListSpread_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.templateListSpread_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.None;

            this.templateListSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "メニュー";
        }

        /// <summary>
        /// メニュークリック
        /// </summary>
        private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e) {
            if (e.Id == "CL") {
                Close();
                return;
            }
            if (e.Id == "DL") {
                Delete();
                return;
            }
            if (e.Id == "SH") {
                BeginCommunication();
                try {
                    receiptTemplateDao.Initialize();
                    SetTemplateList();
                } finally {
                    EndCommunication();
                }
            }
        }

        /// <summary>
        /// セルクリック
        /// </summary>
        private void templateListSpread_CellClick(object sender, CellClickEventArgs e) {

            NodeInfo nodeInfo = templateListSpread_Sheet1.Rows[e.Row].Tag as NodeInfo;
            if (nodeInfo.NodeType == NodeType.Top) {
                //テンプレート新規登録
                if (e.X >= templateListSpread_Sheet1.Columns[0].Width - 30 && e.X <= templateListSpread_Sheet1.Columns[0].Width - 3) {

                    bool isPos = ResourceManager.Option.IsPosAvailable();
                    if (!isPos) {
                        ShowOptionLockForm();
                        return;
                    }
                    ReceiptTemplate insertTemplate = new ReceiptTemplate((nodeInfo.Value as ReceiptTemplateKind).Clone());
                    insertTemplate.Name = "新しいテンプレート";
                    insertTemplate.ReceiptWSize = ResourceManager.Shop.ReceiptWSize;
                    insertTemplate.InitializeWords();
                    //トップノードの選択状態を表示
                    if (!nodeInfo.IsExpand) {
                        nodeInfo.IsExpand = true;
                        ExpandTopNode(e.Row, nodeInfo.ChildCount, nodeInfo.IsExpand);
                    }
                    int insertRowIndex = e.Row + nodeInfo.ChildCount + 1;
                    Insert(insertTemplate, insertRowIndex, false);
                    
                    return;
                }

                //テンプレートリストの展開・縮小
                nodeInfo.IsExpand = !nodeInfo.IsExpand;
                ExpandTopNode(e.Row, nodeInfo.ChildCount, nodeInfo.IsExpand);
                //選択行が非表示となる場合は選択行をクリア
                if (e.Row < selectedRowIndex && e.Row + nodeInfo.ChildCount >= selectedRowIndex && !nodeInfo.IsExpand) {
                    SetSelectedRowIndex(-1);
                }
                return;
            }

            //テンプレート選択
            SetSelectedRowIndex(e.Row);

            ReceiptTemplate template = GetSelectedTemplate();
            previewControl.SetTemplate(template);
            defaultCheckBox.Enabled = template != null && !template.DefaultKind.IsDefault;
            defaultCheckBox.Checked = template != null && template.DefaultKind.IsDefault;
        }

        /// <summary>
        /// セルダブルクリック
        /// </summary>
        private void templateListSpread_CellDoubleClick(object sender, CellClickEventArgs e) {
            ShowWordForm(e.Row);
        }

        /// <summary>
        /// すべて開く
        /// </summary>
        private void allExpandButton_Click(object sender, EventArgs e) {

            bool isExpand = allExpandButton.Tag == null || !(bool)allExpandButton.Tag;
            foreach (ReceiptTemplateKind kind in ReceiptTemplateKind.TemplateKinds) {
                int rowIndex = GetTopNodeIndex(kind);
                NodeInfo nodeInfo = templateListSpread_Sheet1.Rows[rowIndex].Tag as NodeInfo;
                nodeInfo.IsExpand = isExpand;
                ExpandTopNode(rowIndex, nodeInfo.ChildCount, nodeInfo.IsExpand);
            }

            //選択行が非表示となる場合は選択行をクリア
            if (!isExpand) {
                SetSelectedRowIndex(-1);
            }
            allExpandButton.Tag = isExpand;
            allExpandButton.Text = isExpand ? "すべて閉じる" : "すべて開く";
        }

        /// <summary>
        /// テンプレートコピー
        /// </summary>
        private void copyButton_Click(object sender, EventArgs e) {
            bool isPos = ResourceManager.Option.IsPosAvailable();
            if (!isPos) {
                ShowOptionLockForm();
                return;
            }

            ReceiptTemplate selectedTemplate = GetSelectedTemplate();
            BeginCommunication();
            selectedTemplate.Name += "のコピー";
            //選択テンプレートの次行に挿入
            int rowIndex = 0;
            for (int i = 0; i < templateListSpread_Sheet1.RowCount; i++) {
                NodeInfo nodeInfo = templateListSpread_Sheet1.Rows[i].Tag as NodeInfo;
                if (nodeInfo.NodeType == NodeType.Top
                    && (nodeInfo.Value as ReceiptTemplateKind).Kind == selectedTemplate.ReceiptTemplateKind.Kind) {
                    rowIndex = i + nodeInfo.ChildCount + 1;
                }
            }
            Insert(selectedTemplate, rowIndex, true);
        }

        /// <summary>
        /// テンプレート変更
        /// </summary>
        private void templateButton_Click(object sender, EventArgs e) {
            if (selectedRowIndex < 0) {
                return;
            }
            ShowWordForm(selectedRowIndex);
        }

        private void defaultCheckBox_CheckedChanged(object sender, EventArgs e) {
            //チェックオンのみ
            if (!defaultCheckBox.Checked) {
                return;
            }
            ReceiptTemplate selectedTemplate = GetSelectedTemplate();
            if (selectedTemplate == null || selectedTemplate.DefaultKind.IsDefault) {
                return;
            }
            //デフォルトテンプレートの確認
            receiptTemplateDao.GetDefaultTemplate(selectedTemplate.ReceiptTemplateKind);

            BeginCommunication();
            try {
                //選択テンプレートのデフォルト権利を引き継ぐ
                ReceiptTemplate setTemplate = selectedTemplate.Clone();
                if (!receiptTemplateDao.ExistData(setTemplate)) {
                    MessageForm.ShowWarning("他のＰＣで削除されているため\nテンプレートに設定できません。\n「再表示」ボタンで最新の内容に\nしてください。");
                    return;
                }
                receiptTemplateDao.SetDefaultTemplate(setTemplate);
                if (UpdateError(receiptTemplateDao)) {
                    defaultCheckBox.Checked = false;
                    return;
                }
                receiptTemplateDao.Initialize();
                SetTemplateList();
            } finally {
                EndCommunication();
            }
        }
        
        /// <summary>
        /// テンプレート一覧設定
        /// </summary>
        private void SetTemplateList() {
            //プレビュー初期化
            previewControl.SetTemplate(null);
            //選択行設定
            SetSelectedRowIndex(-1);

            //テンプレート一覧クリア
            templateListSpread_Sheet1.RowCount = 0;
            
            //テンプレート一覧取得
            IDictionary<string, IList<ReceiptTemplate>> dictionary = receiptTemplateDao.GetTemplateDictionary();
            if (receiptTemplateDao.IsError()) {
                if (!SearchError(receiptTemplateDao)) {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }
                return;
            }
            
            string indentText = TextUtil.GetRepeatCharText(' ', 5);
            foreach (ReceiptTemplateKind kind in ReceiptTemplateKind.TemplateKinds) {
                //トップノード
                templateListSpread_Sheet1.RowCount += 1;
                int nodeIndex = templateListSpread_Sheet1.RowCount - 1;
                templateListSpread_Sheet1.Cells[nodeIndex, 0].CellType = SpreadCellTypeUtil.GetTextCellType(GetTopNodeImage(Properties.Resources.MenuKindM, (int)templateListSpread_Sheet1.Columns[0].Width));
                templateListSpread_Sheet1.Cells[nodeIndex, 0].Value = indentText + kind.Name;
                NodeInfo nodeInfo = new NodeInfo(NodeType.Top);
                nodeInfo.IsExpand = true;
                nodeInfo.Value = kind;
                //テンプレートの無いテンプレート種別
                if (!dictionary.ContainsKey(kind.Kind)) {
                    templateListSpread_Sheet1.Rows[nodeIndex].Tag = nodeInfo;
                    continue;
                }
                nodeInfo.ChildCount = dictionary[kind.Kind].Count;
                templateListSpread_Sheet1.Rows[nodeIndex].Tag = nodeInfo;

                foreach (ReceiptTemplate template in dictionary[kind.Kind]) {
                    //タグノード
                    templateListSpread_Sheet1.RowCount += 1;
                    nodeIndex = templateListSpread_Sheet1.RowCount - 1;
                    Image image = template.DefaultKind.IsDefault ? Properties.Resources.DefaultCheckIcon : null;
                    templateListSpread_Sheet1.Cells[nodeIndex, 0].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                    templateListSpread_Sheet1.Cells[nodeIndex, 0].CellType = SpreadCellTypeUtil.GetTextCellType(image);

                    templateListSpread_Sheet1.Cells[nodeIndex, 0].Value = template.DefaultKind.IsDefault ? indentText + template.Name + "(現在使用中のテンプレート)" : indentText + template.Name;
                    nodeInfo = new NodeInfo(NodeType.Bottom);
                    nodeInfo.IsExpand = false;
                    nodeInfo.Value = template;
                    templateListSpread_Sheet1.Rows[nodeIndex].Tag = nodeInfo;

                    templateListSpread_Sheet1.Rows[nodeIndex].Visible = true;
                }
            }
        }

        /// <summary>
        /// テンプレート一覧設定
        /// </summary>
        private void AddTemplateList(ReceiptTemplateKind kind, ReceiptTemplate template) {

            //追加行検索
            int rowIndex = -1;
            for (int i = 0; i < templateListSpread_Sheet1.RowCount; i++) {
                NodeInfo nodeInfo = templateListSpread_Sheet1.Rows[i].Tag as NodeInfo;
                if (nodeInfo != null && nodeInfo.NodeType == NodeType.Top && (nodeInfo.Value as ReceiptTemplateKind).Kind == kind.Kind) {
                    nodeInfo.ChildCount++;
                    rowIndex = i + nodeInfo.ChildCount;

                    break;
                }
            }
            if (rowIndex < 0) {
                return;
            }

            templateListSpread_Sheet1.AddRows(rowIndex, 1);
            templateListSpread_Sheet1.Cells[rowIndex, 0].CellType = new TextCellType();
            templateListSpread_Sheet1.Cells[rowIndex, 0].Value = TextUtil.GetRepeatCharText(' ', 5) + template.Name;
            templateListSpread_Sheet1.Cells[rowIndex, 0].Locked = false;
            NodeInfo ni = new NodeInfo(NodeType.Bottom);
            ni.IsExpand = false;
            ni.Value = template;
            ni.IsNew = true;
            templateListSpread_Sheet1.Rows[rowIndex].Tag = ni;
        }

        /// <summary>
        /// トップノード展開
        /// </summary>
        private void ExpandTopNode(int topNodeIndex, int childCount, bool isExpand) {

            Image iconImage = isExpand ? Properties.Resources.MenuKindM : Properties.Resources.MenuKindP;

            templateListSpread_Sheet1.Cells[topNodeIndex, 0].CellType = SpreadCellTypeUtil.GetTextCellType(GetTopNodeImage(iconImage, (int)templateListSpread_Sheet1.Columns[0].Width));
            for (int i = topNodeIndex + 1; i <= topNodeIndex + childCount; i++) {
                templateListSpread_Sheet1.Rows[i].Visible = isExpand;
            }
        }

        private int GetTopNodeIndex(ReceiptTemplateKind kind) {
            for (int i = 0; i < templateListSpread_Sheet1.RowCount; i++) {
                NodeInfo nodeInfo = templateListSpread_Sheet1.Rows[i].Tag as NodeInfo;
                if (nodeInfo.NodeType == NodeType.Bottom) {
                    continue;
                }
                if ((nodeInfo.Value as ReceiptTemplateKind).Kind == kind.Kind) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// テンプレート挿入
        /// </summary>
        private void Insert(ReceiptTemplate template, int rowIndex, bool isCopy) {
            if (template == null) {
                return;
            }

            BeginCommunication();
            try {
                //コピー
                if (isCopy && !receiptTemplateDao.ExistData(template)) {
                    MessageForm.ShowWarning("コピー元データが他のＰＣで削除\nされているためコピーできません。\n「再表示」ボタンで最新の内容に\nしてください。");
                    return;
                }

                //テンプレートNO取得
                string templateNumber = receiptTemplateDao.GetNextTemplateNumber(template.ReceiptTemplateKind);
                if (templateNumber == null) {
                    return;
                }

                ReceiptTemplate insertTemplate = template.Clone();
                insertTemplate.ReceiptTemplateNumber = templateNumber;
                //テンプレートが登録されていない場合はデフォルトテンプレートにする
                bool isDefault = !receiptTemplateDao.IsTemplateInserted(template.ReceiptTemplateKind);

                insertTemplate.DefaultKind = isDefault ? DefaultKind.Default : DefaultKind.Normal;
                receiptTemplateDao.Insert(insertTemplate);

                //登録失敗
                if (InsertError(receiptTemplateDao)) {
                    return;
                }

                //再表示
                receiptTemplateDao.Initialize();
                SetTemplateList();
                SetSelectedRowIndex(rowIndex);

                previewControl.SetTemplate(insertTemplate);
                defaultCheckBox.Enabled = insertTemplate != null && !insertTemplate.DefaultKind.IsDefault;
                defaultCheckBox.Checked = insertTemplate != null && insertTemplate.DefaultKind.IsDefault;
            } finally {
                EndCommunication();
            }
        }

        /// <summary>
        /// 削除
        /// </summary>
        private void Delete() {
            bool isPos = ResourceManager.Option.IsPosAvailable();
            if (!isPos) {
                ShowOptionLockForm();
                return;
            }

            ReceiptTemplate template = GetSelectedTemplate();
            if (template == null) {
                return;
            }

            BeginCommunication();
            try {
                if (!receiptTemplateDao.ExistData(template)) {
                    MessageForm.ShowWarning("他のＰＣで既に削除されています。\n「再表示」ボタンで最新の内容に\nしてください。");
                    return;
                }

                receiptTemplateDao.Delete(template);
                if (DeleteError(receiptTemplateDao)) {
                    return;
                }
                //リストの表示を変更する。
                receiptTemplateDao.Initialize();
                SetTemplateList();
            } finally {
                EndCommunication();
            }
        }

        /// <summary>
        /// 選択行設定
        /// </summary>
        /// <param name="newIndex">変更行</param>
        private void SetSelectedRowIndex(int newIndex) {
            if (selectedRowIndex > 0) {
                templateListSpread_Sheet1.Rows[selectedRowIndex].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
            }
            selectedRowIndex = newIndex;
            bool isSelected = selectedRowIndex > 0;
            if (isSelected) {
                templateListSpread_Sheet1.Rows[selectedRowIndex].BackColor = SalonFactoryCommon.Colors.Slip_CellSelected;
            }
            copyButton.Enabled = isSelected;
            templateButton.Enabled = isSelected;
            defaultCheckBox.Enabled = isSelected;
            defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Delete, isSelected);
        }

        /// <summary>
        /// 選択テンプレート取得
        /// </summary>
        private ReceiptTemplate GetSelectedTemplate() {
            if (selectedRowIndex < 0) {
                return null;
            }

            return (templateListSpread_Sheet1.Rows[selectedRowIndex].Tag as NodeInfo).Value as ReceiptTemplate;
        }

        /// <summary>
        /// 項目設定
        /// </summary>
        private void ShowWordForm(int selectedIndex) {
            NodeInfo nodeInfo = templateListSpread_Sheet1.Rows[selectedIndex].Tag as NodeInfo;
            if (nodeInfo.NodeType == NodeType.Top) {
                return;
            }
            ReceiptTemplate template = nodeInfo.Value as ReceiptTemplate;

            BeginInitialize();
            try {
                if (!receiptTemplateDao.ExistData(template)) {
                    MessageForm.ShowWarning("他のＰＣで削除されているため\n変更できません。\n「再表示」ボタンで最新の内容に\nしてください。");
                    return;
                }

                SalonFactoryDetailFormBase detailForm;
                switch (template.ReceiptTemplateKind.Kind) {
                    case "R"://レシート編集
                        detailForm = ResourceManager.ReceiptConfig.Receipt.PrinterMaker == "E"
                            && !ResourceManager.Shop.IsReceiptWSize58()
                            ? (SalonFactoryDetailFormBase)new ReceiptWordForm(template)
                            : new VerticalReceiptWordForm(template);
                        break;
                    case "S"://検閲時用紙編集
                        detailForm = new SlipReceiptWordForm(template);
                        break;
                    case "Q"://アンケート編集
                        detailForm = new QuestionnaireWordForm(template);
                        break;
                    default:
                        return;
                }
                detailForm.ShowDialog();
                if (detailForm.Result == DetailResult.Cancel) {
                    return;
                }

                receiptTemplateDao.Initialize();
                defaultCheckBox.Checked = false;
                SetTemplateList();
            } finally {
                EndInitialize();
            }
        }

        /// <summary>
        /// ノード画像取得
        /// </summary>
        private Image GetTopNodeImage(Image baseImage, int width) {
            Image resizeImage = new Bitmap(width, baseImage.Height);
            using (Graphics graphics = Graphics.FromImage(resizeImage)) {
                graphics.DrawImage(baseImage, new Rectangle(0, 0, 20, baseImage.Height), new Rectangle(0, 0, 20, baseImage.Height), GraphicsUnit.Pixel);
                graphics.DrawImage(baseImage, new Rectangle(20, 0, width - 50, baseImage.Height), new Rectangle(25, 0, 10, baseImage.Height), GraphicsUnit.Pixel);
                graphics.DrawImage(baseImage, new Rectangle(width - 50, 0, 50, baseImage.Height), new Rectangle(121, 0, baseImage.Width - 121, baseImage.Height), GraphicsUnit.Pixel);
            }
            return resizeImage;
        }

        /// <summary>
        /// オプショナルメニュー鍵入力画面の表示
        /// </summary>
        private void ShowOptionLockForm() {
            BeginInitialize();
            try {
                global::Cloud.SalonFactory.Main.Options.OptionLockForm form = null;
                form = new global::Cloud.SalonFactory.Main.Options.OptionLockForm("RAR");
                form.ShowDialog();
                title.IsAvailable = ResourceManager.Option.IsPosAvailable();
            } finally {
                EndInitialize();
            }
        }

        /// <summary>
        /// トップノード状態
        /// </summary>
        private enum NodeType {
            Top,
            Bottom
        }

        /// <summary>
        /// ノード情報
        /// </summary>
        private class NodeInfo {

            public NodeInfo(NodeType type) {
                this.nodeType = type;
                this.isExpand = false;
                this.value = null;
                this.childCount = 0;
                this.isNew = false;
            }

            /// <summary>
            /// トップノード状態
            /// </summary>
            private NodeType nodeType;
            public NodeType NodeType {
                get { return nodeType; }
                set { nodeType = value; }
            }

            /// <summary>
            /// 展開状態 true=展開中　false=折りたたみ
            /// </summary>
            private bool isExpand;
            public bool IsExpand {
                get { return isExpand; }
                set { isExpand = value; }
            }

            /// <summary>
            /// 値
            /// </summary>
            private object value;
            public object Value {
                get { return this.value; }
                set { this.value = value; }
            }

            /// <summary>
            /// 子ノード数
            /// </summary>
            private int childCount;
            public int ChildCount {
                get { return childCount; }
                set { childCount = value; }
            }

            /// <summary>
            /// 追加か
            /// </summary>
            private bool isNew;
            public bool IsNew {
                get { return isNew; }
                set { isNew = value; }
            }
        }
    }    
}
