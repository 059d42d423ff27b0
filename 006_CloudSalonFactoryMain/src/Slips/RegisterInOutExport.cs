/*
 * Exports the drawer open/close history to a CSV file in the application's work folder. The
 * constructor loads the field table and configured columns from RegisterInOutFieldList. Export
 * builds the SQL column list from those columns, adds an optional filter on the in/out kind held
 * in target, and asks RegisterInOutDao to download the result as a gzip file. That file is
 * unpacked into a temporary encrypted file, the title line is written to the temporary CSV, and
 * the encrypted data is decrypted in append mode. GetTargetList supplies the kind choices, where
 * an empty key means all kinds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using static Cloud.SalonFactory.Main.Exports.ExportForm;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Slips {
    /// <summary>
    /// ドロア開閉履歴の出力に関する機能を持つクラスです。
    /// </summary>
    public class RegisterInOutExport : ExportBase, IExport {
        #region フィールド

        private IList<string>[] conditionsList;
        private IList<string> orderList;

        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region コンストラクタ

        /// <summary>
        /// rioエクスポートのインスタンスを作成します。
        /// </summary>
        /// <param name="sqlFieldList">フィールド名のリスト</param>
        /// <param name="conditionsList">絞込み条件リスト</param>
        /// <param name="orderList">並び順リスト</param>
        /// <param name="receiveFieldList">出力フィールド名のリスト</param>
        public RegisterInOutExport(IList<string> sqlFieldList, IList<string>[] conditionsList,
            IList<string> orderList, IList<string> receiveFieldList) {
            // conditionsList must hold at least two lists, which Export reads as the visible and
            // the hidden conditions.
            this.conditionsList = conditionsList;
            this.orderList = orderList;
            // Both temporary paths are in the work folder under the startup directory. Export
            // derives the gzip path by adding .gz to the encrypted one.
            tempFileName = Application.StartupPath + "\\work\\" + TEMP_FILE_NAME;
            tempEncodeFileName = Application.StartupPath + "\\work\\" + TEMP_ENC_FILE_NAME;
            RegisterInOutFieldList fieldList = new RegisterInOutFieldList();
            fieldList.InitializeFieldTableList();
            fieldTableList = fieldList.FieldTableList;
            cols = fieldList.GetConfigCols();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// アイコンを取得します。
        /// </summary>
        public Bitmap TitleIcon {
            get { return Resources.SlipIcon; }
        }
        /// <summary>
        /// タイトル名を取得します。
        /// </summary>
        public string TitleName {
            get { return "ドロア開閉履歴"; }
        }
        /// <summary>
        /// ファイル名を取得します。
        /// </summary>
        public string FileName {
            get {
                // An empty target means all kinds and gives plain ドロア開閉履歴.csv. Otherwise the
                // kind's name is added in full-width brackets before the extension.
                string kindName = "";

                if (!string.IsNullOrEmpty(target)) {
                    RegisterInOutKind kind = RegisterInOutKind.None;
                    kind.Kind = target;
                    kindName = "（" + kind.Name + "）";
                }
                return "ドロア開閉履歴" + kindName + ".csv";
            }
        }

        /// <summary>
        /// コードを含むかどうかを示す値を取得します。
        /// </summary>
        public override bool IsContainsCode {
            get { return true; }
        }
        /// <summary>
        /// 稼動区分を含むかどうかを示す値を取得します。
        /// </summary>
        public override bool IsContainsActiveKind {
            get { return false; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 抽出対象のコードリストを取得します。
        /// </summary>
        /// <returns>コードリストを返します。</returns>
        public override HashtableList GetTargetList() {
            IList<RegisterInOutKind> regInOutKindList = RegisterInOutKind.RegisterInOutKinds;
            HashtableList list = new HashtableList();

            // The empty key comes first as the all-kinds choice. Export adds no kind filter when
            // target is empty.
            list.Add("", "すべて");
            foreach (RegisterInOutKind kind in regInOutKindList) {
                list.Add(kind.Kind, kind.Name);
            }
            return list;
        }

        /// <summary>
        /// 取得したフィールド名が非表示項目とコード項目のどちらかにマッチするかをチェックします。
        /// </summary>
        /// <param name="col">フィールド名</param>
        /// <returns>マッチした場合はtrue、それ以外はfalse</returns>
        protected override bool HasHiddenCode(string col) {
            // Only User and Employee have a separate code column that can be exported before their
            // name column.
            switch (col) {
                case "User":
                case "Employee":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// ドロア開閉履歴の出力処理を行います。
        /// </summary>
        /// <returns>正しく出力された</returns>
        public bool Export() {
            RegisterInOutDao dao = RegisterInOutDao.Create();
            string title = GetTitleText();

            IList<string> sqlFieldList = GetSqlFieldList();
            string encodeFileName = tempEncodeFileName + ".gz";

            // Copies are made so that adding the kind filter leaves the lists in conditionsList
            // unchanged.
            IList<string> conditions = new List<string>(conditionsList[0]);
            IList<string> hiddenConditions = new List<string>(conditionsList[1]);

            if (target != null && target != "") {
                // Single quotes in target are doubled before it is placed in the SQL literal.
                conditions.Add("RIO.InOutKind = '" + target.Replace("'", "''") + "'");
            }
            // The casts succeed because both lists were created as List<string> just above.
            IList<string>[] targetConditionsList = new List<string>[] { (List<string>)conditions, (List<string>)hiddenConditions };

            ExportInfo export = dao.ExportDownload(sqlFieldList, targetConditionsList, orderList, encodeFileName);
            // A null result from the download means the export failed.
            if (export == null) {
                logger.Debug("ドロア開閉履歴CSVファイル出力に失敗しました。");
                return false;
            }

            // Cleared first because decompression appends, so data left from an earlier run would
            // otherwise stay at the start of the file.
            File.Delete(tempEncodeFileName);
            TextUtil.ReadFromGzipFile(encodeFileName, tempEncodeFileName, FileMode.Append);
            logger.Debug("ファイルを解凍しました。");
            File.Delete(encodeFileName);

            // The title line starts a new CSV file before decryption, which is called in append
            // mode.
            TextUtil.NewWriteToFile(title + "\r\n", tempFileName);
            bool flag = CryptoUtil.DecryptFile(tempEncodeFileName, FileMode.Append);
            // A failed decrypt returns false here, before the encrypted temporary file is deleted
            // and before ExportUserDispose runs.
            if (!flag) {
                return false;
            }
            File.Delete(tempEncodeFileName);
            dao.ExportUserDispose(export);
            return true;
        }

        /// <summary>
        /// 出力対象のフィールド名リストを取得します。
        /// </summary>
        /// <returns>クエリを返します。</returns>
        private IList<string> GetSqlFieldList() {
            IList<string> list = new List<string>();

            // Columns follow the configured order, and columns missing from the field table are
            // skipped. For User and Employee, when the export-with-code setting is on, the code
            // column is added just before the name column.
            foreach (string col in cols) {
                if (fieldTableList.ContainsKey(col)) {
                    if (IsContainsCode && HasHiddenCode(col) && ResourceManager.UserConfig.Export.WithCode) {
                        list.Add(GetHiddenCodeSqlField(col));
                    }
                    list.Add(GetSqlField(col));
                }
            }
            // IsContainsActiveKind is false for this export, so Act is never added here.
            if (IsContainsActiveKind && ResourceManager.UserConfig.Export.WithActiveKind) {
                list.Add(GetSqlField("Act"));
            }
            return list;
        }

        /// <summary>
        /// 引数で指定したフィールドの非表示項目を取得します。
        /// </summary>
        /// <param name="col">フィールド名</param>
        /// <returns>指定したフィールドのクエリを返します。</returns>
        private string GetHiddenCodeSqlField(string col) {
            switch (col) {
                case "User":
                    // User code '0000000' is exported as an empty code. For the same code,
                    // GetSqlField shows the name 管理者 instead of a user name.
                    return "(CASE RIO.UserCode WHEN '0000000' THEN '' ELSE RIO.UserCode END)";
                case "Employee":
                    return "RIO.EmployeeCode";
            }
            return "";
        }

        /// <summary>
        /// 引数で指定したフィールドのクエリを取得します。
        /// </summary>
        /// <param name="col">フィールド名</param>
        /// <returns>指定したフィールドのクエリを返します。</returns>
        private string GetSqlField(string col) {
            switch (col) {
                case "TDate":
                    return GetDate("RIO.TargetDate");
                case "TTime":
                    return GetTime("RIO.TargetTime");
                case "Kind":
                    // Turns stored kind codes into names using the pairs from
                    // GetRegisterInOutWhenThen. Codes not in that list show ？.
                    return "(CASE RIO.InOutKind" + GetRegisterInOutWhenThen() + " ELSE '？' END)";
                case "Money":
                    return "RIO.Money";
                case "User":
                    return NullEsc("(CASE RIO.UserCode WHEN '0000000' THEN '管理者' ELSE USR.UserName END)");
                case "Employee":
                    return NullEsc(GetName("EMP.NameS", "EMP.NameF"));
                case "Remark":
                    return GetRemark("RIO.Remark");
            }
            return "";
        }

        /// <summary>
        /// WHEN THEN 文を生成します。
        /// </summary>
        /// <returns>WHEN THEN文を返します。</returns>
        private string GetRegisterInOutWhenThen() {
            // Builds one WHEN/THEN pair per kind in list order. For kinds A and B named X and Y it
            // returns WHEN 'A' THEN 'X' WHEN 'B' THEN 'Y', each pair preceded by a space.
            string whenThen = "";
            foreach (RegisterInOutKind kind in RegisterInOutKind.RegisterInOutKinds) {
                whenThen += " WHEN '" + kind.Kind + "' THEN '" + kind.Name + "'";
            }
            return whenThen;
        }

        #endregion

        # region 定数

        private const string TEMP_FILE_NAME = "exp_rio.csv";
        private const string TEMP_ENC_FILE_NAME = "exp_rio.csv.enc";

        # endregion
    }
}
