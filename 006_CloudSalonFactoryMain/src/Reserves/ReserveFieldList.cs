/*
 * Defines the seven columns for reservation search results and keeps the user's chosen display
 * columns in the user config. InitializeFieldTableList rebuilds the key-to-field table.
 * GetConfigCols reads the configured columns; when none are set, it stores the default set through
 * SetConfigCols and then reads it back. SetConfigCols and GetDefaultList both rebuild the table
 * first, so callers need not initialize it beforehand.
 */
using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Common.Types;
using static Cloud.SalonFactory.Main.Common.FieldForm;
using System.Drawing;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Reserves
{
    public class ReserveFieldList : FieldListBase, IFieldList
    {
        #region IFieldList メンバ

        public Bitmap TitleIcon
        {
            get { return Cloud.SalonFactory.Main.Properties.Resources.ReserveIcon; }
        }

        /// <summary>
        /// The running counter gives each field its default position in the order added, so RNumber
        /// gets 0 and IKind gets 6; calling this again discards the previous table.
        /// </summary>
        public void InitializeFieldTableList()
        {
            int count = 0;

            this.fieldTableList = new HashtableList();

            this.FieldAdd(count++, "RNumber", "予約番号");
            this.FieldAdd(count++, "RDate", "予約日");
            this.FieldAdd(count++, "TimeSpan", "施術時間");
            this.FieldAdd(count++, "CName", "顧客名");
            this.FieldAdd(count++, "CKind", "顧客区分");
            this.FieldAdd(count++, "Employee", "担当");
            this.FieldAdd(count++, "IKind", "区分");
        }

        /// <summary>
        /// Fields are stored under their column key, which later ContainsKey and GetItem lookups
        /// use.
        /// </summary>
        private void FieldAdd(int defaultIndex, string key, string name)
        {
            this.fieldTableList.Add(key, new Field(defaultIndex, key, name));
        }

        public IList<string> GetConfigCols()
        {
            //コンフィグ情報を取得
            IList<string> cols = ResourceManager.UserConfig.ReserveSearch.Cols;

            //表示列がセットされていなかったら、デフォルト表示列をセットする
            if (cols == null || cols.Count == 0)
            {
                //デフォルトでセットされたやつを取得する
                HashtableList fieldTableList = this.GetDefaultList();

                //Valuesを配列にコピー
                Field[] fields = new Field[fieldTableList.Count];

                // The default fields are copied into an array, in list order, because
                // SetConfigCols takes an array.
                fieldTableList.Values.CopyTo(fields, 0);

                this.SetConfigCols(fields);

                // The list is read again from config so the caller gets the columns that
                // SetConfigCols just stored.
                cols = ResourceManager.UserConfig.ReserveSearch.Cols;
            }

            return cols;
        }

        /// <summary>
        /// Replaces the configured columns with the keys of the given fields, in array order. The
        /// config list is cleared and refilled in place, not replaced.
        /// </summary>
        public void SetConfigCols(Field[] fields)
        {
            //フィールドリスト初期化
            this.InitializeFieldTableList();

            //表示列を取得
            IList<string> cols = ResourceManager.UserConfig.ReserveSearch.Cols;

            //表示列を初期化
            cols.Clear();

            //表示列をセットする
            foreach (Field f in fields)
            {
                //追加する
                if (this.FieldTableList.ContainsKey(f.Key))
                {
                    // Keys that are not in the freshly built table are dropped, so a stale or
                    // unknown column name never reaches the config.
                    cols.Add(f.Key);
                }
            }
        }

        /// <summary>
        /// Builds a new list of the default columns in display order, taken from the rebuilt table;
        /// at present all seven defined fields are defaults.
        /// </summary>
        public HashtableList GetDefaultList()
        {
            //フィールドリストを取得
            this.InitializeFieldTableList();

            HashtableList fieldTableList = new HashtableList();

            //デフォルトにセットするものを選択
            fieldTableList.Add(this.fieldTableList.GetItem("RNumber"));
            fieldTableList.Add(this.fieldTableList.GetItem("RDate"));
            fieldTableList.Add(this.fieldTableList.GetItem("TimeSpan"));
            fieldTableList.Add(this.fieldTableList.GetItem("CName"));
            fieldTableList.Add(this.fieldTableList.GetItem("CKind"));
            fieldTableList.Add(this.fieldTableList.GetItem("Employee"));
            fieldTableList.Add(this.fieldTableList.GetItem("IKind"));

            return fieldTableList;
        }
        #endregion
    }
}
