/*
 * Defines the fixed set of seven columns for the register in/out list: TDate, TTime, Kind, Money,
 * User, Employee and Remark. InitializeFieldTableList builds the field table keyed by these names,
 * and each Field holds its position and its Japanese label. GetDefaultList rebuilds that table
 * before copying its entries out in the same order. The configured columns cannot change, since
 * GetConfigCols returns the same seven keys and SetConfigCols ignores its input.
 */
namespace Cloud.SalonFactory.Main.Slips
{
    using Cloud.SalonFactory.Common.Types;
    using Cloud.SalonFactory.Main.Common;
    using static Cloud.SalonFactory.Main.Common.FieldForm;
    using System.Drawing;
    using Cloud.SalonFactory.Main;
    using System.Collections.Generic;


    /// <summary>
    ///     入出金一覧に表示する項目を管理するクラスです。
    ///     項目の初期化などを管理しています。
    /// </summary>
    public class RegisterInOutFieldList : FieldListBase, IFieldList
    {
        /// <summary>
        ///     伝票アイコンを取得します。
        /// </summary>
        public Bitmap TitleIcon
        {
            get { return Properties.Resources.SlipIcon; }
        }

        /// <summary>
        ///     項目リストを初期化します。
        /// </summary>
        public void InitializeFieldTableList()
        {
            // Positions follow insertion order, so TDate gets 0 and Remark gets 6.
            int defaultIndex = 0;
            this.fieldTableList = new HashtableList();

            FieldAdd(defaultIndex++, "TDate", "入出金日");
            FieldAdd(defaultIndex++, "TTime", "入出金時間");
            FieldAdd(defaultIndex++, "Kind", "区分");
            FieldAdd(defaultIndex++, "Money", "レジ金額");
            FieldAdd(defaultIndex++, "User", "利用者");
            FieldAdd(defaultIndex++, "Employee", "担当");
            FieldAdd(defaultIndex++, "Remark", "理由");
        }

        /// <summary>
        ///     項目をリストに追加します。
        /// </summary>
        protected void FieldAdd(int defaultIndex, string key, string name)
        {
            // The key serves as both the table key and the Field's key, and GetDefaultList looks
            // entries up by that name.
            this.fieldTableList.Add(key, new Field(defaultIndex, key, name));
        }

        /// <summary>
        ///     表示する列を取得します。
        /// </summary>
        public IList<string> GetConfigCols()
        {
            // Returns a new list on each call, so a caller may change it without affecting later
            // calls.
            return new List<string>(new[] {"TDate", "TTime", "Kind",
                "Money", "User", "Employee", "Remark"});
        }

        /// <summary>
        ///     表示する列を設定します。
        /// </summary>
        public void SetConfigCols(Field[] fields)
        {
            // 単に無視する
        }


        /// <summary>
        ///     初期状態で表示すべき列のリストを取得します。
        /// </summary>
        /// <returns>
        ///     初期状態で表示すべき列のリスト。
        /// </returns>
        public HashtableList GetDefaultList()
        {
            // Rebuilding here means the default list does not depend on InitializeFieldTableList
            // having been called before. The field table is replaced on every call.
            this.InitializeFieldTableList();

            HashtableList list = new HashtableList();

            list.Add(this.fieldTableList.GetItem("TDate"));
            list.Add(this.fieldTableList.GetItem("TTime"));
            list.Add(this.fieldTableList.GetItem("Kind"));
            list.Add(this.fieldTableList.GetItem("Money"));
            list.Add(this.fieldTableList.GetItem("User"));
            list.Add(this.fieldTableList.GetItem("Employee"));
            list.Add(this.fieldTableList.GetItem("Remark"));

            return list;
        }
    }
}   // end of namespace Cloud.SalonFactory.Main.Slips
