/*
 * Exports the customer analysis to a CSV work file. The constructor loads the configured column
 * order and the field table. Export turns each configured column found in the table into a SQL
 * select expression and has the DAO download the result as a gzip file. It unpacks that file to
 * the encrypted work file, writes the title line, decrypts the data after it, then deletes the
 * intermediate files and releases the DAO's export. It returns false when the download yields
 * nothing or decryption fails.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using log4net;
using static Cloud.SalonFactory.Main.Exports.ExportForm;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Main.Analyzes;

namespace Cloud.SalonFactory.Main.Analyzes
{
    public class CustomerAnalyzeExport : ExportBase, IExport
    {
        /// <summary>
        /// Logger named after this class, taken from the declaring type of the running method.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        private const string TEMP_FILE_NAME = "exp_cst.csv";
        private const string TEMP_ENC_FILE_NAME = "exp_cst.csv.enc";

        /// <summary>
        /// Filter pairs, passed unchanged to the DAO download.
        /// </summary>
        private IList<KeyValuePair<string, string>> conditionsList;
        /// <summary>
        /// Sort terms, passed unchanged to the DAO download.
        /// </summary>
        private IList<string> orderList;

        public CustomerAnalyzeExport(IList<string> sqlFieldList, IList<KeyValuePair<string, string>> conditionsList, IList<string> orderList, IList<string> receiveFieldList)
        {
            this.conditionsList = conditionsList;
            this.orderList = orderList;

            tempFileName = Application.StartupPath + @"\work\" + TEMP_FILE_NAME;
            tempEncodeFileName = Application.StartupPath + @"\work\" + TEMP_ENC_FILE_NAME;

            CustomerAnalyzeFieldList defaultFieldList = new CustomerAnalyzeFieldList();
            defaultFieldList.InitializeFieldTableList();

            // cols keeps the user's configured order; fieldTableList decides which of those
            // columns are exported.
            this.fieldTableList = defaultFieldList.FieldTableList;
            this.cols = defaultFieldList.GetConfigCols();
        }

        public System.Drawing.Bitmap TitleIcon
        {
            get { return global::Cloud.SalonFactory.Main.Properties.Resources.CustomerIcon; }
        }

        public string TitleName
        {
            get { return "顧客分析情報"; }
        }

        public string FileName
        {
            get { return "顧客分析.csv"; }
        }

        public override bool IsContainsCode
        {
            get { return true; }
        }

        public override bool IsContainsActiveKind
        {
            get { return true; }
        }

        protected override bool HasHiddenCode(string col)
        {
            // True for the twelve listed columns and false for every other, including name, sex,
            // birth and the totals.
            switch (col)
            {
                case CustomerAnalyzeFieldList.COL_CHARGE: return true;
                case CustomerAnalyzeFieldList.COL_AGE: return true;
                case CustomerAnalyzeFieldList.COL_WORK: return true;
                case CustomerAnalyzeFieldList.COL_MARRIAGE: return true;
                case CustomerAnalyzeFieldList.COL_HOBBY: return true;
                case CustomerAnalyzeFieldList.COL_MOTIVE: return true;
                case CustomerAnalyzeFieldList.COL_PERSONALITY: return true;
                case CustomerAnalyzeFieldList.COL_FREE1: return true;
                case CustomerAnalyzeFieldList.COL_FREE2: return true;
                case CustomerAnalyzeFieldList.COL_FREE3: return true;
                case CustomerAnalyzeFieldList.COL_FREE4: return true;
                case CustomerAnalyzeFieldList.COL_FREE5: return true;
            }
            return false;
        }

        public bool Export()
        {
            CustomerAnalyzeDao dao = CustomerAnalyzeDao.Create();

            string title = GetTitleText();
            IList<string> sqlList = GetSqlFieldList();
            // The gzip path is the encrypted file's path plus ".gz", for example
            // work\exp_cst.csv.enc.gz under the startup folder.
            string tempGzipFileName = tempEncodeFileName + ".gz";
            // A null result means the download failed; Export then logs and returns false before
            // touching any work file.
            ExportInfo exportInfo = dao.ExportDownload(sqlList, conditionsList, orderList, tempGzipFileName);

            if (exportInfo == null)
            {
                logger.Debug("顧客分析CSVファイル出力に失敗しました。");
                return false;                
            }
            // Creates the encrypted work file anew, so nothing left from an earlier run stays in it.
            TextUtil.ReadFromGzipFile(tempGzipFileName, tempEncodeFileName, FileMode.Create);
            logger.Debug("ファイルを解凍しました。");
            // The gzip file is removed as soon as it has been unpacked.
            File.Delete(tempGzipFileName);

            // The title goes in first. Decryption is called with FileMode.Append, so its rows
            // follow the title line.
            TextUtil.NewWriteToFile(title + "\r\n", tempFileName);
            bool decrypt = CryptoUtil.DecryptFile(tempEncodeFileName, FileMode.Append);
            // On failure Export returns false here, skipping the deletion and the DAO release
            // below.
            if (!decrypt)
            {
                return false;
            }

            File.Delete(tempEncodeFileName);

            // The DAO side of the export is released only after a successful decrypt.
            dao.ExportUserDispose(exportInfo);

            return true;
        }

        private IList<string> GetSqlFieldList()
        {
            IList<string> sqlFieldList = new List<string>();

            // Example: cols [COL_MCODE, COL_TOTALPRICE], both in the table, gives
            // ["CUS.MemberCode", "IFNULL(SLT.TotalPrice,0)"]. A column absent from the table is
            // skipped, so the list follows the order of cols.
            foreach (string col in cols)
            {
                if (fieldTableList.ContainsKey(col))
                {
                    sqlFieldList.Add(GetSqlField(col));
                }
            }

            return sqlFieldList;
        }

        private string GetSqlField(string col)
        {
            // CUS and SLT are table aliases the DAO's query must provide. COL_CCODE and any column
            // without a case map to an empty string.
            switch (col)
            {
                //ID
                case CustomerAnalyzeFieldList.COL_MCODE: return "CUS.MemberCode";
                case CustomerAnalyzeFieldList.COL_NAME: return GetName("CUS.NameS", "CUS.NameF");
                case CustomerAnalyzeFieldList.COL_CCODE: return "";
                case CustomerAnalyzeFieldList.COL_KANA: return GetName("CUS.KanaNameS", "CUS.KanaNameF");
                // Each of the three sex kinds becomes a WHEN/THEN pair from GetWhenThen; any other
                // stored value shows as '？'.
                case CustomerAnalyzeFieldList.COL_SEX: return "(CASE CUS.SexKind" + GetWhenThen(SexKind.Female.Kind, SexKind.Female.Name) + GetWhenThen(SexKind.Male.Kind, SexKind.Male.Name)
                            + GetWhenThen(SexKind.Unknown.Kind, SexKind.Unknown.Name) + " ELSE '？' END)";
                case CustomerAnalyzeFieldList.COL_BIRTH: return GetMultiDate("CUS.BirthYear", "CUS.BirthMonth", "CUS.BirthDay", "CUS.BirthKind");
                //直接取得
                case CustomerAnalyzeFieldList.COL_LASTDATE: return NullEsc(GetDate("SLT.LastDate"));
                case CustomerAnalyzeFieldList.COL_AGAINDATE: return NullEsc(GetDate("SLT.AgainDate"));
                // Only the exact string 'TRUE' gives あり; NULL or any other value gives なし.
                case CustomerAnalyzeFieldList.COL_AGAIN: return "(CASE SLT.IsAgain WHEN 'TRUE' THEN 'あり' ELSE 'なし' END)";
                // IFNULL turns a missing total into 0, so customers without totals still export a
                // number.
                case CustomerAnalyzeFieldList.COL_TOTALPRICE: return "IFNULL(SLT.TotalPrice,0)";
                case CustomerAnalyzeFieldList.COL_AVERAGEPRICE: return "IFNULL(SLT.AveragePrice,0)";
                case CustomerAnalyzeFieldList.COL_COMINGCOUNT: return "IFNULL(SLT.ComingCount,0)";
            }
            return "";
        }


        private string GetAddressWhenThen()
        {
            // Appends " WHEN 'key' THEN 'value'" for each address kind, in the order
            // GetAllAddressKinds yields them.
            string s = "";
            foreach (System.Collections.DictionaryEntry entry in AddressKind.GetAllAddressKinds())
            {
                s += " WHEN '" + entry.Key + "' THEN '" + entry.Value + "'";
            }
            return s;
        }

    }
}
