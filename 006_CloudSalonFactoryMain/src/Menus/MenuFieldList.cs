/*
 * Describes the nine columns of a menu list. Each key gets a Field carrying its position and
 * display name, stored in the inherited fieldTableList. GetDefaultList rebuilds that table itself,
 * so it needs no prior call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using static Cloud.SalonFactory.Main.Common.FieldForm;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Menus
{

    public class MenuFieldList : FieldListBase, IFieldList
    {
        public Bitmap TitleIcon { get {return Resources.ShopIcon;} }

        public void InitializeFieldTableList()
        {
            // Post-increment numbers the fields 0 through 8 in the order they are added, so
            // reordering these calls changes each default index.
            int column = 0;
            // Replaces any earlier table, so repeated calls start fresh instead of adding the keys
            // again.
            fieldTableList = new HashtableList();
            FieldAdd(column++, "MKind", "区分");
            FieldAdd(column++, "GCode", "分類コード");
            FieldAdd(column++, "Group", "分類");
            FieldAdd(column++, "Code", "コード");
            FieldAdd(column++, "LName", "メニュー名");
            FieldAdd(column++, "SName", "省略名");
            FieldAdd(column++, "UPrice", "単価");
            FieldAdd(column++, "Tax", "税区分");
            FieldAdd(column++, "Point", "Ｐ");
        }

        protected void FieldAdd(int defaultIndex, string key, string name)
        {
            fieldTableList.Add(key, new Field(defaultIndex, key, name));
        }

        public IList<String> GetConfigCols()
        {
            // Lists the same nine keys in the same order as the indices assigned during
            // initialization.
            return new List<String>(new String[] {"MKind", "GCode", "Group", "Code", "LName", "SName", "UPrice", "Tax", "Point"});
        }

        public void SetConfigCols(Field[] fields)
        {
        }

        public HashtableList GetDefaultList()
        {
            InitializeFieldTableList();
            // Copies eight of the nine fields in index order and leaves "Point" out of the default
            // list.
            HashtableList list = new HashtableList();
            list.Add(fieldTableList.GetItem("MKind"));
            list.Add(fieldTableList.GetItem("GCode"));
            list.Add(fieldTableList.GetItem("Group"));
            list.Add(fieldTableList.GetItem("Code"));
            list.Add(fieldTableList.GetItem("LName"));
            list.Add(fieldTableList.GetItem("SName"));
            list.Add(fieldTableList.GetItem("UPrice"));
            list.Add(fieldTableList.GetItem("Tax"));
            return list;
        }
    }
}
