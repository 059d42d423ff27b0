/*
 * Defines the customer fields that a customer search list can show and keeps the user's chosen
 * columns in the user configuration. InitializeFieldTableList rebuilds the field table each time
 * it is called, giving every field key a display name and a default position. The five free-item
 * labels are read from CommonNameDao. The column methods call it first so they always check keys
 * against a fresh table. When no columns are saved, GetConfigCols writes the default set into the
 * configuration and returns that.
 */
using System.Drawing;
using System.Collections.Generic;

using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main;
using Cloud.SalonFactory.Main.Common;
using static Cloud.SalonFactory.Main.Common.FieldForm;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Customers
{
    public class CustomerFieldList : FieldListBase, IFieldList
    {
        /// <summary>
        /// The customer icon from the project resources, shown as this field list's title image.
        /// </summary>
        public System.Drawing.Bitmap TitleIcon
        {
            get { return Properties.Resources.CustomerIcon; }
        }
        public void InitializeFieldTableList()
        {
            // The free-item display names are read on every call, so a name changed in the common
            // name data shows up the next time the table is rebuilt.
            CommonNameDao dao = CommonNameDao.Create();
            string free1Name = dao.GetFreeItem1Name();
            string free2Name = dao.GetFreeItem2Name();
            string free3Name = dao.GetFreeItem3Name();
            string free4Name = dao.GetFreeItem4Name();
            string free5Name = dao.GetFreeItem5Name();

            // Each FieldAdd post-increments this counter, so the default index follows call order,
            // from 0 for MCode up to 34 for LInBsDate.
            int defaultIndex = 0;
            // A new table replaces any earlier one, so fields added elsewhere do not survive a
            // rebuild.
            fieldTableList = new HashtableList();
            FieldAdd(defaultIndex++, "MCode", "会員コード");
            FieldAdd(defaultIndex++, "CCode", "システムコード");
            FieldAdd(defaultIndex++, "CstReg", "顧客登録区分");
            FieldAdd(defaultIndex++, "Name", "顧客名");
            FieldAdd(defaultIndex++, "Kana", "顧客名カナ");
            FieldAdd(defaultIndex++, "Sex", "性別");
            FieldAdd(defaultIndex++, "Birth", "生年月日");
            FieldAdd(defaultIndex++, "AddNo", "郵便番号");
            FieldAdd(defaultIndex++, "Add", "住所");
            FieldAdd(defaultIndex++, "Tel", "電話番号");
            FieldAdd(defaultIndex++, "Cel", "携帯番号");
            FieldAdd(defaultIndex++, "Email", "メールアドレス");
            FieldAdd(defaultIndex++, "IntroCode", "紹介者コード");
            FieldAdd(defaultIndex++, "IntroName", "紹介者名");
            FieldAdd(defaultIndex++, "IntroKana", "紹介者名カナ");
            FieldAdd(defaultIndex++, "DMEmail", "販促メール");
            FieldAdd(defaultIndex++, "DMPost", "販促郵便");
            FieldAdd(defaultIndex++, "Attention", "注意フラグ");
            FieldAdd(defaultIndex++, "Remark", "注意事項");
            FieldAdd(defaultIndex++, "Charge", "担当者");
            FieldAdd(defaultIndex++, "Age", "年代");
            FieldAdd(defaultIndex++, "Work", "職業");
            FieldAdd(defaultIndex++, "Marriage", "未既婚");
            FieldAdd(defaultIndex++, "Hobby", "趣味");
            FieldAdd(defaultIndex++, "Motive", "来店動機");
            FieldAdd(defaultIndex++, "Personality", "性格");
            FieldAdd(defaultIndex++, "Free1", free1Name);
            FieldAdd(defaultIndex++, "Free2", free2Name);
            FieldAdd(defaultIndex++, "Free3", free3Name);
            FieldAdd(defaultIndex++, "Free4", free4Name);
            FieldAdd(defaultIndex++, "Free5", free5Name);

            FieldAdd(defaultIndex++, "InCount", "来店回数");
            FieldAdd(defaultIndex++, "Amount", "売上金額");
            FieldAdd(defaultIndex++, "FInBsDate", "初来店日");
            FieldAdd(defaultIndex++, "LInBsDate", "最終来店日");
        }

        private void FieldAdd(int defaultIndex, string key, string name)
        {
            // Stores the field under its key, and the key is also kept inside the Field itself.
            this.fieldTableList.Add(key, new Common.Field(defaultIndex, key, name));
        }

        #region ユーザ設定
        public IList<string> GetConfigCols()
        {
            IList<string> cols = Client.Sys.ResourceManager.UserConfig.CustomerSearch.Cols;
            // A missing or empty saved column list is treated as "not configured". The default
            // fields are saved to the configuration, and that list is then read back.
            if (cols == null || cols.Count == 0)
            {
                HashtableList custList = GetDefaultList();
                Common.Field[] fields = new Common.Field[custList.Count];
                custList.Values.CopyTo(fields, 0);
                this.SetConfigCols(fields);
                cols = Client.Sys.ResourceManager.UserConfig.CustomerSearch.Cols;
            }
            return cols;
        }

        public void SetConfigCols(Common.Field[] fields)
        {
            // Rebuilds the table so the key check below uses the current field set, then empties
            // the saved column list in place and refills it.
            this.InitializeFieldTableList();
            IList<string> cols = Client.Sys.ResourceManager.UserConfig.CustomerSearch.Cols;
            cols.Clear();
            foreach (Common.Field field in fields)
            {
                // Keys not in the field table are dropped silently. The saved columns keep the
                // order of the fields array that is passed in.
                if (this.FieldTableList.ContainsKey(field.Key))
                {
                    cols.Add(field.Key);
                }
            }
        }

        public HashtableList GetDefaultList()
        {
            // Rebuilds the table first so GetItem reads from a populated table. The default view
            // has nine columns, starting with member code and ending with email.
            this.InitializeFieldTableList();
            HashtableList custList = new HashtableList();
            custList.Add(fieldTableList.GetItem("MCode"));
            custList.Add(fieldTableList.GetItem("Name"));
            custList.Add(fieldTableList.GetItem("Sex"));
            custList.Add(fieldTableList.GetItem("Birth"));
            custList.Add(fieldTableList.GetItem("AddNo"));
            custList.Add(fieldTableList.GetItem("Add"));
            custList.Add(fieldTableList.GetItem("Tel"));
            custList.Add(fieldTableList.GetItem("Cel"));
            custList.Add(fieldTableList.GetItem("Email"));
            return custList;
        }
        #endregion ユーザ設定
    }
}
