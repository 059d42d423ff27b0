/*
 * Drives a drill-down comparison screen built from six spread grids. Spreads 1 to 3 show date
 * levels (year, then month or week, then day), and spreads 4 to 6 show the values of analysis
 * kinds picked in three combo boxes. Every change funnels into Search, which packs the current
 * date parts and the chosen keys of spreads 4 to 6 into six key/value pairs, asks
 * WeakPointAnalyzeDao for totals, and rewrites each spread from a start number onward. Clicking a
 * row copies its value into the hidden date controls or hidden text boxes and searches from the
 * next spread; a failed search puts back the value saved in a Tag. The flags isCancel, is4Changing
 * and is5Changing stop re-fired combo events from searching twice or searching during a rollback.
 */
#region Imports

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Main.Analyzes.Controls;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Properties;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using MathUtil = Cloud.Commons.MathUtil;

#endregion

namespace Cloud.SalonFactory.Main.Analyzes
{
    /// <summary>
    ///
    /// 弱点分析画面のクラスです。
    ///
    /// </summary>
    public class WeakPointAnalyzeForm : SalonFactoryFormBase
    {
        #region 定数

        /// <summary>
        /// Key of the "unknown" row added for customer kinds other than sex and for age ranges; a
        /// result lands on that row only when its ItemText equals this same string.
        /// </summary>
        private const string NULL = "?";

        #endregion

        #region デザイナ

        private System.ComponentModel.IContainer components = null;
        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
        private Cloud.SalonFactory.Client.Controls.Frame frame1;
        private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
        private Cloud.SalonFactory.Client.Controls.Button fieldButton;
        private Cloud.SalonFactory.Client.Controls.Button moreButton;
        private System.Windows.Forms.ComboBox dateAnalyzeComboBox;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Hidden at runtime by Initialize. It holds the year, month and day used as date filters,
        /// and while its Enabled flag is set it is the active date source, which is every mode
        /// except W.
        /// </summary>
        private Cloud.SalonFactory.Client.Controls.DateYMD dateYMDControl;
        /// <summary>
        /// Also hidden. It supplies the year and week in W mode and is Enabled only in that mode.
        /// </summary>
        private Cloud.SalonFactory.Client.Controls.YearWeekControl yearWeekControl;
        /// <summary>
        /// textBox4 to textBox6 are hidden. Each holds the chosen key of spread 4, 5 or 6, or "―"
        /// when nothing is chosen, and Search sends that text as the filter value for the matching
        /// analysis kind.
        /// </summary>
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Panel datePanel;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label date3Label;
        private Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSpread slipMenu3Spread;
        private Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSheetView slipMenu3Spread_Sheet1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label date2Label;
        private Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSpread slipMenu2Spread;
        private Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSheetView slipMenu2Spread_Sheet1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label date1Label;
        private Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSpread slipMenu1Spread;
        private Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSheetView slipMenu1Spread_Sheet1;
        /// <summary>
        /// Holds spreads 4 to 6. It stays hidden until moreButton is clicked, and panel_Layout
        /// shares the height between it and datePanel only while it is visible.
        /// </summary>
        private System.Windows.Forms.Panel analyzePanel;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ComboBox analyze6ComboBox;
        private Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSpread slipMenu6Spread;
        private Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSheetView slipMenu6Spread_Sheet1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ComboBox analyze5ComboBox;
        private Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSpread slipMenu5Spread;
        private Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSheetView slipMenu5Spread_Sheet1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox analyze4ComboBox;
        private Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSpread slipMenu4Spread;
        private Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSheetView slipMenu4Spread_Sheet1;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox5;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the starting sizes and positions. The Layout handlers recompute these later, and
        /// DesignSlipMenuSpread reapplies the spread properties and attaches the click handler
        /// afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeakPointAnalyzeForm));
            this.yearWeekControl = new Cloud.SalonFactory.Client.Controls.YearWeekControl();
            this.dateYMDControl = new Cloud.SalonFactory.Client.Controls.DateYMD();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.panel = new System.Windows.Forms.Panel();
            this.analyzePanel = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.analyze6ComboBox = new System.Windows.Forms.ComboBox();
            this.slipMenu6Spread = new Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSpread();
            this.slipMenu6Spread_Sheet1 = new Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSheetView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.analyze5ComboBox = new System.Windows.Forms.ComboBox();
            this.slipMenu5Spread = new Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSpread();
            this.slipMenu5Spread_Sheet1 = new Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSheetView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.analyze4ComboBox = new System.Windows.Forms.ComboBox();
            this.slipMenu4Spread = new Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSpread();
            this.slipMenu4Spread_Sheet1 = new Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSheetView();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.datePanel = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.date3Label = new System.Windows.Forms.Label();
            this.slipMenu3Spread = new Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSpread();
            this.slipMenu3Spread_Sheet1 = new Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSheetView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.date2Label = new System.Windows.Forms.Label();
            this.slipMenu2Spread = new Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSpread();
            this.slipMenu2Spread_Sheet1 = new Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSheetView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.date1Label = new System.Windows.Forms.Label();
            this.slipMenu1Spread = new Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSpread();
            this.slipMenu1Spread_Sheet1 = new Cloud.SalonFactory.Main.Analyzes.Controls.WeakPointSheetView();
            this.moreButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.dateAnalyzeComboBox = new System.Windows.Forms.ComboBox();
            this.fieldButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            this.panel.SuspendLayout();
            this.analyzePanel.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu6Spread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu6Spread_Sheet1)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu5Spread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu5Spread_Sheet1)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu4Spread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu4Spread_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.datePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu3Spread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu3Spread_Sheet1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu2Spread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu2Spread_Sheet1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu1Spread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu1Spread_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moreButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            this.SuspendLayout();
            //
            // yearWeekControl
            //
            this.yearWeekControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.yearWeekControl.Location = new System.Drawing.Point(610, 60);
            this.yearWeekControl.Name = "yearWeekControl";
            this.yearWeekControl.Size = new System.Drawing.Size(296, 20);
            this.yearWeekControl.TabIndex = 269;
            this.yearWeekControl.Text = "yearWeekControl1";
            //
            // dateYMDControl
            //
            this.dateYMDControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.dateYMDControl.ButtonVisible = true;
            this.dateYMDControl.Location = new System.Drawing.Point(686, 34);
            this.dateYMDControl.Mode = Cloud.SalonFactory.Client.Controls.DateYMD.DateMode.All;
            this.dateYMDControl.Name = "dateYMDControl";
            this.dateYMDControl.Size = new System.Drawing.Size(218, 20);
            this.dateYMDControl.TabIndex = 5;
            //
            // frame1
            //
            this.frame1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.panel);
            this.frame1.Controls.Add(this.label4);
            this.frame1.Controls.Add(this.dateAnalyzeComboBox);
            this.frame1.Controls.Add(this.fieldButton);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Location = new System.Drawing.Point(12, 83);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(992, 599);
            this.frame1.TabIndex = 4;
            //
            // panel
            //
            this.panel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel.Controls.Add(this.analyzePanel);
            this.panel.Controls.Add(this.datePanel);
            this.panel.Controls.Add(this.moreButton);
            this.panel.Location = new System.Drawing.Point(31, 83);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(927, 479);
            this.panel.TabIndex = 269;
            this.panel.Layout += new System.Windows.Forms.LayoutEventHandler(this.panel_Layout);
            //
            // analyzePanel
            //
            this.analyzePanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.analyzePanel.Controls.Add(this.panel6);
            this.analyzePanel.Controls.Add(this.panel5);
            this.analyzePanel.Controls.Add(this.panel4);
            this.analyzePanel.Controls.Add(this.pictureBox6);
            this.analyzePanel.Controls.Add(this.pictureBox5);
            this.analyzePanel.Location = new System.Drawing.Point(0, 247);
            this.analyzePanel.Name = "analyzePanel";
            this.analyzePanel.Size = new System.Drawing.Size(927, 232);
            this.analyzePanel.TabIndex = 266;
            this.analyzePanel.Layout += new System.Windows.Forms.LayoutEventHandler(this.analyzePanel_Layout);
            //
            // panel6
            //
            this.panel6.Controls.Add(this.analyze6ComboBox);
            this.panel6.Controls.Add(this.slipMenu6Spread);
            this.panel6.Location = new System.Drawing.Point(636, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(291, 232);
            this.panel6.TabIndex = 277;
            //
            // analyze6ComboBox
            //
            this.analyze6ComboBox.DisplayMember = "Name";
            this.analyze6ComboBox.FormattingEnabled = true;
            this.analyze6ComboBox.Location = new System.Drawing.Point(0, 0);
            this.analyze6ComboBox.Name = "analyze6ComboBox";
            this.analyze6ComboBox.Size = new System.Drawing.Size(121, 20);
            this.analyze6ComboBox.TabIndex = 270;
            this.analyze6ComboBox.ValueMember = "Kind";
            this.analyze6ComboBox.SelectedValueChanged += new System.EventHandler(this.analyze6ComboBox_SelectedValueChanged);
            //
            // slipMenu6Spread
            //
            this.slipMenu6Spread.AccessibleDescription = "slipMenu6Spread, Sheet1, Row 0, Column 0, ";
            this.slipMenu6Spread.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.slipMenu6Spread.BackColor = System.Drawing.Color.White;
            this.slipMenu6Spread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.slipMenu6Spread.Location = new System.Drawing.Point(0, 25);
            this.slipMenu6Spread.Name = "slipMenu6Spread";
            this.slipMenu6Spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.slipMenu6Spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.slipMenu6Spread_Sheet1 });
            this.slipMenu6Spread.Size = new System.Drawing.Size(290, 206);
            this.slipMenu6Spread.SpreadNumber = 6;
            this.slipMenu6Spread.TabIndex = 269;
            //
            // slipMenu6Spread_Sheet1
            //
            this.slipMenu6Spread_Sheet1.Reset();
            this.slipMenu6Spread_Sheet1.SheetName = "Sheet1";
            this.slipMenu6Spread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.slipMenu6Spread_Sheet1.Columns.Get(0).Width = 70F;
            this.slipMenu6Spread_Sheet1.Columns.Get(2).Width = 70F;
            this.slipMenu6Spread_Sheet1.Columns.Get(3).Width = 70F;
            this.slipMenu6Spread_Sheet1.SelectedRow = -1;
            this.slipMenu6Spread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            //
            // panel5
            //
            this.panel5.Controls.Add(this.analyze5ComboBox);
            this.panel5.Controls.Add(this.slipMenu5Spread);
            this.panel5.Location = new System.Drawing.Point(319, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(291, 232);
            this.panel5.TabIndex = 276;
            //
            // analyze5ComboBox
            //
            this.analyze5ComboBox.DisplayMember = "Name";
            this.analyze5ComboBox.FormattingEnabled = true;
            this.analyze5ComboBox.Location = new System.Drawing.Point(0, 0);
            this.analyze5ComboBox.Name = "analyze5ComboBox";
            this.analyze5ComboBox.Size = new System.Drawing.Size(121, 20);
            this.analyze5ComboBox.TabIndex = 270;
            this.analyze5ComboBox.ValueMember = "Kind";
            this.analyze5ComboBox.SelectedValueChanged += new System.EventHandler(this.analyze5ComboBox_SelectedValueChanged);
            //
            // slipMenu5Spread
            //
            this.slipMenu5Spread.AccessibleDescription = "slipMenu5Spread, Sheet1, Row 0, Column 0, ";
            this.slipMenu5Spread.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.slipMenu5Spread.BackColor = System.Drawing.Color.White;
            this.slipMenu5Spread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.slipMenu5Spread.Location = new System.Drawing.Point(0, 25);
            this.slipMenu5Spread.Name = "slipMenu5Spread";
            this.slipMenu5Spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.slipMenu5Spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.slipMenu5Spread_Sheet1 });
            this.slipMenu5Spread.Size = new System.Drawing.Size(290, 206);
            this.slipMenu5Spread.SpreadNumber = 5;
            this.slipMenu5Spread.TabIndex = 269;
            //
            // slipMenu5Spread_Sheet1
            //
            this.slipMenu5Spread_Sheet1.Reset();
            this.slipMenu5Spread_Sheet1.SheetName = "Sheet1";
            this.slipMenu5Spread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.slipMenu5Spread_Sheet1.Columns.Get(0).Width = 70F;
            this.slipMenu5Spread_Sheet1.Columns.Get(2).Width = 70F;
            this.slipMenu5Spread_Sheet1.Columns.Get(3).Width = 70F;
            this.slipMenu5Spread_Sheet1.SelectedRow = -1;
            this.slipMenu5Spread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            //
            // panel4
            //
            this.panel4.Controls.Add(this.analyze4ComboBox);
            this.panel4.Controls.Add(this.slipMenu4Spread);
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(291, 232);
            this.panel4.TabIndex = 275;
            //
            // analyze4ComboBox
            //
            this.analyze4ComboBox.DisplayMember = "Name";
            this.analyze4ComboBox.FormattingEnabled = true;
            this.analyze4ComboBox.Location = new System.Drawing.Point(0, 0);
            this.analyze4ComboBox.Name = "analyze4ComboBox";
            this.analyze4ComboBox.Size = new System.Drawing.Size(121, 20);
            this.analyze4ComboBox.TabIndex = 270;
            this.analyze4ComboBox.ValueMember = "Kind";
            this.analyze4ComboBox.SelectedValueChanged += new System.EventHandler(this.analyze4ComboBox_SelectedValueChanged);
            //
            // slipMenu4Spread
            //
            this.slipMenu4Spread.AccessibleDescription = "slipMenu4Spread, Sheet1, Row 0, Column 0, ";
            this.slipMenu4Spread.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.slipMenu4Spread.BackColor = System.Drawing.Color.White;
            this.slipMenu4Spread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.slipMenu4Spread.Location = new System.Drawing.Point(0, 25);
            this.slipMenu4Spread.Name = "slipMenu4Spread";
            this.slipMenu4Spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.slipMenu4Spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.slipMenu4Spread_Sheet1 });
            this.slipMenu4Spread.Size = new System.Drawing.Size(290, 206);
            this.slipMenu4Spread.SpreadNumber = 4;
            this.slipMenu4Spread.TabIndex = 269;
            //
            // slipMenu4Spread_Sheet1
            //
            this.slipMenu4Spread_Sheet1.Reset();
            this.slipMenu4Spread_Sheet1.SheetName = "Sheet1";
            this.slipMenu4Spread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.slipMenu4Spread_Sheet1.Columns.Get(0).Width = 70F;
            this.slipMenu4Spread_Sheet1.Columns.Get(2).Width = 70F;
            this.slipMenu4Spread_Sheet1.Columns.Get(3).Width = 70F;
            this.slipMenu4Spread_Sheet1.SelectedRow = -1;
            this.slipMenu4Spread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            //
            // pictureBox6
            //
            this.pictureBox6.Image = Cloud.SalonFactory.Main.Properties.Resources.TriangleR;
            this.pictureBox6.Location = new System.Drawing.Point(617, 115);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(10, 20);
            this.pictureBox6.TabIndex = 274;
            this.pictureBox6.TabStop = false;
            //
            // pictureBox5
            //
            this.pictureBox5.Image = Cloud.SalonFactory.Main.Properties.Resources.TriangleR;
            this.pictureBox5.Location = new System.Drawing.Point(300, 115);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(10, 20);
            this.pictureBox5.TabIndex = 273;
            this.pictureBox5.TabStop = false;
            //
            // datePanel
            //
            this.datePanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.datePanel.Controls.Add(this.pictureBox3);
            this.datePanel.Controls.Add(this.pictureBox2);
            this.datePanel.Controls.Add(this.panel3);
            this.datePanel.Controls.Add(this.panel2);
            this.datePanel.Controls.Add(this.panel1);
            this.datePanel.Location = new System.Drawing.Point(0, 0);
            this.datePanel.Name = "datePanel";
            this.datePanel.Size = new System.Drawing.Size(927, 232);
            this.datePanel.TabIndex = 265;
            this.datePanel.Layout += new System.Windows.Forms.LayoutEventHandler(this.datePanel_Layout);
            //
            // pictureBox3
            //
            this.pictureBox3.Image = Cloud.SalonFactory.Main.Properties.Resources.TriangleR;
            this.pictureBox3.Location = new System.Drawing.Point(617, 104);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(10, 20);
            this.pictureBox3.TabIndex = 272;
            this.pictureBox3.TabStop = false;
            //
            // pictureBox2
            //
            this.pictureBox2.Image = Cloud.SalonFactory.Main.Properties.Resources.TriangleR;
            this.pictureBox2.Location = new System.Drawing.Point(300, 104);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(10, 20);
            this.pictureBox2.TabIndex = 269;
            this.pictureBox2.TabStop = false;
            //
            // panel3
            //
            this.panel3.Controls.Add(this.date3Label);
            this.panel3.Controls.Add(this.slipMenu3Spread);
            this.panel3.Location = new System.Drawing.Point(636, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(291, 232);
            this.panel3.TabIndex = 271;
            //
            // date3Label
            //
            this.date3Label.AutoSize = true;
            this.date3Label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.date3Label.Location = new System.Drawing.Point(-1, 7);
            this.date3Label.Name = "date3Label";
            this.date3Label.Size = new System.Drawing.Size(66, 12);
            this.date3Label.TabIndex = 265;
            this.date3Label.Text = "日付集計３";
            //
            // slipMenu3Spread
            //
            this.slipMenu3Spread.AccessibleDescription = "slipMenu3Spread, Sheet1, Row 0, Column 0, ";
            this.slipMenu3Spread.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.slipMenu3Spread.BackColor = System.Drawing.Color.White;
            this.slipMenu3Spread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.slipMenu3Spread.Location = new System.Drawing.Point(0, 25);
            this.slipMenu3Spread.Name = "slipMenu3Spread";
            this.slipMenu3Spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.slipMenu3Spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.slipMenu3Spread_Sheet1 });
            this.slipMenu3Spread.Size = new System.Drawing.Size(290, 206);
            this.slipMenu3Spread.SpreadNumber = 3;
            this.slipMenu3Spread.TabIndex = 264;
            //
            // slipMenu3Spread_Sheet1
            //
            this.slipMenu3Spread_Sheet1.Reset();
            this.slipMenu3Spread_Sheet1.SheetName = "Sheet1";
            this.slipMenu3Spread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.slipMenu3Spread_Sheet1.Columns.Get(0).Width = 70F;
            this.slipMenu3Spread_Sheet1.Columns.Get(2).Width = 70F;
            this.slipMenu3Spread_Sheet1.Columns.Get(3).Width = 70F;
            this.slipMenu3Spread_Sheet1.SelectedRow = -1;
            this.slipMenu3Spread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            //
            // panel2
            //
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.date2Label);
            this.panel2.Controls.Add(this.slipMenu2Spread);
            this.panel2.Location = new System.Drawing.Point(319, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(291, 232);
            this.panel2.TabIndex = 270;
            //
            // pictureBox1
            //
            this.pictureBox1.Image = Cloud.SalonFactory.Main.Properties.Resources.TriangleR;
            this.pictureBox1.Location = new System.Drawing.Point(-22, 81);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 50);
            this.pictureBox1.TabIndex = 269;
            this.pictureBox1.TabStop = false;
            //
            // date2Label
            //
            this.date2Label.AutoSize = true;
            this.date2Label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.date2Label.Location = new System.Drawing.Point(-1, 7);
            this.date2Label.Name = "date2Label";
            this.date2Label.Size = new System.Drawing.Size(66, 12);
            this.date2Label.TabIndex = 265;
            this.date2Label.Text = "日付集計２";
            //
            // slipMenu2Spread
            //
            this.slipMenu2Spread.AccessibleDescription = "slipMenu2Spread, Sheet1, Row 0, Column 0, ";
            this.slipMenu2Spread.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.slipMenu2Spread.BackColor = System.Drawing.Color.White;
            this.slipMenu2Spread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.slipMenu2Spread.Location = new System.Drawing.Point(0, 25);
            this.slipMenu2Spread.Name = "slipMenu2Spread";
            this.slipMenu2Spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.slipMenu2Spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.slipMenu2Spread_Sheet1 });
            this.slipMenu2Spread.Size = new System.Drawing.Size(290, 206);
            this.slipMenu2Spread.SpreadNumber = 2;
            this.slipMenu2Spread.TabIndex = 264;
            //
            // slipMenu2Spread_Sheet1
            //
            this.slipMenu2Spread_Sheet1.Reset();
            this.slipMenu2Spread_Sheet1.SheetName = "Sheet1";
            this.slipMenu2Spread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.slipMenu2Spread_Sheet1.Columns.Get(0).Width = 70F;
            this.slipMenu2Spread_Sheet1.Columns.Get(2).Width = 70F;
            this.slipMenu2Spread_Sheet1.Columns.Get(3).Width = 70F;
            this.slipMenu2Spread_Sheet1.SelectedRow = -1;
            this.slipMenu2Spread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.date1Label);
            this.panel1.Controls.Add(this.slipMenu1Spread);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(291, 232);
            this.panel1.TabIndex = 269;
            //
            // date1Label
            //
            this.date1Label.AutoSize = true;
            this.date1Label.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.date1Label.Location = new System.Drawing.Point(-1, 7);
            this.date1Label.Name = "date1Label";
            this.date1Label.Size = new System.Drawing.Size(66, 12);
            this.date1Label.TabIndex = 265;
            this.date1Label.Text = "日付集計１";
            //
            // slipMenu1Spread
            //
            this.slipMenu1Spread.AccessibleDescription = "slipMenu1Spread, Sheet1, Row 0, Column 0, ";
            this.slipMenu1Spread.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.slipMenu1Spread.BackColor = System.Drawing.Color.White;
            this.slipMenu1Spread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.slipMenu1Spread.Location = new System.Drawing.Point(0, 25);
            this.slipMenu1Spread.Name = "slipMenu1Spread";
            this.slipMenu1Spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.slipMenu1Spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.slipMenu1Spread_Sheet1 });
            this.slipMenu1Spread.Size = new System.Drawing.Size(290, 206);
            this.slipMenu1Spread.SpreadNumber = 1;
            this.slipMenu1Spread.TabIndex = 264;
            //
            // slipMenu1Spread_Sheet1
            //
            this.slipMenu1Spread_Sheet1.Reset();
            this.slipMenu1Spread_Sheet1.SheetName = "Sheet1";
            this.slipMenu1Spread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.slipMenu1Spread_Sheet1.Columns.Get(0).Width = 70F;
            this.slipMenu1Spread_Sheet1.Columns.Get(2).Width = 70F;
            this.slipMenu1Spread_Sheet1.Columns.Get(3).Width = 70F;
            this.slipMenu1Spread_Sheet1.SelectedRow = -1;
            this.slipMenu1Spread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            //
            // moreButton
            //
            this.moreButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.moreButton.ForeImage = null;
            this.moreButton.Location = new System.Drawing.Point(-2, 238);
            this.moreButton.Name = "moreButton";
            this.moreButton.Size = new System.Drawing.Size(929, 32);
            this.moreButton.TabIndex = 266;
            this.moreButton.Text = "さらに分析";
            this.moreButton.Layout += new System.Windows.Forms.LayoutEventHandler(this.button1_Layout);
            this.moreButton.Click += new System.EventHandler(this.moreButton_Click);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(30, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 12);
            this.label4.TabIndex = 268;
            this.label4.Text = "日付集計項目";
            //
            // dateAnalyzeComboBox
            //
            this.dateAnalyzeComboBox.DisplayMember = "Value";
            this.dateAnalyzeComboBox.FormattingEnabled = true;
            this.dateAnalyzeComboBox.Location = new System.Drawing.Point(118, 58);
            this.dateAnalyzeComboBox.Name = "dateAnalyzeComboBox";
            this.dateAnalyzeComboBox.Size = new System.Drawing.Size(121, 20);
            this.dateAnalyzeComboBox.TabIndex = 267;
            this.dateAnalyzeComboBox.ValueMember = "Key";
            this.dateAnalyzeComboBox.SelectedValueChanged += new System.EventHandler(this.dateAnalyzeComboBox_SelectedValueChanged);
            //
            // fieldButton
            //
            this.fieldButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.fieldButton.ForeImage = null;
            this.fieldButton.Location = new System.Drawing.Point(840, 24);
            this.fieldButton.Name = "fieldButton";
            this.fieldButton.Size = new System.Drawing.Size(120, 32);
            this.fieldButton.TabIndex = 262;
            this.fieldButton.Text = "表示項目の選択";
            this.fieldButton.Click += new System.EventHandler(this.fieldButton_Click);
            //
            // title1
            //
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(124, 27);
            this.title1.TabIndex = 234;
            this.title1.TabStop = false;
            this.title1.Text = "弱点分析";
            this.title1.TitleImage = Cloud.SalonFactory.Main.Properties.Resources.SlipIcon;
            //
            // defaultMenu
            //
            this.defaultMenu.ActiveControl = null;
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(1014, 80);
            this.defaultMenu.TabIndex = 3;
            this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
            //
            // textBox4
            //
            this.textBox4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.textBox4.Location = new System.Drawing.Point(912, 19);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(60, 19);
            this.textBox4.TabIndex = 270;
            this.textBox4.Text = "―";
            //
            // textBox5
            //
            this.textBox5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.textBox5.Location = new System.Drawing.Point(912, 40);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(60, 19);
            this.textBox5.TabIndex = 271;
            this.textBox5.Text = "―";
            //
            // textBox6
            //
            this.textBox6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.textBox6.Location = new System.Drawing.Point(912, 61);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(60, 19);
            this.textBox6.TabIndex = 272;
            this.textBox6.Text = "―";
            //
            // WeakPointAnalyzeForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 694);
            this.Controls.Add(this.textBox6);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.yearWeekControl);
            this.Controls.Add(this.dateYMDControl);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.defaultMenu);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "WeakPointAnalyzeForm";
            this.Text = "WeakPointAnalyzeForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            this.panel.ResumeLayout(false);
            this.analyzePanel.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu6Spread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu6Spread_Sheet1)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu5Spread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu5Spread_Sheet1)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu4Spread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu4Spread_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.datePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu3Spread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu3Spread_Sheet1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu2Spread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu2Spread_Sheet1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu1Spread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slipMenu1Spread_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moreButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region フィールド

        /// <summary>
        /// Comes from the settings DAO cache through Clone, or is a new instance when there is no
        /// cache. It supplies week counts per year and the date-to-week conversion.
        /// </summary>
        private AnalyzeSetting analyzeSetting;
        /// <summary>
        /// Set only after a complete successful Search; fieldButton_Click re-searches only once
        /// this is set.
        /// </summary>
        private bool searched;
        /// <summary>
        /// Holds the column-0 Tag (the item key) of the row last right-clicked, stored together
        /// with clickSpread in spread_CellClick.
        /// </summary>
        private object clickValue;
        private WeakPointSpread clickSpread;
        /// <summary>
        /// Field definitions keyed by column name, plus the list of configured columns. Both are
        /// reloaded at each Search before any rows are built, and SetNewSpreadRows reads both.
        /// </summary>
        private HashtableList fieldTableList;
        private IList<string> fieldList;
        /// <summary>
        /// Set while a combo selection is rolled back after a failed search. The re-fired
        /// SelectedValueChanged handlers then neither carry dates across nor search again.
        /// </summary>
        private bool isCancel;
        /// <summary>
        /// True while analyze4ComboBox's handler runs. The analyze5 and analyze6 handlers skip
        /// their own search then, because the kind 4 handler's search starts at spread 4 and covers
        /// both of them.
        /// </summary>
        private bool is4Changing;
        /// <summary>
        /// Does the same job for analyze5ComboBox's handler, keeping analyze6's handler from
        /// searching while kind 5 is changing.
        /// </summary>
        private bool is5Changing;

        private WeakPointAnalyzeDao weakPointAnalyzeDao = WeakPointAnalyzeDao.Create();
        private AnalyzeRangeDao analyzeRangeDao = AnalyzeRangeDao.Create();
        private CommonNameDao commonNameDao = CommonNameDao.Create();
        private EmployeeDao employeeDao = EmployeeDao.Create();
        private MenuDao menuDao = MenuDao.Create();
        /// <summary>
        /// Spread number that date-mode changes search from. It is 1 while Initialize selects D
        /// mode, so the year spread gets built, and 2 afterwards, so later mode changes keep the
        /// year spread and rebuild from spread 2.
        /// </summary>
        private int initNumber = 1;
        /// <summary>
        /// Form size once the analysis row is shown. Initialize subtracts the unused analysis
        /// height from it to get the compact layout.
        /// </summary>
        private System.Drawing.Size formMoreSize = new System.Drawing.Size(1024, 728);

        #endregion

        /// <summary>
        ///
        /// コンストラクタです。
        ///
        /// </summary>
        public WeakPointAnalyzeForm()
        {
            this.saveSize = false;
            this.InitializeComponent();
            // Initialize must follow InitializeComponent because it binds data sources to, and
            // sizes the form from, the controls created there.
            this.Initialize();
        }

        /// <summary>
        ///
        /// 初期化を行います。
        ///
        /// </summary>
        private void Initialize()
        {
            AnalyzeSettingDao analyzeSettingDao = AnalyzeSettingDao.Create();
            // Uses a clone of the DAO's cached setting when one exists, otherwise a default
            // instance.
            this.analyzeSetting = (analyzeSettingDao.Cache == null) ? new AnalyzeSetting() : analyzeSettingDao.Cache.Clone();

            // Layout stays suspended while spreads, combos and sizes change, and resumes once at
            // the end.
            this.SuspendLayout();

            this.InitializeForm(this.Text);
            // Each spread gets the shared initialization first. DesignSlipMenuSpread then hooks
            // the click handler and applies the sheet design.
            InitializeSpread(this.slipMenu1Spread);
            InitializeSpread(this.slipMenu2Spread);
            InitializeSpread(this.slipMenu3Spread);
            InitializeSpread(this.slipMenu4Spread);
            InitializeSpread(this.slipMenu5Spread);
            InitializeSpread(this.slipMenu6Spread);
            this.DesignSlipMenuSpread(this.slipMenu1Spread, this.slipMenu1Spread_Sheet1);
            this.DesignSlipMenuSpread(this.slipMenu2Spread, this.slipMenu2Spread_Sheet1);
            this.DesignSlipMenuSpread(this.slipMenu3Spread, this.slipMenu3Spread_Sheet1);
            this.DesignSlipMenuSpread(this.slipMenu4Spread, this.slipMenu4Spread_Sheet1);
            this.DesignSlipMenuSpread(this.slipMenu5Spread, this.slipMenu5Spread_Sheet1);
            this.DesignSlipMenuSpread(this.slipMenu6Spread, this.slipMenu6Spread_Sheet1);
            // The title's availability and Search's early exit both rest on the same option check.
            this.title1.IsAvailable = ResourceManager.Option.IsAnalyzeAvailable();

            // 以下、自身の初期化処理
            HashtableList dateAnalyzeItem = new HashtableList();
            // The keys Y, M, W and D drive every date-mode switch in this form; the values are the
            // labels shown.
            dateAnalyzeItem.Add("Y", "年");
            dateAnalyzeItem.Add("M", "年月");
            dateAnalyzeItem.Add("W", "年週番号");
            dateAnalyzeItem.Add("D", "年月日");
            this.dateAnalyzeComboBox.DataSource = dateAnalyzeItem.Items;

            // Each combo gets its own List copy. Combos bound to one shared list instance would
            // share a currency position, so a choice in one would move the others. The handlers
            // later replace the lists of combos 5 and 6 with filtered ones in any case.
            IList<WeakPointAnalyzeKind> weakPointAnalyzeKinds = WeakPointAnalyzeKind.NoneWeakPointAnalyzeKinds;
            this.analyze4ComboBox.DataSource = new List<WeakPointAnalyzeKind>(weakPointAnalyzeKinds);
            this.analyze5ComboBox.DataSource = new List<WeakPointAnalyzeKind>(weakPointAnalyzeKinds);
            this.analyze6ComboBox.DataSource = new List<WeakPointAnalyzeKind>(weakPointAnalyzeKinds);

            // Starts from today. Both date controls stay hidden and only hold the filter state
            // that spread clicks and Search read and write.
            this.dateYMDControl.SetToday();
            this.dateYMDControl.Visible = false;
            this.yearWeekControl.Visible = false;

            this.textBox4.Visible = false;
            this.textBox5.Visible = false;
            this.textBox6.Visible = false;

            this.defaultMenu.AddItem(DefaultMenu.MenuType.SHOW_HISTORY);

            // Selecting D runs dateAnalyzeComboBox_SelectedValueChanged, which shows spreads 1 to
            // 3 and searches from initNumber, still 1 here, so the year spread is built.
            // initNumber becomes 2 afterwards.
            this.dateAnalyzeComboBox.SelectedValue = "D";
            this.initNumber = 2;
            // Starts in the compact layout, where only the date spreads and the more button show.
            this.analyzePanel.Visible = false;
            // Height the hidden analysis row would take. With the designer sizes this is 479 -
            // (232 + 10 + 32) = 205, which gives a minimum and actual form height of 728 - 205 =
            // 523 and shrinks frame1 by 205.
            int heightDiff = this.panel.Height - (this.datePanel.Height + 10 + this.moreButton.Height);

            this.MinimumSize = new System.Drawing.Size(this.formMoreSize.Width, this.formMoreSize.Height - heightDiff);

            this.Height = this.formMoreSize.Height - heightDiff;
            this.frame1.Height -= heightDiff;

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        ///
        /// 伝票メニュースプレッドのデザインをします。
        ///
        /// </summary>
        /// <param name="spread">スプレッド</param>
        /// <param name="sheet">シート</param>
        private void DesignSlipMenuSpread(WeakPointSpread spread, WeakPointSheetView sheet)
        {
            // SpreadNumber (1 to 6) is set per spread and builds its accessible description and
            // name here. spread_CellClick and the empty check later use it to tell which spread
            // was clicked.
            int number = spread.SpreadNumber;

            spread.AccessibleDescription = "slipMenu" + number + "Spread, Sheet1, Row 0, Column 0, ";
            spread.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            spread.BackColor = System.Drawing.Color.White;
            spread.Name = "slipMenu" + number + "Spread";
            spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { sheet });
            spread.TabIndex = 264;
            // Each spread's CellClick is attached only here, so all six share spread_CellClick and
            // are told apart by SpreadNumber.
            spread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.spread_CellClick);

            sheet.SetDesign();
        }

        #region イベント

        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
        {
            // CL closes the form; SH reruns the search from spread 1 and rebuilds all rows. Other
            // ids do nothing.
            if (e.Id == "CL")
            {
                this.Close();
            }
            else if (e.Id == "SH")
            {
                this.Search(1, true);
            }
        }

        private void fieldButton_Click(object sender, EventArgs e)
        {
            // BeginInitialize is matched with EndInitialize in finally, so the early return on a
            // dialog setup error still closes the block.
            this.BeginInitialize();
            try
            {
                FieldForm fieldForm = new FieldForm(new WeakPointAnalyzeFieldList());
                if (fieldForm.IsInitializeError())
                {
                    return;
                }
                fieldForm.ShowDialog();

                // Searches again only when the dialog was not cancelled and results already exist,
                // so the new field list is applied to rows rebuilt from spread 1.
                if (fieldForm.Result != DetailResult.Cancel && this.searched)
                {
                    this.Search(1, true);
                }
            }
            finally
            {
                this.EndInitialize();
            }
        }

        private void moreButton_Click(object sender, EventArgs e)
        {
            // Raising MinimumSize to formMoreSize makes the form grow to make room. Showing
            // analyzePanel makes panel_Layout split the space between the date row and the
            // analysis row.
            this.moreButton.Visible = false;
            this.MinimumSize = this.formMoreSize;
            this.analyzePanel.Visible = true;
            this.analyze4ComboBox.Focus();
        }

        private void spread_CellClick(object sender, CellClickEventArgs e)
        {
            // A click on a column header changes no selection, so nothing is refreshed.
            if (e.ColumnHeader)
            {
                return;
            }
            WeakPointSpread spread = sender as WeakPointSpread;
            WeakPointSheetView activeSheet = spread.ActiveSheet as WeakPointSheetView;

            // The sheet's Tag holds its previously chosen value; the failure branch below puts
            // that value back into the text box. The refresh runs only when the new selection
            // differs from it.
            if (activeSheet.SelectedValue != activeSheet.Tag)
            {
                string dateAnalyze = (string)this.dateAnalyzeComboBox.SelectedValue;

                switch (dateAnalyze)
                {
                    // Each mode first saves the control's current value in the control's Tag, so a
                    // failed search can restore it. It then copies the chosen keys of the visible
                    // date spreads into the control.
                    case "Y":
                        this.dateYMDControl.Tag = this.dateYMDControl.GetValue();
                        this.dateYMDControl.SetYear(Convert.ToInt32(this.slipMenu1Spread_Sheet1.SelectedValue));
                        break;
                    case "M":
                        this.dateYMDControl.Tag = this.dateYMDControl.GetValue();
                        this.dateYMDControl.SetMonth(Convert.ToInt32(this.slipMenu2Spread_Sheet1.SelectedValue));
                        this.dateYMDControl.SetYear(Convert.ToInt32(this.slipMenu1Spread_Sheet1.SelectedValue));
                        break;
                    case "W":
                        this.yearWeekControl.Tag = this.yearWeekControl.GetValue();
                        this.yearWeekControl.SetWeek(Convert.ToInt32(this.slipMenu2Spread_Sheet1.SelectedValue));
                        this.yearWeekControl.SetYear(Convert.ToInt32(this.slipMenu1Spread_Sheet1.SelectedValue));
                        break;
                    case "D":
                        this.dateYMDControl.Tag = this.dateYMDControl.GetValue();
                        this.dateYMDControl.SetDay(Convert.ToInt32(this.slipMenu3Spread_Sheet1.SelectedValue));
                        this.dateYMDControl.SetMonth(Convert.ToInt32(this.slipMenu2Spread_Sheet1.SelectedValue));
                        this.dateYMDControl.SetYear(Convert.ToInt32(this.slipMenu1Spread_Sheet1.SelectedValue));
                        break;
                    default:
                        break;
                }

                // Spreads 4 to 6 keep their chosen keys in the hidden text boxes. Search sends
                // this text as the filter, which is "―" when no row is chosen.
                this.textBox4.Text = (this.slipMenu4Spread_Sheet1.SelectedValue == null) ? "―" : (string)this.slipMenu4Spread_Sheet1.SelectedValue;
                this.textBox5.Text = (this.slipMenu5Spread_Sheet1.SelectedValue == null) ? "―" : (string)this.slipMenu5Spread_Sheet1.SelectedValue;
                this.textBox6.Text = (this.slipMenu6Spread_Sheet1.SelectedValue == null) ? "―" : (string)this.slipMenu6Spread_Sheet1.SelectedValue;

                // empty means no spread follows the clicked one. Spread 1 leads to spread 2,
                // except in Y mode, where it leads to spread 4. Spread 2 leads to spread 4 in M
                // and W modes and to spread 3 in D mode. Spread 3 leads to 4, 4 to 5 and 5 to 6,
                // and spread 6 is last. A step into spread 4, 5 or 6 counts only when that combo
                // has a kind chosen.
                int startNumber = spread.SpreadNumber;
                bool empty = false;
                switch (startNumber)
                {
                    case 1:

                        if (dateAnalyze == "Y" && (string)analyze4ComboBox.SelectedValue == "")
                        {
                            empty = true;
                        }
                        break;

                    case 2:

                        if (dateAnalyze != "D" && (string)analyze4ComboBox.SelectedValue == "")
                        {
                            empty = true;
                        }
                        break;

                    case 3:

                        if ((string)analyze4ComboBox.SelectedValue == "")
                        {
                            empty = true;
                        }
                        break;

                    case 4:

                        if ((string)analyze5ComboBox.SelectedValue == "")
                        {
                            empty = true;
                        }
                        break;

                    case 5:

                        if ((string)analyze6ComboBox.SelectedValue == "")
                        {
                            empty = true;
                        }
                        break;

                    case 6:

                        empty = true;
                        break;

                }

                if (!empty)
                {
                    // Refreshes from the next spread without rebuilding rows, so only the values
                    // and the week or day row counts change. In D mode a click on spread 2
                    // searches from 3. In Y mode a click on spread 1 searches from 2, which Search
                    // sends as level 2 and whose blank date slots it skips.
                    bool succeeded = this.Search(startNumber + 1, false);

                    if (!succeeded)
                    {
                        // On failure, puts the previous value back. For spreads 4 to 6 the text
                        // box gets the sheet Tag; for date spreads the control gets the date or
                        // week saved in its Tag. W mode has no spread 3, so nothing is restored
                        // there.
                        switch (startNumber)
                        {
                            case 4:
                                this.textBox4.Text = (string)activeSheet.Tag;
                                break;

                            case 5:
                                this.textBox5.Text = (string)activeSheet.Tag;
                                break;

                            case 6:
                                this.textBox6.Text = (string)activeSheet.Tag;
                                break;

                            default:
                                if (dateAnalyze == "W")
                                {
                                    switch (startNumber)
                                    {
                                        case 3:
                                            break;

                                        case 2:
                                            this.yearWeekControl.SetValue((YearWeek)this.yearWeekControl.Tag);
                                            break;

                                        case 1:
                                            this.yearWeekControl.SetValue((YearWeek)this.yearWeekControl.Tag);
                                            break;

                                    }
                                }
                                else
                                {
                                    switch (startNumber)
                                    {
                                        case 3:
                                            this.dateYMDControl.SetValue((DateTime)this.dateYMDControl.Tag);
                                            break;

                                        case 2:
                                            this.dateYMDControl.SetValue((DateTime)this.dateYMDControl.Tag);
                                            break;

                                        case 1:
                                            this.dateYMDControl.SetValue((DateTime)this.dateYMDControl.Tag);
                                            break;

                                    }
                                }
                                break;
                        }
                        e.Cancel = true;
                    }
                }
            }

            // Every click replaces the spread's context menu with a new empty one, so a left click
            // leaves no stale menu items behind.
            spread.ContextMenu = new ContextMenu();

            // 右クリックされた場合
            if (e.Button.Equals(MouseButtons.Right))
            {
                // Stores the spread and the key held in column 0 of the clicked row before showing
                // the menu at the click point. SetNewSpreadRows put that key in the cell's Tag.
                this.clickSpread = spread;
                this.clickValue = this.clickSpread.ActiveSheet.Cells[e.Row, 0].Tag;
                MenuItem menuitem_CustomerShow = new MenuItem("顧客の一覧を表示", new EventHandler(CustomerShow));
                spread.ContextMenu.MenuItems.Add(menuitem_CustomerShow);

                spread.ContextMenu.Show(sender as Control, new System.Drawing.Point(e.X, e.Y));
            }
        }

        private void CustomerShow(object sender, EventArgs e)
        {
            MessageBox.Show("あ！");
        }

        #endregion

        /// <summary>
        ///
        /// 弱点分析情報を検索します。
        ///
        /// </summary>
        /// <param name="startNumber"></param>
        /// <returns>true：成功、false：失敗</returns>
        private bool Search(int startNumber, bool isInitializeSpread)
        {
            // Returns false without contacting the server when analysis is unavailable. Callers
            // treat false as failure and roll back their selection.
            if (!ResourceManager.Option.IsAnalyzeAvailable())
            {
                return false;
            }
            // BeginCommunication is matched with EndCommunication in finally, so the DAO error
            // return below also ends it.
            this.BeginCommunication();
            try
            {
                // number is the level sent to the DAO, which is startNumber's position among the
                // non-blank levels. For spreads 4 to 6 the blank date slots of a mode are
                // subtracted. In Y mode Search(4) sends 2, in M or W mode it sends 3, and in D
                // mode it stays 4.
                int number = startNumber;

                // アイテム作成
                IList<DictionaryEntry> items = new List<DictionaryEntry>();

                // In each of the Y, M, W and D modes, items gets six entries, one per spread, so
                // items[n - 1] later lines up with spread n. Unused date slots and unselected
                // kinds are ("", "") placeholders.
                string dateAnalyze = (string)this.dateAnalyzeComboBox.SelectedValue;

                switch (dateAnalyze)
                {
                    case "Y":
                        // The year is zero-padded to four digits and the month, week and day to
                        // two. This matches the keys GetNumbers builds for the spread rows.
                        items.Add(new DictionaryEntry("YY", this.dateYMDControl.YearValue.ToString("0000")));
                        items.Add(new DictionaryEntry("", ""));
                        items.Add(new DictionaryEntry("", ""));
                        if (startNumber >= 4)
                        {
                            number -= 2;
                        }
                        break;
                    case "M":
                        items.Add(new DictionaryEntry("YY", this.dateYMDControl.YearValue.ToString("0000")));
                        items.Add(new DictionaryEntry("MM", this.dateYMDControl.MonthValue.ToString("00")));
                        items.Add(new DictionaryEntry("", ""));
                        if (startNumber >= 4)
                        {
                            number--;
                        }
                        break;
                    case "W":
                        items.Add(new DictionaryEntry("YY", this.yearWeekControl.YearValue.ToString("0000")));
                        items.Add(new DictionaryEntry("WW", this.yearWeekControl.WeekValue.ToString("00")));
                        items.Add(new DictionaryEntry("", ""));
                        if (startNumber >= 4)
                        {
                            number--;
                        }
                        break;
                    case "D":
                        items.Add(new DictionaryEntry("YY", this.dateYMDControl.YearValue.ToString("0000")));
                        items.Add(new DictionaryEntry("MM", this.dateYMDControl.MonthValue.ToString("00")));
                        items.Add(new DictionaryEntry("DD", this.dateYMDControl.DayValue.ToString("00")));
                        break;
                    default:
                        break;
                }

                // A chosen kind is sent with its hidden text box value as the filter, which is "―"
                // when no row of that spread is chosen.
                if (this.analyze4ComboBox.SelectedValue != null && (string)this.analyze4ComboBox.SelectedValue != "")
                {
                    items.Add(new DictionaryEntry(this.analyze4ComboBox.SelectedValue, this.textBox4.Text));
                }
                else
                {
                    items.Add(new DictionaryEntry("", ""));
                }

                if (this.analyze5ComboBox.SelectedValue != null && (string)this.analyze5ComboBox.SelectedValue != "")
                {
                    items.Add(new DictionaryEntry(this.analyze5ComboBox.SelectedValue, this.textBox5.Text));
                }
                else
                {
                    items.Add(new DictionaryEntry("", ""));
                }

                if (this.analyze6ComboBox.SelectedValue != null && (string)this.analyze6ComboBox.SelectedValue != "")
                {
                    items.Add(new DictionaryEntry(this.analyze6ComboBox.SelectedValue, this.textBox6.Text));
                }
                else
                {
                    items.Add(new DictionaryEntry("", ""));
                }

                // Only entries with a key reach the DAO. The blank placeholders hold spread
                // positions but are never sent as filters.
                HashtableList price = new HashtableList();
                foreach (DictionaryEntry entry in items)
                {
                    if ((string)entry.Key != "")
                    {
                        price.Add(entry);
                    }
                }

                // 弱点分析情報リストを取得
                HashtableList weakPointAnalyzeList = this.weakPointAnalyzeDao.GetWeakPointAnalyzeList(price, number);
                // SearchError reports the error when it recognises it; otherwise a generic message
                // is shown. In both cases the spreads and the combo Tags are left as they were and
                // false is returned.
                if (this.weakPointAnalyzeDao.IsError())
                {
                    if (!SearchError(this.weakPointAnalyzeDao))
                    {
                        SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    }
                    return false;
                }

                //
                // Spread初期化
                //
                this.dateAnalyzeComboBox.Tag = this.dateAnalyzeComboBox.SelectedValue;
                // The combos' Tags record the choices of the last successful search. The
                // SelectedValueChanged handlers roll back to these values when a later search
                // fails.
                this.analyze4ComboBox.Tag = this.analyze4ComboBox.SelectedValue;
                this.analyze5ComboBox.Tag = this.analyze5ComboBox.SelectedValue;
                this.analyze6ComboBox.Tag = this.analyze6ComboBox.SelectedValue;

                // Date spreads hidden by the current mode are emptied and deselected, so they keep
                // no stale rows.
                if (!this.panel2.Visible)
                {
                    this.slipMenu2Spread_Sheet1.RowCount = 0;
                    this.slipMenu2Spread_Sheet1.SelectedRow = -1;
                }
                if (!this.panel3.Visible)
                {
                    this.slipMenu3Spread_Sheet1.RowCount = 0;
                    this.slipMenu3Spread_Sheet1.SelectedRow = -1;
                }

                //
                // フィールドリスト取得
                //
                WeakPointAnalyzeFieldList fieldList = new WeakPointAnalyzeFieldList();
                // The field list is reloaded at every search, so changes made in the field dialog
                // take effect. Each item takes one row per configured field.
                fieldList.InitializeFieldTableList();

                // フィールドテーブル
                this.fieldTableList = fieldList.FieldTableList;

                // Fieldリスト
                this.fieldList = fieldList.GetConfigCols();

                //
                // Spread作成
                //
                WeakPointAnalyze empty = new WeakPointAnalyze();
                // Once a slip-menu kind appears at some level, that level and every later spread
                // use the SlipMenu level, because slipLevel is never reset inside the loop.
                WeakPointSheetView.SlipLevels slipLevel = WeakPointSheetView.SlipLevels.Slip;
                for (int n = 1; n <= 6; n++)
                {
                    WeakPointAnalyzeKind item = WeakPointAnalyzeKind.None;
                    // Kinds are read from the six items, so blank date slots and unselected combos
                    // become the none kind and their spreads are left alone.
                    item.Kind = (string)items[n - 1].Key;
                    if (item.IsSlipMenu())
                    {
                        slipLevel = WeakPointSheetView.SlipLevels.SlipMenu;
                    }

                    // スプレッドを表示
                    if (n >= startNumber)
                    {
                        // Only spreads from startNumber onward are rewritten. Earlier ones keep
                        // their rows and selection, which lets a click drill down without
                        // disturbing the spreads above it.
                        WeakPointSpread spread = null;
                        switch (n)
                        {
                            case 1:
                                spread = this.slipMenu1Spread;
                                break;
                            case 2:
                                spread = this.slipMenu2Spread;
                                break;
                            case 3:
                                spread = this.slipMenu3Spread;
                                break;
                            case 4:
                                spread = this.slipMenu4Spread;
                                break;
                            case 5:
                                spread = this.slipMenu5Spread;
                                break;
                            case 6:
                                spread = this.slipMenu6Spread;
                                break;
                            default:
                                break;
                        }

                        WeakPointSheetView sheet = spread.ActiveSheet as WeakPointSheetView;
                        sheet.SlipLevel = slipLevel;

                        // Spreadの表示品目を決定
                        if (!item.IsNone())
                        {
                            // Takes this kind's results from the DAO map, keyed by kind code.
                            IList<WeakPointAnalyze> weakPointAnalyzes = weakPointAnalyzeList[item.Kind] as IList<WeakPointAnalyze>;
                            // itemKinds is the full, ordered list of rows the spread shows. The
                            // extra 選択なし and unknown rows added below follow the same rules as
                            // SetNewSpreadRows(sheet, item), so the data walk and the row layout
                            // agree.
                            HashtableList itemKinds = this.GetItemKinds(item);

                            if (item.IsCustomer() && !item.IsSex()
                                || item.IsPayment() || item.IsSlipCharge() || item.IsSlipMenu())
                            {
                                itemKinds.Add("", "選択なし");
                            }

                            if (item.IsCustomer() && !item.IsSex())
                            {
                                itemKinds.Add(NULL, "不明（非会員）");
                            }
                            else if (item.IsAgeRange())
                            {
                                itemKinds.Add(NULL, "不明");
                            }

                            // Spreadの行クリック時、或いはSpreadタブ移動時等でSpreadの再設定が可能となる
                            if (isInitializeSpread || item.Kind == "WW" || item.Kind == "DD")
                            {
                                // Rows are rebuilt only on a full search, or for week and day
                                // spreads, whose row count depends on the year or month above
                                // them. On a click, other spreads keep their rows and only get new
                                // values.
                                switch (item.Kind)
                                {
                                    case "YY":
                                        // The year list runs from the earlier of this year and the
                                        // first result's year to the later of this year and the
                                        // last result's year, which takes results to come oldest
                                        // first. Results from three years ago up to last year give
                                        // rows from three years ago through this year. With no
                                        // results the spread is not rebuilt.
                                        if (weakPointAnalyzes.Count > 0)
                                        {
                                            int minYear = Math.Min(DateTime.Today.Year, Convert.ToInt32(weakPointAnalyzes[0].ItemText));
                                            int maxYear = Math.Max(DateTime.Today.Year, Convert.ToInt32(weakPointAnalyzes[weakPointAnalyzes.Count - 1].ItemText));
                                            itemKinds = this.GetNumbers(minYear, maxYear, 1, item);
                                            this.SetNewSpreadRows(sheet, itemKinds);

                                            // The chosen year is written back to the active date
                                            // control so the control and the spread stay in step;
                                            // in W mode that is the year-week control.
                                            if ((string)this.dateAnalyzeComboBox.SelectedValue == "W")
                                            {
                                                sheet.SetSelectedValue(this.yearWeekControl.YearValue.ToString("0000"));
                                                this.yearWeekControl.SetYear(Convert.ToInt32(sheet.SelectedValue));
                                            }
                                            else
                                            {
                                                sheet.SetSelectedValue(this.dateYMDControl.YearValue.ToString("0000"));
                                                this.dateYMDControl.SetYear(Convert.ToInt32(sheet.SelectedValue));
                                            }
                                        }
                                        break;
                                    case "MM":
                                        // MM always rebuilds its month rows and selects the
                                        // control's month again.
                                        itemKinds = this.GetItemKinds(item);
                                        this.SetNewSpreadRows(sheet, item);
                                        sheet.SetSelectedValue(this.dateYMDControl.MonthValue.ToString("00"));
                                        this.dateYMDControl.SetMonth(Convert.ToInt32(sheet.SelectedValue));
                                        break;
                                    case "WW":
                                        // The week count comes from analyzeSetting for the
                                        // control's year. On a click refresh the sheet is only
                                        // resized. With too few rows, the missing weeks are
                                        // appended from the current row count and reselection is
                                        // skipped. With too many, the rows are cut and the week is
                                        // reselected. With an equal count, nothing changes.
                                        int weeks = this.analyzeSetting.GetWeeksInYear(this.yearWeekControl.YearValue);
                                        itemKinds = this.GetNumbers(1, weeks, 1, item);
                                        if (isInitializeSpread)
                                        {
                                            this.SetNewSpreadRows(sheet, itemKinds);
                                        }
                                        else
                                        {
                                            if (sheet.RowCount < weeks * this.fieldList.Count)
                                            {
                                                this.SetNewSpreadRows(sheet, itemKinds, sheet.RowCount);
                                                break;
                                            }
                                            else if (sheet.RowCount > weeks * this.fieldList.Count)
                                            {
                                                sheet.RowCount = weeks * this.fieldList.Count;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        sheet.SetSelectedValue(this.yearWeekControl.WeekValue.ToString("00"));
                                        this.yearWeekControl.SetWeek(Convert.ToInt32(sheet.SelectedValue));
                                        break;
                                    case "DD":
                                        // The day count comes from DaysInMonth for the control's
                                        // year and month. With two fields, a move from a 30-day
                                        // month (60 rows) to a 31-day month appends rows 60 and 61
                                        // through SetNewSpreadRows(sheet, itemKinds, 60). Going
                                        // back to 30 days cuts RowCount to 60 and selects the
                                        // control's day again.
                                        int days = DateTime.DaysInMonth(this.dateYMDControl.YearValue, this.dateYMDControl.MonthValue);
                                        itemKinds = this.GetNumbers(1, days, 1, item);
                                        if (isInitializeSpread)
                                        {
                                            this.SetNewSpreadRows(sheet, itemKinds);
                                        }
                                        else
                                        {
                                            if (sheet.RowCount < days * this.fieldList.Count)
                                            {
                                                this.SetNewSpreadRows(sheet, itemKinds, sheet.RowCount);
                                                break;
                                            }
                                            else if (sheet.RowCount > days * this.fieldList.Count)
                                            {
                                                sheet.RowCount = days * this.fieldList.Count;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        sheet.SetSelectedValue(this.dateYMDControl.DayValue.ToString("00"));
                                        this.dateYMDControl.SetDay(Convert.ToInt32(sheet.SelectedValue));
                                        break;
                                    default:
                                        // Kinds chosen in the combos rebuild their rows and
                                        // reselect the key held in their hidden text box. The text
                                        // box is then rewritten to what the sheet actually
                                        // selected, or to "―" if that key is no longer listed.
                                        this.SetNewSpreadRows(sheet, item);
                                        switch (n)
                                        {
                                            case 4:
                                                sheet.SetSelectedValue(this.textBox4.Text);
                                                this.textBox4.Text = (sheet.SelectedValue == null) ? "―" : (string)sheet.SelectedValue;
                                                break;
                                            case 5:
                                                sheet.SetSelectedValue(this.textBox5.Text);
                                                this.textBox5.Text = (sheet.SelectedValue == null) ? "―" : (string)sheet.SelectedValue;
                                                break;
                                            case 6:
                                                sheet.SetSelectedValue(this.textBox6.Text);
                                                this.textBox6.Text = (sheet.SelectedValue == null) ? "―" : (string)sheet.SelectedValue;
                                                break;
                                            default:
                                                break;
                                        }
                                        break;
                                }

                                // After a full rebuild, the selected row is scrolled to the top of
                                // the view.
                                if (isInitializeSpread && sheet.SelectedRow > -1)
                                {
                                    spread.SetViewportTopRow(0, sheet.SelectedRow);
                                }
                            }

                            //
                            // 情報登録
                            //
                            int rows = 0;

                            // Results are written by a merge walk. Rows follow the itemKinds
                            // order, and the result pointer moves only when its ItemText equals
                            // the current key, so results must arrive in the same order as
                            // itemKinds. Keys without a result get the values of the empty record.
                            WeakPointAnalyze weakPointAnalyze = null;
                            string itemText = null;
                            if (weakPointAnalyzes != null && weakPointAnalyzes.Count > rows)
                            {
                                weakPointAnalyze = weakPointAnalyzes[rows];
                                itemText = weakPointAnalyze.ItemText;
                                rows++;
                            }
                            else
                            {
                                weakPointAnalyze = null;
                                itemText = null;
                            }

                            // row advances by one per field for every key, matching the block of
                            // fieldList.Count rows each key got in SetNewSpreadRows. With two
                            // fields, the key at index 3 fills rows 6 and 7.
                            int row = 0;

                            foreach (DictionaryEntry entry in itemKinds.Items)
                            {
                                string key = (string)entry.Key;
                                if (key == itemText)
                                {
                                    System.Console.WriteLine(key + ", " + itemText + "＜―");
                                    foreach (string col in this.fieldList)
                                    {
                                        // Column 2 gets the current figure, and column 3 gets the
                                        // comparison with the past figure, which GetPastPercent
                                        // formats and colours.
                                        sheet.Cells[row, 2].Value = GetWeakPointAnalyzeValue(col, weakPointAnalyze);
                                        GetPastPercent(col, weakPointAnalyze, sheet, row, 3);
                                        row++;
                                    }

                                    // The next result is loaded only after a match, so each result
                                    // is written once at most.
                                    if (weakPointAnalyzes.Count > rows)
                                    {
                                        weakPointAnalyze = weakPointAnalyzes[rows];
                                        itemText = weakPointAnalyze.ItemText;
                                        rows++;
                                    }
                                    else
                                    {
                                        weakPointAnalyze = null;
                                        itemText = null;
                                    }
                                }
                                else
                                {
                                    System.Console.WriteLine(key + ", " + itemText + ".");
                                    foreach (string col in this.fieldList)
                                    {
                                        sheet.Cells[row, 2].Value = GetWeakPointAnalyzeValue(col, empty);
                                        GetPastPercent(col, empty, sheet, row, 3);
                                        row++;
                                    }
                                }
                            }
                        }
                    }
                }

                // Set only after a complete refresh; the DAO error path returns before this line.
                this.searched = true;
                return true;
            }
            finally
            {
                this.EndCommunication();
            }
        }

        /// <summary>
        ///
        /// 行を変更（Spreadを再描画する場合等）します。
        ///
        /// </summary>
        /// <param name="sheet">シートビュー</param>
        /// <param name="item">弱点分析項目</param>
        private void SetNewSpreadRows(SheetView sheet, WeakPointAnalyzeKind item)
        {
            // Builds the row keys for the kind and adds the same extra rows that Search assumes.
            // Non-sex customer kinds, payment, slip charge and slip menu get a 選択なし row with an
            // empty key. Non-sex customer kinds and age ranges also get an unknown row keyed NULL.
            HashtableList itemKinds = this.GetItemKinds(item);

            if (item.IsCustomer() && !item.IsSex()
                || item.IsPayment() || item.IsSlipCharge() || item.IsSlipMenu())
            {
                itemKinds.Add("", "選択なし");
            }

            if (item.IsCustomer() && !item.IsSex())
            {
                itemKinds.Add(NULL, "不明（非会員）");
            }
            else if (item.IsAgeRange())
            {
                itemKinds.Add(NULL, "不明");
            }

            this.SetNewSpreadRows(sheet, itemKinds);
        }

        /// <summary>
        ///
        /// 行を変更（Spreadを再描画する場合等）します。
        ///
        /// </summary>
        /// <param name="sheet">シートビュー</param>
        /// <param name="itemKinds">項目リスト</param>
        private void SetNewSpreadRows(SheetView sheet, HashtableList itemKinds)
        {
            // Rebuilds all rows, starting from row 0.
            this.SetNewSpreadRows(sheet, itemKinds, 0);
        }

        /// <summary>
        ///
        /// 行を変更（Spreadを再描画する場合等）します。
        ///
        /// </summary>
        /// <param name="sheet">シートビュー</param>
        /// <param name="itemKinds">項目リスト</param>
        /// <param name="firstRow">初めに描画する行</param>
        private void SetNewSpreadRows(SheetView sheet, HashtableList itemKinds, int firstRow)
        {
            // Each key takes one row per configured field. With 2 fields and 12 month keys the
            // sheet gets 24 rows, and key index k covers rows 2k and 2k+1.
            int cols = this.fieldList.Count;

            // Cutting RowCount to firstRow first drops every row from firstRow on, so the regrown
            // rows start blank while rows above firstRow keep their contents.
            sheet.RowCount = firstRow;
            sheet.RowCount = cols * itemKinds.Items.Count;

            // The slip level picks the labels: field names at Slip level, and fixed sales-count
            // and detail-amount labels once a slip-menu kind is involved.
            bool slip = ((WeakPointSheetView)sheet).SlipLevel == WeakPointSheetView.SlipLevels.Slip;

            int row = 0;

            foreach (DictionaryEntry entry in itemKinds.Items)
            {
                foreach (string col in this.fieldList)
                {
                    // Rows before firstRow are counted but not rewritten. This lets the week and
                    // day spreads append rows without redrawing the existing ones.
                    if (row >= firstRow)
                    {
                        // Column 0 holds the key in Tag and the label as its value, and spans the
                        // key's field rows. spread_CellClick reads this Tag on right clicks.
                        sheet.Cells[row, 0].Tag = entry.Key;
                        sheet.Cells[row, 0].Value = entry.Value;
                        sheet.Cells[row, 0].RowSpan = cols;

                        // Only TCount and TPrice get a label and a column-2 cell type; rows for
                        // other fields stay unlabelled.
                        Field field = (Field)this.fieldTableList[col];
                        switch (col)
                        {
                            case "TCount":
                                sheet.Cells[row, 1].Tag = field;
                                sheet.Cells[row, 1].Value = (slip) ? field.Name : "売上数";
                                sheet.Cells[row, 2].CellType = SpreadCellTypeUtil.GetTextCellType();
                                break;
                            case "TPrice":
                                sheet.Cells[row, 1].Tag = field;
                                sheet.Cells[row, 1].Value = (slip) ? field.Name : "明細額";
                                sheet.Cells[row, 2].CellType = SpreadCellTypeUtil.GetCurrencyCellType();
                                break;
                            default:
                                break;
                        }
                    }
                    row++;
                }
            }
        }

        /// <summary>
        ///
        /// 項目リストを取得します。
        ///
        /// </summary>
        /// <param name="weakPointAnalyzeKind">弱点分析項目</param>
        /// <returns>項目リスト</returns>
        private HashtableList GetItemKinds(WeakPointAnalyzeKind weakPointAnalyzeKind)
        {
            // Maps each kind code to its ordered key/label rows. Range kinds are keyed by
            // sequence, zero-padded to four digits. Common-name kinds are keyed by name code with
            // the short name as label, employees by employee code, and menus by kind, group and
            // menu code joined together.
            switch (weakPointAnalyzeKind.Kind)
            {
                // The none kind gets a single 指定なし row with an empty key.
                case "":
                    HashtableList noneList = new HashtableList();
                    noneList.Add("", "指定なし");
                    return noneList;

                // Years get no rows here; Search builds the year range from the results.
                case "YY":
                    return new HashtableList(); // 空リスト

                case "MM":
                    return this.GetNumbers(1, 12, 1, weakPointAnalyzeKind); // 基本的には作られるが予備

                case "WW":
                    return this.GetNumbers(1, 53, 1, weakPointAnalyzeKind); // 基本的には作られるが予備

                case "DD":
                    return this.GetNumbers(1, 31, 1, weakPointAnalyzeKind); // 基本的には作られるが予備

                // Time ranges come from AnalyzeRangeDao, and sequence 1 becomes key 0001, which is
                // the format the result ItemText has to match.
                case "TR":
                    IList<AnalyzeRange> timeRanges = this.analyzeRangeDao.GetAnalyzeRangeList(AnalyzeRangeKind.Time, false);

                    HashtableList timeList = new HashtableList();
                    foreach (AnalyzeRange timeRange in timeRanges)
                    {
                        timeList.Add(Convert.ToInt32(timeRange.Sequence).ToString("0000"), timeRange.ToString());
                    }
                    return timeList;

                case "SX":
                    HashtableList sexList = new HashtableList();
                    foreach (SexKind sexKind in SexKind.SexKinds)
                    {
                        sexList.Add(sexKind.Kind, sexKind.Name);
                    }
                    return sexList;

                // AN yields no rows.
                case "AN":
                    return new HashtableList();

                case "AG": // 年代
                    IList<CommonName> ageList = this.commonNameDao.GetSubCommonNameList(weakPointAnalyzeKind.CreateCommonNameKind());
                    HashtableList ageHashtableList = new HashtableList();
                    // A null common-name list gives an empty row set instead of rows.
                    if (ageList != null)
                    {
                        foreach (CommonName age in ageList)
                        {
                            ageHashtableList.Add(age.NameCode, age.ShortName);
                        }
                    }
                    return ageHashtableList;

                case "AR": // 年齢
                    IList<AnalyzeRange> ageAnalyzeRanges = this.analyzeRangeDao.GetAnalyzeRangeList(AnalyzeRangeKind.Age, false);
                    HashtableList ageARList = new HashtableList();
                    foreach (AnalyzeRange ageAnalyzeRange in ageAnalyzeRanges)
                    {
                        ageARList.Add(Convert.ToInt32(ageAnalyzeRange.Sequence).ToString("0000"), ageAnalyzeRange.ToString("歳"));
                    }
                    return ageARList;

                case "PR":
                    IList<AnalyzeRange> priceAnalyzeRanges = this.analyzeRangeDao.GetAnalyzeRangeList(AnalyzeRangeKind.TotalPrice, false);
                    HashtableList priceARList = new HashtableList();
                    foreach (AnalyzeRange priceAnalyzeRange in priceAnalyzeRanges)
                    {
                        priceARList.Add(Convert.ToInt32(priceAnalyzeRange.Sequence).ToString("0000"), priceAnalyzeRange.ToString("円"));
                    }
                    return priceARList;

                case "WK": // 職業
                    IList<CommonName> workList = this.commonNameDao.GetSubCommonNameList(weakPointAnalyzeKind.CreateCommonNameKind());
                    HashtableList workHashtableList = new HashtableList();
                    if (workList != null)
                    {
                        foreach (CommonName work in workList)
                        {
                            workHashtableList.Add(work.NameCode, work.ShortName);
                        }
                    }
                    return workHashtableList;

                case "MA": // 結婚記念日
                case "HO": // 出身地
                case "MO": // 来店動機
                case "PS": // 役職
                case "F1": // フリー欄１
                case "F2": // フリー欄２
                case "F3": // フリー欄３
                case "F4": // フリー欄４
                case "F5": // フリー欄５
                case "PA": // 支払方法
                    // 共通名称区分コード
                    IList<CommonName> commonNameList = this.commonNameDao.GetSubCommonNameList(weakPointAnalyzeKind.CreateCommonNameKind());
                    HashtableList commonNameHashtableList = new HashtableList();
                    if (commonNameList != null)
                    {
                        foreach (CommonName item in commonNameList)
                        {
                            commonNameHashtableList.Add(item.NameCode, item.ShortName);
                        }
                    }
                    return commonNameHashtableList;

                case "MS": // 担当者
                    IList<Employee> employeeList = this.employeeDao.GetEmployeeList();
                    HashtableList hashtableEmployeeList = new HashtableList();
                    foreach (Employee employee in employeeList)
                    {
                        hashtableEmployeeList.Add(employee.EmployeeCode, employee.Name.ToString());
                    }
                    return hashtableEmployeeList;
                case "ME":// メニュー
                    // Menus are loaded into a MenuTreeViewCheckControl and all checked, so each
                    // menu it returns becomes a row. The key is the menu kind, group code and menu
                    // code concatenated.
                    MenuTreeViewCheckControl menuTreeViewCheckControl = new MenuTreeViewCheckControl();
                    menuTreeViewCheckControl.SetMenuList();
                    menuTreeViewCheckControl.AllCheck();
                    IList<Cloud.SalonFactory.Client.Data.DTO.Menu> menuList = menuTreeViewCheckControl.CheckedItems;
                    HashtableList checkMenuList = new HashtableList();
                    foreach (Cloud.SalonFactory.Client.Data.DTO.Menu menu in menuList)
                    {
                        checkMenuList.Add(menu.MenuKind.Kind + menu.GroupCode + menu.MenuCode, (menu.MenuKind.Name + " " + menu.GroupName + " " + menu.ShortName));
                    }
                    return checkMenuList;
                default:
                    return new HashtableList(); // 空リスト
            }
        }

        /// <summary>
        ///
        /// 指定された範囲で指定された間隔の数字を生成します。
        ///
        /// </summary>
        /// <param name="start">始め</param>
        /// <param name="end">終わり</param>
        /// <param name="intarval">間隔</param>
        /// <param name="weakPointAnalyzeKind">単位</param>
        /// <returns>項目リスト</returns>
        private HashtableList GetNumbers(int start, int end, int intarval, WeakPointAnalyzeKind weakPointAnalyzeKind)
        {
            // Counts from start to end inclusive in steps of intarval, which must be positive or
            // the loop never ends. Keys are zero-padded (four digits for years, two otherwise) and
            // labels carry the unit, so 4 with WW gives key 04 and label 第4週. Kinds other than YY,
            // MM, WW and DD give an empty list.
            HashtableList list = new HashtableList();

            for (int number = start; number <= end; number += intarval)
            {
                switch (weakPointAnalyzeKind.Kind)
                {
                    case "YY":
                        list.Add(number.ToString("0000"), number.ToString() + "年");
                        break;
                    case "MM":
                        list.Add(number.ToString("00"), number.ToString() + "月");
                        break;
                    case "WW":
                        list.Add(number.ToString("00"), "第" + number.ToString() + "週");
                        break;
                    case "DD":
                        list.Add(number.ToString("00"), number.ToString() + "日");
                        break;
                    default:
                        break;
                }
            }
            return list;
        }

        /// <summary>
        ///
        /// 弱点分析情報を取得します。
        ///
        /// </summary>
        /// <param name="col">フィールド名</param>
        /// <param name="weakPointAnalyze">弱点分析情報</param>
        /// <returns></returns>
        private string GetWeakPointAnalyzeValue(string col, WeakPointAnalyze weakPointAnalyze)
        {
            // Turns TCount or TPrice into text for column 2, and any other field into null. It
            // needs a non-null record, and Search passes either a matched result or the empty
            // record.
            switch (col)
            {
                case "TCount":
                    return weakPointAnalyze.TotalCount.ToString();
                case "TPrice":
                    return weakPointAnalyze.TotalPrice.ToString();

                default:
                    break;
            }

            return null;
        }

        /// <summary>
        ///
        /// 比較情報と並びにシートビュー、そして行列を指定して年前比較情報を取得します。
        ///
        /// </summary>
        /// <param name="col">フィールド名</param>
        /// <param name="weakPointAnalyze">弱点分析情報</param>
        /// <param name="sheet">シートビュー</param>
        /// <param name="row">行</param>
        /// <param name="column">列</param>
        private void GetPastPercent(string col, WeakPointAnalyze weakPointAnalyze, SheetView sheet, int row, int column)
        {
            // Writes the comparison with the past figure into the given cell. A percentage appears
            // only when the past figure is above zero; a null record or a past total of zero shows
            // -% in the default colour.
            double percent = 0;
            string value = null;

            if (weakPointAnalyze != null)
            {
                switch (col)
                {
                    case "TCount":
                        if (weakPointAnalyze.PastTotalCount > 0)
                        {
                            percent = MathUtil.GetPercent(weakPointAnalyze.TotalCount, weakPointAnalyze.PastTotalCount);
                            value = percent + "%";
                        }
                        break;
                    case "TPrice":
                        if (weakPointAnalyze.PastTotalPrice > 0)
                        {
                            percent = MathUtil.GetPercent((decimal)weakPointAnalyze.TotalPrice, (decimal)weakPointAnalyze.PastTotalPrice);
                            value = percent + "%";
                        }
                        break;
                    default:
                        // For other fields with a record, the cell is left untouched; with a null
                        // record they still get -%.
                        return;
                }
            }
            if (value == null)
            {
                sheet.Cells[row, column].Value = "-%　　";
                sheet.Cells[row, column].ForeColor = SalonFactoryCommon.FORE_COLOR; // 黒
            }
            else if (percent > 100)
            {
                // Above 100 means growth and is marked ↑ in blue, below 100 is ↓ in red, and
                // exactly 100 is → in the default colour. If GetPercent returns 120, the cell
                // reads "120% ↑".
                sheet.Cells[row, column].Value = value + " ↑";
                sheet.Cells[row, column].ForeColor = SalonFactoryCommon.FORE_COLOR_BLUE; // 青
            }
            else if (percent < 100)
            {
                sheet.Cells[row, column].Value = value + " ↓";
                sheet.Cells[row, column].ForeColor = SalonFactoryCommon.FORE_COLOR_RED; // 赤
            }
            else
            {
                sheet.Cells[row, column].Value = value + " →";
                sheet.Cells[row, column].ForeColor = SalonFactoryCommon.FORE_COLOR; // 黒
            }
        }

        #region 日付集計画面と分析表示画面のパネル出しわけ

        private void dateAnalyzeComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Switches the date mode. It carries the current date between the two hidden date
            // controls, shows only the date spreads the mode uses, labels them, then searches from
            // initNumber. The Enabled flags of the two controls record which one held the date
            // before the switch.
            YMWDKind ymwdKind = YMWDKind.None;
            ymwdKind.Kind = (string)this.dateAnalyzeComboBox.SelectedValue;

            if (ymwdKind.Kind == "Y")
            {
                // Coming from W mode, the week's start date becomes the date control's value; this
                // is skipped during a rollback.
                if (!this.isCancel && this.yearWeekControl.Enabled)
                {
                    this.dateYMDControl.SetMultiValue(new MultiDate(this.yearWeekControl.GetValue().StartDate));
                }
                // 日付入力可
                this.yearWeekControl.Enabled = false;
                this.dateYMDControl.Enabled = true;
                this.dateYMDControl.Mode = DateYMD.DateMode.Year;
                this.SetPanelVisible(1, true);
                this.SetPanelVisible(2, false);
                this.SetPanelVisible(3, false);
                this.date1Label.Text = YMWDKind.Year.Name;
                this.date2Label.Text = "";
                this.date3Label.Text = "";
            }
            else if (ymwdKind.Kind == "M")
            {
                if (!this.isCancel && this.yearWeekControl.Enabled)
                {
                    this.dateYMDControl.SetMultiValue(new MultiDate(this.yearWeekControl.GetValue().StartDate));
                }
                // 日付入力可
                this.yearWeekControl.Enabled = false;
                this.dateYMDControl.Enabled = true;
                this.dateYMDControl.Mode = DateYMD.DateMode.YearMonth;
                this.SetPanelVisible(1, true);
                this.SetPanelVisible(2, true);
                this.SetPanelVisible(3, false);
                this.date1Label.Text = YMWDKind.Year.Name;
                this.date2Label.Text = YMWDKind.Month.Name;
                this.date3Label.Text = "";
            }
            else if (ymwdKind.Kind == "W")
            {
                if (!this.isCancel && this.dateYMDControl.Enabled)
                {
                    // The date control is set to full-date mode, and its date is then converted to
                    // a year and week through analyzeSetting.
                    this.dateYMDControl.Mode = DateYMD.DateMode.All;

                    this.yearWeekControl.SetValue(this.analyzeSetting.GetYearWeek(this.dateYMDControl.GetMultiValue().ToDate()));
                }
                // 週選択可
                this.dateYMDControl.Enabled = false;
                this.yearWeekControl.Enabled = true;
                this.SetPanelVisible(1, true);
                this.SetPanelVisible(2, true);
                this.SetPanelVisible(3, false);
                this.date1Label.Text = YMWDKind.Year.Name;
                this.date2Label.Text = YMWDKind.Week.Name;
                this.date3Label.Text = "";
            }
            else if (ymwdKind.Kind == "D")
            {
                if (!this.isCancel && this.yearWeekControl.Enabled)
                {
                    this.dateYMDControl.SetMultiValue(new MultiDate(this.yearWeekControl.GetValue().StartDate));
                }
                // 日付入力可
                this.yearWeekControl.Enabled = false;
                this.dateYMDControl.Enabled = true;
                this.dateYMDControl.Mode = DateYMD.DateMode.All;
                this.SetPanelVisible(1, true);
                this.SetPanelVisible(2, true);
                this.SetPanelVisible(3, true);
                this.date1Label.Text = YMWDKind.Year.Name;
                this.date2Label.Text = YMWDKind.Month.Name;
                this.date3Label.Text = YMWDKind.Day.Name;
            }
            else // none
            {
                if (this.yearWeekControl.Enabled)
                {
                    this.dateYMDControl.SetMultiValue(new MultiDate(this.yearWeekControl.GetValue().StartDate));
                    this.dateYMDControl.Enabled = true;
                }
                this.yearWeekControl.Enabled = false;
                this.dateYMDControl.Enabled = true;
                this.dateYMDControl.Mode = DateYMD.DateMode.All;
                this.SetPanelVisible(1, false);
                this.SetPanelVisible(2, false);
                this.SetPanelVisible(3, false);
                this.date1Label.Text = "";
                this.date2Label.Text = "";
                this.date3Label.Text = "";
            }

            // A failed search reverts to the mode held in Tag, the last successful one. With
            // isCancel set, the re-fired handler skips the date carry-over and the search, and
            // only resets visibility and labels for the old mode.
            if (!this.isCancel)
            {
                bool succeeded = this.Search(this.initNumber, true);

                if (!succeeded)
                {
                    this.isCancel = true;
                    this.dateAnalyzeComboBox.SelectedValue = this.dateAnalyzeComboBox.Tag;
                    this.isCancel = false;
                }
            }
        }

        #endregion

        #region 分析パネル出しわけ

        private void SetPanelVisible(int panelNumber, bool visible)
        {
            // Panels 2, 3, 5 and 6 each have an arrow picture to their left whose visibility
            // follows theirs. Panels 1 and 4 begin a row and have none. Numbers outside 1 to 6 do
            // nothing.
            switch (panelNumber)
            {
                case 1:
                    {
                        this.panel1.Visible = visible;
                        break;
                    }
                case 2:
                    {
                        this.panel2.Visible = visible;
                        this.pictureBox2.Visible = visible;
                        break;
                    }
                case 3:
                    {
                        this.panel3.Visible = visible;
                        this.pictureBox3.Visible = visible;
                        break;
                    }
                case 4:
                    {
                        this.panel4.Visible = visible;
                        break;
                    }
                case 5:
                    {
                        this.panel5.Visible = visible;
                        this.pictureBox5.Visible = visible;
                        break;
                    }
                case 6:
                    {
                        this.panel6.Visible = visible;
                        this.pictureBox6.Visible = visible;
                        break;
                    }
                default:
                    break;
            }
        }

        #endregion


        #region 分析４

        private void analyze4ComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // is4Changing stays set for the whole handler, including the kind 5 and kind 6 events
            // it sets off, so those handlers start no searches of their own.
            this.is4Changing = true;

            // Clearing kind 4 hides and empties spread 4 and sets kind 5 to empty; that handler
            // then clears spread 5 and kind 6 in turn. Panel 5 is hidden because it cannot be used
            // without kind 4.
            if ((string)this.analyze4ComboBox.SelectedValue == "")
            {
                // Tag is updated here because no search runs for a cleared kind.
                this.analyze4ComboBox.Tag = this.analyze4ComboBox.SelectedValue;

                this.slipMenu4Spread.Visible = false;
                this.slipMenu4Spread_Sheet1.RowCount = 0;
                this.slipMenu4Spread_Sheet1.SelectedRow = -1;

                this.textBox4.Text = "―";

                this.analyze5ComboBox.SelectedValue = ""; // トリガー発動

                // 分析５表示不可
                this.SetPanelVisible(5, false);
            }
            else
            {
                // スプレッド表示可
                this.slipMenu4Spread.Visible = true;

                // Kind 5's choices become kind 4's list without kind 4's pick, so no kind can be
                // chosen twice. Kind 6 later drops kind 5's pick from this list as well.
                string analyze5Value = (string)this.analyze5ComboBox.SelectedValue;
                var dataSource = this.analyze4ComboBox.DataSource as IList<WeakPointAnalyzeKind>;
                var newDataSource = this.RemoveWeakPointAnalyzeKind(dataSource,
                                                    (string)this.analyze4ComboBox.SelectedValue); // 該当のアイテムを省いたコレクションオブジェクトを返します
                // If kind 5's current pick is still allowed, the list is swapped with the handler
                // detached, so the rebind does not count as a new choice, and the pick is then put
                // back. Because is4Changing is set, putting it back runs no search. Otherwise the
                // rebind's own selection change runs the kind 5 handler.
                if (analyze5Value != "" && Contains(newDataSource, analyze5Value))
                {
                    this.analyze5ComboBox.SelectedValueChanged -= new System.EventHandler(this.analyze5ComboBox_SelectedValueChanged);
                    this.analyze5ComboBox.DataSource = newDataSource;
                    this.analyze5ComboBox.SelectedValueChanged += new System.EventHandler(this.analyze5ComboBox_SelectedValueChanged);
                    this.analyze5ComboBox.SelectedValue = analyze5Value;
                }
                else
                {
                    this.analyze5ComboBox.DataSource = newDataSource;
                }

                // 分析５表示可
                this.SetPanelVisible(5, true);

                // 正常動作時かつ項目の選択なしの場合以外のとき
                if (!this.isCancel)
                {
                    // Searches from spread 4 with rebuilt rows, which also refreshes spreads 5 and
                    // 6. On failure the old kind is restored from Tag with isCancel set, so no
                    // second search runs.
                    bool succeeded = this.Search(4, true);
                    // 検索に失敗した場合は選択を元に戻す
                    if (!succeeded)
                    {
                        this.isCancel = true;
                        this.analyze4ComboBox.SelectedValue = this.analyze4ComboBox.Tag;
                        this.isCancel = false;
                    }
                }
            }

            this.is4Changing = false;
        }
        #endregion


        #region 分析５

        private void analyze5ComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Does what the kind 4 handler does, one level down: clearing carries on to kind 6,
            // and otherwise kind 6's list drops kind 5's pick.
            this.is5Changing = true;

            // 値の格納
            if ((string)this.analyze5ComboBox.SelectedValue == "")
            {
                this.analyze5ComboBox.Tag = this.analyze5ComboBox.SelectedValue;
                this.slipMenu5Spread.Visible = false;
                this.slipMenu5Spread_Sheet1.RowCount = 0;
                this.slipMenu5Spread_Sheet1.SelectedRow = -1;

                this.textBox5.Text = "―";

                this.analyze6ComboBox.SelectedValue = ""; // トリガー発動
                this.SetPanelVisible(6, false);
            }
            else
            {
                this.slipMenu5Spread.Visible = true;

                string analyze6Value = (string)this.analyze6ComboBox.SelectedValue;
                var dataSource = this.analyze5ComboBox.DataSource as IList<WeakPointAnalyzeKind>;
                var newDataSource = this.RemoveWeakPointAnalyzeKind(dataSource,
                                                this.analyze5ComboBox.SelectedValue.ToString()); // 該当のアイテムを省いたコレクションオブジェクトを返します
                if (analyze6Value != "" && Contains(newDataSource, analyze6Value))
                {
                    this.analyze6ComboBox.SelectedValueChanged -= new System.EventHandler(this.analyze6ComboBox_SelectedValueChanged);
                    this.analyze6ComboBox.DataSource = newDataSource;
                    this.analyze6ComboBox.SelectedValueChanged += new System.EventHandler(this.analyze6ComboBox_SelectedValueChanged);
                    this.analyze6ComboBox.SelectedValue = analyze6Value;
                }
                else
                {
                    this.analyze6ComboBox.DataSource = newDataSource;
                }
                this.SetPanelVisible(6, true);

                // 正常動作時かつ項目の選択なしの場合以外のとき
                if (!this.isCancel && !this.is4Changing)
                {
                    // Skipped while the kind 4 handler runs, because that handler searches from
                    // spread 4 itself.
                    bool succeeded = this.Search(5, true);
                    // 検索に失敗した場合は選択を元に戻す
                    if (!succeeded)
                    {
                        this.isCancel = true;
                        this.analyze5ComboBox.SelectedValue = this.analyze5ComboBox.Tag;
                        this.isCancel = false;
                    }
                }
            }

            this.is5Changing = false;
        }
        #endregion

        #region 分析６

        /// <summary>
        /// Last level: clearing only empties spread 6. A choice searches from spread 6 unless a
        /// rollback or a kind 4 or kind 5 change is under way.
        /// </summary>
        private void analyze6ComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // 値の格納
            if ((string)this.analyze6ComboBox.SelectedValue == "")
            {
                this.analyze6ComboBox.Tag = this.analyze6ComboBox.SelectedValue;
                this.slipMenu6Spread.Visible = false;
                this.slipMenu6Spread_Sheet1.RowCount = 0;
                this.slipMenu6Spread_Sheet1.SelectedRow = -1;

                this.textBox6.Text = "―";
            }
            else
            {
                this.slipMenu6Spread.Visible = true;

                // 正常動作時かつ項目の選択なしの場合以外のとき
                if (!this.isCancel && !this.is4Changing && !this.is5Changing)
                {
                    bool succeeded = this.Search(6, true);
                    // 検索に失敗した場合は選択を元に戻す
                    if (!succeeded)
                    {
                        this.isCancel = true;
                        this.analyze6ComboBox.SelectedValue = this.analyze6ComboBox.Tag;
                        this.isCancel = false;
                    }
                }
            }
        }
        #endregion

        #region その他

        /// <summary>
        ///
        /// 弱点分析項目リストから該当のアイテムを省いたコレクションオブジェクトを返します。
        ///
        /// </summary>
        /// <param name="weakPointAnalyzeKinds">弱点分析項目リスト</param>
        /// <param name="targetWeakPointAnalyzeKind">対象弱点分析項目</param>
        /// <returns>新規弱点分析項目リスト</returns>
        private IList<WeakPointAnalyzeKind> RemoveWeakPointAnalyzeKind(IList<WeakPointAnalyzeKind> weakPointAnalyzeKinds, string targetWeakPointAnalyzeKind)
        {
            // Builds a new list in the original order without the target kind, so the source list
            // is left unchanged and the combo binds to a separate list.
            IList<WeakPointAnalyzeKind> newDataSource = new List<WeakPointAnalyzeKind>();
            foreach (WeakPointAnalyzeKind item in weakPointAnalyzeKinds)
            {
                if (item.Kind != targetWeakPointAnalyzeKind)
                {
                    newDataSource.Add(item);
                }
            }
            return newDataSource;
        }

        /// <summary>
        ///
        /// 弱点分析項目リストに対象項目が含まれているか否かを返します。
        ///
        /// </summary>
        /// <param name="weakPointAnalyzeKinds">弱点分析項目リスト</param>
        /// <param name="targetWeakPointAnalyzeKind">対象弱点分析項目</param>
        /// <returns>true：含まれる、false：含まれない</returns>
        private bool Contains(IList<WeakPointAnalyzeKind> weakPointAnalyzeKinds, string targetWeakPointAnalyzeKind)
        {
            // Matches on Kind one item at a time; an empty list gives false.
            foreach (WeakPointAnalyzeKind item in weakPointAnalyzeKinds)
            {
                if (item.Kind == targetWeakPointAnalyzeKind)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region レイアウト系

        private void panel_Layout(object sender, LayoutEventArgs e)
        {
            // Splits the panel height. With the analysis row showing, each row gets half the
            // height less a 15 px gap: 479 gives (479 - 15) / 2 = 232, and the analysis row starts
            // at 247. Otherwise the date row takes everything but the more button and a 10 px gap:
            // 479 - 42 = 437, with the button at 447.
            int panelWidth = this.panel.Width;
            int panelHeight = this.panel.Height;

            if (this.analyzePanel.Visible)
            {
                this.datePanel.Width = panelWidth;
                this.datePanel.Height = (panelHeight - 15) / 2;

                this.analyzePanel.Width = panelWidth;
                this.analyzePanel.Height = (panelHeight - 15) / 2;
                this.analyzePanel.Location = new System.Drawing.Point(0, this.datePanel.Bottom + 15);
            }
            else
            {
                this.datePanel.Width = panelWidth;
                this.datePanel.Height = panelHeight - (this.moreButton.Height + 10);

                this.moreButton.Width = panelWidth;
                this.moreButton.Location = new System.Drawing.Point(0, this.datePanel.Bottom + 10);
            }
        }

        private void datePanel_Layout(object sender, LayoutEventArgs e)
        {
            // Lays out three equal columns with two 27 px gaps. Width 927 gives (927 - 52) / 3 =
            // 291 per column, with panel2 at 318 and panel3 at 636. Each arrow sits 9 px right of
            // the panel on its left and is centred vertically with a 15 px offset.
            int innerWidth = this.datePanel.Width - 52;
            int innerHeight = this.datePanel.Height;

            this.panel1.Height = innerHeight;
            this.panel2.Height = innerHeight;
            this.panel3.Height = innerHeight;

            this.panel1.Width = innerWidth / 3;
            this.panel2.Width = innerWidth / 3;
            this.panel3.Width = innerWidth / 3;

            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel2.Location = new System.Drawing.Point(this.panel1.Right + 27, 0);
            this.panel3.Location = new System.Drawing.Point(this.panel2.Right + 27, 0);

            this.pictureBox2.Location = new System.Drawing.Point(this.panel1.Right + 9, 15 + (innerHeight - 20) / 2);
            this.pictureBox3.Location = new System.Drawing.Point(this.panel2.Right + 9, 15 + (innerHeight - 20) / 2);
        }

        private void analyzePanel_Layout(object sender, LayoutEventArgs e)
        {
            // Uses the same three-column split for the analysis row.
            int innerWidth = this.analyzePanel.Width - 52;
            int innerHeight = this.analyzePanel.Height;

            this.panel4.Height = innerHeight;
            this.panel5.Height = innerHeight;
            this.panel6.Height = innerHeight;

            this.panel4.Width = innerWidth / 3;
            this.panel5.Width = innerWidth / 3;
            this.panel6.Width = innerWidth / 3;

            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel5.Location = new System.Drawing.Point(this.panel4.Right + 27, 0);
            this.panel6.Location = new System.Drawing.Point(this.panel5.Right + 27, 0);

            this.pictureBox5.Location = new System.Drawing.Point(this.panel4.Right + 9, 15 + (innerHeight - 20) / 2);
            this.pictureBox6.Location = new System.Drawing.Point(this.panel5.Right + 9, 15 + (innerHeight - 20) / 2);
        }

        private void button1_Layout(object sender, LayoutEventArgs e)
        {
            this.moreButton.Text = this.moreButton.Text;
        }

        #endregion
    }
}
