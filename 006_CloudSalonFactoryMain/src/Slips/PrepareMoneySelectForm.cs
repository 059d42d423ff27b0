using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Main.Slips
{
	/// <summary>
	/// 準備金テンプレート選択画面
	/// </summary>
	public class PrepareMoneySelectForm : SalonFactoryDetailFormBase
	{
		/// <summary>選択結果の格納先</summary>
		private PrepareMoneyDto prepareMoney;

		/// <summary>テンプレート一覧</summary>
		private IList<PrepareMoneyDto> templateList = new List<PrepareMoneyDto>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="prepareMoney">選択されたテンプレートをコピーする準備金</param>
		public PrepareMoneySelectForm(PrepareMoneyDto prepareMoney)
		{
			InitializeComponent();
			this.prepareMoney = prepareMoney;
			Initialize();
		}

		private void Initialize()
		{
			SuspendLayout();

			Text = "準備金テンプレートの呼出";
			InitializeForm(Text);

			PrepareMoneyDao dao = PrepareMoneyDao.Create();
			templateList = dao.GetTemplateList();
			if (CheckInitializeError(dao)) return;

			// List box indexes match templateList indexes; okButton_Click relies on this.
			foreach (PrepareMoneyDto dto in templateList)
			{
				templateListBox.Items.Add(dto.Name + "　" + dto.Money.Total.ToString("#,0") + "円");
			}
			okButton.Enabled = false;

			ResumeLayout(false);
			PerformLayout();
		}

		private void templateListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			okButton.Enabled = templateListBox.SelectedIndex >= 0;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// A double-click on the list reaches here even when no item is selected.
			if (templateListBox.SelectedIndex < 0)
			{
				return;
			}
			// The template is copied into the caller's object, so the caller sees the choice
			// through its own reference.
			templateList[templateListBox.SelectedIndex].Copy(prepareMoney);
			Result = DetailResult.Selected;
			Close();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// Closing here leaves Result unset, so the caller can tell that nothing was selected.
			Close();
		}

		#region Windows フォーム デザイナで生成されたコード

		private ListBox templateListBox;
		private Cloud.SalonFactory.Client.Controls.Button okButton;
		private Cloud.SalonFactory.Client.Controls.Button cancelButton;

		private void InitializeComponent()
		{
			this.templateListBox = new ListBox();
			this.okButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.cancelButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.SuspendLayout();
			// 
			// templateListBox
			// 
			this.templateListBox.Location = new System.Drawing.Point(12, 12);
			this.templateListBox.Name = "templateListBox";
			this.templateListBox.Size = new System.Drawing.Size(320, 220);
			this.templateListBox.SelectedIndexChanged += new EventHandler(this.templateListBox_SelectedIndexChanged);
			this.templateListBox.DoubleClick += new EventHandler(this.okButton_Click);
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(128, 240);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(100, 32);
			this.okButton.Text = "選択";
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(232, 240);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(100, 32);
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// PrepareMoneySelectForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(344, 284);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.templateListBox);
			this.Name = "PrepareMoneySelectForm";
			this.Text = "PrepareMoneySelectForm";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
