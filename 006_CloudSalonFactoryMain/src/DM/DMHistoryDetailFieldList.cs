/*
 * Defines the columns of the DM history detail list: a customer code column, customer name, send
 * result and send error for email only, then effect and result memo. InitializeFieldTableList
 * builds the keyed field table that SetConfigCols and GetDefaultList read from, and GetConfigCols
 * returns the same keys in the same order. All three builders pick the code column and the email
 * columns by the same tests, so a new column has to be added to each of them in step.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using static Cloud.SalonFactory.Main.Common.FieldForm;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Main.Properties;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.DM
{
    /// <summary>
    /// DM履歴明細項目リストクラスです。
    /// </summary>
    public class DMHistoryDetailFieldList : FieldListBase, IFieldList
    {
        /// <summary>
        /// Set once in the constructor; it decides in each of the three column builders whether
        /// SendStatus and SendError are included.
        /// </summary>
        private bool isEmail;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="isEmail">Eメールかどうか</param>
        public DMHistoryDetailFieldList(bool isEmail)
        {
            this.isEmail = isEmail;
        }

        /// <summary>
        /// タイトルアイコンを取得します。
        /// </summary>
        public Bitmap TitleIcon
        {
            get { return Resources.DMIcon; }
        }

        /// <summary>
        /// <para>fieldTableListを初期化します。</para>
        /// </summary>
        public void InitializeFieldTableList()
        {
            // Running display order: with isEmail false the fields get 0 to 3, and with isEmail
            // true they get 0 to 5, the send columns taking 2 and 3 and pushing Reply and Memo to
            // 4 and 5.
            int defaultIndex = 0;

            // A new table is created on each call, so repeated calls do not add onto entries from
            // an earlier call.
            this.fieldTableList = new HashtableList();
            // Only one of CCode and MCode is registered, so GetDefaultList must ask for the key
            // chosen by the same UseMemberCode test.
            if(ResourceManager.UserConfig.Customer.UseMemberCode)//会員コード
                this.FieldAdd(defaultIndex++, "CCode", "システムコード");
            else
                this.FieldAdd(defaultIndex++, "MCode", "会員コード");
            this.FieldAdd(defaultIndex++, "CName", "顧客名");
            if (this.isEmail)
            {
                this.FieldAdd(defaultIndex++, "SendStatus", "送信結果");
                this.FieldAdd(defaultIndex++, "SendError", "送信エラー");
            }
            this.FieldAdd(defaultIndex++, "Reply", "効果");
            this.FieldAdd(defaultIndex++, "Memo", "結果メモ");
        }

        /// <summary>
        /// 指定された条件にしたがってフィールド情報のリストに一つ追加します。
        /// </summary>
        /// <param name="defaultIndex">デフォルトの表示順</param>
        /// <param name="key">管理キー</param>
        /// <param name="name">表示名</param>
        protected void FieldAdd(int defaultIndex, string key, string name)
        {
            // The key is also the lookup key that GetItem and ContainsKey use in the other methods
            // of this class.
            this.fieldTableList.Add(key, new Field(defaultIndex, key, name));
        }

        /// <summary>
        /// <para>Configファイルに書き出す項目名を取得します。</para>
        /// </summary>
        /// <returns>書き出す項目名</returns>
        public IList<string> GetConfigCols()
        {
            IList<string> cols = new List<string>();

            if (ResourceManager.UserConfig.Customer.UseMemberCode)
                cols.Add("CCode");
            else
                cols.Add("MCode");
            cols.Add("CName");
            if (this.isEmail)
            {
                cols.Add("SendStatus");
                cols.Add("SendError");
            }
            cols.Add("Reply");
            cols.Add("Memo");

            return cols;
        }

        /// <summary>
        /// <para>Configファイルの項目名を設定します。</para>
        /// </summary>
        /// <param name="fields">フィールド一覧</param>
        public void SetConfigCols(Field[] fields)
        {
            this.InitializeFieldTableList();
            // The user config has no DM history detail setting, and the detail export takes the
            // fixed columns of GetConfigCols, so the selection is not kept; other screens' column
            // settings are left alone. Fields with keys not registered above are dropped.
            IList<string> cols = new List<string>();
            foreach (Field field in fields)
            {
                // The check is against the table rebuilt just above, so the code column not chosen
                // by UseMemberCode, and the send columns when isEmail is false, are not collected.
                if (this.FieldTableList.ContainsKey(field.Key))
                {
                    cols.Add(field.Key);
                }
            }
        }

        /// <summary>
        /// DefaultモードのフィールドリストDictionaryを返します。
        /// </summary>
        public HashtableList GetDefaultList()
        {
            // The table is rebuilt first so that every GetItem below finds an entry matching the
            // current isEmail and UseMemberCode values.
            this.InitializeFieldTableList();
            HashtableList cols = new HashtableList();
            if (ResourceManager.UserConfig.Customer.UseMemberCode)
                cols.Add(this.fieldTableList.GetItem("CCode"));
            else
                cols.Add(this.fieldTableList.GetItem("MCode"));
            cols.Add(this.fieldTableList.GetItem("CName"));
            if (this.isEmail)
            {
                cols.Add(this.fieldTableList.GetItem("SendStatus"));
                cols.Add(this.fieldTableList.GetItem("SendError"));
            }
            cols.Add(this.fieldTableList.GetItem("Reply"));
            cols.Add(this.fieldTableList.GetItem("Memo"));

            return cols;
        }
    }
}
