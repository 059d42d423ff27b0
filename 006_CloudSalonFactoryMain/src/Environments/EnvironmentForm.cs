using System;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Environments.Controls;

namespace Cloud.SalonFactory.Main.Environments
{
	/// <summary>
	/// 環境設定画面
	/// 店舗の会計設定（消費税率・端数処理）と伝票設定（年度開始月）、
	/// この端末の起動時の設定（ユーザー設定ファイル）を編集します。
	/// </summary>
	public class EnvironmentForm : SalonFactoryDetailFormBase
	{
		private ShopDao shopDao = ShopDao.Create();
		/// <summary>編集中の店舗</summary>
		private Shop shop;

		private System.Windows.Forms.GroupBox accountGroup;
		private System.Windows.Forms.Label tariffLabel;
		private System.Windows.Forms.NumericUpDown tariffNumeric;
		private System.Windows.Forms.Label roundLabel;
		private RoundKindControl roundKindControl;
		private System.Windows.Forms.GroupBox slipGroup;
		private System.Windows.Forms.Label yearStartMonthLabel;
		private YearStartMonthKindControl yearStartMonthKindControl;
		private System.Windows.Forms.GroupBox startGroup;
		private System.Windows.Forms.CheckBox checkDataCheckBox;
		private System.Windows.Forms.CheckBox selectLoginUserCheckBox;
		private System.Windows.Forms.Label defaultUserLabel;
		private UsersControl usersControl;
		private System.Windows.Forms.CheckBox deleteMasterCheckBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public EnvironmentForm()
		{
			InitializeComponent();
			InitializeForm(this.Text);

			shop = shopDao.GetShop();
			// On a load error or a missing shop, the constructor returns before any control is
			// filled.
			if (CheckInitializeError(shopDao) || shop == null) return;
			usersControl.SetUsers();

			// Setting Value outside Minimum..Maximum throws, so the stored rate is clamped first
			// (Minimum 0, Maximum 100). A stored 120 shows as 100, and saving then writes 100.
			tariffNumeric.Value = Math.Max(tariffNumeric.Minimum, Math.Min(tariffNumeric.Maximum, shop.Tariff));
			roundKindControl.SetKind(shop.RoundKind);
			// Any stored month other than 1 shows as April, so saving turns a stored 7 into 4.
			yearStartMonthKindControl.SetKind(shop.YearStartMonth == 1 ? YearStartMonthKind.Month1 : YearStartMonthKind.Month4);
			UserConfig config = ResourceManager.UserConfig;
			checkDataCheckBox.Checked = config.Init.CheckData;
			selectLoginUserCheckBox.Checked = config.Init.SelectLoginUser;
			usersControl.SelectedValue = config.Init.DefaultUser;
			deleteMasterCheckBox.Checked = config.Data.DeleteMaster;
			// Filling the controls above fires value_Changed, so the flag is reset to keep just
			// opening the form from counting as an edit.
			valueChanged = false;
		}

		/// <summary>
		/// 入力値を店舗とユーザー設定ファイルに保存します。
		/// </summary>
		/// <returns>保存できたか</returns>
		public bool Save()
		{
			shop.Tariff = (int)tariffNumeric.Value;
			shop.RoundKind = roundKindControl.GetKind();
			shopDao.UpdateAccount(shop);
			// If this update fails, nothing else is written. If the slip update below fails, the
			// account change is already stored and ResourceManager.Shop is left as it was.
			if (UpdateError(shopDao)) return false;
			shop.YearStartMonth = yearStartMonthKindControl.GetKind().IsMonth1() ? 1 : 4;
			shopDao.UpdateSlipSetting(shop);
			if (UpdateError(shopDao)) return false;

			// ログイン中の店舗にも反映する
			ResourceManager.Shop.Tariff = shop.Tariff;
			ResourceManager.Shop.RoundKind = shop.RoundKind;
			ResourceManager.Shop.YearStartMonth = shop.YearStartMonth;
			// RowID is copied along with the settings, so ResourceManager.Shop carries the row
			// value shop holds after both updates.
			ResourceManager.Shop.RowID = shop.RowID;

			UserConfig config = ResourceManager.UserConfig;
			config.Init.CheckData = checkDataCheckBox.Checked;
			config.Init.SelectLoginUser = selectLoginUserCheckBox.Checked;
			// With no user selected, the previous DefaultUser is kept.
			if (usersControl.SelectedValue != null) config.Init.DefaultUser = usersControl.SelectedValue.ToString();
			config.Data.DeleteMaster = deleteMasterCheckBox.Checked;
			ResourceManager.SaveUserConfig();

			valueChanged = false;
			detailResult = DetailResult.Updated;
			return true;
		}

		private void value_Changed(object sender, EventArgs e)
		{
			valueChanged = true;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			if (Save()) this.Close();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.accountGroup = new System.Windows.Forms.GroupBox();
			this.tariffLabel = new System.Windows.Forms.Label();
			this.tariffNumeric = new System.Windows.Forms.NumericUpDown();
			this.roundLabel = new System.Windows.Forms.Label();
			this.roundKindControl = new RoundKindControl();
			this.slipGroup = new System.Windows.Forms.GroupBox();
			this.yearStartMonthLabel = new System.Windows.Forms.Label();
			this.yearStartMonthKindControl = new YearStartMonthKindControl();
			this.startGroup = new System.Windows.Forms.GroupBox();
			this.checkDataCheckBox = new System.Windows.Forms.CheckBox();
			this.selectLoginUserCheckBox = new System.Windows.Forms.CheckBox();
			this.defaultUserLabel = new System.Windows.Forms.Label();
			this.usersControl = new UsersControl();
			this.deleteMasterCheckBox = new System.Windows.Forms.CheckBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// accountGroup
			// 
			this.accountGroup.Location = new System.Drawing.Point(12, 12);
			this.accountGroup.Size = new System.Drawing.Size(460, 84);
			this.accountGroup.Text = "会計";
			this.tariffLabel.Location = new System.Drawing.Point(12, 24);
			this.tariffLabel.Size = new System.Drawing.Size(110, 20);
			this.tariffLabel.Text = "消費税率（％）";
			this.tariffNumeric.Location = new System.Drawing.Point(130, 22);
			this.tariffNumeric.Size = new System.Drawing.Size(60, 20);
			this.tariffNumeric.Maximum = new decimal(100);
			this.tariffNumeric.Name = "tariffNumeric";
			this.tariffNumeric.ValueChanged += new System.EventHandler(this.value_Changed);
			this.roundLabel.Location = new System.Drawing.Point(12, 52);
			this.roundLabel.Size = new System.Drawing.Size(110, 20);
			this.roundLabel.Text = "端数処理";
			this.roundKindControl.Location = new System.Drawing.Point(130, 50);
			this.roundKindControl.Name = "roundKindControl";
			this.roundKindControl.CheckedChanged += new System.EventHandler(this.value_Changed);
			this.accountGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.tariffLabel, this.tariffNumeric, this.roundLabel, this.roundKindControl });
			// 
			// slipGroup
			// 
			this.slipGroup.Location = new System.Drawing.Point(12, 104);
			this.slipGroup.Size = new System.Drawing.Size(460, 56);
			this.slipGroup.Text = "伝票";
			this.yearStartMonthLabel.Location = new System.Drawing.Point(12, 24);
			this.yearStartMonthLabel.Size = new System.Drawing.Size(110, 20);
			this.yearStartMonthLabel.Text = "年度の開始月";
			this.yearStartMonthKindControl.Location = new System.Drawing.Point(130, 22);
			this.yearStartMonthKindControl.Name = "yearStartMonthKindControl";
			this.yearStartMonthKindControl.CheckedChanged += new System.EventHandler(this.value_Changed);
			this.slipGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.yearStartMonthLabel, this.yearStartMonthKindControl });
			// 
			// startGroup
			// 
			this.startGroup.Location = new System.Drawing.Point(12, 168);
			this.startGroup.Size = new System.Drawing.Size(460, 140);
			this.startGroup.Text = "この端末の設定";
			this.checkDataCheckBox.Location = new System.Drawing.Point(12, 22);
			this.checkDataCheckBox.Size = new System.Drawing.Size(420, 20);
			this.checkDataCheckBox.Text = "起動時にデータを確認する";
			this.checkDataCheckBox.CheckedChanged += new System.EventHandler(this.value_Changed);
			this.selectLoginUserCheckBox.Location = new System.Drawing.Point(12, 48);
			this.selectLoginUserCheckBox.Size = new System.Drawing.Size(420, 20);
			this.selectLoginUserCheckBox.Text = "起動時に操作員を選ぶ";
			this.selectLoginUserCheckBox.CheckedChanged += new System.EventHandler(this.value_Changed);
			this.defaultUserLabel.Location = new System.Drawing.Point(12, 78);
			this.defaultUserLabel.Size = new System.Drawing.Size(110, 20);
			this.defaultUserLabel.Text = "既定の操作員";
			this.usersControl.Location = new System.Drawing.Point(130, 76);
			this.usersControl.Size = new System.Drawing.Size(200, 20);
			this.usersControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.usersControl.Name = "usersControl";
			this.usersControl.SelectedIndexChanged += new System.EventHandler(this.value_Changed);
			this.deleteMasterCheckBox.Location = new System.Drawing.Point(12, 106);
			this.deleteMasterCheckBox.Size = new System.Drawing.Size(420, 20);
			this.deleteMasterCheckBox.Text = "使用中のマスタの削除を許可する";
			this.deleteMasterCheckBox.CheckedChanged += new System.EventHandler(this.value_Changed);
			this.startGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.checkDataCheckBox, this.selectLoginUserCheckBox, this.defaultUserLabel, this.usersControl, this.deleteMasterCheckBox });
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(296, 320);
			this.okButton.Size = new System.Drawing.Size(84, 28);
			this.okButton.Name = "okButton";
			this.okButton.Text = "登録";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(388, 320);
			this.cancelButton.Size = new System.Drawing.Size(84, 28);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// EnvironmentForm
			// 
			this.ClientSize = new System.Drawing.Size(484, 360);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.accountGroup, this.slipGroup, this.startGroup, this.okButton, this.cancelButton });
			this.Name = "EnvironmentForm";
			this.Text = "環境設定";
			this.ResumeLayout(false);
		}
	}
}
