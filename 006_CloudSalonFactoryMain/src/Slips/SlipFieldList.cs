/*
 * Defines the result columns for the slip search. InitializeFieldTableList rebuilds the shared
 * fieldTableList with seven keyed fields, and GetDefaultList returns those same seven entries.
 * GetConfigCols reads the user's saved column keys. When none are saved, it passes the defaults to
 * SetConfigCols to be stored and then reads them again. SetConfigCols rebuilds the field table
 * first, so it stores only keys that the table knows.
 */
using System;
using System.Collections.Generic;
using static Cloud.SalonFactory.Main.Common.FieldForm;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Client.Sys;
using System.Windows.Forms;
using System.Drawing;

namespace Cloud.SalonFactory.Main.Slips
{
    /// <summary>
    /// 伝票検索フィールドのクラス
    /// </summary>
    public class SlipFieldList : FieldListBase, IFieldList
    {

        public Bitmap TitleIcon
        {
            get { return Properties.Resources.SlipIcon; }
        }

        public void InitializeFieldTableList()
        {
            // The index goes up after each add, so the seven fields get indexes 0 through 6 in the
            // order they are added.
            int defaultIndex = 0;

            // The table is replaced rather than cleared, so every call starts from a fresh set of
            // fields.
            fieldTableList = new HashtableList();
            FieldAdd(defaultIndex++, "SNumber", "伝票番号");
            FieldAdd(defaultIndex++, "IDate", "来店日");
            FieldAdd(defaultIndex++, "TimeSpan", "施術時間");
            FieldAdd(defaultIndex++, "CName", "顧客名");
            FieldAdd(defaultIndex++, "CKind", "顧客区分");
            FieldAdd(defaultIndex++, "Employee", "担当");
            FieldAdd(defaultIndex++, "SKind", "区分");
        }

        private void FieldAdd(int defaultIndex, string key, string name)
        {
            fieldTableList.Add(key, new Field(defaultIndex, key, name));
        }

        public IList<string> GetConfigCols()
        {
            IList<string> cols = ResourceManager.UserConfig.SlipSearch.Cols;
            // A missing or empty saved list falls back to the defaults. For example, on a first
            // run with no saved columns, the seven default keys are stored and returned.
            if (cols == null || cols.Count == 0)
            {
                HashtableList defaultList = GetDefaultList();
                Field[] Fields = new Field[defaultList.Count];
                defaultList.Values.CopyTo(Fields, 0);
                SetConfigCols(Fields);
                // The list is read again after SetConfigCols has filled the user config, so the
                // caller gets the stored list.
                cols = ResourceManager.UserConfig.SlipSearch.Cols;
            }

            return cols;
        }

        public void SetConfigCols(Field[] fields)
        {
            // The table is rebuilt first so that the key check below tests against the current set
            // of fields.
            InitializeFieldTableList();
 
            IList<string> cols = ResourceManager.UserConfig.SlipSearch.Cols;
            // Existing keys are cleared so the passed fields fully replace the saved order.
            cols.Clear();
            foreach (Field f in fields)
            {
                // Keys the table does not know are dropped without notice. For example, fields
                // {SNumber, Foo, CName} store only SNumber and CName, in that order.
                if (FieldTableList.ContainsKey(f.Key) == false)
                {
                    continue;
                }
                cols.Add(f.Key);
            }
        }

        public HashtableList GetDefaultList()
        {
            InitializeFieldTableList();

            // The entries are added in the same order as the table, so the default column order
            // matches the field indexes.
            HashtableList ret = new HashtableList();
            ret.Add(fieldTableList.GetItem("SNumber"));
            ret.Add(fieldTableList.GetItem("IDate"));
            ret.Add(fieldTableList.GetItem("TimeSpan"));
            ret.Add(fieldTableList.GetItem("CName"));
            ret.Add(fieldTableList.GetItem("CKind"));
            ret.Add(fieldTableList.GetItem("Employee"));
            ret.Add(fieldTableList.GetItem("SKind"));
            return ret;
        }
    }
}
