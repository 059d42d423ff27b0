/*
 * A dialog lets the user check staff in a checked list and hands the chosen staff back through
 * EmployeeList. The constructor stores the mode, the starting list and whether a selection is
 * required, then builds the controls before Initialize runs. Initialize sets the caption from the
 * mode and pre-checks the given staff. The result starts as Cancel, and only the OK handler
 * replaces the stored list and returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Main.Common
{
	/// <summary>
	/// 従業員チェックリストフォーム
	/// </summary>
	public class EmployeeCheckListForm : SalonFactoryFormBase
	{

		#region 列挙体
		/// <summary>
		/// 表示モード
		/// </summary>
		public enum FormMode
		{
			//一覧表示
			List,
			//対象者表示
			Target,
		}
		#endregion

		#region フィールド
		/// <summary>
		/// Holds the caller's list until a successful OK replaces it with the checked items, so
		/// after Cancel it still holds the original list.
		/// </summary>
		private IList<Employee> employeeList;
		/// <summary>
		/// When true, OK with nothing checked shows an error tooltip and keeps the dialog open.
		/// </summary>
		private bool isNecessary;
		protected FormMode formMode;

		private IContainer components;
		private Cloud.SalonFactory.Client.Controls.Frame frame1;
		private Cloud.SalonFactory.Client.Controls.Button cancelButton;
		private Cloud.SalonFactory.Client.Controls.Button okeyButton;
		private Cloud.SalonFactory.Client.Controls.EmployeeCheckedList employeeCheckedList;
		private Cloud.SalonFactory.Client.Controls.OptionTitle title1;
		private CheckBox employeeAllCheckBox;
		#endregion

		#region プロパティ
		public IList<Employee> EmployeeList { get { return this.employeeList; } }
		#endregion

		#region 生成処理

		public EmployeeCheckListForm(FormMode formMode, IList<Employee> employeeList)
			: this(formMode, employeeList, false)
		{
		}

		public EmployeeCheckListForm(FormMode formMode, IList<Employee> employeeList, bool isNecessary)
		{
			this.formMode = formMode;
			this.employeeList = employeeList;
			this.isNecessary = isNecessary;
			// Must run before Initialize, which uses the controls created here.
			InitializeComponent();
			Initialize();
		}

		/// <summary>
		/// 初期化
		/// </summary>
		private void Initialize()
		{
			this.SuspendLayout();

			// フォームモードによって設定を分ける
			if (FormMode.List.Equals(this.formMode))
			{
				this.Text = "表示するスタッフの選択";
			}
			else
			{
				this.Text = "対象スタッフの選択";
			}

			// フォームの描画設定。
			this.InitializeForm(this.Text);

			// タイトルバーの表示設定
			this.title1.IsAvailable = ResourceManager.Option.IsScheduleAvailable();

			// 従業員リストの初期設定
			this.employeeCheckedList.SetEmployeeList();
			// Checks the staff passed to the constructor as the starting selection.
			this.employeeCheckedList.SetCheckedEmployeeList(this.employeeList);

			//戻り値(Cancel固定)
			this.DialogResult = DialogResult.Cancel;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region イベント
		private void okeyButton_Click(object sender, EventArgs e)
		{
			//選択された内容を返す
			IList<Employee> result = this.employeeCheckedList.GetCheckedEmployeeList();
			// When isNecessary is false and zero staff are checked, an empty list is accepted and
			// OK is returned.
			if(isNecessary && result.Count == 0)
			{
				if (FormMode.List.Equals(this.formMode))
				{
					// 入力エラーのツールチップ表示
					this.ShowInputErrorSelectToolTip("表示するスタッフ", this.employeeCheckedList);
				}
				else
				{
					this.ShowInputErrorSelectToolTip("対象スタッフ", this.employeeCheckedList);
				}
				return;
			}
			this.employeeList = result;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// Closes with the Cancel result set in Initialize, leaving employeeList unchanged.
			this.Close();
		}

		#endregion

		#region デザイナ

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(EmployeeCheckListForm));
			this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
			this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
			this.cancelButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.okeyButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.employeeCheckedList = new Cloud.SalonFactory.Client.Controls.EmployeeCheckedList();
			this.employeeAllCheckBox = new CheckBox();
			((ISupportInitialize)(this.frame1)).BeginInit();
			this.frame1.SuspendLayout();
			((ISupportInitialize)(this.title1)).BeginInit();
			((ISupportInitialize)(this.cancelButton)).BeginInit();
			((ISupportInitialize)(this.okeyButton)).BeginInit();
			this.SuspendLayout();
			//
			// frame1
			//
			this.frame1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.frame1.BackColor = Color.White;
			this.frame1.BackgroundImage = ((Image)(resources.GetObject("frame1.BackgroundImage")));
			this.frame1.BackgroundImageLayout = ImageLayout.None;
			this.frame1.Controls.Add(this.title1);
			this.frame1.Controls.Add(this.cancelButton);
			this.frame1.Controls.Add(this.okeyButton);
			this.frame1.Controls.Add(this.employeeAllCheckBox);
			this.frame1.Controls.Add(this.employeeCheckedList);
			this.frame1.Location = new Point(10, 12);
			this.frame1.Name = "frame1";
			this.frame1.Size = new Size(280, 326);
			this.frame1.TabIndex = 5;
			//
			// title1
			//
			this.title1.IsAvailable = false;
			this.title1.Location = new Point(37, 28);
			this.title1.Name = "title1";
			this.title1.Size = new Size(206, 25);
			this.title1.TabIndex = 10;
			this.title1.TabStop = false;
			this.title1.Text = "表示するスタッフの選択";
			this.title1.TitleImage = Properties.Resources.ShopIcon;
			//
			// cancelButton
			//
			this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cancelButton.ForeImage = null;
			this.cancelButton.Location = new Point(161, 257);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(80, 32);
			this.cancelButton.TabIndex = 9;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			//
			// okeyButton
			//
			this.okeyButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.okeyButton.ForeImage = null;
			this.okeyButton.Location = new Point(77, 257);
			this.okeyButton.Name = "okeyButton";
			this.okeyButton.Size = new Size(80, 32);
			this.okeyButton.TabIndex = 8;
			this.okeyButton.Text = "OK";
			this.okeyButton.Click += new EventHandler(this.okeyButton_Click);
			//
			// employeeCheckedList
			//
			this.employeeCheckedList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
			this.employeeCheckedList.CheckOnClick = true;
			this.employeeCheckedList.CouplingAllCheckBox = this.employeeAllCheckBox;
			this.employeeCheckedList.DisplayMember = "Name";
			this.employeeCheckedList.FormattingEnabled = true;
			this.employeeCheckedList.Location = new Point(37, 81);
			this.employeeCheckedList.Name = "employeeCheckedList";
			this.employeeCheckedList.Size = new Size(204, 158);
			this.employeeCheckedList.TabIndex = 7;
			this.employeeCheckedList.ValueMember = "EmployeeCode";
			//
			// employeeAllCheckBox
			//
			this.employeeAllCheckBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.employeeAllCheckBox.AutoSize = true;
			this.employeeAllCheckBox.Location = new Point(188, 64);
			this.employeeAllCheckBox.Name = "employeeAllCheckBox";
			this.employeeAllCheckBox.Size = new Size(53, 16);
			this.employeeAllCheckBox.TabIndex = 6;
			this.employeeAllCheckBox.Text = "すべて";
			this.employeeAllCheckBox.UseVisualStyleBackColor = true;
			//
			// EmployeeCheckListForm
			//
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(300, 347);
			this.Controls.Add(this.frame1);
			this.MinimumSize = new Size(300, 300);
			this.Name = "EmployeeCheckListForm";
			this.Text = "ScheduleListEmployeeForm";
			((ISupportInitialize)(this.frame1)).EndInit();
			this.frame1.ResumeLayout(false);
			this.frame1.PerformLayout();
			((ISupportInitialize)(this.title1)).EndInit();
			((ISupportInitialize)(this.cancelButton)).EndInit();
			((ISupportInitialize)(this.okeyButton)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
