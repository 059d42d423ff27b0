/*
 * Defines a three-column field list: code, classification name and abbreviated name.
 * InitializeFieldTableList fills the inherited fieldTableList, keyed by column key, and
 * GetDefaultList rebuilds that table and returns the three fields in a fixed order. GetConfigCols
 * reports the same three keys.
 */
using System.Collections.Generic;
using Cloud.SalonFactory.Main.Common;
using static Cloud.SalonFactory.Main.Common.FieldForm;
using Cloud.SalonFactory.Main.Properties;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Shops
{
    public class CommonNameFieldList : FieldListBase, IFieldList
    {
        public System.Drawing.Bitmap TitleIcon
        {
            get { return Resources.KankyoIcon; }
        }

        public void InitializeFieldTableList()
        {
            var index = 0;
            // A new table is assigned each time, so repeated calls start empty instead of adding
            // to the old entries.
            fieldTableList = new HashtableList();

            // Post-increment gives default positions NCode 0, LName 1, SName 2.
            FieldAdd(index++, "NCode", "コード");
            FieldAdd(index++, "LName", "分類名");
            FieldAdd(index++, "SName", "省略名");

        }

        protected void FieldAdd(int defaultIndex, string key, string name)
        {
            fieldTableList.Add(key, new Field(defaultIndex, key, name));
        }

        /// <summary>
        /// These keys must match those registered in InitializeFieldTableList. A new column needs
        /// adding here, there and in GetDefaultList.
        /// </summary>
        public IList<string> GetConfigCols()
        {
            return new List<string>(new[]
                {
                    "NCode", "LName", "SName"
                });
        }

        public void SetConfigCols(Field[] fields)
        {
            // 何もしない
        }

        public HashtableList GetDefaultList()
        {
            // Runs first because the GetItem lookups below read fieldTableList, which this class
            // fills only here.
            InitializeFieldTableList();

            var tableList = new HashtableList();
            tableList.Add(fieldTableList.GetItem("NCode"));
            tableList.Add(fieldTableList.GetItem("LName"));
            tableList.Add(fieldTableList.GetItem("SName"));

            return tableList;
        }
    }
}
