namespace Cloud.SalonFactory.Main.Slips.Controls
{
    partial class MoneyKindControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.moneyOnlyRadio = new System.Windows.Forms.RadioButton();
            this.notMoneyOnlyRadio = new System.Windows.Forms.RadioButton();
            this.moneyKindPanel = new System.Windows.Forms.Panel();
            this.tenThousand = new MoneyNumberNumeric();
            this.remarkTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.one = new MoneyNumberNumeric();
            this.note = new Cloud.SalonFactory.Client.Controls.Numeric();
            this.five = new MoneyNumberNumeric();
            this.ten = new MoneyNumberNumeric();
            this.fiveThousand = new MoneyNumberNumeric();
            this.fifty = new MoneyNumberNumeric();
            this.twoThousand = new MoneyNumberNumeric();
            this.hundred = new MoneyNumberNumeric();
            this.thousand = new MoneyNumberNumeric();
            this.fiveHundred = new MoneyNumberNumeric();
            this.moneyOnlyNumeric = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.label1 = new System.Windows.Forms.Label();
            this.moneyKindPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(89, 96);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(11, 12);
            this.label19.TabIndex = 88;
            this.label19.Text = "\\";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(1, 123);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(22, 12);
            this.label16.TabIndex = 75;
            this.label16.Text = "メモ";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(1, 96);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(72, 12);
            this.label15.TabIndex = 74;
            this.label15.Text = "その他金券等";
            // 
            // moneyOnlyRadio
            // 
            this.moneyOnlyRadio.AutoSize = true;
            this.moneyOnlyRadio.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.moneyOnlyRadio.Location = new System.Drawing.Point(3, 153);
            this.moneyOnlyRadio.Name = "moneyOnlyRadio";
            this.moneyOnlyRadio.Size = new System.Drawing.Size(98, 16);
            this.moneyOnlyRadio.TabIndex = 100;
            this.moneyOnlyRadio.TabStop = true;
            this.moneyOnlyRadio.Text = "合計のみ入力";
            this.moneyOnlyRadio.UseVisualStyleBackColor = true;
            this.moneyOnlyRadio.CheckedChanged += new System.EventHandler(this.kindRadio_CheckedChanged);
            // 
            // notMoneyOnlyRadio
            // 
            this.notMoneyOnlyRadio.AutoSize = true;
            this.notMoneyOnlyRadio.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.notMoneyOnlyRadio.Location = new System.Drawing.Point(3, 3);
            this.notMoneyOnlyRadio.Name = "notMoneyOnlyRadio";
            this.notMoneyOnlyRadio.Size = new System.Drawing.Size(98, 16);
            this.notMoneyOnlyRadio.TabIndex = 99;
            this.notMoneyOnlyRadio.TabStop = true;
            this.notMoneyOnlyRadio.Text = "種類毎に入力";
            this.notMoneyOnlyRadio.UseVisualStyleBackColor = true;
            this.notMoneyOnlyRadio.CheckedChanged += new System.EventHandler(this.kindRadio_CheckedChanged);
            // 
            // moneyKindPanel
            // 
            this.moneyKindPanel.Controls.Add(this.tenThousand);
            this.moneyKindPanel.Controls.Add(this.label15);
            this.moneyKindPanel.Controls.Add(this.label16);
            this.moneyKindPanel.Controls.Add(this.remarkTextBox);
            this.moneyKindPanel.Controls.Add(this.one);
            this.moneyKindPanel.Controls.Add(this.note);
            this.moneyKindPanel.Controls.Add(this.five);
            this.moneyKindPanel.Controls.Add(this.label19);
            this.moneyKindPanel.Controls.Add(this.ten);
            this.moneyKindPanel.Controls.Add(this.fiveThousand);
            this.moneyKindPanel.Controls.Add(this.fifty);
            this.moneyKindPanel.Controls.Add(this.twoThousand);
            this.moneyKindPanel.Controls.Add(this.hundred);
            this.moneyKindPanel.Controls.Add(this.thousand);
            this.moneyKindPanel.Controls.Add(this.fiveHundred);
            this.moneyKindPanel.Location = new System.Drawing.Point(117, 1);
            this.moneyKindPanel.Name = "moneyKindPanel";
            this.moneyKindPanel.Size = new System.Drawing.Size(576, 142);
            this.moneyKindPanel.TabIndex = 102;
            // 
            // tenThousand
            // 
            this.tenThousand.Count = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tenThousand.Location = new System.Drawing.Point(2, 0);
            this.tenThousand.Name = "tenThousand";
            this.tenThousand.Size = new System.Drawing.Size(283, 20);
            this.tenThousand.TabIndex = 89;
            this.tenThousand.ThisMoneyKind = MoneyKind.TenThousand;
            this.tenThousand.ValueChanged += new System.EventHandler(this.money_ValueChanged);
            // 
            // remarkTextBox
            // 
            this.remarkTextBox.Location = new System.Drawing.Point(29, 116);
            this.remarkTextBox.Name = "remarkTextBox";
            this.remarkTextBox.Size = new System.Drawing.Size(256, 19);
            this.remarkTextBox.TabIndex = 76;
            this.remarkTextBox.TextChanged += new System.EventHandler(this.remarkTextBox_TextChanged);
            // 
            // one
            // 
            this.one.Count = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.one.Location = new System.Drawing.Point(291, 115);
            this.one.Name = "one";
            this.one.Size = new System.Drawing.Size(283, 20);
            this.one.TabIndex = 98;
            this.one.ThisMoneyKind = MoneyKind.One;
            this.one.ValueChanged += new System.EventHandler(this.money_ValueChanged);
            // 
            // note
            // 
            this.note.AllowEmpty = false;
            this.note.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.note.Location = new System.Drawing.Point(100, 92);
            this.note.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.note.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.note.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.note.Name = "note";
            this.note.Size = new System.Drawing.Size(185, 20);
            this.note.TabIndex = 87;
            this.note.Text = "numeric1";
            this.note.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.note.ValueChanged += new System.EventHandler(noteMoneyNumeric_ValueChanged);
            // 
            // five
            // 
            this.five.Count = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.five.Location = new System.Drawing.Point(291, 92);
            this.five.Name = "five";
            this.five.Size = new System.Drawing.Size(283, 20);
            this.five.TabIndex = 97;
            this.five.ThisMoneyKind = MoneyKind.Five;
            this.five.ValueChanged += new System.EventHandler(this.money_ValueChanged);
            // 
            // ten
            // 
            this.ten.Count = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ten.Location = new System.Drawing.Point(291, 69);
            this.ten.Name = "ten";
            this.ten.Size = new System.Drawing.Size(283, 20);
            this.ten.TabIndex = 96;
            this.ten.ThisMoneyKind = MoneyKind.Ten;
            this.ten.ValueChanged += new System.EventHandler(this.money_ValueChanged);
            // 
            // fiveThousand
            // 
            this.fiveThousand.Count = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fiveThousand.Location = new System.Drawing.Point(2, 23);
            this.fiveThousand.Name = "fiveThousand";
            this.fiveThousand.Size = new System.Drawing.Size(283, 20);
            this.fiveThousand.TabIndex = 90;
            this.fiveThousand.ThisMoneyKind = MoneyKind.FiveThousand;
            this.fiveThousand.ValueChanged += new System.EventHandler(this.money_ValueChanged);
            // 
            // fifty
            // 
            this.fifty.Count = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fifty.Location = new System.Drawing.Point(291, 46);
            this.fifty.Name = "fifty";
            this.fifty.Size = new System.Drawing.Size(283, 20);
            this.fifty.TabIndex = 95;
            this.fifty.ThisMoneyKind = MoneyKind.Fifty;
            this.fifty.ValueChanged += new System.EventHandler(this.money_ValueChanged);
            // 
            // twoThousand
            // 
            this.twoThousand.Count = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.twoThousand.Location = new System.Drawing.Point(2, 46);
            this.twoThousand.Name = "twoThousand";
            this.twoThousand.Size = new System.Drawing.Size(283, 20);
            this.twoThousand.TabIndex = 91;
            this.twoThousand.ThisMoneyKind = MoneyKind.TwoThousand;
            this.twoThousand.ValueChanged += new System.EventHandler(this.money_ValueChanged);
            // 
            // hundred
            // 
            this.hundred.Count = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.hundred.Location = new System.Drawing.Point(291, 23);
            this.hundred.Name = "hundred";
            this.hundred.Size = new System.Drawing.Size(283, 20);
            this.hundred.TabIndex = 94;
            this.hundred.ThisMoneyKind = MoneyKind.Hundred;
            this.hundred.ValueChanged += new System.EventHandler(this.money_ValueChanged);
            // 
            // thousand
            // 
            this.thousand.Count = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.thousand.Location = new System.Drawing.Point(2, 69);
            this.thousand.Name = "thousand";
            this.thousand.Size = new System.Drawing.Size(283, 20);
            this.thousand.TabIndex = 92;
            this.thousand.ThisMoneyKind = MoneyKind.Thousand;
            this.thousand.ValueChanged += new System.EventHandler(this.money_ValueChanged);
            // 
            // fiveHundred
            // 
            this.fiveHundred.Count = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fiveHundred.Location = new System.Drawing.Point(291, 0);
            this.fiveHundred.Name = "fiveHundred";
            this.fiveHundred.Size = new System.Drawing.Size(283, 20);
            this.fiveHundred.TabIndex = 93;
            this.fiveHundred.ThisMoneyKind = MoneyKind.FiveHundred;
            this.fiveHundred.ValueChanged += new System.EventHandler(this.money_ValueChanged);
            // 
            // moneyOnlyNumeric
            // 
            this.moneyOnlyNumeric.AllowEmpty = false;
            this.moneyOnlyNumeric.ButtonPosition = 3;
            this.moneyOnlyNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.moneyOnlyNumeric.Location = new System.Drawing.Point(128, 153);
            this.moneyOnlyNumeric.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.moneyOnlyNumeric.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.moneyOnlyNumeric.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.moneyOnlyNumeric.Name = "moneyOnlyNumeric";
            this.moneyOnlyNumeric.Size = new System.Drawing.Size(193, 20);
            this.moneyOnlyNumeric.TabIndex = 101;
            this.moneyOnlyNumeric.UnitText = "";
            this.moneyOnlyNumeric.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.moneyOnlyNumeric.ValueChanged += new System.EventHandler(this.moneyOnlyNumeric_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(118, 156);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 103;
            this.label1.Text = "\\";
            // 
            // MoneyKindControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.moneyOnlyNumeric);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.moneyKindPanel);
            this.Controls.Add(this.moneyOnlyRadio);
            this.Controls.Add(this.notMoneyOnlyRadio);
            this.Name = "MoneyKindControl";
            this.Size = new System.Drawing.Size(696, 173);
            this.moneyKindPanel.ResumeLayout(false);
            this.moneyKindPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label19;
        private Cloud.SalonFactory.Client.Controls.Numeric note;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox remarkTextBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private MoneyNumberNumeric tenThousand;
        private MoneyNumberNumeric fiveThousand;
        private MoneyNumberNumeric twoThousand;
        private MoneyNumberNumeric thousand;
        private MoneyNumberNumeric ten;
        private MoneyNumberNumeric fifty;
        private MoneyNumberNumeric hundred;
        private MoneyNumberNumeric fiveHundred;
        private MoneyNumberNumeric one;
        private MoneyNumberNumeric five;
        private Cloud.SalonFactory.Client.Controls.Numeric2 moneyOnlyNumeric;
        private System.Windows.Forms.RadioButton moneyOnlyRadio;
        private System.Windows.Forms.RadioButton notMoneyOnlyRadio;
        private System.Windows.Forms.Panel moneyKindPanel;
        private System.Windows.Forms.Label label1;
    }
}
