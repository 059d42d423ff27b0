/*
 * A list box of users loaded from UserDao, each item a DictionaryEntry of user code (Key, the
 * value member) and user name (Value, the display member). SetUsers reloads the list and can leave
 * out the logged-in user; GetSelectedUser maps the selection back to a full User through the same
 * DAO.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Data.DAO;
using System.ComponentModel;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Client.Controls
{
	public class UserList : ListBox
	{
		#region 変数

		/// <summary>
		/// ユーザDAO
		/// </summary>
		private UserDao userDao = UserDao.Create();

		/// <summary>
		/// カレントユーザを含むかどうか
		/// </summary>
		private bool includeCurrent = true;
		#endregion		//変数

		#region コンストラクタ
		/// <summary>
		/// ユーザーリストのコンストラクタ
		/// </summary>
		public UserList()
			: base()
		{
			this.DisplayMember = "Value";
			this.ValueMember = "Key";
			this.Size = new System.Drawing.Size(120, 293);
		}
		#endregion		//コンストラクタ

		#region プロパティ

		/// <summary>
		/// 取得または設定する値が<c>true</c>の場合、アイテムが表示に含まれます
		/// </summary>
		[Category("表示")]
		[Description("を指定します。")]
		[DefaultValue(typeof(bool), "true")]
		public bool IncludeCurrent
		{
			get { return includeCurrent; }
			set { includeCurrent = value; }
		}

		/// <summary>
		/// ユーザーDAOの取得します。
		/// </summary>
		public UserDao UserDao
		{
			get { return userDao; }
		}
		#endregion	//プロパティ

		#region メソッド
		/// <summary>
		/// すべてのユーザーを追加します。
		/// </summary>
		public bool SetUsers()
		{
			// Items are cleared before loading, so a false return leaves the list empty.
			Items.Clear();

			userDao.Initialize();
			IList<IDto> list = userDao.GetUserList();
			if (list == null) return false;

			foreach (User user in list)
			{
				// The current user is left out only when IncludeCurrent is false and someone is
				// logged in; with no current user every user is listed.
				if (includeCurrent || ResourceManager.CurrentUser == null || user.UserCode != ResourceManager.CurrentUser.UserCode)
				{
					Items.Add(new System.Collections.DictionaryEntry(user.UserCode, user.UserName));
				}
			}

			return true;
		}

		/// <summary>
		/// 選択中のユーザーを取得します。
		/// </summary>
		/// <returns>選択中のユーザー</returns>
		public User GetSelectedUser()
		{
			if (SelectedItem != null)
			{
				DictionaryEntry o = (DictionaryEntry)SelectedItem;
				String key = o.Key.ToString();

				// The cast relies on items having been added by SetUsers as DictionaryEntry values
				// keyed by user code.
				return userDao.GetUser(((DictionaryEntry)SelectedItem).Key.ToString());
			}
			else
			{
				return null;
			}
		}
		#endregion		//メソッド
	}
}
