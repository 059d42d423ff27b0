/*
 * Shows an option plan as labels for the server type and license count, plus two FarPoint Spread
 * grids that list monthly and yearly options with their prices. The constructor and the IsNew
 * setter both run InitSpread on the two grids, which sets their columns and headers and empties
 * them. SetOption3 then fills the labels and calls SetSpread to load the rows. IsNew picks whether
 * the pending change info or the current info is shown. Because setting IsNew empties the grids,
 * set it before calling SetOption3, or call SetOption3 again afterwards.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Sys;
using FarPoint.Win.Spread;

namespace Cloud.SalonFactory.Main.Options.Controls
{
    /// <summary>
    /// 未契約の追加オプションユーザーコントロール
    /// </summary>
    public class Option3OptionControl : UserControl
    {
        

        /// <summary>
        /// 適用前か
        /// </summary>
        public bool IsNew
        {
            get { return this.isNew; }
            // Changing the flag rebuilds both grids with zero rows, so any rows already shown are
            // lost until SetOption3 runs again.
            set
            {
                this.isNew = value;
                this.InitSpread(this.monthSpread, "月");
                this.InitSpread(this.yearSpread, "年");
            }
        }
        private bool isNew = true;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Option3OptionControl()
        {
            InitializeComponent();
            
            this.InitSpread(this.monthSpread, "月");
            this.InitSpread(this.yearSpread, "年");
        }

        #endregion

        #region パブリック関数 - void SetOption3(Option3)

        /// <summary>
        /// スプレッドに値をセット
        /// </summary>
        public void SetOption3(Option3 option3)
        {
            // Before the change is applied, a server type change shows as the current name plus an
            // arrow, with the new name in the red caution label. In every other case only the
            // current name is shown and the change label is blanked.
            if (this.isNew && option3.IsServerTypeChange())
            {
                this.nowTypelabel.Text = option3.NowOptionInfo.ServerTypeName + "→";
                this.changeTypeLabel.Text = option3.ChangeOptionInfo.ServerTypeName;
            }
            else
            {
                this.nowTypelabel.Text = option3.NowOptionInfo.ServerTypeName;
                this.changeTypeLabel.Text = string.Empty;
            }

            if (this.isNew && option3.IsAddLicense())
            {
                // For example, with NowLicense() 1 and a change license of 3, the labels read
                // "1ライセンス→" and "3ライセンス".
                this.nowLicenseLabel.Text = option3.NowLicense().ToString() + "ライセンス→";
                this.addLicenseLabel.Text = option3.ChangeOptionInfo.License.ToString() + "ライセンス";
            }
            else
            {
                this.nowLicenseLabel.Text = option3.NowLicense().ToString() + "ライセンス";
                this.addLicenseLabel.Text = string.Empty;
            }

            // Nothing in this control shows addLabel again, so it stays hidden even if IsNew later
            // becomes true.
            if (!this.isNew)
            {
                this.addLabel.Hide();
            }
            this.SetSpread(option3);
        }

        #endregion

        #region プライベート関数 - void InitSpread(FpSpread, string)

        /// <summary>
        /// スプレッドを初期化します
        /// </summary>
        private void InitSpread(FpSpread spread, string MonthOrYear)
        {

            // Shared spread setup runs first and these settings override it. The second header
            // becomes "料金／月" or "料金／年" depending on the argument.
            SalonFactoryFormBase.InitializeSpread(spread);
            spread.SuspendLayout();
            spread.BorderStyle = BorderStyle.None;
            SheetView sheet = spread.ActiveSheet;
            sheet.RowCount = 0;
            sheet.ColumnCount = 2;
            sheet.ColumnHeader.Columns.Get(0).Width = 200;
            sheet.ColumnHeader.Columns.Get(1).Width = 200;
            sheet.ColumnHeader.Cells.Get(0, 0).Text = "オプション";
            sheet.ColumnHeader.Cells.Get(0, 1).Text = "料金／" + MonthOrYear;

            spread.ResumeLayout();
        }

        #endregion

        #region プライベート関数 - void SetSpread(Option3)

        /// <summary>
        /// スプレッドをセットする
        /// </summary>
        private void SetSpread(Option3 option3)
        {
            IList<InternalOption> table;

            // Before the change is applied, the options of the pending change are listed;
            // afterwards, the current contract's options are listed.
            if (this.isNew)
            {
                table = option3.ChangeOptionInfo.Options;
            }
            else
            {
                table = option3.NowOptionInfo.Options;
            }


            int row = 0;

            SheetView sheet = null;

            // The full option list is loaded from the DAO on every call. If the load fails, an
            // error message is shown and the method returns before the grids are cleared, so
            // whatever they showed before stays.
            InternalOptionDao dao = InternalOptionDao.Create();

            IList<IDto> list = dao.GetDtoList();

            if (dao.IsError())
            {
                SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                return;
            }

            // The rows are cleared so that repeated calls rebuild the grids instead of adding to
            // them.
            this.monthSpread_Sheet.RowCount = 0;
            this.yearSpread_Sheet.RowCount = 0;

            for (int i = 0; i < list.Count; i++)
            {
                InternalOption drFree = list[i] as InternalOption;

                // Only free entries of the option kind are listed here. Yearly contracts go to the
                // year grid and every other contract kind goes to the month grid.
                if (drFree.OptionKind.IsOption() && drFree.ContractKind.IsFree())
                {
                    if (drFree.ContractKind.IsYear())
                    {
                        sheet = this.yearSpread_Sheet;
                    }
                    else
                    {
                        sheet = this.monthSpread_Sheet;
                    }

                    // Each match is appended after the current last row of its grid, and both
                    // cells are locked so they cannot be edited.
                    row = sheet.RowCount;
                    sheet.RowCount = row + 1;
                    sheet.Cells.Get(row, 0).Text = " " + drFree.OptionName;
                    sheet.Cells.Get(row, 0).Locked = true;
                    sheet.Cells.Get(row, 1).Text = drFree.GetShortPriceName();
                    sheet.Cells.Get(row, 1).Locked = true;

                    row++;
                }
                
            }

            // The table rows are added after the free rows. If an entry is neither monthly nor
            // yearly, sheet keeps the grid chosen by the previous assignment, and it is null only
            // if no grid has been chosen yet.
            for (int i=0; i < table.Count; i++)
            {
                if (table[i].ContractKind.IsMonth())
                {
                    sheet = this.monthSpread_Sheet;
                }
                else if (table[i].ContractKind.IsYear())
                {
                    sheet = this.yearSpread_Sheet;
                }

                if (sheet != null)
                {
                    row = sheet.RowCount;
                    sheet.RowCount = row + 1;
                    sheet.Cells.Get(row, 0).Text = " " + table[i].OptionName;
                    sheet.Cells.Get(row, 0).Locked = true;
                    sheet.Cells.Get(row, 1).Text = table[i].GetShortPriceName();
                    sheet.Cells.Get(row, 1).Locked = true;

                    row++;
                }
            }

        }

        #endregion

        #region Dispose, InitializeComponent

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and when the designer
            // created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label43 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.changeTypeLabel = new Cloud.SalonFactory.Client.Controls.ColorLabel();
            this.nowTypelabel = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.nowLicenseLabel = new System.Windows.Forms.Label();
            this.addLicenseLabel = new Cloud.SalonFactory.Client.Controls.ColorLabel();
            this.addLabel = new Cloud.SalonFactory.Client.Controls.ColorLabel();
            this.monthSpread = new FarPoint.Win.Spread.FpSpread();
            this.monthSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            this.yearSpread = new FarPoint.Win.Spread.FpSpread();
            this.yearSpread_Sheet = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.monthSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthSpread_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yearSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yearSpread_Sheet)).BeginInit();
            this.SuspendLayout();
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label43.Location = new System.Drawing.Point(5, 5);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(97, 15);
            this.label43.TabIndex = 0;
            this.label43.Text = "オプション内容";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label46.Image = global::Cloud.SalonFactory.Main.Properties.Resources.Star;
            this.label46.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label46.Location = new System.Drawing.Point(5, 85);
            this.label46.Margin = new System.Windows.Forms.Padding(30, 20, 5, 5);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(125, 12);
            this.label46.TabIndex = 4;
            this.label46.Text = "　　同時接続ライセンス";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label48.Image = global::Cloud.SalonFactory.Main.Properties.Resources.Star;
            this.label48.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label48.Location = new System.Drawing.Point(5, 30);
            this.label48.Margin = new System.Windows.Forms.Padding(30, 20, 5, 5);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(122, 12);
            this.label48.TabIndex = 1;
            this.label48.Text = "　　接続サーバープラン";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label50.Image = global::Cloud.SalonFactory.Main.Properties.Resources.Star;
            this.label50.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label50.Location = new System.Drawing.Point(5, 140);
            this.label50.Margin = new System.Windows.Forms.Padding(30, 20, 5, 5);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(157, 12);
            this.label50.TabIndex = 9;
            this.label50.Text = "　　月単位のご契約オプション";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label52.Image = global::Cloud.SalonFactory.Main.Properties.Resources.Star;
            this.label52.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label52.Location = new System.Drawing.Point(5, 280);
            this.label52.Margin = new System.Windows.Forms.Padding(30, 20, 5, 5);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(157, 12);
            this.label52.TabIndex = 11;
            this.label52.Text = "　　年単位のご契約オプション";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // changeTypeLabel
            // 
            this.changeTypeLabel.AutoSize = true;
            this.changeTypeLabel.BackColor = System.Drawing.Color.White;
            this.changeTypeLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Nomal;
            this.changeTypeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.changeTypeLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Caution;
            this.changeTypeLabel.Location = new System.Drawing.Point(101, 55);
            this.changeTypeLabel.Name = "changeTypeLabel";
            this.changeTypeLabel.Size = new System.Drawing.Size(57, 12);
            this.changeTypeLabel.TabIndex = 3;
            this.changeTypeLabel.Text = "ぷれみなむ";
            // 
            // nowTypelabel
            // 
            this.nowTypelabel.AutoSize = true;
            this.nowTypelabel.Location = new System.Drawing.Point(5, 55);
            this.nowTypelabel.Name = "nowTypelabel";
            this.nowTypelabel.Size = new System.Drawing.Size(90, 12);
            this.nowTypelabel.TabIndex = 2;
            this.nowTypelabel.Text = "ノーマル（無料）→";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(5, 110);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(102, 12);
            this.label56.TabIndex = 5;
            this.label56.Text = "現在のライセンス数：";
            // 
            // nowLicenseLabel
            // 
            this.nowLicenseLabel.AutoSize = true;
            this.nowLicenseLabel.Location = new System.Drawing.Point(113, 110);
            this.nowLicenseLabel.Name = "nowLicenseLabel";
            this.nowLicenseLabel.Size = new System.Drawing.Size(68, 12);
            this.nowLicenseLabel.TabIndex = 6;
            this.nowLicenseLabel.Text = "1ライセンス→";
            // 
            // addLicenseLabel
            // 
            this.addLicenseLabel.AutoSize = true;
            this.addLicenseLabel.BackColor = System.Drawing.Color.White;
            this.addLicenseLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Nomal;
            this.addLicenseLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.addLicenseLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Caution;
            this.addLicenseLabel.Location = new System.Drawing.Point(285, 110);
            this.addLicenseLabel.Name = "addLicenseLabel";
            this.addLicenseLabel.Size = new System.Drawing.Size(56, 12);
            this.addLicenseLabel.TabIndex = 8;
            this.addLicenseLabel.Text = "1ライセンス";
            // 
            // addLabel
            // 
            this.addLabel.AutoSize = true;
            this.addLabel.BackColor = System.Drawing.Color.White;
            this.addLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Nomal;
            this.addLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.addLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Caution;
            this.addLabel.Location = new System.Drawing.Point(187, 110);
            this.addLabel.Name = "addLabel";
            this.addLabel.Size = new System.Drawing.Size(92, 12);
            this.addLabel.TabIndex = 7;
            this.addLabel.Text = "追加ライセンス数：";
            // 
            // monthSpread
            // 
            this.monthSpread.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.monthSpread.Location = new System.Drawing.Point(5, 160);
            this.monthSpread.Name = "monthSpread";
            this.monthSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.monthSpread_Sheet});
            this.monthSpread.Size = new System.Drawing.Size(400, 100);
            this.monthSpread.TabIndex = 10;
            // 
            // monthSpread_Sheet
            // 
            this.monthSpread_Sheet.Reset();
            this.monthSpread_Sheet.SheetName = "Sheet1";
            // 
            // yearSpread
            // 
            this.yearSpread.AccessibleDescription = "";
            this.yearSpread.Location = new System.Drawing.Point(5, 300);
            this.yearSpread.Name = "yearSpread";
            this.yearSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.yearSpread_Sheet});
            this.yearSpread.Size = new System.Drawing.Size(400, 100);
            this.yearSpread.TabIndex = 12;
            // 
            // yearSpread_Sheet
            // 
            this.yearSpread_Sheet.Reset();
            this.yearSpread_Sheet.SheetName = "Sheet1";
            // 
            // Option3OptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label43);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.label52);
            this.Controls.Add(this.changeTypeLabel);
            this.Controls.Add(this.nowTypelabel);
            this.Controls.Add(this.label56);
            this.Controls.Add(this.nowLicenseLabel);
            this.Controls.Add(this.addLicenseLabel);
            this.Controls.Add(this.addLabel);
            this.Controls.Add(this.monthSpread);
            this.Controls.Add(this.yearSpread);
            this.Name = "Option3OptionControl";
            this.Size = new System.Drawing.Size(420, 440);
            ((System.ComponentModel.ISupportInitialize)(this.monthSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthSpread_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yearSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yearSpread_Sheet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The numbered labels are fixed headings set up in InitializeComponent. The rest are the
        /// value labels and grids filled by SetOption3.
        /// </summary>
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label52;
        private Cloud.SalonFactory.Client.Controls.ColorLabel changeTypeLabel;
        private System.Windows.Forms.Label nowTypelabel;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label nowLicenseLabel;
        private Cloud.SalonFactory.Client.Controls.ColorLabel addLicenseLabel;
        private Cloud.SalonFactory.Client.Controls.ColorLabel addLabel;
        private FarPoint.Win.Spread.FpSpread monthSpread;
        private FarPoint.Win.Spread.SheetView monthSpread_Sheet;
        private FarPoint.Win.Spread.FpSpread yearSpread;
        private FarPoint.Win.Spread.SheetView yearSpread_Sheet;

        #endregion
    }
}
