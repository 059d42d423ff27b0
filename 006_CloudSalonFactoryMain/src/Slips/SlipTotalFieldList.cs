/*
 * Describes the columns of the slip totals view: six fields, from date through the cash portion.
 * Unlike the slip search list, these columns are not read from user settings. GetConfigCols always
 * returns the six keys in a fixed order, and SetConfigCols has an empty body, so a column choice
 * passed to it is not stored. GetDefaultList rebuilds the field table and returns those same six
 * entries.
 */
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
    /// 伝票集計検索フィールドのクラス
    /// </summary>
    public class SlipTotalFieldList : FieldListBase, IFieldList
    {

        public Bitmap TitleIcon
        {
            get { return Properties.Resources.ReserveIcon; }
        }

        public void InitializeFieldTableList()
        {
            // The index goes up after each add, so the six fields get indexes 0 through 5 in the
            // order they are added.
            int defaultIndex = 0;

            fieldTableList = new HashtableList();
            FieldAdd(defaultIndex++, "Date", "日付");
            FieldAdd(defaultIndex++, "RCount", "予約");
            FieldAdd(defaultIndex++, "CCount", "予約取消");
            FieldAdd(defaultIndex++, "SCount", "来店");
            FieldAdd(defaultIndex++, "TPrice", "金額");
            FieldAdd(defaultIndex++, "PCash", "内 現金");
        }

        protected void FieldAdd(int defaultIndex, string key, string name)
        {
            fieldTableList.Add(key, new Field(defaultIndex, key, name));
        }

        public IList<string> GetConfigCols()
        {
            // A new list is built on each call, so a caller can change the returned list without
            // affecting later calls.
            return new List<string>(new string[] { "Date", "RCount", "CCount", "SCount", "TPrice", "PCash" });
        }

        public void SetConfigCols(Field[] fields)
        {
        }

        public HashtableList GetDefaultList()
        {
            // Rebuilding the table here ensures that the GetItem lookups below work even if the
            // table was never initialized.
            InitializeFieldTableList();
            
            HashtableList ret = new HashtableList();
            ret.Add(fieldTableList.GetItem("Date"));
            ret.Add(fieldTableList.GetItem("RCount"));
            ret.Add(fieldTableList.GetItem("CCount"));
            ret.Add(fieldTableList.GetItem("SCount"));
            ret.Add(fieldTableList.GetItem("TPrice"));
            ret.Add(fieldTableList.GetItem("PCash"));
            return ret;
        }


    }
}
