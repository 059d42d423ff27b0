/*
 * Exports the sales slip list to a CSV file. The constructor keeps the search conditions and sort
 * order, fixes the work file paths under the application's work folder, and loads the field table
 * and configured columns used by the base class. Export builds the title line and SQL select list
 * from those columns, then asks SlipDao to write the result as a gzip file. It unpacks that file
 * to an encrypted file, writes the title line to the temp CSV, and decrypts in append mode.
 * Finally it deletes the intermediate files and releases the export info. Each configured column
 * maps to a SQL expression. Customer and stylist names can be preceded by their code columns when
 * the user's export setting asks for codes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;

using log4net;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using static Cloud.SalonFactory.Main.Exports.ExportForm;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Slips
{
    /// <summary>
    /// 売上情報一覧データエクスポートクラスです。
    /// </summary>
    public class SlipExport : ExportBase, IExport
    {
        /// <summary>ログクラスのインスタンスを取得します。</summary>
        private static readonly ILog logger =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>一時ファイル名を指定します。</summary>
        private const string TEMP_FILE_NAME = "exp_slp.csv";
        /// <summary>一時暗号化ファイル名を指定します。</summary>
        private const string TEMP_ENC_FILE_NAME = "exp_slp.csv.enc";

        /// <summary>検索条件リストを指定します。</summary>
        private IList<string>[] conditionsList;
        /// <summary>検索ソート順リストを指定します。</summary>
        private IList<string> orderList;

        /// <summary>
        /// SlipExportクラスのインスタンスを初期化します。
        /// 検索条件(conditionsList)には、通常固定長(2項目)しか使用しないものですが、
        /// 売上一覧では可変長($-loader-$を表す空の項目)を使用しているため、
        /// 検索条件が可変長になっております。
        /// </summary>
        /// <param name="sqlFieldList">選択フィールドリストを指定します。</param>
        /// <param name="conditionsList">検索条件リストを指定します。</param>
        /// <param name="orderList">エクスポートリストを指定します。</param>
        /// <param name="receiveFieldList">ヘッダー要素を指定します。</param>
        public SlipExport(IList<string> sqlFieldList,
                      IList<string>[] conditionsList,
                      IList<string> orderList,
                      IList<string> receiveFieldList)
        {
            // Both lists are kept as given and passed unchanged to SlipDao.ExportDownload.
            this.conditionsList = conditionsList;
            this.orderList = orderList;
            // With a startup path of <startup>, the files are <startup>\work\exp_slp.csv and
            // <startup>\work\exp_slp.csv.enc. Export adds ".gz" to the second for the download.
            tempFileName = Application.StartupPath + @"\work\" + TEMP_FILE_NAME;
            tempEncodeFileName = Application.StartupPath + @"\work\" + TEMP_ENC_FILE_NAME;
            // The field table and configured columns filled here drive GetTitleText and
            // GetSqlFieldList.
            SlipFieldList f = new SlipFieldList();
            f.InitializeFieldTableList();
            fieldTableList = f.FieldTableList;
            cols = f.GetConfigCols();
        }

        #region IExport メンバの実装

        /// <summary>
        /// タイトルアイコンを取得します。
        /// </summary>
        public Bitmap TitleIcon
        {
            get { return Resources.SlipIcon; }
        }

        /// <summary>
        /// タイトル名を取得します。
        /// </summary>
        public string TitleName
        {
            get { return "売上情報"; }
        }

        /// <summary>
        /// 初期設定のファイル名を取得します。
        /// </summary>
        public string FileName
        {
            get { return "売上.csv"; }
        }

        /// <summary>
        /// コード系項目を含む可能性があるかどうかを取得します。
        /// </summary>
        public override bool IsContainsCode
        {
            // Returning true lets GetSqlFieldList add hidden code fields for columns that
            // HasHiddenCode accepts.
            get { return true; }
        }

        /// <summary>
        /// 有効区分を含む可能性があるかどうかを取得します。
        /// </summary>
        public override bool IsContainsActiveKind
        {
            // Returning false means the active-kind field is never added for this export.
            get { return false; }
        }

        /// <summary>
        /// 指定されたColの別IDにコード系項目を持っているかどうか。
        /// </summary>
        /// <param name="col">ExportFieldConfigItemのCol。</param>
        /// <returns>別IDのコード系項目を持っているかどうか。</returns>
        protected override bool HasHiddenCode(string col)
        {
            // 顧客名
            // スタイリスト名
            switch (col)
            {
                // Only customer name and stylist name carry a separate code column. Every other
                // column returns false.
                case "CName":
                case "Employee":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 売上情報一覧データをデータベースから取得し、指定されたファイルに書き出しを行います。
        /// </summary>
        /// <returns>ファイル書き出しの結果を返します。</returns>
        public bool Export()
        {
            // Steps run in a fixed order: download the gzip, unpack it to the encrypted file,
            // delete the gzip, write the title line, decrypt, delete the encrypted file, and
            // release the export info.
            SlipDao dao = SlipDao.Create();
            // タイトル文字列を取得する。
            string title = GetTitleText();
            // SQLフィールドを取得する。
            IList<string> sqlFieldList = GetSqlFieldList();
            // 圧縮ファイル名を生成する。
            string tempGzFileName = tempEncodeFileName + ".gz";
            // データベースから指定された情報を取得し、指定されたファイルに書き出しを行います。
            ExportInfo exp = dao.ExportDownload(sqlFieldList, conditionsList, orderList, tempGzFileName);
            // A null result means the download failed, so nothing is unpacked and the method
            // returns false.
            if (exp == null)
            {
                logger.Debug("売上CSVファイル出力に失敗しました。");
                return false;
            }
            // 解凍ファイルに展開する。     
            TextUtil.ReadFromGzipFile(tempGzFileName, tempEncodeFileName, System.IO.FileMode.Create);
            logger.Debug("ファイルを解凍しました。");

            // 圧縮ファイルを削除。
            System.IO.File.Delete(tempGzFileName);

            // タイトル行を一時ファイルに書き出す。
            TextUtil.NewWriteToFile(title + "\r\n", tempFileName);
            // 暗号化ファイルを復号。
            bool fError = CryptoUtil.DecryptFile(tempEncodeFileName, System.IO.FileMode.Append);
            // On decrypt failure the method returns false here, before the encrypted file is
            // deleted and before ExportUserDispose runs.
            if (!fError)
            {
                return false;
            }
            // 暗号化ファイル削除。
            System.IO.File.Delete(tempEncodeFileName);
            // エクスポート情報を破棄
            dao.ExportUserDispose(exp);
            // True is returned only after every step has completed.
            return true;
        }

        #endregion

        /// <summary>
        /// SQLフィールドリストを取得します。
        /// </summary>
        /// <returns>SQLフィールドリストを返します。</returns>
        private IList<string> GetSqlFieldList()
        {
            // Fields follow the order of cols, and columns missing from fieldTableList are
            // skipped. When codes are requested, a code field is inserted just before its name
            // field. Example: cols SNumber, CName, Employee with WithCode on gives SLI.SlipNumber,
            // SLI.CustomerCode, the customer name CASE, SLC.EmployeeCode, then the employee name.
            IList<string> sqlFieldList = new List<string>();
            foreach (string col in cols)
            {
                if (fieldTableList.ContainsKey(col))
                {
                    // Exportコードのチェック状態を見る
                    if (IsContainsCode && HasHiddenCode(col) && 
                            ResourceManager.UserConfig.Export.WithCode)
                    {
                        sqlFieldList.Add(GetHiddenCodeSqlField(col));
                    }
                    sqlFieldList.Add(GetSqlField(col));
                }
            }
            // 有効区分を含む場合は有効区分のフィールドを追加する
            if (IsContainsActiveKind && ResourceManager.UserConfig.Export.WithActiveKind)
            {
                // With IsContainsActiveKind false in this class, this line is never reached.
                sqlFieldList.Add(GetSqlField("Act"));
            }
            return sqlFieldList;
        }

        // ExportのFieldより、コードのSqlFieldを返す。
        /// <summary>
        /// 指定されたCol情報をもとに不可視コード系SQLフィールドを取得します。
        /// （指定された列には不可視のコード系データが含まれています。）
        /// </summary>
        /// <param name="col">列の情報を指定します。</param>
        /// <returns>不可視コード系SQLフィールドを返します。</returns>
        private string GetHiddenCodeSqlField(string col)
        {
            // 顧客CD
            // スタイリストCD
            switch (col)
            {
                // The customer code comes from the SLI table and the stylist code from SLC. Any
                // other column yields an empty string.
                case "CName":
                    return "SLI.CustomerCode";
                case "Employee":
                    return "SLC.EmployeeCode";
            }
            return "";
        }

        /// <summary>
        /// 指定されたCol情報をもとにSQLフィールドを取得します。
        /// </summary>
        /// <param name="col">列の情報を指定します。</param>
        /// <returns>SQLフィールドを返します。</returns>
        private string GetSqlField(string col)
        {
            // Each case builds one SQL select expression, and columns not listed yield an empty
            // string.
            switch (col)
            {
                case "SNumber":
                    return "SLI.SlipNumber" ;
                case "IDate":
                    return GetDate("SLI.InBusinessDate");
                case "TimeSpan":
                    // Joins the in-time and an end value with GetSpan. The end is an empty literal
                    // for In slips, the out-time for Slip slips, and '？' otherwise. TRIM then
                    // strips full-width spaces from both ends of the result.
                    return "TRIM('" + "　" + "' FROM " +
                                        GetSpan(GetTime("SLI.InTime"),
                                                "(CASE SLI.SlipKind" +
                                                GetWhenThenNoQuote(SlipKind.In.Kind, "''") +
                                                GetWhenThenNoQuote(SlipKind.Slip.Kind, GetTime("SLI.OutTime")) +
                                                " ELSE '？' END)") +
                                    ")";
                case "CName":
                    // Free customers use the name stored on the slip and fixed customers use the
                    // customer table, while any other kind gives '？'. GetWhenThenNoQuote is given
                    // SQL expressions here, whereas CKind and SKind pass display names to
                    // GetWhenThen.
                    return "(CASE SLI.CustomerKind" +
                                GetWhenThenNoQuote(CustomerKind.Free.Kind, GetName("SLI.FreeCustomerNameS", "SLI.FreeCustomerNameF")) +
                                GetWhenThenNoQuote(CustomerKind.Fix.Kind, GetName("CST.NameS", "CST.NameF")) +
                                " ELSE '？' END)";
                case "CKind":
                    return "(CASE SLI.CustomerKind" +
                                    GetWhenThen(CustomerKind.Free.Kind, CustomerKind.Free.Name) +
                                    GetWhenThen(CustomerKind.Fix.Kind, CustomerKind.Fix.Name) +
                                    " ELSE '？' END)";
                case "Employee":
                    return GetName("EMP.NameS", "EMP.NameF");
                case "SKind":
                    return "(CASE SLI.SlipKind" +
                                    GetWhenThen(SlipKind.In.Kind, SlipKind.In.Name) +
                                    GetWhenThen(SlipKind.Slip.Kind, SlipKind.Slip.Name) +
                                    " ELSE '？' END)";
            }
            return "";
        }
    }
}
