/*
 * Runs a five-step wizard for changing the shop's options: step 1 chooses server type, extra
 * licenses and monthly or yearly options; step 2 enters the payment address; step 3 picks the
 * payment method; step 4 shows a confirmation and submits; step 5 reports completion. The
 * `option3` object holds both the current option state and the requested change, and
 * nextButton_Click copies each step's inputs into its ChangeOptionInfo before advancing. When
 * `startStep` is 0 the steps run in order and Back walks backwards. When it is nonzero, the form
 * opens on that step and goes straight to confirmation and then completion, and Back closes the
 * form. SetStep swaps the visible panel, texts and window width for the current `step`, and
 * ChangeStatus enables the next button only while something on step 1 is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Data;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Options
{
	/// <summary>
	/// Option3Form
	/// </summary>
	public class Option3Form : SalonFactoryFormBase
	{
		#region コントロール
		/// <summary>
		/// Disposed in Dispose when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox stepPicture;
		private Cloud.SalonFactory.Client.Controls.Title title;
		private Cloud.SalonFactory.Client.Controls.ButtonB nextButton;
		private Cloud.SalonFactory.Client.Controls.Button prevButton;
		private Cloud.SalonFactory.Client.Controls.Button clearButton;
		private System.Windows.Forms.Panel step1Panel;
		private System.Windows.Forms.Label licensePriceLabel;
		private System.Windows.Forms.Label bottom2Label;
		private System.Windows.Forms.Label bottom1Label;
		private Cloud.SalonFactory.Client.Controls.ColorLabel colorLabel3;
		private Cloud.SalonFactory.Client.Controls.ColorLabel colorLabel2;
		private Cloud.SalonFactory.Client.Controls.Line line1;
		private FarPoint.Win.Spread.FpSpread yearSpread;
		private FarPoint.Win.Spread.SheetView yearSpread_Sheet;
		private Cloud.SalonFactory.Client.Controls.ButtonSS buttonSS4;
		private System.Windows.Forms.Label label10;
		private FarPoint.Win.Spread.FpSpread monthSpread;
		private FarPoint.Win.Spread.SheetView monthSpread_Sheet;
		private Cloud.SalonFactory.Client.Controls.ButtonSS buttonSS3;
		private Cloud.SalonFactory.Client.Controls.ButtonSS buttonSS2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private Cloud.SalonFactory.Client.Controls.Numeric addLicenseNumeric;
		private Cloud.SalonFactory.Client.Controls.ButtonSS serverPlanButton;
		private System.Windows.Forms.CheckBox licenseCheck;
		private System.Windows.Forms.Label label1;
		private Cloud.SalonFactory.Client.Controls.ColorLabel colorLabel1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox serverPTypeCheck;
		private System.Windows.Forms.CheckBox serverSPTypeCheck;
		private System.Windows.Forms.Panel step2Panel;
		private Cloud.SalonFactory.Client.Controls.KanaControl kanaNameControl;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label35;
		private Cloud.SalonFactory.Client.Controls.LimitTextBox nameTextBox;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		private Cloud.SalonFactory.Client.Controls.AddressControl addressControl;
		private Cloud.SalonFactory.Client.Controls.NameControl personNameControl;
		private System.Windows.Forms.Label label18;
		private Cloud.SalonFactory.Client.Controls.KanaNameControl personKanaNameControl;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label3;
		private Cloud.SalonFactory.Client.Controls.TelControl telControl;
		private System.Windows.Forms.Label label13;
		private Cloud.SalonFactory.Client.Controls.TelControl faxControl;
		private System.Windows.Forms.Label label14;
		private Cloud.SalonFactory.Client.Controls.MailControl eMailControl;
		private System.Windows.Forms.Label label16;
		private Cloud.SalonFactory.Client.Controls.Button undoButton;
		private Cloud.SalonFactory.Client.Controls.Button copyButton;
		private Cloud.SalonFactory.Client.Controls.ColorLabel colorLabel4;
		private System.Windows.Forms.Panel step3Panel;
		private Cloud.SalonFactory.Client.Controls.ColorLabel colorLabel8;
		private System.Windows.Forms.Panel panel1;
		private Cloud.SalonFactory.Client.Controls.ColorLabel colorLabel7;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label15;
		private Cloud.SalonFactory.Client.Controls.ColorLabel colorLabel6;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.PictureBox readerButton;
		private Cloud.SalonFactory.Client.Controls.Button pdfButton;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.RadioButton debitRadio;
		private System.Windows.Forms.RadioButton creditRadio;
		private Cloud.SalonFactory.Client.Controls.ColorLabel sampleLabel;
		private Cloud.SalonFactory.Client.Controls.ColorLabel colorLabel11;
		private Cloud.SalonFactory.Client.Controls.ColorLabel colorLabel12;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Panel step4Panel;
		private System.Windows.Forms.Panel step5Panel;
		private Cloud.SalonFactory.Client.Controls.ColorLabel colorLabel16;
		private Cloud.SalonFactory.Client.Controls.ColorLabel colorLabel17;
		private Cloud.SalonFactory.Client.Controls.Line line5;
		private Cloud.SalonFactory.Client.Controls.Button closeButton;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label47;
		private Cloud.SalonFactory.Main.Options.Controls.Option3CreditControl option3CreditControl;
		private Cloud.SalonFactory.Main.Options.Controls.Option3ApplyControl option3ApplyControl;
		private Cloud.SalonFactory.Main.Options.Controls.Option3OptionControl option3OptionControl;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox3;
		private Cloud.SalonFactory.Client.Controls.ColorLabel colorLabel9;
		private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel7;
		private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel6;
		private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel5;
		private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel4;
		private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel3;
		private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel2;
		private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel1;
		private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel12;
		private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel11;
		private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel10;
		private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel9;
		private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel8;
		private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel13;
		private Cloud.SalonFactory.Client.Controls.ColorLabel questLabel;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label30;
		private Cloud.SalonFactory.Client.Controls.ColorLabel colorLabel5;
		private Cloud.SalonFactory.Client.Controls.ColorLabel nowTypeLabel;
		private Cloud.SalonFactory.Client.Controls.ColorLabel colorLabel13;
		private Cloud.SalonFactory.Client.Controls.ColorLabel colorLabel14;
		private Cloud.SalonFactory.Client.Controls.ColorLabel nowLicenseLabel;
		#endregion

		/// <summary>
		/// Created in SetOption; it supplies the option master entries used to label the
		/// server-type checkboxes, price the licenses and fill both option grids.
		/// </summary>
		private Cloud.SalonFactory.Client.Data.DAO.InternalOptionDao internalOptionDao;
		/// <summary>
		/// First created in GetNewOption3 to load `option3`, then replaced by a fresh instance in
		/// SetOption; that later instance reads the option use table and submits the change in step
		/// 4.
		/// </summary>
		private Cloud.SalonFactory.Client.Data.DAO.OptionDao optionDao;
		
		/// <summary>
		/// Stays null if GetNewOption3 fails; otherwise NowOptionInfo is read for display and
		/// ChangeOptionInfo is filled in step by step until Option3Exec sends it.
		/// </summary>
		private Cloud.SalonFactory.Client.Data.DTO.Option3 option3;

		/// <summary>
		/// Current wizard step, from 1 to 5; SetStep and both navigation buttons switch on it.
		/// </summary>
		private int step;
		/// <summary>
		/// 0 means the full sequential wizard; any other value is the step the form opens on, and
		/// it also changes button texts and how next and back move.
		/// </summary>
		private int startStep;
		/// <summary>
		/// Captured before any edit so that step 1 can put the requested server type back when
		/// neither server checkbox is ticked.
		/// </summary>
		private string initialServerType;

		#region Dispose処理
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes child components only on an explicit dispose, then lets the base form
			// release the rest.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.step1Panel = new System.Windows.Forms.Panel();
			this.nowLicenseLabel = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.colorLabel14 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.nowTypeLabel = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.colorLabel13 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.colorLabel5 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.label30 = new System.Windows.Forms.Label();
			this.questLabel = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.label11 = new System.Windows.Forms.Label();
			this.colorLabel3 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.colorLabel2 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.licensePriceLabel = new System.Windows.Forms.Label();
			this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
			this.yearSpread = new FarPoint.Win.Spread.FpSpread();
			this.yearSpread_Sheet = new FarPoint.Win.Spread.SheetView();
			this.buttonSS4 = new Cloud.SalonFactory.Client.Controls.ButtonSS();
			this.label10 = new System.Windows.Forms.Label();
			this.monthSpread = new FarPoint.Win.Spread.FpSpread();
			this.monthSpread_Sheet = new FarPoint.Win.Spread.SheetView();
			this.buttonSS3 = new Cloud.SalonFactory.Client.Controls.ButtonSS();
			this.buttonSS2 = new Cloud.SalonFactory.Client.Controls.ButtonSS();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.addLicenseNumeric = new Cloud.SalonFactory.Client.Controls.Numeric();
			this.serverPlanButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
			this.licenseCheck = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.colorLabel1 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.label4 = new System.Windows.Forms.Label();
			this.serverPTypeCheck = new System.Windows.Forms.CheckBox();
			this.serverSPTypeCheck = new System.Windows.Forms.CheckBox();
			this.step5Panel = new System.Windows.Forms.Panel();
			this.closeButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.label42 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.step4Panel = new System.Windows.Forms.Panel();
			this.option3CreditControl = new Cloud.SalonFactory.Main.Options.Controls.Option3CreditControl();
			this.option3ApplyControl = new Cloud.SalonFactory.Main.Options.Controls.Option3ApplyControl();
			this.option3OptionControl = new Cloud.SalonFactory.Main.Options.Controls.Option3OptionControl();
			this.line5 = new Cloud.SalonFactory.Client.Controls.Line();
			this.colorLabel16 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.colorLabel17 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.step3Panel = new System.Windows.Forms.Panel();
			this.colorLabel9 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.colorLabel8 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.colorLabel7 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.label5 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.colorLabel6 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.readerButton = new System.Windows.Forms.PictureBox();
			this.pdfButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.debitRadio = new System.Windows.Forms.RadioButton();
			this.creditRadio = new System.Windows.Forms.RadioButton();
			this.sampleLabel = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.colorLabel11 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.colorLabel12 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.label29 = new System.Windows.Forms.Label();
			this.step2Panel = new System.Windows.Forms.Panel();
			this.necessaryLabel13 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
			this.necessaryLabel12 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
			this.necessaryLabel11 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
			this.necessaryLabel10 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
			this.necessaryLabel9 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
			this.necessaryLabel8 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
			this.necessaryLabel7 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
			this.necessaryLabel6 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
			this.necessaryLabel5 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
			this.necessaryLabel4 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
			this.necessaryLabel3 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
			this.necessaryLabel2 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
			this.necessaryLabel1 = new Cloud.SalonFactory.Client.Controls.NecessaryLabel();
			this.kanaNameControl = new Cloud.SalonFactory.Client.Controls.KanaControl();
			this.label37 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.nameTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
			this.label34 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.addressControl = new Cloud.SalonFactory.Client.Controls.AddressControl();
			this.personNameControl = new Cloud.SalonFactory.Client.Controls.NameControl();
			this.label18 = new System.Windows.Forms.Label();
			this.personKanaNameControl = new Cloud.SalonFactory.Client.Controls.KanaNameControl();
			this.label17 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.telControl = new Cloud.SalonFactory.Client.Controls.TelControl();
			this.label13 = new System.Windows.Forms.Label();
			this.faxControl = new Cloud.SalonFactory.Client.Controls.TelControl();
			this.label14 = new System.Windows.Forms.Label();
			this.eMailControl = new Cloud.SalonFactory.Client.Controls.MailControl();
			this.label16 = new System.Windows.Forms.Label();
			this.undoButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.copyButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.colorLabel4 = new Cloud.SalonFactory.Client.Controls.ColorLabel();
			this.clearButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.bottom1Label = new System.Windows.Forms.Label();
			this.nextButton = new Cloud.SalonFactory.Client.Controls.ButtonB();
			this.prevButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.bottom2Label = new System.Windows.Forms.Label();
			this.stepPicture = new System.Windows.Forms.PictureBox();
			this.title = new Cloud.SalonFactory.Client.Controls.Title();
			this.step1Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.yearSpread)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.yearSpread_Sheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonSS4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.monthSpread)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.monthSpread_Sheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonSS3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonSS2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.serverPlanButton)).BeginInit();
			this.step5Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
			this.step4Panel.SuspendLayout();
			this.step3Panel.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.readerButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pdfButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.step2Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.undoButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.copyButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.clearButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nextButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.prevButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stepPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.title)).BeginInit();
			this.SuspendLayout();
			// 
			// step1Panel
			// 
			this.step1Panel.BackColor = System.Drawing.Color.White;
			this.step1Panel.Controls.Add(this.nowLicenseLabel);
			this.step1Panel.Controls.Add(this.colorLabel14);
			this.step1Panel.Controls.Add(this.nowTypeLabel);
			this.step1Panel.Controls.Add(this.colorLabel13);
			this.step1Panel.Controls.Add(this.colorLabel5);
			this.step1Panel.Controls.Add(this.label30);
			this.step1Panel.Controls.Add(this.questLabel);
			this.step1Panel.Controls.Add(this.label11);
			this.step1Panel.Controls.Add(this.colorLabel3);
			this.step1Panel.Controls.Add(this.colorLabel2);
			this.step1Panel.Controls.Add(this.licensePriceLabel);
			this.step1Panel.Controls.Add(this.line1);
			this.step1Panel.Controls.Add(this.yearSpread);
			this.step1Panel.Controls.Add(this.buttonSS4);
			this.step1Panel.Controls.Add(this.label10);
			this.step1Panel.Controls.Add(this.monthSpread);
			this.step1Panel.Controls.Add(this.buttonSS3);
			this.step1Panel.Controls.Add(this.buttonSS2);
			this.step1Panel.Controls.Add(this.label9);
			this.step1Panel.Controls.Add(this.label8);
			this.step1Panel.Controls.Add(this.label7);
			this.step1Panel.Controls.Add(this.addLicenseNumeric);
			this.step1Panel.Controls.Add(this.serverPlanButton);
			this.step1Panel.Controls.Add(this.licenseCheck);
			this.step1Panel.Controls.Add(this.label1);
			this.step1Panel.Controls.Add(this.colorLabel1);
			this.step1Panel.Controls.Add(this.label4);
			this.step1Panel.Controls.Add(this.serverPTypeCheck);
			this.step1Panel.Controls.Add(this.serverSPTypeCheck);
			this.step1Panel.Location = new System.Drawing.Point(343, 21);
			this.step1Panel.Name = "step1Panel";
			this.step1Panel.Size = new System.Drawing.Size(691, 516);
			this.step1Panel.TabIndex = 1;
			// 
			// nowLicenseLabel
			// 
			this.nowLicenseLabel.AutoSize = true;
			this.nowLicenseLabel.BackColor = System.Drawing.Color.Transparent;
			this.nowLicenseLabel.BackColorProperty = System.Drawing.SystemColors.Window;
			this.nowLicenseLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Parent;
			this.nowLicenseLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.nowLicenseLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(119)))), ((int)(((byte)(195)))));
			this.nowLicenseLabel.ForeColorProperty = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(119)))), ((int)(((byte)(195)))));
			this.nowLicenseLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Hyper;
			this.nowLicenseLabel.Location = new System.Drawing.Point(142, 180);
			this.nowLicenseLabel.Margin = new System.Windows.Forms.Padding(5);
			this.nowLicenseLabel.Name = "nowLicenseLabel";
			this.nowLicenseLabel.Size = new System.Drawing.Size(54, 12);
			this.nowLicenseLabel.TabIndex = 33;
			this.nowLicenseLabel.Text = "１らきるす";
			// 
			// colorLabel14
			// 
			this.colorLabel14.AutoSize = true;
			this.colorLabel14.BackColor = System.Drawing.Color.Transparent;
			this.colorLabel14.BackColorProperty = System.Drawing.SystemColors.Window;
			this.colorLabel14.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Parent;
			this.colorLabel14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(119)))), ((int)(((byte)(195)))));
			this.colorLabel14.ForeColorProperty = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(119)))), ((int)(((byte)(195)))));
			this.colorLabel14.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Hyper;
			this.colorLabel14.Location = new System.Drawing.Point(30, 180);
			this.colorLabel14.Margin = new System.Windows.Forms.Padding(5);
			this.colorLabel14.Name = "colorLabel14";
			this.colorLabel14.Size = new System.Drawing.Size(102, 12);
			this.colorLabel14.TabIndex = 32;
			this.colorLabel14.Text = "現在のライセンス数：";
			// 
			// nowTypeLabel
			// 
			this.nowTypeLabel.AutoSize = true;
			this.nowTypeLabel.BackColor = System.Drawing.Color.Transparent;
			this.nowTypeLabel.BackColorProperty = System.Drawing.SystemColors.Window;
			this.nowTypeLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Parent;
			this.nowTypeLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.nowTypeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(119)))), ((int)(((byte)(195)))));
			this.nowTypeLabel.ForeColorProperty = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(119)))), ((int)(((byte)(195)))));
			this.nowTypeLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Hyper;
			this.nowTypeLabel.Location = new System.Drawing.Point(165, 74);
			this.nowTypeLabel.Margin = new System.Windows.Forms.Padding(5);
			this.nowTypeLabel.Name = "nowTypeLabel";
			this.nowTypeLabel.Size = new System.Drawing.Size(81, 12);
			this.nowTypeLabel.TabIndex = 31;
			this.nowTypeLabel.Text = "のーまる（ただ）";
			// 
			// colorLabel13
			// 
			this.colorLabel13.AutoSize = true;
			this.colorLabel13.BackColor = System.Drawing.Color.Transparent;
			this.colorLabel13.BackColorProperty = System.Drawing.SystemColors.Window;
			this.colorLabel13.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Parent;
			this.colorLabel13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(119)))), ((int)(((byte)(195)))));
			this.colorLabel13.ForeColorProperty = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(119)))), ((int)(((byte)(195)))));
			this.colorLabel13.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Hyper;
			this.colorLabel13.Location = new System.Drawing.Point(30, 74);
			this.colorLabel13.Margin = new System.Windows.Forms.Padding(5);
			this.colorLabel13.Name = "colorLabel13";
			this.colorLabel13.Size = new System.Drawing.Size(125, 12);
			this.colorLabel13.TabIndex = 30;
			this.colorLabel13.Text = "現在の接続サーバプラン：";
			// 
			// colorLabel5
			// 
			this.colorLabel5.AutoSize = true;
			this.colorLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(247)))), ((int)(((byte)(251)))));
			this.colorLabel5.BackColorProperty = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(247)))), ((int)(((byte)(251)))));
			this.colorLabel5.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Custom;
			this.colorLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colorLabel5.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.colorLabel5.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.colorLabel5.Location = new System.Drawing.Point(280, 242);
			this.colorLabel5.Margin = new System.Windows.Forms.Padding(5);
			this.colorLabel5.Name = "colorLabel5";
			this.colorLabel5.Size = new System.Drawing.Size(343, 12);
			this.colorLabel5.TabIndex = 29;
			this.colorLabel5.Text = "ポイント機能はリリースキャンペーンにつき今だけ無料（2009年6月末まで）";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(358, 120);
			this.label30.Margin = new System.Windows.Forms.Padding(5);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(46, 12);
			this.label30.TabIndex = 27;
			this.label30.Text = "ください。";
			// 
			// questLabel
			// 
			this.questLabel.AutoSize = true;
			this.questLabel.BackColor = System.Drawing.Color.Transparent;
			this.questLabel.BackColorProperty = System.Drawing.SystemColors.Window;
			this.questLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Parent;
			this.questLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.questLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.questLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.questLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.questLabel.Location = new System.Drawing.Point(287, 120);
			this.questLabel.Margin = new System.Windows.Forms.Padding(5);
			this.questLabel.Name = "questLabel";
			this.questLabel.Size = new System.Drawing.Size(75, 12);
			this.questLabel.TabIndex = 26;
			this.questLabel.Text = "お問い合わせ";
			this.questLabel.Click += new System.EventHandler(this.questLabel_Click);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(30, 120);
			this.label11.Margin = new System.Windows.Forms.Padding(5);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(257, 12);
			this.label11.TabIndex = 25;
			this.label11.Text = "※快速サーバープラン（専用サーバー）をご希望の方は";
			// 
			// colorLabel3
			// 
			this.colorLabel3.AutoSize = true;
			this.colorLabel3.BackColor = System.Drawing.Color.Transparent;
			this.colorLabel3.BackColorProperty = System.Drawing.SystemColors.Window;
			this.colorLabel3.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Parent;
			this.colorLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colorLabel3.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.colorLabel3.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.colorLabel3.Location = new System.Drawing.Point(526, 180);
			this.colorLabel3.Margin = new System.Windows.Forms.Padding(5);
			this.colorLabel3.Name = "colorLabel3";
			this.colorLabel3.Size = new System.Drawing.Size(104, 12);
			this.colorLabel3.TabIndex = 2;
			this.colorLabel3.Text = "※１ライセンスは無料";
			// 
			// colorLabel2
			// 
			this.colorLabel2.AutoSize = true;
			this.colorLabel2.BackColor = System.Drawing.Color.Transparent;
			this.colorLabel2.BackColorProperty = System.Drawing.SystemColors.Window;
			this.colorLabel2.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Parent;
			this.colorLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colorLabel2.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.colorLabel2.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.colorLabel2.Location = new System.Drawing.Point(516, 74);
			this.colorLabel2.Margin = new System.Windows.Forms.Padding(5);
			this.colorLabel2.Name = "colorLabel2";
			this.colorLabel2.Size = new System.Drawing.Size(114, 12);
			this.colorLabel2.TabIndex = 2;
			this.colorLabel2.Text = "※ノーマルタイプは無料";
			// 
			// licensePriceLabel
			// 
			this.licensePriceLabel.AutoSize = true;
			this.licensePriceLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(247)))), ((int)(((byte)(251)))));
			this.licensePriceLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.licensePriceLabel.Location = new System.Drawing.Point(138, 151);
			this.licensePriceLabel.Margin = new System.Windows.Forms.Padding(5);
			this.licensePriceLabel.Name = "licensePriceLabel";
			this.licensePriceLabel.Size = new System.Drawing.Size(244, 12);
			this.licensePriceLabel.TabIndex = 9;
			this.licensePriceLabel.Text = "（１ライセンスに付き、月々2,500円+税125円）";
			// 
			// line1
			// 
			this.line1.Location = new System.Drawing.Point(10, 10);
			this.line1.Name = "line1";
			this.line1.Size = new System.Drawing.Size(620, 1);
			this.line1.TabIndex = 0;
			this.line1.Text = "line1";
			// 
			// yearSpread
			// 
			this.yearSpread.AccessibleDescription = "";
			this.yearSpread.Location = new System.Drawing.Point(10, 420);
			this.yearSpread.Name = "yearSpread";
			this.yearSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.yearSpread_Sheet});
			this.yearSpread.Size = new System.Drawing.Size(620, 60);
			this.yearSpread.TabIndex = 23;
			this.yearSpread.EditModeOff += new System.EventHandler(this.yearSpread_EditModeOff);
			this.yearSpread.EditModeOn += new System.EventHandler(this.yearSpread_EditModeOn);
			// 
			// yearSpread_Sheet
			// 
			this.yearSpread_Sheet.Reset();
			this.yearSpread_Sheet.SheetName = "Sheet1";
			// 
			// buttonSS4
			// 
			this.buttonSS4.Enabled = false;
			this.buttonSS4.Location = new System.Drawing.Point(175, 387);
			this.buttonSS4.Margin = new System.Windows.Forms.Padding(5);
			this.buttonSS4.Name = "buttonSS4";
			this.buttonSS4.Size = new System.Drawing.Size(40, 20);
			this.buttonSS4.TabIndex = 22;
			this.buttonSS4.TabStop = false;
			this.buttonSS4.Text = "説明";
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(247)))), ((int)(((byte)(251)))));
			this.label10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label10.Image = global::Cloud.SalonFactory.Main.Properties.Resources.Star;
			this.label10.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label10.Location = new System.Drawing.Point(10, 385);
			this.label10.Margin = new System.Windows.Forms.Padding(30, 20, 5, 5);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(620, 24);
			this.label10.TabIndex = 21;
			this.label10.Text = "　　年単位のご契約オプション";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// monthSpread
			// 
			this.monthSpread.AccessibleDescription = "";
			this.monthSpread.Location = new System.Drawing.Point(10, 269);
			this.monthSpread.Name = "monthSpread";
			this.monthSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.monthSpread_Sheet});
			this.monthSpread.Size = new System.Drawing.Size(620, 105);
			this.monthSpread.TabIndex = 20;
			this.monthSpread.EditModeOff += new System.EventHandler(this.monthSpread_EditModeOff);
			this.monthSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.monthSpread_CellClick);
			this.monthSpread.EditModeOn += new System.EventHandler(this.monthSpread_EditModeOn);
			// 
			// monthSpread_Sheet
			// 
			this.monthSpread_Sheet.Reset();
			this.monthSpread_Sheet.SheetName = "Sheet1";
			// 
			// buttonSS3
			// 
			this.buttonSS3.Enabled = false;
			this.buttonSS3.Location = new System.Drawing.Point(175, 237);
			this.buttonSS3.Margin = new System.Windows.Forms.Padding(5);
			this.buttonSS3.Name = "buttonSS3";
			this.buttonSS3.Size = new System.Drawing.Size(40, 20);
			this.buttonSS3.TabIndex = 18;
			this.buttonSS3.TabStop = false;
			this.buttonSS3.Text = "説明";
			// 
			// buttonSS2
			// 
			this.buttonSS2.Enabled = false;
			this.buttonSS2.Location = new System.Drawing.Point(388, 147);
			this.buttonSS2.Margin = new System.Windows.Forms.Padding(5);
			this.buttonSS2.Name = "buttonSS2";
			this.buttonSS2.Size = new System.Drawing.Size(70, 20);
			this.buttonSS2.TabIndex = 10;
			this.buttonSS2.TabStop = false;
			this.buttonSS2.Text = "機能詳細";
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(247)))), ((int)(((byte)(251)))));
			this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label9.Image = global::Cloud.SalonFactory.Main.Properties.Resources.Star;
			this.label9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label9.Location = new System.Drawing.Point(10, 235);
			this.label9.Margin = new System.Windows.Forms.Padding(30, 20, 5, 5);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(620, 24);
			this.label9.TabIndex = 17;
			this.label9.Text = "　　月単位のご契約オプション";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(233, 208);
			this.label8.Margin = new System.Windows.Forms.Padding(5);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(74, 12);
			this.label8.TabIndex = 15;
			this.label8.Text = "ライセンス追加";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(114, 206);
			this.label7.Margin = new System.Windows.Forms.Padding(5);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(17, 12);
			this.label7.TabIndex = 14;
			this.label7.Text = "＋";
			// 
			// addLicenseNumeric
			// 
			this.addLicenseNumeric.AllowEmpty = false;
			this.addLicenseNumeric.Enabled = false;
			this.addLicenseNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.addLicenseNumeric.Location = new System.Drawing.Point(135, 203);
			this.addLicenseNumeric.Margin = new System.Windows.Forms.Padding(5);
			this.addLicenseNumeric.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.addLicenseNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.addLicenseNumeric.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.addLicenseNumeric.Name = "addLicenseNumeric";
			this.addLicenseNumeric.Size = new System.Drawing.Size(88, 20);
			this.addLicenseNumeric.TabIndex = 13;
			this.addLicenseNumeric.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// serverPlanButton
			// 
			this.serverPlanButton.Location = new System.Drawing.Point(140, 42);
			this.serverPlanButton.Margin = new System.Windows.Forms.Padding(5);
			this.serverPlanButton.Name = "serverPlanButton";
			this.serverPlanButton.Size = new System.Drawing.Size(70, 20);
			this.serverPlanButton.TabIndex = 3;
			this.serverPlanButton.TabStop = false;
			this.serverPlanButton.Text = "機能詳細";
			this.serverPlanButton.Click += new System.EventHandler(this.serverPlanButton_Click);
			// 
			// licenseCheck
			// 
			this.licenseCheck.AutoSize = true;
			this.licenseCheck.Location = new System.Drawing.Point(30, 205);
			this.licenseCheck.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
			this.licenseCheck.Name = "licenseCheck";
			this.licenseCheck.Size = new System.Drawing.Size(72, 16);
			this.licenseCheck.TabIndex = 12;
			this.licenseCheck.Text = "変更申込";
			this.licenseCheck.UseVisualStyleBackColor = true;
			this.licenseCheck.CheckedChanged += new System.EventHandler(this.licenseCheck_CheckedChanged);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(247)))), ((int)(((byte)(251)))));
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Image = global::Cloud.SalonFactory.Main.Properties.Resources.Star;
			this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label1.Location = new System.Drawing.Point(10, 40);
			this.label1.Margin = new System.Windows.Forms.Padding(30, 20, 5, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(620, 24);
			this.label1.TabIndex = 2;
			this.label1.Text = "　　接続サーバープラン";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// colorLabel1
			// 
			this.colorLabel1.AutoSize = true;
			this.colorLabel1.BackColor = System.Drawing.Color.White;
			this.colorLabel1.BackColorProperty = System.Drawing.SystemColors.Window;
			this.colorLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.colorLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colorLabel1.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.colorLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.colorLabel1.Location = new System.Drawing.Point(10, 20);
			this.colorLabel1.Margin = new System.Windows.Forms.Padding(5);
			this.colorLabel1.Name = "colorLabel1";
			this.colorLabel1.Size = new System.Drawing.Size(341, 12);
			this.colorLabel1.TabIndex = 1;
			this.colorLabel1.Text = "ご希望のオプションを選択し「お申込み情報の登録へ」にお進みください。";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(247)))), ((int)(((byte)(251)))));
			this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label4.Image = global::Cloud.SalonFactory.Main.Properties.Resources.Star;
			this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label4.Location = new System.Drawing.Point(10, 145);
			this.label4.Margin = new System.Windows.Forms.Padding(30, 20, 5, 5);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(620, 24);
			this.label4.TabIndex = 8;
			this.label4.Text = "　　同時接続ライセンス";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// serverPTypeCheck
			// 
			this.serverPTypeCheck.AutoSize = true;
			this.serverPTypeCheck.Location = new System.Drawing.Point(30, 95);
			this.serverPTypeCheck.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
			this.serverPTypeCheck.Name = "serverPTypeCheck";
			this.serverPTypeCheck.Size = new System.Drawing.Size(76, 16);
			this.serverPTypeCheck.TabIndex = 5;
			this.serverPTypeCheck.Text = "ぷれみあむ";
			this.serverPTypeCheck.UseVisualStyleBackColor = true;
			this.serverPTypeCheck.CheckedChanged += new System.EventHandler(this.serverPTypeCheck_CheckedChanged);
			// 
			// serverSPTypeCheck
			// 
			this.serverSPTypeCheck.AutoSize = true;
			this.serverSPTypeCheck.Location = new System.Drawing.Point(514, 95);
			this.serverSPTypeCheck.Margin = new System.Windows.Forms.Padding(5);
			this.serverSPTypeCheck.Name = "serverSPTypeCheck";
			this.serverSPTypeCheck.Size = new System.Drawing.Size(116, 16);
			this.serverSPTypeCheck.TabIndex = 6;
			this.serverSPTypeCheck.Text = "すーぱーぷれみあむ";
			this.serverSPTypeCheck.UseVisualStyleBackColor = true;
			this.serverSPTypeCheck.Visible = false;
			this.serverSPTypeCheck.CheckedChanged += new System.EventHandler(this.serverSPTypeCheck_CheckedChanged);
			// 
			// step5Panel
			// 
			this.step5Panel.BackColor = System.Drawing.Color.White;
			this.step5Panel.BackgroundImage = global::Cloud.SalonFactory.Main.Properties.Resources.OptionLobo;
			this.step5Panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.step5Panel.Controls.Add(this.closeButton);
			this.step5Panel.Controls.Add(this.label42);
			this.step5Panel.Controls.Add(this.label44);
			this.step5Panel.Controls.Add(this.label45);
			this.step5Panel.Controls.Add(this.label47);
			this.step5Panel.Location = new System.Drawing.Point(1050, 461);
			this.step5Panel.Name = "step5Panel";
			this.step5Panel.Size = new System.Drawing.Size(200, 100);
			this.step5Panel.TabIndex = 4;
			this.step5Panel.Visible = false;
			// 
			// closeButton
			// 
			this.closeButton.ForeImage = null;
			this.closeButton.Location = new System.Drawing.Point(300, 135);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(100, 32);
			this.closeButton.TabIndex = 4;
			this.closeButton.Text = "閉じる";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(153, 104);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(103, 12);
			this.label42.TabIndex = 3;
			this.label42.Text = "ご利用いただけます。";
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(140, 85);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(221, 12);
			this.label44.TabIndex = 2;
			this.label44.Text = "※口座振替の方も、本日よりオプション機能を";
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label45.Location = new System.Drawing.Point(140, 50);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(258, 15);
			this.label45.TabIndex = 1;
			this.label45.Text = "快適なサロファクライフをご堪能ください。";
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label47.Location = new System.Drawing.Point(140, 25);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(209, 15);
			this.label47.TabIndex = 0;
			this.label47.Text = "お申込みありがとうございました。";
			// 
			// step4Panel
			// 
			this.step4Panel.BackColor = System.Drawing.Color.White;
			this.step4Panel.Controls.Add(this.option3CreditControl);
			this.step4Panel.Controls.Add(this.option3ApplyControl);
			this.step4Panel.Controls.Add(this.option3OptionControl);
			this.step4Panel.Controls.Add(this.line5);
			this.step4Panel.Controls.Add(this.colorLabel16);
			this.step4Panel.Controls.Add(this.colorLabel17);
			this.step4Panel.Location = new System.Drawing.Point(1050, 355);
			this.step4Panel.Name = "step4Panel";
			this.step4Panel.Size = new System.Drawing.Size(200, 100);
			this.step4Panel.TabIndex = 3;
			this.step4Panel.Visible = false;
			this.step4Panel.DoubleClick += new System.EventHandler(this.step4Panel_DoubleClick);
			// 
			// option3CreditControl
			// 
			this.option3CreditControl.BackColor = System.Drawing.Color.White;
			this.option3CreditControl.IsNew = true;
			this.option3CreditControl.Location = new System.Drawing.Point(440, 360);
			this.option3CreditControl.Name = "option3CreditControl";
			this.option3CreditControl.Size = new System.Drawing.Size(300, 130);
			this.option3CreditControl.TabIndex = 5;
			// 
			// option3ApplyControl
			// 
			this.option3ApplyControl.BackColor = System.Drawing.Color.White;
			this.option3ApplyControl.IsNew = true;
			this.option3ApplyControl.Location = new System.Drawing.Point(440, 50);
			this.option3ApplyControl.Name = "option3ApplyControl";
			this.option3ApplyControl.Size = new System.Drawing.Size(300, 300);
			this.option3ApplyControl.TabIndex = 4;
			// 
			// option3OptionControl
			// 
			this.option3OptionControl.BackColor = System.Drawing.Color.White;
			this.option3OptionControl.IsNew = true;
			this.option3OptionControl.Location = new System.Drawing.Point(5, 50);
			this.option3OptionControl.Name = "option3OptionControl";
			this.option3OptionControl.Size = new System.Drawing.Size(420, 440);
			this.option3OptionControl.TabIndex = 2;
			// 
			// line5
			// 
			this.line5.Location = new System.Drawing.Point(430, 56);
			this.line5.Name = "line5";
			this.line5.Size = new System.Drawing.Size(1, 440);
			this.line5.TabIndex = 3;
			this.line5.Text = "line5";
			// 
			// colorLabel16
			// 
			this.colorLabel16.AutoSize = true;
			this.colorLabel16.BackColor = System.Drawing.Color.White;
			this.colorLabel16.BackColorProperty = System.Drawing.SystemColors.Window;
			this.colorLabel16.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.colorLabel16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colorLabel16.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.colorLabel16.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.colorLabel16.Location = new System.Drawing.Point(10, 28);
			this.colorLabel16.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.colorLabel16.Name = "colorLabel16";
			this.colorLabel16.Size = new System.Drawing.Size(417, 12);
			this.colorLabel16.TabIndex = 1;
			this.colorLabel16.Text = "間違いのない場合は「お申込み」、内容を修正する場合は、「戻る」をクリックしてください。\r\n";
			// 
			// colorLabel17
			// 
			this.colorLabel17.AutoSize = true;
			this.colorLabel17.BackColor = System.Drawing.Color.White;
			this.colorLabel17.BackColorProperty = System.Drawing.SystemColors.Window;
			this.colorLabel17.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.colorLabel17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colorLabel17.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.colorLabel17.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.colorLabel17.Location = new System.Drawing.Point(10, 10);
			this.colorLabel17.Name = "colorLabel17";
			this.colorLabel17.Size = new System.Drawing.Size(145, 12);
			this.colorLabel17.TabIndex = 0;
			this.colorLabel17.Text = "登録内容を確認してください。";
			// 
			// step3Panel
			// 
			this.step3Panel.BackColor = System.Drawing.Color.White;
			this.step3Panel.Controls.Add(this.colorLabel9);
			this.step3Panel.Controls.Add(this.colorLabel8);
			this.step3Panel.Controls.Add(this.panel1);
			this.step3Panel.Controls.Add(this.readerButton);
			this.step3Panel.Controls.Add(this.pdfButton);
			this.step3Panel.Controls.Add(this.pictureBox1);
			this.step3Panel.Controls.Add(this.debitRadio);
			this.step3Panel.Controls.Add(this.creditRadio);
			this.step3Panel.Controls.Add(this.sampleLabel);
			this.step3Panel.Controls.Add(this.colorLabel11);
			this.step3Panel.Controls.Add(this.colorLabel12);
			this.step3Panel.Controls.Add(this.label29);
			this.step3Panel.Location = new System.Drawing.Point(1050, 249);
			this.step3Panel.Name = "step3Panel";
			this.step3Panel.Size = new System.Drawing.Size(200, 100);
			this.step3Panel.TabIndex = 0;
			this.step3Panel.Visible = false;
			// 
			// colorLabel9
			// 
			this.colorLabel9.AutoSize = true;
			this.colorLabel9.BackColor = System.Drawing.Color.White;
			this.colorLabel9.BackColorProperty = System.Drawing.SystemColors.Window;
			this.colorLabel9.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.colorLabel9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colorLabel9.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.colorLabel9.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.colorLabel9.Location = new System.Drawing.Point(10, 250);
			this.colorLabel9.Name = "colorLabel9";
			this.colorLabel9.Size = new System.Drawing.Size(281, 12);
			this.colorLabel9.TabIndex = 8;
			this.colorLabel9.Text = "※ご郵送の費用はお客様ご負担にてお願い申し上げます。";
			// 
			// colorLabel8
			// 
			this.colorLabel8.AutoSize = true;
			this.colorLabel8.BackColor = System.Drawing.Color.White;
			this.colorLabel8.BackColorProperty = System.Drawing.SystemColors.Window;
			this.colorLabel8.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.colorLabel8.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.colorLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colorLabel8.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.colorLabel8.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.colorLabel8.Location = new System.Drawing.Point(35, 95);
			this.colorLabel8.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.colorLabel8.Name = "colorLabel8";
			this.colorLabel8.Size = new System.Drawing.Size(287, 15);
			this.colorLabel8.TabIndex = 3;
			this.colorLabel8.Text = "※現在、クレジットカードは選択できません！";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.LavenderBlush;
			this.panel1.Controls.Add(this.pictureBox4);
			this.panel1.Controls.Add(this.pictureBox3);
			this.panel1.Controls.Add(this.colorLabel7);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.label15);
			this.panel1.Controls.Add(this.colorLabel6);
			this.panel1.Controls.Add(this.label23);
			this.panel1.Controls.Add(this.label24);
			this.panel1.Controls.Add(this.label25);
			this.panel1.Controls.Add(this.label28);
			this.panel1.Location = new System.Drawing.Point(10, 270);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(420, 190);
			this.panel1.TabIndex = 9;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = global::Cloud.SalonFactory.Main.Properties.Resources.Next;
			this.pictureBox4.Location = new System.Drawing.Point(265, 45);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(9, 13);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox4.TabIndex = 23;
			this.pictureBox4.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = global::Cloud.SalonFactory.Main.Properties.Resources.Next;
			this.pictureBox3.Location = new System.Drawing.Point(135, 45);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(9, 13);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 22;
			this.pictureBox3.TabStop = false;
			// 
			// colorLabel7
			// 
			this.colorLabel7.AutoSize = true;
			this.colorLabel7.BackColor = System.Drawing.Color.Transparent;
			this.colorLabel7.BackColorProperty = System.Drawing.SystemColors.Window;
			this.colorLabel7.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Parent;
			this.colorLabel7.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.colorLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colorLabel7.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.colorLabel7.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.colorLabel7.Location = new System.Drawing.Point(25, 160);
			this.colorLabel7.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.colorLabel7.Name = "colorLabel7";
			this.colorLabel7.Size = new System.Drawing.Size(216, 11);
			this.colorLabel7.TabIndex = 8;
			this.colorLabel7.Text = "ご登録後、一週間以内にご送付をお願いします。";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(25, 140);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(223, 12);
			this.label5.TabIndex = 7;
			this.label5.Text = "サンプル商事株式会社 お申込受付係　宛";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(25, 120);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(305, 12);
			this.label12.TabIndex = 6;
			this.label12.Text = "東京都千代田区架空町一丁目2番3号サンプルビル５F";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(25, 100);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(65, 12);
			this.label15.TabIndex = 5;
			this.label15.Text = "〒000-0000";
			// 
			// colorLabel6
			// 
			this.colorLabel6.AutoSize = true;
			this.colorLabel6.BackColor = System.Drawing.Color.Transparent;
			this.colorLabel6.BackColorProperty = System.Drawing.SystemColors.Window;
			this.colorLabel6.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Parent;
			this.colorLabel6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.colorLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colorLabel6.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.colorLabel6.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.colorLabel6.Location = new System.Drawing.Point(25, 80);
			this.colorLabel6.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.colorLabel6.Name = "colorLabel6";
			this.colorLabel6.Size = new System.Drawing.Size(41, 12);
			this.colorLabel6.TabIndex = 4;
			this.colorLabel6.Text = "送付先";
			// 
			// label23
			// 
			this.label23.BackColor = System.Drawing.Color.White;
			this.label23.Location = new System.Drawing.Point(285, 40);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(100, 20);
			this.label23.TabIndex = 3;
			this.label23.Text = "下記住所へ送付";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label24
			// 
			this.label24.BackColor = System.Drawing.Color.White;
			this.label24.Location = new System.Drawing.Point(155, 40);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(100, 20);
			this.label24.TabIndex = 2;
			this.label24.Text = "ご記入・ご捺印";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label25
			// 
			this.label25.BackColor = System.Drawing.Color.White;
			this.label25.Location = new System.Drawing.Point(25, 40);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(100, 20);
			this.label25.TabIndex = 1;
			this.label25.Text = "ダウンロード";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label28.Location = new System.Drawing.Point(10, 10);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(131, 12);
			this.label28.TabIndex = 0;
			this.label28.Text = "口座振替のお手続方法";
			// 
			// readerButton
			// 
			this.readerButton.Image = global::Cloud.SalonFactory.Main.Properties.Resources.AcrobatLogo;
			this.readerButton.Location = new System.Drawing.Point(10, 200);
			this.readerButton.Name = "readerButton";
			this.readerButton.Size = new System.Drawing.Size(114, 34);
			this.readerButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.readerButton.TabIndex = 24;
			this.readerButton.TabStop = false;
			this.readerButton.Click += new System.EventHandler(this.readerButton_Click);
			// 
			// pdfButton
			// 
			this.pdfButton.ForeImage = null;
			this.pdfButton.Location = new System.Drawing.Point(10, 150);
			this.pdfButton.Name = "pdfButton";
			this.pdfButton.Size = new System.Drawing.Size(330, 32);
			this.pdfButton.TabIndex = 5;
			this.pdfButton.Text = "口座振替用紙をダウンロードする（PDF）";
			this.pdfButton.Click += new System.EventHandler(this.pdfButton_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Enabled = false;
			this.pictureBox1.Image = global::Cloud.SalonFactory.Main.Properties.Resources.CreditLogo;
			this.pictureBox1.Location = new System.Drawing.Point(120, 60);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(92, 22);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 21;
			this.pictureBox1.TabStop = false;
			// 
			// debitRadio
			// 
			this.debitRadio.AutoSize = true;
			this.debitRadio.Checked = true;
			this.debitRadio.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.debitRadio.Location = new System.Drawing.Point(10, 125);
			this.debitRadio.Name = "debitRadio";
			this.debitRadio.Size = new System.Drawing.Size(75, 16);
			this.debitRadio.TabIndex = 4;
			this.debitRadio.TabStop = true;
			this.debitRadio.Text = "口座振替";
			this.debitRadio.UseVisualStyleBackColor = true;
			// 
			// creditRadio
			// 
			this.creditRadio.AutoSize = true;
			this.creditRadio.Enabled = false;
			this.creditRadio.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.creditRadio.Location = new System.Drawing.Point(10, 65);
			this.creditRadio.Name = "creditRadio";
			this.creditRadio.Size = new System.Drawing.Size(101, 16);
			this.creditRadio.TabIndex = 2;
			this.creditRadio.TabStop = true;
			this.creditRadio.Text = "クレジットカード";
			this.creditRadio.UseVisualStyleBackColor = true;
			// 
			// sampleLabel
			// 
			this.sampleLabel.AutoSize = true;
			this.sampleLabel.BackColor = System.Drawing.Color.White;
			this.sampleLabel.BackColorProperty = System.Drawing.SystemColors.Window;
			this.sampleLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.sampleLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.sampleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.sampleLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.sampleLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.sampleLabel.Location = new System.Drawing.Point(360, 160);
			this.sampleLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.sampleLabel.Name = "sampleLabel";
			this.sampleLabel.Size = new System.Drawing.Size(76, 12);
			this.sampleLabel.TabIndex = 6;
			this.sampleLabel.Text = "記入例はこちら";
			this.sampleLabel.Click += new System.EventHandler(this.sampleLabel_Click);
			// 
			// colorLabel11
			// 
			this.colorLabel11.AutoSize = true;
			this.colorLabel11.BackColor = System.Drawing.Color.White;
			this.colorLabel11.BackColorProperty = System.Drawing.SystemColors.Window;
			this.colorLabel11.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.colorLabel11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colorLabel11.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.colorLabel11.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.colorLabel11.Location = new System.Drawing.Point(10, 30);
			this.colorLabel11.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.colorLabel11.Name = "colorLabel11";
			this.colorLabel11.Size = new System.Drawing.Size(245, 12);
			this.colorLabel11.TabIndex = 1;
			this.colorLabel11.Text = "どちらかを選択し「お申込手続き」にお進みください。";
			// 
			// colorLabel12
			// 
			this.colorLabel12.AutoSize = true;
			this.colorLabel12.BackColor = System.Drawing.Color.White;
			this.colorLabel12.BackColorProperty = System.Drawing.SystemColors.Window;
			this.colorLabel12.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.colorLabel12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colorLabel12.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.colorLabel12.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.colorLabel12.Location = new System.Drawing.Point(10, 10);
			this.colorLabel12.Name = "colorLabel12";
			this.colorLabel12.Size = new System.Drawing.Size(255, 12);
			this.colorLabel12.TabIndex = 0;
			this.colorLabel12.Text = "お支払方法はクレジットカードか口座振替になります。";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label29.Location = new System.Drawing.Point(145, 205);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(283, 33);
			this.label29.TabIndex = 7;
			this.label29.Text = "このファイルは Adobe PDF 形式で作成されています。\r\nご覧いただくには Acdobe Reader（無償） が必要です。\r\nお持ちでない方は左のボタ" +
    "ンをクリックしてダウンロードしてください。";
			// 
			// step2Panel
			// 
			this.step2Panel.BackColor = System.Drawing.Color.White;
			this.step2Panel.Controls.Add(this.necessaryLabel13);
			this.step2Panel.Controls.Add(this.necessaryLabel12);
			this.step2Panel.Controls.Add(this.necessaryLabel11);
			this.step2Panel.Controls.Add(this.necessaryLabel10);
			this.step2Panel.Controls.Add(this.necessaryLabel9);
			this.step2Panel.Controls.Add(this.necessaryLabel8);
			this.step2Panel.Controls.Add(this.necessaryLabel7);
			this.step2Panel.Controls.Add(this.necessaryLabel6);
			this.step2Panel.Controls.Add(this.necessaryLabel5);
			this.step2Panel.Controls.Add(this.necessaryLabel4);
			this.step2Panel.Controls.Add(this.necessaryLabel3);
			this.step2Panel.Controls.Add(this.necessaryLabel2);
			this.step2Panel.Controls.Add(this.necessaryLabel1);
			this.step2Panel.Controls.Add(this.kanaNameControl);
			this.step2Panel.Controls.Add(this.label37);
			this.step2Panel.Controls.Add(this.label36);
			this.step2Panel.Controls.Add(this.label35);
			this.step2Panel.Controls.Add(this.nameTextBox);
			this.step2Panel.Controls.Add(this.label34);
			this.step2Panel.Controls.Add(this.label27);
			this.step2Panel.Controls.Add(this.label26);
			this.step2Panel.Controls.Add(this.label22);
			this.step2Panel.Controls.Add(this.label21);
			this.step2Panel.Controls.Add(this.label20);
			this.step2Panel.Controls.Add(this.label19);
			this.step2Panel.Controls.Add(this.addressControl);
			this.step2Panel.Controls.Add(this.personNameControl);
			this.step2Panel.Controls.Add(this.label18);
			this.step2Panel.Controls.Add(this.personKanaNameControl);
			this.step2Panel.Controls.Add(this.label17);
			this.step2Panel.Controls.Add(this.label3);
			this.step2Panel.Controls.Add(this.telControl);
			this.step2Panel.Controls.Add(this.label13);
			this.step2Panel.Controls.Add(this.faxControl);
			this.step2Panel.Controls.Add(this.label14);
			this.step2Panel.Controls.Add(this.eMailControl);
			this.step2Panel.Controls.Add(this.label16);
			this.step2Panel.Controls.Add(this.undoButton);
			this.step2Panel.Controls.Add(this.copyButton);
			this.step2Panel.Controls.Add(this.colorLabel4);
			this.step2Panel.Location = new System.Drawing.Point(1050, 143);
			this.step2Panel.Name = "step2Panel";
			this.step2Panel.Size = new System.Drawing.Size(200, 100);
			this.step2Panel.TabIndex = 2;
			this.step2Panel.Visible = false;
			// 
			// necessaryLabel13
			// 
			this.necessaryLabel13.AutoSize = true;
			this.necessaryLabel13.BackColor = System.Drawing.Color.White;
			this.necessaryLabel13.BackColorProperty = System.Drawing.SystemColors.Window;
			this.necessaryLabel13.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.necessaryLabel13.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.necessaryLabel13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.necessaryLabel13.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.necessaryLabel13.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.necessaryLabel13.Location = new System.Drawing.Point(419, 412);
			this.necessaryLabel13.Name = "necessaryLabel13";
			this.necessaryLabel13.Size = new System.Drawing.Size(41, 10);
			this.necessaryLabel13.TabIndex = 39;
			this.necessaryLabel13.Text = "< 必須 >";
			// 
			// necessaryLabel12
			// 
			this.necessaryLabel12.AutoSize = true;
			this.necessaryLabel12.BackColor = System.Drawing.Color.White;
			this.necessaryLabel12.BackColorProperty = System.Drawing.SystemColors.Window;
			this.necessaryLabel12.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.necessaryLabel12.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.necessaryLabel12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.necessaryLabel12.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.necessaryLabel12.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.necessaryLabel12.Location = new System.Drawing.Point(419, 384);
			this.necessaryLabel12.Name = "necessaryLabel12";
			this.necessaryLabel12.Size = new System.Drawing.Size(41, 10);
			this.necessaryLabel12.TabIndex = 36;
			this.necessaryLabel12.Text = "< 必須 >";
			// 
			// necessaryLabel11
			// 
			this.necessaryLabel11.AutoSize = true;
			this.necessaryLabel11.BackColor = System.Drawing.Color.White;
			this.necessaryLabel11.BackColorProperty = System.Drawing.SystemColors.Window;
			this.necessaryLabel11.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.necessaryLabel11.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.necessaryLabel11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.necessaryLabel11.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.necessaryLabel11.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.necessaryLabel11.Location = new System.Drawing.Point(419, 356);
			this.necessaryLabel11.Name = "necessaryLabel11";
			this.necessaryLabel11.Size = new System.Drawing.Size(41, 10);
			this.necessaryLabel11.TabIndex = 33;
			this.necessaryLabel11.Text = "< 必須 >";
			// 
			// necessaryLabel10
			// 
			this.necessaryLabel10.AutoSize = true;
			this.necessaryLabel10.BackColor = System.Drawing.Color.White;
			this.necessaryLabel10.BackColorProperty = System.Drawing.SystemColors.Window;
			this.necessaryLabel10.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.necessaryLabel10.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.necessaryLabel10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.necessaryLabel10.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.necessaryLabel10.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.necessaryLabel10.Location = new System.Drawing.Point(419, 330);
			this.necessaryLabel10.Name = "necessaryLabel10";
			this.necessaryLabel10.Size = new System.Drawing.Size(41, 10);
			this.necessaryLabel10.TabIndex = 30;
			this.necessaryLabel10.Text = "< 必須 >";
			// 
			// necessaryLabel9
			// 
			this.necessaryLabel9.AutoSize = true;
			this.necessaryLabel9.BackColor = System.Drawing.Color.White;
			this.necessaryLabel9.BackColorProperty = System.Drawing.SystemColors.Window;
			this.necessaryLabel9.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.necessaryLabel9.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.necessaryLabel9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.necessaryLabel9.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.necessaryLabel9.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.necessaryLabel9.Location = new System.Drawing.Point(419, 303);
			this.necessaryLabel9.Name = "necessaryLabel9";
			this.necessaryLabel9.Size = new System.Drawing.Size(41, 10);
			this.necessaryLabel9.TabIndex = 29;
			this.necessaryLabel9.Text = "< 必須 >";
			// 
			// necessaryLabel8
			// 
			this.necessaryLabel8.AutoSize = true;
			this.necessaryLabel8.BackColor = System.Drawing.Color.White;
			this.necessaryLabel8.BackColorProperty = System.Drawing.SystemColors.Window;
			this.necessaryLabel8.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.necessaryLabel8.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.necessaryLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.necessaryLabel8.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.necessaryLabel8.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.necessaryLabel8.Location = new System.Drawing.Point(419, 280);
			this.necessaryLabel8.Name = "necessaryLabel8";
			this.necessaryLabel8.Size = new System.Drawing.Size(41, 10);
			this.necessaryLabel8.TabIndex = 28;
			this.necessaryLabel8.Text = "< 必須 >";
			// 
			// necessaryLabel7
			// 
			this.necessaryLabel7.AutoSize = true;
			this.necessaryLabel7.BackColor = System.Drawing.Color.White;
			this.necessaryLabel7.BackColorProperty = System.Drawing.SystemColors.Window;
			this.necessaryLabel7.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.necessaryLabel7.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.necessaryLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.necessaryLabel7.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.necessaryLabel7.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.necessaryLabel7.Location = new System.Drawing.Point(419, 254);
			this.necessaryLabel7.Name = "necessaryLabel7";
			this.necessaryLabel7.Size = new System.Drawing.Size(41, 10);
			this.necessaryLabel7.TabIndex = 27;
			this.necessaryLabel7.Text = "< 必須 >";
			// 
			// necessaryLabel6
			// 
			this.necessaryLabel6.AutoSize = true;
			this.necessaryLabel6.BackColor = System.Drawing.Color.White;
			this.necessaryLabel6.BackColorProperty = System.Drawing.SystemColors.Window;
			this.necessaryLabel6.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.necessaryLabel6.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.necessaryLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.necessaryLabel6.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.necessaryLabel6.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.necessaryLabel6.Location = new System.Drawing.Point(419, 231);
			this.necessaryLabel6.Name = "necessaryLabel6";
			this.necessaryLabel6.Size = new System.Drawing.Size(41, 10);
			this.necessaryLabel6.TabIndex = 26;
			this.necessaryLabel6.Text = "< 必須 >";
			// 
			// necessaryLabel5
			// 
			this.necessaryLabel5.AutoSize = true;
			this.necessaryLabel5.BackColor = System.Drawing.Color.White;
			this.necessaryLabel5.BackColorProperty = System.Drawing.SystemColors.Window;
			this.necessaryLabel5.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.necessaryLabel5.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.necessaryLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.necessaryLabel5.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.necessaryLabel5.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.necessaryLabel5.Location = new System.Drawing.Point(419, 203);
			this.necessaryLabel5.Name = "necessaryLabel5";
			this.necessaryLabel5.Size = new System.Drawing.Size(41, 10);
			this.necessaryLabel5.TabIndex = 25;
			this.necessaryLabel5.Text = "< 必須 >";
			// 
			// necessaryLabel4
			// 
			this.necessaryLabel4.AutoSize = true;
			this.necessaryLabel4.BackColor = System.Drawing.Color.White;
			this.necessaryLabel4.BackColorProperty = System.Drawing.SystemColors.Window;
			this.necessaryLabel4.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.necessaryLabel4.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.necessaryLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.necessaryLabel4.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.necessaryLabel4.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.necessaryLabel4.Location = new System.Drawing.Point(419, 170);
			this.necessaryLabel4.Name = "necessaryLabel4";
			this.necessaryLabel4.Size = new System.Drawing.Size(41, 10);
			this.necessaryLabel4.TabIndex = 16;
			this.necessaryLabel4.Text = "< 必須 >";
			// 
			// necessaryLabel3
			// 
			this.necessaryLabel3.AutoSize = true;
			this.necessaryLabel3.BackColor = System.Drawing.Color.White;
			this.necessaryLabel3.BackColorProperty = System.Drawing.SystemColors.Window;
			this.necessaryLabel3.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.necessaryLabel3.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.necessaryLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.necessaryLabel3.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.necessaryLabel3.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.necessaryLabel3.Location = new System.Drawing.Point(419, 148);
			this.necessaryLabel3.Name = "necessaryLabel3";
			this.necessaryLabel3.Size = new System.Drawing.Size(41, 10);
			this.necessaryLabel3.TabIndex = 13;
			this.necessaryLabel3.Text = "< 必須 >";
			// 
			// necessaryLabel2
			// 
			this.necessaryLabel2.AutoSize = true;
			this.necessaryLabel2.BackColor = System.Drawing.Color.White;
			this.necessaryLabel2.BackColorProperty = System.Drawing.SystemColors.Window;
			this.necessaryLabel2.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.necessaryLabel2.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.necessaryLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.necessaryLabel2.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.necessaryLabel2.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.necessaryLabel2.Location = new System.Drawing.Point(419, 115);
			this.necessaryLabel2.Name = "necessaryLabel2";
			this.necessaryLabel2.Size = new System.Drawing.Size(41, 10);
			this.necessaryLabel2.TabIndex = 9;
			this.necessaryLabel2.Text = "< 必須 >";
			// 
			// necessaryLabel1
			// 
			this.necessaryLabel1.AutoSize = true;
			this.necessaryLabel1.BackColor = System.Drawing.Color.White;
			this.necessaryLabel1.BackColorProperty = System.Drawing.SystemColors.Window;
			this.necessaryLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.necessaryLabel1.Font = new System.Drawing.Font("MS UI Gothic", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.necessaryLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.necessaryLabel1.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.necessaryLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.necessaryLabel1.Location = new System.Drawing.Point(419, 90);
			this.necessaryLabel1.Name = "necessaryLabel1";
			this.necessaryLabel1.Size = new System.Drawing.Size(41, 10);
			this.necessaryLabel1.TabIndex = 6;
			this.necessaryLabel1.Text = "< 必須 >";
			// 
			// kanaNameControl
			// 
			this.kanaNameControl.ButtonVisible = false;
			this.kanaNameControl.Location = new System.Drawing.Point(163, 85);
			this.kanaNameControl.MaxLength = 16;
			this.kanaNameControl.Name = "kanaNameControl";
			this.kanaNameControl.Size = new System.Drawing.Size(250, 19);
			this.kanaNameControl.TabIndex = 5;
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label37.Location = new System.Drawing.Point(10, 88);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(67, 12);
			this.label37.TabIndex = 3;
			this.label37.Text = "お申込み名";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(95, 88);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(24, 12);
			this.label36.TabIndex = 4;
			this.label36.Text = "カナ";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(95, 113);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(29, 12);
			this.label35.TabIndex = 7;
			this.label35.Text = "姓名";
			// 
			// nameTextBox
			// 
			this.nameTextBox.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.nameTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.None;
			this.nameTextBox.Location = new System.Drawing.Point(163, 110);
			this.nameTextBox.MaxLength = 64;
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new System.Drawing.Size(250, 19);
			this.nameTextBox.TabIndex = 8;
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(94, 201);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(53, 12);
			this.label34.TabIndex = 18;
			this.label34.Text = "郵便番号";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(94, 301);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(29, 12);
			this.label27.TabIndex = 22;
			this.label27.Text = "番地";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(95, 254);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(41, 12);
			this.label26.TabIndex = 20;
			this.label26.Text = "市区郡";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(95, 279);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(29, 12);
			this.label22.TabIndex = 21;
			this.label22.Text = "町村";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(95, 328);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(53, 12);
			this.label21.TabIndex = 23;
			this.label21.Text = "建物名等";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(94, 229);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(53, 12);
			this.label20.TabIndex = 19;
			this.label20.Text = "都道府県";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label19.Location = new System.Drawing.Point(10, 198);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(44, 12);
			this.label19.TabIndex = 17;
			this.label19.Text = "所在地";
			// 
			// addressControl
			// 
			this.addressControl.AddressKindType = Cloud.SalonFactory.Common.Types.AddressKind.Type.None;
			this.addressControl.Location = new System.Drawing.Point(163, 198);
			this.addressControl.Name = "addressControl";
			this.addressControl.Size = new System.Drawing.Size(250, 147);
			this.addressControl.TabIndex = 24;
			this.addressControl.Text = "addressControl1";
			// 
			// personNameControl
			// 
			this.personNameControl.LabelVisible = false;
			this.personNameControl.Location = new System.Drawing.Point(163, 165);
			this.personNameControl.Name = "personNameControl";
			this.personNameControl.Size = new System.Drawing.Size(250, 19);
			this.personNameControl.SpaceVisible = false;
			this.personNameControl.TabIndex = 15;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label18.Location = new System.Drawing.Point(10, 354);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(57, 12);
			this.label18.TabIndex = 31;
			this.label18.Text = "電話番号";
			// 
			// personKanaNameControl
			// 
			this.personKanaNameControl.ButtonVisible = false;
			this.personKanaNameControl.LabelVisible = false;
			this.personKanaNameControl.Location = new System.Drawing.Point(163, 143);
			this.personKanaNameControl.Name = "personKanaNameControl";
			this.personKanaNameControl.Size = new System.Drawing.Size(250, 19);
			this.personKanaNameControl.SpaceVisible = false;
			this.personKanaNameControl.TabIndex = 12;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label17.Location = new System.Drawing.Point(10, 384);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(57, 12);
			this.label17.TabIndex = 34;
			this.label17.Text = "携帯番号";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(95, 168);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 12);
			this.label3.TabIndex = 14;
			this.label3.Text = "姓名";
			// 
			// telControl
			// 
			this.telControl.ButtonVisible = false;
			this.telControl.Location = new System.Drawing.Point(97, 354);
			this.telControl.Name = "telControl";
			this.telControl.Size = new System.Drawing.Size(149, 19);
			this.telControl.TabIndex = 32;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(95, 144);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(24, 12);
			this.label13.TabIndex = 11;
			this.label13.Text = "カナ";
			// 
			// faxControl
			// 
			this.faxControl.ButtonVisible = false;
			this.faxControl.Location = new System.Drawing.Point(97, 382);
			this.faxControl.Name = "faxControl";
			this.faxControl.Size = new System.Drawing.Size(149, 19);
			this.faxControl.TabIndex = 35;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label14.Location = new System.Drawing.Point(10, 143);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(57, 12);
			this.label14.TabIndex = 10;
			this.label14.Text = "代表者名";
			// 
			// eMailControl
			// 
			this.eMailControl.Location = new System.Drawing.Point(96, 409);
			this.eMailControl.Name = "eMailControl";
			this.eMailControl.Size = new System.Drawing.Size(317, 19);
			this.eMailControl.TabIndex = 38;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label16.Location = new System.Drawing.Point(10, 409);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(44, 12);
			this.label16.TabIndex = 37;
			this.label16.Text = "Eメール";
			// 
			// undoButton
			// 
			this.undoButton.ForeImage = null;
			this.undoButton.Location = new System.Drawing.Point(266, 38);
			this.undoButton.Margin = new System.Windows.Forms.Padding(3, 3, 35, 3);
			this.undoButton.Name = "undoButton";
			this.undoButton.Size = new System.Drawing.Size(157, 32);
			this.undoButton.TabIndex = 2;
			this.undoButton.Text = "変更前に戻す";
			this.undoButton.Click += new System.EventHandler(this.undoButton_Click);
			// 
			// copyButton
			// 
			this.copyButton.ForeImage = null;
			this.copyButton.Location = new System.Drawing.Point(10, 38);
			this.copyButton.Name = "copyButton";
			this.copyButton.Size = new System.Drawing.Size(250, 32);
			this.copyButton.TabIndex = 1;
			this.copyButton.Text = "サロファク店舗情報をコピーする　↓";
			this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
			// 
			// colorLabel4
			// 
			this.colorLabel4.AutoSize = true;
			this.colorLabel4.BackColor = System.Drawing.Color.White;
			this.colorLabel4.BackColorProperty = System.Drawing.SystemColors.Window;
			this.colorLabel4.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Window;
			this.colorLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.colorLabel4.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.colorLabel4.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Custom;
			this.colorLabel4.Location = new System.Drawing.Point(10, 10);
			this.colorLabel4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.colorLabel4.Name = "colorLabel4";
			this.colorLabel4.Size = new System.Drawing.Size(308, 12);
			this.colorLabel4.TabIndex = 0;
			this.colorLabel4.Text = "いただいた「お申込情報」に、ご請求書を送付させていただきます。";
			// 
			// clearButton
			// 
			this.clearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.clearButton.ForeImage = null;
			this.clearButton.Location = new System.Drawing.Point(896, 583);
			this.clearButton.Margin = new System.Windows.Forms.Padding(0);
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new System.Drawing.Size(90, 32);
			this.clearButton.TabIndex = 7;
			this.clearButton.Text = "クリア";
			this.clearButton.Visible = false;
			this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
			// 
			// bottom1Label
			// 
			this.bottom1Label.AutoSize = true;
			this.bottom1Label.BackColor = System.Drawing.Color.White;
			this.bottom1Label.Enabled = false;
			this.bottom1Label.Font = new System.Drawing.Font("MS UI Gothic", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.bottom1Label.Location = new System.Drawing.Point(30, 590);
			this.bottom1Label.Name = "bottom1Label";
			this.bottom1Label.Size = new System.Drawing.Size(142, 12);
			this.bottom1Label.TabIndex = 5;
			this.bottom1Label.Text = "今後発売予定のオプション";
			// 
			// nextButton
			// 
			this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.nextButton.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.nextButton.Location = new System.Drawing.Point(991, 583);
			this.nextButton.Margin = new System.Windows.Forms.Padding(10, 10, 30, 30);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(259, 67);
			this.nextButton.TabIndex = 9;
			this.nextButton.Text = "お申込み情報の登録へ";
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// prevButton
			// 
			this.prevButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.prevButton.ForeImage = null;
			this.prevButton.Location = new System.Drawing.Point(896, 618);
			this.prevButton.Margin = new System.Windows.Forms.Padding(0);
			this.prevButton.Name = "prevButton";
			this.prevButton.Size = new System.Drawing.Size(90, 32);
			this.prevButton.TabIndex = 8;
			this.prevButton.Text = "キャンセル";
			this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
			// 
			// bottom2Label
			// 
			this.bottom2Label.AutoSize = true;
			this.bottom2Label.BackColor = System.Drawing.Color.White;
			this.bottom2Label.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.bottom2Label.Location = new System.Drawing.Point(30, 664);
			this.bottom2Label.Name = "bottom2Label";
			this.bottom2Label.Size = new System.Drawing.Size(460, 11);
			this.bottom2Label.TabIndex = 6;
			this.bottom2Label.Text = "※オプションの利用状況の確認・オプションの解除は、公式サイトの会員専用ページより行っていただけます。";
			// 
			// stepPicture
			// 
			this.stepPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.stepPicture.Image = global::Cloud.SalonFactory.Main.Properties.Resources.OptionProc1;
			this.stepPicture.Location = new System.Drawing.Point(951, 20);
			this.stepPicture.Margin = new System.Windows.Forms.Padding(0, 20, 30, 0);
			this.stepPicture.Name = "stepPicture";
			this.stepPicture.Size = new System.Drawing.Size(299, 16);
			this.stepPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.stepPicture.TabIndex = 6;
			this.stepPicture.TabStop = false;
			// 
			// title
			// 
			this.title.BackColor = System.Drawing.Color.White;
			this.title.Location = new System.Drawing.Point(30, 45);
			this.title.Margin = new System.Windows.Forms.Padding(30, 30, 0, 0);
			this.title.Name = "title";
			this.title.Size = new System.Drawing.Size(300, 34);
			this.title.TabIndex = 5;
			this.title.TabStop = false;
			this.title.Text = "オプションの追加・変更";
			this.title.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.OptionIcon;
			// 
			// Option3Form
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.ClientSize = new System.Drawing.Size(1286, 698);
			this.ControlBox = false;
			this.Controls.Add(this.step1Panel);
			this.Controls.Add(this.step5Panel);
			this.Controls.Add(this.step4Panel);
			this.Controls.Add(this.step3Panel);
			this.Controls.Add(this.step2Panel);
			this.Controls.Add(this.clearButton);
			this.Controls.Add(this.bottom1Label);
			this.Controls.Add(this.nextButton);
			this.Controls.Add(this.prevButton);
			this.Controls.Add(this.bottom2Label);
			this.Controls.Add(this.stepPicture);
			this.Controls.Add(this.title);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MinimumSize = new System.Drawing.Size(300, 300);
			this.Name = "Option3Form";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "オプション";
			this.step1Panel.ResumeLayout(false);
			this.step1Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.yearSpread)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.yearSpread_Sheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonSS4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.monthSpread)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.monthSpread_Sheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonSS3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonSS2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.serverPlanButton)).EndInit();
			this.step5Panel.ResumeLayout(false);
			this.step5Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
			this.step4Panel.ResumeLayout(false);
			this.step4Panel.PerformLayout();
			this.step3Panel.ResumeLayout(false);
			this.step3Panel.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.readerButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pdfButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.step2Panel.ResumeLayout(false);
			this.step2Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.undoButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.copyButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.clearButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nextButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.prevButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stepPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.title)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Starts the full wizard, because startStep 0 selects the sequential flow.
		/// </summary>
		public Option3Form() : this(0)
		{
			// 何もしない
		}

		/// <summary>
		/// startStep must be stored before InitializeComponent and Initialize run, because
		/// Initialize branches on it several times.
		/// </summary>
		public Option3Form(int startStep)
		{			
			// 引数のステップを保存する
			this.startStep = startStep;

			// コンポーネントを初期化する
			this.InitializeComponent();

			// 初期化を行う
			this.Initialize();
		}

		/// <summary>
		/// 初期化を行います
		/// </summary>
		private void Initialize()
		{
			// 位置とサイズは保存しない
			this.saveLocation = false;
			// The form resizes and recentres itself for every step, so the base class is told not
			// to persist its location or size.
			this.saveSize = false;

			// 初期化
			this.InitializeForm("オプション");

			// レイアウトを一時停止する
			this.SuspendLayout();
			
			// フォームの起動時の画面の位置
			this.StartPosition = FormStartPosition.CenterScreen;

			// 選択されたオプションを取得する
			this.option3 = this.GetNewOption3();
			// option3 is null when loading failed, so initialization stops here before option3 is
			// dereferenced on the next line.
			if (this.CheckInitializeError(this.optionDao))
			{
				return;
			}
			// Read before any step-1 input is applied, so it still holds the loaded value.
			this.initialServerType = this.option3.ChangeOptionInfo.ServerType;

			// 手続きのステップを初期化する
			if (this.startStep == 0)
			{
				// ステップ１から
				this.step = 1;
			}
			else
			{
				// 指定したステップから
				this.step = this.startStep;
				// The progress picture shows the whole sequence, so it is hidden when the form
				// opens directly on a single step.
				this.stepPicture.Hide();
			}

			// スプレッドを初期化する
			this.step1Panel.Location = new System.Drawing.Point(20, 80);
			// The designer parks the step panels at different places, with steps 2 to 5 hidden and
			// off to the right; each panel is moved here to the same (20, 80) origin so that only
			// visibility decides which one shows.
			this.step1Panel.Size = new System.Drawing.Size(660, 500);
			// The suffix only changes the fee header, giving "料金／月" for the monthly grid and
			// "料金／年" for the yearly one.
			this.InitSpread(this.monthSpread, "月");
			this.InitSpread(this.yearSpread, "年");

			// パネルの位置とサイズを設定する
			this.step2Panel.Location = new System.Drawing.Point(20, 80);
			// Shown by default only when the form opens on step 2; in that case the fields are
			// prefilled from the current payment address, and the undo button restores them.
			this.step2Panel.Size = new System.Drawing.Size(500, 500);

			// お申込み情報の修正か登録かによって表示を切り替える
			if (this.startStep == 2)
			{
				// 現在の口座情報の表示
				this.SetNowPaymentAddress();

				// 変更前に戻すボタンを表示する
				this.undoButton.Show();
			}
			else
			{
				// 変更前に戻すボタンを非表示にする
				this.undoButton.Hide();
			}

			// パネルの位置とサイズを設定する
			this.step3Panel.Location = new System.Drawing.Point(20, 80);
			// Each panel is given its own width because SetStep also narrows or widens the form to
			// match the step.
			this.step3Panel.Size = new System.Drawing.Size(450, 500);

			// パネルの位置とサイズを設定する
			this.step4Panel.Location = new System.Drawing.Point(20, 80);
			this.step4Panel.Size = new System.Drawing.Size(750, 500);
			// Step 5 uses a different origin and a smaller size than the other panels, matching
			// the shorter window that SetStep sets for that step.
			this.step5Panel.Location = new System.Drawing.Point(25, 95);
			this.step5Panel.Size = new System.Drawing.Size(420, 190);

			// レイアウトを再開する
			this.ResumeLayout(false);
			// Layout resumes here so that the relocations above are applied in one pass.
			this.PerformLayout();

			// フォームのサイズ
			this.Width = 700;
			// Starting size for step 1; SetStep later overrides the width per step, and the height
			// for step 5.
			this.Height = 730;

			// オプションを初期化する
			this.SetOption();
			// SetOption recreates both DAOs, so these checks look at the new instances and cover
			// the option master and option use loads.
			if (this.CheckInitializeError(this.internalOptionDao)
				|| this.CheckInitializeError(this.optionDao))
			{
				return;
			}
			
			// In direct mode SetStep must run to show the requested panel. In sequential mode the
			// step 1 panel is already the visible one from the designer, so only the next button
			// state needs updating.
			if (this.startStep > 0)
			{
				// ステップを初期化する
				this.SetStep();

				// オプションを追加する場合は、次に進むボタンを利用不可にする（オプションを変更するまでは実行できないようにする）
				if (this.startStep == 1)
				{
					// SetStep does not call ChangeStatus, so the button is disabled here by hand;
					// the checkbox and grid handlers enable it again through ChangeStatus once
					// something is selected.
					this.nextButton.Enabled = false;
				}
			}
			else
			{
				// ステップ１のときはステップ操作を行うためのボタンの状態を更新する
				this.ChangeStatus();
			}
		}

		/// <summary>
		/// 選択されたオプションを取得する
		/// </summary>
		/// <returns></returns>
		private Cloud.SalonFactory.Client.Data.DTO.Option3 GetNewOption3()
		{
			// 選択されたオプションを取得する
			this.optionDao = OptionDao.Create();
			// The DAO reports failure through IsError rather than through the return value, so the
			// result is checked only after that call.
			Option3 option3 = this.optionDao.NewOption3();
			if (this.optionDao.IsError())
			{
				// SearchError returning false means no specific message was shown, so a generic
				// error dialog is shown instead.
				if (!SearchError(this.optionDao))
				{
					SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
				}
				// Initialize treats this null as the signal to stop, through CheckInitializeError.
				return null;
			}
			return option3;
		}

		/// <summary>
		/// フォームのサイズが変更されたときにバックグラウンドの画像の取り扱いを行う処理
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e)
		{
			// The base handler runs first so that ClientRectangle already reflects the new size.
			base.OnResize(e);

			// FormのClientSizeを取得する
			int width = this.ClientRectangle.Width;
			// A zero or negative client size, as happens while minimized, cannot back a Bitmap, so
			// no background is drawn.
			if (width <= 0)
			{
				return;
			}
			int height = this.ClientRectangle.Height;
			if (height <= 0)
			{
				return;
			}

			// このImageのGraphicsを取得する
			Image image = new Bitmap(width, height);
			// Draws the background into a bitmap the size of the client area, inset by the
			// rectangle passed. For example, a 1286×698 client area gives a rectangle at (1, 3)
			// measuring 1282×694.
			using (Graphics g = Graphics.FromImage(image))
			{
				// 背景を描画する
				ControlUtil.DrawBackgroud(g, new Rectangle(1, 3, width - 4, height - 4));
			}
			// Assigned through base because the overridden setter below discards values.
			base.BackgroundImage = image;

			// Keeps the progress picture 335 pixels from the right edge; for example, a width of
			// 700 puts it at 365.
			this.stepPicture.Left = this.Width - 335;
		}

		/// <summary>
		/// 表示する背景画像
		/// </summary>
		[Browsable(false)]
		[ReadOnly(true)]
		public override Image BackgroundImage
		{
			// Returns whatever OnResize last generated.
			get
			{
				return base.BackgroundImage;
			}
			// Assignments are discarded, so the background can only come from OnResize.
			set
			{
			}
		}

		/// <summary>
		/// 次へのステップの初期化を行います
		/// </summary>
		private void SetStep()
		{
			// Each case sets the progress image, title, button texts, visible panel and window
			// width for one step. Changing Width triggers OnResize, which redraws the background
			// and moves the progress picture.
			switch (this.step)
			{
				case 1:
					this.stepPicture.Image = global::Cloud.SalonFactory.Main.Properties.Resources.OptionProc1;
					this.title.Text = "オプションの追加・変更";
					this.prevButton.Text = "キャンセル";
					// In direct mode step 1 goes straight to confirmation, so the button is
					// labelled accordingly.
					if (this.startStep == 0)
					{
						this.nextButton.Text = "お申込み情報の登録へ";
					}
					else
					{
						this.nextButton.Text = "ご登録内容の確認";
					}
					this.clearButton.Hide();
					this.step1Panel.Show();
					this.step2Panel.Hide();
					this.step3Panel.Hide();
					this.step4Panel.Hide();
					this.bottom1Label.Show();
					this.bottom2Label.Show();
					// Each step uses its own width: 700, 550, 500, 800 and 470.
					this.Width = 700;
					break;
				case 2:
					this.stepPicture.Image = global::Cloud.SalonFactory.Main.Properties.Resources.OptionProc2;
					// In sequential mode the back button returns to the previous step; in direct
					// mode it cancels, so its text differs.
					if (this.startStep == 0)
					{
						this.title.Text = "お申込み情報の登録";
						this.prevButton.Text = "戻る";
						this.nextButton.Text = "お支払い方法の登録へ";
					} 
					else
					{
						this.title.Text = "お申込み情報の変更";
						this.prevButton.Text = "キャンセル";
						this.nextButton.Text = "ご登録内容の確認";
					}
					this.clearButton.Show();
					this.step2Panel.Show();
					this.step1Panel.Hide();
					this.step3Panel.Hide();
					this.step4Panel.Hide();
					this.bottom1Label.Hide();
					this.bottom2Label.Hide();
					this.Width = 550;
					break;
				case 3:
					this.stepPicture.Image = global::Cloud.SalonFactory.Main.Properties.Resources.OptionProc3;
					if (this.startStep == 0)
					{
						this.title.Text = "お支払方法の登録";
						this.prevButton.Text = "戻る";
					}
					else
					{
						this.title.Text = "お支払方法の変更";
						this.prevButton.Text = "キャンセル";
					}
					// The next stop after step 3 is confirmation in both modes, so this text is
					// shared.
					this.nextButton.Text = "ご登録内容の確認";
					this.clearButton.Hide();
					this.step3Panel.Show();
					this.step1Panel.Hide();
					this.step2Panel.Hide();
					this.step4Panel.Hide();
					this.Width = 500;
					break;
				case 4:
					this.title.Text = "登録内容の確認";
					this.stepPicture.Image = global::Cloud.SalonFactory.Main.Properties.Resources.OptionProc4;
					this.clearButton.Hide();
					this.nextButton.Text = "お申込み";
					this.step4Panel.Show();
					this.step1Panel.Hide();
					this.step2Panel.Hide();
					this.step3Panel.Hide();
					this.step5Panel.Hide();
					this.Width = 800;

					// オプション情報を表示する
					this.option3OptionControl.SetOption3(this.option3);
					// Each summary block is filled from option3 but shown only if that kind of
					// change was requested. For example, a payment-method-only change shows just
					// the credit block.
					this.option3OptionControl.Visible = this.option3.IsServerTypeChange() || this.option3.IsAddLicense() || this.option3.IsAddOptions();
					this.option3ApplyControl.SetOption3(this.option3);
					this.option3ApplyControl.Visible = this.option3.IsPaymentAddressChange;
					this.option3CreditControl.SetOption3(this.option3);
					this.option3CreditControl.Visible = this.option3.IsPaymentMethodChange;
					break;
				case 5:
					// The completion title is switched to red, and both navigation buttons are
					// hidden, so only the panel's own close button remains.
					this.title.TitleColor = SalonFactoryCommon.FORE_COLOR_RED;
					this.stepPicture.Image = global::Cloud.SalonFactory.Main.Properties.Resources.OptionProc5;
					this.title.Text = "お申込み手続きが完了しました。";
					this.step5Panel.Show();
					this.step4Panel.Hide();
					this.nextButton.Hide();
					this.prevButton.Hide();
					this.Width = 470;
					this.Height = 350;
					break;
			}
			// Called after the text changes on these custom controls, as ChangeStatus also does
			// after changing the next button's Enabled state.
			this.title.EndInit();
			this.prevButton.EndInit();
			this.nextButton.EndInit();

			// 画面の位置
			this.Top = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
			this.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
		}

		/// <summary>
		/// クリアボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void clearButton_Click(object sender, EventArgs e)
		{
			// Clears only the step 2 input controls; option3 is not touched until the next button
			// copies the fields.
			this.kanaNameControl.Text = string.Empty;
			this.nameTextBox.Text = string.Empty;
			this.personKanaNameControl.Clear();
			this.personNameControl.Clear();
			this.addressControl.Clear();
			this.telControl.Clear();
			this.faxControl.Clear();
			this.eMailControl.Clear();
		}

		/// <summary>
		/// 戻るボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void prevButton_Click(object sender, EventArgs e)
		{
			// In sequential mode this goes back one step, for example 3 to 2. From step 1 the step
			// becomes 0 and the form closes.
			if (this.startStep == 0) 
			{
				this.step--;
				if (this.step < 1)
				{
					this.Close();
					return;
				}
				this.SetStep();
			} 
			else
			{
				// In direct mode the button acts as cancel on every step.
				this.Close();
			}
		}

		/// <summary>
		/// 次へボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void nextButton_Click(object sender, EventArgs e)
		{
			// Each case copies the visible panel's inputs into option3.ChangeOptionInfo. Only a
			// failed step 2 validation or a failed step 4 submission returns without advancing.
			switch (this.step)
			{
				case 1:
					// If neither box is checked, ServerType returns to its initial value, so
					// unchecking a box after an earlier pass clears the earlier choice.
					this.option3.ChangeOptionInfo.ServerType = this.initialServerType;
					if (this.serverPTypeCheck.Checked)
					{
						// The checkbox handlers keep the two server boxes mutually exclusive; if
						// both were checked, the later assignment would win.
						this.option3.ChangeOptionInfo.ServerType = "SVP";
					}
					if (this.serverSPTypeCheck.Checked)
					{
						this.option3.ChangeOptionInfo.ServerType = "SVS";
					}
					// This is 0 whenever licenseCheck is off, because its handler resets the
					// numeric to 0.
					this.option3.ChangeOptionInfo.License = (int)this.addLicenseNumeric.Value;

					// The list is cleared before the grids are read again, so passing through step
					// 1 more than once does not duplicate options.
					this.option3.ChangeOptionInfo.Options.Clear();
					this.CheckSpread(this.monthSpread_Sheet);
					this.CheckSpread(this.yearSpread_Sheet);

					break;

				// Reached only after InputCheck has passed every field in order.
				case 2:

					// 入力チェックを行います
					if (!this.InputCheck())
					{
						return;
					}
					// 口座情報を更新する
					this.option3.IsPaymentAddressChange = true;
					// An existing PaymentAddress is reused, so a second pass overwrites the same
					// object instead of adding another.
					PaymentAddress paymentAddress = this.option3.ChangeOptionInfo.PaymentAddress;
					if (paymentAddress == null)
					{
						paymentAddress = new PaymentAddress();
						this.option3.ChangeOptionInfo.PaymentAddress = paymentAddress;
					}
					// 口座名義
					paymentAddress.PaymentKanaName = this.kanaNameControl.Text;
					paymentAddress.PaymentName = this.nameTextBox.Text;
					// 代表者名
					paymentAddress.KanaName = this.personKanaNameControl.GetName();
					paymentAddress.Name = this.personNameControl.GetName();
					// 所在地
					paymentAddress.Address = this.addressControl.GetAddress();
					// 電話番号
					paymentAddress.Tel = this.telControl.GetTel();
					// 携帯番号
					paymentAddress.Fax = this.faxControl.GetTel();
					// Eメール
					paymentAddress.EMail = this.eMailControl.GetMail();

					break;

				case 3:
					// creditRadio is disabled in the designer and is not re-enabled here, so Debit
					// is what this step normally records.
					if (this.creditRadio.Checked)
					{
						this.option3.ChangeOptionInfo.PaymentMethodKind = PaymentMethodKind.Credit;
					}
					else
					{
						this.option3.ChangeOptionInfo.PaymentMethodKind = PaymentMethodKind.Debit;
					}
					// Setting this flag makes the confirmation step show the credit summary block.
					this.option3.IsPaymentMethodChange = true;
					break;

				case 4:
					// 契約を作成する
					this.Cursor = Cursors.WaitCursor;
					// Failure is reported in two ways: IsError marks a DAO error, while a false
					// result with no error means the request was not applied. Both keep the form
					// on step 4.
					bool isExec = this.optionDao.Option3Exec(this.option3);
					if (this.optionDao.IsError())
					{
						this.Cursor = Cursors.Default;
						if (!SearchError(this.optionDao))
						{
							SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
						}
						return;
					}
					else if (isExec)
					{
						// お店情報を初期化する
						ShopDao shopDao = ShopDao.Create();
						// After a successful submission the shop is reloaded and stored in
						// ResourceManager.Shop; its AccountCode drives the credit payment branch
						// below.
						Cloud.SalonFactory.Client.Data.DTO.Shop shop = shopDao.GetShop();
						if (shopDao.IsError())
						{
							this.Cursor = Cursors.Default;
							if (!SearchError(shopDao))
							{
								SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
							}
							return;
						}
						ResourceManager.Shop = shop;

						// クレジットの画面を表示する
						string accountCode = ResourceManager.Shop.AccountCode;
						// The credit payment screen opens only when a payment kind was recorded,
						// an account code exists, and the kind is Credit.
						if (this.option3.ChangeOptionInfo.PaymentMethodKind != null
							&& accountCode != ""
							&& PaymentMethodKind.Credit.Kind == this.option3.ChangeOptionInfo.PaymentMethodKind.Kind)
						{
							// ユニークIDを取得する
							string invoiceID = this.optionDao.GetInvoiceID(accountCode);

							// The submission itself has already returned true, so after this
							// message the code still falls through and the wizard advances.
							if (invoiceID == string.Empty)
							{
								// ユニークIDが取得できない場合は未完了とみなす
								this.Cursor = Cursors.Default;
								SalonFactoryCommon.MessageError("クレジット決済に失敗しました。\r\nオプションの変更より再度処理してください。");
							}
							else
							{
								CreditForm creditForm = new CreditForm();
								creditForm.Navigate(this.option3, accountCode, invoiceID);
								// The dialog result decides which status code is sent back with
								// the account and invoice ID; in both cases the wizard then
								// advances to completion.
								if (creditForm.ShowDialog() == DialogResult.OK)
								{
									// 決済成功
									this.optionDao.UpdateCreditFormStatus(accountCode, invoiceID, "S");
								}
								else
								{
									this.optionDao.UpdateCreditFormStatus(accountCode, invoiceID, "U");
									this.Cursor = Cursors.Default;
									SalonFactoryCommon.MessageError("クレジット決済に失敗しました。\r\nオプションの変更より再度処理してください。");
								}
							}
						}
					}
					else
					{
						this.Cursor = Cursors.Default;
						// The form stays on the confirmation step so the user can check and retry
						// or go back.
						SalonFactoryCommon.MessageError("申込みに失敗しました！\r\nすでに申込みが行われた可能性があります、確認してください。");
						return;
					}
					// The wait cursor is reset on every path that reaches the step advance.
					this.Cursor = Cursors.Default;
					break;
			}

			// 次のステップへ進む
			if (this.startStep == 0)
			{
				// Sequential mode moves one step at a time: 1, 2, 3, 4, 5.
				this.step++;
			}
			else
			{
				// Direct mode always goes to confirmation next, then to completion. For example,
				// starting at 2 gives 2, 4, 5 and skips step 3.
				if (this.step != 4)
				{
					this.step = 4;
				} 
				else
				{
					this.step = 5;
				}
			}
			
			// ステップ初期化
			this.SetStep();
		}

		/// <summary>
		/// スプレッドを初期化する
		/// </summary>
		private void InitSpread(FarPoint.Win.Spread.FpSpread spread, string MorY)
		{
			// 共通の初期化
			InitializeSpread(spread);

			// レイアウトを一時停止する
			spread.SuspendLayout();

			// 罫線の種類
			spread.BorderStyle = BorderStyle.None;

			// 初期化
			spread.Cursor = Cursors.Arrow;

			// シートの取得
			FarPoint.Win.Spread.SheetView sheet = spread.ActiveSheet;
			// Normal mode lets a cell enter edit mode, which the EditModeOn handlers rely on to
			// hook the checkbox.
			sheet.OperationMode = FarPoint.Win.Spread.OperationMode.Normal;

			// 行をクリアする
			sheet.RowCount = 0;

			// 列の数を7に変更する
			sheet.ColumnCount = 7;

			// 列の数に合わせて横幅を調整する
			sheet.ColumnHeader.Columns.Get(0).Width = 20f;
			// Column 0 holds the checkbox, column 1 the option name, column 2 is zero width, and
			// columns 3 to 6 hold release date, fee, usage and the details button.
			sheet.ColumnHeader.Columns.Get(1).Width = 240f;
			sheet.ColumnHeader.Columns.Get(2).Width = 0f;
			sheet.ColumnHeader.Columns.Get(3).Width = 80f;
			sheet.ColumnHeader.Columns.Get(4).Width = 70f;
			sheet.ColumnHeader.Columns.Get(5).Width = 120f;
			sheet.ColumnHeader.Columns.Get(6).Width = 70f;

			// ヘッダーの行を設定する
			sheet.ColumnHeader.Cells.Get(0, 0).Text = "オプション";
			// The "オプション" heading spans columns 0 to 2, so it covers the checkbox, the name and
			// the hidden column.
			sheet.ColumnHeader.Cells.Get(0, 0).ColumnSpan = 3;
			sheet.ColumnHeader.Cells.Get(0, 3).Text = "リリース";
			// MorY is appended to the fee header, so the same layout serves both grids.
			sheet.ColumnHeader.Cells.Get(0, 4).Text = "料金／" + MorY;
			sheet.ColumnHeader.Cells.Get(0, 5).Text = "利用状況";
			sheet.ColumnHeader.Cells.Get(0, 6).Text = "機能詳細";
			
			// レイアウトを再開する
			spread.ResumeLayout();
		}

		/// <summary>
		/// 月のスプレッドが変更されたとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void monthSpread_EditModeOn(object sender, EventArgs e)
		{
			(this.monthSpread.EditingControl as FarPoint.Win.FpCheckBox).CheckChanged += new EventHandler(Spread_CheckChanged);
		}

		/// <summary>
		/// 月のスプレッドが変更されたとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void monthSpread_EditModeOff(object sender, EventArgs e)
		{
			(this.monthSpread.EditingControl as FarPoint.Win.FpCheckBox).CheckChanged -= new EventHandler(Spread_CheckChanged);
		}

		/// <summary>
		/// 年のスプレッドが変更されたとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void yearSpread_EditModeOn(object sender, EventArgs e)
		{
			(this.yearSpread.EditingControl as FarPoint.Win.FpCheckBox).CheckChanged += new EventHandler(Spread_CheckChanged);
		}

		/// <summary>
		/// 年のスプレッドが変更されたとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void yearSpread_EditModeOff(object sender, EventArgs e)
		{
			(this.yearSpread.EditingControl as FarPoint.Win.FpCheckBox).CheckChanged -= new EventHandler(Spread_CheckChanged);
		}

		/// <summary>
		/// 年、または月のスプレッドが変更されたとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Spread_CheckChanged(object sender, EventArgs e)
		{
			// Runs through the CheckChanged subscription added while a grid cell is in edit mode,
			// so the next button updates as soon as a box toggles.
			this.ChangeStatus();
		}

		/// <summary>
		/// オプションの表示を更新する
		/// </summary>
		private void SetOption()
		{
			// オプションを初期化する
			this.internalOptionDao = InternalOptionDao.Create();
			// Both DAOs are replaced here, so the optionDao that Initialize checks and that step 4
			// submits through is this new instance.
			this.optionDao = OptionDao.Create();

			// 現在のサーバータイプ
			this.nowTypeLabel.Text = this.option3.NowOptionInfo.ServerTypeName;
			
			// サーバータイプ変更情報の取得
			InternalOption serverInternalOption = this.internalOptionDao.GetInternalOption("SVP");
			// Without a master entry for "SVP", a fixed label is shown and the box stays disabled.
			if (serverInternalOption == null)
			{
				this.serverPTypeCheck.Text = "プレミアム";
				this.serverPTypeCheck.Enabled = false;
			}
			else
			{
				this.serverPTypeCheck.Text = serverInternalOption.OptionName + "（" + serverInternalOption.GetLongPriceName() + "）";
				// Enabled only when this is not already the current type and server type changes
				// are not blocked for this shop.
				this.serverPTypeCheck.Enabled = this.option3.NowOptionInfo.ServerType != "SVP"
					&& !this.option3.IsServerTypeChangeNG;
			}

			serverInternalOption = this.internalOptionDao.GetInternalOption("SVS");
			if (serverInternalOption == null)
			{
				this.serverSPTypeCheck.Text = "スーパープレミアム";
				this.serverSPTypeCheck.Enabled = false;
			}
			else
			{
				this.serverSPTypeCheck.Text = serverInternalOption.OptionName + "（" + serverInternalOption.GetLongPriceName() + "）";
				this.serverSPTypeCheck.Enabled = this.option3.NowOptionInfo.ServerType != "SVS"
					&& !this.option3.IsServerTypeChangeNG;
			}

			// 現在のライセンス数
			InternalOption licenseInternalOption = this.internalOptionDao.GetInternalOption("ADL");
			// The price text comes from the master entry "ADL"; unlike the server entries, it is
			// used without a null check.
			this.licensePriceLabel.Text = "（１ライセンスにつき、" + licenseInternalOption.GetLongPriceName() + "）";
			this.nowLicenseLabel.Text = this.option3.NowLicense() + "ライセンス";
			// The checkbox keeps the designer's enabled state unless license changes are blocked.
			if (this.option3.IsLicenseChangeNG)
			{
				// ライセンスは変更できない
				this.licenseCheck.Enabled = false;
			}

			// オプションマスタを取得する
			IList<IDto> internalOptions = this.internalOptionDao.GetDtoList();
			// A failed master load leaves both grids without rows, as this return skips the row
			// building.
			if (this.internalOptionDao.IsError())
			{
				if (!SearchError(this.internalOptionDao))
				{
					SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
				}
				return;
			}
			// Maps OptionID to current use, and is null when the call fails. An option found here
			// counts as in use and cannot be re-selected.
			IDictionary<string, OptionUse> hashtable = this.optionDao.GetOptionUseTable();
			if (hashtable == null)
			{
				if (!SearchError(this.optionDao))
				{
					SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
				}
				return;
			}

			// オプション一覧を表示する
			InternalOption internalOption;
			FarPoint.Win.Spread.SheetView sheet;
			FarPoint.Win.Spread.CellType.CheckBoxCellType cellType;
			FarPoint.Win.Spread.CellType.TextCellType imageCellType;

			// 機能詳細ボタンのセルタイプ
			FarPoint.Win.Spread.CellType.TextCellType button = SpreadCellTypeUtil.GetTextCellType(global::Cloud.SalonFactory.Main.Properties.Resources.MiniButton);
			// This single cell type is shared by every row's details cell in both grids.
			button.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Center;
			button.BackgroundImage.AlignVert = FarPoint.Win.VerticalAlignment.Center;

			// 行のカウント数
			int rowCount = 0;
			// Both grids are emptied first so that the rows are rebuilt from scratch.
			this.monthSpread_Sheet.RowCount = 0;
			this.yearSpread_Sheet.RowCount = 0;
			for (int i = 0; i < internalOptions.Count; i++)
			{
				internalOption = internalOptions[i] as InternalOption;
				// Only entries whose OptionKind reports IsOption become grid rows; yearly contract
				// kinds go to the yearly grid and all others to the monthly grid.
				if (internalOption.OptionKind.IsOption())
				{
					// スプレッドに追加する
					if (internalOption.ContractKind.IsYear())
					{
						sheet = this.yearSpread_Sheet;
					} 
					else
					{
						sheet = this.monthSpread_Sheet;
					}
					// The row index is taken from the chosen sheet's own RowCount, so each sheet
					// gets its rows appended without gaps and every row carries a Tag.
					rowCount = sheet.RowCount;
					sheet.RowCount = rowCount + 1;

					// イメージのセルタイプを保存する
					imageCellType = null;

					// オプションをセルに保存しておく
					sheet.Cells.Get(rowCount, 0).Tag = internalOption;
					// Free or already-used options get a locked cell with no checkbox;
					// GetInternalOptions skips rows without a checkbox cell type, so these can
					// never be requested.
					if (internalOption.ContractKind.IsFree() || hashtable.ContainsKey(internalOption.OptionID))
					{
						// オプション（変更不可）
						sheet.Cells.Get(rowCount, 0).Locked = true;
					}
					else
					{
						// チェックボックス
						cellType = SpreadCellTypeUtil.GetCheckBoxCellType();
						sheet.Cells.Get(rowCount, 0).CellType = cellType;
					}

					// イメージ
					if (internalOption.ImageKind.IsNew())
					{
						// New takes precedence over Campaign when choosing the badge image drawn
						// at the right of the name cell.
						imageCellType = SpreadCellTypeUtil.GetTextCellType(global::Cloud.SalonFactory.Main.Properties.Resources.New);
					} 
					else if (internalOption.ImageKind.IsCampaign())
					{
						imageCellType = SpreadCellTypeUtil.GetTextCellType(global::Cloud.SalonFactory.Main.Properties.Resources.Campaign);
					}
					if (imageCellType != null)
					{
						imageCellType.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Right;
						imageCellType.BackgroundImage.AlignVert = FarPoint.Win.VerticalAlignment.Center;
						sheet.Cells.Get(rowCount, 1).CellType = imageCellType;
					}
					// A leading space pads the name away from the cell border.
					sheet.Cells.Get(rowCount, 1).Text = " " + internalOption.OptionName;
					sheet.Cells.Get(rowCount, 1).Locked = true;

					// リリース日
					sheet.Cells.Get(rowCount, 3).Text = internalOption.ReleaseDate.ToString("yyyy/MM/dd");
					sheet.Cells.Get(rowCount, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
					sheet.Cells.Get(rowCount, 3).Locked = true;

					// 料金
					if (internalOption.ContractKind.IsFree())
					{
						// Fees of free options are centred, and the rest are right-aligned.
						sheet.Cells.Get(rowCount, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
					}
					else
					{
						sheet.Cells.Get(rowCount, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
					}
					sheet.Cells.Get(rowCount, 4).Text = internalOption.GetShortPriceName() + " ";
					sheet.Cells.Get(rowCount, 4).Locked = true;

					// 利用状況
					if (hashtable.ContainsKey(internalOption.OptionID) || internalOption.OptionID == "PNT")
					{
						sheet.Cells.Get(rowCount, 5).Text = " 利用中";
					}
					else
					{
						sheet.Cells.Get(rowCount, 5).Text = " 未利用";
						sheet.Cells.Get(rowCount, 5).ForeColor = SalonFactoryCommon.FORE_COLOR_RED;
					}
					sheet.Cells.Get(rowCount, 5).Locked = true;

					// 機能詳細
					sheet.Cells.Get(rowCount, 6).CellType = button;
					sheet.Cells.Get(rowCount, 6).Text = "機能詳細";
					// The URL is stored in the cell Tag for monthSpread_CellClick; an empty URL
					// greys the button text, and clicking it opens nothing.
					if (internalOption.FuncNoteURL.Length == 0)
					{
						sheet.Cells.Get(rowCount, 6).ForeColor = SalonFactoryCommon.FORE_COLOR_GRAY;
					}
					else
					{
						sheet.Cells.Get(rowCount, 6).ForeColor = SalonFactoryCommon.FORE_COLOR;
					}
					sheet.Cells.Get(rowCount, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
					sheet.Cells.Get(rowCount, 6).Tag = internalOption.FuncNoteURL;
					sheet.Cells.Get(rowCount, 6).Locked = true;

					// 行のカウントを増やす
					rowCount++;
				}
			}
		}

		/// <summary>
		/// サーバーのプレミアムタイプのチェックが変更されたときのイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void serverPTypeCheck_CheckedChanged(object sender, EventArgs e)
		{
			// Unchecking the other box re-enters its handler, which finds this condition false and
			// only refreshes the button state.
			if (this.serverPTypeCheck.Checked && this.serverSPTypeCheck.Checked)
			{
				this.serverSPTypeCheck.Checked = false;
			}
			this.ChangeStatus();
		}

		/// <summary>
		/// サーバーのスーパータイプのチェックが変更されたときのイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void serverSPTypeCheck_CheckedChanged(object sender, EventArgs e)
		{
			// Mirrors the premium handler so that at most one server type stays checked.
			if (this.serverSPTypeCheck.Checked && this.serverPTypeCheck.Checked)
			{
				this.serverPTypeCheck.Checked = false;
			}
			this.ChangeStatus();
		}

		/// <summary>
		/// ライセンス変更のチェックが変更されたときのイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void licenseCheck_CheckedChanged(object sender, EventArgs e)
		{
			if (this.licenseCheck.Checked)
			{
				// Value is raised to 1 before Minimum becomes 1, and on unchecking Minimum drops
				// to 0 before Value becomes 0, so the value never falls below the current minimum.
				this.addLicenseNumeric.Value = 1;
				this.addLicenseNumeric.Minimum = 1;
				this.addLicenseNumeric.Enabled = true;
			}
			else
			{
				this.addLicenseNumeric.Minimum = 0;
				this.addLicenseNumeric.Value = 0;
				this.addLicenseNumeric.Enabled = false;
			}
			this.ChangeStatus();
		}

		/// <summary>
		/// 次へボタンの状態を更新します
		/// </summary>
		private void ChangeStatus()
		{
			// オプションを取得する
			IList<InternalOption> monthOptions = this.GetInternalOptions(this.monthSpread_Sheet);
			// The next button stays enabled while any step-1 choice is active. For example, with
			// no server box, no license check and one ticked monthly option, the monthly count is
			// 1, so the button is enabled.
			IList<InternalOption> yearOptions = this.GetInternalOptions(this.yearSpread_Sheet);
			if (this.serverPTypeCheck.Checked
				|| this.serverSPTypeCheck.Checked 
				|| this.licenseCheck.Checked 
				|| monthOptions.Count > 0
				|| yearOptions.Count > 0)
			{
				this.nextButton.Enabled = true;
			}
			else
			{
				this.nextButton.Enabled = false;
			}
			// Called after Enabled changes, as SetStep does after changing texts.
			this.nextButton.EndInit();
		}

		/// <summary>
		/// スプレッドをチェックする
		/// </summary>
		private void CheckSpread(FarPoint.Win.Spread.SheetView sheet)
		{
			// Appends to ChangeOptionInfo.Options; the caller clears that list first.
			IList<InternalOption> options = this.GetInternalOptions(sheet);
			for (int i = 0; i < options.Count; i++)
			{
				this.option3.ChangeOptionInfo.Options.Add(options[i]);
			}
		}

		/// <summary>
		/// オプションを取得する
		/// </summary>
		/// <param name="sheet"></param>
		/// <returns></returns>
		private IList<InternalOption> GetInternalOptions(FarPoint.Win.Spread.SheetView sheet)
		{
			// Builds a new list on each call from the current checkbox values, so ChangeStatus and
			// step 1 always see the live selection.
			IList<InternalOption> options = new List<InternalOption>();

			for (int i = 0; i < sheet.RowCount; i++)
			{
				FarPoint.Win.Spread.Cell cell = sheet.Cells.Get(i, 0);
				// Every row gets its option in the Tag of column 0 when SetOption builds it.
				InternalOption internalOption = cell.Tag as InternalOption;
				// A checkbox never touched has a null Value, so the null test comes before the
				// cast; rows without a checkbox cell type are skipped.
				if (!internalOption.ContractKind.IsFree() && cell.CellType is FarPoint.Win.Spread.CellType.CheckBoxCellType
					&& cell.Value != null && (bool)cell.Value)
				{
					options.Add(internalOption);
				}
			}
			return options;
		}

		/// <summary>
		/// サーバーのプランについての詳細ボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void serverPlanButton_Click(object sender, EventArgs e)
		{
			// Opens the configured server plan page in the in-app browser form.
			BrowserForm.Show(ResourceManager.ClientConfigs.Urls.ServerPlan, "機能詳細");
		}

		/// <summary>
		/// お問合せをクリックしたときの処理
		/// </summary> 
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void questLabel_Click(object sender, EventArgs e)
		{
			// ブラウザを表示する
			BrowserForm.Show(ResourceManager.ClientConfigs.Urls.Question, "お問合せ");
		}

		/// <summary>
		/// セルのクリック処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void monthSpread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			// Only column 6, the details button, reacts to clicks; its Tag holds the URL set by
			// SetOption.
			if (e.Column == 6)
			{
				// 機能詳細
				FarPoint.Win.Spread.Cell cell = this.monthSpread_Sheet.Cells.Get(e.Row, e.Column);
				// An empty or missing URL does nothing.
				if (cell != null && cell.Tag != null && cell.Tag.ToString().Length > 0)
				{
					BrowserForm.Show(cell.Tag.ToString(), "機能詳細");
				}
			}
		}

		/// <summary>
		/// サロファク店舗情報をコピーするボタンを押したとき
		/// </summary> 
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void copyButton_Click(object sender, EventArgs e)
		{
			// Copies the shop's name, kana, address, phone, fax and mail into step 2; the
			// representative name fields are left as they are.
			Shop shop = ResourceManager.Shop;
			this.kanaNameControl.Text = shop.KanaName;
			this.nameTextBox.Text = shop.Name;
			this.addressControl.SetAddress(shop.Address);
			this.telControl.SetTel(shop.Tel);
			this.faxControl.SetTel(shop.Fax);
			this.eMailControl.SetMail(shop.EMail);
		}

		/// <summary>
		/// 変更を破棄するボタンを押したとき
		/// </summary> 
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void undoButton_Click(object sender, EventArgs e)
		{
			// Restores the fields from the current payment address, discarding edits made in step
			// 2.
			this.SetNowPaymentAddress();
		}

		/// <summary>
		/// 現在の口座情報を設定する
		/// </summary>
		private void SetNowPaymentAddress()
		{
			// Reads NowOptionInfo, not ChangeOptionInfo, so it always shows the state as loaded.
			// It is called at start-up when opening on step 2, and from the undo button.
			PaymentAddress paymentAddress = this.option3.NowOptionInfo.PaymentAddress;
			this.kanaNameControl.Text = paymentAddress.PaymentKanaName;
			this.nameTextBox.Text = paymentAddress.PaymentName;
			this.personKanaNameControl.SetName(paymentAddress.KanaName);
			this.personNameControl.SetName(paymentAddress.Name);
			this.addressControl.SetAddress(paymentAddress.Address);
			this.telControl.SetTel(paymentAddress.Tel);
			this.faxControl.SetTel(paymentAddress.Fax);
			this.eMailControl.SetMail(paymentAddress.EMail);
		}

		/// <summary>
		/// 口座についての入力チェック
		/// </summary>
		private bool InputCheck()
		{
			// お申込み名
			if (this.nameTextBox.Text == string.Empty)
			{
				// Checks stop at the first failure, in on-screen order, so only one tooltip shows
				// at a time.
				this.ShowInputErrorInputToolTip("お申込み名", this.nameTextBox);
				return false;
			}
			// お申込み名カナ
			if (this.kanaNameControl.Text == string.Empty)
			{
				this.ShowInputErrorInputToolTip("お申込み名カナ", this.kanaNameControl);
				return false;
			}
			// 代表者名
			if (!this.personNameControl.IsValueCorrect("代表者名"))
			{
				// The name and address controls take the field label and report problems
				// themselves, so no tooltip is shown here.
				return false;
			}
			// 代表者名カナ
			if (!this.personKanaNameControl.IsValueCorrect("代表者名カナ"))
			{
				return false;
			}
			// 所在地
			if (!this.addressControl.IsValueCorrect("所在地"))
			{
				return false;
			}
			// 電話番号
			if (!this.telControl.IsValueCorrect())
			{
				this.ShowInputErrorInputToolTip("電話番号", this.telControl);
				return false;
			}
			// 携帯番号
			if (!this.faxControl.IsValueCorrect())
			{
				this.ShowInputErrorInputToolTip("携帯番号", this.faxControl);
				return false;
			}
			// Eメール
			if (!this.eMailControl.IsValueCorrect())
			{
				this.ShowInputErrorInputToolTip("Ｅメール", this.eMailControl);
				return false;
			}
			// Only now may the next button copy the fields into option3.
			return true;
		}

		/// <summary>
		/// 口座振替フォームダウンロードボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pdfButton_Click(object sender, EventArgs e)
		{
			// The configured URL is passed to the shell, which opens it with the system's default
			// handler instead of the in-app browser.
			System.Diagnostics.Process.Start(ResourceManager.ClientConfigs.Urls.DebitForm);
		}

		/// <summary>
		/// 口座振替フォーム記入例ＵＲＬ押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void sampleLabel_Click(object sender, EventArgs e)
		{
			// Opens the configured sample page in the in-app browser form.
			BrowserForm.Show(ResourceManager.ClientConfigs.Urls.DebitSample, "記入例");
		}

		/// <summary>
		/// Adobeからダウンロード押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void readerButton_Click(object sender, EventArgs e)
		{
			// Like the PDF button, this hands the configured URL to the shell.
			System.Diagnostics.Process.Start(ResourceManager.ClientConfigs.Urls.AdobeReader);
		}

		/// <summary>
		/// 閉じるボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void closeButton_Click(object sender, EventArgs e)
		{
			// Shown only on the completion panel, where both navigation buttons are hidden.
			this.Close();
		}

		private void step4Panel_DoubleClick(object sender, EventArgs e)
		{
		}
	}
}
