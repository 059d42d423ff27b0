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
    /// 伝票スタッフ別集計フィールドのクラス
    /// </summary>
    public class SlipChargeTotalFieldList : FieldListBase, IFieldList
    {

        public Bitmap TitleIcon
        {
            get { return Properties.Resources.ReserveIcon; }
        }

        public void InitializeFieldTableList()
        {
            int defaultIndex = 0;

            // The table is rebuilt on every call, so earlier contents are discarded. The running
            // index gives the six fields their default order, 0 to 5.
            fieldTableList = new HashtableList();
            FieldAdd(defaultIndex++, "Date", "日付");
            FieldAdd(defaultIndex++, "ECode", "スタッフコード");
            FieldAdd(defaultIndex++, "EName", "スタッフ名");
            FieldAdd(defaultIndex++, "SCount", "来店");
            FieldAdd(defaultIndex++, "TPrice", "金額");
            FieldAdd(defaultIndex++, "PCash", "内 現金");
        }

        protected void FieldAdd(int defaultIndex, string key, string name)
        {
            fieldTableList.Add(key, new Field(defaultIndex, key, name));
        }

        /// <summary>
        /// These keys and their order must stay in step with the keys registered in
        /// InitializeFieldTableList.
        /// </summary>
        public IList<string> GetConfigCols()
        {
            return new List<string>(new string[] { "Date", "ECode", "EName", "SCount", "TPrice", "PCash" });
        }

        public void SetConfigCols(Field[] fields)
        {
        }

        public HashtableList GetDefaultList()
        {
            // The table is rebuilt here first, so the lookups below work even if
            // InitializeFieldTableList was never called. Each key must match one passed to
            // FieldAdd.
            InitializeFieldTableList();
            
            HashtableList ret = new HashtableList();
            ret.Add(fieldTableList.GetItem("Date"));
            ret.Add(fieldTableList.GetItem("ECode"));
            ret.Add(fieldTableList.GetItem("EName"));
            ret.Add(fieldTableList.GetItem("SCount"));
            ret.Add(fieldTableList.GetItem("TPrice"));
            ret.Add(fieldTableList.GetItem("PCash"));
            return ret;
        }
    }
}
