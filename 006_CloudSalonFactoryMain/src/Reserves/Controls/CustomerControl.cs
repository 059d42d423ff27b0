/*
 * Shows the customer picked for a reservation or slip: code, name with sex, remark or phone, and
 * on slips a new-visit checkbox plus age and motive pickers for non-member customers. Customers
 * enter only through SetValue, which the easy-search, detail-search and customer-detail button
 * handlers call after their modal forms return a result. SetValue updates the labels, the
 * customer, customerCode and isFreeCustomer fields and the control height, then raises
 * CustomerChanged. Each handler raises SearchStart before its dialog and SearchEnd in a finally
 * block. Hosts set IsSlip and call Initialize, then read the choice back through CustomerCode,
 * CustomerKind, NewKind, AgeCode, MotiveCode and GetCustomer.
 */
namespace Cloud.SalonFactory.Main.Reserves.Controls
{
    using Cloud.SalonFactory.Client.Controls;
    using Cloud.SalonFactory.Client.Data.DAO;
    using Cloud.SalonFactory.Client.Data.DTO;
    using Cloud.SalonFactory.Client.Sys;
    using Cloud.SalonFactory.Common.Sys;
    using Cloud.SalonFactory.Common.Types;
    using Cloud.SalonFactory.Main.Customers;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Point = System.Drawing.Point;

    public class CustomerControl : UserControl
    {
        private IContainer components;
        private Cloud.SalonFactory.Client.Controls.Line line3;
        private Cloud.SalonFactory.Client.Controls.Line line1;
        private Label codeTitleLabel;
        private Label customerRemarkTitleLabel;
        private Label label19;
        private Cloud.SalonFactory.Client.Controls.Line line4;
        private Label label3;
        private CheckBox newKindCheckBox;
        private Cloud.SalonFactory.Client.Controls.Line line5;
        private Label label1;
        private Label label5;
        private Cloud.SalonFactory.Client.Controls.CommonNameControl motiveControl;
        private ButtonSS customerDetailButton;
        private Cloud.SalonFactory.Client.Controls.CommonNameControl ageControl;
        private Frame2 frame21;
        private ToolTipLabel customerRemarkLabel;
        private Panel ageAndMotivePanel;
        private Panel newKindPanel;
        private ToolTipLabel customerCodeLabel;
        private ToolTipLabel customerNameLabel;
        private Cloud.SalonFactory.Client.Controls.Line line2;
        private Cloud.SalonFactory.Client.Controls.SearchImageButton detailSearchButton;
        private EasySearchButton easySearchButton;
        /// <summary>
        /// Set from the easy-search result and reset to false by detail search; while true,
        /// SetValue keeps the customer-detail button hidden.
        /// </summary>
        private bool isCustomerInsert;
        private CustomerKind customerKind = CustomerKind.Fix;
        private bool isFreeCustomer;
        private string customerCode = "";
        private bool isSlip;
        /// <summary>
        /// Passed into each easy search and replaced by the array that search returns, so the value
        /// carries over from one easy search to the next.
        /// </summary>
        private LatestNumber[] latestNumbers;
        public event EventHandler ValueChanged;
        public event EventHandler CustomerChanged;
        /// <summary>
        /// SearchStart and SearchEnd bracket every dialog the buttons open, and SearchEnd fires
        /// even if the dialog code throws, so a host can pair them to lock and unlock its own UI.
        /// </summary>
        public event EventHandler SearchStart;
        public event EventHandler SearchEnd;
        private Cloud.SalonFactory.Client.Data.DTO.Customer customer;
        private ToolTip toolTip;

        protected override void Dispose(bool disposing)
        {
            // components is assigned in the constructor, not in InitializeComponent, and owns the
            // tooltip, so disposing it also releases the tooltip.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomerControl));
            this.frame21 = new Frame2();
            this.detailSearchButton = new Cloud.SalonFactory.Client.Controls.SearchImageButton();
            this.easySearchButton = new EasySearchButton();
            this.customerCodeLabel = new ToolTipLabel();
            this.customerNameLabel = new ToolTipLabel();
            this.ageAndMotivePanel = new Panel();
            this.line2 = new Cloud.SalonFactory.Client.Controls.Line();
            this.ageControl = new Cloud.SalonFactory.Client.Controls.CommonNameControl();
            this.label5 = new Label();
            this.label1 = new Label();
            this.line5 = new Cloud.SalonFactory.Client.Controls.Line();
            this.motiveControl = new Cloud.SalonFactory.Client.Controls.CommonNameControl();
            this.newKindPanel = new Panel();
            this.newKindCheckBox = new CheckBox();
            this.line4 = new Cloud.SalonFactory.Client.Controls.Line();
            this.label3 = new Label();
            this.customerRemarkLabel = new ToolTipLabel();
            this.label19 = new Label();
            this.customerRemarkTitleLabel = new Label();
            this.codeTitleLabel = new Label();
            this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
            this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
            this.customerDetailButton = new ButtonSS();
            ((ISupportInitialize)(this.frame21)).BeginInit();
            this.frame21.SuspendLayout();
            ((ISupportInitialize)(this.detailSearchButton)).BeginInit();
            ((ISupportInitialize)(this.easySearchButton)).BeginInit();
            this.ageAndMotivePanel.SuspendLayout();
            this.newKindPanel.SuspendLayout();
            ((ISupportInitialize)(this.customerDetailButton)).BeginInit();
            this.SuspendLayout();
            // 
            // frame21
            // 
            this.frame21.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.frame21.BackColor = Color.White;
            this.frame21.BackgroundImage = (Image)resources.GetObject("frame21.BackgroundImage");
            this.frame21.BackgroundImageLayout = ImageLayout.None;
            this.frame21.Controls.Add(this.detailSearchButton);
            this.frame21.Controls.Add(this.easySearchButton);
            this.frame21.Controls.Add(this.customerCodeLabel);
            this.frame21.Controls.Add(this.customerNameLabel);
            this.frame21.Controls.Add(this.ageAndMotivePanel);
            this.frame21.Controls.Add(this.newKindPanel);
            this.frame21.Controls.Add(this.customerRemarkLabel);
            this.frame21.Controls.Add(this.label19);
            this.frame21.Controls.Add(this.customerRemarkTitleLabel);
            this.frame21.Controls.Add(this.codeTitleLabel);
            this.frame21.Controls.Add(this.line1);
            this.frame21.Controls.Add(this.line3);
            this.frame21.Controls.Add(this.customerDetailButton);
            this.frame21.Location = new Point(0, 0);
            this.frame21.Name = "frame21";
            this.frame21.Size = new Size(398, 169);
            this.frame21.TabIndex = 0;
            // 
            // detailSearchButton
            // 
            this.detailSearchButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ((Cloud.SalonFactory.Client.Controls.Button)this.detailSearchButton).ForeImage = null;
            this.detailSearchButton.Location = new Point(285, 67);
            this.detailSearchButton.Name = "detailSearchButton";
            this.detailSearchButton.Size = new Size(102, 32);
            this.detailSearchButton.Space = 20;
            ((Cloud.SalonFactory.Client.Controls.ButtonBase)this.detailSearchButton).TabIndex = 12;
            ((Cloud.SalonFactory.Client.Controls.Button)this.detailSearchButton).Text = "詳細検索";
            this.detailSearchButton.Click += new EventHandler(this.detailSearchButton_Click);
            // 
            // easySearchButton
            // 
            this.easySearchButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.easySearchButton.DefaultImage = (Image)resources.GetObject("easySearchButton.DefaultImage");
            this.easySearchButton.DisableImage = (Image)resources.GetObject("easySearchButton.DisableImage");
            this.easySearchButton.FocusImage = (Image)resources.GetObject("easySearchButton.FocusImage");
            this.easySearchButton.Location = new Point(285, 11);
            this.easySearchButton.Name = "easySearchButton";
            this.easySearchButton.Size = new Size(102, 54);
            this.easySearchButton.TabIndex = 11;
            this.easySearchButton.Text = "かんたん検索";
            this.easySearchButton.Click += new EventHandler(this.easySearchButton_Click);
            // 
            // customerCodeLabel
            // 
            this.customerCodeLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.customerCodeLabel.AutoEllipsis = true;
            this.customerCodeLabel.AutoSize = true;
            this.customerCodeLabel.BackColor = Color.White;
            ((ColorLabel)this.customerCodeLabel).BackColorProperty = SystemColors.Window;
            ((ColorLabel)this.customerCodeLabel).BackColorType = default(ColorLabel.BackColorTypes);
            this.customerCodeLabel.ForeColor = Color.FromArgb(88, 37, 3);
            ((ColorLabel)this.customerCodeLabel).ForeColorProperty = SystemColors.ControlText;
            ((ColorLabel)this.customerCodeLabel).ForeColorType = default(ColorLabel.ForeColorTypes);
            this.customerCodeLabel.Location = new Point(101, 16);
            this.customerCodeLabel.MaximumSize = new Size(173, 12);
            this.customerCodeLabel.Name = "customerCodeLabel";
            this.customerCodeLabel.Size = new Size(59, 12);
            this.customerCodeLabel.TabIndex = 1;
            this.customerCodeLabel.Text = "000000000";
            this.customerCodeLabel.UseMnemonic = false;
            ((WordWrapLabel)this.customerCodeLabel).WordWrap = false;
            // 
            // customerNameLabel
            // 
            this.customerNameLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.customerNameLabel.AutoEllipsis = true;
            this.customerNameLabel.AutoSize = true;
            this.customerNameLabel.BackColor = Color.White;
            ((ColorLabel)this.customerNameLabel).BackColorProperty = SystemColors.Window;
            ((ColorLabel)this.customerNameLabel).BackColorType = default(ColorLabel.BackColorTypes);
            this.customerNameLabel.ForeColor = Color.FromArgb(88, 37, 3);
            ((ColorLabel)this.customerNameLabel).ForeColorProperty = SystemColors.ControlText;
            ((ColorLabel)this.customerNameLabel).ForeColorType = default(ColorLabel.ForeColorTypes);
            this.customerNameLabel.Location = new Point(101, 39);
            this.customerNameLabel.MaximumSize = new Size(173, 12);
            this.customerNameLabel.Name = "customerNameLabel";
            this.customerNameLabel.Size = new Size(108, 12);
            this.customerNameLabel.TabIndex = 4;
            this.customerNameLabel.Text = "customerNameLabel";
            ((WordWrapLabel)this.customerNameLabel).WordWrap = false;
            // 
            // ageAndMotivePanel
            // 
            this.ageAndMotivePanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ageAndMotivePanel.Controls.Add(this.line2);
            this.ageAndMotivePanel.Controls.Add(this.ageControl);
            this.ageAndMotivePanel.Controls.Add(this.label5);
            this.ageAndMotivePanel.Controls.Add(this.label1);
            this.ageAndMotivePanel.Controls.Add(this.line5);
            this.ageAndMotivePanel.Controls.Add(this.motiveControl);
            this.ageAndMotivePanel.Location = new Point(13, 104);
            this.ageAndMotivePanel.Name = "ageAndMotivePanel";
            this.ageAndMotivePanel.Size = new Size(317, 51);
            this.ageAndMotivePanel.TabIndex = 10;
            // 
            // line2
            // 
            this.line2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.line2.Location = new Point(81, 0);
            this.line2.Name = "line2";
            this.line2.Size = new Size(236, 1);
            this.line2.TabIndex = 0;
            this.line2.Text = "line2";
            // 
            // ageControl
            // 
            this.ageControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ageControl.Code = "";
            this.ageControl.Location = new Point(90, 3);
            this.ageControl.Name = "ageControl";
            this.ageControl.Size = new Size(224, 20);
            this.ageControl.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new Point(0, 8);
            this.label5.Name = "label5";
            this.label5.Size = new Size(31, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "年代";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new Point(0, 33);
            this.label1.Name = "label1";
            this.label1.Size = new Size(57, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "来店動機";
            // 
            // line5
            // 
            this.line5.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.line5.Location = new Point(81, 25);
            this.line5.Name = "line5";
            this.line5.Size = new Size(236, 1);
            this.line5.TabIndex = 3;
            this.line5.Text = "line5";
            // 
            // motiveControl
            // 
            this.motiveControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.motiveControl.Code = "";
            this.motiveControl.Location = new Point(90, 28);
            this.motiveControl.Name = "motiveControl";
            this.motiveControl.Size = new Size(224, 20);
            this.motiveControl.TabIndex = 5;
            // 
            // newKindPanel
            // 
            this.newKindPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.newKindPanel.Controls.Add(this.newKindCheckBox);
            this.newKindPanel.Controls.Add(this.line4);
            this.newKindPanel.Controls.Add(this.label3);
            this.newKindPanel.Location = new Point(13, 79);
            this.newKindPanel.Name = "newKindPanel";
            this.newKindPanel.Size = new Size(266, 25);
            this.newKindPanel.TabIndex = 9;
            // 
            // newKindCheckBox
            // 
            this.newKindCheckBox.AutoSize = true;
            this.newKindCheckBox.Location = new Point(90, 6);
            this.newKindCheckBox.Name = "newKindCheckBox";
            this.newKindCheckBox.Size = new Size(72, 16);
            this.newKindCheckBox.TabIndex = 2;
            this.newKindCheckBox.Text = "新規来店";
            this.newKindCheckBox.TextAlign = ContentAlignment.BottomLeft;
            this.newKindCheckBox.UseVisualStyleBackColor = true;
            // 
            // line4
            // 
            this.line4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.line4.Location = new Point(81, 1);
            this.line4.Name = "line4";
            this.line4.Size = new Size(185, 1);
            this.line4.TabIndex = 0;
            this.line4.Text = "line4";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new Point(0, 8);
            this.label3.Name = "label3";
            this.label3.Size = new Size(57, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "新規区分";
            // 
            // customerRemarkLabel
            // 
            this.customerRemarkLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.customerRemarkLabel.AutoEllipsis = true;
            this.customerRemarkLabel.AutoSize = true;
            this.customerRemarkLabel.BackColor = Color.White;
            ((ColorLabel)this.customerRemarkLabel).BackColorProperty = SystemColors.Window;
            ((ColorLabel)this.customerRemarkLabel).BackColorType = default(ColorLabel.BackColorTypes);
            this.customerRemarkLabel.ForeColor = Color.FromArgb(88, 37, 3);
            ((ColorLabel)this.customerRemarkLabel).ForeColorProperty = SystemColors.ControlText;
            ((ColorLabel)this.customerRemarkLabel).ForeColorType = default(ColorLabel.ForeColorTypes);
            this.customerRemarkLabel.Location = new Point(101, 64);
            this.customerRemarkLabel.MaximumSize = new Size(173, 12);
            this.customerRemarkLabel.Name = "customerRemarkLabel";
            this.customerRemarkLabel.Size = new Size(118, 12);
            this.customerRemarkLabel.TabIndex = 8;
            this.customerRemarkLabel.Text = "customerRemarkLabel";
            ((WordWrapLabel)this.customerRemarkLabel).WordWrap = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label19.Location = new Point(13, 39);
            this.label19.Name = "label19";
            this.label19.Size = new Size(44, 12);
            this.label19.TabIndex = 3;
            this.label19.Text = "顧客名";
            // 
            // customerRemarkTitleLabel
            // 
            this.customerRemarkTitleLabel.AutoSize = true;
            this.customerRemarkTitleLabel.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.customerRemarkTitleLabel.Location = new Point(13, 64);
            this.customerRemarkTitleLabel.Name = "customerRemarkTitleLabel";
            this.customerRemarkTitleLabel.Size = new Size(57, 12);
            this.customerRemarkTitleLabel.TabIndex = 7;
            this.customerRemarkTitleLabel.Text = "注意事項";
            // 
            // codeTitleLabel
            // 
            this.codeTitleLabel.AutoSize = true;
            this.codeTitleLabel.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.codeTitleLabel.Location = new Point(13, 16);
            this.codeTitleLabel.Name = "codeTitleLabel";
            this.codeTitleLabel.Size = new Size(77, 12);
            this.codeTitleLabel.TabIndex = 0;
            this.codeTitleLabel.Text = "システムコード";
            // 
            // line1
            // 
            this.line1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.line1.Location = new Point(94, 32);
            this.line1.Name = "line1";
            this.line1.Size = new Size(184, 1);
            this.line1.TabIndex = 2;
            this.line1.Text = "line1";
            // 
            // line3
            // 
            this.line3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.line3.Location = new Point(94, 57);
            this.line3.Name = "line3";
            this.line3.Size = new Size(185, 1);
            this.line3.TabIndex = 6;
            this.line3.Text = "line3";
            // 
            // customerDetailButton
            // 
            this.customerDetailButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.customerDetailButton.Location = new Point(214, 11);
            this.customerDetailButton.Name = "customerDetailButton";
            this.customerDetailButton.Size = new Size(62, 20);
            ((Cloud.SalonFactory.Client.Controls.ButtonBase)this.customerDetailButton).TabIndex = 5;
            ((Control)this.customerDetailButton).Text = "顧客詳細";
            this.customerDetailButton.Click += new EventHandler(this.customerDetailButton_Click);
            // 
            // CustomerControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.frame21);
            this.Name = "CustomerControl";
            this.Size = new Size(398, 169);
            ((ISupportInitialize)(this.frame21)).EndInit();
            this.frame21.ResumeLayout(false);
            this.frame21.PerformLayout();
            ((ISupportInitialize)(this.detailSearchButton)).EndInit();
            ((ISupportInitialize)(this.easySearchButton)).EndInit();
            this.ageAndMotivePanel.ResumeLayout(false);
            this.ageAndMotivePanel.PerformLayout();
            this.newKindPanel.ResumeLayout(false);
            this.newKindPanel.PerformLayout();
            ((ISupportInitialize)(this.customerDetailButton)).EndInit();
            this.ResumeLayout(false);
        }

        public CustomerControl()
        {
            this.InitializeComponent();
            // Created only after InitializeComponent has run; the tooltip below is registered with
            // it so Dispose can reach it.
            this.components = new Container();
            this.toolTip = new ToolTip(this.components);
            // All delays are zero because the tooltip is never shown on hover timing; ShowToolTip
            // displays it explicitly with its own duration.
            this.toolTip.AutomaticDelay = 0;
            this.toolTip.AutoPopDelay = 0;
            this.toolTip.InitialDelay = 0;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 0;
            this.toolTip.ToolTipIcon = ToolTipIcon.Info;
            this.ageControl.SetKind(new CommonNameKind("AG"));
            this.motiveControl.SetKind(new CommonNameKind("MO"));
            // Hidden at start; SetValue shows it only for a non-member customer while IsSlip is
            // true.
            this.ageAndMotivePanel.Visible = false;
            this.SetEvent();
        }

        public string CustomerCode
        {
            get
            {
                return this.customerCode;
            }
        }

        public bool IsFreeCustomer
        {
            get
            {
                return this.isFreeCustomer;
            }
        }

        public bool IsCustomerInsert
        {
            get
            {
                return this.isCustomerInsert;
            }
        }

        public bool IsSlip
        {
            get
            {
                return this.isSlip;
            }
            set
            {
                this.isSlip = value;
                // The new-visit row is shown only on slips, and the height is adjusted to match.
                this.newKindPanel.Visible = this.isSlip;
                if (this.isSlip)
                {
                    // The slip height leaves out the age/motive panel; with the designer panel
                    // height of 51 this gives 0xac − 51 = 172 − 51 = 121, against 122 for a
                    // non-slip.
                    this.Height = 0xac - this.ageAndMotivePanel.Height;
                }
                else
                {
                    this.Height = 0x7a;
                }
            }
        }

        public LatestNumber[] LatestNumbers
        {
            get
            {
                return this.latestNumbers;
            }
        }

        /// <summary>
        /// Every visible field feeds the single ValueChanged event, so SetValue, which rewrites
        /// several labels, can raise ValueChanged several times per call.
        /// </summary>
        private void SetEvent()
        {
            this.customerCodeLabel.TextChanged += new EventHandler(this.value_Changed);
            this.customerNameLabel.TextChanged += new EventHandler(this.value_Changed);
            this.customerRemarkLabel.TextChanged += new EventHandler(this.value_Changed);
            this.newKindCheckBox.CheckedChanged += new EventHandler(this.value_Changed);
            this.ageControl.SelectedValueChanged += new EventHandler(this.value_Changed);
            this.motiveControl.SelectedValueChanged += new EventHandler(this.value_Changed);
        }

        private void value_Changed(object sender, EventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Takes one of three paths: null clears the display, a non-empty CustomerCode is shown as
        /// a member, and an empty code is shown as a non-member with the phone number in place of
        /// the remark.
        /// </summary>
        public void SetValue(Cloud.SalonFactory.Client.Data.DTO.Customer customer, bool checkIsNew)
        {
            // The null path raises no CustomerChanged, and it leaves isFreeCustomer and
            // isCustomerInsert as they were.
            if (customer == null)
            {
                this.customerCodeLabel.Text = "";
                this.customerNameLabel.Text = "";
                this.customerRemarkLabel.Text = "";
                this.customerRemarkTitleLabel.Text = "注意事項";
                this.customerCode = "";
                this.customerDetailButton.Visible = false;
                this.customer = null;
                this.newKindCheckBox.Checked = false;
                this.motiveControl.Code = "";
                this.ageControl.Code = "";
                if (this.isSlip)
                {
                    this.ageAndMotivePanel.Visible = false;
                    this.newKindPanel.Visible = true;
                    this.Height = 0xac - this.ageAndMotivePanel.Height;
                }
            }
            else
            {
                // An empty CustomerCode marks a non-member (free) customer.
                if (customer.CustomerCode != "")
                {
                    this.customerCodeLabel.Text = customer.GetIdentifyCode();
                    this.customerRemarkTitleLabel.Text = "注意事項";
                    this.customerRemarkLabel.Text = customer.IsDeleted ? "削除されました" : customer.Remark;
                    // The detail button appears only for a customer whose registration kind is
                    // empty, who is not deleted, and who was not just inserted through easy
                    // search.
                    if ((customer.CustomerRegKind.Kind == "") && (!customer.IsDeleted && !this.isCustomerInsert))
                    {
                        this.customerDetailButton.Visible = true;
                    }
                    else
                    {
                        this.customerDetailButton.Visible = false;
                    }
                    this.ageControl.Visible = false;
                    this.motiveControl.Visible = false;
                    this.customerCode = customer.CustomerCode;
                    this.isFreeCustomer = false;
                    // The database new-visit check runs only on slips and only when checkIsNew is
                    // true; it overwrites any checkbox value set earlier by
                    // easySearchButton_Click.
                    if (this.isSlip && checkIsNew)
                    {
                        this.newKindCheckBox.Checked = SlipDao.Create().IsNew(customer.CustomerCode);
                        this.ageAndMotivePanel.Visible = false;
                        this.newKindPanel.Visible = true;
                        this.Height = 0xac - this.ageAndMotivePanel.Height;
                    }
                }
                else
                {
                    this.customerCodeLabel.Text = "非会員";
                    this.customerRemarkTitleLabel.Text = "電話番号";
                    // The remark label is reused to show the telephone number, and the title above
                    // is switched to match.
                    this.customerRemarkLabel.Text = customer.Tel.ToString();
                    this.customerDetailButton.Visible = false;
                    this.ageControl.Visible = true;
                    this.motiveControl.Visible = true;
                    this.customerCode = "";
                    this.isFreeCustomer = true;
                    // A non-member on a slip gets the full height of 0xac (172) so the age and
                    // motive pickers fit.
                    if (this.isSlip)
                    {
                        this.ageAndMotivePanel.Visible = true;
                        this.newKindPanel.Visible = true;
                        this.Height = 0xac;
                    }
                }
                // A deleted customer shows fixed text instead of the name, and the sex name is
                // added in parentheses otherwise.
                this.customerNameLabel.Text = customer.IsDeleted ? "削除" : (customer.Name.ToString() + "(" + customer.SexKind.Name + ")");
                this.customer = customer;
                // Raised after the customer field is stored, so handlers reading GetCustomer see
                // the new customer.
                if (this.CustomerChanged != null)
                {
                    this.CustomerChanged(this, EventArgs.Empty);
                }
            }
        }

        public void Initialize()
        {
            // Chooses the code caption from the user configuration; call it after that
            // configuration is loaded, because the constructor does not.
            this.codeTitleLabel.Text = Cloud.SalonFactory.Client.Sys.ResourceManager.UserConfig.Customer.UseMemberCode ? "会員コード" : "システムコード";
        }

        public NewKind NewKind
        {
            get
            {
                if (this.newKindCheckBox.Checked)
                {
                    return NewKind.New;
                }
                return NewKind.Normal;
            }
            set
            {
                // Compares Kind codes rather than instances, so any NewKind whose code equals
                // NewKind.New counts as checked.
                this.newKindCheckBox.Checked = value.Kind == NewKind.New.Kind;
            }
        }

        public CustomerKind CustomerKind
        {
            get
            {
                // Derived from isFreeCustomer on each read, so it follows the most recent non-null
                // SetValue.
                if (!this.IsFreeCustomer)
                {
                    return CustomerKind.Fix;
                }
                return CustomerKind.Free;
            }
        }

        public string MotiveCode
        {
            get
            {
                return this.motiveControl.Code;
            }
            set
            {
                this.motiveControl.Code = value;
            }
        }

        public string AgeCode
        {
            get
            {
                return this.ageControl.Code;
            }
            set
            {
                this.ageControl.Code = value;
            }
        }

        public Cloud.SalonFactory.Client.Data.DTO.Customer GetCustomer()
        {
            return this.customer;
        }

        /// <summary>
        /// A null customer fails validation and shows the error balloon on this control itself,
        /// which also takes focus.
        /// </summary>
        public bool IsValueCorrect()
        {
            if (this.customer == null)
            {
                this.ShowToolTip(this);
                return false;
            }
            return true;
        }

        private void ShowToolTip(Control control)
        {
            this.toolTip.ToolTipTitle = "未選択エラー";
            this.toolTip.SetToolTip(control, "顧客を選択してください");
            // The balloon disappears after 0x3e8 = 1000 milliseconds.
            this.toolTip.Show("顧客を選択してください", control, 0x3e8);
            control.Focus();
        }

        private void customerSearchButton_Click(object sender, EventArgs e)
        {
            if (this.SearchStart != null)
            {
                this.SearchStart(this, EventArgs.Empty);
            }
            try
            {
                CustomerInfoForm form = new CustomerInfoForm(CustomerInfoForm.FormMode.Select);
                form.ShowDialog();
                if (form.Result != DetailResult.Cancel)
                {
                    this.SetValue(form.Customer, true);
                }
            }
            finally
            {
                if (this.SearchEnd != null)
                {
                    this.SearchEnd(this, EventArgs.Empty);
                }
            }
        }

        private void customerDetailButton_Click(object sender, EventArgs e)
        {
            if (this.SearchStart != null)
            {
                this.SearchStart(this, EventArgs.Empty);
            }
            try
            {
                CustomerDao dao = CustomerDao.Create();
                // Reloads the customer by code rather than reusing the cached object; the button
                // is only visible after SetValue stored a member customer, so this.customer is set
                // here.
                Cloud.SalonFactory.Client.Data.DTO.Customer customer = dao.GetCustomer(this.customer.CustomerCode);
                if (dao.IsError())
                {
                    // SearchError handles the error kinds it recognises; for any other error a
                    // generic message is shown.
                    if (!SalonFactoryFormBase.SearchError(dao))
                    {
                        SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    }
                }
                else
                {
                    if (customer == null)
                    {
                        SalonFactoryCommon.MessageError("顧客情報が見つかりません");
                    }
                    else
                    {
                        CustomerDetailForm form = new CustomerDetailForm(DetailMode.Info, customer, EntranceMode.OtherDetail);
                        form.ShowDialog();
                        // Whatever the detail form returns, except on Cancel, replaces the
                        // displayed customer.
                        if (form.Result != DetailResult.Cancel)
                        {
                            this.SetValue(form.Customer, true);
                        }
                    }
                }
            }
            finally
            {
                if (this.SearchEnd != null)
                {
                    this.SearchEnd(this, EventArgs.Empty);
                }
            }
        }

        private void easySearchButton_Click(object sender, EventArgs e)
        {
            if (this.SearchStart != null)
            {
                this.SearchStart(this, EventArgs.Empty);
            }
            try
            {
                Messenger messenger = new Messenger();
                EasyCustomerSearchForm form = new EasyCustomerSearchForm(messenger, this.isSlip, this.latestNumbers);
                form.ShowDialog();
                if (form.Result == DetailResult.Selected)
                {
                    // The form is expected to leave a three-element object[] of customer, insert
                    // flag and latest numbers; when Data is null, a blank Customer, false and null
                    // are used instead.
                    object[] objArray = ((messenger.Data != null) ? (messenger.Data as object[]) : new object[] { new Cloud.SalonFactory.Client.Data.DTO.Customer(), false, null });
                    this.isCustomerInsert = (bool)objArray[1];
                    // The checkbox first mirrors the insert flag; SetValue may then overwrite it
                    // with the database new-visit result on slips.
                    this.newKindCheckBox.Checked = this.isCustomerInsert;
                    this.latestNumbers = objArray[2] as LatestNumber[];
                    this.SetValue(objArray[0] as Cloud.SalonFactory.Client.Data.DTO.Customer, true);
                }
            }
            finally
            {
                if (this.SearchEnd != null)
                {
                    this.SearchEnd(this, EventArgs.Empty);
                }
            }
        }

        private void detailSearchButton_Click(object sender, EventArgs e)
        {
            if (this.SearchStart != null)
            {
                this.SearchStart(this, EventArgs.Empty);
            }
            try
            {
                Cloud.SalonFactory.Client.Data.DTO.Customer customer = new Cloud.SalonFactory.Client.Data.DTO.Customer();
                CustomerInfoForm form = new CustomerInfoForm(CustomerInfoForm.PanelMode.Easy, CustomerInfoForm.FormMode.Select, customer);
                form.ShowDialog();
                if (form.Result == DetailResult.Selected)
                {
                    // A customer picked through detail search was not just inserted, so the flag
                    // is cleared and the detail button can appear again.
                    this.isCustomerInsert = false;
                    customer = form.Customer;
                    this.SetValue(customer, true);
                }
            }
            finally
            {
                if (this.SearchEnd != null)
                {
                    this.SearchEnd(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // AutoSize is turned off and back on around the change so the new MaximumSize takes
            // effect on the auto-sized label.
            this.customerNameLabel.AutoSize = false;
            // Limits the text to end at line3's right edge; with the designer layout that is 94 +
            // 185 − 101 = 178 pixels, so long names show an ellipsis instead of running under the
            // buttons.
            this.customerNameLabel.MaximumSize = new Size(this.line3.Right - this.customerNameLabel.Left, 12);
            this.customerNameLabel.AutoSize = true;
            this.customerRemarkLabel.AutoSize = false;
            this.customerRemarkLabel.MaximumSize = new Size(this.line3.Right - this.customerRemarkLabel.Left, 12);
            this.customerRemarkLabel.AutoSize = true;
        }
    }
}
