/*
 * Dialog listing users so that one can be picked, either to select a user or to switch the current
 * one. Initialize sets the titles, loads the list and adapts the layout to the mode. OK becomes
 * available after a selection. The OK button or a double-click returns the chosen user through
 * SelectedUser with DialogResult.OK, after a password check when that user has a password.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using System.Reflection;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Main.Operations
{
	public partial class UserChangeForm : SalonFactoryFormBase
	{
		private static readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Change shows the current user's name above the list; Select hides that row and enlarges
		/// the list instead.
		/// </summary>
		public enum FormMode
		{
			Select,
			Change
		}

		/// <summary>
		/// フォームのモード
		/// </summary>
		protected FormMode formMode;

		/// <summary>
		/// 最終的に選択した利用者を返却するために保持する変数
		/// </summary>
		private User selectedUser;
        /// <summary>
        /// Created on the first item draw and reused for every later one.
        /// </summary>
        private StringFormat format;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UserChangeForm(FormMode formMode)
			: base()
		{
			saveSize = false;
			this.formMode = formMode;
			selectedUser = null;
			InitializeComponent();
			Initialize();
		}

		public User SelectedUser
		{
			get { return selectedUser; }
			set { selectedUser = value; }
		}

		/// <summary>
		/// 初期設定
		/// </summary>
		private void Initialize()
		{
			SuspendLayout();

			switch (formMode)
			{
				case FormMode.Change:
					Text = "サロファク利用者のきりかえ";
					break;
				case FormMode.Select:
					Text = "サロファク利用者の選択";
					break;
			}
			titleLabel.Text = this.Text;

			InitializeForm(this.Text);
			
			okeyButton.Enabled = false;

			if (!userList.SetUsers())
			{
				if (!SearchError(userList.UserDao)) SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
				return;
			}
			if (CheckInitializeError(userList.UserDao)) return;
			// Cancel is the default, so closing with the cancel button or the window frame reports
			// Cancel; only okeyButton_Click sets OK.
			DialogResult = DialogResult.Cancel;

			switch (formMode)
			{
				case FormMode.Change:
					currentUserLabel.Text = Client.Sys.ResourceManager.CurrentUser.UserName;
					break;
				case FormMode.Select:
					// The list takes over the hidden row and keeps its bottom edge: top 85 becomes
					// 53, and height 149 grows by 26 + 6 to 181, still ending at 234.
					currentUserPanel.Visible = false;
					// パネル移動
					panel.Top = currentUserPanel.Top;
					// 高さ再計算
					panel.Height += currentUserPanel.Height + 6;
					break;
			}

			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// リストボックス描画
		/// </summary>
		private void ListBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Index is -1 when there is no item to draw.
			if (e.Index == -1) return;

			ListBox listBox = (ListBox)sender;
			Brush brush = null;
			if (!listBox.Enabled)
			{
				brush = new SolidBrush(SalonFactoryCommon.BACK_COLOR_GRAY);
			}
			else if (e.State.ToString().Contains(DrawItemState.Selected.ToString()))
			{
				brush = new SolidBrush(SalonFactoryCommon.BACK_COLOR_SELECT);
			}
			else
			{
				brush = new SolidBrush(Color.White);
			}

			if (format == null)
			{
				format = new StringFormat();
				format.Alignment = StringAlignment.Near;
				format.LineAlignment = StringAlignment.Center;
			}

			try
			{
				// Each row is drawn into an offscreen bitmap as wide as the list and one item
				// tall, with the entry's Value text indented 3 pixels. It is then copied, centred
				// vertically, into the row bounds. Any exception leaves the row undrawn.
				Image image = new Bitmap(listBox.Width, listBox.ItemHeight);
				using (Graphics gr = Graphics.FromImage(image))
				{
					gr.FillRectangle(brush, new Rectangle(0, 0, listBox.Width, listBox.ItemHeight));
					gr.DrawString(
						((System.Collections.DictionaryEntry)listBox.Items[e.Index]).Value.ToString(),
						Font,
						new SolidBrush(SalonFactoryCommon.FORE_COLOR),
						new Rectangle(3, 0, listBox.Width, listBox.ItemHeight),
						format);
				}
				e.Graphics.DrawImage(image, 0, e.Bounds.Y + (e.Bounds.Height - image.Height) / 2);
			}
			catch { }
		}

		private void userList_SelectedIndexChanged(object sender, EventArgs e)
		{
			okeyButton.Enabled = true;
		}

		private void okeyButton_Click(object sender, EventArgs e)
		{
			selectedUser = userList.GetSelectedUser();
			// With nothing selected, the dialog stays open. From here on SelectedUser holds the
			// pick even if the password check below is cancelled, so callers must go by
			// DialogResult.
			if (selectedUser == null) return;

			if (!String.IsNullOrEmpty(selectedUser.UserPassword))
			{
				Common.PasswordCheckForm pcForm = new Common.PasswordCheckForm(selectedUser);
				var result = pcForm.ShowDialog();
				if (result != DialogResult.OK) return;
			}

			DialogResult = DialogResult.OK;
			Close();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
