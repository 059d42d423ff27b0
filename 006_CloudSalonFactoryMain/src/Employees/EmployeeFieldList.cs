/*
 * Defines the fixed set of employee columns and matches it against the column list saved under the
 * user's employee-search settings. InitializeFieldTableList rebuilds fieldTableList from scratch
 * with sixteen keys. GetDefaultList and SetConfigCols call it before they read the table.
 * GetConfigCols returns the saved list, and when that list is null or empty it first writes the
 * six default keys through SetConfigCols. SetConfigCols rewrites the saved list in place and keeps
 * only keys that exist in the table.
 */
using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using static Cloud.SalonFactory.Main.Common.FieldForm;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Employees
{
    /// <summary>
    /// 従業員項目一覧クラス。
    /// </summary>
    public class EmployeeFieldList : FieldListBase, IFieldList
    {
        /// <summary>
        /// 見出しのアイコンを取得する。
        /// </summary>
        public System.Drawing.Bitmap TitleIcon
        {
            get { return Resources.EmployeeIcon; }
        }

        /// <summary>
        /// 項目一覧を設定する。
        /// </summary>
        public void InitializeFieldTableList()
        {
            // 詳細情報に紐づくため、キーは固定とする
            int c = 0;
            // The table is replaced on every call, so entries from an earlier build are dropped
            // rather than added a second time.
            this.fieldTableList = new HashtableList();

            // 通常項目
            this.FieldAdd(c++, "ECode", "スタッフコード");
            this.FieldAdd(c++, "EmpKind", "スタッフ区分");
            this.FieldAdd(c++, "Name", "スタッフ名");
            this.FieldAdd(c++, "Kana", "スタッフ名カナ");
            this.FieldAdd(c++, "Sex", "性別");
            this.FieldAdd(c++, "Birth", "生年月日");
            this.FieldAdd(c++, "Age", "年齢");
            this.FieldAdd(c++, "AddNo", "郵便番号");
            this.FieldAdd(c++, "Add", "住所");
            this.FieldAdd(c++, "Tel", "電話番号");
            this.FieldAdd(c++, "Cel", "携帯番号");
            this.FieldAdd(c++, "Email", "メールアドレス");
            this.FieldAdd(c++, "Designate", "予約指名");
            this.FieldAdd(c++, "Enter", "入社日");
            this.FieldAdd(c++, "Work", "勤務時間");
            this.FieldAdd(c++, "Remark", "メモ");
        }

        /// <summary>
        /// 項目を追加する。
        /// </summary>
        /// <param name="defaultIndex">デフォルト順</param>
        /// <param name="key">項目キー</param>
        /// <param name="name">項目名</param>
        protected void FieldAdd(int defaultIndex, string key, string name)
        {
            // The same key string is both the table key and the Field's own Key.
            this.fieldTableList.Add(key, new Field(defaultIndex, key, name));
        }

        /// <summary>
        /// ユーザが設定した設定値を取得する。
        /// </summary>
        /// <returns></returns>
        public IList<string> GetConfigCols()
        {
            IList<string> cols = ResourceManager.UserConfig.EmployeeSearch.Cols;
            if (cols == null || cols.Count == 0)
            {
                // 初回は既定値を取得
                HashtableList defalutList = this.GetDefaultList();
                // The array is sized to the default list, six entries, and filled from its Values.
                Field[] fields = new Field[defalutList.Count];
                defalutList.Values.CopyTo(fields, 0);
                this.SetConfigCols(fields);
                // Reads the setting again so the caller gets the list that SetConfigCols has just
                // filled.
                cols = ResourceManager.UserConfig.EmployeeSearch.Cols;
            }

            return cols;
        }

        /// <summary>
        /// 表示設定を保存する。
        /// </summary>
        /// <param name="fields"></param>
        public void SetConfigCols(Field[] fields)
        {
            // Yields等によりキー情報が変更になる場合が有るため、
            // 設定時に項目キー情報を再取得しておく
            this.InitializeFieldTableList();

            IList<string> cols = ResourceManager.UserConfig.EmployeeSearch.Cols;
            // The saved list is cleared and refilled in place rather than replaced, so the
            // settings object keeps the new contents.
            cols.Clear();

            foreach (Field field in fields)
            {
                // Keys not in the freshly built table are dropped silently, so a saved key that no
                // longer exists does not carry over.
                if (FieldTableList.ContainsKey(field.Key))
                    cols.Add(field.Key);
            }
        }

        public HashtableList GetDefaultList()
        {
            this.InitializeFieldTableList();

            HashtableList dl = new HashtableList();

            // The defaults are six of the sixteen fields: code, kind, name, sex, entry date and
            // memo.
            dl.Add(this.fieldTableList.GetItem("ECode"));
            dl.Add(this.fieldTableList.GetItem("EmpKind"));
            dl.Add(this.fieldTableList.GetItem("Name"));
            dl.Add(this.fieldTableList.GetItem("Sex"));
            dl.Add(this.fieldTableList.GetItem("Enter"));
            dl.Add(this.fieldTableList.GetItem("Remark"));

            return dl;
        }
    }
}
