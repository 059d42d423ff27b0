/*
 * Handles the list of fields for the DM history search and the columns saved in the user settings.
 * InitializeFieldTableList builds the table of the nine known fields. GetDefaultList picks four of
 * those fields as the defaults. SetConfigCols rebuilds the table and then writes the saved column
 * keys from it. GetConfigCols returns the saved keys, and when none are stored it first writes the
 * defaults through SetConfigCols.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using static Cloud.SalonFactory.Main.Common.FieldForm;
using m_field = Cloud.SalonFactory.Main.Common.Field;

namespace Cloud.SalonFactory.Main.DM
{
    /// <summary>
    /// DM履歴のフィールドリストクラスです。
    /// </summary>
    public class DMHistoryFieldList : FieldListBase, IFieldList
    {
        /// <summary>
        /// フィールドアイコン表示用の画像を取得します。
        /// </summary>
        public Bitmap TitleIcon
        {
            get { return Properties.Resources.DMIcon; }
        }

        /// <summary>
        /// フィールド項目を初期化します。
        /// </summary>
        public void InitializeFieldTableList()
        {
            // The index grows by one on each call, so the fields get indices 0 to 8 in the order
            // they are added. For example, SendDate is added third and gets index 2.
            int defaultIndex = 0;
            this.fieldTableList = new HashtableList();
            FieldAdd(defaultIndex++, "HistroyNumber", "履歴番号");
            FieldAdd(defaultIndex++, "DMKind", "ＤＭ区分");
            FieldAdd(defaultIndex++, "SendDate", "送信日時");
            FieldAdd(defaultIndex++, "PrintDate", "印刷日時");
            FieldAdd(defaultIndex++, "Employee", "作成者");
            FieldAdd(defaultIndex++, "Count", "件数");
            FieldAdd(defaultIndex++, "Overview", "DMメモ");
            FieldAdd(defaultIndex++, "S_Datetime", "メール送信開始日時");
            FieldAdd(defaultIndex++, "E_Datetime", "メール送信終了日時");
        }

        /// <summary>
        /// フィールド情報を追加します。
        /// </summary>
        /// <param name="key">フィールドキー</param>
        /// <param name="name">フィールド表示名称</param>
        private void FieldAdd(int defaultIndex, string key, string name)
        {
            // The same key is used for the table lookup and is also stored inside the field.
            this.fieldTableList.Add(key, new m_field(defaultIndex, key, name));
        }

        /// <summary>
        /// 設定ファイル内の検索フィールドパラメータ配列を取得します。
        /// </summary>
        /// <returns>フィールドパラメータ配列</returns>
        public IList<string> GetConfigCols()
        {
            IList<string> cols = ResourceManager.UserConfig.DMHistorySearch.Cols;
            // When the list is empty, the defaults are saved first and the list is then read
            // again. The caller therefore gets the stored list, not the default fields directly.
            if (cols == null || cols.Count == 0)
            {
                HashtableList fields = GetDefaultList();
                Field[] array = new Field[fields.Count];
                fields.Values.CopyTo(array, 0);
                SetConfigCols(array);
                cols = ResourceManager.UserConfig.DMHistorySearch.Cols;
            }
            return cols;
        }

        /// <summary>
        /// 設定ファイルへ検索フィールドパラメータを登録します。
        /// </summary>
        public void SetConfigCols(Field[] fields)
        {
            // Rebuilding the table here lets the ContainsKey check below work even if no other
            // method has built it yet.
            this.InitializeFieldTableList();
            IList<string> cols = ResourceManager.UserConfig.DMHistorySearch.Cols;
            // The saved list is replaced, not merged.
            cols.Clear();
            foreach (Field field in fields)
            {
                // フィールド項目に存在するものだけを、登録する
                if (this.FieldTableList.ContainsKey(field.Key))
                    cols.Add(field.Key);
            }
        }

        /// <summary>
        /// 初期設定を取得します。
        /// </summary>
        /// <returns>フィールドテーブルリスト</returns>
        public HashtableList GetDefaultList()
        {
            // The table is built first so that GetItem can find the four default keys.
            this.InitializeFieldTableList();
            HashtableList fields = new HashtableList();
            fields.Add(this.fieldTableList.GetItem("SendDate"));
            fields.Add(this.fieldTableList.GetItem("PrintDate"));
            fields.Add(this.fieldTableList.GetItem("DMKind"));
            fields.Add(this.fieldTableList.GetItem("Count"));
            return fields;
        }

    }
}
