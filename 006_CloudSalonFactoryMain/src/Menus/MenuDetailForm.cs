using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Menus.Controls;
using Menu = Cloud.SalonFactory.Client.Data.DTO.Menu;

namespace Cloud.SalonFactory.Main.Menus
{
	/// <summary>
	/// メニュー設定・店販メニュー設定画面
	/// 左のメニュー選択（区分・分類・メニュー）で選んだ分類またはメニューを右で編集します。
	/// </summary>
	public class MenuDetailForm : SalonFactoryDetailFormBase
	{
		/// <summary>
		/// 画面のメニュー種別
		/// </summary>
		public enum MenuTypeMode
		{
			/// <summary>サービスメニュー</summary>
			Service,
			/// <summary>店販（物販）メニュー</summary>
			Goods
		}

		private MenuDao menuDao = MenuDao.Create();
		private CommonNameDao commonNameDao = CommonNameDao.Create();

		/// <summary>編集中の分類（メニュー編集中はnull）</summary>
		private CommonName editGroup;
		/// <summary>編集中のメニュー（分類編集中はnull）</summary>
		private Menu editMenu;
		/// <summary>編集中のものが新規か</summary>
		private bool isNew;

		private MenuSelectControl menuSelectControl;
		private System.Windows.Forms.Label editLabel;
		private System.Windows.Forms.Label longNameLabel;
		private System.Windows.Forms.TextBox longNameTextBox;
		private System.Windows.Forms.Label shortNameLabel;
		private System.Windows.Forms.TextBox shortNameTextBox;
		private System.Windows.Forms.Label priceLabel;
		private System.Windows.Forms.NumericUpDown priceNumeric;
		private System.Windows.Forms.CheckBox taxInCheckBox;
		private System.Windows.Forms.Label pointLabel;
		private System.Windows.Forms.NumericUpDown pointNumeric;
		private System.Windows.Forms.Label remarkLabel;
		private System.Windows.Forms.TextBox remarkTextBox;
		private System.Windows.Forms.CheckBox activeCheckBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button closeButton;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="menuTypeMode">メニュー種別</param>
		public MenuDetailForm(MenuTypeMode menuTypeMode)
		{
			InitializeComponent();
			// The title must be set before InitializeForm, which receives this.Text.
			this.Text = (menuTypeMode == MenuTypeMode.Service) ? "メニュー設定" : "店販メニュー設定";
			this.menuSelectControl.MenuType = (menuTypeMode == MenuTypeMode.Service)
				? MenuSelectControl.MenuTypes.Service : MenuSelectControl.MenuTypes.Goods;
			InitializeForm(this.Text);

			menuDao.Initialize();
			// On an init error the list is not built and ShowEdit is not called.
			if (CheckInitializeError(menuDao)) return;
			commonNameDao.Initialize();
			if (CheckInitializeError(commonNameDao)) return;
			this.menuSelectControl.SetMenu();
			ShowEdit();
		}

		/// <summary>
		/// 分類を新規に編集します。
		/// </summary>
		public void NewGroup(MenuKind menuKind)
		{
			CommonNameKind nameKind = menuKind.CreateCommonNameKind();
			editMenu = null;
			editGroup = new CommonName();
			editGroup.NameKind = nameKind;
			editGroup.NameCode = commonNameDao.GetNewNameCode(nameKind);
			IList<CommonName> groups = commonNameDao.GetSubCommonNameList(nameKind);
			// The new group goes after the existing ones. With 3 groups NameNumber is 4, and with
			// a null list it is 1.
			editGroup.NameNumber = (groups == null) ? 1 : groups.Count + 1;
			isNew = true;
			ShowEdit();
		}

		/// <summary>
		/// 分類のメニューを新規に編集します。
		/// </summary>
		public void NewMenu(MenuKind menuKind, CommonName group)
		{
			editGroup = null;
			editMenu = new Menu();
			editMenu.MenuKind = menuKind;
			editMenu.MenuCode = menuDao.GetNewMenuCode(menuKind);
			// A null group gives an empty GroupCode, the same empty code the "no group" cell has.
			editMenu.GroupCode = (group == null) ? "" : group.NameCode;
			isNew = true;
			ShowEdit();
		}

		/// <summary>
		/// 既存の分類またはメニューを編集します（コピーを編集）。
		/// </summary>
		public void Edit(CommonName group, Menu menu)
		{
			// Copies are edited, so the objects behind the list change only through a save and the
			// reload that follows.
			editGroup = (group == null) ? null : group.Clone();
			editMenu = (menu == null) ? null : menu.Clone();
			isNew = false;
			ShowEdit();
		}

		/// <summary>
		/// 入力欄の値を編集中のものに移し、登録します。
		/// </summary>
		/// <returns>登録できたか</returns>
		public bool Save()
		{
			// With nothing selected, this returns false without a message.
			if (editGroup == null && editMenu == null) return false;
			if (longNameTextBox.Text.Trim().Length == 0)
			{
				ShowInputErrorInputToolTip("名称", longNameTextBox);
				return false;
			}
			// A blank short name takes the long name as typed. For example, "  " becomes the long
			// name.
			string shortName = (shortNameTextBox.Text.Trim().Length == 0) ? longNameTextBox.Text : shortNameTextBox.Text;
			ActiveKind activeKind = activeCheckBox.Checked ? ActiveKind.Active : ActiveKind.Deactive;
			if (editGroup != null)
			{
				editGroup.LongName = longNameTextBox.Text;
				editGroup.ShortName = shortName;
				editGroup.Remark = remarkTextBox.Text;
				editGroup.ActiveKind = activeKind;
				if (isNew)
				{
					commonNameDao.Insert(editGroup);
					if (InsertError(commonNameDao)) return false;
				}
				else
				{
					commonNameDao.Update(editGroup);
					if (UpdateError(commonNameDao)) return false;
				}
			}
			else
			{
				editMenu.LongName = longNameTextBox.Text;
				editMenu.ShortName = shortName;
				editMenu.UnitPrice = (int)priceNumeric.Value;
				editMenu.TaxKind = taxInCheckBox.Checked ? TaxKind.In : TaxKind.Out;
				editMenu.Point = (int)pointNumeric.Value;
				editMenu.Remark = remarkTextBox.Text;
				editMenu.ActiveKind = activeKind;
				if (isNew)
				{
					menuDao.Insert(editMenu);
					if (InsertError(menuDao)) return false;
				}
				else
				{
					menuDao.Update(editMenu);
					if (UpdateError(menuDao)) return false;
				}
			}
			// After an insert, isNew turns false so a second click updates instead of inserting
			// again.
			isNew = false;
			valueChanged = false;
			detailResult = DetailResult.Updated;
			// Both DAOs are reloaded and the list rebuilt so new or renamed entries show at once.
			commonNameDao.Initialize();
			menuDao.Initialize();
			this.menuSelectControl.SetMenu();
			return true;
		}

		/// <summary>
		/// 編集中のものを入力欄に表示します。
		/// </summary>
		private void ShowEdit()
		{
			bool isMenu = (editMenu != null);
			bool any = isMenu || editGroup != null;
			// Every field is disabled when neither a group nor a menu is selected.
			longNameTextBox.Enabled = shortNameTextBox.Enabled = remarkTextBox.Enabled = activeCheckBox.Enabled = okButton.Enabled = any;
			// Price, tax and point belong only to menus, so they stay disabled while a group is
			// edited.
			priceNumeric.Enabled = taxInCheckBox.Enabled = pointNumeric.Enabled = isMenu;
			if (isMenu)
			{
				editLabel.Text = (isNew ? "メニューの追加" : "メニューの変更") + "（" + editMenu.MenuCode + "）";
				longNameTextBox.Text = editMenu.LongName;
				shortNameTextBox.Text = editMenu.ShortName;
				// Clamped because out-of-range Value throws. Price runs 0..9999999 and point
				// 0..99999, so a stored -50 shows as 0.
				priceNumeric.Value = Math.Max(priceNumeric.Minimum, Math.Min(priceNumeric.Maximum, editMenu.UnitPrice));
				taxInCheckBox.Checked = editMenu.TaxKind.IsIn();
				pointNumeric.Value = Math.Max(pointNumeric.Minimum, Math.Min(pointNumeric.Maximum, editMenu.Point));
				remarkTextBox.Text = editMenu.Remark;
				activeCheckBox.Checked = editMenu.ActiveKind.IsActive();
			}
			else if (editGroup != null)
			{
				editLabel.Text = (isNew ? "分類の追加" : "分類の変更") + "（" + editGroup.NameCode + "）";
				longNameTextBox.Text = editGroup.LongName;
				shortNameTextBox.Text = editGroup.ShortName;
				remarkTextBox.Text = editGroup.Remark;
				activeCheckBox.Checked = editGroup.ActiveKind.IsActive();
			}
			else
			{
				editLabel.Text = "左の一覧から分類またはメニューを選んでください。";
				longNameTextBox.Text = shortNameTextBox.Text = remarkTextBox.Text = "";
			}
			// Setting the fields above raises TextChanged and similar events, so the flag is reset
			// afterwards.
			valueChanged = false;
		}

		private void menuSelectControl_GroupAdd(object sender, EventArgs e)
		{
			NewGroup(menuSelectControl.CurMenuCell.Kind);
		}

		private void menuSelectControl_GroupSelect(object sender, EventArgs e)
		{
			CommonName group = menuSelectControl.CurMenuCell.Group;
			// 「※分類なし」は名称を持たないため編集できない
			if (group == null || String.IsNullOrEmpty(group.NameCode)) { Edit(null, null); return; }
			Edit(group, null);
		}

		private void menuSelectControl_MenuAdd(object sender, EventArgs e)
		{
			CommonName group = menuSelectControl.CurMenuCell.Group;
			// A menu added under the "no group" cell gets no group, following the same rule as
			// GroupSelect.
			NewMenu(menuSelectControl.CurMenuCell.Kind, (group == null || String.IsNullOrEmpty(group.NameCode)) ? null : group);
		}

		private void menuSelectControl_MenuSelect(object sender, EventArgs e)
		{
			Edit(null, menuSelectControl.CurMenuCell.Menu);
		}

		private void menuSelectControl_KindClick(object sender, EventArgs e)
		{
			Edit(null, null);
		}

		private void menuSelectControl_SelectChanging(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// When ValueChangedCancelCheck returns No, the selection stays and the unsaved input
			// is kept.
			if (ValueChangedCancelCheck() == DialogResult.No) e.Cancel = true;
		}

		private void value_Changed(object sender, EventArgs e)
		{
			valueChanged = true;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// The form stays open after a save, unlike EnvironmentForm.
			Save();
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.menuSelectControl = new MenuSelectControl();
			this.editLabel = new System.Windows.Forms.Label();
			this.longNameLabel = new System.Windows.Forms.Label();
			this.longNameTextBox = new System.Windows.Forms.TextBox();
			this.shortNameLabel = new System.Windows.Forms.Label();
			this.shortNameTextBox = new System.Windows.Forms.TextBox();
			this.priceLabel = new System.Windows.Forms.Label();
			this.priceNumeric = new System.Windows.Forms.NumericUpDown();
			this.taxInCheckBox = new System.Windows.Forms.CheckBox();
			this.pointLabel = new System.Windows.Forms.Label();
			this.pointNumeric = new System.Windows.Forms.NumericUpDown();
			this.remarkLabel = new System.Windows.Forms.Label();
			this.remarkTextBox = new System.Windows.Forms.TextBox();
			this.activeCheckBox = new System.Windows.Forms.CheckBox();
			this.okButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// menuSelectControl
			// 
			this.menuSelectControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)));
			this.menuSelectControl.Location = new System.Drawing.Point(12, 12);
			this.menuSelectControl.Name = "menuSelectControl";
			this.menuSelectControl.Size = new System.Drawing.Size(200, 440);
			this.menuSelectControl.TabIndex = 0;
			this.menuSelectControl.SelectChanging += new System.ComponentModel.CancelEventHandler(this.menuSelectControl_SelectChanging);
			this.menuSelectControl.KindClick += new System.EventHandler(this.menuSelectControl_KindClick);
			this.menuSelectControl.GroupAdd += new System.EventHandler(this.menuSelectControl_GroupAdd);
			this.menuSelectControl.GroupSelect += new System.EventHandler(this.menuSelectControl_GroupSelect);
			this.menuSelectControl.MenuAdd += new System.EventHandler(this.menuSelectControl_MenuAdd);
			this.menuSelectControl.MenuSelect += new System.EventHandler(this.menuSelectControl_MenuSelect);
			// 
			// editLabel
			// 
			this.editLabel.Location = new System.Drawing.Point(230, 14);
			this.editLabel.Size = new System.Drawing.Size(380, 20);
			this.editLabel.Name = "editLabel";
			// 
			// 入力欄
			// 
			this.longNameLabel.Location = new System.Drawing.Point(230, 50);
			this.longNameLabel.Size = new System.Drawing.Size(90, 20);
			this.longNameLabel.Text = "名称";
			this.longNameTextBox.Location = new System.Drawing.Point(330, 48);
			this.longNameTextBox.Size = new System.Drawing.Size(280, 20);
			this.longNameTextBox.MaxLength = 40;
			this.longNameTextBox.Name = "longNameTextBox";
			this.longNameTextBox.TabIndex = 1;
			this.longNameTextBox.TextChanged += new System.EventHandler(this.value_Changed);
			this.shortNameLabel.Location = new System.Drawing.Point(230, 80);
			this.shortNameLabel.Size = new System.Drawing.Size(90, 20);
			this.shortNameLabel.Text = "略称";
			this.shortNameTextBox.Location = new System.Drawing.Point(330, 78);
			this.shortNameTextBox.Size = new System.Drawing.Size(180, 20);
			this.shortNameTextBox.MaxLength = 20;
			this.shortNameTextBox.Name = "shortNameTextBox";
			this.shortNameTextBox.TabIndex = 2;
			this.shortNameTextBox.TextChanged += new System.EventHandler(this.value_Changed);
			this.priceLabel.Location = new System.Drawing.Point(230, 110);
			this.priceLabel.Size = new System.Drawing.Size(90, 20);
			this.priceLabel.Text = "単価";
			this.priceNumeric.Location = new System.Drawing.Point(330, 108);
			this.priceNumeric.Size = new System.Drawing.Size(100, 20);
			this.priceNumeric.Maximum = new decimal(9999999);
			this.priceNumeric.Name = "priceNumeric";
			this.priceNumeric.TabIndex = 3;
			this.priceNumeric.ValueChanged += new System.EventHandler(this.value_Changed);
			this.taxInCheckBox.Location = new System.Drawing.Point(440, 108);
			this.taxInCheckBox.Size = new System.Drawing.Size(100, 20);
			this.taxInCheckBox.Text = "税込";
			this.taxInCheckBox.Name = "taxInCheckBox";
			this.taxInCheckBox.TabIndex = 4;
			this.taxInCheckBox.CheckedChanged += new System.EventHandler(this.value_Changed);
			this.pointLabel.Location = new System.Drawing.Point(230, 140);
			this.pointLabel.Size = new System.Drawing.Size(90, 20);
			this.pointLabel.Text = "ポイント";
			this.pointNumeric.Location = new System.Drawing.Point(330, 138);
			this.pointNumeric.Size = new System.Drawing.Size(100, 20);
			this.pointNumeric.Maximum = new decimal(99999);
			this.pointNumeric.Name = "pointNumeric";
			this.pointNumeric.TabIndex = 5;
			this.pointNumeric.ValueChanged += new System.EventHandler(this.value_Changed);
			this.remarkLabel.Location = new System.Drawing.Point(230, 170);
			this.remarkLabel.Size = new System.Drawing.Size(90, 20);
			this.remarkLabel.Text = "備考";
			this.remarkTextBox.Location = new System.Drawing.Point(330, 168);
			this.remarkTextBox.Size = new System.Drawing.Size(280, 60);
			this.remarkTextBox.Multiline = true;
			this.remarkTextBox.Name = "remarkTextBox";
			this.remarkTextBox.TabIndex = 6;
			this.remarkTextBox.TextChanged += new System.EventHandler(this.value_Changed);
			this.activeCheckBox.Location = new System.Drawing.Point(330, 238);
			this.activeCheckBox.Size = new System.Drawing.Size(120, 20);
			this.activeCheckBox.Text = "使用する";
			this.activeCheckBox.Name = "activeCheckBox";
			this.activeCheckBox.TabIndex = 7;
			this.activeCheckBox.CheckedChanged += new System.EventHandler(this.value_Changed);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(436, 424);
			this.okButton.Size = new System.Drawing.Size(84, 28);
			this.okButton.Name = "okButton";
			this.okButton.TabIndex = 8;
			this.okButton.Text = "登録";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.closeButton.Location = new System.Drawing.Point(528, 424);
			this.closeButton.Size = new System.Drawing.Size(84, 28);
			this.closeButton.Name = "closeButton";
			this.closeButton.TabIndex = 9;
			this.closeButton.Text = "閉じる";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// MenuDetailForm
			// 
			this.ClientSize = new System.Drawing.Size(624, 464);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.menuSelectControl, this.editLabel,
				this.longNameLabel, this.longNameTextBox, this.shortNameLabel, this.shortNameTextBox,
				this.priceLabel, this.priceNumeric, this.taxInCheckBox, this.pointLabel, this.pointNumeric,
				this.remarkLabel, this.remarkTextBox, this.activeCheckBox, this.okButton, this.closeButton });
			this.Name = "MenuDetailForm";
			this.ResumeLayout(false);
		}
	}
}
