/*
 * Lets a user pick customers, apply one signed point adjustment to all of them, preview the effect
 * on each customer and on the shop-wide totals, and then save the nonzero adjustments. Shop totals
 * are read into pointChange, and each selected customer is kept as a Point object in hidden column
 * 9 of targetSpread, which is the form's only list of targets. SetSelectedCustomers and SetCell
 * fill the grid. Each change to adjustPointNumeric, and each row deletion, runs ReCalculate, which
 * clamps every row, refreshes the labels and then lets SettingControrlEnabled decide whether the
 * Insert menu is usable. InsertData writes the rows, logs a usage history entry and resets the
 * screen through AfterInsert.
 */
namespace Cloud.SalonFactory.Main.Slips {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using Cloud.SalonFactory.Common.Types;
    using Cloud.SalonFactory.Client.Data.DAO;
    using Cloud.SalonFactory.Client.Data.DTO;
    using Cloud.SalonFactory.Client.Controls;
    using Cloud.SalonFactory.Client.ComponentModel;
    using Cloud.SalonFactory.Client.Sys;
    using Cloud.SalonFactory.Common.Sys;
    using Cloud.SalonFactory.Main.Common;
    using Cloud.SalonFactory.Main.Slips.Controls;
    using Cloud.SalonFactory.Main.Options;
    using Cloud.SalonFactory.Main.Customers;

    /// <summary>
    /// ポイントの付与・削除画面クラスです。
    /// </summary>
    public class PointChangeForm : SalonFactoryDetailFormBase {

        #region Designer

        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        private Cloud.SalonFactory.Client.Controls.ColorLabel targetCntLabel;
        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private Cloud.SalonFactory.Client.Controls.Frame frame2;
        private System.Windows.Forms.Label label12;
        private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel pointRateLabel;
        private Cloud.SalonFactory.Client.Controls.Frame2 frame21;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
        private Cloud.SalonFactory.Client.Controls.SearchImageButton serchButton;
        /// <summary>
        /// Grid of selected customers; its only sheet is targetSpread_Sheet1, which
        /// DesignTargetSpread restyles at run time over these designer settings.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread targetSpread;
        private FarPoint.Win.Spread.SheetView targetSpread_Sheet1;
        private Cloud.SalonFactory.Client.Controls.Frame2 frame22;
        private Cloud.SalonFactory.Client.Controls.Line line5;
        private Cloud.SalonFactory.Client.Controls.Line line11;
        private Cloud.SalonFactory.Client.Controls.Line line1;
        private Cloud.SalonFactory.Client.Controls.Line line7;
        private Cloud.SalonFactory.Client.Controls.Line line2;
        private Cloud.SalonFactory.Client.Controls.Line line4;
        private Cloud.SalonFactory.Client.Controls.Line line6;
        private Cloud.SalonFactory.Client.Controls.Line line8;
        private Cloud.SalonFactory.Client.Controls.Line line3;
        private Cloud.SalonFactory.Client.Controls.Line line9;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label adjustPoint2Label;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label adjustMark2Label;
        private System.Windows.Forms.Label adjustMark1Label;
        private Cloud.SalonFactory.Client.Controls.ColorLabel afterPayPointLabel;
        private Cloud.SalonFactory.Client.Controls.ColorLabel afterUnusedPointLabel;
        private System.Windows.Forms.Label afterUsedPointLabel;
        private System.Windows.Forms.Label adjustPoint1Label;
        private System.Windows.Forms.Label unusedPointLabel;
        private System.Windows.Forms.Label usedPointLabel;
        private System.Windows.Forms.Label payPointLabel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel afterUsedPointPriceLabel;
        private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel afterPayPointPriceLabel;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// The single adjustment value applied to every selected customer; its ValueChanged handler
        /// runs ReCalculate.
        /// </summary>
        private Cloud.SalonFactory.Client.Controls.Numeric2 adjustPointNumeric;
        private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel afterUnusedPointPriceLabel;
        /// <summary>
        /// Cleared during setup and after a new customer selection, and set to Inserted after a
        /// successful save.
        /// </summary>
        private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>デザイナ サポートに必要なメソッドです。</summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PointChangeForm));
            this.targetCntLabel = new Cloud.SalonFactory.Client.Controls.ColorLabel();
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.frame2 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.messageKindLabel = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.pointRateLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
            this.frame21 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.targetSpread = new FarPoint.Win.Spread.FpSpread();
            this.targetSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.serchButton = new Cloud.SalonFactory.Client.Controls.SearchImageButton();
            this.label12 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.adjustPointNumeric = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.frame22 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.line5 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line11 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line7 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line2 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line4 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line6 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line8 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line9 = new Cloud.SalonFactory.Client.Controls.Line();
            this.label14 = new System.Windows.Forms.Label();
            this.adjustPoint2Label = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.adjustMark2Label = new System.Windows.Forms.Label();
            this.adjustMark1Label = new System.Windows.Forms.Label();
            this.afterPayPointLabel = new Cloud.SalonFactory.Client.Controls.ColorLabel();
            this.afterUnusedPointLabel = new Cloud.SalonFactory.Client.Controls.ColorLabel();
            this.afterUsedPointLabel = new System.Windows.Forms.Label();
            this.adjustPoint1Label = new System.Windows.Forms.Label();
            this.unusedPointLabel = new System.Windows.Forms.Label();
            this.usedPointLabel = new System.Windows.Forms.Label();
            this.payPointLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.afterUnusedPointPriceLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
            this.afterUsedPointPriceLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
            this.afterPayPointPriceLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
            this.label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.frame2)).BeginInit();
            this.frame2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
            this.frame21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetSpread_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serchButton)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame22)).BeginInit();
            this.frame22.SuspendLayout();
            this.SuspendLayout();
            //
            // targetCntLabel
            //
            this.targetCntLabel.AutoSize = true;
            this.targetCntLabel.BackColor = System.Drawing.Color.Transparent;
            this.targetCntLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.targetCntLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Transparent;
            this.targetCntLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.targetCntLabel.ForeColor = System.Drawing.Color.FromArgb(204, 0, 0);
            this.targetCntLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.targetCntLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.targetCntLabel.Location = new System.Drawing.Point(11, 10);
            this.targetCntLabel.Name = "targetCntLabel";
            this.targetCntLabel.Size = new System.Drawing.Size(61, 12);
            this.targetCntLabel.TabIndex = 0;
            this.targetCntLabel.Text = "0件を表示";
            //
            // defaultMenu
            //
            this.defaultMenu.ActiveControl = null;
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(866, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            //
            // frame2
            //
            this.frame2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame2.BackColor = System.Drawing.Color.White;
            this.frame2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame2.BackgroundImage")));
            this.frame2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame2.Controls.Add(this.messageKindLabel);
            this.frame2.Controls.Add(this.title1);
            this.frame2.Controls.Add(this.pointRateLabel);
            this.frame2.Controls.Add(this.frame21);
            this.frame2.Controls.Add(this.frame22);
            this.frame2.Location = new System.Drawing.Point(12, 83);
            this.frame2.Name = "frame2";
            this.frame2.Size = new System.Drawing.Size(836, 522);
            this.frame2.TabIndex = 1;
            //
            // messageKindLabel
            //
            this.messageKindLabel.AutoSize = true;
            this.messageKindLabel.ForeColor = System.Drawing.Color.FromArgb(204, 0, 0);
            this.messageKindLabel.Location = new System.Drawing.Point(247, 36);
            this.messageKindLabel.Name = "messageKindLabel";
            this.messageKindLabel.Size = new System.Drawing.Size(99, 12);
            this.messageKindLabel.TabIndex = 0;
            this.messageKindLabel.Text = "messageKindLabel";
            //
            // title1
            //
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(32, 28);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(179, 25);
            this.title1.TabIndex = 304;
            this.title1.TabStop = false;
            this.title1.Text = "ポイントの編集";
            this.title1.TitleImage = Cloud.SalonFactory.Main.Properties.Resources.SlipIcon;
            //
            // pointRateLabel
            //
            this.pointRateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pointRateLabel.BackColor = System.Drawing.Color.Transparent;
            this.pointRateLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.pointRateLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Transparent;
            this.pointRateLabel.ForeColor = System.Drawing.Color.FromArgb(88, 37, 3);
            this.pointRateLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.pointRateLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Normal;
            this.pointRateLabel.Location = new System.Drawing.Point(609, 58);
            this.pointRateLabel.Max = new decimal(new int[] { -1, -1, -1, 0 });
            this.pointRateLabel.Name = "pointRateLabel";
            this.pointRateLabel.Size = new System.Drawing.Size(184, 12);
            this.pointRateLabel.TabIndex = 2;
            this.pointRateLabel.Text = "(1P＝￥100）";
            this.pointRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pointRateLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Normal;
            this.pointRateLabel.Value = new decimal(new int[] { 0, 0, 0, 0 });
            //
            // frame21
            //
            this.frame21.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame21.BackColor = System.Drawing.Color.White;
            this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
            this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame21.Controls.Add(this.targetSpread);
            this.frame21.Controls.Add(this.serchButton);
            this.frame21.Controls.Add(this.label12);
            this.frame21.Controls.Add(this.panel1);
            this.frame21.Controls.Add(this.panel2);
            this.frame21.Location = new System.Drawing.Point(31, 205);
            this.frame21.Name = "frame21";
            this.frame21.Size = new System.Drawing.Size(772, 284);
            this.frame21.TabIndex = 3;
            //
            // targetSpread
            //
            this.targetSpread.AccessibleDescription = "targetSpread, Sheet1, Row 0, Column 0, ";
            this.targetSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.targetSpread.BackColor = System.Drawing.Color.White;
            this.targetSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.targetSpread.Location = new System.Drawing.Point(37, 58);
            this.targetSpread.Name = "targetSpread";
            this.targetSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.targetSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.targetSpread_Sheet1 });
            this.targetSpread.Size = new System.Drawing.Size(700, 150);
            this.targetSpread.TabIndex = 3;
            //
            // targetSpread_Sheet1
            //
            this.targetSpread_Sheet1.Reset();
            this.targetSpread_Sheet1.SheetName = "Sheet1";
            this.targetSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.targetSpread_Sheet1.ColumnCount = 10;
            this.targetSpread_Sheet1.RowCount = 0;
            this.targetSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "システムコード";
            this.targetSpread_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "氏名";
            this.targetSpread_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "所持ポイント";
            this.targetSpread_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "＋";
            this.targetSpread_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "調整ポイント";
            this.targetSpread_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "＝";
            this.targetSpread_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "変更後のポイント";
            this.targetSpread_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "換算金額";
            this.targetSpread_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "×";
            this.targetSpread_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "ダミー";
            this.targetSpread_Sheet1.Columns.Get(0).Label = "システムコード";
            this.targetSpread_Sheet1.Columns.Get(0).Width = 73F;
            this.targetSpread_Sheet1.Columns.Get(1).Label = "氏名";
            this.targetSpread_Sheet1.Columns.Get(1).Width = 94F;
            this.targetSpread_Sheet1.Columns.Get(2).Label = "所持ポイント";
            this.targetSpread_Sheet1.Columns.Get(2).Width = 109F;
            this.targetSpread_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.targetSpread_Sheet1.Columns.Get(3).Label = "＋";
            this.targetSpread_Sheet1.Columns.Get(3).Width = 26F;
            this.targetSpread_Sheet1.Columns.Get(4).Label = "調整ポイント";
            this.targetSpread_Sheet1.Columns.Get(4).Width = 102F;
            this.targetSpread_Sheet1.Columns.Get(5).Label = "＝";
            this.targetSpread_Sheet1.Columns.Get(5).Width = 27F;
            this.targetSpread_Sheet1.Columns.Get(6).Label = "変更後のポイント";
            this.targetSpread_Sheet1.Columns.Get(6).Width = 104F;
            this.targetSpread_Sheet1.Columns.Get(7).Label = "換算金額";
            this.targetSpread_Sheet1.Columns.Get(7).Width = 124F;
            this.targetSpread_Sheet1.Columns.Get(8).Label = "×";
            this.targetSpread_Sheet1.Columns.Get(8).Width = 28F;
            this.targetSpread_Sheet1.Columns.Get(9).Label = "ダミー";
            this.targetSpread_Sheet1.Columns.Get(9).Width = 3F;
            this.targetSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.targetSpread_Sheet1.RowHeader.Columns.Get(0).Width = 0F;
            this.targetSpread_Sheet1.RowHeader.Visible = false;
            this.targetSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.targetSpread.SetActiveViewport(0, 1, 0);
            //
            // serchButton
            //
            this.serchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.serchButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.serchButton.ForeImage = null;
            this.serchButton.Location = new System.Drawing.Point(579, 17);
            this.serchButton.Name = "serchButton";
            this.serchButton.Size = new System.Drawing.Size(160, 32);
            this.serchButton.Space = 32;
            this.serchButton.TabIndex = 2;
            this.serchButton.Text = "顧客の選択";
            this.serchButton.Click += new System.EventHandler(this.searchButton_Click);
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.Location = new System.Drawing.Point(34, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(71, 15);
            this.label12.TabIndex = 0;
            this.label12.Text = "対象顧客";
            //
            // panel1
            //
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImage = Cloud.SalonFactory.Main.Properties.Resources.Point_Bar;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.adjustPointNumeric);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Location = new System.Drawing.Point(37, 216);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 44);
            this.panel1.TabIndex = 4;
            //
            // adjustPointNumeric
            //
            this.adjustPointNumeric.AllowEmpty = false;
            this.adjustPointNumeric.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.adjustPointNumeric.BackColor = System.Drawing.Color.Transparent;
            this.adjustPointNumeric.ButtonPosition = 3;
            this.adjustPointNumeric.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.adjustPointNumeric.Location = new System.Drawing.Point(551, 11);
            this.adjustPointNumeric.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.adjustPointNumeric.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.adjustPointNumeric.MinUnit = new decimal(new int[] { 1, 0, 0, 0 });
            this.adjustPointNumeric.Name = "adjustPointNumeric";
            this.adjustPointNumeric.Size = new System.Drawing.Size(134, 20);
            this.adjustPointNumeric.TabIndex = 2;
            this.adjustPointNumeric.UnitText = "Ｐ";
            this.adjustPointNumeric.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.adjustPointNumeric.ValueChanged += new System.EventHandler(this.adjustPointNumeric_ValueChanged);
            //
            // label11
            //
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(463, 14);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(82, 14);
            this.label11.TabIndex = 1;
            this.label11.Text = "ポイント調整";
            //
            // label10
            //
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(20, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(309, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "※現在のポイントにプラス（+）またはマイナス（-）ができます。";
            //
            // panel2
            //
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BackgroundImage = Cloud.SalonFactory.Main.Properties.Resources.SearchTitle;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.Controls.Add(this.targetCntLabel);
            this.panel2.Location = new System.Drawing.Point(123, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(450, 32);
            this.panel2.TabIndex = 1;
            //
            // frame22
            //
            this.frame22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame22.BackColor = System.Drawing.Color.White;
            this.frame22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame22.BackgroundImage")));
            this.frame22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame22.Controls.Add(this.line5);
            this.frame22.Controls.Add(this.line11);
            this.frame22.Controls.Add(this.line1);
            this.frame22.Controls.Add(this.line7);
            this.frame22.Controls.Add(this.line2);
            this.frame22.Controls.Add(this.line4);
            this.frame22.Controls.Add(this.line6);
            this.frame22.Controls.Add(this.line8);
            this.frame22.Controls.Add(this.line3);
            this.frame22.Controls.Add(this.line9);
            this.frame22.Controls.Add(this.label14);
            this.frame22.Controls.Add(this.adjustPoint2Label);
            this.frame22.Controls.Add(this.label7);
            this.frame22.Controls.Add(this.adjustMark2Label);
            this.frame22.Controls.Add(this.adjustMark1Label);
            this.frame22.Controls.Add(this.afterPayPointLabel);
            this.frame22.Controls.Add(this.afterUnusedPointLabel);
            this.frame22.Controls.Add(this.afterUsedPointLabel);
            this.frame22.Controls.Add(this.adjustPoint1Label);
            this.frame22.Controls.Add(this.unusedPointLabel);
            this.frame22.Controls.Add(this.usedPointLabel);
            this.frame22.Controls.Add(this.payPointLabel);
            this.frame22.Controls.Add(this.label6);
            this.frame22.Controls.Add(this.label17);
            this.frame22.Controls.Add(this.label3);
            this.frame22.Controls.Add(this.label8);
            this.frame22.Controls.Add(this.label4);
            this.frame22.Controls.Add(this.label5);
            this.frame22.Controls.Add(this.afterUnusedPointPriceLabel);
            this.frame22.Controls.Add(this.afterUsedPointPriceLabel);
            this.frame22.Controls.Add(this.afterPayPointPriceLabel);
            this.frame22.Controls.Add(this.label9);
            this.frame22.Location = new System.Drawing.Point(31, 73);
            this.frame22.Name = "frame22";
            this.frame22.Size = new System.Drawing.Size(772, 126);
            this.frame22.TabIndex = 1;
            //
            // line5
            //
            this.line5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.line5.Location = new System.Drawing.Point(459, 12);
            this.line5.Name = "line5";
            this.line5.Size = new System.Drawing.Size(1, 99);
            this.line5.TabIndex = 4;
            this.line5.Text = "line5";
            //
            // line11
            //
            this.line11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.line11.Location = new System.Drawing.Point(590, 12);
            this.line11.Name = "line11";
            this.line11.Size = new System.Drawing.Size(1, 99);
            this.line11.TabIndex = 6;
            this.line11.Text = "line11";
            //
            // line1
            //
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line1.BackColor = System.Drawing.Color.White;
            this.line1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.line1.Location = new System.Drawing.Point(37, 85);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(700, 1);
            this.line1.TabIndex = 23;
            this.line1.Text = "line1";
            //
            // line7
            //
            this.line7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.line7.Location = new System.Drawing.Point(486, 36);
            this.line7.Name = "line7";
            this.line7.Size = new System.Drawing.Size(1, 75);
            this.line7.TabIndex = 15;
            this.line7.Text = "line7";
            //
            // line2
            //
            this.line2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.line2.Location = new System.Drawing.Point(355, 35);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(1, 76);
            this.line2.TabIndex = 12;
            this.line2.Text = "line2";
            //
            // line4
            //
            this.line4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.line4.Location = new System.Drawing.Point(328, 12);
            this.line4.Name = "line4";
            this.line4.Size = new System.Drawing.Size(1, 99);
            this.line4.TabIndex = 2;
            this.line4.Text = "line4";
            //
            // line6
            //
            this.line6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.line6.Location = new System.Drawing.Point(223, 12);
            this.line6.Name = "line6";
            this.line6.Size = new System.Drawing.Size(1, 99);
            this.line6.TabIndex = 0;
            this.line6.Text = "line6";
            //
            // line8
            //
            this.line8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line8.Location = new System.Drawing.Point(37, 61);
            this.line8.Name = "line8";
            this.line8.Size = new System.Drawing.Size(700, 1);
            this.line8.TabIndex = 18;
            this.line8.Text = "line8";
            //
            // line3
            //
            this.line3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line3.Location = new System.Drawing.Point(37, 35);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(700, 1);
            this.line3.TabIndex = 8;
            this.line3.Text = "line3";
            //
            // line9
            //
            this.line9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line9.BackColor = System.Drawing.Color.White;
            this.line9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.line9.Location = new System.Drawing.Point(37, 86);
            this.line9.Name = "line9";
            this.line9.Size = new System.Drawing.Size(700, 1);
            this.line9.TabIndex = 22;
            this.line9.Text = "line9";
            //
            // label14
            //
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.Location = new System.Drawing.Point(465, 94);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 28;
            this.label14.Text = "＝";
            //
            // adjustPoint2Label
            //
            this.adjustPoint2Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.adjustPoint2Label.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.adjustPoint2Label.Location = new System.Drawing.Point(363, 93);
            this.adjustPoint2Label.Name = "adjustPoint2Label";
            this.adjustPoint2Label.Size = new System.Drawing.Size(96, 12);
            this.adjustPoint2Label.TabIndex = 27;
            this.adjustPoint2Label.Text = "0000000000P";
            this.adjustPoint2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label7
            //
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(465, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 14;
            this.label7.Text = "＝";
            //
            // adjustMark2Label
            //
            this.adjustMark2Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.adjustMark2Label.AutoSize = true;
            this.adjustMark2Label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.adjustMark2Label.Location = new System.Drawing.Point(334, 93);
            this.adjustMark2Label.Name = "adjustMark2Label";
            this.adjustMark2Label.Size = new System.Drawing.Size(17, 12);
            this.adjustMark2Label.TabIndex = 26;
            this.adjustMark2Label.Text = "＋";
            //
            // adjustMark1Label
            //
            this.adjustMark1Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.adjustMark1Label.AutoSize = true;
            this.adjustMark1Label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.adjustMark1Label.Location = new System.Drawing.Point(334, 43);
            this.adjustMark1Label.Name = "adjustMark1Label";
            this.adjustMark1Label.Size = new System.Drawing.Size(17, 12);
            this.adjustMark1Label.TabIndex = 11;
            this.adjustMark1Label.Text = "＋";
            //
            // afterPayPointLabel
            //
            this.afterPayPointLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.afterPayPointLabel.BackColor = System.Drawing.Color.White;
            this.afterPayPointLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.afterPayPointLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
            this.afterPayPointLabel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.afterPayPointLabel.ForeColor = System.Drawing.Color.FromArgb(204, 0, 0);
            this.afterPayPointLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.afterPayPointLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.afterPayPointLabel.Location = new System.Drawing.Point(494, 43);
            this.afterPayPointLabel.Name = "afterPayPointLabel";
            this.afterPayPointLabel.Size = new System.Drawing.Size(96, 12);
            this.afterPayPointLabel.TabIndex = 16;
            this.afterPayPointLabel.Text = "0000000000P";
            this.afterPayPointLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // afterUnusedPointLabel
            //
            this.afterUnusedPointLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.afterUnusedPointLabel.BackColor = System.Drawing.Color.White;
            this.afterUnusedPointLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.afterUnusedPointLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
            this.afterUnusedPointLabel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.afterUnusedPointLabel.ForeColor = System.Drawing.Color.FromArgb(204, 0, 0);
            this.afterUnusedPointLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.afterUnusedPointLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.afterUnusedPointLabel.Location = new System.Drawing.Point(494, 93);
            this.afterUnusedPointLabel.Name = "afterUnusedPointLabel";
            this.afterUnusedPointLabel.Size = new System.Drawing.Size(96, 12);
            this.afterUnusedPointLabel.TabIndex = 29;
            this.afterUnusedPointLabel.Text = "0000000000P";
            this.afterUnusedPointLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // afterUsedPointLabel
            //
            this.afterUsedPointLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.afterUsedPointLabel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.afterUsedPointLabel.Location = new System.Drawing.Point(494, 68);
            this.afterUsedPointLabel.Name = "afterUsedPointLabel";
            this.afterUsedPointLabel.Size = new System.Drawing.Size(96, 12);
            this.afterUsedPointLabel.TabIndex = 21;
            this.afterUsedPointLabel.Text = "0000000000P";
            this.afterUsedPointLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // adjustPoint1Label
            //
            this.adjustPoint1Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.adjustPoint1Label.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.adjustPoint1Label.Location = new System.Drawing.Point(363, 43);
            this.adjustPoint1Label.Name = "adjustPoint1Label";
            this.adjustPoint1Label.Size = new System.Drawing.Size(96, 12);
            this.adjustPoint1Label.TabIndex = 13;
            this.adjustPoint1Label.Text = "0000000000P";
            this.adjustPoint1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // unusedPointLabel
            //
            this.unusedPointLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.unusedPointLabel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.unusedPointLabel.Location = new System.Drawing.Point(232, 93);
            this.unusedPointLabel.Name = "unusedPointLabel";
            this.unusedPointLabel.Size = new System.Drawing.Size(96, 12);
            this.unusedPointLabel.TabIndex = 25;
            this.unusedPointLabel.Text = "0000000000P";
            this.unusedPointLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // usedPointLabel
            //
            this.usedPointLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.usedPointLabel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.usedPointLabel.Location = new System.Drawing.Point(232, 68);
            this.usedPointLabel.Name = "usedPointLabel";
            this.usedPointLabel.Size = new System.Drawing.Size(96, 12);
            this.usedPointLabel.TabIndex = 20;
            this.usedPointLabel.Text = "0000000000P";
            this.usedPointLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // payPointLabel
            //
            this.payPointLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.payPointLabel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.payPointLabel.Location = new System.Drawing.Point(232, 42);
            this.payPointLabel.Name = "payPointLabel";
            this.payPointLabel.Size = new System.Drawing.Size(96, 12);
            this.payPointLabel.TabIndex = 10;
            this.payPointLabel.Text = "0000000000P";
            this.payPointLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label6
            //
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(39, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(173, 12);
            this.label6.TabIndex = 9;
            this.label6.Text = "配布合計ポイント\u3000";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label17
            //
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label17.Location = new System.Drawing.Point(237, 18);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(75, 12);
            this.label17.TabIndex = 1;
            this.label17.Text = "現在のポイント";
            //
            // label3
            //
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(39, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(173, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "未使用合計ポイント";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label8
            //
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(361, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 3;
            this.label8.Text = "調整ポイント";
            //
            // label4
            //
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(39, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(173, 12);
            this.label4.TabIndex = 19;
            this.label4.Text = "使用合計ポイント\u3000";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label5
            //
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(483, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "変更後ポイント";
            //
            // afterUnusedPointPriceLabel
            //
            this.afterUnusedPointPriceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.afterUnusedPointPriceLabel.BackColor = System.Drawing.Color.White;
            this.afterUnusedPointPriceLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.afterUnusedPointPriceLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
            this.afterUnusedPointPriceLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.afterUnusedPointPriceLabel.ForeColor = System.Drawing.Color.FromArgb(204, 0, 0);
            this.afterUnusedPointPriceLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.afterUnusedPointPriceLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.afterUnusedPointPriceLabel.Location = new System.Drawing.Point(594, 93);
            this.afterUnusedPointPriceLabel.Max = new decimal(new int[] { -1, -1, -1, 0 });
            this.afterUnusedPointPriceLabel.Name = "afterUnusedPointPriceLabel";
            this.afterUnusedPointPriceLabel.Size = new System.Drawing.Size(123, 12);
            this.afterUnusedPointPriceLabel.TabIndex = 30;
            this.afterUnusedPointPriceLabel.Text = "\\0";
            this.afterUnusedPointPriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.afterUnusedPointPriceLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
            this.afterUnusedPointPriceLabel.Value = new decimal(new int[] { 0, 0, 0, 0 });
            //
            // afterUsedPointPriceLabel
            //
            this.afterUsedPointPriceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.afterUsedPointPriceLabel.BackColor = System.Drawing.Color.White;
            this.afterUsedPointPriceLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.afterUsedPointPriceLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
            this.afterUsedPointPriceLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.afterUsedPointPriceLabel.ForeColor = System.Drawing.Color.FromArgb(88, 37, 3);
            this.afterUsedPointPriceLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.afterUsedPointPriceLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Normal;
            this.afterUsedPointPriceLabel.Location = new System.Drawing.Point(594, 68);
            this.afterUsedPointPriceLabel.Max = new decimal(new int[] { -1, -1, -1, 0 });
            this.afterUsedPointPriceLabel.Name = "afterUsedPointPriceLabel";
            this.afterUsedPointPriceLabel.Size = new System.Drawing.Size(123, 12);
            this.afterUsedPointPriceLabel.TabIndex = 22;
            this.afterUsedPointPriceLabel.Text = "\\0";
            this.afterUsedPointPriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.afterUsedPointPriceLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
            this.afterUsedPointPriceLabel.Value = new decimal(new int[] { 0, 0, 0, 0 });
            //
            // afterPayPointPriceLabel
            //
            this.afterPayPointPriceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.afterPayPointPriceLabel.BackColor = System.Drawing.Color.White;
            this.afterPayPointPriceLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.afterPayPointPriceLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
            this.afterPayPointPriceLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.afterPayPointPriceLabel.ForeColor = System.Drawing.Color.FromArgb(204, 0, 0);
            this.afterPayPointPriceLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.afterPayPointPriceLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Red;
            this.afterPayPointPriceLabel.Location = new System.Drawing.Point(594, 43);
            this.afterPayPointPriceLabel.Max = new decimal(new int[] { -1, -1, -1, 0 });
            this.afterPayPointPriceLabel.Name = "afterPayPointPriceLabel";
            this.afterPayPointPriceLabel.Size = new System.Drawing.Size(123, 12);
            this.afterPayPointPriceLabel.TabIndex = 17;
            this.afterPayPointPriceLabel.Text = "\\0";
            this.afterPayPointPriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.afterPayPointPriceLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
            this.afterPayPointPriceLabel.Value = new decimal(new int[] { 0, 0, 0, 0 });
            //
            // label9
            //
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(635, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 7;
            this.label9.Text = "換算金額";
            //
            // PointChangeForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(866, 619);
            this.Controls.Add(this.defaultMenu);
            this.Controls.Add(this.frame2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimumSize = new System.Drawing.Size(872, 651);
            this.Name = "PointChangeForm";
            this.Text = "ポイントの編集";
            ((System.ComponentModel.ISupportInitialize)(this.frame2)).EndInit();
            this.frame2.ResumeLayout(false);
            this.frame2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
            this.frame21.ResumeLayout(false);
            this.frame21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetSpread_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serchButton)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame22)).EndInit();
            this.frame22.ResumeLayout(false);
            this.frame22.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Designer

        #region Field

        /// <summary>
        /// ポイント情報クラスのDTO
        /// 店舗全体のポイント合計を格納する
        /// Spreadに追加したpointやcustomerの情報はspreadの9列目のCellに格納する
        /// </summary>
        private PointChange pointChange = new PointChange();

        /// <summary>ポイントDAOクラス DAOインスタンス取得。</summary>
        private PointDao pointDao = PointDao.Create();

        /// <summary>更新モードフラグ</summary>
        private bool isUpdate = false;

        /// <summary>スプレッドボタンヘルパー。</summary>
        private SpreadCellButton targetSpreadCellButton = null;

        /// <summary>スプレッドレイアウトヘルパー。</summary>
        private SpreadCellLayout targetLayout = null;

        #endregion Field

        #region Constructor

        /// <summary>
        /// PointChangeFormのコンストラクタ
        /// </summary>
        public PointChangeForm() {
            // mode must be set before Initialize runs, because Initialize derives isUpdate from
            // it.
            this.mode = DetailMode.New;
            this.InitializeComponent();
            this.Initialize();
        }

        /// <summary>初期化。</summary>
        private void Initialize() {

            // Layout stays suspended while the controls are configured and is resumed at the end
            // of Initialize.
            this.SuspendLayout();

            // Initialize Window ///////////////////////////
            this.InitializeForm(this.Text);

            // Initialize Spread ///////////////////////////
            InitializeSpread(this.targetSpread);
            // Must run before SettingControrlEnabled and the final OnLayout call, because it
            // creates targetLayout, whose DataRowCount and layout those steps use.
            this.DesignTargetSpread();

            // Initialize Control
            this.title1.IsAvailable = ResourceManager.Option.IsPointAvailable();
            // Shows the shop's point-to-yen rate; with PointDiscount 100 the text is (1Ｐ＝￥100).
            this.pointRateLabel.Text = "(1Ｐ＝￥" + ResourceManager.Shop.PointDiscount + ")";

            // Loads the shop-wide totals through pointDao, which is the DAO the error check on the
            // next step inspects.
            this.SetInitControlValue();

            // The error time of initialization operation is controlled. 
            if (this.CheckInitializeError(this.pointDao)) return;

            // Setting Button Enabled ///////////////////////
            this.SettingControrlEnabled();

            // Setting IMG Button //////////////////////////
            this.defaultMenu.AddItem(DefaultMenu.MenuType.Insert);  // Insert Button
            // Insert is disabled explicitly because the SettingControrlEnabled call just above ran
            // before this menu item existed.
            this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);

            // The constructor sets mode to New before calling Initialize, so on that path this
            // evaluates to false.
            this.isUpdate = (this.mode == DetailMode.Update);

            // setting delete button in spread.
            this.targetSpreadCellButton = new SpreadCellButton(this.targetSpread);
            // Created after the earlier SettingControrlEnabled call. SetCell uses it to place the
            // delete button in column 8, so rows can only be added once Initialize has finished.
            this.targetSpreadCellButton.AddItem(SpreadCellButton.ButtonType.Delete);

            this.messageKindLabel.MessageTypeClear();

            // Applies the TargetCellLayout widths to the still-empty grid.
            this.targetLayout.OnLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>実績明細画面Spreadのデザインを設定する</summary>
        private void DesignTargetSpread() {
            // Reapplies the sheet settings over the designer defaults and wires CellClick, so row
            // deletion only works after this runs.
            this.targetSpread.AccessibleDescription = "targetSpread, Sheet1";
            this.targetSpread.BackColor = System.Drawing.Color.White;

            this.targetSpread.BorderStyle = BorderStyle.Fixed3D;

            this.targetSpread.Name = "targetSpread";
            this.targetSpread.RightToLeft = RightToLeft.No;
            this.targetSpread.Sheets.AddRange(new SheetView[] { this.targetSpread_Sheet1 });
            this.targetSpread.TabIndex = 31;
            this.targetSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.targetSpread_CellClick);

            // Read-only currency format with thousands separators, used for the yen value in
            // column 7.
            CurrencyCellType cellType = new CurrencyCellType();
            cellType.ReadOnly = true;
            cellType.Separator = ",";
            cellType.ShowSeparator = true;
            cellType.MaximumValue = new decimal(-1981284353, -1966660860, 0, false, 0);    // 19桁

            //HeaderBorder設定
            FarPoint.Win.LineBorderFactory factory = new FarPoint.Win.LineBorderFactory();
            FarPoint.Win.LineBorder whiteLineBorder = factory.CreateLineBorder(System.Drawing.Color.White, 1);
            // Light gray border with only its first side flag set; columns 4 and 6 use it, while
            // the sign columns 3 and 5 use the white border.
            FarPoint.Win.LineBorder lightGrayLineBorder = factory.CreateLineBorder(System.Drawing.Color.LightGray, 1, true, false, false, false);

            //
            // targetSpread_Sheet1
            //
            this.targetSpread_Sheet1.RowCount = 0;
            this.targetSpread_Sheet1.ColumnCount = 10;
            // Centres columns 0 through 9 vertically.
            this.targetSpread_Sheet1.Columns.Get(0, 9).VerticalAlignment = CellVerticalAlignment.Center;

            // The header follows the user setting: member code when UseMemberCode is on, otherwise
            // system code. SetCell fills this column from GetIdentifyCode.
            this.targetSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value =
                (ResourceManager.UserConfig.Customer.UseMemberCode ? "会員コード" : "システムコード");
            this.targetSpread_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "顧客名";
            this.targetSpread_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "所持ポイント";
            // Each header spans a sign column and a value column, so 調整ポイント covers columns 3–4 and
            // 変更後ポイント covers columns 5–6.
            this.targetSpread_Sheet1.ColumnHeader.Cells.Get(0, 3).ColumnSpan = 2;
            this.targetSpread_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "調整ポイント";
            this.targetSpread_Sheet1.ColumnHeader.Cells.Get(0, 5).ColumnSpan = 2;
            this.targetSpread_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "変更後ポイント";

            this.targetSpread_Sheet1.Columns.Get(0).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.targetSpread_Sheet1.Columns.Get(0).Label = (ResourceManager.UserConfig.Customer.UseMemberCode ? "会員コード" : "システムコード");
            this.targetSpread_Sheet1.Columns.Get(0).Width = 73F;
            this.targetSpread_Sheet1.Columns.Get(0).Locked = true;
            this.targetSpread_Sheet1.Columns.Get(1).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.targetSpread_Sheet1.Columns.Get(1).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.targetSpread_Sheet1.Columns.Get(1).Label = "顧客名";
            this.targetSpread_Sheet1.Columns.Get(1).Width = 94F;
            this.targetSpread_Sheet1.Columns.Get(1).Locked = true;
            this.targetSpread_Sheet1.Columns.Get(2).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.targetSpread_Sheet1.Columns.Get(2).Label = "所持ポイント";
            this.targetSpread_Sheet1.Columns.Get(2).Width = 109F;
            this.targetSpread_Sheet1.Columns.Get(2).Locked = true;
            this.targetSpread_Sheet1.Columns.Get(2).HorizontalAlignment = CellHorizontalAlignment.Right;
            this.targetSpread_Sheet1.Columns.Get(3).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.targetSpread_Sheet1.Columns.Get(3).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.targetSpread_Sheet1.Columns.Get(3).Locked = true;
            this.targetSpread_Sheet1.Columns.Get(3).Width = 26F;
            this.targetSpread_Sheet1.Columns.Get(3).Border = whiteLineBorder;
            this.targetSpread_Sheet1.Columns.Get(4).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.targetSpread_Sheet1.Columns.Get(4).HorizontalAlignment = CellHorizontalAlignment.Right;
            this.targetSpread_Sheet1.Columns.Get(4).Label = "調整ポイント";
            this.targetSpread_Sheet1.Columns.Get(4).Locked = true;
            this.targetSpread_Sheet1.Columns.Get(4).Width = 102F;
            this.targetSpread_Sheet1.Columns.Get(4).Border = lightGrayLineBorder;
            this.targetSpread_Sheet1.Columns.Get(5).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.targetSpread_Sheet1.Columns.Get(5).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.targetSpread_Sheet1.Columns.Get(5).Locked = true;
            this.targetSpread_Sheet1.Columns.Get(5).Width = 26F;
            this.targetSpread_Sheet1.Columns.Get(5).Border = whiteLineBorder;
            this.targetSpread_Sheet1.Columns.Get(6).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.targetSpread_Sheet1.Columns.Get(6).HorizontalAlignment = CellHorizontalAlignment.Right;
            this.targetSpread_Sheet1.Columns.Get(6).Label = "変更後ポイント";
            this.targetSpread_Sheet1.Columns.Get(6).Width = 104F;
            this.targetSpread_Sheet1.Columns.Get(6).Locked = true;
            this.targetSpread_Sheet1.Columns.Get(6).Border = lightGrayLineBorder;
            this.targetSpread_Sheet1.Columns.Get(7).CellType = cellType;
            this.targetSpread_Sheet1.Columns.Get(7).HorizontalAlignment = CellHorizontalAlignment.Right;
            this.targetSpread_Sheet1.Columns.Get(7).Label = "換算金額";
            this.targetSpread_Sheet1.Columns.Get(7).Width = 124F;
            this.targetSpread_Sheet1.Columns.Get(7).Locked = true;
            this.targetSpread_Sheet1.Columns.Get(8).Locked = true;
            this.targetSpread_Sheet1.Columns.Get(8).Width = 23f;
            var iType = new ImageCellType();
            iType.Style = FarPoint.Win.RenderStyle.Stretch;
            // Column 8 shows the delete image that SetCell places through SpreadCellButton;
            // targetSpread_CellClick treats a click in this column as a delete.
            this.targetSpread_Sheet1.Columns.Get(8).CellType = iType;
            this.targetSpread_Sheet1.Columns.Get(8).Label = "削";
            this.targetSpread_Sheet1.Columns.Get(9).Label = "ダミー";
            this.targetSpread_Sheet1.Columns.Get(9).Locked = true;
            this.targetSpread_Sheet1.Columns.Get(9).Width = 0;
            // Column 9 is hidden and zero wide; it only carries each row's Point object.
            this.targetSpread_Sheet1.Columns.Get(9).Visible = false;

            // SpreadCellLayout
            this.targetLayout = new SpreadCellLayout(this.targetSpread, new TargetCellLayout());
            // After each layout pass, targetLayout_AfterLayout rewrites the sign columns, which
            // the layout helper may otherwise leave unset.
            this.targetLayout.AfterLayout += new System.Windows.Forms.LayoutEventHandler(this.targetLayout_AfterLayout);
        }

        /// <summary>SSの整列後に設定</summary>
        private void targetLayout_AfterLayout(object sender, LayoutEventArgs e) {
            // Loops over RowCount, not DataRowCount, so rows without a Point also get values;
            // those rows show ＋.
            for (int row = 0; row < targetSpread_Sheet1.RowCount; row++) {
                // Point here is the per-customer points record that SetCell stored in column 9,
                // not a screen coordinate.
                Point point = targetSpread_Sheet1.Cells[row, 9].Value as Point;

                // Column 3 is rebuilt from the stored adjustment, so a _Point of −30 gives －, and
                // column 5 gets ＝ on every row.
                targetSpread_Sheet1.Cells[row, 3].Value = (point != null ? GetAdjustMark(point._Point) : "＋");
                targetSpread_Sheet1.Cells[row, 5].Value = "＝";
            }
        }

        /// <summary>コントロールの値を初期化。</summary>
        private void SetInitControlValue() {

            // Replaces pointChange with fresh shop totals. AfterInsert calls this again, so the
            // totals then include the adjustments just saved.
            pointChange = pointDao.GetShopPointTotal();
            // On a DAO error the labels keep their previous text. SearchError reports the errors
            // it recognises, and the generic message covers the rest.
            if (pointDao.IsError()) {
                if (!SearchError(pointDao)) SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                return;
            }
            if (pointChange != null) {
                // The adjustment total is read only when shop totals were returned. Without them
                // the labels below read an empty PointChange and show zero.
                pointChange.AdjustPoint = pointDao.GetAdjustPointTotal();
            } else {
                // A null result falls back to an empty PointChange, so the getters below still
                // have an object and the labels show zero totals.
                pointChange = new PointChange();
            }

            this.payPointLabel.Text = GetPointString(pointChange.GetPaidTotalPoint());
            this.usedPointLabel.Text = GetPointString(pointChange.GetUsedTotalPoint());
            this.unusedPointLabel.Text = GetPointString(pointChange.GetUnusedTotalPoint());

            // No adjustment exists at load time, so both marks read ＋ and both amounts read 0Ｐ.
            decimal totalAdjustPoint = new decimal(0);
            this.adjustMark1Label.Text = GetAdjustMark(totalAdjustPoint);
            this.adjustMark2Label.Text = this.adjustMark1Label.Text;
            this.adjustPoint1Label.Text = GetPointString(Math.Abs(totalAdjustPoint));
            this.adjustPoint2Label.Text = this.adjustPoint1Label.Text;

            // Before any adjustment, the "after" labels equal the current totals.
            this.afterPayPointLabel.Text = GetPointString(pointChange.GetPaidTotalPoint());
            this.afterUsedPointLabel.Text = GetPointString(pointChange.GetUsedTotalPoint());
            this.afterUnusedPointLabel.Text = GetPointString(pointChange.GetUnusedTotalPoint());

            // At load the yen values come from PointChange's own price getters; ReCalculate
            // instead multiplies the points by PointDiscount directly.
            this.afterPayPointPriceLabel.Value = pointChange.GetPaidTotalPointDiscountPrice();
            this.afterUsedPointPriceLabel.Value = pointChange.GetUsedTotalPointDiscountPrice();
            this.afterUnusedPointPriceLabel.Value = pointChange.GetUnusedTotalPointDiscountPrice();
        }

        #endregion Constructor

        #region EventHandler

        #region ImageMenu Button

        /// <summary>
        /// 「閉」と「保」のメニュークリック
        /// </summary>
        private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e) {

            // CL closes the form; IN is the Insert item added in Initialize.
            switch (e.Id) {
                case "CL":
                    Close();
                    break;

                // Save Command
                case "IN":
                    // Saving requires the points option. Without it, the option lock dialog opens
                    // for PNT and nothing is written even if the option becomes available, so the
                    // user has to click Insert again.
                    if (ResourceManager.Option.IsPointAvailable()) {
                        this.InsertData();
                    } else {

                        this.BeginInitialize();
                        try {
                            OptionLockForm lockForm = new OptionLockForm("PNT");
                            lockForm.ShowDialog();
                            // Refreshes the title badge, because the dialog may have changed
                            // whether the option is available.
                            this.title1.IsAvailable = ResourceManager.Option.IsPointAvailable();
                        }
                        finally {
                            this.EndInitialize();
                        }
                    }
                    break;
            }
        }

        #endregion ImageMenu Button

        #region Component EventHandler

        /// <summary>ポイント調整Spin押下イベント 再計算。</summary>
        private void adjustPointNumeric_ValueChanged(object sender, EventArgs e) {
            // Any change to the adjustment re-clamps every row and refreshes the totals and the
            // menu state.
            this.ReCalculate();
        }

        /// <summary>Spreadクリック時</summary>
        private void targetSpread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e) {
            // Clicks on the column header are ignored.
            if (e.ColumnHeader) return;

            // 削除ボタンが押された場合
            if (e.Column == 8) {
                // A row without a Point in column 9 has nothing to delete. For a real row the
                // steps run in order: remove the row, decrement DataRowCount so it still matches
                // the rows holding a Point, relayout, update the count text, then recompute from
                // the rows that remain.
                if (this.targetSpread_Sheet1.Cells[e.Row, 9].Value == null) return;
                // 行削除
                this.targetSpread_Sheet1.Rows[e.Row].Remove();
                // 行数保持変数-1
                this.targetLayout.DataRowCount--;

                // Layout.want to fix layout.
                this.targetLayout.OnLayout();

                // Recount Target Count.
                this.targetCntLabel.Text = GetTargetCountString(this.targetLayout.DataRowCount);

                // Button Enabled Setting
                this.SettingControrlEnabled();

                // Recalculate
                this.ReCalculate();
            }
        }

        #endregion Component EventHandler

        /// <summary>
        /// 対象顧客検索ボタンクリック
        /// </summary>
        private void searchButton_Click(object sender, EventArgs e) {

            // BeginInitialize is paired with EndInitialize in the finally block, so that state
            // always ends, even on the early return after an initialization error.
            this.BeginInitialize();
            try {
                // 対象顧客リストを抽出する
                IList<Customer> targetList = this.GetTargetCustomers();

                // 顧客基本情報（簡易パネル・選択モード）取得
                CustomerInfoForm form = new CustomerInfoForm(
                    CustomerInfoForm.PanelMode.Easy,
                    CustomerInfoForm.FormMode.MultiSelect, targetList);

                // 初期化処理のエラー時は制御する。 
                if (form.IsInitializeError()) return;

                form.ShowDialog();

                // 詳細画面で選択の場合
                if (form.Result == DetailResult.Selected) {
                    // The dialog was given the current targets; its CustomerList replaces them
                    // entirely, because SetSelectedCustomers empties the grid first.
                    this.SetSelectedCustomers(form.CustomerList);
                    this.ReCalculate();
                    // Clears any earlier "inserted" message once the target list has changed.
                    this.messageKindLabel.MessageTypeClear();
                }
            }
            finally {
                this.EndInitialize();
            }
        }

        #endregion EventHandler

        #region ProtectedMethod

        /// <summary>SSから対象顧客リストの作成</summary>
        private IList<Customer> GetTargetCustomers() {

            // Rebuilds Customer objects from the Point objects in column 9, copying only the
            // customer code, member code and name, for rows below DataRowCount.
            IList<Customer> customerList = new List<Customer>();

            for (int i = 0; i < this.targetLayout.DataRowCount; i++) {

                Point point = (Point)targetSpread_Sheet1.Cells[i, 9].Value;
                if (point != null) {
                    Customer cust = new Customer();
                    cust.CustomerCode = point.CustomerCode;
                    cust.MemberCode = point.MemberCode;
                    cust.Name = point.CustomerName;
                    customerList.Add(cust);
                }
            }

            return customerList;
        }

        /// <summary>選択された顧客をスプレッドに設定する。</summary>
        private void SetSelectedCustomers(IList<Customer> selectedCustomerList) {

            // Brackets the per-customer DAO calls; EndCommunication runs in the finally block.
            this.BeginCommunication();
            
            targetSpread.SuspendLayout();
            try {
                #region Reset targetSpread

                // The grid is emptied first, so the new selection replaces the old one instead of
                // adding to it.
                this.targetLayout.DataRowCount = 0;
                this.targetSpread_Sheet1.RowCount = 0;

                #endregion

                Point point;

                foreach (Customer selectedCustomer in selectedCustomerList) {
                    // Because the grid was just cleared, this only skips a customer code that
                    // already appeared earlier in the same list; for example, codes A, B, A add
                    // two rows.
                    if (this.IsSelectedCustomer(selectedCustomer)) continue;

                    point = new Point();
                    point.CustomerCode = selectedCustomer.CustomerCode;
                    point.CustomerName = selectedCustomer.Name;
                    point.MemberCode = selectedCustomer.MemberCode;
                    // One DAO call per customer fetches the current point total, which the
                    // clamping and the preview depend on.
                    point.TotalPoint = this.pointDao.GetCustomerPointTotal(point.CustomerCode);
                    if (pointDao.IsError()) {
                        if (!SearchError(pointDao)) SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                        // On error the loop stops; the rows added so far stay, and the finally
                        // block still lays them out.
                        return;
                    }

                    this.SetSpread(point);
                }
            }
            finally {
                // Layout
                this.targetLayout.OnLayout();

                this.targetSpread.ResumeLayout(true);
                this.EndCommunication();
            }

            // The count text follows DataRowCount; for example, 3 added rows show 3件を表示.
            this.targetCntLabel.Text = GetTargetCountString(this.targetLayout.DataRowCount);

            // Button Enabled Setting
            this.SettingControrlEnabled();
        }


        /// <summary>登録後処理を行う。</summary>
        private void AfterInsert() {

            // Resets the screen after a save: empties the grid, re-reads the shop totals, zeroes
            // the adjustment and updates the controls, which leaves Insert disabled because no
            // rows remain.
            this.SuspendLayout();

            // Reset targetSpread
            this.targetLayout.DataRowCount = 0;
            this.targetSpread_Sheet1.RowCount = 0;

            // Layout
            this.targetLayout.OnLayout();

            // Init ControlValue
            this.SetInitControlValue();
            // Cleared after the totals are reloaded, so the next batch starts from 0.
            this.adjustPointNumeric.Value = 0;
            this.targetCntLabel.Text = GetTargetCountString(0);

            // Button Enabled Setting
            this.SettingControrlEnabled();

            this.ResumeLayout(false);
        }

        /// <summary>引数の顧客情報が選択中の顧客情報か判定する。</summary>
        /// <param name="customer">判定顧客情報</param>
        /// <returns>判定結果</returns>
        private bool IsSelectedCustomer(Customer customer) {
            // Scans every row, skips rows without a Point, and matches on CustomerCode alone.
            for (int i = 0; i < this.targetSpread_Sheet1.RowCount; i++) {
                Point point = this.targetSpread_Sheet1.Cells[i, 9].Value as Point;
                if (point == null) continue;
                if (point.CustomerCode.Equals(customer.CustomerCode)) return true;
            }
            return false;
        }

        /// <summary>ポイント計算を行う。
        /// 調整ポイント、変更後ポイントをSSにセット、
        /// 変更後所持ポイントを各Labelにセット、
        /// 再計算を行う。
        /// </summary>
        private void ReCalculate() {

            // 各対象顧客表示項目計算
            decimal adjustTotal = this.ReCalculateTargetPoint();
            // Both mark labels and both amount labels show the same total, as a sign and an
            // absolute value; a total of −10 shows － and 10Ｐ.
            this.adjustMark1Label.Text = GetAdjustMark(adjustTotal);
            this.adjustMark2Label.Text = this.adjustMark1Label.Text;
            this.adjustPoint1Label.Text = GetPointString(Math.Abs(adjustTotal));
            this.adjustPoint2Label.Text = this.adjustPoint1Label.Text;

            // 上記の値を基に計算
            decimal afterPayPoint = pointChange.GetPaidTotalPoint() + adjustTotal;
            // The distributed and unused totals both move by the adjustment total, and the used
            // total is left as loaded. For example, paid 1000, unused 400 and rows adjusted −30
            // and +20 give −10, so 990Ｐ and 390Ｐ; with PointDiscount 100 the yen values are 99000
            // and 39000.
            this.afterPayPointLabel.Text = GetPointString(afterPayPoint);
            decimal afterPayPointPrice = afterPayPoint * ResourceManager.Shop.PointDiscount;
            this.afterPayPointPriceLabel.Value = afterPayPointPrice;
            decimal afterUnusedPoint = pointChange.GetUnusedTotalPoint() + adjustTotal;
            this.afterUnusedPointLabel.Text = GetPointString(afterUnusedPoint);
            decimal afterUnusedPointPrice = afterUnusedPoint * ResourceManager.Shop.PointDiscount;
            this.afterUnusedPointPriceLabel.Value = afterUnusedPointPrice;

            // Re-evaluated because clamping can leave every row at 0, and Insert must then be
            // disabled.
            this.SettingControrlEnabled();

            return;
        }

        /// <summary>対象顧客の情報をスプレッドに表示した状態で再計算を行う。</summary>
        private decimal ReCalculateTargetPoint() {
            // Sums the clamped per-row adjustments and, along the way, writes each row's
            // Point._Point and its display columns.
            decimal adjustTotal = new decimal(0);
            for (int i = 0; i < this.targetSpread_Sheet1.RowCount; i++) {
                Point point = (Point)targetSpread_Sheet1.Cells[i, 9].Value;
                if (point == null) continue;
                
                // The cast to int drops any fraction of the spin value; the spin steps by 1.
                point._Point = (int)this.adjustPointNumeric.Value;
                // Clamp so that no customer goes below zero. TotalPoint 30 with adjustment −50
                // gives _Point −30 and a result of 0Ｐ; adjustment +20 gives _Point 20 and a result
                // of 50Ｐ.
                if (point.TotalPoint + this.adjustPointNumeric.Value < 0) {
                    point._Point = -(int)point.TotalPoint;
                }
                targetSpread_Sheet1.Cells[i, 3].Value = GetAdjustMark(point._Point);
                targetSpread_Sheet1.Cells[i, 4].Value = GetPointString(Math.Abs(point._Point));
                targetSpread_Sheet1.Cells[i, 6].Value = GetPointString(point.TotalPoint + point._Point);
                // The yen value is the resulting points times PointDiscount; 50Ｐ at 100 gives
                // 5000.
                var discountPrice = (point.TotalPoint + point._Point) * ResourceManager.Shop.PointDiscount;
                targetSpread_Sheet1.Cells[i, 7].Value = discountPrice;

                // The clamped value is summed, so the shop totals move by what is actually
                // applied.
                adjustTotal += point._Point;
            }
            return adjustTotal;
        }

        /// <summary>
        /// ボタンの有効・無効を切り替える。
        /// </summary>
        private void SettingControrlEnabled() {
            // Insert needs three things: at least one row, a nonzero adjustment, and a row whose
            // clamped _Point is nonzero. An adjustment of −10 over customers who all hold 0 points
            // clamps every row to 0 and leaves Insert disabled.
            if (targetLayout.DataRowCount > 0) {
                // 対象顧客リストが存在していたら付与や、ポイント調整が可能となる。
                this.adjustPointNumeric.Enabled = true;
                if (this.adjustPointNumeric.Value != 0 && this.IsExistTargetCustomer()) {
                    // 調整値が０でない かつ
                    // 調整対象者が存在する場合 付与・削除を可能とする。
                    this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, true);
                } else {
                    // 付与・削除できない。
                    this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);
                }
            } else {
                // 対象顧客リストが無ければポイント調整できない、付与も不可。
                this.adjustPointNumeric.Enabled = false;
                // With no rows, the adjustment input is disabled as well.
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);
            }
        }

        /// <summary>対象顧客存在チェックを行う。</summary>
        private bool IsExistTargetCustomer() {
            // Counts rows below DataRowCount whose clamped adjustment is nonzero; any count above
            // zero returns true.
            int cnt = 0;
            for (int row = 0; row < targetLayout.DataRowCount; row++) {
                //調整ポイントが0でない場合はそのカウントを増やす。
                Point point = (Point)targetSpread_Sheet1.Cells[row, 9].Value;
                if (point._Point != 0) {
                    cnt++;
                }
            }

            // 調整対象者が１人でもいれば...
            if (cnt > 0) {
                return true;
            }
            else {
                return false;
            }
        }

        #endregion ProtectedMethod

        #region PrivateMethod

        #region Common

        /// <summary>対象顧客数表示ラベル用文字列取得。</summary>
        /// <param name="cnt">対象処理数</param>
        private string GetTargetCountString(int cnt) {
            // For example, 3 becomes 3件を表示.
            return cnt.ToString() + "件を表示";
        }

        #endregion Common

        #region Transaction

        /// <summary>データを登録する
        /// 対象顧客 
        /// 対象ポイント  
        /// 調整ポイント（０を除く）
        /// 変更後ポイント
        /// を登録する
        /// </summary>
        private void InsertData() {

            // Only rows with a nonzero _Point are saved. Each gets a new sequence,
            // PointKind.Control and the current time, and the list is then written with a single
            // Insert call.
            this.BeginCommunication();
            try {

                //targetListの要素はSpreadのCellから取得する。
                IList<Point> targetList = new List<Point>();
                for (int row = 0; row < targetLayout.DataRowCount; row++) {
                    Point point = (Point)targetSpread_Sheet1.Cells[row, 9].Value;
                    if (point._Point != 0) { // 調整ポイント->adjust
                        // The sequence is fetched per point before the batch insert, so an error
                        // here returns before anything is written.
                        var sequence = pointDao.GetNewSequence(point);
                        if (pointDao.IsError()) {
                            if (!SearchError(pointDao)) SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                            return;
                        }
                        point.Sequence = sequence;
                        point.PointKind = PointKind.Control;
                        // 対象日時は現在日時とする
                        point.TargetDatetime = DateTime.Now;
                        targetList.Add(point);
                    }
                }

                // 登録処理
                pointDao.Insert(targetList);

                // 登録エラーの場合
                if (InsertError(pointDao)) return;

                // DetailResult設定(未選択状態になる対策で設定)
                this.Result = DetailResult.Inserted;

                // After a successful insert, a usage history row records the point update, with
                // mail text built from the number of saved rows.
                InternalFuncUseHistoryDao dao = InternalFuncUseHistoryDao.Create();
                InternalFuncUseHistory his = new InternalFuncUseHistory();
                his.FuncUseKind = new Cloud.SalonFactory.Common.Types.FuncUseKind(FuncKind.Point, OperationKind.Update); //主たる機能ID XX:ポイント変更
                his.MailContents = his.FuncUseKind.GetMailContents(dao.GetPointUpdateMailDetail(targetList.Count));
                dao.Insert(his);

                // 登録後操作
                this.AfterInsert();
                // The success message is set after AfterInsert has reset the screen.
                this.messageKindLabel.SetMessageType(MessageType.Inserted);

            } finally {
                this.EndCommunication();
            }
        }

        #endregion Transaction

        #region Common SpreadSetting

        /// <summary>対象顧客のスプレッドを設定する</summary>
        /// <param name="point">ポイント情報</param>
        private void SetSpread(Point point) {

            // nullチェック
            if (point == null) return;

            SheetView sheet = null;
            sheet = targetSpread_Sheet1;

            // DataRowCount and RowCount are raised together, so the new row's index is
            // DataRowCount − 1.
            this.targetLayout.DataRowCount++;
            sheet.RowCount++;
            SetCell(sheet, this.targetLayout.DataRowCount - 1, point);
        }

        /// <summary>Cellにデータをセットする。</summary>
        /// <param name="row">対象行</param>
        private void SetCell(SheetView sheet, int row, Point point) {

            // Same clamp as ReCalculateTargetPoint: Math.Max(−50, −30) gives −30 for a customer
            // holding 30 points, so the new row already reflects the current adjustment.
            point._Point = (int)Math.Max(adjustPointNumeric.Value, point.TotalPoint * -1);

            // The header chosen in DesignTargetSpread names this column as member code or system
            // code.
            sheet.Cells[row, 0].Value = point.GetIdentifyCode();
            // Concatenating an empty string turns a null name into empty text.
            sheet.Cells[row, 1].Value = point.CustomerName + "";
            sheet.Cells[row, 2].Value = GetPointString(point.TotalPoint);
            sheet.Cells[row, 3].Value = GetAdjustMark(point._Point);
            sheet.Cells[row, 4].Value = GetPointString(Math.Abs(point._Point));
            sheet.Cells[row, 5].Value = "＝";
            sheet.Cells[row, 6].Value = GetPointString(point._Point + point.TotalPoint);
            // The yen value is the resulting points times PointDiscount, as in
            // ReCalculateTargetPoint.
            sheet.Cells[row, 7].Value = (point._Point + point.TotalPoint) * (decimal)ResourceManager.Shop.PointDiscount;
            // Places the delete button in column 8 with the id DL.
            this.targetSpreadCellButton.SetButton(row, 8, "DL");
            // The Point is stored last and becomes the row's data; every other method reads the
            // customers back from this cell.
            sheet.Cells[row, 9].Value = point;
        }

        #endregion Common SpreadSetting

        /// <summary>ポイント文字列を取得する。</summary>
        /// <param name="point">対象ポイント</param>
        /// <returns>ポイント文字列</returns>
        private string GetPointString(object point) {
            // Plain ToString followed by Ｐ, so 1500 shows as 1500Ｐ with no separators and a
            // negative value keeps its minus sign; callers pass Math.Abs for adjustments because
            // the sign is shown separately.
            return point.ToString() + "Ｐ";
        }

        /// <summary>ポイント調整値から符号文字列を取得する
        /// +:　＋ -:　－
        /// </summary>
        /// <param name="adjustPoint">調整ポイント</param>
        /// <returns>ポイント符号文字列</returns>
        private string GetAdjustMark(decimal adjustPoint) {
            // Zero counts as ＋.
            return (adjustPoint >= 0 ? "＋" : "－");
        }

        /// <summary>SSレイアウトクラス。
        /// Class for general purpose to adjust the column width of Spread according to the cell extent.
        /// </summary>
        private class TargetCellLayout : CellLayoutBase {

            /// <summary>レイアウトリストの初期化を行う。</summary>
            protected override void InitializeLayoutList() {

                // Adds one Layout per column index 0–9, matching the ten sheet columns; only the
                // entry for column 1 passes true, and the last entry is zero wide for hidden
                // column 9.
                base.InitializeLayoutList();

                this.layoutList = new HashtableList();
                int i = 0;

                this.layoutList.Add(i++, new Layout(150.0f * 0.5f, false));
                this.layoutList.Add(i++, new Layout(160.0f * 0.5f, true));
                this.layoutList.Add(i++, new Layout(105.0f, false));
                this.layoutList.Add(i++, new Layout(26f, false));
                this.layoutList.Add(i++, new Layout(105.0f, false));
                this.layoutList.Add(i++, new Layout(26f, false));
                this.layoutList.Add(i++, new Layout(105.0f, false));
                this.layoutList.Add(i++, new Layout(125.0f, false));
                this.layoutList.Add(i++, new Layout(20.0f, false));
                this.layoutList.Add(i++, new Layout(0f, false));

                // Rows are 20 high, and rowPad is turned on.
                this.rowHeight = 20f;
                this.rowPad = true;
            }
        }

        #endregion PrivateMethod
    }
}
