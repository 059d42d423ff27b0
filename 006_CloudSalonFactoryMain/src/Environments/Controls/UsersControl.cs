/*
 * Combo box that lists users. SetUsers reloads them from the DAO, shows each user's name and uses
 * the user code as the value.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Main.Environments.Controls
{
    /// <summary>
    /// ユーザ情報コンボです。
    /// </summary>
    public class UsersControl : ComboBox
    {
        UserDao userDao = UserDao.Create();

        /// <summary>
        /// ユーザ情報コンボの新しいインスタンスを作成します。
        /// </summary>
        public UsersControl()
        {
            this.DisplayMember = "Value";
            this.ValueMember = "Key";
        }

        public void SetUsers()
        {
            // DataSource is cleared first, because Items cannot be cleared while a data source is
            // bound.
            this.DataSource = null;
            this.Items.Clear();
            userDao.Initialize();
            IList<IDto> userLists = userDao.GetUserList();
            IList<DictionaryEntry> dicList = new List<DictionaryEntry>();
            foreach (IDto dto in userLists)
            {
                User user = (User)dto;
                // One entry per user, in the order GetUserList returns them; the user code becomes
                // the selected value.
                dicList.Add(new DictionaryEntry(user.UserCode, user.UserName));
            }
            // Binding through DataSource replaces the list; the Key and Value members set here
            // read the entry.
            this.DisplayMember = "Value";
            this.ValueMember = "Key";
            this.DataSource = dicList;
        }
    }
}
