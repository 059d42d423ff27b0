using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Employees
{
	/// <summary>
	/// 利用者メニューの権限付与画面
	/// 行は権限の表項目（AuthorizeFieldList）、列は利用者（ルートアカウントを除く）です。
	/// </summary>
	public class AuthorizeForm : SalonFactoryDetailFormBase
	{
		/// <summary>利用者DAO</summary>
		private UserDao userDao = UserDao.Create();
		/// <summary>列に並べる利用者（編集用のコピー）</summary>
		private IList<User> users = new List<User>();
		/// <summary>行に並べる表項目</summary>
		private IList<ImageField> fields = new List<ImageField>();

		private FarPoint.Win.Spread.FpSpread authorizeSpread;
		private FarPoint.Win.Spread.SheetView authorizeSpread_Sheet1;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AuthorizeForm()
		{
			InitializeComponent();
			Initialize();
		}

		/// <summary>
		/// 初期化
		/// </summary>
		private void Initialize()
		{
			this.SuspendLayout();
			InitializeForm(this.Text);
			InitializeSpread(authorizeSpread);

			userDao.Initialize();
			// On error the grid stays empty and no users are loaded.
			if (CheckInitializeError(userDao)) return;
			foreach (IDto dto in userDao.GetUserList())
			{
				// ルートアカウントは常に全権限のため対象外
				if (dto is Root) continue;
				// Each user is cloned, so checkbox edits change only the copies until okButton
				// sends them. Cancel leaves the originals untouched.
				users.Add(((User)dto).Clone());
			}

			AuthorizeFieldList fieldList = new AuthorizeFieldList();
			fieldList.InitializeFieldTableList();
			foreach (ImageField field in fieldList.FieldTableList.Values) fields.Add(field);
			// 次の行が見出しならその行はまとまりの最終行
			for (int i = 0; i < fields.Count; i++)
			{
				// A field is last if it ends the list or the next field is a title. For example,
				// with [T, a, b, T, c], both b and c are last.
				fields[i].IsLast = (i + 1 == fields.Count || fields[i + 1].IsTitle);
			}

			// Column 0 holds the field image, so user c sits in column c + 1.
			authorizeSpread_Sheet1.ColumnCount = 1 + users.Count;
			authorizeSpread_Sheet1.RowCount = fields.Count;
			authorizeSpread_Sheet1.ColumnHeader.Cells[0, 0].Value = "権限";
			authorizeSpread_Sheet1.Columns[0].CellType = new FarPoint.Win.Spread.CellType.ImageCellType();
			authorizeSpread_Sheet1.Columns[0].Width = 220;
			authorizeSpread_Sheet1.Columns[0].Locked = true;
			for (int c = 0; c < users.Count; c++)
			{
				authorizeSpread_Sheet1.ColumnHeader.Cells[0, c + 1].Value = users[c].UserName;
				authorizeSpread_Sheet1.Columns[c + 1].CellType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
				authorizeSpread_Sheet1.Columns[c + 1].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
				authorizeSpread_Sheet1.Columns[c + 1].Width = 80;
			}
			for (int r = 0; r < fields.Count; r++)
			{
				authorizeSpread_Sheet1.Cells[r, 0].Value = fields[r].DisplayImage;
				for (int c = 0; c < users.Count; c++)
				{
					authorizeSpread_Sheet1.Cells[r, c + 1].Value = IsAble(users[c], fields[r]);
				}
			}
			// Filling the cells above does not count as a user change.
			valueChanged = false;

			this.ResumeLayout(false);
		}

		/// <summary>
		/// 見出し行の値を変えたときは、そのまとまりの行に同じ値を付けます。
		/// </summary>
		private void authorizeSpread_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
		{
			valueChanged = true;
			// Grid rows and fields share the same order, so e.Row indexes fields directly.
			ImageField field = fields[e.Row];
			if (!field.IsTitle) return;
			object value = authorizeSpread_Sheet1.Cells[e.Row, e.Column].Value;
			// The title's value is copied down until the next title or the end of the list. The
			// title row itself has no flag position, so its value is saved only through these
			// copies.
			for (int r = e.Row + 1; r < fields.Count && !fields[r].IsTitle; r++)
			{
				authorizeSpread_Sheet1.Cells[r, e.Column].Value = value;
			}
		}

		/// <summary>
		/// 登録
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			for (int c = 0; c < users.Count; c++)
			{
				for (int r = 0; r < fields.Count; r++)
				{
					// Convert.ToBoolean turns a null cell into false.
					SetAble(users[c], fields[r], Convert.ToBoolean(authorizeSpread_Sheet1.Cells[r, c + 1].Value));
				}
			}
			userDao.UpdateAuthorize((System.Collections.IList)users);
			if (UpdateError(userDao)) return;
			// The DAO is reloaded only after a successful update.
			userDao.Initialize();
			valueChanged = false;
			detailResult = DetailResult.Updated;
			this.Close();
		}

		/// <summary>
		/// キャンセル
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 表項目の位置（見出しの「-1」は、まとまりの印で位置を持たない）
		/// </summary>
		private static int GetIndex(ImageField field)
		{
			// int.Parse throws if the key is not numeric.
			return int.Parse(field.Key);
		}

		/// <summary>
		/// 利用者が表項目の権限を持つか
		/// </summary>
		public static bool IsAble(User user, ImageField field)
		{
			int index = GetIndex(field);
			// Title rows (index -1) always read as unchecked, and SetAble ignores them.
			if (index < 0) return false;
			switch (field.FieldType)
			{
				case ImageField.FieldTypes.Authorize: return user.AuthorizeFlag.IsAble(index);
				case ImageField.FieldTypes.MainPanelAuthorize: return user.MainPanelAuthorizeFlag.IsAble(index);
				case ImageField.FieldTypes.OptionOfferAuthorize: return user.OptionOfferAuthorizeFlag.IsAble(index);
				case ImageField.FieldTypes.ExportAuthorize: return user.ExportAuthorizeFlag.IsAble(index);
				case ImageField.FieldTypes.DMAuthorize: return user.DMAuthorizeFlag.IsAble(index);
			}
			// Field types not listed above are treated as not granted.
			return false;
		}

		/// <summary>
		/// 利用者の表項目の権限を設定します。
		/// </summary>
		public static void SetAble(User user, ImageField field, bool able)
		{
			int index = GetIndex(field);
			if (index < 0) return;
			switch (field.FieldType)
			{
				case ImageField.FieldTypes.Authorize:
					// Each flag is rebuilt from its string form with one character changed.
					user.AuthorizeFlag = new AuthorizeFlag(SetChar(user.AuthorizeFlag.ToString(), index, able));
					break;
				case ImageField.FieldTypes.MainPanelAuthorize:
					user.MainPanelAuthorizeFlag = new MainPanelAuthorizeFlag(SetChar(user.MainPanelAuthorizeFlag.ToString(), index, able));
					break;
				case ImageField.FieldTypes.OptionOfferAuthorize:
					user.OptionOfferAuthorizeFlag = new OptionOfferAuthorizeFlag(SetChar(user.OptionOfferAuthorizeFlag.ToString(), index, able));
					break;
				case ImageField.FieldTypes.ExportAuthorize:
					user.ExportAuthorizeFlag = new ExportAuthorizeFlag(SetChar(user.ExportAuthorizeFlag.ToString(), index, able));
					break;
				case ImageField.FieldTypes.DMAuthorize:
					user.DMAuthorizeFlag = new DMAuthorizeFlag(SetChar(user.DMAuthorizeFlag.ToString(), index, able));
					break;
			}
		}

		private static string SetChar(string flag, int index, bool able)
		{
			char[] chars = flag.ToCharArray();
			// The index must be less than the flag length, or this throws
			// IndexOutOfRangeException. For example, "0100" with index 2 and true gives "0110".
			chars[index] = able ? '1' : '0';
			return new string(chars);
		}

		private void InitializeComponent()
		{
			this.authorizeSpread = new FarPoint.Win.Spread.FpSpread();
			this.authorizeSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// authorizeSpread
			// 
			this.authorizeSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.authorizeSpread.Location = new System.Drawing.Point(12, 12);
			this.authorizeSpread.Name = "authorizeSpread";
			this.authorizeSpread.Size = new System.Drawing.Size(660, 480);
			this.authorizeSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.authorizeSpread_Sheet1 });
			this.authorizeSpread.TabIndex = 0;
			this.authorizeSpread.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.authorizeSpread_EditChange);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(496, 504);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(84, 28);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "登録";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.Location = new System.Drawing.Point(588, 504);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(84, 28);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// AuthorizeForm
			// 
			this.ClientSize = new System.Drawing.Size(684, 544);
			this.Controls.Add(this.authorizeSpread);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Name = "AuthorizeForm";
			this.Text = "権限付与";
			this.ResumeLayout(false);
		}
	}
}
