/*
 * Keeps the column selection for the menu detail analysis in the user configuration. The first
 * time the stored list is found missing or empty, it is filled from the default field list, and
 * only keys the field table knows are ever stored.
 */
using System.Collections.Generic;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Analyzes
{
    public class MenuDetailAnalyzeFieldList : MenuAnalyzeFieldList
    {
        public override IList<string> GetConfigCols()
        {
            IList<string> list = ResourceManager.UserConfig.MenuDetailAnalyze.Cols;
            if (list == null || list.Count == 0)
            {
                HashtableList fieldList = this.GetDefaultList();
                Field[] arrField = new Field[fieldList.Count];
                fieldList.Values.CopyTo(arrField, 0);
                // Seeds the configuration through the same filter that user choices pass through.
                // The list is then read again, because SetConfigCols fills the configured list
                // rather than returning it.
                this.SetConfigCols(arrField);
                list = ResourceManager.UserConfig.MenuDetailAnalyze.Cols;
            }
            return list;
        }

        public override void SetConfigCols(Field[] fields)
        {
            this.InitializeFieldTableList();
            IList<string> list = ResourceManager.UserConfig.MenuDetailAnalyze.Cols;
            list.Clear();
            foreach (Field field in fields)
            {
                // Keys not in the field table are dropped silently, and the order of the fields
                // array is kept.
                if (this.FieldTableList.ContainsKey(field.Key)) list.Add(field.Key);
            }
        }
    }
}
