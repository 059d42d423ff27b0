/*
 * Lets the user connect, disconnect and health-check three OPOS devices (printer, line display and
 * cash drawer), each on its own tab with a device-name box, a status label and a scrolling log. At
 * load, device names come from the receipt config, and a connect that leaves the device connected
 * writes the name back and saves the config. The constructor subscribes to the shared OPOS
 * manager's StatusUpdated event, which appends each message to the matching log. For the drawer,
 * that event can also insert a register in/out row and a function-use history row. Closing and the
 * menu's CL item only hide the form, so the instance and its subscription stay alive.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Drawing;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Main {
    /// <summary>
    /// OPOS管理フォームクラス。概要説明です。
    /// </summary>
    public class OPOSManagerForm : SalonFactoryFormBase {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox displayLog;
        private System.Windows.Forms.Label displayStatus;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private Cloud.SalonFactory.Main.Slips.Controls.LabelEditControl displayName;
        private Cloud.SalonFactory.Client.Controls.Button displayButton;
        private Cloud.SalonFactory.Client.Controls.C3Tab c3Tab1;
        private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel3;
        private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel2;
        private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel1;
        private Cloud.SalonFactory.Client.Controls.Button drawerButton;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox drawerLog;
        private System.Windows.Forms.Label label3;
        private Cloud.SalonFactory.Main.Slips.Controls.LabelEditControl drawerName;
        private System.Windows.Forms.Label drawerStatus;
        private System.Windows.Forms.Label label7;
        private Cloud.SalonFactory.Client.Controls.Button printerCButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox printerLog;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label printerStatus;
        private Cloud.SalonFactory.Main.Slips.Controls.LabelEditControl printerName;
        private Cloud.SalonFactory.Client.Controls.Button drawerDButton;
        private Cloud.SalonFactory.Client.Controls.Button displayDButton;
        private Cloud.SalonFactory.Client.Controls.Button printerDButton;
        private Cloud.SalonFactory.Client.Controls.Button drawerOpenButton;
        private Cloud.SalonFactory.Client.Controls.Button displayTextButton;
        private Cloud.SalonFactory.Client.Controls.Button checkHealthButton;
        private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu1;

        /// <summary>
        /// One DAO per form instance, used only by the drawer branch of the status handler to get a
        /// history number and insert the row; InsertError inspects this same object after the
        /// insert.
        /// </summary>
        RegisterInOutDao registerInOutDao = RegisterInOutDao.Create();

            #region コンストラクタ
        /// <summary>
        /// Runs InitializeComponent before anything touches the controls, because the status
        /// handler writes to the log boxes and they must exist first.
        /// </summary>
        public OPOSManagerForm() {

            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // The event is hooked only if the manager exists when the form is built; if it is
            // null, the logs never fill. The button handlers still dereference the manager, and
            // their catch blocks turn the resulting exception into a warning.
            if (ResourceManager.OPOSManager != null) {
                ResourceManager.OPOSManager.StatusUpdated += new OPOSStatusUpdateEventHandler(oposControl_StatusUpdated);
            }
            // The form starts hidden and is shown by other code; OnClosing and the menu handler
            // also only hide it.
            this.Hide();
        }
        #endregion

            #region Dispose
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // Only the component container is released here, and only on an explicit dispose; the
            // base class handles the rest.
            if( disposing ) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        /// <summary>
        /// Builds three tab pages with identical layouts: name box at 99,47, status label at
        /// 104,23, buttons at y 125, and a bordered AutoScroll panel holding a read-only multiline
        /// log. Each log's TextChanged is wired to a handler that grows the box's height, so the
        /// panel can scroll over long logs.
        /// </summary>
        private void InitializeComponent() {
            this.displayLog = new System.Windows.Forms.TextBox();
            this.displayButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.displayName = new Cloud.SalonFactory.Main.Slips.Controls.LabelEditControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.displayStatus = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.c3Tab1 = new Cloud.SalonFactory.Client.Controls.C3Tab();
            this.tabPanel3 = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.drawerOpenButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.drawerDButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.drawerButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.drawerLog = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.drawerName = new Cloud.SalonFactory.Main.Slips.Controls.LabelEditControl();
            this.drawerStatus = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPanel2 = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.displayTextButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.displayDButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.tabPanel1 = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.checkHealthButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.printerDButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.printerCButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.printerLog = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.printerStatus = new System.Windows.Forms.Label();
            this.printerName = new Cloud.SalonFactory.Main.Slips.Controls.LabelEditControl();
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            ((System.ComponentModel.ISupportInitialize)(this.displayButton)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c3Tab1)).BeginInit();
            this.c3Tab1.SuspendLayout();
            this.tabPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drawerOpenButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drawerDButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drawerButton)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displayTextButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.displayDButton)).BeginInit();
            this.tabPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkHealthButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printerDButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printerCButton)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // displayLog
            // 
            this.displayLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.displayLog.BackColor = System.Drawing.Color.White;
            this.displayLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.displayLog.Location = new System.Drawing.Point(-1, -1);
            this.displayLog.Multiline = true;
            this.displayLog.Name = "displayLog";
            this.displayLog.ReadOnly = true;
            this.displayLog.Size = new System.Drawing.Size(453, 284);
            this.displayLog.TabIndex = 1;
            this.displayLog.TextChanged += new System.EventHandler(this.displayTextBox_TextChanged);
            // 
            // displayButton
            // 
            this.displayButton.ForeImage = null;
            this.displayButton.Location = new System.Drawing.Point(22, 125);
            this.displayButton.Name = "displayButton";
            this.displayButton.Size = new System.Drawing.Size(100, 32);
            this.displayButton.TabIndex = 27;
            this.displayButton.Text = "接続";
            this.displayButton.Click += new System.EventHandler(this.displayButton_Click);
            // 
            // displayName
            // 
            this.displayName.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.None;
            this.displayName.Location = new System.Drawing.Point(99, 47);
            this.displayName.Name = "displayName";
            this.displayName.Size = new System.Drawing.Size(197, 21);
            this.displayName.TabIndex = 26;
            this.displayName.TextBoxMaxLength = 32767;
            this.displayName.TextBoxWidth = 140;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.displayLog);
            this.panel2.Location = new System.Drawing.Point(22, 195);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(471, 287);
            this.panel2.TabIndex = 24;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(22, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 12);
            this.label2.TabIndex = 21;
            this.label2.Text = "デバイス名：";
            // 
            // displayStatus
            // 
            this.displayStatus.AutoSize = true;
            this.displayStatus.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.displayStatus.Location = new System.Drawing.Point(104, 23);
            this.displayStatus.Name = "displayStatus";
            this.displayStatus.Size = new System.Drawing.Size(35, 12);
            this.displayStatus.TabIndex = 19;
            this.displayStatus.Text = "label8";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(22, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 12);
            this.label5.TabIndex = 16;
            this.label5.Text = "現在の状態：";
            // 
            // c3Tab1
            // 
            this.c3Tab1.ActiveIndex=0;
            this.c3Tab1.Controls.Add(this.tabPanel3);
            this.c3Tab1.Controls.Add(this.tabPanel2);
            this.c3Tab1.Controls.Add(this.tabPanel1);
            this.c3Tab1.Location = new System.Drawing.Point(12, 97);
            this.c3Tab1.Name = "c3Tab1";
            this.c3Tab1.Size = new System.Drawing.Size(542, 535);
            this.c3Tab1.Tab1Text = "プリンタ";
            this.c3Tab1.Tab2Text = "ディスプレイ";
            this.c3Tab1.Tab3Text = "ドロア";
            this.c3Tab1.TabIndex = 10;
            this.c3Tab1.TabStop = false;
            this.c3Tab1.Text = "c3Tab1";
            // 
            // tabPanel3
            // 
            this.tabPanel3.Controls.Add(this.drawerOpenButton);
            this.tabPanel3.Controls.Add(this.drawerDButton);
            this.tabPanel3.Controls.Add(this.drawerButton);
            this.tabPanel3.Controls.Add(this.panel3);
            this.tabPanel3.Controls.Add(this.label3);
            this.tabPanel3.Controls.Add(this.drawerName);
            this.tabPanel3.Controls.Add(this.drawerStatus);
            this.tabPanel3.Controls.Add(this.label7);
            this.tabPanel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabPanel3.Location = new System.Drawing.Point(15, 35);
            this.tabPanel3.Name = "tabPanel3";
            this.tabPanel3.Size = new System.Drawing.Size(512, 485);
            this.tabPanel3.TabIndex = 2;
            this.tabPanel3.TabWidth = 0;
            // 
            // drawerOpenButton
            // 
            this.drawerOpenButton.ForeImage = null;
            this.drawerOpenButton.Location = new System.Drawing.Point(395, 125);
            this.drawerOpenButton.Name = "drawerOpenButton";
            this.drawerOpenButton.Size = new System.Drawing.Size(100, 32);
            this.drawerOpenButton.TabIndex = 35;
            this.drawerOpenButton.Text = "CheckHealth";
            this.drawerOpenButton.Click += new System.EventHandler(this.drawerOpenButton_Click);
            // 
            // drawerDButton
            // 
            this.drawerDButton.ForeImage = null;
            this.drawerDButton.Location = new System.Drawing.Point(128, 125);
            this.drawerDButton.Name = "drawerDButton";
            this.drawerDButton.Size = new System.Drawing.Size(100, 32);
            this.drawerDButton.TabIndex = 34;
            this.drawerDButton.Text = "切断";
            this.drawerDButton.Click += new System.EventHandler(this.drawerDButton_Click);
            // 
            // drawerButton
            // 
            this.drawerButton.ForeImage = null;
            this.drawerButton.Location = new System.Drawing.Point(22, 125);
            this.drawerButton.Name = "drawerButton";
            this.drawerButton.Size = new System.Drawing.Size(100, 32);
            this.drawerButton.TabIndex = 33;
            this.drawerButton.Text = "接続";
            this.drawerButton.Click += new System.EventHandler(this.drawerButton_Click);
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.drawerLog);
            this.panel3.Location = new System.Drawing.Point(22, 195);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(473, 287);
            this.panel3.TabIndex = 31;
            // 
            // drawerLog
            // 
            this.drawerLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.drawerLog.BackColor = System.Drawing.Color.White;
            this.drawerLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.drawerLog.Location = new System.Drawing.Point(-1, -1);
            this.drawerLog.Multiline = true;
            this.drawerLog.Name = "drawerLog";
            this.drawerLog.ReadOnly = true;
            this.drawerLog.Size = new System.Drawing.Size(454, 271);
            this.drawerLog.TabIndex = 1;
            this.drawerLog.TextChanged += new System.EventHandler(this.cashDrawerTextBox_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(22, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 12);
            this.label3.TabIndex = 28;
            this.label3.Text = "現在の状態：";
            // 
            // drawerName
            // 
            this.drawerName.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.None;
            this.drawerName.Location = new System.Drawing.Point(99, 47);
            this.drawerName.Name = "drawerName";
            this.drawerName.Size = new System.Drawing.Size(197, 21);
            this.drawerName.TabIndex = 32;
            this.drawerName.TextBoxMaxLength = 32767;
            this.drawerName.TextBoxWidth = 140;
            // 
            // drawerStatus
            // 
            this.drawerStatus.AutoSize = true;
            this.drawerStatus.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.drawerStatus.Location = new System.Drawing.Point(104, 23);
            this.drawerStatus.Name = "drawerStatus";
            this.drawerStatus.Size = new System.Drawing.Size(35, 12);
            this.drawerStatus.TabIndex = 29;
            this.drawerStatus.Text = "label8";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(22, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 12);
            this.label7.TabIndex = 30;
            this.label7.Text = "デバイス名：";
            // 
            // tabPanel2
            // 
            this.tabPanel2.Controls.Add(this.displayTextButton);
            this.tabPanel2.Controls.Add(this.displayDButton);
            this.tabPanel2.Controls.Add(this.displayButton);
            this.tabPanel2.Controls.Add(this.panel2);
            this.tabPanel2.Controls.Add(this.label5);
            this.tabPanel2.Controls.Add(this.displayName);
            this.tabPanel2.Controls.Add(this.displayStatus);
            this.tabPanel2.Controls.Add(this.label2);
            this.tabPanel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabPanel2.Location = new System.Drawing.Point(15, 35);
            this.tabPanel2.Name = "tabPanel2";
            this.tabPanel2.Size = new System.Drawing.Size(512, 485);
            this.tabPanel2.TabIndex = 1;
            this.tabPanel2.TabWidth = 0;
            // 
            // displayTextButton
            // 
            this.displayTextButton.ForeImage = null;
            this.displayTextButton.Location = new System.Drawing.Point(393, 125);
            this.displayTextButton.Name = "displayTextButton";
            this.displayTextButton.Size = new System.Drawing.Size(100, 32);
            this.displayTextButton.TabIndex = 29;
            this.displayTextButton.Text = "CheckHealth";
            this.displayTextButton.Click += new System.EventHandler(this.displayTextButton_Click);
            // 
            // displayDButton
            // 
            this.displayDButton.ForeImage = null;
            this.displayDButton.Location = new System.Drawing.Point(128, 125);
            this.displayDButton.Name = "displayDButton";
            this.displayDButton.Size = new System.Drawing.Size(100, 32);
            this.displayDButton.TabIndex = 28;
            this.displayDButton.Text = "切断";
            this.displayDButton.Click += new System.EventHandler(this.displayDButton_Click);
            // 
            // tabPanel1
            // 
            this.tabPanel1.Controls.Add(this.checkHealthButton);
            this.tabPanel1.Controls.Add(this.printerDButton);
            this.tabPanel1.Controls.Add(this.printerCButton);
            this.tabPanel1.Controls.Add(this.label1);
            this.tabPanel1.Controls.Add(this.panel1);
            this.tabPanel1.Controls.Add(this.label8);
            this.tabPanel1.Controls.Add(this.printerStatus);
            this.tabPanel1.Controls.Add(this.printerName);
            this.tabPanel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabPanel1.Location = new System.Drawing.Point(15, 35);
            this.tabPanel1.Name = "tabPanel1";
            this.tabPanel1.Size = new System.Drawing.Size(512, 485);
            this.tabPanel1.TabIndex = 0;
            this.tabPanel1.TabWidth = 0;
            // 
            // checkHealthButton
            // 
            this.checkHealthButton.ForeImage = null;
            this.checkHealthButton.Location = new System.Drawing.Point(395, 125);
            this.checkHealthButton.Name = "checkHealthButton";
            this.checkHealthButton.Size = new System.Drawing.Size(100, 32);
            this.checkHealthButton.TabIndex = 35;
            this.checkHealthButton.Text = "CheckHealth";
            this.checkHealthButton.Click += new System.EventHandler(this.checkHealthButton_Click);
            // 
            // printerDButton
            // 
            this.printerDButton.ForeImage = null;
            this.printerDButton.Location = new System.Drawing.Point(128, 125);
            this.printerDButton.Name = "printerDButton";
            this.printerDButton.Size = new System.Drawing.Size(100, 32);
            this.printerDButton.TabIndex = 34;
            this.printerDButton.Text = "切断";
            this.printerDButton.Click += new System.EventHandler(this.printerDButton_Click);
            // 
            // printerCButton
            // 
            this.printerCButton.ForeImage = null;
            this.printerCButton.Location = new System.Drawing.Point(22, 125);
            this.printerCButton.Name = "printerCButton";
            this.printerCButton.Size = new System.Drawing.Size(100, 32);
            this.printerCButton.TabIndex = 33;
            this.printerCButton.Text = "接続";
            this.printerCButton.Click += new System.EventHandler(this.printerButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(22, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 12);
            this.label1.TabIndex = 28;
            this.label1.Text = "現在の状態：";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.printerLog);
            this.panel1.Location = new System.Drawing.Point(22, 195);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(473, 287);
            this.panel1.TabIndex = 31;
            // 
            // printerLog
            // 
            this.printerLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.printerLog.BackColor = System.Drawing.Color.White;
            this.printerLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.printerLog.Location = new System.Drawing.Point(-1, -1);
            this.printerLog.Multiline = true;
            this.printerLog.Name = "printerLog";
            this.printerLog.ReadOnly = true;
            this.printerLog.Size = new System.Drawing.Size(456, 272);
            this.printerLog.TabIndex = 1;
            this.printerLog.TextChanged += new System.EventHandler(this.printerTextBox_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(22, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 12);
            this.label8.TabIndex = 30;
            this.label8.Text = "デバイス名：";
            // 
            // printerStatus
            // 
            this.printerStatus.AutoSize = true;
            this.printerStatus.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.printerStatus.Location = new System.Drawing.Point(104, 23);
            this.printerStatus.Name = "printerStatus";
            this.printerStatus.Size = new System.Drawing.Size(35, 12);
            this.printerStatus.TabIndex = 29;
            this.printerStatus.Text = "label8";
            // 
            // printerName
            // 
            this.printerName.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.None;
            this.printerName.Location = new System.Drawing.Point(99, 47);
            this.printerName.Name = "printerName";
            this.printerName.Size = new System.Drawing.Size(197, 21);
            this.printerName.TabIndex = 32;
            this.printerName.TextBoxMaxLength = 32767;
            this.printerName.TextBoxWidth = 140;
            // 
            // defaultMenu1
            // 
            this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new System.Drawing.Size(565, 80);
            this.defaultMenu1.TabIndex = 11;
            this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // OPOSManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 644);
            this.Controls.Add(this.defaultMenu1);
            this.Controls.Add(this.c3Tab1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "OPOSManagerForm";
            this.Text = "OPOSManagerForm";
            this.SizeChanged += new System.EventHandler(this.OPOSManagerForm_SizeChanged);
            this.Load += new System.EventHandler(this.OPOSManagerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.displayButton)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c3Tab1)).EndInit();
            this.c3Tab1.ResumeLayout(false);
            this.tabPanel3.ResumeLayout(false);
            this.tabPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drawerOpenButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drawerDButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drawerButton)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPanel2.ResumeLayout(false);
            this.tabPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displayTextButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.displayDButton)).EndInit();
            this.tabPanel1.ResumeLayout(false);
            this.tabPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkHealthButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printerDButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printerCButton)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #region OPOSManagerForm_Load 画面Loadイベント
        /// <summary>
        /// 画面Loadイベント
        /// </summary>
        private void OPOSManagerForm_Load(object sender, System.EventArgs e) {
            // The name boxes are filled from the saved receipt config, so the last successfully
            // connected device names reappear on each load.
            printerName.Text = ResourceManager.ReceiptConfig.Receipt.PrinterDevieceName;
            displayName.Text = ResourceManager.ReceiptConfig.Receipt.DisplayDeviceName;
            drawerName.Text = ResourceManager.ReceiptConfig.Receipt.CashDrawerDeviceName;
            // Each status label is refreshed once at load; later refreshes happen only after a
            // connect or disconnect click.
            foreach (DeviceType type in new DeviceType[] {
                        DeviceType.Printer,
                        DeviceType.LineDisplay,
                        DeviceType.CashDrawer}) {
                SetDeviceStatusLabelText(type);
            }
        }
        #endregion

            #region oposControl_StatusUpdated OPOS状態更新ハンドラ
        /// <summary>
        /// Routes each manager message to the log of the device type it carries, adding CRLF.
        /// Device types other than the three are ignored. Each assignment to Text fires that log's
        /// TextChanged handler, which resizes the box.
        /// </summary>
        private void oposControl_StatusUpdated(object sender, OPOSStatusUpdateEventArgs e) {

            switch (e.DeviceType) {
                case DeviceType.Printer:
                    printerLog.Text += e.Message + "\r\n";
                    break;
                case DeviceType.LineDisplay:
                    displayLog.Text += e.Message + "\r\n";
                    break;
                case DeviceType.CashDrawer:
                    drawerLog.Text += e.Message + "\r\n";
                    // ドロア引出し時の履歴を残す必要がある場合
                    if (ResourceManager.ReceiptConfig.Receipt.DrawerHistory &&
                        ResourceManager.OPOSManager.InsertDrawerHistory &&
                        e.StatusCode == 1
                    ) {
                        // Reached only when the config's DrawerHistory flag and the manager's
                        // InsertDrawerHistory flag are both true and the status code equals 1.
                        // BeginCommunication is paired with EndCommunication in the finally block,
                        // so it is closed even when a break below leaves the switch or an
                        // exception escapes.
                        BeginCommunication();
                        try {
                            #region 自身のドロア締め
                            RegisterInOut reginout = new RegisterInOut();
                            reginout.RegisterCode = ResourceManager.ReceiptConfig.Receipt.UseRegisterCode;
                            // The history number comes from the DAO; a null result means no row
                            // can be keyed.
                            reginout.HistoryNumber = registerInOutDao.GetHistoryNumber();

                            // This break leaves the whole switch, not just the if, so nothing is
                            // inserted and the InsertDrawerHistory reset below is skipped for this
                            // event.
                            if (reginout.HistoryNumber == null) {
                                break;
                            }
                            // The row records a drawer event with no money movement: kind None,
                            // zero amount, empty employee and remark, and both target and open
                            // date/time set to the current moment.
                            reginout.InOutKind = RegisterInOutKind.None;
                            reginout.TargetDate = DateTime.Today;
                            reginout.TargetTime = Time.Now;
                            reginout.OpenDate = DateTime.Today;
                            reginout.OpenTime = Time.Now;
                            reginout.EmployeeCode = "";
                            reginout.Money = 0;
                            reginout.Remark = "";
                            reginout.UserCode = ResourceManager.CurrentUser.UserCode;
                            registerInOutDao.Insert(reginout);
                            // When the DAO reports an insert error, the break again exits the
                            // switch, skipping the function-use record and the flag reset below.
                            if (InsertError(registerInOutDao)) {
                                break;
                            }

                            //送信メール用内部機能使用履歴
                            InternalFuncUseHistoryDao useHisDao = InternalFuncUseHistoryDao.Create();
                            // A second record logs drawer use as kind Drawer with operation
                            // Insert. Its mail body is built from the current user's name and the
                            // same None kind.
                            InternalFuncUseHistory useHistory = new InternalFuncUseHistory();
                            useHistory.FuncUseKind =
                                new FuncUseKind(FuncKind.Drawer, OperationKind.Insert);
                            useHistory.MailContents = useHisDao.GetDrawerMailDetail(
                                ResourceManager.CurrentUser.UserName, RegisterInOutKind.None);
                            useHisDao.Insert(useHistory);
                            #endregion
                        }
                        finally {
                            EndCommunication();
                        }
                    }
                    // A false InsertDrawerHistory suppresses history for one drawer event only; it
                    // is set back to true here so later events record again, unless a break above
                    // skipped this line.
                    if (!ResourceManager.OPOSManager.InsertDrawerHistory) {
                        ResourceManager.OPOSManager.InsertDrawerHistory = true;
                    }
                    break;
                default:
                    break;
            }
        }
            #endregion

            #region printerButton_Click プリンタ接続ボタンクリック処理
        /// <summary>
        /// The name is saved only if the manager reports a connection after the attempt. Because
        /// the status refresh sits outside the try, the label is updated even when connecting
        /// throws.
        /// </summary>
        private void printerButton_Click(object sender, System.EventArgs e) {
            try {
                // プリンタ接続
                ResourceManager.OPOSManager.ConnectPrinter(this.printerName.Text);

                if (ResourceManager.OPOSManager.IsPrinterConnect) {
                    ResourceManager.ReceiptConfig.Receipt.PrinterDevieceName = this.printerName.Text;
                    ResourceManager.SaveReceiptConfig();
                }
            } catch (Exception exp) {
                MessageForm.ShowWarning(exp.Message);
            }
            SetDeviceStatusLabelText(DeviceType.Printer);
        }
        #endregion

            #region printerDButton_CLick プリンタ切断ボタンクリック処理
        /// <summary>
        /// The label is refreshed inside the try, so if the disconnect throws, the label keeps its
        /// old text.
        /// </summary>
        private void printerDButton_Click(object sender, System.EventArgs e) {
            try {
                ResourceManager.OPOSManager.DisconnectPrinter();
                this.SetDeviceStatusLabelText(DeviceType.Printer);
            } catch (Exception exp) {
                MessageForm.ShowWarning(exp.Message);
            }
        }
        #endregion

            #region checkHealthButton_Click プリンターの正常をチェック
        /// <summary>
        /// The check is refused unless the printer is connected. Otherwise the manager's
        /// CheckHealth is called with 3, and only OPOS_SUCCESS counts as 成功; any other return code
        /// shows 失敗.
        /// </summary>
        private void checkHealthButton_Click(object sender, System.EventArgs e) {
            try {
                if (!ResourceManager.OPOSManager.IsPrinterConnect) {
                    MessageForm.ShowWarning("プリンタが使用できません。再度接続してください");
                    return;
                }
                string result = (ResourceManager.OPOSManager.PrinterCheckHealth(
                                3) == OPOSConst.OPOS_SUCCESS) ? "成功" : "失敗";
                MessageForm.ShowInfo(result);
            } catch (Exception exp) {
                MessageForm.ShowWarning(exp.Message);
            }
        }
        #endregion

            #region displayButton_Click お客様表示接続ボタンクリック処理
        /// <summary>
        /// Same flow as the printer connect, except the status refresh is inside the try, so an
        /// exception leaves the label unchanged.
        /// </summary>
        private void displayButton_Click(object sender, System.EventArgs e) {
            try {
                ResourceManager.OPOSManager.ConndectLineDisplay(displayName.Text);

                if (ResourceManager.OPOSManager.IsLineDisplayConnect) {
                    ResourceManager.ReceiptConfig.Receipt.DisplayDeviceName = displayName.Text;
                    ResourceManager.SaveReceiptConfig();
                }
                SetDeviceStatusLabelText(DeviceType.LineDisplay);
            } catch (Exception exp) {
                MessageForm.ShowWarning(exp.Message);
            }
        }
        #endregion

            #region displayDButton_Click お客様表示切断ボタンクリック処理
        private void displayDButton_Click(object sender, System.EventArgs e) {
            try {
                ResourceManager.OPOSManager.DisconnectLineDisplay();
                SetDeviceStatusLabelText(DeviceType.LineDisplay);
            } catch (Exception exp) {
                MessageForm.ShowWarning(exp.Message);
            }
        }
        #endregion

            #region displayTextButton_Click お客様表示の正常をチェック
        /// <summary>
        /// Same guard and success rule as the printer check, applied to the line display.
        /// </summary>
        private void displayTextButton_Click(object sender, System.EventArgs e) {
            try {
                if (!ResourceManager.OPOSManager.IsLineDisplayConnect) {
                    MessageForm.ShowWarning("ディスプレイが使用できません。再度接続してください");
                    return;
                }
                string result = (ResourceManager.OPOSManager.DisplayCheckHealth(
                                3) == OPOSConst.OPOS_SUCCESS) ? "成功" : "失敗";
                MessageForm.ShowInfo(result);
            } catch (Exception exp) {
                MessageForm.ShowWarning(exp.Message);
            }
        }
        #endregion

            #region drawerButton_Click ドロワ接続ボタンクリック処理
        /// <summary>
        /// The name is saved only when IsCashDrawerConnect is true after the call; an exception
        /// skips both the save and the label refresh.
        /// </summary>
        private void drawerButton_Click(object sender, System.EventArgs e) {
            try {
                ResourceManager.OPOSManager.ConnectCashDrawer(drawerName.Text);
                if (ResourceManager.OPOSManager.IsCashDrawerConnect) {
                    ResourceManager.ReceiptConfig.Receipt.CashDrawerDeviceName = drawerName.Text;
                    ResourceManager.SaveReceiptConfig();
                }
                SetDeviceStatusLabelText(DeviceType.CashDrawer);
            } catch (Exception exp) {
                MessageForm.ShowWarning(exp.Message);
            }
        }
        #endregion

            #region drawerDButton_Click ドロワ切断ボタンクリック処理
        private void drawerDButton_Click(object sender, System.EventArgs e) {
            try {
                ResourceManager.OPOSManager.DisconnectCashDrawer();
                SetDeviceStatusLabelText(DeviceType.CashDrawer);
            } catch (Exception exp) {
                MessageForm.ShowWarning(exp.Message);
            }
        }
        #endregion

            #region drawerOpenButton_Click ドロワの正常をチェック
        private void drawerOpenButton_Click(object sender, System.EventArgs e) {
            try {
                // The health check is refused unless the drawer is connected. It uses the same
                // level argument and success rule as the printer check.
                if (!ResourceManager.OPOSManager.IsCashDrawerConnect) {
                    MessageForm.ShowWarning("ドロワが使用できません。再度接続してください");
                    return;
                }
                string result = (ResourceManager.OPOSManager.DrawerCheckHealth(
                                3) == OPOSConst.OPOS_SUCCESS) ? "成功" : "失敗";
                MessageForm.ShowInfo(result);
            } catch (Exception exp) {
                MessageForm.ShowWarning(exp.Message);
            }
        }
        #endregion

        #region OnClosing 終了メッセージ無し
        /// <summary>
        /// 終了メッセージ無し
        /// </summary>
        protected override void OnClosing(CancelEventArgs e) {
            // The base is called first so Closing subscribers still run, then Cancel is forced to
            // true, overriding anything they set. The window is hidden instead of closed, so it
            // can be shown again with its logs intact.
            base.OnClosing(e);
            e.Cancel = true;
            this.Hide();
        }
        #endregion

            #region GetForeColor 接続状態に応じた色を返します
        /// <summary>
        /// 接続状態に応じた色を返します
        /// </summary>
        private Color GetForeColor(bool isConnect, bool result) {
            // A false result always gives red. Otherwise the connection state decides: connected
            // gives green, not connected gives blue. For example, (true, true) returns green and
            // (false, true) returns blue.
            if (!result) return Color.Red;
            return (!isConnect) ? Color.Blue : Color.Green;
        }
            #endregion

            #region cashDrawerTextBox_TextChanged ドロワログテキスト変更イベントハンドラ
        /// <summary>
        /// ドロワログテキスト変更イベントハンドラ
        /// </summary>
        private void cashDrawerTextBox_TextChanged(object sender, EventArgs e) {
            // The box height tracks the measured text height plus 5 pixels, and the cast
            // truncates. For example, a measured height of 120.6 gives 125. Growing past the panel
            // lets its AutoScroll show a scrollbar.
            drawerLog.Height = (int)GraphicsUtil.GetStringSize(drawerLog.Text, this.Font).Height + 5;
        }
            #endregion

            #region printerTextBox_TextChanged プリンタログテキストボックス変更イベントハンドラ
        /// <summary>
        /// プリンタログテキストボックス変更イベントハンドラ
        /// </summary>
        private void printerTextBox_TextChanged(object sender, EventArgs e) {
            printerLog.Height = (int)GraphicsUtil.GetStringSize(printerLog.Text, this.Font).Height + 5;
        }
            #endregion

            #region displayTextBox_TextChanged お客様側ログテキストボックス変更イベントハンドラ
        /// <summary>
        /// お客様側ログテキストボックス変更イベントハンドラ
        /// </summary>
        private void displayTextBox_TextChanged(object sender, EventArgs e) {
            displayLog.Height = (int)GraphicsUtil.GetStringSize(displayLog.Text, this.Font).Height + 5;
        }
            #endregion

            #region SetDeviceStatusLabelText 現在の状態
        /// <summary>
        /// 現在の状態
        /// </summary>
        private void SetDeviceStatusLabelText(DeviceType type) {
            // Exceptions from reading the manager, including a null manager, are shown as warnings
            // instead of propagating to the caller.
            try {
                Label statusLabel;
                bool connect;
                switch (type) {
                    case DeviceType.Printer:
                        statusLabel = printerStatus;
                        connect = ResourceManager.OPOSManager.IsPrinterConnect;
                        break;
                    case DeviceType.LineDisplay:
                        statusLabel = displayStatus;
                        connect = ResourceManager.OPOSManager.IsLineDisplayConnect;
                        break;
                    case DeviceType.CashDrawer:
                        statusLabel = drawerStatus;
                        connect = ResourceManager.OPOSManager.IsCashDrawerConnect;
                        break;
                    default:
                        // An unlisted device type returns without touching any label.
                        return;
                }

                // Connected shows 使用可 in green, anything else shows 使用不可 in red. GetForeColor is
                // not used for these labels.
                statusLabel.Text = (connect == true) ? "使用可" : "使用不可";
                statusLabel.ForeColor = (connect == true) ? Color.Green : Color.Red;
            } catch (Exception exp) {
                MessageForm.ShowWarning(exp.Message);
            }
        }
        #endregion

        /// <summary>
        /// Every resize is undone by pinning the outer size to 573 by 678. The SizeChanged raised
        /// by these assignments sets the same values, so it changes nothing further.
        /// </summary>
        private void OPOSManagerForm_SizeChanged(object sender, EventArgs e) {
            Width = 573;
            Height = 678;
        }

        private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e) {
            // Only the CL item is handled, and it hides rather than closes the form; other menu
            // ids do nothing.
            if (e.Id == "CL") { // 「戻る」
                Hide();
            }
        }
    }
}
