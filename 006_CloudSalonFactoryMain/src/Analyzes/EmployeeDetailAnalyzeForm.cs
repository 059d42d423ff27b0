/*
 * Shows one staff member's analysis: sales per period and menu category, the customers they served
 * as main staff, overall slip totals, and sales per menu with service counts per charge category.
 * The constructors store the staff member, the period kind, its range and the menu kind lists.
 * Initialize then builds the three grids, works out dateRange, reloads the staff record and, when
 * the analysis option is on, runs four searches in a fixed order. Clicking a header in the
 * customer grid adds multi-key sorting through hidden columns placed after the seven data columns;
 * the order button removes those columns and restores the load order. The field button rebuilds
 * the sales grid's columns and re-queries, and the DM button passes the listed customer codes to a
 * DM list dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using log4net;
using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Main.Common;
using MathUtil = Cloud.Commons.MathUtil;

namespace Cloud.SalonFactory.Main.Analyzes
{
    /// <summary>
    /// スタッフ個別分析フォーム
    /// </summary>
    public class EmployeeDetailAnalyzeForm : SalonFactoryFormBase
    {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Designer-owned component container; Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
        private Cloud.SalonFactory.Client.Controls.Frame2 frame22;
        private Cloud.SalonFactory.Client.Controls.ToolTipLabel nameLabel;
        private Cloud.SalonFactory.Client.Controls.ToolTipLabel enterDateLabel;
        private System.Windows.Forms.Label termLabel;
        private System.Windows.Forms.Label termUnitLabel;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Sales grid with two header rows: row 0 holds a menu-kind group label spanning that
        /// group's field columns, and row 1 holds each field name.
        /// </summary>
        private Cloud.SalonFactory.Main.Common.FpSpread2 slipMenuSpread;
        private FarPoint.Win.Spread.SheetView slipMenuSpread_Sheet;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Per-menu grid: six fixed columns, then one column per charge category added at search
        /// time.
        /// </summary>
        private Cloud.SalonFactory.Main.Common.FpSpread2 menuSlipChargeSpread;
        private FarPoint.Win.Spread.SheetView menuSlipChargeSpread_Sheet1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Customer grid: seven fixed data columns (0 to 6), plus the hidden sort columns that
        /// customerSpread_CellClick adds after them.
        /// </summary>
        private Cloud.SalonFactory.Main.Common.FpSpread2 customerSpread;
        private FarPoint.Win.Spread.SheetView customerSpread_Sheet1;
        private System.Windows.Forms.Label label3;
        private Cloud.SalonFactory.Client.Controls.ButtonS fieldButtonS;
        private Cloud.SalonFactory.Client.Controls.Button dmButton;
        private Cloud.SalonFactory.Client.Controls.Button orderButton;
        /// <summary>
        /// This label and the three count and price labels below keep their designer text until
        /// SetTotalSlipChargeAnalyze runs with a non-null result.
        /// </summary>
        private System.Windows.Forms.Label slipDateRangeLabel;
        private System.Windows.Forms.Label totalCustomerCountLabel;
        private System.Windows.Forms.Label netCustomerCountLabel;
        private System.Windows.Forms.Label slipTotalPriceLabel;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here, and only on the disposing path; the base
            // class is called in every case.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeDetailAnalyzeForm));
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.totalCustomerCountLabel = new System.Windows.Forms.Label();
            this.netCustomerCountLabel = new System.Windows.Forms.Label();
            this.slipTotalPriceLabel = new System.Windows.Forms.Label();
            this.slipDateRangeLabel = new System.Windows.Forms.Label();
            this.orderButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.dmButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.fieldButtonS = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.customerSpread = new Cloud.SalonFactory.Main.Common.FpSpread2();
            this.customerSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label3 = new System.Windows.Forms.Label();
            this.menuSlipChargeSpread = new Cloud.SalonFactory.Main.Common.FpSpread2();
            this.menuSlipChargeSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label4 = new System.Windows.Forms.Label();
            this.slipMenuSpread = new Cloud.SalonFactory.Main.Common.FpSpread2();
            this.slipMenuSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.label1 = new System.Windows.Forms.Label();
            this.termLabel = new System.Windows.Forms.Label();
            this.termUnitLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.frame22 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.nameLabel = new Cloud.SalonFactory.Client.Controls.ToolTipLabel();
            this.enterDateLabel = new Cloud.SalonFactory.Client.Controls.ToolTipLabel();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orderButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dmButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldButtonS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSpread_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuSlipChargeSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuSlipChargeSpread_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenuSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenuSpread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame22)).BeginInit();
            this.frame22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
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
            this.frame1.Controls.Add(this.totalCustomerCountLabel);
            this.frame1.Controls.Add(this.netCustomerCountLabel);
            this.frame1.Controls.Add(this.slipTotalPriceLabel);
            this.frame1.Controls.Add(this.slipDateRangeLabel);
            this.frame1.Controls.Add(this.orderButton);
            this.frame1.Controls.Add(this.dmButton);
            this.frame1.Controls.Add(this.fieldButtonS);
            this.frame1.Controls.Add(this.customerSpread);
            this.frame1.Controls.Add(this.label3);
            this.frame1.Controls.Add(this.menuSlipChargeSpread);
            this.frame1.Controls.Add(this.label4);
            this.frame1.Controls.Add(this.slipMenuSpread);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.termLabel);
            this.frame1.Controls.Add(this.termUnitLabel);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.frame22);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Location = new System.Drawing.Point(12, 83);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(992, 599);
            this.frame1.TabIndex = 3;
            // 
            // totalCustomerCountLabel
            // 
            this.totalCustomerCountLabel.AutoSize = true;
            this.totalCustomerCountLabel.Location = new System.Drawing.Point(844, 56);
            this.totalCustomerCountLabel.Name = "totalCustomerCountLabel";
            this.totalCustomerCountLabel.Size = new System.Drawing.Size(27, 12);
            this.totalCustomerCountLabel.TabIndex = 264;
            this.totalCustomerCountLabel.Text = "0 人";
            // 
            // netCustomerCountLabel
            // 
            this.netCustomerCountLabel.AutoSize = true;
            this.netCustomerCountLabel.Location = new System.Drawing.Point(796, 56);
            this.netCustomerCountLabel.Name = "netCustomerCountLabel";
            this.netCustomerCountLabel.Size = new System.Drawing.Size(27, 12);
            this.netCustomerCountLabel.TabIndex = 263;
            this.netCustomerCountLabel.Text = "0 人";
            // 
            // slipTotalPriceLabel
            // 
            this.slipTotalPriceLabel.AutoSize = true;
            this.slipTotalPriceLabel.Location = new System.Drawing.Point(796, 37);
            this.slipTotalPriceLabel.Name = "slipTotalPriceLabel";
            this.slipTotalPriceLabel.Size = new System.Drawing.Size(27, 12);
            this.slipTotalPriceLabel.TabIndex = 262;
            this.slipTotalPriceLabel.Text = "0 円";
            // 
            // slipDateRangeLabel
            // 
            this.slipDateRangeLabel.AutoSize = true;
            this.slipDateRangeLabel.Location = new System.Drawing.Point(710, 20);
            this.slipDateRangeLabel.Name = "slipDateRangeLabel";
            this.slipDateRangeLabel.Size = new System.Drawing.Size(17, 12);
            this.slipDateRangeLabel.TabIndex = 261;
            this.slipDateRangeLabel.Text = "―";
            // 
            // orderButton
            // 
            this.orderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.orderButton.ForeImage = null;
            this.orderButton.Location = new System.Drawing.Point(835, 101);
            this.orderButton.Name = "orderButton";
            this.orderButton.Size = new System.Drawing.Size(120, 32);
            this.orderButton.TabIndex = 260;
            this.orderButton.Text = "並び順の初期化";
            this.orderButton.Click += new System.EventHandler(this.orderButton_Click);
            // 
            // dmButton
            // 
            this.dmButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dmButton.ForeImage = null;
            this.dmButton.Location = new System.Drawing.Point(712, 101);
            this.dmButton.Name = "dmButton";
            this.dmButton.Size = new System.Drawing.Size(120, 32);
            this.dmButton.TabIndex = 259;
            this.dmButton.Text = "DM対象に追加";
            this.dmButton.Click += new System.EventHandler(this.dmButton_Click);
            // 
            // fieldButtonS
            // 
            this.fieldButtonS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fieldButtonS.Location = new System.Drawing.Point(244, 109);
            this.fieldButtonS.Name = "fieldButtonS";
            this.fieldButtonS.Size = new System.Drawing.Size(102, 22);
            this.fieldButtonS.TabIndex = 258;
            this.fieldButtonS.Text = "表示項目の選択";
            this.fieldButtonS.Click += new System.EventHandler(this.fieldButtonS_Click);
            // 
            // customerSpread
            // 
            this.customerSpread.AccessibleDescription = "customerSpread, Sheet1, Row 0, Column 0, ";
            this.customerSpread.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.customerSpread.BackColor = System.Drawing.Color.White;
            this.customerSpread.Location = new System.Drawing.Point(365, 134);
            this.customerSpread.Name = "customerSpread";
            this.customerSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.customerSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.customerSpread_Sheet1});
            this.customerSpread.Size = new System.Drawing.Size(589, 216);
            this.customerSpread.TabIndex = 257;
            // 
            // customerSpread_Sheet1
            // 
            this.customerSpread_Sheet1.Reset();
            this.customerSpread_Sheet1.SheetName = "Sheet1";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(363, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 256;
            this.label3.Text = "担当顧客集計";
            // 
            // menuSlipChargeSpread
            // 
            this.menuSlipChargeSpread.AccessibleDescription = "menuSlipChargeSpread, Sheet1, Row 0, Column 0, ";
            this.menuSlipChargeSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.menuSlipChargeSpread.BackColor = System.Drawing.Color.White;
            this.menuSlipChargeSpread.Location = new System.Drawing.Point(365, 383);
            this.menuSlipChargeSpread.Name = "menuSlipChargeSpread";
            this.menuSlipChargeSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.menuSlipChargeSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.menuSlipChargeSpread_Sheet1});
            this.menuSlipChargeSpread.Size = new System.Drawing.Size(589, 184);
            this.menuSlipChargeSpread.TabIndex = 255;
            // 
            // menuSlipChargeSpread_Sheet1
            // 
            this.menuSlipChargeSpread_Sheet1.Reset();
            this.menuSlipChargeSpread_Sheet1.SheetName = "Sheet1";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(363, 368);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 12);
            this.label4.TabIndex = 254;
            this.label4.Text = "担当メニュー集計";
            // 
            // slipMenuSpread
            // 
            this.slipMenuSpread.AccessibleDescription = "slipMenuSpread, Sheet1";
            this.slipMenuSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.slipMenuSpread.BackColor = System.Drawing.Color.White;
            this.slipMenuSpread.Location = new System.Drawing.Point(30, 134);
            this.slipMenuSpread.Name = "slipMenuSpread";
            this.slipMenuSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.slipMenuSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.slipMenuSpread_Sheet});
            this.slipMenuSpread.Size = new System.Drawing.Size(316, 433);
            this.slipMenuSpread.TabIndex = 253;
            // 
            // slipMenuSpread_Sheet
            // 
            this.slipMenuSpread_Sheet.Reset();
            this.slipMenuSpread_Sheet.SheetName = "Sheet1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(28, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 12);
            this.label1.TabIndex = 252;
            this.label1.Text = "売上";
            // 
            // termLabel
            // 
            this.termLabel.AutoSize = true;
            this.termLabel.Location = new System.Drawing.Point(124, 86);
            this.termLabel.Name = "termLabel";
            this.termLabel.Size = new System.Drawing.Size(55, 12);
            this.termLabel.TabIndex = 251;
            this.termLabel.Text = "termLabel";
            // 
            // termUnitLabel
            // 
            this.termUnitLabel.AutoSize = true;
            this.termUnitLabel.Location = new System.Drawing.Point(124, 66);
            this.termUnitLabel.Name = "termUnitLabel";
            this.termUnitLabel.Size = new System.Drawing.Size(76, 12);
            this.termUnitLabel.TabIndex = 250;
            this.termUnitLabel.Text = "termUnitLabel";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(28, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 249;
            this.label2.Text = "分析対象期間";
            // 
            // frame22
            // 
            this.frame22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame22.BackColor = System.Drawing.Color.White;
            this.frame22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame22.BackgroundImage")));
            this.frame22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame22.Controls.Add(this.nameLabel);
            this.frame22.Controls.Add(this.enterDateLabel);
            this.frame22.Location = new System.Drawing.Point(230, 20);
            this.frame22.Name = "frame22";
            this.frame22.Size = new System.Drawing.Size(396, 37);
            this.frame22.TabIndex = 238;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoEllipsis = true;
            this.nameLabel.AutoSize = true;
            this.nameLabel.BackColor = System.Drawing.Color.White;
            this.nameLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.nameLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.nameLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.nameLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.nameLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.nameLabel.Location = new System.Drawing.Point(25, 11);
            this.nameLabel.MaximumSize = new System.Drawing.Size(150, 14);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(59, 12);
            this.nameLabel.TabIndex = 252;
            this.nameLabel.Text = "nameLabel";
            this.nameLabel.WordWrap = false;
            // 
            // enterDateLabel
            // 
            this.enterDateLabel.AutoEllipsis = true;
            this.enterDateLabel.AutoSize = true;
            this.enterDateLabel.BackColor = System.Drawing.Color.White;
            this.enterDateLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.enterDateLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Default;
            this.enterDateLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.enterDateLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.enterDateLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.enterDateLabel.Location = new System.Drawing.Point(195, 11);
            this.enterDateLabel.MaximumSize = new System.Drawing.Size(240, 14);
            this.enterDateLabel.Name = "enterDateLabel";
            this.enterDateLabel.Size = new System.Drawing.Size(82, 12);
            this.enterDateLabel.TabIndex = 251;
            this.enterDateLabel.Text = "enterDateLabel";
            this.enterDateLabel.WordWrap = false;
            // 
            // title1
            // 
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(182, 27);
            this.title1.TabIndex = 233;
            this.title1.TabStop = false;
            this.title1.Text = "スタッフ個別分析";
            this.title1.TitleImage = Cloud.SalonFactory.Main.Properties.Resources.SlipIcon;
            // 
            // defaultMenu
            // 
            this.defaultMenu.ActiveControl = null;
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(1014, 80);
            this.defaultMenu.TabIndex = 2;
            this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
            // 
            // EmployeeDetailAnalyzeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 694);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.defaultMenu);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "EmployeeDetailAnalyzeForm";
            this.Text = "スタッフ個別分析";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orderButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dmButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldButtonS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSpread_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuSlipChargeSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.menuSlipChargeSpread_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenuSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenuSpread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame22)).EndInit();
            this.frame22.ResumeLayout(false);
            this.frame22.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region フィールド

        /// <summary>
        /// Key of the last period row that SlipMenuSearch adds after the real periods; records
        /// whose DateText equals this key fill that "合計" row.
        /// </summary>
        private const string SUM = "*";

        // DAO
        private AnalyzeDao analyzeDao = AnalyzeDao.Create();

        /// <summary>
        /// Supplies the per-period, per-kind rows for SlipMenuSearch; the analyzeDao above serves
        /// the customer, total and menu searches, and each caller checks IsError after every call.
        /// </summary>
        private EmployeeAnalyzeDao employeeAnalyzeDao = EmployeeAnalyzeDao.Create();

        /// <summary>
        /// Used only to reload the full staff record by code in Initialize.
        /// </summary>
        private EmployeeDao employeeDao = EmployeeDao.Create();

        /// <summary>
        /// Resolves each menu key in MenuSlipChargeSearch to its kind, group code and short name.
        /// </summary>
        private MenuDao menuDao = MenuDao.Create();

        /// <summary>
        /// Supplies the charge-category list that becomes extra columns, and the menu group names.
        /// </summary>
        private CommonNameDao commonNameDao = CommonNameDao.Create();

        /// <summary>
        /// 検索したかどうかのフラグ
        /// </summary>
        private bool searched;

        /// <summary>
        /// 分析共設定
        /// </summary>
        private AnalyzeSetting analyzeSetting;

        /// <summary>
        /// スタッフ
        /// </summary>
        private Employee employee;

        #region クラスセットフィールド

        /// <summary>
        /// 個・週単位種別
        /// </summary>
        private YMWDTKind ymwdtKind;

        /// <summary>
        /// 個・週指定集計日範囲
        /// </summary>
        private MultiDateRange multiDateRange;

        /// <summary>
        /// 年・週指定集計日範囲
        /// </summary>
        private YearWeekRange yearWeekRange;

        /// <summary>
        /// 日範囲
        /// </summary>
        private DateRange dateRange;

        /// <summary>
        /// メニュー合計区分リスト
        /// </summary>
        private IList<MenuCollectionKind> menuCollectionKindList;

        /// <summary>
        /// メニュー区分リスト
        /// </summary>
        private IList<MenuKind> menuKindList;

        #endregion

        #endregion

        #region 生成／破棄

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="employee">スタッフ</param>
        /// <param name="ymwdtKind">年月週日種別</param>
        /// <param name="yearWeekRange">年月範囲</param>
        /// <param name="menuCollectionKindList">メニュー合計区分リスト</param>
        /// <param name="menuKindList">メニュー区分リスト</param>
        public EmployeeDetailAnalyzeForm(Employee employee, YMWDTKind ymwdtKind, YearWeekRange yearWeekRange, IList<MenuCollectionKind> menuCollectionKindList, IList<MenuKind> menuKindList) : base()
        {
            // The fields must be set before Initialize, which reads all of them. This overload
            // leaves multiDateRange null, so it is the one to use for a week kind, because
            // Initialize reads yearWeekRange only when IsWeek() is true.
            this.employee = employee;
            this.ymwdtKind = ymwdtKind;
            this.yearWeekRange = yearWeekRange;
            this.menuCollectionKindList = menuCollectionKindList;
            this.menuKindList = menuKindList;
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="employee">スタッフ</param>
        /// <param name="ymwdtKind">年月週日種別</param>
        /// <param name="multiDateRange">年月範囲</param>
        /// <param name="menuCollectionKindList">メニュー合計区分リスト</param>
        /// <param name="menuKindList">メニュー区分リスト</param>
        public EmployeeDetailAnalyzeForm(Employee employee, YMWDTKind ymwdtKind, MultiDateRange multiDateRange, IList<MenuCollectionKind> menuCollectionKindList, IList<MenuKind> menuKindList) : base()
        {
            // This overload leaves yearWeekRange null; Initialize reads multiDateRange for every
            // kind that is neither week nor none, so a week kind must not come through here.
            this.employee = employee;
            this.ymwdtKind = ymwdtKind;
            this.multiDateRange = multiDateRange;
            this.menuCollectionKindList = menuCollectionKindList;
            this.menuKindList = menuKindList;
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// 初期化する
        /// </summary>
        private void Initialize()
        {
            // 分析共設定
            AnalyzeSettingDao analyzeSettingDao = AnalyzeSettingDao.Create();
            // A clone is taken so that edits cannot reach the cached setting; with no cache,
            // defaults are used. GetDays needs this for week numbering, so it must be set before
            // any search runs.
            this.analyzeSetting = analyzeSettingDao.Cache == null ? new AnalyzeSetting() : analyzeSettingDao.Cache.Clone();

            // Paired with ResumeLayout and PerformLayout at the end, so the grid rebuilds and
            // searches below do not trigger layout passes one at a time.
            SuspendLayout();

            // 画面の初期化
            this.InitializeForm(Text);

            // スプレッドの初期化
            InitializeSpread(slipMenuSpread);
            InitializeSpread(customerSpread);
            InitializeSpread(menuSlipChargeSpread);

            // フィールドリストのコピー
            CopyEmployeeAnalyzeFieldList();

            // スプレッドのデザイン
            DesignSlipMenuSpread();
            DesignCustomerSpread();
            DesignMenuSlipChargeSpread();

            // The same option check gates the searches further down, so when the option is off the
            // title shows unavailable and the grids stay empty.
            title1.IsAvailable = ResourceManager.Option.IsAnalyzeAvailable();

			// The constructor's instance only needs EmployeeCode; from here on the form uses the
			// full record, including the Name and EnterDate that SetEmployee shows.
			this.employee = employeeDao.GetFullEmployee(employee.EmployeeCode);

			// This branch decides dateRange, which every later search and GetDays depend on, and
			// fills the two period labels.
			if (this.ymwdtKind.IsWeek())
			{

				YearWeekRangeControl yearWeekRangeControl = new YearWeekRangeControl();
				// The control is used only to render the week range as label text; it is never
				// added to the form.
				yearWeekRangeControl.SetYearWeekRange(this.yearWeekRange);

                this.termUnitLabel.Text = "集計単位 ： " + this.ymwdtKind.Name;
				this.termLabel.Text = "集計期間 ： " + yearWeekRangeControl.GetText();

                this.dateRange = this.yearWeekRange.CreateBetweenDateRange();
			}
            else if (this.ymwdtKind.IsNone())
			{
                // For the none kind the range becomes a default DateRange instead of null, so
                // GetConditionsList still sends that range's dates and kind.
                this.termUnitLabel.Text = "集計期間 ： すべて";
                this.termLabel.Text = "";

                this.dateRange = new DateRange();
			}
			else
            {
				// As with the week control, this control only turns multiDateRange into text at
				// the precision chosen below.
				DateYMDRangeControl dateYMDRangeControl = new DateYMDRangeControl();
                dateYMDRangeControl.SetMultiDateRange(this.multiDateRange);

				// Y shows the year only, M shows year and month, and D and T both show the full
				// date; any other kind keeps the control's default mode.
				switch (ymwdtKind.Kind)
				{

					case "Y":

						dateYMDRangeControl.Mode = DateYMD.DateMode.Y;

						break;

					case "M":

						dateYMDRangeControl.Mode = DateYMD.DateMode.YM;

						break;

					case "D":

					case "T":

						dateYMDRangeControl.Mode = DateYMD.DateMode.YMD;

						break;

				}

				this.termUnitLabel.Text = "集計単位 ： " + this.ymwdtKind.Name;
				this.termLabel.Text = "集計期間 ： " + dateYMDRangeControl.GetText();

                // Non-week kinds take their query range from multiDateRange, as a Between range.
                this.dateRange = this.multiDateRange.CreateBetweenDateRange();
			}

            // Called after the reload so that the labels use the complete staff record.
            SetEmployee(this.employee);

            // 担当別のスプレッドの先頭列
            NewSlipMenuSpread();

            // The columns built by NewSlipMenuSpread must exist before SlipMenuSearch fills rows.
            // Each search returns early on its own DAO error, so one failing grid does not stop
            // the others.
            if (ResourceManager.Option.IsAnalyzeAvailable())
            {
                SlipMenuSearch();
                CustomerSearch();
                TotalSearch();
                MenuSlipChargeSearch();
            }

			ResumeLayout(false);
			PerformLayout();
        }

        /// <summary>
        /// 担当別のスプレッドのデザインをする
        /// </summary>
        private void DesignSlipMenuSpread()
        {
            // Repeats the designer settings for this grid, then resets its structure so that
            // NewSlipMenuSpread and SlipMenuSearch start from an empty sheet.
            this.slipMenuSpread.AccessibleDescription = "slipMenuSpread, Sheet1";
            this.slipMenuSpread.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.slipMenuSpread.BackColor = System.Drawing.Color.White;
            this.slipMenuSpread.Name = "slipMenuSpread";
            this.slipMenuSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.slipMenuSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.slipMenuSpread_Sheet});
            this.slipMenuSpread.TabIndex = 245;

            this.slipMenuSpread_Sheet.SheetName = "Sheet1";
            this.slipMenuSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Two header rows: row 0 for group labels (SetColumnProperty with two arguments) and
            // row 1 for field labels (the overload with a width).
            this.slipMenuSpread_Sheet.ColumnHeader.RowCount = 2;
            this.slipMenuSpread_Sheet.ColumnCount = 0;
            this.slipMenuSpread_Sheet.RowCount = 0;
            this.slipMenuSpread_Sheet.RowHeader.Visible = true;
            this.slipMenuSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            this.slipMenuSpread.SetViewportLeftColumn(0, 0, 14);
            this.slipMenuSpread.SetActiveViewport(0, 1, 0);
        }

        /// <summary>
        /// 担当別のスプレッド取得
        /// </summary>
		private void NewSlipMenuSpread()
		{
		    // Dropping every column first makes the method safe to call again after the field
		    // selection changes; without it, new columns would pile up after the old ones.
		    this.slipMenuSpread_Sheet.ColumnCount = 0;

            // A field gets a column only if it is both in the configured list and present in the
            // freshly initialized field table.
            EmployeeDetailAnalyzeFieldList fieldList = new EmployeeDetailAnalyzeFieldList();
            fieldList.InitializeFieldTableList();

            HashtableList fieldTableList = fieldList.FieldTableList;
            IList<string> colList = fieldList.GetConfigCols();
            int fCols = colList.Count;

		    int index = 0;
		    // Column order is: collection kinds that are not goods, then every menu kind, then
		    // goods collection kinds. SlipMenuSearch builds colKindList in exactly this order, and
		    // the two must stay in step or values land under the wrong headers.
		    foreach (MenuCollectionKind col in this.menuCollectionKindList)
		    {

                if (col.IsGoods()) continue;

                foreach (string field in colList)
                {

                    if (!fieldTableList.ContainsKey(field)) continue;

                    // The sheet grows one column at a time, so index always names the column just
                    // added.
                    this.slipMenuSpread_Sheet.ColumnCount += 1;

                    // The group label is written on every column of the group, but the span set
                    // after the loop makes the first one show across the whole group.
                    AddFieldGroup(index, col);
                    AddField(index, field);

                    index++;
                }

                if (fCols > 0)
                {
                    // Spans the group label over the fCols columns just added. Example: with three
                    // fields and a group starting at column 3, index is 6 after the loop, so
                    // header cell (0, 3) spans three columns.
                    this.slipMenuSpread_Sheet.ColumnHeader.Cells.Get(0, index - fCols).ColumnSpan = fCols;
                }
		    }

            foreach (MenuKind col in this.menuKindList)
            {

                foreach (string field in colList)
                {

                    if (!fieldTableList.ContainsKey(field)) continue;

                    this.slipMenuSpread_Sheet.ColumnCount += 1;

                    // Menu kinds use their own Name as the group label instead of the fixed total
                    // names in AddFieldGroup.
                    SetColumnProperty(index, col.Name);
                    AddField(index, field);

                    index++;
                }

                if (fCols > 0)
                {
                    this.slipMenuSpread_Sheet.ColumnHeader.Cells.Get(0, index - fCols).ColumnSpan = fCols;
                }
            }

            foreach (MenuCollectionKind col in this.menuCollectionKindList)
            {

                if (!col.IsGoods()) continue;

                foreach (string field in colList)
                {

                    if (!fieldTableList.ContainsKey(field)) continue;

                    this.slipMenuSpread_Sheet.ColumnCount += 1;

                    AddFieldGroup(index, col);
                    AddField(index, field);

                    index++;
                }

                if (fCols > 0)
                {
                    this.slipMenuSpread_Sheet.ColumnHeader.Cells.Get(0, index - fCols).ColumnSpan = fCols;
                }
            }
		}

        /// <summary>
        /// 項目グループを追加する
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="col">見出しキー</param>
        private void AddFieldGroup(int index, MenuCollectionKind col)
        {

            // Only ALL, SVC and GDS get a label; any other collection kind leaves its group header
            // cell blank.
            switch (col.Kind)
            {

                case "ALL":

                    SetColumnProperty(index, "全合計");

                    break;

                case "SVC":

                    SetColumnProperty(index, "施術合計");

                    break;

                case "GDS":

                    SetColumnProperty(index, "物販合計");

                    break;

            }
        }

        /// <summary>
        /// 列の属性設定をする
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="colName">列名</param>
        private void SetColumnProperty(int index, string colName)
        {
            // Writes to header row 0, the group row, and sets a centred, locked text column.
            // AddField, called straight after, overwrites the Label, cell type and alignment with
            // the field's own values.
            this.slipMenuSpread_Sheet.ColumnHeader.Cells.Get(0, index).Value = colName;
            this.slipMenuSpread_Sheet.Columns.Get(index).Label = colName;
            this.slipMenuSpread_Sheet.Columns.Get(index).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.slipMenuSpread_Sheet.Columns.Get(index).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.slipMenuSpread_Sheet.Columns.Get(index).Locked = true;
        }

        /// <summary>
        /// 項目を追加する
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="col">見出しキー</param>
        private void AddField(int index, string col)
        {
            // Field keys here must match the ones in GetEmployeeAnalyzeValue. TPrice gets a
            // currency cell type, while the other two stay text. An unknown key leaves the column
            // as the group call set it.
            switch (col)
            {

                case "TCount":

                    SetColumnProperty(index, "主担当", 60, FarPoint.Win.Spread.CellHorizontalAlignment.Right);

                    break;

                case "TPrice":

                    SetColumnProperty(index, "売上明細額", 80, FarPoint.Win.Spread.CellHorizontalAlignment.Right, SpreadCellTypeUtil.GetCurrencyCellType());

                    break;

                case "UPrice":

                    SetColumnProperty(index, "担当客単価", 80, FarPoint.Win.Spread.CellHorizontalAlignment.Right);

                    break;

            }
        }

        /// <summary>
        /// 列の属性設定をする
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="colName">列名</param>
        /// <param name="width">幅</param>
        /// <param name="align">配置</param>
        private void SetColumnProperty(int index, string colName, float width, FarPoint.Win.Spread.CellHorizontalAlignment align)
        {
            // Default overload: the column gets a plain text cell type.
            this.SetColumnProperty(index, colName, width, align, new FarPoint.Win.Spread.CellType.TextCellType());
        }

        /// <summary>
        /// 列の属性設定をする
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="colName">列名</param>
        /// <param name="width">幅</param>
        /// <param name="align">配置</param>
        /// <param name="cellType">セル型</param>
        private void SetColumnProperty(int index, string colName, float width, FarPoint.Win.Spread.CellHorizontalAlignment align, FarPoint.Win.Spread.CellType.ICellType cellType)
        {
            // Writes to header row 1, the field row beneath the spanning group label.
            this.slipMenuSpread_Sheet.ColumnHeader.Cells.Get(1, index).Value = colName;
            this.slipMenuSpread_Sheet.Columns.Get(index).Label = colName;
            this.slipMenuSpread_Sheet.Columns.Get(index).CellType = cellType;

            // A positive width is applied, zero hides the column, and a negative width keeps the
            // current width.
            if (width > 0) this.slipMenuSpread_Sheet.Columns.Get(index).Width = width;
            else if (width == 0) this.slipMenuSpread_Sheet.Columns.Get(index).Visible = false;

            this.slipMenuSpread_Sheet.Columns.Get(index).HorizontalAlignment = align;
            this.slipMenuSpread_Sheet.Columns.Get(index).Locked = true;
        }

        /// <summary>
        /// 顧客別のスプレッドのデザインをする
        /// </summary>
        private void DesignCustomerSpread()
        {
            // 2009/01/07 表記「顧客コード」変更
            string customerCodeColumnLabel = ResourceManager.UserConfig.Customer.UseMemberCode ? "会員コード" : "システムコード";

            // Repeats the designer settings and also attaches the header-click sort handler, which
            // the designer code does not do.
            this.customerSpread.AccessibleDescription = "customerSpread, Sheet1, Row 0, Column 0, ";
            this.customerSpread.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.customerSpread.BackColor = System.Drawing.Color.White;
            this.customerSpread.Name = "customerSpread";
            this.customerSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.customerSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.customerSpread_Sheet1});
            this.customerSpread.TabIndex = 257;
            this.customerSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.customerSpread_CellClick);

            this.customerSpread_Sheet1.SheetName = "Sheet1";
            this.customerSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Seven fixed columns. The sort code treats column 6 as the last data column, and
            // treats every column from index 7 on as a hidden sort or row-order column.
            this.customerSpread_Sheet1.ColumnCount = 7;
            this.customerSpread_Sheet1.RowCount = 0;

            // The header Tag keeps the plain label. The sort code writes rank and direction marks
            // into Value and later restores Value from this Tag.
            this.customerSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Tag = customerCodeColumnLabel;
            this.customerSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = customerCodeColumnLabel;

            this.customerSpread_Sheet1.ColumnHeader.Cells.Get(0, 1).Tag = "顧客名";
            this.customerSpread_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "顧客名";

            this.customerSpread_Sheet1.ColumnHeader.Cells.Get(0, 2).Tag = "来店数";
            this.customerSpread_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "来店数";

            this.customerSpread_Sheet1.ColumnHeader.Cells.Get(0, 3).Tag = "主担当";
            this.customerSpread_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "主担当";

            this.customerSpread_Sheet1.ColumnHeader.Cells.Get(0, 4).Tag = "担当売上額";
            this.customerSpread_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "担当売上額";

            this.customerSpread_Sheet1.ColumnHeader.Cells.Get(0, 5).Tag = "担当客単価";
            this.customerSpread_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "担当客単価";

            this.customerSpread_Sheet1.ColumnHeader.Cells.Get(0, 6).Tag = "平均来店周期";
            this.customerSpread_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "平均来店周期";

            // Columns 0 to 6 are all locked, so the grid is read-only; CustomerSearch writes its
            // values as strings, which the sort code parses into numbers.
            this.customerSpread_Sheet1.Columns.Get(0).Label = customerCodeColumnLabel;
            this.customerSpread_Sheet1.Columns.Get(0).Locked = true;
            this.customerSpread_Sheet1.Columns.Get(0).Width = 105F;

            this.customerSpread_Sheet1.Columns.Get(1).Label = "顧客名";
            this.customerSpread_Sheet1.Columns.Get(1).Locked = true;
            this.customerSpread_Sheet1.Columns.Get(1).Width = 115F;

            this.customerSpread_Sheet1.Columns.Get(2).Label = "来店数";
            this.customerSpread_Sheet1.Columns.Get(2).Width = 95F;
            this.customerSpread_Sheet1.Columns.Get(2).Locked = true;
            this.customerSpread_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;

            this.customerSpread_Sheet1.Columns.Get(3).Label = "主担当";
            this.customerSpread_Sheet1.Columns.Get(3).Width = 95F;
            this.customerSpread_Sheet1.Columns.Get(3).Locked = true;
            this.customerSpread_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;

            this.customerSpread_Sheet1.Columns.Get(4).Label = "担当売上額";
            this.customerSpread_Sheet1.Columns.Get(4).Locked = true;
            this.customerSpread_Sheet1.Columns.Get(4).Width = 115F;
            this.customerSpread_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            // Currency display for the sales total and the unit price columns.
            this.customerSpread_Sheet1.Columns.Get(4).CellType = SpreadCellTypeUtil.GetCurrencyCellType();

            this.customerSpread_Sheet1.Columns.Get(5).Label = "担当客単価";
            this.customerSpread_Sheet1.Columns.Get(5).Locked = true;
            this.customerSpread_Sheet1.Columns.Get(5).Width = 115F;
            this.customerSpread_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.customerSpread_Sheet1.Columns.Get(5).CellType = SpreadCellTypeUtil.GetCurrencyCellType();

            this.customerSpread_Sheet1.Columns.Get(6).Label = "平均来店周期";
            this.customerSpread_Sheet1.Columns.Get(6).Locked = true;
            this.customerSpread_Sheet1.Columns.Get(6).Width = 125F;
            this.customerSpread_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;

            // 行固定列を顧客コード、顧客名に。
            this.customerSpread_Sheet1.FrozenColumnCount = 2;

            // Row Header Resizeable
            this.customerSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;

            this.customerSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            this.customerSpread.SetActiveViewport(0, 1, 0);
        }

        /// <summary>
        /// メニュー（売上明細単位）別のスプレッドのデザインをする
        /// </summary>
        private void DesignMenuSlipChargeSpread()
        {
            // Repeats the designer settings and defines the six fixed columns;
            // MenuSlipChargeSearch appends one charge-category column per category from index 6
            // on.
            this.menuSlipChargeSpread.AccessibleDescription = "menuSlipChargeSpread, Sheet1, Row 0, Column 0, ";
            this.menuSlipChargeSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.menuSlipChargeSpread.BackColor = System.Drawing.Color.White;
            this.menuSlipChargeSpread.Name = "menuSlipChargeSpread";
            this.menuSlipChargeSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.menuSlipChargeSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.menuSlipChargeSpread_Sheet1});
            this.menuSlipChargeSpread.TabIndex = 255;

            this.menuSlipChargeSpread_Sheet1.SheetName = "Sheet1";

            this.menuSlipChargeSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // MenuSlipChargeSearch cuts the column count back to this value before adding category
            // columns again.
            this.menuSlipChargeSpread_Sheet1.ColumnCount = 6;
            this.menuSlipChargeSpread_Sheet1.RowCount = 0;

            this.menuSlipChargeSpread_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "メニュー区分";
            this.menuSlipChargeSpread_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "分類名";
            this.menuSlipChargeSpread_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "メニュー名";
            this.menuSlipChargeSpread_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "売上明細額";
            this.menuSlipChargeSpread_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "割合";
            this.menuSlipChargeSpread_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "主担当";

            this.menuSlipChargeSpread_Sheet1.Columns.Get(0).Label = "メニュー区分";
            this.menuSlipChargeSpread_Sheet1.Columns.Get(0).Width = 80;
            this.menuSlipChargeSpread_Sheet1.Columns.Get(0).Locked = true;

            this.menuSlipChargeSpread_Sheet1.Columns.Get(1).Label = "分類名";
            this.menuSlipChargeSpread_Sheet1.Columns.Get(1).Width = 80;
            this.menuSlipChargeSpread_Sheet1.Columns.Get(1).Locked = true;

            this.menuSlipChargeSpread_Sheet1.Columns.Get(2).Label = "メニュー名";
            this.menuSlipChargeSpread_Sheet1.Columns.Get(2).Width = 120;
            this.menuSlipChargeSpread_Sheet1.Columns.Get(2).Locked = true;

            this.menuSlipChargeSpread_Sheet1.Columns.Get(3).Label = "売上明細額";
            this.menuSlipChargeSpread_Sheet1.Columns.Get(3).Width = 100;
            this.menuSlipChargeSpread_Sheet1.Columns.Get(3).Locked = true;
            this.menuSlipChargeSpread_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.menuSlipChargeSpread_Sheet1.Columns.Get(3).CellType = SpreadCellTypeUtil.GetCurrencyCellType();

            this.menuSlipChargeSpread_Sheet1.Columns.Get(4).Label = "割合";
            this.menuSlipChargeSpread_Sheet1.Columns.Get(4).Width = 50;
            this.menuSlipChargeSpread_Sheet1.Columns.Get(4).Locked = true;
            this.menuSlipChargeSpread_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;

            this.menuSlipChargeSpread_Sheet1.Columns.Get(5).Label = "主担当";
            this.menuSlipChargeSpread_Sheet1.Columns.Get(5).Width = 90;
            this.menuSlipChargeSpread_Sheet1.Columns.Get(5).Locked = true;
            this.menuSlipChargeSpread_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;

            // 行固定列をメニュー名まで固定
            this.menuSlipChargeSpread_Sheet1.FrozenColumnCount = 3;

            // Row Header Resizeable
            this.menuSlipChargeSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;

            this.menuSlipChargeSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            this.menuSlipChargeSpread.SetActiveViewport(0, 1, 0);

        }

        /// <summary>
        /// フィールドリストのコピー
        /// </summary>
        private void CopyEmployeeAnalyzeFieldList()
        {
            // Overwrites the user config's EmployeeDetailAnalyze.Cols with a new list holding a
            // copy of the column configuration from EmployeeAnalyzeFieldList, so the config gets
            // its own list instance instead of sharing one.
            EmployeeAnalyzeFieldList employeeAnalyzeFieldList = new EmployeeAnalyzeFieldList();
            employeeAnalyzeFieldList.InitializeFieldTableList();

            ResourceManager.UserConfig.EmployeeDetailAnalyze.Cols = new List<string>(employeeAnalyzeFieldList.GetConfigCols());
        }

        #endregion

        #region 初期化／検索

        /// <summary>
        /// スタッフをセットする
        /// </summary>
        /// <param name="employee">スタッフ</param>
        private void SetEmployee(Employee employee)
        {
            this.nameLabel.Text = "スタッフ名 ： " + employee.Name;

            // A null enter date shows a dash; otherwise the date is shown with the current
            // culture's abbreviated day name.
            if (DateUtil.IsNullDate(employee.EnterDate))
            {
                this.enterDateLabel.Text = "入社日 ： ―";
            }
            else
            {
                this.enterDateLabel.Text = "入社日 ： " + employee.EnterDate.ToString("yyyy年M月d日(ddd)");
            }
        }

        /// <summary>
        /// 顧客売上明細情報集計情報をセットする
        /// </summary>
        /// <param name="totalSlipChargeAnalyze">顧客売上明細情報集計情報</param>
        private void SetTotalSlipChargeAnalyze(TotalSlipChargeAnalyze totalSlipChargeAnalyze)
        {
            // Shows the span from the first to the last slip date as a Between range.
            DateRange dateRange = new DateRange(totalSlipChargeAnalyze.FirstDate, totalSlipChargeAnalyze.LastDate, DRangeKind.Between);
            this.slipDateRangeLabel.Text = dateRange.ToString("yyyy年M月d日");

            this.totalCustomerCountLabel.Text = totalSlipChargeAnalyze.TotalCustomerCount + " 人";
            this.netCustomerCountLabel.Text = totalSlipChargeAnalyze.NetCustomerCount + " 人";
            // Thousands separators and no decimals, for example 1234567 becomes "1,234,567 円".
            this.slipTotalPriceLabel.Text = totalSlipChargeAnalyze.TotalPrice.ToString("#,##0") + " 円";
        }

        #endregion

        #region イベント

        /// <summary>
        /// メニューボタンが押された時に呼ばれる
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
        {
            // Only the "CL" menu id closes the form; every other id is ignored.
            if (e.Id == "CL") this.Close();
        }

        /// <summary>
        /// 表示項目の選択ボタンが押された時に呼ばれる
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void fieldButtonS_Click(object sender, EventArgs e)
        {
            // The finally block makes EndInitialize run on the early return for an initialization
            // error and on any exception, not only on the normal path.
            this.BeginInitialize();

            try
            {
                FieldForm fieldForm = new FieldForm(new EmployeeDetailAnalyzeFieldList());

                if (fieldForm.IsInitializeError()) return;

                fieldForm.ShowDialog();

                // Any result other than Cancel rebuilds the columns. Rows are filled again only if
                // a search has already run, because before that the grid has no rows to fill.
                if (fieldForm.Result != DetailResult.Cancel)
                {
                    this.NewSlipMenuSpread();
                    if (searched) SlipMenuSearch();
                }
            }
            finally
            {
                this.EndInitialize();
            }
        }

        /// <summary>
        /// DM対象に追加ボタンが押された時に呼ばれる
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dmButton_Click(object sender, EventArgs e)
        {
            // With no customer rows, the dialog is not opened and BeginInitialize is never called.
            IList<string> customerCodeList = this.GetCustomerCodeList();
            if (customerCodeList.Count == 0) return;

            this.BeginInitialize();

            try
            {
                DMListForm dmListForm = new DMListForm(customerCodeList);
                dmListForm.ShowDialog();
            }
            finally
            {
                this.EndInitialize();
            }
        }

        /// <summary>
        /// スプレッド中の顧客コードリストを取得する
        /// </summary>
        /// <returns>顧客コードリスト</returns>
        public IList<string> GetCustomerCodeList()
        {
            IList<string> customerCodeList = new List<string>();

            for (int i = 0; i < this.customerSpread_Sheet1.RowCount; i++)
            {
                // Each row's customer comes from the row-header Tag that CustomerSearch stores;
                // rows without such a Tag are skipped.
                if ((this.customerSpread_Sheet1.RowHeader.Cells[i, 0].Tag as CustomerSlipChargeAnalyze) == null) continue;

                customerCodeList.Add(((CustomerSlipChargeAnalyze)this.customerSpread_Sheet1.RowHeader.Cells[i, 0].Tag).CustomerCode);
            }

            return customerCodeList;
        }

        /// <summary>
        /// 並び順の初期化ボタンが押された時に呼ばれる
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void orderButton_Click(object sender, EventArgs e)
        {
            // Reset works in two steps: remove every hidden sort-key column, then sort by the
            // row-order column, which holds each row's index from when it was loaded.
            int rows = this.customerSpread_Sheet1.RowCount;
            int cols = this.customerSpread_Sheet1.ColumnCount;

            // Walks leftward from the column before the last one, since the last is the row-order
            // column. It stops at the first header whose Value is not a SortOrder, which is column
            // 6 at the latest. Removing from the right leaves the indices of the columns still to
            // be visited unchanged.
            for (int col = cols - 2; col >= 6; col--)
            {
                object val = this.customerSpread_Sheet1.ColumnHeader.Cells[0, col].Value;
                if (!(val is SortOrder)) break;

                object index = this.customerSpread_Sheet1.ColumnHeader.Cells[0, col].Tag;
                this.customerSpread_Sheet1.Columns[col].Remove();

                // The removed key's Tag named its data column; that column's plain label is
                // restored from its own header Tag, removing the rank and direction marks.
                string label = (string)this.customerSpread_Sheet1.ColumnHeader.Cells[0, (int)index].Tag;
                this.customerSpread_Sheet1.ColumnHeader.Cells[0, (int)index].Value = label;
            }

            cols = this.customerSpread_Sheet1.ColumnCount;

            // Seven columns or fewer means no header was ever clicked, so there is no row-order
            // column and the rows are still in load order.
            if (cols <= 7) return;

            List<FarPoint.Win.Spread.SortInfo> sortInfoList = new List<FarPoint.Win.Spread.SortInfo>();
            // Sorting only on the row-order column, ascending, puts the rows back in their load
            // order; for example, rows holding 2, 0, 1 come back as 0, 1, 2.
            sortInfoList.Insert(0, new FarPoint.Win.Spread.SortInfo(cols - 1, true));
            int row1 = this.customerSpread_Sheet1.Cells[0, 0].RowSpan;

            this.customerSpread_Sheet1.SortRange(0, 0, rows, cols, true, sortInfoList.ToArray());
        }

        /// <summary>
        /// 担当別の列がヘッダークリックされた時に呼ばれる
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
		private void customerSpread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {

            // Only header clicks change the sort; clicks on data cells are ignored.
            if (!e.ColumnHeader) return;

            this.customerSpread.SuspendLayout();

			int rows, cols;
			int row, col;
			string label;

            int columnCount = this.customerSpread_Sheet1.ColumnCount;

            // The last column is the row-order column once its header Value is a SortOrder; the
            // first header click creates it.
            object val = this.customerSpread_Sheet1.ColumnHeader.Cells[0, columnCount - 1].Value;
            if (!(val is SortOrder))
            {

                // Row-order column: hidden, with Tag -1 so that it never matches a data column,
                // and each cell holding the row's current index. It stays last and acts as the
                // final tie-breaker in every later sort.
                this.customerSpread_Sheet1.ColumnCount += 1;

                this.customerSpread_Sheet1.Columns[columnCount].Visible = false;
                this.customerSpread_Sheet1.ColumnHeader.Cells[0, columnCount].Tag = -1;
                this.customerSpread_Sheet1.ColumnHeader.Cells[0, columnCount].Value = SortOrder.Ascending;
                this.customerSpread_Sheet1.Columns[columnCount].CellType = new FarPoint.Win.Spread.CellType.NumberCellType();

                rows = this.customerSpread_Sheet1.RowCount;

                for (row = 0; row < rows; row++)
                {

                    this.customerSpread_Sheet1.Cells[row, columnCount].Value = row;
                }
            }

            columnCount = this.customerSpread_Sheet1.ColumnCount;

            // Scans the hidden columns from right to left. If a key column for the clicked column
            // exists, its direction is cycled. Reaching column 6, whose header Value is a string,
            // means there is no key yet, so one is inserted.
            for (col = columnCount - 1; col >= 6; col--)
            {

                val = this.customerSpread_Sheet1.ColumnHeader.Cells[0, col].Value;
                if (!(val is SortOrder))
                {

                    // The new key goes at columnCount - 1, just before the row-order column, so
                    // keys stay in click order and the row-order column stays last. Example: the
                    // first click on column 2 with 8 columns puts the key at 7 and moves row order
                    // to 8.
                    this.customerSpread_Sheet1.Columns.Add(columnCount - 1, 1);

                    this.customerSpread_Sheet1.Columns[columnCount - 1].Visible = false;
                    // The Tag records which data column this key sorts on; a new key starts as
                    // Descending.
                    this.customerSpread_Sheet1.ColumnHeader.Cells[0, columnCount - 1].Tag = e.Column;
                    this.customerSpread_Sheet1.ColumnHeader.Cells[0, columnCount - 1].Value = SortOrder.Descending;
                    this.customerSpread_Sheet1.Columns[columnCount - 1].CellType = new FarPoint.Win.Spread.CellType.NumberCellType();

                    rows = this.customerSpread_Sheet1.RowCount;

                    Decimal buf = 0;
                    string strVal = null;

                    for (row = 0; row < rows; row++)
                    {

                        // Column 6 shows text such as "12日" or "―", so its numeric Tag is used
                        // instead. Rows with a single visit are tagged 9999999999 and so sort as
                        // the longest interval.
                        if (e.Column == 6)
                        {
                            strVal = (string)this.customerSpread_Sheet1.Cells[row, e.Column].Tag;
                        }
                        else
                        {
                            strVal = (string)this.customerSpread_Sheet1.Cells[row, e.Column].Value;
                        }

                        // Numeric text is stored as a decimal so that the sort compares numbers,
                        // for example 900 before 1000. Text that does not parse, such as names, is
                        // stored as it is.
                        if (Decimal.TryParse(strVal, out buf))
                        {

                            this.customerSpread_Sheet1.Cells[row, columnCount - 1].Value = buf;
                        }
                        else
                        {

                            this.customerSpread_Sheet1.Cells[row, columnCount - 1].Value = strVal;
                        }
                    }

                    break;
                }
                else
                {
                    int index = (int)this.customerSpread_Sheet1.ColumnHeader.Cells[0, col].Tag;

                    if (index == e.Column)
                    {

                        // Clicking the same header cycles Descending, then Ascending, then removal
                        // of the key; a None key moves to Descending.
                        SortOrder order = (SortOrder)val;
                        switch (order)
                        {

                            case SortOrder.Ascending:

                                // Removing the key shifts every later key one column left, so
                                // their rank numbers each drop by one when the headers are
                                // relabelled below.
                                this.customerSpread_Sheet1.Columns[col].Remove();

                                label = (string)this.customerSpread_Sheet1.ColumnHeader.Cells[0, index].Tag;
                                this.customerSpread_Sheet1.ColumnHeader.Cells[0, index].Value = label;

                                break;

                            case SortOrder.Descending:

                                this.customerSpread_Sheet1.ColumnHeader.Cells[0, col].Value = SortOrder.Ascending;
                                break;

                            case SortOrder.None:

                                this.customerSpread_Sheet1.ColumnHeader.Cells[0, col].Value = SortOrder.Descending;
                                break;

                        }

                        break;
                    }
                }
            }

            columnCount = this.customerSpread_Sheet1.ColumnCount;

            List<FarPoint.Win.Spread.SortInfo> sortInfoList = new List<FarPoint.Win.Spread.SortInfo>();
            // The row-order column goes in first and every key found is inserted at the front, so
            // the final array lists keys left to right in click order, followed by row order.
            // Example: keys at 7 (descending) and 8 (ascending) with row order at 9 give [7 desc,
            // 8 asc, 9 asc].
            sortInfoList.Insert(0, new FarPoint.Win.Spread.SortInfo(columnCount - 1, true));

            for (col = columnCount - 2; col >= 6; col--)
            {

                val = this.customerSpread_Sheet1.ColumnHeader.Cells[0, col].Value;

                if (!(val is SortOrder))
                {

                    break;
                }

                object index = this.customerSpread_Sheet1.ColumnHeader.Cells[0, col].Tag;
                string colName = (string)this.customerSpread_Sheet1.ColumnHeader.Cells[0, (int)index].Tag;

                switch ((SortOrder)val)
                {

                    case SortOrder.None:

                        break;

                    case SortOrder.Ascending:

                        // Header text is rebuilt from the plain Tag label plus the rank col + 1 -
                        // 7 (column 7 is rank 1) and the direction mark, so marks never pile up
                        // across clicks.
                        this.customerSpread_Sheet1.ColumnHeader.Cells[0, (int)index].Value = colName + "  (" + (col + 1 - 7) + ")" + SortKind.Asc.Mark;
                        sortInfoList.Insert(0, new FarPoint.Win.Spread.SortInfo(col, true));
                        break;

                    case SortOrder.Descending:

                        this.customerSpread_Sheet1.ColumnHeader.Cells[0, (int)index].Value = colName + "  (" + (col + 1 - 7) + ")" + SortKind.Desc.Mark;
                        sortInfoList.Insert(0, new FarPoint.Win.Spread.SortInfo(col, false));
                        break;

                }
            }


            int row1 = this.customerSpread_Sheet1.Cells[0, 0].RowSpan;

            rows = this.customerSpread_Sheet1.RowCount;
            cols = this.customerSpread_Sheet1.ColumnCount;

            // Sorts every row across all columns, hidden ones included, so the sort keys move with
            // their rows.
            this.customerSpread_Sheet1.SortRange(0, 0, rows, cols, true, sortInfoList.ToArray());

            this.customerSpread.ResumeLayout(false);
			this.customerSpread.PerformLayout();
		}

        #endregion

        #region 検索

        /// <summary>
        /// 担当別を検索する
        /// </summary>
		private void SlipMenuSearch()
        {
            // Same option gate as Initialize. The field button can call this method too, so the
            // check is repeated here.
            if (!ResourceManager.Option.IsAnalyzeAvailable()) return;

            HashtableList conditionsList = this.GetConditionsList();
            IList<EmployeeAnalyze> employeeAnalyzeList = this.employeeAnalyzeDao.GetEmployeeAnalyzeList(this.menuCollectionKindList, this.menuKindList, conditionsList);

            // SearchError may handle and report the DAO error itself; if it returns false, a
            // generic message is shown. In either case the grid and searched keep their previous
            // state.
            if (this.employeeAnalyzeDao.IsError())
            {
                if (!SearchError(this.employeeAnalyzeDao))
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }

                return;
            }

            // Period keys come in chronological order, followed by the total key, so the total row
            // is always last.
            HashtableList days = this.GetDays(this.ymwdtKind);
            days.Add(SUM, "合計");

            this.slipMenuSpread_Sheet.RowCount = 0;
            // Blank record used for every grid cell that has no matching DAO row, so those cells
            // still get values and a Tag.
            EmployeeAnalyze tempEmployeeAnalyze = new EmployeeAnalyze();

            int i = 0;
            EmployeeAnalyze beforeEmployeeAnalyze = null;
            string beforeKey = null;
            // Merge cursor: beforeEmployeeAnalyze is the next record not yet placed, beforeKey is
            // its DateText plus MenuTotalKind, and i indexes the record after it.
            if (employeeAnalyzeList.Count > i)
            {
                beforeEmployeeAnalyze =  employeeAnalyzeList[i];
                beforeKey = beforeEmployeeAnalyze.DateText + beforeEmployeeAnalyze.MenuTotalKind;
                i++;
            }

            // Built in the same order as the column groups in NewSlipMenuSpread, so the group at
            // position n of this list fills the nth column group.
            IList<AbstractKindBase> colKindList = new List<AbstractKindBase>();
            foreach (MenuCollectionKind menuCollectionKind in this.menuCollectionKindList)
            {
                if (!menuCollectionKind.IsGoods())
                {
                    colKindList.Add(menuCollectionKind);
                }
            }

            foreach (MenuKind kind in this.menuKindList)
            {
                colKindList.Add(kind);
            }

            foreach (MenuCollectionKind menuCollectionKind in this.menuCollectionKindList)
            {
                if (menuCollectionKind.IsGoods())
                {
                    colKindList.Add(menuCollectionKind);
                }
            }

            string key;
            int count = 0;
            // Each kind fills fCols.Count adjacent cells, one per configured field, with j
            // advancing per field, in the same way NewSlipMenuSpread laid out the columns.
            IList<string> fCols = new EmployeeDetailAnalyzeFieldList().GetConfigCols();

            foreach (System.Collections.DictionaryEntry dic in days.Items)
            {
                this.slipMenuSpread_Sheet.RowCount += 1;
                this.slipMenuSpread_Sheet.RowHeader.Cells[count, 0].Value = dic.Value;

                int j = 0;
                foreach (AbstractKindBase o in colKindList)
                {
                    key = dic.Key + o.Kind;
                    // The merge only works if the DAO returns its rows in the same
                    // period-then-kind order as this traversal. A record that never matches holds
                    // the cursor, so every record after it is left out.
                    if (key == beforeKey)
                    {
                        this.slipMenuSpread_Sheet.Cells[count, j].Tag = beforeEmployeeAnalyze;
                        foreach (string col in fCols)
                        {
                            this.slipMenuSpread_Sheet.Cells[count, j].Value = this.GetEmployeeAnalyzeValue(col, beforeEmployeeAnalyze);
                            j++;
                        }

                        if (employeeAnalyzeList.Count > i)
                        {
                            beforeEmployeeAnalyze = employeeAnalyzeList[i];
                            beforeKey = beforeEmployeeAnalyze.DateText + beforeEmployeeAnalyze.MenuTotalKind;
                            i++;
                        }
                    }
                    else
                    {
                        this.slipMenuSpread_Sheet.Cells[count, j].Tag = tempEmployeeAnalyze;
                        foreach (string col in fCols)
                        {
                            this.slipMenuSpread_Sheet.Cells[count, j].Value = this.GetEmployeeAnalyzeValue(col, tempEmployeeAnalyze);
                            j++;
                        }
                    }
                }

                count++;
            }

            // Double red line above the last row, which is the total row.
            this.slipMenuSpread_Sheet.Rows[count - 1].Border = new FarPoint.Win.ComplexBorder(null, new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine, SalonFactoryCommon.FORE_COLOR_RED), null, null);
            this.slipMenuSpread_Sheet.RowHeader.Columns[0].Width = 130F;

            // Set only after a complete fill, so the field button re-queries only once data has
            // been loaded.
            this.searched = true;
        }

        /// <summary>
        /// 顧客集計用HashtableListを返す
        /// </summary>
        /// <returns>顧客集計用Hashtable</returns>
        private HashtableList GetConditionsList()
        {
            HashtableList termList = new HashtableList();

            HashtableList termPatternList = new HashtableList();

            // With a range, the query gets the period kind, both dates as yyyy/MM/dd and the range
            // kind; with no range, all four values are empty strings.
            if (this.dateRange != null)
            {

                termPatternList.Add("YMWDTKind", this.ymwdtKind.Kind);
                termPatternList.Add("TERM_DATE1", this.dateRange.Date1.ToString("yyyy/MM/dd"));
                termPatternList.Add("TERM_DATE2", this.dateRange.Date2.ToString("yyyy/MM/dd"));
                termPatternList.Add("TERM_RANGE", this.dateRange.RangeKind.Kind);
            }
            else
            {
                termPatternList.Add("YMWDTKind", "");
                termPatternList.Add("TERM_DATE1", "");
                termPatternList.Add("TERM_DATE2", "");
                termPatternList.Add("TERM_RANGE", "");
            }

            HashtableList conditionsList = new HashtableList();

            // The staff code is always a condition, so every row returned belongs to this staff
            // member.
            conditionsList.Add("EmployeeCode", this.employee.EmployeeCode);

            if (termPatternList.Count > 0)
            {

                conditionsList.Add("TERM", termPatternList);
            }

            return conditionsList;
        }

        /// <summary>
        /// 期間をHashtableListにして返す
        /// </summary>
        /// <param name="ymwdtKind">年月日種別</param>
        /// <returns>期間HashtableList</returns>
		private HashtableList GetDays(YMWDTKind ymwdtKind)
		{
			// Keys use the formats yyyy, yyyy-MM, year-week and yyyy-MM-dd, and must match the
			// DateText the DAO returns for the merge in SlipMenuSearch; the values are the row
			// labels.
			HashtableList days = new HashtableList();

            if (this.dateRange == null) return null;
			
			DateTime date1 = this.dateRange.Date1;
			DateTime date2 = this.dateRange.Date2;
			if (this.dateRange == null) return days;

			// Steps one unit at a time while date1 is no later than date2, so both ends are
			// included. Example: from the first day of a month to the last day of the month two
			// later gives three month keys.
			while (date1 <= date2)
			{

                switch (ymwdtKind.Kind)
                {

                    case "Y":

                        days.Add(date1.ToString("yyyy"), date1.ToString("yyyy年"));

                        date1 = date1.AddYears(1);
                        break;

                    case "M":

                        days.Add(date1.ToString("yyyy-MM"), date1.ToString("yyyy年MM月"));

                        date1 = date1.AddMonths(1);
                        break;

                    case "W":

                        // Year and week number come from the analysis setting's week rules. The
                        // key has no padding, while the label pads the week to two digits. The
                        // loop then steps seven days.
                        YearWeek yearWeek = this.analyzeSetting.GetYearWeek(date1);
                        int year = yearWeek.Year;
                        int week = yearWeek.WeekNumber;

                        days.Add(year + "-" + week, year + "年第" + week.ToString("00") + "週");

                        date1 = date1.AddDays(7);
                        break;

                    case "D":

                        days.Add(date1.ToString("yyyy-MM-dd"), date1.ToString("yyyy年MM月dd日"));

                        date1 = date1.AddDays(1);
                        break;

                    default:

                        // Any other kind, including T, ends the loop at once and returns an empty
                        // list, so the grid shows only the total row.
                        date1 = date2.AddDays(1);
                        break;
                }
			}

			return days;
		}

        /// <summary>
        /// 集計対象に対応した列の項目値を取得する
        /// </summary>
        /// <param name="col">列名</param>
        /// <param name="employeeAnalyze">担当スプレッドデータ</param>
        /// <returns>列の項目値</returns>
        private string GetEmployeeAnalyzeValue(string col, EmployeeAnalyze employeeAnalyze)
        {

            // Field keys match AddField; an unknown key returns null, which leaves the cell blank.
            switch (col)
            {

                case "TCount":

                    return employeeAnalyze.TotalCount.ToString();

                case "TPrice":

                    return employeeAnalyze.TotalPrice.ToString();

                case "UPrice":

                    if (employeeAnalyze.TotalCount > 0)
                    {

                        // The unit price is truncated to a whole number and formatted as currency
                        // in the current culture; for example, 10000 over 3 counts gives 3333.
                        return ((long)(employeeAnalyze.TotalPrice / employeeAnalyze.TotalCount)).ToString("C");
                    }
                    else
                    {
                        // With no counts the unit price is shown as a dash instead of being
                        // divided.
                        return "―";
                    }

            }

            return null;
        }

        /// <summary>
        /// 担当客を検索する
        /// </summary>
		private void CustomerSearch()
		{
            if (!ResourceManager.Option.IsAnalyzeAvailable()) return;

            // Customers served by this staff member within dateRange, one record per customer.
            IList<CustomerSlipChargeAnalyze> customerSlipChargeAnalyzeList = this.analyzeDao.GetCustomerMainSlipChargeAnalyzeList(this.employee, this.dateRange);

            if (this.analyzeDao.IsError())
            {
                if (!SearchError(this.analyzeDao))
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }
                return;
            }

            // Rows are rebuilt from scratch, and each row header's Tag stores its record for
            // GetCustomerCodeList.
            this.customerSpread_Sheet1.RowCount = 0;

            int row = 0;
            foreach (CustomerSlipChargeAnalyze customerSlipChargeAnalyze in customerSlipChargeAnalyzeList)
            {
                this.customerSpread_Sheet1.RowCount += 1;
                this.customerSpread_Sheet1.RowHeader.Cells[row, 0].Tag = customerSlipChargeAnalyze;

                // Values are written as strings; customerSpread_CellClick parses them back into
                // decimals to build its sort keys.
                this.customerSpread_Sheet1.Cells[row, 0].Value = customerSlipChargeAnalyze.GetCustomerIdentifyCode();
                this.customerSpread_Sheet1.Cells[row, 1].Value = customerSlipChargeAnalyze.CustomerName.ToString();
                this.customerSpread_Sheet1.Cells[row, 2].Value = customerSlipChargeAnalyze.ComingCount.ToString();
                this.customerSpread_Sheet1.Cells[row, 3].Value = customerSlipChargeAnalyze.MainCount.ToString();
                this.customerSpread_Sheet1.Cells[row, 4].Value = customerSlipChargeAnalyze.TotalPrice.ToString();
                // Unit price is the total price divided by the main count.
                this.customerSpread_Sheet1.Cells[row, 5].Value = (customerSlipChargeAnalyze.TotalPrice / customerSlipChargeAnalyze.MainCount).ToString();
                // An interval is shown only for customers with more than one visit; the Tag copy
                // is what column-6 sorting reads.
                if (customerSlipChargeAnalyze.ComingCount > 1)
                {
                    this.customerSpread_Sheet1.Cells[row, 6].Value = customerSlipChargeAnalyze.ComingInterval + "日";
                    this.customerSpread_Sheet1.Cells[row, 6].Tag = customerSlipChargeAnalyze.ComingInterval.ToString();
                }
                else
                {
                    this.customerSpread_Sheet1.Cells[row, 6].Value = "―";
                    this.customerSpread_Sheet1.Cells[row, 6].Tag = "9999999999";
                }

                row++;
            }
		}

        /// <summary>
        /// お客様分類を検索する
        /// </summary>
        private void TotalSearch()
        {
            // Queries with the staff member alone, without dateRange, unlike the other searches;
            // this method has no option check of its own and depends on Initialize's gate.
            TotalSlipChargeAnalyze totalSlipChargeAnalyze = this.analyzeDao.GetTotalSlipChargeAnalyze(this.employee);

            if (this.analyzeDao.IsError())
            {
                if (!SearchError(this.analyzeDao))
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }
                return;
            }

            // A null result leaves the summary labels showing their earlier text.
            if (totalSlipChargeAnalyze == null) return;

            this.SetTotalSlipChargeAnalyze(totalSlipChargeAnalyze);
        }

        /// <summary>
        /// メニュー（売上明細単位）を検索する
        /// </summary>
        private void MenuSlipChargeSearch()
        {
            if (!ResourceManager.Option.IsAnalyzeAvailable()) return;

            // Main-charge totals per menu key, followed by service entries grouped under the same
            // menu keys; each DAO call is checked separately.
            IList<MenuSlipChargeAnalyze> menuSlipChargeList = this.analyzeDao.GetMainSlipChargeAnalyzeList(this.employee, this.dateRange);

            if (this.analyzeDao.IsError())
            {
                if (!SearchError(this.analyzeDao))
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }
                return;
            }

            IDictionary<string, IList<MenuSlipChargeAnalyze>> serviceSlipChargeList = this.analyzeDao.GetServiceSlipChargeAnalyzeList(this.employee, this.dateRange);

            if (this.analyzeDao.IsError())
            {
                if (!SearchError(this.analyzeDao))
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }
                return;
            }

            // Resets rows and cuts the columns back to the six fixed ones, dropping the category
            // columns of any earlier run.
            this.menuSlipChargeSpread_Sheet1.RowCount = 0;
            this.menuSlipChargeSpread_Sheet1.ColumnCount = 6;
            // Each category becomes a column from index 6, in list order, with its NameCode as the
            // header Tag. commonNameTableList lets SetColumnsData tell known codes from unknown
            // ones.
            IList<CommonName> chargeCategoryList = new List<CommonName>(this.commonNameDao.GetSubCommonNameList(new CommonNameKind("CH")));

            HashtableList commonNameTableList = new HashtableList();
            if (chargeCategoryList != null)
            {
                foreach (CommonName commonName in chargeCategoryList)
                {
                    commonNameTableList.Add(commonName.NameCode, commonName);
                    this.AddColumn(commonName.NameCode, commonName.ShortName);
                }
            }

            MenuSlipChargeAnalyze total = new MenuSlipChargeAnalyze();
            int count = 0;
            decimal max = 0;
            int i = 0;
            foreach (MenuSlipChargeAnalyze menuSlipCharge in menuSlipChargeList)
            {
                if (count == 0 || max > menuSlipCharge.TotalPrice)
                {
                    max = menuSlipCharge.TotalPrice;
                    count = count + 1;
                }

                string key = menuSlipCharge.Key;
                Cloud.SalonFactory.Client.Data.DTO.Menu menu = this.menuDao.GetMenu(key);
                if (menu != null)
                {
                    // The group name is looked up by the menu kind's common-name kind and the
                    // group code; a missing entry shows the deleted label with the group code.
                    CommonName groupCommonName = this.commonNameDao.GetCommonName(CommonName.CreateKey(menu.MenuKind.CreateCommonNameKind(), menu.GroupCode));
                    if (groupCommonName != null)
                    {
                        menu.GroupName = groupCommonName.ShortName;
                    }
                    else
                    {
                        menu.GroupName = this.DeletedText(menu.GroupCode);
                    }
                    this.SetRowData(key, menu.MenuKind.Name, menu.GroupName, menu.ShortName, menuSlipCharge.TotalPrice, menuSlipCharge.MainCount);
                }
                else
                {
                    // For a menu that no longer resolves, the kind name comes from the record's
                    // own kind code, the group shows the deleted label with an empty code, and the
                    // name shows the deleted label with the menu code.
                    MenuKind menuKind = MenuKind.None;
                    menuKind.Kind = menuSlipCharge.MenuKind;
                    this.SetRowData(key, menuKind.Name, this.DeletedText(null), this.DeletedText(menuSlipCharge.MenuCode), menuSlipCharge.TotalPrice, menuSlipCharge.MainCount);
                }

                // Service counts go into row i. Removing the matched key leaves only menus that
                // have services but no main charge for the loop below.
                if (serviceSlipChargeList.ContainsKey(key))
                {
                    this.SetColumnsData(serviceSlipChargeList[key], commonNameTableList, i);
                    serviceSlipChargeList.Remove(key);
                }

                // Accumulates the figures for the total row written after both loops.
                total.TotalPrice += menuSlipCharge.TotalPrice;
                total.MainCount += menuSlipCharge.MainCount;
                total.ServiceCount += menuSlipCharge.ServiceCount;
                i++;
            }

            foreach (string key in serviceSlipChargeList.Keys)
            {
                if (count == 0 || max > 0)
                {
                    max = 0;
                    count = count + 1;
                }

                MenuKind menuKind = MenuKind.None;
                // Keys without a main-charge row are split into a two-character kind and a
                // three-character menu code, so they must be at least five characters long.
                menuKind.Kind = key.Substring(0, 2);
                string menuCode = key.Substring(2, 3);

                // These rows get zero price and main count; only their service columns carry
                // values.
                this.SetRowData(key, menuKind.Name, this.DeletedText(null), this.DeletedText(menuCode), 0, 0);

                if (serviceSlipChargeList.ContainsKey(key))
                {
                    this.SetColumnsData(serviceSlipChargeList[key], commonNameTableList, i);
                }
                i++;
            }

            // The total row is added at index i, which equals the number of data rows.
            this.menuSlipChargeSpread_Sheet1.RowCount += 1;
            this.menuSlipChargeSpread_Sheet1.Rows[i].Border = new FarPoint.Win.ComplexBorder(null, new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine, SalonFactoryCommon.FORE_COLOR_RED), null, null);
            this.menuSlipChargeSpread_Sheet1.Cells[i, 0].Value = "合計";
            this.menuSlipChargeSpread_Sheet1.Cells[i, 1].Value = "";
            this.menuSlipChargeSpread_Sheet1.Cells[i, 2].Value = "";
            this.menuSlipChargeSpread_Sheet1.Cells[i, 3].Value = total.TotalPrice.ToString();
            this.menuSlipChargeSpread_Sheet1.Cells[i, 4].Value = "-" + "%";
            this.menuSlipChargeSpread_Sheet1.Cells[i, 5].Value = total.MainCount.ToString();
            if (this.menuSlipChargeSpread_Sheet1.ColumnCount > 6)
            {
                this.menuSlipChargeSpread_Sheet1.Cells[i, 6].Value = total.ServiceCount.ToString();
            }
            menuSlipChargeList.Add(total);

            IDictionary<int, int> columnTotalTable = new Dictionary<int, int>();

            decimal totalPrice = total.TotalPrice;
            int rows = this.menuSlipChargeSpread_Sheet1.RowCount;
            int cols = this.menuSlipChargeSpread_Sheet1.ColumnCount;

            for (int row = 0; row < rows; row++)
            {
                // When the grand total is positive, every row's share is its price times 100
                // divided by the total, so the total row itself gets 100; a price of 2500 out of
                // 10000 gives 25 before rounding down. Otherwise the "-%" placeholders stay.
                if (totalPrice > 0)
                {
                    decimal price = (decimal)Convert.ToInt64(this.menuSlipChargeSpread_Sheet1.Cells[row, 3].Value);
                    this.menuSlipChargeSpread_Sheet1.Cells[row, 4].Value = (MathUtil.ToRoundDown((((double)price) * 100) / ((double)totalPrice), -1)).ToString() + "%";
                }

                // Empty charge cells become 0. The total row is skipped here, and the loop below
                // fills its cells.
                for (int col = 6; col < cols && row < rows - 1; col++)
                {
                    // Empty category cells become 0, so that every data cell shows a number.
                    object val = this.menuSlipChargeSpread_Sheet1.Cells[row, col].Value;
                    if (val == null || val.ToString() == "")
                    {
                        this.menuSlipChargeSpread_Sheet1.Cells[row, col].Value = 0;
                        continue;
                    }

                    // Adds each data row's service count to its column's running sum.
                    int serviceCount = Convert.ToInt32(this.menuSlipChargeSpread_Sheet1.Cells[row, col].Value);

                    if (!columnTotalTable.ContainsKey(col))
                    {
                        columnTotalTable.Add(col, 0);
                    }

                    int beforeCount = columnTotalTable[col];
                    columnTotalTable[col] = beforeCount + serviceCount;
                }
            }

            // Writes the column sums into the last (total) row; a column with no non-empty data
            // cell gets 0.
            for (int col = 6; col < cols; col++)
            {
                if (columnTotalTable.ContainsKey(col))
                {
                    this.menuSlipChargeSpread_Sheet1.Cells[rows - 1, col].Value = columnTotalTable[col];
                }
                else
                {
                    this.menuSlipChargeSpread_Sheet1.Cells[rows - 1, col].Value = 0;
                }
            }
        }

        /// <summary>
        /// 列を追加する
        /// </summary>
        /// <param name="nameCode">名称コード</param>
        /// <param name="shortName">省略名</param>
        private void AddColumn(string nameCode, string shortName)
        {
            // Appends at the current end, so calls made after category columns exist also land
            // after them. The header Tag holds the code that SetColumnsData uses for lookup.
            int index = this.menuSlipChargeSpread_Sheet1.ColumnCount;
            this.menuSlipChargeSpread_Sheet1.ColumnCount += 1;

            this.menuSlipChargeSpread_Sheet1.ColumnHeader.Cells.Get(0, index).Tag = nameCode;
            this.menuSlipChargeSpread_Sheet1.ColumnHeader.Cells.Get(0, index).Value = "技術（" + shortName + "）";

            this.menuSlipChargeSpread_Sheet1.Columns.Get(index).Label = "技術（" + shortName + "）";
            this.menuSlipChargeSpread_Sheet1.Columns.Get(index).Width = 90;
            this.menuSlipChargeSpread_Sheet1.Columns.Get(index).Locked = true;
            this.menuSlipChargeSpread_Sheet1.Columns.Get(index).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
        }

        /// <summary>
        /// 行にデータをセットする
        /// </summary>
        /// <param name="menuKey">メニューキー</param>
        /// <param name="kindName">区分名</param>
        /// <param name="groupName">グループ名</param>
        /// <param name="menuName">メニュー名</param>
        /// <param name="totalPrice">売上明細額</param>
        /// <param name="mainCount">主担当回数</param>
        private void SetRowData(string menuKey, string kindName, string groupName, string menuName, decimal totalPrice, int mainCount)
        {
            // Appends one row and stores the menu key in its row-header Tag. The share column gets
            // a placeholder that MenuSlipChargeSearch replaces once the total is known.
            int row = this.menuSlipChargeSpread_Sheet1.RowCount;
            this.menuSlipChargeSpread_Sheet1.RowCount += 1;

            this.menuSlipChargeSpread_Sheet1.RowHeader.Cells[row, 0].Tag = menuKey;

            this.menuSlipChargeSpread_Sheet1.Cells[row, 0].Value = kindName;
            this.menuSlipChargeSpread_Sheet1.Cells[row, 1].Value = groupName;
            this.menuSlipChargeSpread_Sheet1.Cells[row, 2].Value = menuName;
            this.menuSlipChargeSpread_Sheet1.Cells[row, 3].Value = totalPrice;
            this.menuSlipChargeSpread_Sheet1.Cells[row, 4].Value = "-" + "%";
            this.menuSlipChargeSpread_Sheet1.Cells[row, 5].Value = mainCount;
        }

        /// <summary>
        /// 列にデータをセットする
        /// </summary>
        /// <param name="menuSlipChargeList">主担当売上リスト</param>
        /// <param name="commonNameTableList">名称テーブルリスト</param>
        /// <param name="rowCount">行数</param>
        private void SetColumnsData(IList<MenuSlipChargeAnalyze> menuSlipChargeList, HashtableList commonNameTableList, int rowCount)
        {
            foreach (MenuSlipChargeAnalyze slipCharge in menuSlipChargeList)
            {
                string chargeCode = slipCharge.ChargeCode;
                // A code missing from the category list gets a new column labelled as deleted. The
                // header lookup stops the same unknown code from adding a second column when it
                // appears in later rows.
                if (!commonNameTableList.ContainsKey(chargeCode) && this.menuSlipChargeSpread_Sheet1.ColumnHeader.Cells[chargeCode] == null)
                {
                    this.AddColumn(chargeCode, this.DeletedText(chargeCode));
                }

                // Finds the column by the code that AddColumn stored as the header Tag.
                int index = this.menuSlipChargeSpread_Sheet1.ColumnHeader.Cells[chargeCode].Column.Index;

                // rowCount is the target row index (MenuSlipChargeSearch passes i), not a number
                // of rows.
                this.menuSlipChargeSpread_Sheet1.Cells[rowCount, index].Value = slipCharge.ServiceCount;
            }
        }

        /// <summary>
        /// 削除ラベルを取得する
        /// </summary>
        /// <param name="code">削除されたコード</param>
        /// <returns>削除ラベル</returns>
        private string DeletedText(string code)
        {
            // A null code gives empty parentheses after the deleted mark.
            return "※削除（" + code + "）";
        }

        #endregion
    }
}
