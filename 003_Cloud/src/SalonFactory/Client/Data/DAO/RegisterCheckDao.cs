/*
 * Reads and writes cash-register check records, along with the cash in/out entries recorded during
 * a check, through the parameter and transaction helpers of AbstractDaoBase. Each operation first
 * clears the shared parameter set with InitializeParameter and then adds named parameters. Write
 * methods queue one or more tagged statements with TransactionAdd and run them together with
 * TransactionExecute. Read methods run a tagged query through GetReader and map the rows into
 * RegisterCheck or Money objects. New history and sequence numbers are computed as the stored
 * maximum plus one. The export path asks the server for a file key and hash, downloads the CSV
 * over FTP, and checks its MD5 hash before returning.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using log4net;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// Sealed data-access class for register checks. Every public method builds its own parameter
    /// set, so calls must not overlap on one instance, because they share the base class's
    /// parameter and transaction state.
    /// </summary>
    public sealed class RegisterCheckDao : AbstractDaoBase
    {
        /// <summary>
        /// Class-wide log4net logger, named after the declaring type. It is used only by the export
        /// download to record failures.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Private constructor, so instances can only be obtained through Create.
        /// </summary>
        private RegisterCheckDao()
        {
        }
        /// <summary>
        /// Factory method; each call returns a new, independent instance.
        /// </summary>
        public static RegisterCheckDao Create()
        {
            return new RegisterCheckDao();
        }

        /// <summary>
        /// レジ点検情報を登録する
        /// </summary>
        /// <param name="registerCheck">レジ点検情報</param>
        /// <param name="registerInOut">出入金情報</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool Insert(RegisterCheck registerCheck,RegisterInOut registerInOut)
        {
            // Counts the statements queued here so that the total reported by TransactionExecute
            // can be compared against it. For example, a check plus one cash in/out entry gives 2.
            int tranCount = 0;
            // Clears any parameters left over from an earlier call before the insert parameters
            // are added.
            InitializeParameter();

            // (パラメータ) レジコード番号
            AddParameter("?RegisterCode", registerCheck.RegisterCode);
            // (パラメータ) 伝票番号
            AddParameter("?HistoryNumber", registerCheck.HistoryNumber);
            // (パラメータ) 連番
            AddParameter("?Sequence", registerCheck.Sequence);
            // (パラメータ) レジ点検ステータス区分
            AddParameter("?CheckStatusKind", registerCheck.CheckStatusKind.Kind);
            // レジ準備金情報を設定する。
            AddPrepareParameter(registerCheck);

            // (パラメータ) GUID
            registerCheck.RowID = GetNewRowID();
            // The new row ID is written back into the caller's registerCheck, so after the call
            // the caller holds the ID that was sent with the insert.
            AddParameter("?RowID", registerCheck.RowID);
            // 登録SQLを設定する。
            TransactionAdd("RECI000001", 1);
            // One statement has been queued for the check row itself.
            tranCount++;

            // 点検時出入金かの場合出入金情報も登録する。
            if (registerInOut != null)
            {
                // AddTransactionRegisterInOut always queues exactly one statement and returns 1,
                // so the expected total becomes 2.
                tranCount += AddTransactionRegisterInOut(registerInOut);
            }

            // Returns true only when the executed count equals the queued count. For example, if 2
            // statements were queued but only 1 was reported executed, the result is false.
            return TransactionExecute() == tranCount;
        }

        /// <summary>
        /// レジ点検情報を更新する
        /// </summary>
        /// <param name="dto">レジ点検情報</param>
        /// <param name="registerInOut">出入金情報</param>
        /// <returns>true:更新 false:更新なし,排他エラー</returns>
        public bool Update(RegisterCheck dto, RegisterInOut registerInOut)
        {
            // Counts the queued statements so the result of TransactionExecute can be checked
            // against it, as Insert does.
            int tranCount = 0;
            // Starts a fresh parameter set. The key parameters below come from the DTO as it was
            // loaded, including its current RowID.
            InitializeParameter();

            // 元DTOの情報を使用する
            // (パラメータ) 伝票番号
            AddParameter("?HistoryNumber", dto.HistoryNumber);
            // (パラメータ) レジコード番号
            AddParameter("?RegisterCode", dto.RegisterCode);
            // (パラメータ) 連番
            AddParameter("?Sequence", dto.Sequence);
            // (パラメータ) 行ID
            AddParameter("?RowID", dto.RowID);

            // 点検情報を設定する。
            AddCheckedParameter(dto);
            // (パラメータ) GUID
            dto.RowID = GetNewRowID();
            // The old RowID was already bound as ?RowID, and the new one goes in as ?NewRowID. The
            // update can therefore match on the row ID last read and replace it; according to the
            // doc comment, a mismatch shows up as false. The DTO keeps the new ID even when the
            // update does not take effect.
            AddParameter("?NewRowID", dto.RowID);
            // 登録SQLを設定する。
            TransactionAdd("RECU000001", 1);
            // One statement has been queued for the check row.
            tranCount++;

            // 点検時出入金かの場合出入金情報も登録する。
            if (registerInOut != null)
            {
                // Adds the cash in/out update statement, bringing the expected count to 2.
                tranCount += AddTransactionRegisterInOut(registerInOut);
            }

            // True only if every queued statement is reported as executed. A count of 0 for the
            // check row, as in the no-update case the doc comment describes, gives false.
            return TransactionExecute() == tranCount;
        }

        /// <summary>
        /// 最新の伝票番号を取得する
        /// （伝票番号の最大値 + 1を返す）
        /// </summary>
        /// <returns>伝票番号</returns>
        public string GetHistoryNumber()
        {
            // Starts at 1, so when there are no rows, or the maximum cannot be parsed, the first
            // history number is "1".
            decimal newHistoryNumber = 1;
            
            
            // RECS000001 takes no parameters; this call only clears the parameters left from
            // earlier calls.
            InitializeParameter();

            // (パラメータ) 伝票番号の最大値
            IDataReader reader = GetReader("RECS000001");

            // 伝票番号の最大値+1が現在の伝票番号になる。
            if (reader == null)
            {
                // A null reader means the query could not be run. This is reported as null, which
                // callers can tell apart from the default "1".
                return null;
            }
            // If the query returns no row, the default value of 1 is kept.
            if (reader.Read())
            {
                string MaxHistoryNumber = GetString(reader, "MaxHistoryNumber");
                decimal tmpHistoryNumber = 0;
                // Only a value that parses as a decimal replaces the default. For example, a
                // MaxHistoryNumber of "105" becomes 106.
                if (decimal.TryParse(MaxHistoryNumber, out tmpHistoryNumber))
                {
                    newHistoryNumber = tmpHistoryNumber + 1;
                }
            }
            // The reader is closed on both the row and no-row paths before the value is returned.
            reader.Close();
            
            // Returns the number as a plain decimal string, such as "106".
            return newHistoryNumber.ToString();
        }

        /// <summary>
        /// 最新のレジ点検情報を取得する
        /// </summary>
        /// <returns>レジ点検情報</returns>
        public RegisterCheck GetLatestRegisterCheck()
        {

            // Clears earlier parameters; the query below is filtered only by the register code
            // this client is configured to use.
            InitializeParameter();

            // The register code comes from the receipt configuration, not from a caller argument,
            // so the lookup always targets this terminal's register.
            AddParameter("?RegisterCode", ResourceManager.ReceiptConfig.Receipt.UseRegisterCode);

            // RECS000002 is expected to return the latest check as its first row; only the first
            // row is read.
            IDataReader reader = GetReader("RECS000002");
            if (reader == null)
            {
               // Null means the query failed. This is different from the empty object returned
               // when no row exists.
               return null;
            }
            //データが取得できなかった場合は空のRegisterCheckクラスを返す。
            else if (reader.Read())
            {
                // The row is mapped before the reader is closed, because GetDto reads its columns
                // from the open reader.
                RegisterCheck dto = GetDto(reader);
                reader.Close();
                return dto;
            }
            else
            {
                reader.Close();
                // With no check on record, an empty RegisterCheck is returned instead of null, so
                // callers can read its fields without a null check.
                return new RegisterCheck();
            }
        }

        /// <summary>
        /// 新規のレジ点検の連番を取得する
        /// （連番の最大値 + 1を返す）
        /// </summary>
        /// <returns>連番</returns>
        public string GetNewSequence(string historyNumber)
        {
           // Starts at 0 instead of 1. A history number with no rows, or with an unparseable
           // maximum, yields "0", while a maximum of "3" yields "4".
           decimal newSequence = 0;

           // Clears earlier parameters; only the history number is bound for the sequence query.
           InitializeParameter();
           // パラメータ
           AddParameter("?HistoryNumber", historyNumber);

           // (パラメータ) 連番の最大値
           IDataReader reader = GetReader("RECS000003");

           // 連番の最大値+1が現在の連番になる
           if (reader == null)
           {
               // Null signals that the query failed, as distinct from the "0" returned when no
               // sequence exists yet.
               return null;
           }
           if (reader.Read())
           {
               string CurrentSequence = GetString(reader, "CurrentSequence");
               decimal tmpSequence;
               // Only a parseable CurrentSequence is incremented; any other value leaves the
               // default of 0 in place.
               if (decimal.TryParse(CurrentSequence, out tmpSequence))
               {
                   newSequence = tmpSequence + 1;
               }
           }

           // Closes the reader on both the row and no-row paths.
           reader.Close();
           return newSequence.ToString();
        }

        /// <summary>
        /// 最新のレジ点検ステータス区分を取得する
        /// </summary>
        /// <returns>レジ点検ステータス区分</returns>
        public CheckStatusKind GetLatestCheckStatusKind()
        {
            // Clears earlier parameters before the register code is bound.
            InitializeParameter();

            // パラメータ
            AddParameter("RegisterCode", ResourceManager.ReceiptConfig.Receipt.UseRegisterCode);

            // RECS000004 supplies the status of the latest check in a CheckStatusKind column.
            IDataReader reader = GetReader("RECS000004");
            if (reader == null)
            {
                // A null reader is passed on as null; IsChecked turns this into false.
                return null;
            }

            // The row flag and the column value are captured before the reader is closed, so the
            // decision below does not touch a closed reader.
            bool hasRow = reader.Read();
            string checkStatusKind = hasRow ? GetString(reader, "CheckStatusKind") : null;
            reader.Close();
            if (hasRow)
            {
                // Only the exact code "C" counts as checked. Any other value, including null or
                // empty, maps to NoCheck.
                if (checkStatusKind == "C")
                {
                    return CheckStatusKind.Checked;
                }
                else
                {
                    return CheckStatusKind.NoCheck;
                }
            }
            else
            {
                // When no check exists at all, the register is treated as checked, so IsChecked
                // returns true in that case.
                return CheckStatusKind.Checked;
            }
        }

        /// <summary>
        /// 取得したデータからレジ点検DTOを生成する
        /// </summary>
        /// <param name="reader">データリーダ</param>
        /// <returns>レジ点検DTO</returns>
        private RegisterCheck GetDto(IDataReader reader)
        {
            // The setters below write into nested objects such as CheckStatusKind,
            // PreEmployeeName, PrepareMoney and RegisterMoney, which are assumed to be created by
            // the RegisterCheck constructor.
            RegisterCheck dto = new RegisterCheck();
            // Several column names differ from the property names, such as CashSalseMoney,
            // PrepareDatetime and PreEmployeeCode. The strings must match the query's column names
            // exactly, not the properties.
            dto.CashSalesMoney = GetInteger(reader, "CashSalseMoney");
            dto.CheckEndDate = GetDateTime(reader, "CheckEndDate");
            dto.CheckEndTime = GetTime(reader, "CheckEndTime");
            dto.CheckStartDate = GetDateTime(reader, "CheckStartDate");
            dto.CheckStartTime = GetTime(reader, "CheckStartTime");
            dto.CheckStatusKind.Kind = GetString(reader, "CheckStatusKind");
            dto.ConfirmDate = GetDateTime(reader, "ConfirmDate");
            dto.ConfirmEmployeeCode = GetString(reader, "ConfirmEmployeeCode");
            dto.ConfirmTime = GetTime(reader, "ConfirmTime");
            dto.DifferenceMoney = GetInteger(reader, "DifferenceMoney");
            dto.HistoryNumber = GetString(reader, "HistoryNumber");
            dto.PrepareDate = GetDateTime(reader, "PrepareDatetime");
            dto.PrepareEmployeeCode = GetString(reader, "PreEmployeeCode");
            dto.PreEmployeeName.Surname = GetString(reader, "PreEmployeeNameS");
            dto.PreEmployeeName.Firstname = GetString(reader, "PreEmployeeNameF");
            // The prepared-cash breakdown is read from columns with the Pre prefix.
            dto.PrepareMoney.InputMoneyKind.Kind = GetString(reader, "PrepareInputMoneyKind");
            dto.PrepareMoney.Total = GetInteger(reader, "PrepareMoney");
            dto.PrepareMoney.TenThousandNumber = GetInteger(reader, "PreTenThousandNumber");
            dto.PrepareMoney.FiveThousandNumber = GetInteger(reader, "PreFiveThousandNumber");
            dto.PrepareMoney.TwoThousandNumber = GetInteger(reader, "PreTwoThousandNumber");
            dto.PrepareMoney.ThousandNumber = GetInteger(reader, "PreThousandNumber");
            dto.PrepareMoney.FiveHundredNumber = GetInteger(reader, "PreFiveHundredNumber");
            dto.PrepareMoney.HundredNumber = GetInteger(reader, "PreHundredNumber");
            dto.PrepareMoney.FiftyNumber = GetInteger(reader, "PreFiftyNumber");
            dto.PrepareMoney.TenNumber = GetInteger(reader, "PreTenNumber");
            dto.PrepareMoney.FiveNumber = GetInteger(reader, "PreFiveNumber");
            dto.PrepareMoney.OneNumber = GetInteger(reader, "PreOneNumber");
            dto.PrepareMoney.NoteMoney = GetInteger(reader, "PreNoteMoney");
            dto.PrepareMoney.Remark = GetString(reader, "PreRemark");
            dto.PrepareTime = GetTime(reader, "PrepareTime");
            dto.Reason = GetString(reader, "Reason");
            dto.RegisterCode = GetString(reader, "RegisterCode");
            dto.RegisterInMoney = GetInteger(reader, "RegisterInMoney");
            // The counted register cash is read from the same column names without a prefix, which
            // GetLastCheckedMoney also reads.
            dto.RegisterMoney.InputMoneyKind.Kind = GetString(reader, "ConfirmInputMoneyKind");
            dto.RegisterMoney.Total = GetInteger(reader, "RegisterMoney");
            dto.RegisterMoney.TenThousandNumber = GetInteger(reader, "TenThousandNumber");
            dto.RegisterMoney.FiveThousandNumber = GetInteger(reader, "FiveThousandNumber");
            dto.RegisterMoney.TwoThousandNumber = GetInteger(reader, "TwoThousandNumber");
            dto.RegisterMoney.ThousandNumber = GetInteger(reader, "ThousandNumber");
            dto.RegisterMoney.FiveHundredNumber = GetInteger(reader, "FiveHundredNumber");
            dto.RegisterMoney.HundredNumber = GetInteger(reader, "HundredNumber");
            dto.RegisterMoney.FiftyNumber = GetInteger(reader, "FiftyNumber");
            dto.RegisterMoney.TenNumber = GetInteger(reader, "TenNumber");
            dto.RegisterMoney.FiveNumber = GetInteger(reader, "FiveNumber");
            dto.RegisterMoney.OneNumber = GetInteger(reader, "OneNumber");
            dto.RegisterMoney.NoteMoney = GetInteger(reader, "NoteMoney");
            dto.RegisterMoney.Remark = GetString(reader, "Remark");
            dto.RegisterOutMoney = GetInteger(reader, "RegisterOutMoney");
            dto.RowID = GetString(reader, "RowID");
            dto.SalesMoney = GetInteger(reader, "SalseMoney");
            dto.Sequence = GetString(reader, "Sequence");

            return dto;
        }

        /// <summary>
        /// レジ点検DTOリスト取得
        /// </summary>
        /// <returns>レジ点検情報</returns>
        public IList<RegisterCheck> GetList(IList<string> sqlFieldList, IList<string>[] conditionsList, IList<string> orderList, IList<string> receiveFieldList,
                                            int offset, int count)
        {
            // An empty list is returned when the query succeeds but finds no rows; null is
            // returned only when the query fails.
            IList<RegisterCheck> registerCheckList = new List<RegisterCheck>();

            InitializeParameter();

            // パラメータ
            AddParameter("?Fields", GetFieldSQL(sqlFieldList));
            // The condition and ORDER BY fragments are joined into a single parameter.
            // GetConditionSQL needs conditionsList[0] and conditionsList[1] to be non-null lists,
            // and GetOrderSQL needs a non-null orderList.
            AddParameter("?Conditions", GetConditionSQL(conditionsList) + GetOrderSQL(orderList));

            // Offset and count are passed to GetReader for paging, for example offset 20 and count
            // 10 for the third page of ten.
            IDataReader reader = GetReader(CommandTag.REGISTERCHECK_SELECT_LIST_HISTORY, offset, count);

            if (reader == null)
            {
                return null;
            }

            while (reader.Read())
            {
                // Each optional column is read only when its name is in receiveFieldList, so a
                // column left out of sqlFieldList is never read. Fields that are not read keep
                // their defaults.
                RegisterCheck dto = new RegisterCheck();
                // レジ点検開始日時
                if (receiveFieldList.Contains("CheckStartDate"))
                {
                    dto.CheckStartDate = GetDateTime(reader, "CheckStartDate");
                }
                // レジ点検開始時間
                if (receiveFieldList.Contains("CheckStartTime"))
                {
                    dto.CheckStartTime = GetTime(reader, "CheckStartTime");
                }
                // レジ点検終了日時
                if (receiveFieldList.Contains("CheckEndDate"))
                {
                    dto.CheckEndDate = GetDateTime(reader, "CheckEndDate");
                }
                // レジ点検終了時間
                if (receiveFieldList.Contains("CheckEndTime"))
                {
                    dto.CheckEndTime = GetTime(reader, "CheckEndTime");
                }
                // レジ点検ステータス区分
                dto.CheckStatusKind.Kind = GetString(reader, "CheckStatusKind");
                // レジ確認日付
                if (receiveFieldList.Contains("ConfirmDate"))
                {
                    dto.ConfirmDate = GetDateTime(reader, "ConfirmDate");
                }
                // レジ確認時間
                if (receiveFieldList.Contains("ConfirmTime"))
                {
                    dto.ConfirmTime = GetTime(reader, "ConfirmTime");
                }
                // レジ金額
                if (receiveFieldList.Contains("RegisterMoney"))
                {
                    dto.RegisterMoney.Total = GetInteger(reader, "RegisterMoney");
                }
                // 差額
                if (receiveFieldList.Contains("DifferenceMoney"))
                {
                    dto.DifferenceMoney = GetInteger(reader, "DifferenceMoney");
                }
                // 理由
                if (receiveFieldList.Contains("Reason"))
                {
                    dto.Reason = GetString(reader, "Reason");
                }
                // 伝票番号
                dto.HistoryNumber = GetString(reader, "HistoryNumber");
                // 連番
                dto.Sequence = GetString(reader, "Sequence");
                // レジコード番号
                dto.RegisterCode = GetString(reader, "RegisterCode");
                // レジ点検者（姓）
                if (receiveFieldList.Contains("C_NameS"))
                {
                    // Checker names come from the C_NameS and C_NameF columns into EmployeeName.
                    // Preparer names come from P_NameS and P_NameF into PreEmployeeName.
                    dto.EmployeeName.Surname = GetString(reader, "C_NameS");
                }
                // レジ点検者（名）
                if (receiveFieldList.Contains("C_NameF"))
                {
                    dto.EmployeeName.Firstname = GetString(reader, "C_NameF");
                }
                // レジ準備金登録日時
                if (receiveFieldList.Contains("PrepareDatetime"))
                {
                    dto.PrepareDate = GetDateTime(reader, "PrepareDatetime");
                }
                // レジ準備金登録時間
                if (receiveFieldList.Contains("PrepareTime"))
                {
                    dto.PrepareTime = GetTime(reader, "PrepareTime");
                }
                // レジ準備金額
                if (receiveFieldList.Contains("PrepareMoney"))
                {
                    // Only the total of the prepared cash is read here; the per-denomination
                    // counts are filled only by GetDto.
                    dto.PrepareMoney.Total = GetInteger(reader, "PrepareMoney"); 
                }
                // レジ準備者（姓）
                if (receiveFieldList.Contains("P_NameS"))
                {
                    dto.PreEmployeeName.Surname = GetString(reader, "P_NameS");
                }
                // レジ準備者（名）
                if (receiveFieldList.Contains("P_NameF"))
                {
                    dto.PreEmployeeName.Firstname = GetString(reader, "P_NameF");
                }

                registerCheckList.Add(dto);
            }
            // Closes the reader after the last row has been read.
            reader.Close();
            return registerCheckList;
        }

        /// <summary>
        /// ダウンロード履歴作成を呼出し情報取得
        /// </summary>
        /// <returns>エクスポート情報</returns>
        public ExportInfo ExportDownload(IList<string> sqlFieldList, IList<string>[] conditionsList, IList<string> orderList, string fileName)
        {
            // Clears earlier parameters. The same field and condition builders as GetList are
            // used, so the export matches the list's filters and ordering.
            InitializeParameter();

            // (パラメータ) SQL取得項目
            AddParameter("?Fields", GetFieldSQL(sqlFieldList));
            // (パラメータ) SQL抽出条件
            AddParameter("?Conditions", GetConditionSQL(conditionsList) + GetOrderSQL(orderList));
            // (パラメータ) SQL区切り文字
            AddParameter("?PunctuationKind", ResourceManager.UserConfig.Export.PunctuationKind);

            // EXPORT_INSERT returns one row holding the file key, the expected hash and the FTP
            // login for the generated file.
            IDataReader reader = GetReader(CommandTag.EXPORT_INSERT);

            if (reader == null)
            {
                return null;
            }

            // If the query returns no row, the properties below are not set, and the download
            // still runs with whatever defaults ExportInfo holds.
            ExportInfo exportInfo = new ExportInfo();

            if (reader.Read())
            {
                // Marks the result as a register check history export. ExportUserDispose later
                // sends this kind back to the server.
                exportInfo.ExportKind = ExportKind.RegisterCheckHistory;
                exportInfo.FileKey = reader["FileKey"].ToString();
                exportInfo.HashValue = reader["HashValue"].ToString();
                exportInfo.FtpUser = reader["FtpUser"].ToString();
                exportInfo.FtpPass = reader["FtpPass"].ToString();
            }
            reader.Close();

            // データ取得後、CSVファイルをFTPから取得
            // クライアント接続Webサーバ、接続ユーザの情報をパラメータに追加
            try
            {
                // The FTP credentials returned by the query are attached to the download request.
                WebClient request = new WebClient();
                request.Credentials = new NetworkCredential(exportInfo.FtpUser, exportInfo.FtpPass);
                request.DownloadFile("ftp://" + ResourceManager.ClientConfigs.NewworkSettings.MainServers[0].Host + "/"
                                    + exportInfo.FileTag + ResourceManager.Shop.Code + "_" + exportInfo.FileKey + exportInfo.FileExtension, fileName);
                // Dispose is reached only when the download succeeds; on an exception, control
                // goes straight to the catch block.
                request.Dispose();

                // 文字コードの取得
                StreamReader sr = new StreamReader(fileName, EncodingKind.ShiftJIS.GetEncoding());
                // An empty file leaves str as an empty string, and that empty string is then
                // hashed.
                string str = "";

                // StreamReaderクラスのPeekメソッドを使用して、最後まで読み込んでいるかを確認。
                // 最後まで読み込んでいなければ読み込んだ文字列に追加していく。
                if (sr.Peek() > -1)
                {
                    str = sr.ReadToEnd();
                }
                // The reader is closed before hashing. The downloaded file stays at fileName in
                // every outcome.
                sr.Close();

                // 読み込んだ文字列をハッシュ化
                string hashValue = CryptoUtil.GetMD5Hash(str);

                // ハッシュ値をチェック
                if (hashValue != exportInfo.HashValue)
                {
                    // A mismatch is logged with the computed hash and returns null. The downloaded
                    // file is left on disk.
                    logger.Error("ハッシュ値が一致しませんでした。：" + hashValue);
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the download, file read or hashing is logged, first in full
                // at debug level and then as an error message, and null is returned.
                logger.Debug(ex);
                logger.Error("CSVファイルの取得に失敗。");
                return null;
            }
            
            // エクスポート情報を返却
            return exportInfo;
        }

        /// <summary>
        /// ダウンロード履歴テーブルのユーザ破棄フラグ(Disposal_flg)を1にするメソッド
        /// </summary>
        public bool ExportUserDispose(ExportInfo exportInfo)
        {
            // Clears earlier parameters; the export is identified by its kind, key, hash and FTP
            // login together.
            InitializeParameter();

            AddParameter("?ExportKind", exportInfo.ExportKind.Kind);
            AddParameter("?FileKey", exportInfo.FileKey);
            AddParameter("?HashValue", exportInfo.HashValue);
            AddParameter("?FtpUser", exportInfo.FtpUser);
            AddParameter("?FtpPass", exportInfo.FtpPass);

            // The statement runs through GetReader, and no rows are read from it. A non-null
            // reader is treated as success.
            IDataReader reader = GetReader(CommandTag.EXPORT_UPDATE);

            if (reader == null)
            {
                // False only when the statement could not be run. Whether a row was actually
                // changed is not checked.
                return false;
            }

            reader.Close();
            return true;
        }

        #region プライベート

        /// <summary>
        /// リストに格納されている取得項目を文字列で返却する
        /// </summary>
        private string GetFieldSQL(IList<string> sqlFieldList)
        {
            if (sqlFieldList == null)
            {
                return "";
            }

            StringBuilder sqlBuilder = new StringBuilder() ;

            foreach (string sqlField in sqlFieldList)
            {
                // Appends a separator after every item; the trailing one is removed below.
                sqlBuilder.Append(sqlField + ", ");
            }
            // 末尾の余分な「, 」を削除
            if (2 <= sqlBuilder.Length)
            {
                sqlBuilder.Remove(sqlBuilder.Length - 2, 2);
            }

            return sqlBuilder.ToString();
        }

        /// <summary>
        /// リストに格納されている入力項目を文字列で返却する
        /// </summary>
        private string GetConditionSQL(IList<string>[] conditionsList)
        {
            StringBuilder sqlBuilder = new StringBuilder();

            //Where句
            IList<string> factorList = conditionsList[0];
            foreach (string factor in factorList)
            {
                // Each factor is prefixed with " AND ", so the fragment extends a WHERE clause
                // that already exists in the SQL. For example, ["a=1","b=2"] gives " AND a=1 AND
                // b=2".
                sqlBuilder.Append(" AND " + factor);
            }

            //Having句
            IList<string> havingList = conditionsList[1];
            if (havingList.Count > 0)
            {
                // The HAVING clause is added only when it has factors. For example, ["x>1","y<2"]
                // gives " HAVING x>1 AND y<2".
                sqlBuilder.Append(" HAVING ");
                foreach (string having in havingList)
                {
                    sqlBuilder.Append(having + " AND ");
                }
                // Removes the final " AND ", which is exactly five characters.
                sqlBuilder = sqlBuilder.Remove(sqlBuilder.Length - 5, 5);
            }

            return sqlBuilder.ToString();
        }

        /// <summary>
        /// リストに格納されている条件を文字列で返却する
        /// </summary>
        private string GetOrderSQL(IList<string> orderList)
        {
            StringBuilder sqlBuilder = new StringBuilder();

            if (orderList.Count == 0)
            {
                return "";
            }

            sqlBuilder.Append(" ORDER BY ");
            foreach (string order in orderList)
            {
                sqlBuilder.Append(order + ", ");
            }
            // Removes the trailing ", "; the empty case has already returned above.
            sqlBuilder.Remove(sqlBuilder.Length - 2, 2);

            return sqlBuilder.ToString();
        }

        /// <summary>
        /// ダウンロード履歴抽出期間取得処理
        /// </summary>
        /// <param name="dateRange">[期間指定]ステータス</param>
        /// <returns>期間指定ステータスにより抽出するSQL文言</returns>
        public string GetRangeKindConditionSql(DateRange dateRange)
        {
            String condition = dateRange.GetRangeKindConditionSql();
            // The same condition text is appended to both columns of the REC table. For example, a
            // condition of " >= X" gives "(REC.ConfirmDate >= X OR REC.PrepareDatetime >= X)".
            return "(REC.ConfirmDate" + condition + " OR REC.PrepareDatetime" + condition + ")";
        }

        /// <summary>
        /// レジ点検履歴詳細DTOを取得する
        /// </summary>
        /// <param name="registerCheck">レジ点検DTO</param>
        /// <returns>レジ点検DTO</returns>
        public RegisterCheck GetRegisterCheckDetailDto(RegisterCheck registerCheck)
        {
            // Clears earlier parameters; the detail row is looked up by history number, sequence
            // and register code together.
            InitializeParameter();

            // (パラメータ) 伝票番号
            AddParameter("?HistoryNumber", registerCheck.HistoryNumber);
            // (パラメータ) 連番
            AddParameter("?Sequence", registerCheck.Sequence);
            // (パラメータ) レジコード番号
            AddParameter("?RegisterCode", registerCheck.RegisterCode);


            // RECS000005 returns the full column set that GetDto maps.
            IDataReader reader = GetReader("RECS000005");
            if (reader == null)
            {
                // Null means the query failed; an empty RegisterCheck means no matching row was
                // found.
                return null;
            }
            //データが取得できなかった場合は空のRegisterCheckクラスを返す。
            else if (reader.Read())
            {
                RegisterCheck dto = GetDto(reader);
                reader.Close();
                return dto;
            }
            else
            {
                reader.Close();
                return new RegisterCheck();
            }
        }


        /// <summary>
        /// レジ点検情報を再登録する
        /// </summary>
        /// <param name="next">再登録するレジ点検情報</param>
        /// <param name="current">現在のレジ点検情報</param>
        /// <param name="registerInOut">出入金情報</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool ReInsert(RegisterCheck next, RegisterCheck current, RegisterInOut registerInOut)
        {
            // Counts the two check statements plus an optional in/out statement, so the expected
            // total is 2 or 3.
            int tranCount = 0;
            
            // Starts with an empty parameter set for the update of the current row.
            InitializeParameter();

            // レジ点検情報を取得
            // (パラメータ) 伝票番号
            AddParameter("HistoryNumber", current.HistoryNumber);
            // (パラメータ) 連番
            AddParameter("Sequence", current.Sequence);
            // (パラメータ) レジコード番号
            AddParameter("RegisterCode", current.RegisterCode);
            // (パラメータ) GUID
            AddParameter("RowID", current.RowID);

            // 実施フラグをあげるために新しいGuidを作成
            current.RowID = GetNewRowID();
            // (パラメータ) GUID
            AddParameter("NewRowID", current.RowID);

            // Queues RECU000002, which updates the current row identified by its keys and its old
            // RowID.
            TransactionAdd("RECU000002", 1);
            tranCount++;

            // 再登録より新規の追加
            InitializeParameter();

            // (パラメータ) レジコード番号
            AddParameter("?RegisterCode", next.RegisterCode);
            // (パラメータ) 伝票番号
            AddParameter("?HistoryNumber", next.HistoryNumber);
            // (パラメータ) 連番
            AddParameter("?Sequence", next.Sequence);
            // (パラメータ) レジ点検ステータス区分
            AddParameter("?CheckStatusKind", next.CheckStatusKind.Kind);

            // 点検情報を設定する。
            AddCheckedParameter(next);

            // レジ準備金情報を設定する。
            AddPrepareParameter(next);

           // (パラメータ) GUID
            next.RowID = GetNewRowID();
            // The new row gets its own fresh ID, which is written back into next.
            AddParameter("RowID", next.RowID);

            // Queues RECI000002, which inserts the re-registered check.
            TransactionAdd("RECI000002", 1);
            tranCount++;

            // 点検時出入金かの場合出入金情報も登録する。
            if (registerInOut != null)
            {
                tranCount += AddTransactionRegisterInOut(registerInOut);
            }


            // True only if all the queued statements are reported as executed, for example 3 of 3
            // when an in/out entry is included.
            return TransactionExecute() == tranCount;
        }


        /// <summary>
        /// 前回レジ点検が行われているか判定
        /// </summary>
        public bool IsChecked()
        {
             // Relies on GetLatestCheckStatusKind: when no check exists, the status is Checked, so
             // the result here is true.
             CheckStatusKind status = GetLatestCheckStatusKind();
             if (status == null)
             {
                 // A failed query is reported as not checked.
                 return false;
             }
             return status.IsChecked;
        }


        /// <summary>
        /// 最新のレジ点検情報を取得
        /// </summary>
        /// <returns>レジ点検情報</returns>
        public Money GetLastCheckedMoney()
        {

            // Clears earlier parameters; the register code from the configuration selects the last
            // checked cash breakdown.
            InitializeParameter();

            // パラメータ
            AddParameter("RegisterCode", ResourceManager.ReceiptConfig.Receipt.UseRegisterCode);

            IDataReader reader = GetReader("RECS000006");
            if (reader == null)
            {
                return null;
            }
            else if (reader.Read())
            {
                // Only the counted register cash is read, from the unprefixed denomination
                // columns.
                Money money = new Money();

                money.InputMoneyKind.Kind = GetString(reader, "ConfirmInputMoneyKind");
                money.Total = GetInteger(reader, "RegisterMoney");
                money.TenThousandNumber = GetInteger(reader, "TenThousandNumber");
                money.FiveThousandNumber = GetInteger(reader, "FiveThousandNumber");
                money.TwoThousandNumber = GetInteger(reader, "TwoThousandNumber");
                money.ThousandNumber = GetInteger(reader, "ThousandNumber");
                money.FiveHundredNumber = GetInteger(reader, "FiveHundredNumber");
                money.HundredNumber = GetInteger(reader, "HundredNumber");
                money.FiftyNumber = GetInteger(reader, "FiftyNumber");
                money.TenNumber = GetInteger(reader, "TenNumber");
                money.FiveNumber = GetInteger(reader, "FiveNumber");
                money.OneNumber = GetInteger(reader, "OneNumber");
                money.NoteMoney = GetInteger(reader, "NoteMoney");
                money.Remark = GetString(reader, "Remark");

                // The reader is closed after all columns have been read and before the money is
                // returned.
                reader.Close();
                return money;
            }
            else
            {
                reader.Close();
                // Null is returned both when the query fails and when no row exists, so callers
                // cannot tell the two apart.
                return null;
            }
        }


        /// <summary>
        /// Returns a display string with the number of changes for a history number, register code
        /// and status, for example "変更回数：3回". Returns an empty string if the query fails.
        /// </summary>
        public string GetUpdateCount(RegisterCheck dto)
        {
            // Clears earlier parameters before the three filter values are bound.
            InitializeParameter();

            // (パラメータ) 伝票番号
            AddParameter("?HistoryNumber", dto.HistoryNumber);
            // (パラメータ) レジコード番号
            AddParameter("?RegisterCode", dto.RegisterCode);
            // (パラメータ) 状態種別
            AddParameter("?CheckStatusKind", dto.CheckStatusKind.Kind);

            IDataReader reader = GetReader("RECS000007");

            if (reader == null)
            {
                return "";
            }

            // Defaults to "0", so a query that returns no row still gives "変更回数：0回".
            string result = "0";
            if (reader.Read())
            {
                result = GetString(reader, "Count");
            }
            reader.Close();

            // The count is inserted as returned by the query, without any numeric formatting.
            return "変更回数：" + result + "回";
        }

        /// <summary>
        /// パラメータにレジ点検情報登録時に使用する準備金情報を追加する。
        /// </summary>
        /// <param name="dto">レジ点検情報</param>
        private void AddPrepareParameter(RegisterCheck dto)
        {
            // (パラメータ) レジ準備金登録日時
            AddParameter("?PrepareDatetime", dto.PrepareDate, "yyyy/MM/dd");
            // (パラメータ) レジ準備金登録時間
            AddParameter("?PrepareTime", dto.PrepareTime.ToString());
            // (パラメータ) レジ準備者
            AddParameter("?PreEmployeeCode", dto.PrepareEmployeeCode);
            // (パラメータ) レジ準備金額
            AddParameter("?PrepareMoney", dto.PrepareMoney.Total.ToString());
            // (パラメータ) レジ準備金種別区分
            AddParameter("?PrepareInputMoneyKind", dto.PrepareMoney.InputMoneyKind.Kind);
            // (パラメータ) 準備金種別区分 1万
            AddParameter("?PreTenThousandNumber", dto.PrepareMoney.TenThousandNumber.ToString());
            // (パラメータ) 準備金種別区分 5千
            AddParameter("?PreFiveThousandNumber", dto.PrepareMoney.FiveThousandNumber.ToString());
            // (パラメータ) 準備金種別区分 2千
            AddParameter("?PreTwoThousandNumber", dto.PrepareMoney.TwoThousandNumber.ToString());
            // (パラメータ) 準備金種別区分 千円
            AddParameter("?PreThousandNumber", dto.PrepareMoney.ThousandNumber.ToString());
            // (パラメータ) 準備金種別区分 5百
            AddParameter("?PreFiveHundredNumber", dto.PrepareMoney.FiveHundredNumber.ToString());
            // (パラメータ) 準備金種別区分 百
            AddParameter("?PreHundredNumber", dto.PrepareMoney.HundredNumber.ToString());
            // (パラメータ) 準備金種別区分 50
            AddParameter("?PreFiftyNumber", dto.PrepareMoney.FiftyNumber.ToString());
            // (パラメータ) 準備金種別区分 10
            AddParameter("?PreTenNumber", dto.PrepareMoney.TenNumber.ToString());
            // (パラメータ) 準備金種別区分 5
            AddParameter("?PreFiveNumber", dto.PrepareMoney.FiveNumber.ToString());
            // (パラメータ) 準備金種別区分 1
            AddParameter("?PreOneNumber", dto.PrepareMoney.OneNumber.ToString());
            // (パラメータ) 準備金種別区分 紙幣
            AddParameter("?PreNoteMoney", dto.PrepareMoney.NoteMoney.ToString());
            // (パラメータ) 準備金種別区分 備考
            AddParameter("?PreRemark", dto.PrepareMoney.Remark);
        }

        /// <summary>
        /// パラメータにレジ点検情報登録時に使用する点検情報を追加する。
        /// </summary>
        /// <param name="dto">レジ点検情報</param>
        private void AddCheckedParameter(RegisterCheck dto)
        {
            // (パラメータ) レジ点検開始日付
            AddParameter("?CheckStartDate", dto.CheckStartDate, "yyyy/MM/dd");
            // (パラメータ) レジ点検開始時間
            AddParameter("?CheckStartTime", dto.CheckStartTime.ToString());
            // (パラメータ) レジ点検終了日付
            AddParameter("?CheckEndDate", dto.CheckEndDate, "yyyy/MM/dd");
            // (パラメータ) レジ点検終了時間
            AddParameter("?CheckEndTime", dto.CheckEndTime.ToString());
            // (パラメータ) レジ点検確認日付
            AddParameter("?ConfirmDate", dto.ConfirmDate, "yyyy/MM/dd");
            // (パラメータ) レジ点検確認時間
            AddParameter("?ConfirmTime", dto.ConfirmTime.ToString());
            // (パラメータ) レジ点検担当者コード
            AddParameter("?ConfirmEmployeeCode", dto.ConfirmEmployeeCode);
            // (パラメータ) レジ点検売上高
            AddParameter("?SalseMoney", dto.SalesMoney.ToString());
            // (パラメータ) レジ点検現金売上高
            AddParameter("?CashSalseMoney", dto.CashSalesMoney.ToString());
            // (パラメータ) レジ点検入金額
            AddParameter("?RegisterInMoney", dto.RegisterInMoney.ToString());
            // (パラメータ) レジ点検出金額
            AddParameter("?RegisterOutMoney", dto.RegisterOutMoney.ToString());
            // (パラメータ) レジ点検実有高
            AddParameter("?RegisterMoney", dto.RegisterMoney.Total.ToString());
            // (パラメータ) 実有高金種別
            AddParameter("?ConfirmInputMoneyKind", dto.RegisterMoney.InputMoneyKind.Kind);
            // (パラメータ) 実有高金種別値 1万円
            AddParameter("?TenThousandNumber", dto.RegisterMoney.TenThousandNumber.ToString());
            // (パラメータ) 実有高金種別値 5千円
            AddParameter("?FiveThousandNumber", dto.RegisterMoney.FiveThousandNumber.ToString());
            // (パラメータ) 実有高金種別値 2千円
            AddParameter("?TwoThousandNumber", dto.RegisterMoney.TwoThousandNumber.ToString());
            // (パラメータ) 実有高金種別値 千円
            AddParameter("?ThousandNumber", dto.RegisterMoney.ThousandNumber.ToString());
            // (パラメータ) 実有高金種別値 500円
            AddParameter("?FiveHundredNumber", dto.RegisterMoney.FiveHundredNumber.ToString());
            // (パラメータ) 実有高金種別値 100円
            AddParameter("?HundredNumber", dto.RegisterMoney.HundredNumber.ToString());
            // (パラメータ) 実有高金種別値 50円
            AddParameter("?FiftyNumber", dto.RegisterMoney.FiftyNumber.ToString());
            // (パラメータ) 実有高金種別値 10円
            AddParameter("?TenNumber", dto.RegisterMoney.TenNumber.ToString());
            // (パラメータ) 実有高金種別値 5円
            AddParameter("?FiveNumber", dto.RegisterMoney.FiveNumber.ToString());
            // (パラメータ) 実有高金種別値 1円
            AddParameter("?OneNumber", dto.RegisterMoney.OneNumber.ToString());
            // (パラメータ) 実有高金種別値 紙幣
            AddParameter("?NoteMoney", dto.RegisterMoney.NoteMoney.ToString());
            // (パラメータ) 実有高金種別値 備考
            AddParameter("?Remark", dto.RegisterMoney.Remark);
            // (パラメータ) 差額
            AddParameter("?DifferenceMoney", dto.DifferenceMoney.ToString());
            // (パラメータ) 理由
            AddParameter("?Reason", dto.Reason);
        }

        /// <summary>
        /// レジ点検時の出入金を登録する
        /// </summary>
        private int AddTransactionRegisterInOut(RegisterInOut registerInOut)
        {
            // Starts a fresh parameter set. This discards any parameters the caller had added but
            // not yet queued, so every caller queues its own statement before calling this.
            InitializeParameter();

            // (パラメータ) レジ点検出入金情報GUID
            AddParameter("RowID", registerInOut.RowID);
            // (パラメータ) レジ点検出入金情報レジコード番号
            AddParameter("RegisterCode", registerInOut.RegisterCode);
            // (パラメータ) レジ点検出入金情報伝票番号
            AddParameter("HistoryNumber", registerInOut.HistoryNumber);
            // (パラメータ) レジ点検出入金情報出入金区分
            AddParameter("InOutKind", registerInOut.InOutKind.Kind);
            // (パラメータ) レジ点検出入金情報出入金日付
            AddParameter("TargetDate", registerInOut.TargetDate, "yyyy/MM/dd");
            // (パラメータ) レジ点検出入金情報出入金時間
            AddParameter("TargetTime", registerInOut.TargetTime.ToString());
            // (パラメータ) レジ点検出入金情報開示日付
            AddParameter("OpenDate", registerInOut.OpenDate, "yyyy/MM/dd");
            // (パラメータ) レジ点検出入金情報開示時間
            AddParameter("OpenTime", registerInOut.OpenTime.ToString());
            // (パラメータ) レジ点検出入金情報社員コード
            AddParameter("EmployeeCode", registerInOut.EmployeeCode);
            // (パラメータ) レジ点検出入金情報ユーザコード
            AddParameter("UserCode", registerInOut.UserCode);
            // (パラメータ) レジ点検出入金情報金額
            AddParameter("Money", registerInOut.Money.ToString());
            // (パラメータ) レジ点検出入金情報備考
            AddParameter("Remark", registerInOut.Remark);
            // (パラメータ) GUID
            registerInOut.RowID = GetNewRowID();
            // The old RowID was bound above and is replaced here. The caller's registerInOut keeps
            // the new ID whether or not the transaction succeeds.
            AddParameter("NewRowID", registerInOut.RowID);

            // 登録SQLを設定する。
            TransactionAdd("RIOU000001", 1);
            // Exactly one statement (RIOU000001) is always queued, so callers add 1 to their
            // expected count.
            return 1;
        }

        #endregion
    }
}
