/*
 * Edits the label-address print settings held in ResourceManager.LabelConfig.Label and previews
 * them before they are saved. Initialize fills the controls from the stored settings first and
 * only then attaches the change handlers, so loading values does not enable the Update menu. Each
 * handler does two jobs: value_Changed enables Update once per edit session through the
 * valueChanged flag, and a redraw delegate refreshes the single-label preview, the sheet preview,
 * or both. Update reads every control back through ReadFormValue, replaces the stored Label and
 * saves it. Picking a product in the paper tree writes its layout into the numerics, and those
 * writes fire the same handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Main.Shops.Controls;
using Cloud.SalonFactory.Main.DM.Controls;

namespace Cloud.SalonFactory.Main.DM
{
    /// <summary>
    /// ラベル宛名印刷設定フォーム
    /// </summary>
    public class LabelSettingForm : SalonFactoryDetailFormBase
    {
        #region プロパティ

        #endregion

        #region コンポーネントデザイナで生成されたコード
        #region 名称
        /// <summary>
        /// Dispose releases this container only when it is non-null; InitializeComponent here never
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region フィールド
        /// <summary>
        /// Top-docked menu whose clicks go to defaultMenu1_MenuClick; Initialize adds its Update
        /// item.
        /// </summary>
        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu1;
        /// <summary>
        /// Two-tab container: panel index 0 is the print tab (tabPanel1) and the other panel is the
        /// paper tab (tabPanel2); its PanelIndexChanging handler shows standardButton only on index
        /// 0.
        /// </summary>
        private Cloud.SalonFactory.Main.Shops.Controls.CommonNameR2Tab commonNameR2Tab1;
        /// <summary>
        /// Paper tab holding the product tree, the layout numerics frame and panel1 with the sheet
        /// preview.
        /// </summary>
        private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel2;
        #endregion
        #endregion


        #region コンストラクタ
        public LabelSettingForm()
        {
            // Controls must exist before Initialize reads and wires them.
            InitializeComponent();
            // Runs once from the constructor; calling it again would attach every handler a second
            // time.
            Initialize();
        }
        #endregion

        #region 初期化処理
        #region 初期化
        public void Initialize()
        {
            // Layout stays suspended while many control values change and is resumed at the end of
            // Initialize.
            SuspendLayout();
            Text = "ラベル宛名印刷設定";
            // Passes the caption just set so the base form is set up with the same title text.
            InitializeForm(Text);

            this.title1.IsAvailable = Cloud.SalonFactory.Client.Sys.ResourceManager.Option.IsDMAvailable();

            //メニューの設定
            this.defaultMenu1.AddItem(DefaultMenu.MenuType.Update);
            // The Update item starts disabled; value_Changed enables it on the first edit.
            this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);

            // フォントの設定を行う
            this.fontComboBox.SetDatasource();
            // ラベル設定情報のセット
            SetControlValue();
            // 用紙選択ツリーの設定
            this.paperTreeView1.SetControl();

            //イベントの設定
            SetEvent();

            // Pairs with SuspendLayout; PerformLayout then applies the pending layout once.
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region コントロールのセット
        /// <summary>
        /// コントロールのセット
        /// </summary>
        private void SetControlValue()
        {
            //メッセージエリアのクリア
            this.messageKindLabel1.MessageTypeClear();

            // 会員コードを印字するか
            if (ResourceManager.LabelConfig.Label.PrintMemberCode)
            {
                // Setting one radio of the pair is enough, because checking it unchecks its
                // sibling in the same container.
                this.memberCodePrintRadio.Checked = true;
            }
            else
            {
                // Config false selects the "do not print" radio, so ReadFormValue later reads
                // PrintMemberCode back as false.
                this.memberCodeNotPrintRadio.Checked = true;
            }
            // 敬称
            this.honorificTextBox.Text = ResourceManager.LabelConfig.Label.Honorific;
            // フォント
            this.fontComboBox.SelectedValue = fontComboBox.IsContains(ResourceManager.LabelConfig.Label.Font) ? ResourceManager.LabelConfig.Label.Font : "ＭＳ 明朝";
            // 宛名住所フォントサイズ
            this.toAddressFontSize.SetFontSize(ResourceManager.LabelConfig.Label.ToAddressFontSize);
            // 宛名氏名フォントサイズ
            this.toNameFontSize.SetFontSize(ResourceManager.LabelConfig.Label.ToNameFontSize);
            // 会員コードフォントサイズ
            this.memberCodeFontSize.SetFontSize(ResourceManager.LabelConfig.Label.MemberCodeFontSize);
            // 文字の上余白
            this.topPaddingNumeric.Value = (decimal)ResourceManager.LabelConfig.Label.TopPadding;
            // 文字の左余白
            this.leftPaddingNumeric.Value = (decimal)ResourceManager.LabelConfig.Label.LeftPadding;
            // 郵便番号の頭に付ける文字
            this.postCodeHeadTextBox.Text = ResourceManager.LabelConfig.Label.PostCodeHeader;
            // 列数
            this.columnCountNumeric.Value = ResourceManager.LabelConfig.Label.ColumnCount;
            // 列間隔
            this.columnSpaceNumeric.Value = (decimal)ResourceManager.LabelConfig.Label.HorizonSpace;
            // 行数
            this.rowCountNumeric.Value = ResourceManager.LabelConfig.Label.RowCount;
            // 行間隔
            this.rowSpaceNumeric.Value = (decimal)ResourceManager.LabelConfig.Label.VerticalSpace;
            // ラベルの幅
            this.widthNumeric.Value = (decimal)ResourceManager.LabelConfig.Label.LabelWidth;
            // ラベルの高さ
            this.heightNumeric.Value = (decimal)ResourceManager.LabelConfig.Label.LabelHeight;
            // 余白 上
            this.topMarginNumeric.Value = (decimal)ResourceManager.LabelConfig.Label.TopMargin;
            // 余白 下
            this.bottomMarginNumeric.Value = (decimal)ResourceManager.LabelConfig.Label.BottomMargin;
            // 余白 左
            this.leftMarginNumeric.Value = (decimal)ResourceManager.LabelConfig.Label.LeftMargin;
            // 余白 右
            this.rightMarginNumeric.Value = (decimal)ResourceManager.LabelConfig.Label.RightMargin;

            // ラベルのプレビュー
            this.DrawPaperPreview();
            // Both previews are drawn here directly, because the change handlers are not attached
            // yet when this runs from Initialize.
            this.DrawLabelPreview();
        }
        #endregion

        #region イベントのセット
        /// <summary>
        /// イベントのセット
        /// </summary>
        private void SetEvent()
        {
            // 共通のイベント
            this.memberCodePrintRadio.CheckedChanged += new EventHandler(this.value_Changed);
            // Only memberCodePrintRadio is bound to value_Changed; toggling to the other radio
            // still unchecks this one and raises its CheckedChanged.
            this.honorificTextBox.TextChanged += new EventHandler(this.value_Changed);
            this.fontComboBox.SelectedValueChanged += new EventHandler(this.value_Changed);
            this.toAddressFontSize.ValueChanged += new EventHandler(this.value_Changed);
            this.toNameFontSize.ValueChanged += new EventHandler(this.value_Changed);
            this.memberCodeFontSize.ValueChanged += new EventHandler(this.value_Changed);
            this.topPaddingNumeric.ValueChanged += new EventHandler(this.value_Changed);
            this.leftPaddingNumeric.ValueChanged += new EventHandler(this.value_Changed);
            // These first bindings all mark the form dirty; the delegates below redraw the label
            // preview for the same controls.
            this.postCodeHeadTextBox.TextChanged += new EventHandler(this.value_Changed);

            // ラベルの印字位置のプレビュー表示イベント
            this.memberCodePrintRadio.CheckedChanged += new EventHandler(delegate {
                // Each print-tab edit rebuilds the whole label preview from ReadFormValue, not
                // just the changed field.
                this.DrawLabelPreview();
            });
            this.honorificTextBox.TextChanged += new EventHandler(delegate {
                this.DrawLabelPreview();
            });
            this.fontComboBox.SelectedValueChanged += new EventHandler(delegate {
                this.DrawLabelPreview();
            });
            this.toAddressFontSize.ValueChanged += new EventHandler(delegate {
                this.DrawLabelPreview();
            });
            this.toNameFontSize.ValueChanged += new EventHandler(delegate {
                this.DrawLabelPreview();
            });
            this.memberCodeFontSize.ValueChanged += new EventHandler(delegate {
                this.DrawLabelPreview();
            });
            this.topPaddingNumeric.ValueChanged += new EventHandler(delegate {
                this.DrawLabelPreview();
            });
            this.leftPaddingNumeric.ValueChanged += new EventHandler(delegate {
                this.DrawLabelPreview();
            });
            this.postCodeHeadTextBox.TextChanged += new EventHandler(delegate {
                this.DrawLabelPreview();
            });

            // 用紙のプレビュー表示イベント
            this.columnCountNumeric.ValueChanged += new EventHandler(this.value_Changed);
            // Paper-tab numerics mark the form dirty too, so a layout loaded from the paper tree
            // also enables Update.
            this.columnSpaceNumeric.ValueChanged += new EventHandler(this.value_Changed);
            this.rowCountNumeric.ValueChanged += new EventHandler(this.value_Changed);
            this.rowSpaceNumeric.ValueChanged += new EventHandler(this.value_Changed);
            this.widthNumeric.ValueChanged += new EventHandler(this.value_Changed);
            this.heightNumeric.ValueChanged += new EventHandler(this.value_Changed);
            this.topMarginNumeric.ValueChanged += new EventHandler(this.value_Changed);
            this.bottomMarginNumeric.ValueChanged += new EventHandler(this.value_Changed);
            this.leftMarginNumeric.ValueChanged += new EventHandler(this.value_Changed);
            this.rightMarginNumeric.ValueChanged += new EventHandler(this.value_Changed);

            // Both radios redraw the sheet preview, so one toggle that raises CheckedChanged on
            // both redraws it twice.
            this.memberCodeNotPrintRadio.CheckedChanged += new EventHandler(delegate {
                this.DrawPaperPreview();
            });
            this.memberCodePrintRadio.CheckedChanged += new EventHandler(delegate {
                this.DrawPaperPreview();
            });
            this.columnCountNumeric.ValueChanged += new EventHandler(delegate {
                this.DrawPaperPreview();
            });
            this.columnSpaceNumeric.ValueChanged += new EventHandler(delegate {
                this.DrawPaperPreview();
            });
            this.rowCountNumeric.ValueChanged += new EventHandler(delegate {
                this.DrawPaperPreview();
            });
            this.rowSpaceNumeric.ValueChanged += new EventHandler(delegate {
                this.DrawPaperPreview();
            });
            // Label width and height also affect the single-label preview, so these two redraw
            // both previews.
            this.widthNumeric.ValueChanged += new EventHandler(delegate {
                this.DrawPaperPreview();
                this.DrawLabelPreview();
            });
            this.heightNumeric.ValueChanged += new EventHandler(delegate {
                this.DrawPaperPreview();
                this.DrawLabelPreview();
            });
            // Margins change only the sheet layout, so only the paper preview is refreshed.
            this.topMarginNumeric.ValueChanged += new EventHandler(delegate {
                this.DrawPaperPreview();
            });
            this.bottomMarginNumeric.ValueChanged += new EventHandler(delegate {
                this.DrawPaperPreview();
            });
            this.leftMarginNumeric.ValueChanged += new EventHandler(delegate {
                this.DrawPaperPreview();
            });
            this.rightMarginNumeric.ValueChanged += new EventHandler(delegate {
                this.DrawPaperPreview();
            });
        }
        #endregion

        #region フォームデータの取得
        /// <summary>
        /// フォームデータの取得
        /// </summary>
        private LabelConfig._Label ReadFormValue()
        {
            // Builds a fresh _Label from the current control values; the float-to-decimal casts in
            // SetControlValue are reversed here with decimal-to-float casts.
            // SelectedValue.ToString() throws when no font is selected, which is why
            // DrawLabelPreview checks for null first.
            return new LabelConfig._Label {
                // ラベル設定
                PrintMemberCode = this.memberCodePrintRadio.Checked,
                Honorific = this.honorificTextBox.Text,
                Font = this.fontComboBox.SelectedValue.ToString(),
                ToAddressFontSize = this.toAddressFontSize.GetFontSize(),
                ToNameFontSize = this.toNameFontSize.GetFontSize(),
                MemberCodeFontSize = this.memberCodeFontSize.GetFontSize(),
                TopPadding = (float)this.topPaddingNumeric.Value,
                LeftPadding = (float)this.leftPaddingNumeric.Value,
                PostCodeHeader = this.postCodeHeadTextBox.Text,
                // 用紙設定
                ColumnCount = (int)this.columnCountNumeric.Value,
                HorizonSpace = (float)this.columnSpaceNumeric.Value,
                RowCount = (int)this.rowCountNumeric.Value,
                VerticalSpace = (float)this.rowSpaceNumeric.Value,
                LabelWidth = (float)this.widthNumeric.Value,
                LabelHeight = (float)this.heightNumeric.Value,
                TopMargin = (float)this.topMarginNumeric.Value,
                BottomMargin = (float)this.bottomMarginNumeric.Value,
                LeftMargin = (float)this.leftMarginNumeric.Value,
                RightMargin =(float)this.rightMarginNumeric.Value };
        }
        #endregion

        #region 更新
        /// <summary>
        /// 更新
        /// </summary>
        private void Update()
        {
            // BeginInitialize and EndInitialize are paired through try/finally, so EndInitialize
            // runs after a save failure or an exception too.
            this.BeginInitialize();
            try
            {
                // バックアップを取る
                ResourceManager.LabelConfig.Label.Clone();

                //設定の保存
                ResourceManager.LabelConfig.Label = ReadFormValue();
                // By this point the in-memory Label already holds the form values, whatever the
                // save returns.
                if (!ResourceManager.SaveLabelConfig())
                {
                    MessageForm.ShowWarning("更新できませんでした。");
                    // On failure the Update item stays enabled and valueChanged stays true, so the
                    // user can retry.
                    return;
                }

                // Marks the form's result as Updated once a save succeeds.
                this.Result = DetailResult.Updated;

                //メッセージエリアの設定
                this.messageKindLabel1.SetMessageType(MessageType.Updated);

                //更新メニューを使用不可にする
                this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
                // Clearing the flag lets the next edit re-enable Update through value_Changed.
                this.valueChanged = false;
            }
            finally
            {
                this.EndInitialize();
            }
        }
        #endregion

        #region 用紙のプレビュー
        /// <summary>
        /// Copies the ten layout numerics into a new product config and hands it to
        /// labelPaperPreview1. It then shows the right and bottom distances that the preview
        /// exposes, formatted to two decimals with "mm"; for example a RightMargin of 12.5 is shown
        /// as "12.50mm". It reads the controls directly, so it works before or after the handlers
        /// are wired.
        /// </summary>
        private void DrawPaperPreview()
        {
            // 印刷レイアウト設定用紙情報を作る
            LabelProductConfig._Company._PaperKind._Product p = new LabelProductConfig._Company._PaperKind._Product();
            p.ColumnCount = (int)this.columnCountNumeric.Value;
            p.HorizonSpace = (float)this.columnSpaceNumeric.Value;
            p.RowCount = (int)this.rowCountNumeric.Value;
            p.VerticalSpace = (float)this.rowSpaceNumeric.Value;
            p.LabelWidth = (float)this.widthNumeric.Value;
            p.LabelHeight = (float)this.heightNumeric.Value;
            p.TopMargin = (float)this.topMarginNumeric.Value;
            p.BottomMargin = (float)this.bottomMarginNumeric.Value;
            p.LeftMargin = (float)this.leftMarginNumeric.Value;
            p.RightMargin = (float)this.rightMarginNumeric.Value;
            // The right and bottom margin labels below read back from the preview after this
            // assignment, so the assignment must come first.
            this.labelPaperPreview1.ProductConfig = p;
            // 右端から印字開始位置までの距離
            this.rightMarginLabel.Text = this.labelPaperPreview1.RightMargin.ToString("0.00") + "mm";
            // 下端から印字開始位置までの距離
            this.bottomMarginLabel.Text = this.labelPaperPreview1.BottomMargin.ToString("0.00") + "mm";
        }
        #endregion

        #region ラベルのプレビュー
        /// <summary>
        /// ラベルのプレビュー
        /// </summary>
        private void DrawLabelPreview()
        {
            // Skips the redraw while the font list has no selection, because ReadFormValue would
            // throw on SelectedValue.ToString().
            if (this.fontComboBox.SelectedValue == null)
            {
                return;
            }

            // Assigning a new config object each time is what triggers the preview to show the
            // current values.
            this.labelPreview1.LabelConfig = ReadFormValue();
        }
        #endregion
        #endregion
        #region イベント処理
        #region Change
        //変更時のイベント
        private void value_Changed(object sender, EventArgs e)
        {
            // Once the form is dirty, further edits return here so the menu and message area are
            // not touched again.
            if (this.valueChanged)
            {
                //続けて変更をしている間はここで処理を中止する
                return;
            }
            // Enabling Update and clearing the message area happen only on the first change after
            // a load, revert or save.
            this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
            //メッセージエリアのクリア
            this.messageKindLabel1.MessageTypeClear();

            this.valueChanged = true;
        }
        #endregion
        #region MenuClick
        private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
        {
            // "CL" closes the form without saving; the return keeps it from also matching the
            // update branch.
            if (e.Id == "CL")
            {
                this.Close();
                return;
            }
            // "UP" saves through Update; any other menu id is ignored.
            if(e.Id == "UP")
            {
                this.Update();
            }
        }
        #endregion

        #region SelectedProductChanged
        private void paperTreeView1_SelectedProductChanged(object sender, EventArgs e)
        {
            // A null selection returns early and leaves the current layout values unchanged.
            LabelProductConfig._Company._PaperKind._Product product = this.paperTreeView1.Selected;
            if (product == null)
            {
                return;
            }

            // ラベルの配置に関する値を再設定する
            this.columnCountNumeric.Value = product.ColumnCount;
            // Each assignment can raise ValueChanged, which marks the form dirty and redraws the
            // sheet preview, so one selection redraws it up to ten times.
            this.columnSpaceNumeric.Value = (decimal)product.HorizonSpace;
            this.rowCountNumeric.Value = product.RowCount;
            this.rowSpaceNumeric.Value = (decimal)product.VerticalSpace;
            this.widthNumeric.Value = (decimal)product.LabelWidth;
            this.heightNumeric.Value = (decimal)product.LabelHeight;
            this.topMarginNumeric.Value = (decimal)product.TopMargin;
            this.bottomMarginNumeric.Value = (decimal)product.BottomMargin;
            this.leftMarginNumeric.Value = (decimal)product.LeftMargin;
            this.rightMarginNumeric.Value = (decimal)product.RightMargin;
        }
        #endregion

        #region reverseButtonクリック時の処理
        private void reverseButton_Click(object sender, EventArgs e)
        {
            // Reloads the stored settings into the controls. Because the handlers are attached
            // now, this marks the form dirty and redraws both previews.
            this.SetControlValue();
            // The reset must come after SetControlValue, whose change events have just set the
            // flag back to true.
            this.valueChanged = false;
            // Disabled again because the controls now match the stored settings.
            this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
        }
        #endregion

        #region standardButtonクリック時の処理
        private void standardButton_Click(object sender, EventArgs e)
        {
            // Resets only the print-tab fields; the paper layout numerics keep their values.
            this.toAddressFontSize.SetFontSize(FontSizeRadiControl.FontSizeType.Middle);
            this.toNameFontSize.SetFontSize(FontSizeRadiControl.FontSizeType.Middle);
            this.memberCodeFontSize.SetFontSize(FontSizeRadiControl.FontSizeType.Middle);

            // Each assignment fires its handlers, so restoring defaults enables Update and redraws
            // the label preview like a manual edit.
            this.memberCodePrintRadio.Checked = true;
            this.honorificTextBox.Text = "様";
            // Assumes the font list contains this name; SetControlValue uses the same name as its
            // fallback.
            this.fontComboBox.SelectedValue = "ＭＳ 明朝";
            this.postCodeHeadTextBox.Text = "〒";
            // Default print-start offsets in millimetres: 6 from the top and 4 from the left.
            this.topPaddingNumeric.Value = 6;
            this.leftPaddingNumeric.Value = 4;
        }
        #endregion

        #region PanelIndexChangingイベント
        private void commonNameR2Tab1_PanelIndexChanging(object sender, PanelChangeEventArgs e)
        {
            // NextIndex 0 is the print tab, where standardButton applies; the paper tab hides it.
            if (e.NextIndex == 0)
            {
                // 印字設定タブでは標準の設定に戻すを使う
                this.standardButton.Visible = true;
            }
            else
            {
                // 用紙設定タブでは標準の設定に戻すは使わない
                this.standardButton.Visible = false;
            }
        }
        #endregion

        #region panel1_Layoutイベント
        private void panel1_Layout(object sender, LayoutEventArgs e)
        {
            // A Graphics object is created only to read the screen DPI for the mm conversion
            // below.
            Graphics g = this.labelPaperPreview1.CreateGraphics();
            // Each limit is the panel size in millimetres divided by the A4 size of 210x297 mm,
            // that is, the scale at which A4 fits that dimension. At 96 DPI a 299x421 panel gives
            // widthLimit 0.3767 and heightLimit 0.3750.
            float widthLimit = (float)this.panel1.Width / g.DpiX * 25.4f / 210f;
            float heightLimit = (float)this.panel1.Height / g.DpiY * 25.4f / 297f;

            // The smaller scale governs: if width is the tighter fit, the preview takes the full
            // panel width.
            if (widthLimit < heightLimit)
            {
                // Only Width is set here; the preview's height stays as laid out in the designer.
                this.labelPaperPreview1.Width = this.panel1.Width;
            }
            else
            {
                // A4の幅(8.267716インチ)を高さの倍率に合わせる
                this.labelPaperPreview1.Width = (int)(8.267716f * g.DpiX * heightLimit);
            }
            // Centres the preview horizontally; in the example above, width 297 in a 299 panel
            // gives x = (299 - 297) / 2 = 1.
            this.labelPaperPreview1.Location = new Point((this.panel1.Width - this.labelPaperPreview1.Width) / 2, 0);
        }
        #endregion

        #region frame22_Paintイベント
        /// <summary>
        /// Wired to frame22.Paint in InitializeComponent; it draws nothing, so the frame paints as
        /// its base control does.
        /// </summary>
        private void frame22_Paint(object sender, PaintEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Wired to tabPanel2.Paint; it adds no drawing of its own.
        /// </summary>
        private void tabPanel2_Paint(object sender, PaintEventArgs e)
        {

        }
        #endregion

        #region 消去処理
        /// <summary>
        /// 使用しているリソースに後始末が必要な場合消去する
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit dispose, not during
            // finalization.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            // The base form still disposes its own controls after the container.
            base.Dispose( disposing );
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelSettingForm));
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.standardButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.reverseButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.messageKindLabel1 = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.commonNameR2Tab1 = new Cloud.SalonFactory.Main.Shops.Controls.CommonNameR2Tab();
            this.tabPanel2 = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelPaperPreview1 = new Cloud.SalonFactory.Main.DM.Controls.LabelPaperPreview();
            this.paperTreeView1 = new Cloud.SalonFactory.Main.DM.Controls.PaperTreeView();
            this.rightMarginLabel = new System.Windows.Forms.Label();
            this.bottomMarginLabel = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.leftMarginNumeric = new Cloud.SalonFactory.Client.Controls.Numeric4();
            this.rightMarginNumeric = new Cloud.SalonFactory.Client.Controls.Numeric4();
            this.label23 = new System.Windows.Forms.Label();
            this.topMarginNumeric = new Cloud.SalonFactory.Client.Controls.Numeric4();
            this.bottomMarginNumeric = new Cloud.SalonFactory.Client.Controls.Numeric4();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.line7 = new Cloud.SalonFactory.Client.Controls.Line();
            this.heightNumeric = new Cloud.SalonFactory.Client.Controls.Numeric4();
            this.label18 = new System.Windows.Forms.Label();
            this.widthNumeric = new Cloud.SalonFactory.Client.Controls.Numeric4();
            this.label17 = new System.Windows.Forms.Label();
            this.rowCountNumeric = new Cloud.SalonFactory.Client.Controls.Numeric4();
            this.rowSpaceNumeric = new Cloud.SalonFactory.Client.Controls.Numeric4();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.line6 = new Cloud.SalonFactory.Client.Controls.Line();
            this.columnCountNumeric = new Cloud.SalonFactory.Client.Controls.Numeric4();
            this.columnSpaceNumeric = new Cloud.SalonFactory.Client.Controls.Numeric4();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
            this.tabPanel1 = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.fontComboBox = new Cloud.SalonFactory.Main.DM.Controls.FontComboBox();
            this.labelPreview1 = new Cloud.SalonFactory.Main.DM.Controls.LabelPreview();
            this.label28 = new System.Windows.Forms.Label();
            this.postCodeHeadTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.leftPaddingNumeric = new Cloud.SalonFactory.Client.Controls.Numeric4();
            this.topPaddingNumeric = new Cloud.SalonFactory.Client.Controls.Numeric4();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.frame21 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.memberCodeFontSize = new Cloud.SalonFactory.Main.DM.Controls.FontSizeRadiControl();
            this.toNameFontSize = new Cloud.SalonFactory.Main.DM.Controls.FontSizeRadiControl();
            this.toAddressFontSize = new Cloud.SalonFactory.Main.DM.Controls.FontSizeRadiControl();
            this.label7 = new System.Windows.Forms.Label();
            this.line2 = new Cloud.SalonFactory.Client.Controls.Line();
            this.label6 = new System.Windows.Forms.Label();
            this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
            this.label5 = new System.Windows.Forms.Label();
            this.honorificTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.memberCodeNotPrintRadio = new System.Windows.Forms.RadioButton();
            this.memberCodePrintRadio = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.numeric2 = new Cloud.SalonFactory.Client.Controls.Numeric3();
            this.line4 = new Cloud.SalonFactory.Client.Controls.Line();
            this.numeric3 = new Cloud.SalonFactory.Client.Controls.Numeric3();
            this.line5 = new Cloud.SalonFactory.Client.Controls.Line();
            this.frame22 = new Cloud.SalonFactory.Client.Controls.Frame2();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.standardButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reverseButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commonNameR2Tab1)).BeginInit();
            this.commonNameR2Tab1.SuspendLayout();
            this.tabPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelPaperPreview1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
            this.frame21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame22)).BeginInit();
            this.frame22.SuspendLayout();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(217, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 12);
            this.label10.TabIndex = 21;
            this.label10.Text = "用紙の種類";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(11, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 12);
            this.label11.TabIndex = 18;
            this.label11.Text = "用紙の種類";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.Location = new System.Drawing.Point(217, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 12);
            this.label12.TabIndex = 21;
            this.label12.Text = "用紙の種類";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(11, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 12);
            this.label13.TabIndex = 18;
            this.label13.Text = "用紙の種類";
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.standardButton);
            this.frame1.Controls.Add(this.reverseButton);
            this.frame1.Controls.Add(this.messageKindLabel1);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Controls.Add(this.commonNameR2Tab1);
            this.frame1.Location = new System.Drawing.Point(12, 86);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(900, 604);
            this.frame1.TabIndex = 1;
            // 
            // standardButton
            // 
            this.standardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.standardButton.ForeImage = null;
            this.standardButton.Location = new System.Drawing.Point(588, 22);
            this.standardButton.Name = "standardButton";
            this.standardButton.Size = new System.Drawing.Size(136, 32);
            this.standardButton.TabIndex = 14;
            this.standardButton.Text = "標準の設定に戻す";
            this.standardButton.Click += new System.EventHandler(this.standardButton_Click);
            // 
            // reverseButton
            // 
            this.reverseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.reverseButton.ForeImage = null;
            this.reverseButton.Location = new System.Drawing.Point(730, 22);
            this.reverseButton.Name = "reverseButton";
            this.reverseButton.Size = new System.Drawing.Size(136, 32);
            this.reverseButton.TabIndex = 13;
            this.reverseButton.Text = "変更を元に戻す";
            this.reverseButton.Click += new System.EventHandler(this.reverseButton_Click);
            // 
            // messageKindLabel1
            // 
            this.messageKindLabel1.AutoSize = true;
            this.messageKindLabel1.ForeColor = System.Drawing.Color.FromArgb(204, 0, 0);
            this.messageKindLabel1.Location = new System.Drawing.Point(238, 35);
            this.messageKindLabel1.Name = "messageKindLabel1";
            this.messageKindLabel1.Size = new System.Drawing.Size(105, 12);
            this.messageKindLabel1.TabIndex = 12;
            this.messageKindLabel1.Text = "messageKindLabel1";
            // 
            // title1
            // 
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(202, 37);
            this.title1.TabIndex = 11;
            this.title1.TabStop = false;
            this.title1.Text = "ラベル宛名印刷設定";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.DMIcon;
            // 
            // commonNameR2Tab1
            // 
            this.commonNameR2Tab1.ActiveIndex = 0;
            this.commonNameR2Tab1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.commonNameR2Tab1.Controls.Add(this.tabPanel2);
            this.commonNameR2Tab1.Controls.Add(this.tabPanel1);
            this.commonNameR2Tab1.Location = new System.Drawing.Point(30, 64);
            this.commonNameR2Tab1.Name = "commonNameR2Tab1";
            this.commonNameR2Tab1.Size = new System.Drawing.Size(849, 510);
            this.commonNameR2Tab1.Tab1Text = "印字設定";
            this.commonNameR2Tab1.Tab2Text = "用紙設定";
            this.commonNameR2Tab1.TabIndex = 0;
            this.commonNameR2Tab1.TabStop = false;
            this.commonNameR2Tab1.Text = "commonNameR2Tab1";
            this.commonNameR2Tab1.PanelIndexChanging += new Cloud.SalonFactory.Client.Controls.PanelChangeEventHandler(this.commonNameR2Tab1_PanelIndexChanging);
            // 
            // tabPanel2
            // 
            this.tabPanel2.Controls.Add(this.frame22);
            this.tabPanel2.Controls.Add(this.panel1);
            this.tabPanel2.Controls.Add(this.paperTreeView1);
            this.tabPanel2.Controls.Add(this.label8);
            this.tabPanel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabPanel2.Location = new System.Drawing.Point(15, 35);
            this.tabPanel2.Name = "tabPanel2";
            this.tabPanel2.Size = new System.Drawing.Size(819, 459);
            this.tabPanel2.TabIndex = 1;
            this.tabPanel2.TabWidth = 0;
            this.tabPanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPanel2_Paint);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.labelPaperPreview1);
            this.panel1.Location = new System.Drawing.Point(499, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(299, 421);
            this.panel1.TabIndex = 59;
            this.panel1.Layout += new System.Windows.Forms.LayoutEventHandler(this.panel1_Layout);
            // 
            // labelPaperPreview1
            // 
            this.labelPaperPreview1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelPaperPreview1.Image = ((System.Drawing.Image)(resources.GetObject("labelPaperPreview1.Image")));
            this.labelPaperPreview1.Location = new System.Drawing.Point(0, 0);
            this.labelPaperPreview1.Name = "labelPaperPreview1";
            this.labelPaperPreview1.Size = new System.Drawing.Size(298, 421);
            this.labelPaperPreview1.TabIndex = 59;
            this.labelPaperPreview1.TabStop = false;
            // 
            // paperTreeView1
            // 
            this.paperTreeView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.paperTreeView1.Location = new System.Drawing.Point(13, 30);
            this.paperTreeView1.Name = "paperTreeView1";
            this.paperTreeView1.Size = new System.Drawing.Size(224, 421);
            this.paperTreeView1.TabIndex = 56;
            this.paperTreeView1.SelectedProductChanged += new System.EventHandler(this.paperTreeView1_SelectedProductChanged);
            // 
            // rightMarginLabel
            // 
            this.rightMarginLabel.AutoSize = true;
            this.rightMarginLabel.Location = new System.Drawing.Point(140, 216);
            this.rightMarginLabel.Name = "rightMarginLabel";
            this.rightMarginLabel.Size = new System.Drawing.Size(17, 12);
            this.rightMarginLabel.TabIndex = 52;
            this.rightMarginLabel.Text = "右";
            // 
            // bottomMarginLabel
            // 
            this.bottomMarginLabel.AutoSize = true;
            this.bottomMarginLabel.Location = new System.Drawing.Point(140, 194);
            this.bottomMarginLabel.Name = "bottomMarginLabel";
            this.bottomMarginLabel.Size = new System.Drawing.Size(17, 12);
            this.bottomMarginLabel.TabIndex = 51;
            this.bottomMarginLabel.Text = "下";
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackgroundImage = global::Cloud.SalonFactory.Main.Properties.Resources.MarginIcon;
            this.pictureBox5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox5.Location = new System.Drawing.Point(18, 172);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(15, 15);
            this.pictureBox5.TabIndex = 50;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = global::Cloud.SalonFactory.Main.Properties.Resources.HeightIcon;
            this.pictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox4.Location = new System.Drawing.Point(18, 143);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(15, 15);
            this.pictureBox4.TabIndex = 49;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::Cloud.SalonFactory.Main.Properties.Resources.WidthIcon;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox3.Location = new System.Drawing.Point(18, 121);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(15, 15);
            this.pictureBox3.TabIndex = 48;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::Cloud.SalonFactory.Main.Properties.Resources.RowIcon;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox2.Location = new System.Drawing.Point(18, 68);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(15, 15);
            this.pictureBox2.TabIndex = 47;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::Cloud.SalonFactory.Main.Properties.Resources.ColumnIcon;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(18, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 15);
            this.pictureBox1.TabIndex = 46;
            this.pictureBox1.TabStop = false;
            // 
            // leftMarginNumeric
            // 
            this.leftMarginNumeric.ButtonPosition = 3;
            this.leftMarginNumeric.ButtonVisible = false;
            this.leftMarginNumeric.DecimalPlaces = 2;
            this.leftMarginNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.leftMarginNumeric.Location = new System.Drawing.Point(34, 211);
            this.leftMarginNumeric.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.leftMarginNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.leftMarginNumeric.Name = "leftMarginNumeric";
            this.leftMarginNumeric.Size = new System.Drawing.Size(80, 20);
            this.leftMarginNumeric.TabIndex = 44;
            this.leftMarginNumeric.UnitText = "mm";
            this.leftMarginNumeric.Value = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            // 
            // rightMarginNumeric
            // 
            this.rightMarginNumeric.ButtonPosition = 3;
            this.rightMarginNumeric.ButtonVisible = true;
            this.rightMarginNumeric.DecimalPlaces = 1;
            this.rightMarginNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.rightMarginNumeric.Location = new System.Drawing.Point(765, 46);
            this.rightMarginNumeric.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.rightMarginNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.rightMarginNumeric.Name = "rightMarginNumeric";
            this.rightMarginNumeric.Size = new System.Drawing.Size(95, 20);
            this.rightMarginNumeric.TabIndex = 43;
            this.rightMarginNumeric.UnitText = "mm";
            this.rightMarginNumeric.Value = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.rightMarginNumeric.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(119, 216);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(17, 12);
            this.label23.TabIndex = 42;
            this.label23.Text = "右";
            // 
            // topMarginNumeric
            // 
            this.topMarginNumeric.ButtonPosition = 3;
            this.topMarginNumeric.ButtonVisible = false;
            this.topMarginNumeric.DecimalPlaces = 2;
            this.topMarginNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.topMarginNumeric.Location = new System.Drawing.Point(34, 189);
            this.topMarginNumeric.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.topMarginNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.topMarginNumeric.Name = "topMarginNumeric";
            this.topMarginNumeric.Size = new System.Drawing.Size(80, 20);
            this.topMarginNumeric.TabIndex = 41;
            this.topMarginNumeric.UnitText = "mm";
            this.topMarginNumeric.Value = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            // 
            // bottomMarginNumeric
            // 
            this.bottomMarginNumeric.ButtonPosition = 3;
            this.bottomMarginNumeric.ButtonVisible = true;
            this.bottomMarginNumeric.DecimalPlaces = 1;
            this.bottomMarginNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.bottomMarginNumeric.Location = new System.Drawing.Point(765, 24);
            this.bottomMarginNumeric.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.bottomMarginNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.bottomMarginNumeric.Name = "bottomMarginNumeric";
            this.bottomMarginNumeric.Size = new System.Drawing.Size(95, 20);
            this.bottomMarginNumeric.TabIndex = 40;
            this.bottomMarginNumeric.UnitText = "mm";
            this.bottomMarginNumeric.Value = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.bottomMarginNumeric.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(16, 216);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(17, 12);
            this.label22.TabIndex = 39;
            this.label22.Text = "左";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(119, 194);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(17, 12);
            this.label21.TabIndex = 38;
            this.label21.Text = "下";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(16, 194);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(17, 12);
            this.label20.TabIndex = 37;
            this.label20.Text = "上";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label19.Location = new System.Drawing.Point(37, 174);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(31, 12);
            this.label19.TabIndex = 36;
            this.label19.Text = "余白";
            // 
            // line7
            // 
            this.line7.Location = new System.Drawing.Point(18, 165);
            this.line7.Name = "line7";
            this.line7.Size = new System.Drawing.Size(202, 1);
            this.line7.TabIndex = 35;
            this.line7.Text = "line7";
            // 
            // heightNumeric
            // 
            this.heightNumeric.ButtonPosition = 3;
            this.heightNumeric.ButtonVisible = false;
            this.heightNumeric.DecimalPlaces = 2;
            this.heightNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.heightNumeric.Location = new System.Drawing.Point(122, 140);
            this.heightNumeric.Maximum = new decimal(new int[] {
            297,
            0,
            0,
            0});
            this.heightNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.heightNumeric.Name = "heightNumeric";
            this.heightNumeric.Size = new System.Drawing.Size(78, 20);
            this.heightNumeric.TabIndex = 34;
            this.heightNumeric.UnitText = "mm";
            this.heightNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label18.Location = new System.Drawing.Point(37, 145);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(69, 12);
            this.label18.TabIndex = 33;
            this.label18.Text = "ラベルの高さ";
            // 
            // widthNumeric
            // 
            this.widthNumeric.ButtonPosition = 3;
            this.widthNumeric.ButtonVisible = false;
            this.widthNumeric.DecimalPlaces = 2;
            this.widthNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.widthNumeric.Location = new System.Drawing.Point(122, 118);
            this.widthNumeric.Maximum = new decimal(new int[] {
            210,
            0,
            0,
            0});
            this.widthNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.widthNumeric.Name = "widthNumeric";
            this.widthNumeric.Size = new System.Drawing.Size(78, 20);
            this.widthNumeric.TabIndex = 32;
            this.widthNumeric.UnitText = "mm";
            this.widthNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label17.Location = new System.Drawing.Point(37, 123);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 12);
            this.label17.TabIndex = 31;
            this.label17.Text = "ラベルの幅";
            // 
            // rowCountNumeric
            // 
            this.rowCountNumeric.ButtonPosition = 9;
            this.rowCountNumeric.ButtonVisible = false;
            this.rowCountNumeric.DecimalPlaces = 0;
            this.rowCountNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rowCountNumeric.Location = new System.Drawing.Point(122, 65);
            this.rowCountNumeric.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.rowCountNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rowCountNumeric.Name = "rowCountNumeric";
            this.rowCountNumeric.Size = new System.Drawing.Size(98, 20);
            this.rowCountNumeric.TabIndex = 30;
            this.rowCountNumeric.UnitText = "行";
            this.rowCountNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rowSpaceNumeric
            // 
            this.rowSpaceNumeric.ButtonPosition = 3;
            this.rowSpaceNumeric.ButtonVisible = false;
            this.rowSpaceNumeric.DecimalPlaces = 2;
            this.rowSpaceNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.rowSpaceNumeric.Location = new System.Drawing.Point(122, 87);
            this.rowSpaceNumeric.Maximum = new decimal(new int[] {
            297,
            0,
            0,
            0});
            this.rowSpaceNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.rowSpaceNumeric.Name = "rowSpaceNumeric";
            this.rowSpaceNumeric.Size = new System.Drawing.Size(78, 20);
            this.rowSpaceNumeric.TabIndex = 29;
            this.rowSpaceNumeric.UnitText = "mm";
            this.rowSpaceNumeric.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label15.Location = new System.Drawing.Point(37, 92);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(44, 12);
            this.label15.TabIndex = 28;
            this.label15.Text = "行間隔";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label16.Location = new System.Drawing.Point(37, 70);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(73, 12);
            this.label16.TabIndex = 27;
            this.label16.Text = "ラベルの行数";
            // 
            // line6
            // 
            this.line6.Location = new System.Drawing.Point(18, 111);
            this.line6.Name = "line6";
            this.line6.Size = new System.Drawing.Size(202, 1);
            this.line6.TabIndex = 26;
            this.line6.Text = "line6";
            // 
            // columnCountNumeric
            // 
            this.columnCountNumeric.ButtonPosition = 9;
            this.columnCountNumeric.ButtonVisible = false;
            this.columnCountNumeric.DecimalPlaces = 0;
            this.columnCountNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.columnCountNumeric.Location = new System.Drawing.Point(122, 13);
            this.columnCountNumeric.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.columnCountNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.columnCountNumeric.Name = "columnCountNumeric";
            this.columnCountNumeric.Size = new System.Drawing.Size(98, 20);
            this.columnCountNumeric.TabIndex = 25;
            this.columnCountNumeric.UnitText = "列";
            this.columnCountNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // columnSpaceNumeric
            // 
            this.columnSpaceNumeric.ButtonPosition = 3;
            this.columnSpaceNumeric.ButtonVisible = false;
            this.columnSpaceNumeric.DecimalPlaces = 2;
            this.columnSpaceNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.columnSpaceNumeric.Location = new System.Drawing.Point(122, 35);
            this.columnSpaceNumeric.Maximum = new decimal(new int[] {
            210,
            0,
            0,
            0});
            this.columnSpaceNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.columnSpaceNumeric.Name = "columnSpaceNumeric";
            this.columnSpaceNumeric.Size = new System.Drawing.Size(78, 20);
            this.columnSpaceNumeric.TabIndex = 24;
            this.columnSpaceNumeric.UnitText = "mm";
            this.columnSpaceNumeric.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.Location = new System.Drawing.Point(37, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(44, 12);
            this.label14.TabIndex = 23;
            this.label14.Text = "列間隔";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(37, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(73, 12);
            this.label9.TabIndex = 21;
            this.label9.Text = "ラベルの列数";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(11, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 12);
            this.label8.TabIndex = 18;
            this.label8.Text = "用紙の種類";
            // 
            // line3
            // 
            this.line3.Location = new System.Drawing.Point(18, 59);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(202, 1);
            this.line3.TabIndex = 19;
            this.line3.Text = "line3";
            // 
            // tabPanel1
            // 
            this.tabPanel1.Controls.Add(this.fontComboBox);
            this.tabPanel1.Controls.Add(this.labelPreview1);
            this.tabPanel1.Controls.Add(this.label28);
            this.tabPanel1.Controls.Add(this.postCodeHeadTextBox);
            this.tabPanel1.Controls.Add(this.label26);
            this.tabPanel1.Controls.Add(this.leftPaddingNumeric);
            this.tabPanel1.Controls.Add(this.topPaddingNumeric);
            this.tabPanel1.Controls.Add(this.label24);
            this.tabPanel1.Controls.Add(this.label25);
            this.tabPanel1.Controls.Add(this.frame21);
            this.tabPanel1.Controls.Add(this.honorificTextBox);
            this.tabPanel1.Controls.Add(this.memberCodeNotPrintRadio);
            this.tabPanel1.Controls.Add(this.memberCodePrintRadio);
            this.tabPanel1.Controls.Add(this.label4);
            this.tabPanel1.Controls.Add(this.label3);
            this.tabPanel1.Controls.Add(this.label2);
            this.tabPanel1.Controls.Add(this.label1);
            this.tabPanel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabPanel1.Location = new System.Drawing.Point(15, 35);
            this.tabPanel1.Name = "tabPanel1";
            this.tabPanel1.Size = new System.Drawing.Size(819, 459);
            this.tabPanel1.TabIndex = 0;
            this.tabPanel1.TabWidth = 0;
            // 
            // fontComboBox
            // 
            this.fontComboBox.DisplayMember = "Name";
            this.fontComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fontComboBox.FormattingEnabled = true;
            this.fontComboBox.Location = new System.Drawing.Point(113, 62);
            this.fontComboBox.Name = "fontComboBox";
            this.fontComboBox.Size = new System.Drawing.Size(165, 20);
            this.fontComboBox.TabIndex = 58;
            this.fontComboBox.ValueMember = "Name";
            // 
            // labelPreview1
            // 
            this.labelPreview1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPreview1.AutoScroll = true;
            this.labelPreview1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelPreview1.Location = new System.Drawing.Point(449, 30);
            this.labelPreview1.Name = "labelPreview1";
            this.labelPreview1.Size = new System.Drawing.Size(355, 421);
            this.labelPreview1.TabIndex = 57;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label28.Location = new System.Drawing.Point(11, 277);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(83, 12);
            this.label28.TabIndex = 56;
            this.label28.Text = "印字開始位置";
            // 
            // postCodeHeadTextBox
            // 
            this.postCodeHeadTextBox.AutoTrim = false;
            this.postCodeHeadTextBox.Location = new System.Drawing.Point(113, 98);
            this.postCodeHeadTextBox.Name = "postCodeHeadTextBox";
            this.postCodeHeadTextBox.Size = new System.Drawing.Size(100, 19);
            this.postCodeHeadTextBox.TabIndex = 55;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label26.Location = new System.Drawing.Point(11, 99);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(88, 36);
            this.label26.TabIndex = 50;
            this.label26.Text = "郵便番号の\r\n先頭に表示する\r\n文字";
            // 
            // leftPaddingNumeric
            // 
            this.leftPaddingNumeric.ButtonPosition = 3;
            this.leftPaddingNumeric.ButtonVisible = false;
            this.leftPaddingNumeric.DecimalPlaces = 1;
            this.leftPaddingNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.leftPaddingNumeric.Location = new System.Drawing.Point(253, 272);
            this.leftPaddingNumeric.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.leftPaddingNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.leftPaddingNumeric.Name = "leftPaddingNumeric";
            this.leftPaddingNumeric.Size = new System.Drawing.Size(74, 20);
            this.leftPaddingNumeric.TabIndex = 48;
            this.leftPaddingNumeric.UnitText = "mm";
            this.leftPaddingNumeric.Value = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            // 
            // topPaddingNumeric
            // 
            this.topPaddingNumeric.ButtonPosition = 3;
            this.topPaddingNumeric.ButtonVisible = false;
            this.topPaddingNumeric.DecimalPlaces = 1;
            this.topPaddingNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.topPaddingNumeric.Location = new System.Drawing.Point(135, 272);
            this.topPaddingNumeric.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.topPaddingNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.topPaddingNumeric.Name = "topPaddingNumeric";
            this.topPaddingNumeric.Size = new System.Drawing.Size(75, 20);
            this.topPaddingNumeric.TabIndex = 47;
            this.topPaddingNumeric.UnitText = "mm";
            this.topPaddingNumeric.Value = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(230, 277);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(17, 12);
            this.label24.TabIndex = 46;
            this.label24.Text = "左";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(111, 277);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(17, 12);
            this.label25.TabIndex = 45;
            this.label25.Text = "上";
            // 
            // frame21
            // 
            this.frame21.BackColor = System.Drawing.Color.White;
            this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
            this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame21.Controls.Add(this.memberCodeFontSize);
            this.frame21.Controls.Add(this.toNameFontSize);
            this.frame21.Controls.Add(this.toAddressFontSize);
            this.frame21.Controls.Add(this.label7);
            this.frame21.Controls.Add(this.line2);
            this.frame21.Controls.Add(this.label6);
            this.frame21.Controls.Add(this.line1);
            this.frame21.Controls.Add(this.label5);
            this.frame21.Location = new System.Drawing.Point(108, 151);
            this.frame21.Name = "frame21";
            this.frame21.Size = new System.Drawing.Size(323, 111);
            this.frame21.TabIndex = 8;
            // 
            // memberCodeFontSize
            // 
            this.memberCodeFontSize.Large = 12F;
            this.memberCodeFontSize.Location = new System.Drawing.Point(86, 78);
            this.memberCodeFontSize.Middle = 10F;
            this.memberCodeFontSize.Name = "memberCodeFontSize";
            this.memberCodeFontSize.Size = new System.Drawing.Size(216, 20);
            this.memberCodeFontSize.SizeType = Cloud.SalonFactory.Main.DM.Controls.FontSizeRadiControl.FontSizeType.Middle;
            this.memberCodeFontSize.Small = 8F;
            this.memberCodeFontSize.TabIndex = 29;
            // 
            // toNameFontSize
            // 
            this.toNameFontSize.Large = 12F;
            this.toNameFontSize.Location = new System.Drawing.Point(86, 47);
            this.toNameFontSize.Middle = 10F;
            this.toNameFontSize.Name = "toNameFontSize";
            this.toNameFontSize.Size = new System.Drawing.Size(216, 20);
            this.toNameFontSize.SizeType = Cloud.SalonFactory.Main.DM.Controls.FontSizeRadiControl.FontSizeType.Middle;
            this.toNameFontSize.Small = 8F;
            this.toNameFontSize.TabIndex = 28;
            // 
            // toAddressFontSize
            // 
            this.toAddressFontSize.Large = 12F;
            this.toAddressFontSize.Location = new System.Drawing.Point(86, 13);
            this.toAddressFontSize.Middle = 10F;
            this.toAddressFontSize.Name = "toAddressFontSize";
            this.toAddressFontSize.Size = new System.Drawing.Size(216, 20);
            this.toAddressFontSize.SizeType = Cloud.SalonFactory.Main.DM.Controls.FontSizeRadiControl.FontSizeType.Middle;
            this.toAddressFontSize.Small = 8F;
            this.toAddressFontSize.TabIndex = 27;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(19, 82);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "会員コード";
            // 
            // line2
            // 
            this.line2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line2.Location = new System.Drawing.Point(21, 71);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(281, 1);
            this.line2.TabIndex = 12;
            this.line2.Text = "line2";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(19, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "宛名氏名";
            // 
            // line1
            // 
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line1.Location = new System.Drawing.Point(21, 37);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(281, 1);
            this.line1.TabIndex = 10;
            this.line1.Text = "line1";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(19, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "宛名住所";
            // 
            // honorificTextBox
            // 
            this.honorificTextBox.AutoTrim = false;
            this.honorificTextBox.Location = new System.Drawing.Point(113, 32);
            this.honorificTextBox.Name = "honorificTextBox";
            this.honorificTextBox.Size = new System.Drawing.Size(100, 19);
            this.honorificTextBox.TabIndex = 6;
            // 
            // memberCodeNotPrintRadio
            // 
            this.memberCodeNotPrintRadio.AutoSize = true;
            this.memberCodeNotPrintRadio.Location = new System.Drawing.Point(195, 6);
            this.memberCodeNotPrintRadio.Name = "memberCodeNotPrintRadio";
            this.memberCodeNotPrintRadio.Size = new System.Drawing.Size(76, 16);
            this.memberCodeNotPrintRadio.TabIndex = 5;
            this.memberCodeNotPrintRadio.TabStop = true;
            this.memberCodeNotPrintRadio.Text = "印字しない";
            this.memberCodeNotPrintRadio.UseVisualStyleBackColor = true;
            // 
            // memberCodePrintRadio
            // 
            this.memberCodePrintRadio.AutoSize = true;
            this.memberCodePrintRadio.Location = new System.Drawing.Point(113, 6);
            this.memberCodePrintRadio.Name = "memberCodePrintRadio";
            this.memberCodePrintRadio.Size = new System.Drawing.Size(66, 16);
            this.memberCodePrintRadio.TabIndex = 4;
            this.memberCodePrintRadio.TabStop = true;
            this.memberCodePrintRadio.Text = "印字する";
            this.memberCodePrintRadio.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(11, 154);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "文字サイズ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(11, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "フォント";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(11, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "敬称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(11, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "会員コード";
            // 
            // defaultMenu1
            // 
            ((Cloud.SalonFactory.Client.Controls.ImageMenu)(this.defaultMenu1)).ActiveControl = null;
            this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new System.Drawing.Size(924, 80);
            this.defaultMenu1.TabIndex = 0;
            this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // numeric2
            // 
            this.numeric2.ButtonVisible = true;
            this.numeric2.DecimalPlaces = 0;
            this.numeric2.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numeric2.Location = new System.Drawing.Point(324, 11);
            this.numeric2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numeric2.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numeric2.Name = "numeric2";
            this.numeric2.Size = new System.Drawing.Size(74, 20);
            this.numeric2.TabIndex = 20;
            this.numeric2.Text = "numeric1";
            this.numeric2.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // line4
            // 
            this.line4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line4.Location = new System.Drawing.Point(168, 214);
            this.line4.Name = "line4";
            this.line4.Size = new System.Drawing.Size(95, 1);
            this.line4.TabIndex = 19;
            this.line4.Text = "line3";
            // 
            // numeric3
            // 
            this.numeric3.ButtonVisible = true;
            this.numeric3.DecimalPlaces = 0;
            this.numeric3.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numeric3.Location = new System.Drawing.Point(324, 11);
            this.numeric3.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numeric3.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numeric3.Name = "numeric3";
            this.numeric3.Size = new System.Drawing.Size(74, 20);
            this.numeric3.TabIndex = 20;
            this.numeric3.Text = "numeric1";
            this.numeric3.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // line5
            // 
            this.line5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line5.Location = new System.Drawing.Point(168, 214);
            this.line5.Name = "line5";
            this.line5.Size = new System.Drawing.Size(95, 1);
            this.line5.TabIndex = 19;
            this.line5.Text = "line3";
            // 
            // frame22
            // 
            this.frame22.BackColor = System.Drawing.Color.White;
            this.frame22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame22.BackgroundImage")));
            this.frame22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame22.Controls.Add(this.label9);
            this.frame22.Controls.Add(this.line3);
            this.frame22.Controls.Add(this.label14);
            this.frame22.Controls.Add(this.rightMarginLabel);
            this.frame22.Controls.Add(this.columnSpaceNumeric);
            this.frame22.Controls.Add(this.bottomMarginLabel);
            this.frame22.Controls.Add(this.columnCountNumeric);
            this.frame22.Controls.Add(this.pictureBox5);
            this.frame22.Controls.Add(this.line6);
            this.frame22.Controls.Add(this.pictureBox4);
            this.frame22.Controls.Add(this.label16);
            this.frame22.Controls.Add(this.pictureBox3);
            this.frame22.Controls.Add(this.label15);
            this.frame22.Controls.Add(this.pictureBox2);
            this.frame22.Controls.Add(this.rowSpaceNumeric);
            this.frame22.Controls.Add(this.pictureBox1);
            this.frame22.Controls.Add(this.rowCountNumeric);
            this.frame22.Controls.Add(this.leftMarginNumeric);
            this.frame22.Controls.Add(this.label17);
            this.frame22.Controls.Add(this.label23);
            this.frame22.Controls.Add(this.widthNumeric);
            this.frame22.Controls.Add(this.topMarginNumeric);
            this.frame22.Controls.Add(this.label18);
            this.frame22.Controls.Add(this.label22);
            this.frame22.Controls.Add(this.heightNumeric);
            this.frame22.Controls.Add(this.label21);
            this.frame22.Controls.Add(this.line7);
            this.frame22.Controls.Add(this.label20);
            this.frame22.Controls.Add(this.label19);
            this.frame22.Location = new System.Drawing.Point(247, 27);
            this.frame22.Name = "frame22";
            this.frame22.Size = new System.Drawing.Size(238, 249);
            this.frame22.TabIndex = 60;
            this.frame22.Paint += new System.Windows.Forms.PaintEventHandler(this.frame22_Paint);
            // 
            // LabelSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 702);
            this.Controls.Add(this.rightMarginNumeric);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.bottomMarginNumeric);
            this.Controls.Add(this.defaultMenu1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "LabelSettingForm";
            this.Text = "LabelSettingForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.standardButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reverseButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commonNameR2Tab1)).EndInit();
            this.commonNameR2Tab1.ResumeLayout(false);
            this.tabPanel2.ResumeLayout(false);
            this.tabPanel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.labelPaperPreview1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPanel1.ResumeLayout(false);
            this.tabPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
            this.frame21.ResumeLayout(false);
            this.frame21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame22)).EndInit();
            this.frame22.ResumeLayout(false);
            this.frame22.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
        private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel1;
        private System.Windows.Forms.Label label8;
        private Cloud.SalonFactory.Client.Controls.Line line3;
        private Cloud.SalonFactory.Client.Controls.Numeric4 columnCountNumeric;
        private Cloud.SalonFactory.Client.Controls.Numeric4 columnSpaceNumeric;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Created and configured in InitializeComponent but not added to any container there.
        /// </summary>
        private Cloud.SalonFactory.Client.Controls.Numeric3 numeric2;
        private System.Windows.Forms.Label label11;
        private Cloud.SalonFactory.Client.Controls.Line line4;
        private System.Windows.Forms.Label label12;
        private Cloud.SalonFactory.Client.Controls.Numeric3 numeric3;
        private System.Windows.Forms.Label label13;
        private Cloud.SalonFactory.Client.Controls.Line line5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private Cloud.SalonFactory.Client.Controls.Line line7;
        private Cloud.SalonFactory.Client.Controls.Numeric4 heightNumeric;
        private System.Windows.Forms.Label label18;
        private Cloud.SalonFactory.Client.Controls.Numeric4 widthNumeric;
        private System.Windows.Forms.Label label17;
        private Cloud.SalonFactory.Client.Controls.Numeric4 rowCountNumeric;
        private Cloud.SalonFactory.Client.Controls.Numeric4 rowSpaceNumeric;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private Cloud.SalonFactory.Client.Controls.Line line6;
        private Cloud.SalonFactory.Client.Controls.Numeric4 leftMarginNumeric;
        /// <summary>
        /// Hidden at design time and placed on the form itself, yet its value still flows into
        /// DrawPaperPreview, ReadFormValue and the saved settings.
        /// </summary>
        private Cloud.SalonFactory.Client.Controls.Numeric4 rightMarginNumeric;
        private System.Windows.Forms.Label label23;
        private Cloud.SalonFactory.Client.Controls.Numeric4 topMarginNumeric;
        /// <summary>
        /// Like rightMarginNumeric, hidden but still read into the paper config and the saved
        /// Label.
        /// </summary>
        private Cloud.SalonFactory.Client.Controls.Numeric4 bottomMarginNumeric;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox5;
        private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel1;
        private Cloud.SalonFactory.Client.Controls.Frame2 frame21;
        private System.Windows.Forms.Label label7;
        private Cloud.SalonFactory.Client.Controls.Line line2;
        private System.Windows.Forms.Label label6;
        private Cloud.SalonFactory.Client.Controls.Line line1;
        private System.Windows.Forms.Label label5;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox honorificTextBox;
        private System.Windows.Forms.RadioButton memberCodeNotPrintRadio;
        private System.Windows.Forms.RadioButton memberCodePrintRadio;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The three size controls share the designer presets Small 8, Middle 10 and Large 12, and
        /// their SizeType starts at Middle.
        /// </summary>
        private FontSizeRadiControl memberCodeFontSize;
        private FontSizeRadiControl toNameFontSize;
        private FontSizeRadiControl toAddressFontSize;
        /// <summary>
        /// Shows the right distance computed by labelPaperPreview1 and is refreshed on every
        /// DrawPaperPreview.
        /// </summary>
        private System.Windows.Forms.Label rightMarginLabel;
        private System.Windows.Forms.Label bottomMarginLabel;
        private Cloud.SalonFactory.Client.Controls.Numeric4 leftPaddingNumeric;
        private Cloud.SalonFactory.Client.Controls.Numeric4 topPaddingNumeric;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        /// <summary>
        /// Raises SelectedProductChanged, whose handler copies the chosen product's layout into the
        /// paper-tab numerics.
        /// </summary>
        private PaperTreeView paperTreeView1;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox postCodeHeadTextBox;
        private System.Windows.Forms.Label label28;
        /// <summary>
        /// Reverts the controls to the stored settings without saving.
        /// </summary>
        private Cloud.SalonFactory.Client.Controls.Button reverseButton;
        /// <summary>
        /// Receives a fresh _Label from ReadFormValue on every print-tab edit and on label width or
        /// height changes.
        /// </summary>
        private LabelPreview labelPreview1;
        /// <summary>
        /// Visible only on the print tab; restores that tab's defaults.
        /// </summary>
        private Cloud.SalonFactory.Client.Controls.Button standardButton;
        private System.Windows.Forms.Label label25;
        /// <summary>
        /// Its Layout event resizes and centres labelPaperPreview1 to keep the A4 proportion.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Takes the ten layout values as a product config and exposes the computed right and
        /// bottom margins.
        /// </summary>
        private LabelPaperPreview labelPaperPreview1;
        /// <summary>
        /// Must have its data source set before SetControlValue, which checks IsContains and
        /// assigns SelectedValue.
        /// </summary>
        private FontComboBox fontComboBox;
        private Cloud.SalonFactory.Client.Controls.Frame2 frame22;
    }
}
