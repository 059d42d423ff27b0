/*
 * Supplies the field catalogue for weak-point analysis and keeps the user's chosen display columns
 * in user config. The field table holds two entries, TCount and TPrice, keyed by name.
 * GetConfigCols reads the saved column keys. When none are saved, it takes GetDefaultList, copies
 * that list to an array, passes it through SetConfigCols and reads the result back. SetConfigCols
 * and GetDefaultList each rebuild the field table first, so callers need not call
 * InitializeFieldTableList beforehand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Cloud.SalonFactory.Main.Common;
using static Cloud.SalonFactory.Main.Common.FieldForm;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Analyzes
{
    /// <summary>
    /// 弱点分析で使われる項目情報の一覧機能を提供します。
    /// </summary>
    public class WeakPointAnalyzeFieldList : FieldListBase, IFieldList
    {
        /// <summary>
        /// フィールドリストのアイコンを取得します。
        /// </summary>
        public Bitmap TitleIcon
        {
            get { return Cloud.SalonFactory.Main.Properties.Resources.SlipIcon; }
        }

        /// <summary>
        /// 項目リストを初期化します。
        /// </summary>
        public void InitializeFieldTableList()
        {
            // Incrementing i gives the fields default indices 0 and 1 in the order they are added.
            int i = 0;
            // Creating a new table on each call means repeated calls start empty instead of adding
            // the same keys a second time.
            this.fieldTableList = new HashtableList();
            FieldAdd(i++, "TCount", "来客数");
            FieldAdd(i++, "TPrice", "売上額");
        }

        /// <summary>
        /// 項目を追加します
        /// </summary>
        /// <param name="defaultIndex"></param>
        /// <param name="key"></param>
        /// <param name="name"></param>
        private void FieldAdd(int defaultIndex, string key, string name)
        {
            this.fieldTableList.Add(key, new Field(defaultIndex, key, name));
        }


        #region IFieldList メンバ

        /// <summary>
        /// 表示列設定情報を取得します。
        /// </summary>
        /// <returns>表示列設定情報一覧</returns>
        public virtual IList<string> GetConfigCols()
        {
            IList<string> cols = null;
            cols = ResourceManager.UserConfig.WeakPointAnalyze.Cols;
            // A null list and an empty list both count as "nothing saved", so both fall back to
            // the defaults.
            if (cols == null || cols.Count == 0)
            {
                HashtableList srcColFieldList = GetDefaultList();
                Field[] fields = new Field[srcColFieldList.Count];
                // SetConfigCols takes an array, so the default list's values are copied out in the
                // order they are held.
                srcColFieldList.Values.CopyTo(fields, 0);
                // This writes the default keys into user config, so later calls find a non-empty
                // list and skip this branch.
                SetConfigCols(fields);
                cols = ResourceManager.UserConfig.WeakPointAnalyze.Cols;
            }
            return cols;
        }

        /// <summary>
        /// 表示列設定情報を設定します。
        /// </summary>
        /// <param name="fields">表示列設定情報</param>
        public virtual void SetConfigCols(Field[] fields)
        {
            InitializeFieldTableList();
            IList<string> cols = ResourceManager.UserConfig.WeakPointAnalyze.Cols;

            // The list held by user config is cleared and refilled in place, so the new selection
            // is stored there.
            cols.Clear();
            foreach (Field f in fields)
            {
                // Keys not in the freshly built field table are dropped; a field whose key is not
                // TCount or TPrice is never saved.
                if (this.FieldTableList.ContainsKey(f.Key))
                {
                    cols.Add(f.Key);
                }
            }
        }

        /// <summary>
        /// デフォルト状態の項目リストを取得します。
        /// </summary>
        /// <returns>デフォルト状態の項目リスト</returns>
        public HashtableList GetDefaultList() 
        {
            InitializeFieldTableList();
            HashtableList list = new HashtableList();
            // The default list holds both fields, TCount first and then TPrice.
            list.Add(fieldTableList.GetItem("TCount"));
            list.Add(fieldTableList.GetItem("TPrice"));

            return list;
        }

        #endregion


    
    }
}
