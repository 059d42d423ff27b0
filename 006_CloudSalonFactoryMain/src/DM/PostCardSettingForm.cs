/*
 * Edits the postcard address printing settings held in ResourceManager.PostCardConfig and shows
 * each edit in a live preview. The constructor builds the controls, then Initialize fills the
 * combo boxes, copies the stored settings into the controls with SetControlValue and only
 * afterwards attaches value_Changed through SetEvent, so loading does not count as an edit. From
 * then on every edit rebuilds a PostCardConfig from the controls with ReadFormValue, hands it to
 * the preview and, on the first edit, enables the Update menu item. Update replaces the shared
 * configuration with the form's values, saves it, and puts the previous configuration back if
 * saving fails.
 */
namespace Cloud.SalonFactory.Main.DM
{
    using Cloud.SalonFactory.Client;
    using Cloud.SalonFactory.Client.ComponentModel;
    using Cloud.SalonFactory.Client.Controls;
    using Cloud.SalonFactory.Client.Sys;
    using Cloud.SalonFactory.Main.DM.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class PostCardSettingForm : SalonFactoryDetailFormBase
    {
        private Cloud.SalonFactory.Client.Controls.Button standardButton;
        private Cloud.SalonFactory.Client.Controls.Button reverseButton;
        private Label label28;
        private Cloud.SalonFactory.Client.Controls.Numeric4 leftMarginNumeric;
        private Cloud.SalonFactory.Client.Controls.Numeric4 topMarginNumeric;
        private Label label24;
        private Label label25;
        private FontComboBox addressFontComboBox;
        private FontComboBox fontComboBox1;
        private ComboBox postCardKindComboBox;
        private Label label10;
        private Frame2 frame23;
        private Panel fromNamePanel;
        private LimitTextBox fromFreeNameTextBox;
        private EmployeeCodeControl employeeCode;
        private RadioButton freeNameRadio;
        private RadioButton employeeRadio;
        private CheckBox printFromNameCheckBox;
        private CheckBox printFromAddressCheckBox;
        private Label label12;
        private Panel panel1;
        private Panel panel2;
        private PostCardPreview postCardPreview1;
        private Frame2 frame21;
        private FontSizeRadiControl fromNameFontSize;
        private FontSizeRadiControl fromShopNameFontSize;
        private FontSizeRadiControl toNameFontSize;
        private FontSizeRadiControl toAddressFontSize;
        private Label label8;
        private Line line3;
        private Label label9;
        private Line line4;
        private Label label7;
        private Line line2;
        private Label label6;
        private Line line1;
        private Label label5;
        private FontSizeRadiControl fromAddressFontSize;
        private LimitTextBox honorificTextBox;
        private RadioButton directionHRadio;
        private RadioButton directionVRadio;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private MessageKindLabel messageKindLabel1;
        private OptionTitle title1;
        private DefaultMenu defaultMenu1;
        private Frame frame1;
        /// <summary>
        /// Designer container for non-visual components; Dispose releases it along with the form.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. The enable/disable handlers for the sender-name panel are attached
        /// here, so they also run while SetControlValue loads values, unlike value_Changed, which
        /// SetEvent attaches later.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PostCardSettingForm));
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.addressFontComboBox = new Cloud.SalonFactory.Main.DM.Controls.FontComboBox();
            this.standardButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.reverseButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.label28 = new Label();
            this.leftMarginNumeric = new Cloud.SalonFactory.Client.Controls.Numeric4();
            this.topMarginNumeric = new Cloud.SalonFactory.Client.Controls.Numeric4();
            this.label24 = new Label();
            this.label25 = new Label();
            this.postCardKindComboBox = new ComboBox();
            this.label10 = new Label();
            this.frame23 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.fromNamePanel = new Panel();
            this.fromFreeNameTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.employeeCode = new Cloud.SalonFactory.Client.Controls.EmployeeCodeControl();
            this.freeNameRadio = new RadioButton();
            this.employeeRadio = new RadioButton();
            this.printFromNameCheckBox = new CheckBox();
            this.printFromAddressCheckBox = new CheckBox();
            this.label12 = new Label();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.postCardPreview1 = new Cloud.SalonFactory.Main.DM.Controls.PostCardPreview();
            this.frame21 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.fromNameFontSize = new Cloud.SalonFactory.Main.DM.Controls.FontSizeRadiControl();
            this.fromShopNameFontSize = new Cloud.SalonFactory.Main.DM.Controls.FontSizeRadiControl();
            this.toNameFontSize = new Cloud.SalonFactory.Main.DM.Controls.FontSizeRadiControl();
            this.toAddressFontSize = new Cloud.SalonFactory.Main.DM.Controls.FontSizeRadiControl();
            this.label8 = new Label();
            this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
            this.label9 = new Label();
            this.line4 = new Cloud.SalonFactory.Client.Controls.Line();
            this.label7 = new Label();
            this.line2 = new Cloud.SalonFactory.Client.Controls.Line();
            this.label6 = new Label();
            this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
            this.label5 = new Label();
            this.fromAddressFontSize = new Cloud.SalonFactory.Main.DM.Controls.FontSizeRadiControl();
            this.honorificTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.directionHRadio = new RadioButton();
            this.directionVRadio = new RadioButton();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.messageKindLabel1 = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.fontComboBox1 = new Cloud.SalonFactory.Main.DM.Controls.FontComboBox();
            this.frame1.BeginInit();
            this.frame1.SuspendLayout();
            this.standardButton.BeginInit();
            this.reverseButton.BeginInit();
            this.frame23.BeginInit();
            this.frame23.SuspendLayout();
            this.fromNamePanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.postCardPreview1).BeginInit();
            this.frame21.BeginInit();
            this.frame21.SuspendLayout();
            this.title1.BeginInit();
            base.SuspendLayout();
            this.frame1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.frame1.BackColor = Color.White;
            this.frame1.BackgroundImage = (Image) resources.GetObject("frame1.BackgroundImage");
            this.frame1.BackgroundImageLayout = ImageLayout.None;
            this.frame1.Controls.Add(this.addressFontComboBox);
            this.frame1.Controls.Add(this.standardButton);
            this.frame1.Controls.Add(this.reverseButton);
            this.frame1.Controls.Add(this.label28);
            this.frame1.Controls.Add(this.leftMarginNumeric);
            this.frame1.Controls.Add(this.topMarginNumeric);
            this.frame1.Controls.Add(this.label24);
            this.frame1.Controls.Add(this.label25);
            this.frame1.Controls.Add(this.postCardKindComboBox);
            this.frame1.Controls.Add(this.label10);
            this.frame1.Controls.Add(this.frame23);
            this.frame1.Controls.Add(this.label12);
            this.frame1.Controls.Add(this.panel1);
            this.frame1.Controls.Add(this.frame21);
            this.frame1.Controls.Add(this.honorificTextBox);
            this.frame1.Controls.Add(this.directionHRadio);
            this.frame1.Controls.Add(this.directionVRadio);
            this.frame1.Controls.Add(this.label4);
            this.frame1.Controls.Add(this.label3);
            this.frame1.Controls.Add(this.label2);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.messageKindLabel1);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Location = new Point(12, 0x55);
            this.frame1.Name = "frame1";
            this.frame1.Size = new Size(0x367, 0x25e);
            this.frame1.TabIndex = 3;
            this.addressFontComboBox.DisplayMember = "Name";
            this.addressFontComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.addressFontComboBox.FormattingEnabled = true;
            this.addressFontComboBox.Location = new Point(0x7e, 170);
            this.addressFontComboBox.Name = "addressFontComboBox";
            this.addressFontComboBox.Size = new Size(0x9e, 20);
            this.addressFontComboBox.TabIndex = 0x40;
            this.addressFontComboBox.ValueMember = "Name";
            this.standardButton.ForeImage = null;
            this.standardButton.Location = new Point(0x22c, 0x16);
            this.standardButton.Name = "standardButton";
            this.standardButton.Size = new Size(0x88, 0x20);
            this.standardButton.TabIndex = 0x3f;
            this.standardButton.Text = "標準の設定に戻す";
            this.standardButton.Click += new EventHandler(this.standardButton_Click);
            this.reverseButton.ForeImage = null;
            this.reverseButton.Location = new Point(0x2ba, 0x16);
            this.reverseButton.Name = "reverseButton";
            this.reverseButton.Size = new Size(0x88, 0x20);
            this.reverseButton.TabIndex = 0x3e;
            this.reverseButton.Text = "変更を元に戻す";
            this.reverseButton.Click += new EventHandler(this.reverseButton_Click);
            this.label28.AutoSize = true;
            this.label28.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label28.Location = new Point(0x1c, 0x22e);
            this.label28.Name = "label28";
            this.label28.Size = new Size(0x53, 12);
            this.label28.TabIndex = 0x3d;
            this.label28.Text = "印字開始位置";
            this.leftMarginNumeric.ButtonPosition = 0;
            this.leftMarginNumeric.ButtonVisible = false;
            this.leftMarginNumeric.DecimalPlaces = 1;
            this.leftMarginNumeric.Increment = new decimal(new int[] { 1, 0, 0, 0x10000 });
            this.leftMarginNumeric.Location = new Point(0x116, 0x229);
            this.leftMarginNumeric.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.leftMarginNumeric.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.leftMarginNumeric.Name = "leftMarginNumeric";
            this.leftMarginNumeric.Size = new Size(80, 20);
            this.leftMarginNumeric.TabIndex = 60;
            this.leftMarginNumeric.UnitText = "mm";
            this.leftMarginNumeric.Value = new decimal(new int[] { 100, 0, 0, 0x10000 });
            this.topMarginNumeric.ButtonPosition = 0;
            this.topMarginNumeric.ButtonVisible = false;
            this.topMarginNumeric.DecimalPlaces = 1;
            this.topMarginNumeric.Increment = new decimal(new int[] { 1, 0, 0, 0x10000 });
            this.topMarginNumeric.Location = new Point(0x94, 0x229);
            this.topMarginNumeric.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.topMarginNumeric.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.topMarginNumeric.Name = "topMarginNumeric";
            this.topMarginNumeric.Size = new Size(80, 20);
            this.topMarginNumeric.TabIndex = 0x3b;
            this.topMarginNumeric.UnitText = "mm";
            this.topMarginNumeric.Value = new decimal(new int[] { 100, 0, 0, 0x10000 });
            this.label24.AutoSize = true;
            this.label24.Location = new Point(0xff, 0x22e);
            this.label24.Name = "label24";
            this.label24.Size = new Size(0x11, 12);
            this.label24.TabIndex = 0x3a;
            this.label24.Text = "左";
            this.label25.AutoSize = true;
            this.label25.Location = new Point(0x7c, 0x22e);
            this.label25.Name = "label25";
            this.label25.Size = new Size(0x11, 12);
            this.label25.TabIndex = 0x39;
            this.label25.Text = "上";
            this.postCardKindComboBox.FormattingEnabled = true;
            this.postCardKindComboBox.Location = new Point(0x7e, 0x51);
            this.postCardKindComboBox.Name = "postCardKindComboBox";
            this.postCardKindComboBox.Size = new Size(0x9e, 20);
            this.postCardKindComboBox.TabIndex = 0x1d;
            this.label10.AutoSize = true;
            this.label10.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label10.Location = new Point(0x1c, 0x54);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x1f, 12);
            this.label10.TabIndex = 0x1c;
            this.label10.Text = "用紙";
            this.frame23.BackColor = Color.White;
            this.frame23.BackgroundImage = (Image) resources.GetObject("frame23.BackgroundImage");
            this.frame23.BackgroundImageLayout = ImageLayout.None;
            this.frame23.Controls.Add(this.fromNamePanel);
            this.frame23.Controls.Add(this.printFromNameCheckBox);
            this.frame23.Controls.Add(this.printFromAddressCheckBox);
            this.frame23.Location = new Point(0x7b, 200);
            this.frame23.Name = "frame23";
            this.frame23.Size = new Size(0x129, 160);
            this.frame23.TabIndex = 0x1b;
            this.fromNamePanel.Controls.Add(this.fromFreeNameTextBox);
            this.fromNamePanel.Controls.Add(this.employeeCode);
            this.fromNamePanel.Controls.Add(this.freeNameRadio);
            this.fromNamePanel.Controls.Add(this.employeeRadio);
            this.fromNamePanel.Enabled = false;
            this.fromNamePanel.Location = new Point(40, 0x3a);
            this.fromNamePanel.Name = "fromNamePanel";
            this.fromNamePanel.Size = new Size(0xeb, 0x54);
            this.fromNamePanel.TabIndex = 0x1b;
            this.fromFreeNameTextBox.Enabled = false;
            this.fromFreeNameTextBox.ImeMode = ImeMode.Hiragana;
            this.fromFreeNameTextBox.LimitType = LimitType.None;
            this.fromFreeNameTextBox.Location = new Point(0, 0x40);
            this.fromFreeNameTextBox.MaxLength = 20;
            this.fromFreeNameTextBox.Name = "fromFreeNameTextBox";
            this.fromFreeNameTextBox.Size = new Size(0xeb, 0x13);
            this.fromFreeNameTextBox.TabIndex = 3;
            this.employeeCode.Code = "";
            this.employeeCode.Enabled = false;
            this.employeeCode.Location = new Point(0, 0x15);
            this.employeeCode.Name = "employeeCode";
            this.employeeCode.Size = new Size(0xeb, 20);
            this.employeeCode.TabIndex = 2;
            this.employeeCode.Type = EmployeeCodeControl.ListType.ActiveOnly;
            this.freeNameRadio.AutoSize = true;
            this.freeNameRadio.Location = new Point(0, 0x2f);
            this.freeNameRadio.Name = "freeNameRadio";
            this.freeNameRadio.Size = new Size(0x2f, 0x10);
            this.freeNameRadio.TabIndex = 1;
            this.freeNameRadio.TabStop = true;
            this.freeNameRadio.Text = "入力";
            this.freeNameRadio.UseVisualStyleBackColor = true;
            this.freeNameRadio.CheckedChanged += new EventHandler(this.freeNameRadio_CheckedChanged);
            this.employeeRadio.AutoSize = true;
            this.employeeRadio.Location = new Point(0, 3);
            this.employeeRadio.Name = "employeeRadio";
            this.employeeRadio.Size = new Size(0xbd, 0x10);
            this.employeeRadio.TabIndex = 0;
            this.employeeRadio.TabStop = true;
            this.employeeRadio.Text = "差出人氏名を従業員から選択する";
            this.employeeRadio.UseVisualStyleBackColor = true;
            this.employeeRadio.CheckedChanged += new EventHandler(this.employeeRadio_CheckedChanged);
            this.printFromNameCheckBox.AutoSize = true;
            this.printFromNameCheckBox.Location = new Point(0x15, 0x26);
            this.printFromNameCheckBox.Name = "printFromNameCheckBox";
            this.printFromNameCheckBox.Size = new Size(0x88, 0x10);
            this.printFromNameCheckBox.TabIndex = 0x1a;
            this.printFromNameCheckBox.Text = "差出人氏名を印刷する";
            this.printFromNameCheckBox.UseVisualStyleBackColor = true;
            this.printFromNameCheckBox.CheckedChanged += new EventHandler(this.printFromNameCheckBox_CheckedChanged);
            this.printFromAddressCheckBox.AutoSize = true;
            this.printFromAddressCheckBox.Location = new Point(0x15, 0x10);
            this.printFromAddressCheckBox.Name = "printFromAddressCheckBox";
            this.printFromAddressCheckBox.Size = new Size(0x88, 0x10);
            this.printFromAddressCheckBox.TabIndex = 0x19;
            this.printFromAddressCheckBox.Text = "差出人住所を印刷する";
            this.printFromAddressCheckBox.UseVisualStyleBackColor = true;
            this.label12.AutoSize = true;
            this.label12.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label12.Location = new Point(0x1c, 0xcd);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x2c, 12);
            this.label12.TabIndex = 0x1a;
            this.label12.Text = "差出人";
            this.panel1.BackColor = Color.LightGray;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new Point(0x1e6, 0x40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x15c, 0x1fa);
            this.panel1.TabIndex = 0x18;
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.postCardPreview1);
            this.panel2.Location = new Point(9, 10);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x148, 0x1e8);
            this.panel2.TabIndex = 0x40;
            this.postCardPreview1.Location = new Point(0, 0);
            this.postCardPreview1.Name = "postCardPreview1";
            this.postCardPreview1.PostCardType = PostCardType.Normal;
            this.postCardPreview1.Size = new Size(0x148, 0x1e8);
            this.postCardPreview1.TabIndex = 0;
            this.postCardPreview1.TabStop = false;
            this.frame21.BackColor = Color.White;
            this.frame21.BackgroundImage = (Image) resources.GetObject("frame21.BackgroundImage");
            this.frame21.BackgroundImageLayout = ImageLayout.None;
            this.frame21.Controls.Add(this.fromNameFontSize);
            this.frame21.Controls.Add(this.fromShopNameFontSize);
            this.frame21.Controls.Add(this.toNameFontSize);
            this.frame21.Controls.Add(this.toAddressFontSize);
            this.frame21.Controls.Add(this.label8);
            this.frame21.Controls.Add(this.line3);
            this.frame21.Controls.Add(this.label9);
            this.frame21.Controls.Add(this.line4);
            this.frame21.Controls.Add(this.label7);
            this.frame21.Controls.Add(this.line2);
            this.frame21.Controls.Add(this.label6);
            this.frame21.Controls.Add(this.line1);
            this.frame21.Controls.Add(this.label5);
            this.frame21.Controls.Add(this.fromAddressFontSize);
            this.frame21.Location = new Point(0x7b, 0x16e);
            this.frame21.Name = "frame21";
            this.frame21.Size = new Size(340, 180);
            this.frame21.TabIndex = 0x17;
            this.fromNameFontSize.Large = 10f;
            this.fromNameFontSize.Location = new Point(0x68, 0x92);
            this.fromNameFontSize.Middle = 8f;
            this.fromNameFontSize.Name = "fromNameFontSize";
            this.fromNameFontSize.Size = new Size(0xd9, 20);
            this.fromNameFontSize.SizeType = FontSizeRadiControl.FontSizeType.Middle;
            this.fromNameFontSize.Small = 6f;
            this.fromNameFontSize.TabIndex = 0x1c;
            this.fromShopNameFontSize.Large = 10f;
            this.fromShopNameFontSize.Location = new Point(0x68, 0x70);
            this.fromShopNameFontSize.Middle = 8f;
            this.fromShopNameFontSize.Name = "fromShopNameFontSize";
            this.fromShopNameFontSize.Size = new Size(0xd9, 20);
            this.fromShopNameFontSize.SizeType = FontSizeRadiControl.FontSizeType.Middle;
            this.fromShopNameFontSize.Small = 6f;
            this.fromShopNameFontSize.TabIndex = 0x1b;
            this.toNameFontSize.Large = 21f;
            this.toNameFontSize.Location = new Point(0x69, 0x2f);
            this.toNameFontSize.Middle = 18f;
            this.toNameFontSize.Name = "toNameFontSize";
            this.toNameFontSize.Size = new Size(0xd8, 20);
            this.toNameFontSize.SizeType = FontSizeRadiControl.FontSizeType.Middle;
            this.toNameFontSize.Small = 15f;
            this.toNameFontSize.TabIndex = 0x19;
            this.toAddressFontSize.Large = 15f;
            this.toAddressFontSize.Location = new Point(0x69, 13);
            this.toAddressFontSize.Middle = 12f;
            this.toAddressFontSize.Name = "toAddressFontSize";
            this.toAddressFontSize.Size = new Size(0xd8, 20);
            this.toAddressFontSize.SizeType = FontSizeRadiControl.FontSizeType.Middle;
            this.toAddressFontSize.Small = 9f;
            this.toAddressFontSize.TabIndex = 0x18;
            this.label8.AutoSize = true;
            this.label8.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label8.Location = new Point(0x13, 0x95);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x46, 12);
            this.label8.TabIndex = 0x17;
            this.label8.Text = "差出人氏名";
            this.line3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.line3.Location = new Point(0x15, 0x8a);
            this.line3.Name = "line3";
            this.line3.Size = new Size(0x12a, 1);
            this.line3.TabIndex = 0x16;
            this.line3.Text = "line3";
            this.label9.AutoSize = true;
            this.label9.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label9.Location = new Point(0x13, 0x73);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x53, 12);
            this.label9.TabIndex = 0x15;
            this.label9.Text = "差出人店舗名";
            this.line4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.line4.Location = new Point(0x15, 0x68);
            this.line4.Name = "line4";
            this.line4.Size = new Size(0x12a, 1);
            this.line4.TabIndex = 20;
            this.line4.Text = "line4";
            this.label7.AutoSize = true;
            this.label7.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label7.Location = new Point(0x13, 0x52);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x46, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "差出人住所";
            this.line2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.line2.Location = new Point(0x15, 0x47);
            this.line2.Name = "line2";
            this.line2.Size = new Size(0x12a, 1);
            this.line2.TabIndex = 12;
            this.line2.Text = "line2";
            this.label6.AutoSize = true;
            this.label6.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label6.Location = new Point(0x13, 0x30);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x39, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "宛名氏名";
            this.line1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.line1.Location = new Point(0x15, 0x25);
            this.line1.Name = "line1";
            this.line1.Size = new Size(0x12a, 1);
            this.line1.TabIndex = 10;
            this.line1.Text = "line1";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label5.Location = new Point(0x13, 14);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x39, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "宛名住所";
            this.fromAddressFontSize.Large = 10f;
            this.fromAddressFontSize.Location = new Point(0x68, 80);
            this.fromAddressFontSize.Middle = 8f;
            this.fromAddressFontSize.Name = "fromAddressFontSize";
            this.fromAddressFontSize.Size = new Size(0xd9, 20);
            this.fromAddressFontSize.SizeType = FontSizeRadiControl.FontSizeType.Middle;
            this.fromAddressFontSize.Small = 6f;
            this.fromAddressFontSize.TabIndex = 0x1a;
            this.honorificTextBox.AutoTrim = false;
            this.honorificTextBox.ImeMode = ImeMode.Hiragana;
            this.honorificTextBox.LimitType = LimitType.None;
            this.honorificTextBox.Location = new Point(0x7e, 0x8b);
            this.honorificTextBox.MaxLength = 10;
            this.honorificTextBox.Name = "honorificTextBox";
            this.honorificTextBox.Size = new Size(100, 0x13);
            this.honorificTextBox.TabIndex = 0x15;
            this.honorificTextBox.TextChanged += new EventHandler(this.honorificTextBox_TextChanged);
            this.directionHRadio.AutoSize = true;
            this.directionHRadio.Location = new Point(0xbc, 0x70);
            this.directionHRadio.Name = "directionHRadio";
            this.directionHRadio.Size = new Size(0x38, 0x10);
            this.directionHRadio.TabIndex = 20;
            this.directionHRadio.TabStop = true;
            this.directionHRadio.Text = "横書き";
            this.directionHRadio.UseVisualStyleBackColor = true;
            this.directionHRadio.CheckedChanged += new EventHandler(this.directionHRadio_CheckedChanged);
            this.directionVRadio.AutoSize = true;
            this.directionVRadio.Location = new Point(0x7e, 0x70);
            this.directionVRadio.Name = "directionVRadio";
            this.directionVRadio.Size = new Size(0x38, 0x10);
            this.directionVRadio.TabIndex = 0x13;
            this.directionVRadio.TabStop = true;
            this.directionVRadio.Text = "縦書き";
            this.directionVRadio.UseVisualStyleBackColor = true;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label4.Location = new Point(0x1c, 0x171);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x3f, 12);
            this.label4.TabIndex = 0x12;
            this.label4.Text = "文字サイズ";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label3.Location = new Point(0x1c, 0xad);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x2a, 12);
            this.label3.TabIndex = 0x11;
            this.label3.Text = "フォント";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label2.Location = new Point(0x1c, 0x8e);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x1f, 12);
            this.label2.TabIndex = 0x10;
            this.label2.Text = "敬称";
            this.label2.Click += new EventHandler(this.label2_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 0x80);
            this.label1.Location = new Point(0x1c, 0x72);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x39, 12);
            this.label1.TabIndex = 15;
            this.label1.Text = "印字方向";
            this.label1.Click += new EventHandler(this.label1_Click);
            this.messageKindLabel1.AutoSize = true;
            this.messageKindLabel1.ForeColor = Color.FromArgb(0xcc, 0, 0);
            this.messageKindLabel1.Location = new Point(0xf3, 0x23);
            this.messageKindLabel1.Name = "messageKindLabel1";
            this.messageKindLabel1.Size = new Size(0x69, 12);
            this.messageKindLabel1.TabIndex = 14;
            this.messageKindLabel1.Text = "messageKindLabel1";
            this.title1.IsAvailable = false;
            this.title1.Location = new Point(30, 0x16);
            this.title1.Name = "title1";
            this.title1.Size = new Size(0xcf, 0x25);
            this.title1.TabIndex = 13;
            this.title1.TabStop = false;
            this.title1.Text = "はがき宛名印刷設定";
            this.title1.TitleImage = Cloud.SalonFactory.Main.Properties.Resources.DMIcon;
            this.defaultMenu1.ActiveControl = null;
            this.defaultMenu1.Dock = DockStyle.Top;
            this.defaultMenu1.Location = new Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new Size(0x37e, 80);
            this.defaultMenu1.TabIndex = 2;
            this.defaultMenu1.MenuClick += new MenuClickEventHandler(this.defaultMenu1_MenuClick);
            this.fontComboBox1.DisplayMember = "Name";
            this.fontComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.fontComboBox1.Location = new Point(0, 0);
            this.fontComboBox1.Name = "fontComboBox1";
            this.fontComboBox1.Size = new Size(0x79, 20);
            this.fontComboBox1.TabIndex = 0;
            this.fontComboBox1.ValueMember = "Name";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x37e, 0x2c0);
            base.Controls.Add(this.frame1);
            base.Controls.Add(this.defaultMenu1);
            base.Name = "PostCardSettingForm";
            this.Text = "PostCardSettingForm2";
            this.frame1.EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            this.standardButton.EndInit();
            this.reverseButton.EndInit();
            this.frame23.EndInit();
            this.frame23.ResumeLayout(false);
            this.frame23.PerformLayout();
            this.fromNamePanel.ResumeLayout(false);
            this.fromNamePanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.postCardPreview1).EndInit();
            this.frame21.EndInit();
            this.frame21.ResumeLayout(false);
            this.frame21.PerformLayout();
            this.title1.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// InitializeComponent must run first because Initialize reads and binds the controls it
        /// creates.
        /// </summary>
        public PostCardSettingForm()
        {
            this.InitializeComponent();
            this.Initialize();
        }

        /// <summary>
        /// Bind the combo boxes before SetControlValue so the stored font and postcard kind can be
        /// matched against their items, and attach the edit handlers only after the values are
        /// loaded so the Update item starts disabled.
        /// </summary>
        public void Initialize()
        {
            base.SuspendLayout();
            this.Text = "はがき宛名印刷設定";
            base.InitializeForm(this.Text);
            this.title1.IsAvailable = ResourceManager.Option.IsDMAvailable();
            this.defaultMenu1.AddItem(DefaultMenu.MenuType.Update);
            this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
            this.addressFontComboBox.SetDatasource();
            this.postCardKindComboBox.DisplayMember = "Value";
            this.postCardKindComboBox.ValueMember = "Key";
            this.postCardKindComboBox.DataSource = PostCardConfig.GetPostCardKinds();
            this.messageKindLabel1.MessageTypeClear();
            this.SetControlValue();
            this.SetEvent();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Copies the shared configuration into the controls. Any AddressDirection other than "V"
        /// selects horizontal, and any FromNameKind other than "S" selects the free-name option.
        /// Once SetEvent has run, each assignment here also raises value_Changed, which is why
        /// reverseButton_Click clears the dirty state afterwards.
        /// </summary>
        private void SetControlValue()
        {
            if (ResourceManager.PostCardConfig.AddressDirection == "V")
            {
                this.directionVRadio.Checked = true;
            }
            else
            {
                this.directionHRadio.Checked = true;
            }
            this.honorificTextBox.Text = ResourceManager.PostCardConfig.Honorific;
            // A stored font that is not among the combo box items falls back to "ＭＳ 明朝" rather
            // than leaving the selection empty.
            this.addressFontComboBox.SelectedValue = this.addressFontComboBox.IsContains(ResourceManager.PostCardConfig.AddressFont) ? ResourceManager.PostCardConfig.AddressFont : "ＭＳ 明朝";
            this.fromAddressFontSize.SetFontSize(ResourceManager.PostCardConfig.FromAddressFontSize);
            this.employeeCode.Code = ResourceManager.PostCardConfig.FromEmployeeCode;
            this.fromFreeNameTextBox.Text = ResourceManager.PostCardConfig.FromFreeName;
            this.fromNameFontSize.SetFontSize(ResourceManager.PostCardConfig.FromNameFontSize);
            if (ResourceManager.PostCardConfig.FromNameKind == "S")
            {
                this.employeeRadio.Checked = true;
            }
            else
            {
                this.freeNameRadio.Checked = true;
            }
            this.fromShopNameFontSize.SetFontSize(ResourceManager.PostCardConfig.FromShopNameFontSize);
            this.postCardKindComboBox.SelectedValue = ResourceManager.PostCardConfig.PostCardKind;
            this.printFromAddressCheckBox.Checked = ResourceManager.PostCardConfig.PrintFromAddress;
            this.printFromNameCheckBox.Checked = ResourceManager.PostCardConfig.PrintFromName;
            this.toAddressFontSize.SetFontSize(ResourceManager.PostCardConfig.ToAddressFontSize);
            this.toNameFontSize.SetFontSize(ResourceManager.PostCardConfig.ToNameFontSize);
            // The numeric boxes allow 0 to 100 mm in 0.1 steps, so the stored float margins must
            // fall within that range.
            this.leftMarginNumeric.Value = (decimal) ResourceManager.PostCardConfig.LeftMargin;
            this.topMarginNumeric.Value = (decimal) ResourceManager.PostCardConfig.TopMargin;
            // The preview receives the result of Clone() rather than the shared instance itself.
            this.postCardPreview1.PostCardConfig = ResourceManager.PostCardConfig.Clone();
        }

        /// <summary>
        /// Routes every control that affects the printed card to value_Changed. A new control that
        /// should refresh the preview and enable Update needs to be added here.
        /// </summary>
        private void SetEvent()
        {
            this.postCardKindComboBox.SelectedValueChanged += new EventHandler(this.value_Changed);
            this.directionVRadio.CheckedChanged += new EventHandler(this.value_Changed);
            this.directionHRadio.CheckedChanged += new EventHandler(this.value_Changed);
            this.honorificTextBox.TextChanged += new EventHandler(this.value_Changed);
            this.printFromAddressCheckBox.CheckedChanged += new EventHandler(this.value_Changed);
            this.printFromNameCheckBox.CheckedChanged += new EventHandler(this.value_Changed);
            this.employeeRadio.CheckedChanged += new EventHandler(this.value_Changed);
            this.freeNameRadio.CheckedChanged += new EventHandler(this.value_Changed);
            this.employeeCode.ValueChanged += new EventHandler(this.value_Changed);
            this.fromFreeNameTextBox.TextChanged += new EventHandler(this.value_Changed);
            this.addressFontComboBox.SelectedValueChanged += new EventHandler(this.value_Changed);
            this.toAddressFontSize.ValueChanged += new EventHandler(this.value_Changed);
            this.toNameFontSize.ValueChanged += new EventHandler(this.value_Changed);
            this.fromShopNameFontSize.ValueChanged += new EventHandler(this.value_Changed);
            this.fromAddressFontSize.ValueChanged += new EventHandler(this.value_Changed);
            this.fromNameFontSize.ValueChanged += new EventHandler(this.value_Changed);
            this.leftMarginNumeric.ValueChanged += new EventHandler(this.value_Changed);
            this.topMarginNumeric.ValueChanged += new EventHandler(this.value_Changed);
        }

        /// <summary>
        /// Builds a new configuration from the current control state. Both combo boxes must have a
        /// selection, since SelectedValue.ToString() is called on them. Only the active sender-name
        /// source is kept: with the employee option chosen, FromFreeName is "" and FromNameKind is
        /// "S"; with free text, FromEmployeeCode is "" and FromNameKind is "F". The decimal margins
        /// are cast to float, so 12.5 mm becomes 12.5f.
        /// </summary>
        private PostCardConfig ReadFormValue()
        {
            return new PostCardConfig {
                AddressDirection = this.directionVRadio.Checked ? "V" : "H",
                AddressFont = this.addressFontComboBox.SelectedValue.ToString(),
                FromAddressFontSize = this.fromAddressFontSize.GetFontSize(),
                FromEmployeeCode = this.employeeRadio.Checked ? this.employeeCode.Code : "",
                FromFreeName = this.freeNameRadio.Checked ? this.fromFreeNameTextBox.Text : "",
                FromNameFontSize = this.fromNameFontSize.GetFontSize(),
                FromNameKind = this.employeeRadio.Checked ? "S" : "F",
                FromShopNameFontSize = this.fromShopNameFontSize.GetFontSize(),
                Honorific = this.honorificTextBox.Text,
                PostCardKind = this.postCardKindComboBox.SelectedValue.ToString(),
                PrintFromAddress = this.printFromAddressCheckBox.Checked,
                PrintFromName = this.printFromNameCheckBox.Checked,
                ToAddressFontSize = this.toAddressFontSize.GetFontSize(),
                ToNameFontSize = this.toNameFontSize.GetFontSize(),
                LeftMargin = (float) this.leftMarginNumeric.Value,
                TopMargin = (float) this.topMarginNumeric.Value
            };
        }

        /// <summary>
        /// Saves the form's values as the shared configuration. The previous configuration is
        /// cloned before the swap so a failed save can restore it. On failure a warning is shown
        /// and the Update item and valueChanged are left as they were, so the user can retry. On
        /// success the form result becomes Updated and the dirty state is cleared. BeginInitialize
        /// and EndInitialize bracket the whole operation, and the finally block makes sure
        /// EndInitialize runs even if saving throws.
        /// </summary>
        private void Update()
        {
            base.BeginInitialize();
            try
            {
                PostCardConfig pre = ResourceManager.PostCardConfig.Clone();
                ResourceManager.PostCardConfig = this.ReadFormValue();
                if (!ResourceManager.SavePostCardConfig())
                {
                    ResourceManager.PostCardConfig = pre;
                    MessageForm.ShowWarning("更新できませんでした。");
                }
                else
                {
                    base.Result = DetailResult.Updated;
                    this.messageKindLabel1.SetMessageType(MessageType.Updated);
                    this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
                    base.valueChanged = false;
                }
            }
            finally
            {
                base.EndInitialize();
            }
        }

        /// <summary>
        /// "CL" closes the form and "UP" saves; any other menu id is ignored.
        /// </summary>
        private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
        {
            if (e.Id == "CL")
            {
                base.Close();
            }
            else if (e.Id == "UP")
            {
                this.Update();
            }
        }

        /// <summary>
        /// The preview is refreshed on every edit, but the Update item and the message label change
        /// only on the first edit after a load, a save or a revert, while valueChanged is false.
        /// </summary>
        private void value_Changed(object sender, EventArgs e)
        {
            this.postCardPreview1.PostCardConfig = this.ReadFormValue();
            if (!this.valueChanged)
            {
                this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
                this.messageKindLabel1.MessageTypeClear();
                this.valueChanged = true;
            }
        }

        /// <summary>
        /// Sender-name choices apply only when the sender name is printed; the designer starts this
        /// panel disabled until the checkbox is checked.
        /// </summary>
        private void printFromNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.fromNamePanel.Enabled = this.printFromNameCheckBox.Checked;
        }

        /// <summary>
        /// Only the control for the selected sender-name source is enabled. ReadFormValue likewise
        /// ignores the other source's value.
        /// </summary>
        private void employeeRadio_CheckedChanged(object sender, EventArgs e)
        {
            this.employeeCode.Enabled = this.employeeRadio.Checked;
        }

        private void freeNameRadio_CheckedChanged(object sender, EventArgs e)
        {
            this.fromFreeNameTextBox.Enabled = this.freeNameRadio.Checked;
        }

        /// <summary>
        /// Resets the controls to the built-in defaults without saving: middle font sizes, postcard
        /// kind "N", vertical text, honorific "様", sender address printed, sender name not printed,
        /// empty employee code and free name, "ＭＳ 明朝", and zero margins. Each assignment raises
        /// value_Changed, so the preview updates and Update becomes enabled whenever anything
        /// differed.
        /// </summary>
        private void standardButton_Click(object sender, EventArgs e)
        {
            this.toAddressFontSize.SetFontSize(FontSizeRadiControl.FontSizeType.Middle);
            this.toNameFontSize.SetFontSize(FontSizeRadiControl.FontSizeType.Middle);
            this.fromAddressFontSize.SetFontSize(FontSizeRadiControl.FontSizeType.Middle);
            this.fromShopNameFontSize.SetFontSize(FontSizeRadiControl.FontSizeType.Middle);
            this.fromNameFontSize.SetFontSize(FontSizeRadiControl.FontSizeType.Middle);
            this.postCardKindComboBox.SelectedValue = "N";
            this.directionVRadio.Checked = true;
            this.honorificTextBox.Text = "様";
            this.printFromAddressCheckBox.Checked = true;
            this.printFromNameCheckBox.Checked = false;
            this.employeeCode.Code = "";
            this.fromFreeNameTextBox.Text = "";
            this.addressFontComboBox.SelectedValue = "ＭＳ 明朝";
            this.topMarginNumeric.Value = new decimal(0);
            this.leftMarginNumeric.Value = new decimal(0);
        }

        /// <summary>
        /// Reloads the saved configuration into the controls. SetControlValue raises value_Changed,
        /// which enables Update and sets valueChanged, so both are cleared again afterwards to mark
        /// the form unedited.
        /// </summary>
        private void reverseButton_Click(object sender, EventArgs e)
        {
            this.SetControlValue();
            this.defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
            base.valueChanged = false;
        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        private void directionHRadio_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void honorificTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        private void label2_Click(object sender, EventArgs e)
        {
        }
    }
}
