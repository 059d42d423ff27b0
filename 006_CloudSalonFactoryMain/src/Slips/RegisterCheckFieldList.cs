/*
 * Defines the ten columns a register check listing can show, and keeps the user's chosen column
 * keys in the register check search settings. InitializeFieldTableList rebuilds the field table.
 * SetConfigCols and GetDefaultList call it first, so their lookups run against a fresh table.
 * GetConfigCols reads the saved keys; when none are saved, it writes the default seven-column
 * selection through SetConfigCols and then reads the keys again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Properties;
using Cloud.SalonFactory.Main.Common;
using static Cloud.SalonFactory.Main.Common.FieldForm;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Main.Slips {
    /// <summary>
    /// レジ確認出力対象項目一覧クラス。
    /// </summary>
    public class RegisterCheckFieldList : FieldListBase, IFieldList {

        public Bitmap TitleIcon
        {
            get {
                return Resources.SlipIcon;
            }
        }

        public void InitializeFieldTableList()
        {
            // The counter gives each field its position in declaration order, so Range gets 0 and
            // Reason gets 9.
            int defaultIndex = 0;
            // A new table replaces the old one, so repeated calls do not pile up duplicate
            // entries.
            fieldTableList = new HashtableList();
            // 表示項目の定義
            FieldAdd(defaultIndex++, "Range",       "期間");
            FieldAdd(defaultIndex++, "Status",      "確認");
            FieldAdd(defaultIndex++, "PDate",       "準備日時");
            FieldAdd(defaultIndex++, "PEmployee",   "レジ準備担当");
            FieldAdd(defaultIndex++, "PMoney",      "準備金額");
            FieldAdd(defaultIndex++, "CDate",       "確認日時");
            FieldAdd(defaultIndex++, "Employee",    "レジ締め担当");
            FieldAdd(defaultIndex++, "RMoney",      "レジ金額");
            FieldAdd(defaultIndex++, "Difference",  "過不足");
            FieldAdd(defaultIndex++, "Reason",      "理由");
        }

        /// <summary>
        /// フィールドテーブルリストに項目を追加します。
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="name">名称</param>
        private void FieldAdd(int defaultIndex, string key, string name)
        {
            // The key is both the lookup key in the table and the key stored in the Field, which
            // is what SetConfigCols checks saved fields against.
            this.fieldTableList.Add(key, new Field(
                                             defaultIndex,
                                             key,
                                             name));
        }
        
        /// <summary>
        /// 設定情報から一覧情報を返します。
        /// </summary>
        /// <returns>設定情報列</returns>
        public IList<string> GetConfigCols()
        {
            IList<string> list = ResourceManager.UserConfig.RegisterCheckSearch.Cols;
            // An empty saved list is treated like a missing one, so a cleared selection falls back
            // to the default columns.
            if ((list == null) || (list.Count == 0))
            {
                HashtableList cols = GetDefaultList();
                Field[] fields = new Field[cols.Count];
                cols.Values.CopyTo(fields, 0);
                SetConfigCols(fields);
                list = ResourceManager.UserConfig.RegisterCheckSearch.Cols;
            }
            return list;
        }

        /// <summary>
        /// 設定情報にリストを書き込みます。
        /// </summary>
        /// <param name="fields">対象列</param>
        public void SetConfigCols(Field[] fields)
        {
            InitializeFieldTableList();
            IList<string> list = ResourceManager.UserConfig.RegisterCheckSearch.Cols;
            // The stored list is cleared in place and refilled in the caller's order. Keys not
            // found in the field table are dropped, so a selection that names an unknown column
            // loses only that column.
            list.Clear();
            foreach (Field field in fields)
            {
                if (this.FieldTableList.ContainsKey(field.Key))
                {
                    list.Add(field.Key);
                }
            }
        }
        
        /// <summary>
        /// 既定の一覧を返します。
        /// </summary>
        /// <returns>既定の一覧</returns>
        public HashtableList GetDefaultList()
        {
            // The default leaves out the three preparation columns PDate, PEmployee and PMoney,
            // keeping seven of the ten fields.
            InitializeFieldTableList();

            HashtableList list = new HashtableList();
            list.Add(this.fieldTableList.GetItem("Range"));
            list.Add(this.fieldTableList.GetItem("Status"));
            list.Add(this.fieldTableList.GetItem("CDate"));
            list.Add(this.fieldTableList.GetItem("Employee"));
            list.Add(this.fieldTableList.GetItem("RMoney"));
            list.Add(this.fieldTableList.GetItem("Difference"));
            list.Add(this.fieldTableList.GetItem("Reason"));
            return list;
        }
    }
}
