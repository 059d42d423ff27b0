/*
 * Keeps the staff detail analysis column list in the user config. GetConfigCols returns the saved
 * list, first seeding it from the default field list when it is empty. SetConfigCols rebuilds it
 * from the chosen fields.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using static Cloud.SalonFactory.Main.Exports.ExportForm;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Main.Analyzes
{
    public class EmployeeDetailAnalyzeFieldList : EmployeeAnalyzeFieldList
    {
        public override IList<string> GetConfigCols()
        {
            IList<string> colList = ResourceManager.UserConfig.EmployeeDetailAnalyze.Cols;
            if (colList == null || colList.Count == 0)
            {
                HashtableList tmpFieldTableList = this.GetDefaultList();
                Field[] fields = new Field[tmpFieldTableList.Count];
                tmpFieldTableList.Values.CopyTo(fields, 0);
                this.SetConfigCols(fields);
                colList = ResourceManager.UserConfig.EmployeeDetailAnalyze.Cols;
            }

            return colList;
        }

        public override void SetConfigCols(Field[] fields)
        {
            this.InitializeFieldTableList();
            IList<string> collist = ResourceManager.UserConfig.EmployeeDetailAnalyze.Cols;
            // The saved list is cleared and refilled in place, so anyone holding it sees the new
            // columns.
            collist.Clear();
            foreach (Field field in fields)
            {
                // Keys missing from the field table are dropped, and the order of fields is kept.
                if (FieldTableList.ContainsKey(field.Key))
                    collist.Add(field.Key);
            }
        }
    }
}
