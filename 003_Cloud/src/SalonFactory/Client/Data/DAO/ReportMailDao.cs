/*
 * Loads and saves report mail settings, their detail rows and the list of recipient addresses.
 * GetReportMailSettingList first loads every detail row into a dictionary keyed by
 * condition-number text. It then attaches each list to the matching setting and groups the
 * settings by ReportMailKind. Writes follow a fixed pattern per statement: InitializeParameter,
 * AddParameter calls, then TransactionAdd with a statement key. Update queues address, setting and
 * detail statements and runs them all with one TransactionExecute. Unlike the register and
 * template DAOs, Create builds a new instance on each call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// レポートメール設定の取得・更新処理を実装したクラスです。
    /// </summary>
    public sealed class ReportMailDao : AbstractDaoBase
    {
        private ReportMailDao()
        {
        }

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        /// <returns>作成したインスタンスを返します。</returns>
        public static ReportMailDao Create()
        {
            // A fresh instance is returned each time rather than a shared one.
            return new ReportMailDao();
        }

        /// <summary>
        /// レポートメール宛先リストを返します。
        /// </summary>
        /// <returns>レポートメール宛先リストを返します。</returns>
        public IList<ReportMailAddress> GetReportMailAddressList()
        {
            InitializeParameter();

            IList<ReportMailAddress> mailAddressList = new List<ReportMailAddress>();
            IDataReader reader = GetReader("RMAS000002");
            if (reader == null)
            {
                // A failed query yields an empty list.
                return mailAddressList;
            }

            while (reader.Read())
            {
                ReportMailAddress mailAddress = new ReportMailAddress();
                mailAddress.MailAddressNumber = GetInteger(reader, "MailAddressNumber");
                // Mail and ActiveKind are filled in place, so the ReportMailAddress constructor
                // must already have created those objects.
                mailAddress.Mail.User = GetString(reader, "EmailUser");
                mailAddress.Mail.Domain = GetString(reader, "EmailServer");
                mailAddress.ActiveKind.Kind = GetString(reader, "ActiveKind");
                mailAddress.RowID = GetString(reader, "RowID");

                mailAddressList.Add(mailAddress);
            }

            reader.Close();
            return mailAddressList;
        }

        /// <summary>
        /// レポートメール設定リストを返します。
        /// </summary>
        /// <returns>
        /// レポートメール設定をレポートメール種別ごとに分類したディクショナリを返します。
        /// </returns>
        public IDictionary<string, IList<ReportMailSetting>> GetReportMailSettingList()
        {
            // The details are read by their own query first; the parameters are then reset for the
            // settings query.
            IDictionary<string, IList<ReportMailSetting.ReportMailDetail>> detailDic = GetDetailDictionary();

            InitializeParameter();

            IDictionary<string, IList<ReportMailSetting>> settingDictionary = new Dictionary<string, IList<ReportMailSetting>>();
            IDataReader reader = GetReader("RMSS000002");
            if (reader == null)
            {
                return settingDictionary;
            }

            while (reader.Read())
            {
                ReportMailSetting mailSetting = GetReportMailSetting(reader);
                // The lookup key is text, so ConditionNumber 3 looks up "3". This must equal the
                // text GetDetailDictionary read from the ConditionNumber column. A setting with no
                // match keeps the Details it was constructed with.
                if (detailDic.ContainsKey(mailSetting.ConditionNumber.ToString()))
                {
                    mailSetting.Details = detailDic[mailSetting.ConditionNumber.ToString()];
                }

                string kind = mailSetting.ReportMailKind.Kind;

                // Settings are grouped by kind in read order; rows of kinds S, S, D give S mapped
                // to the first two and D mapped to the third.
                if (settingDictionary.ContainsKey(kind))
                {
                    settingDictionary[kind].Add(mailSetting);
                    continue;
                }

                IList<ReportMailSetting> settingList = new List<ReportMailSetting>();
                settingList.Add(mailSetting);
                settingDictionary.Add(kind, settingList);
            }

            reader.Close();
            return settingDictionary;
        }

        /// <summary>
        /// 新しい条件番号を取得します。
        /// </summary>
        /// <returns>新しい条件番号。アクセスエラーの場合は-1を返します。</returns>
        public int GetNewConditionNumber()
        {
            int newNumber = 1;
            InitializeParameter();

            IDataReader reader = GetReader("RMSS000001");
            if (reader == null)
            {
                // A failed query is reported as -1, which no successful path can return.
                return -1;
            }

            if (reader.Read())
            {
                int maxNumber = 1;
                // With no row, or with an empty or unparsable MaxNumber, the result is 1; a
                // MaxNumber of "12" gives 13.
                if (Int32.TryParse(GetString(reader, "MaxNumber"), out maxNumber))
                {
                    newNumber = maxNumber + 1;
                }
            }

            reader.Close();

            return newNumber;
        }

        /// <summary>
        /// 新しいレポートメール宛先番号を取得します。
        /// </summary>
        /// <returns>新しいレポートメール宛先番号</returns>
        public int GetNewMailAddressNumber()
        {
            int newNumber = 1;
            InitializeParameter();

            IDataReader reader = GetReader("RMAS000001");
            if (reader == null)
            {
                // Same rule as GetNewConditionNumber, applied to the address numbers from
                // RMAS000001.
                return -1;
            }

            if (reader.Read())
            {
                int maxNumber = 1;
                if (Int32.TryParse(GetString(reader, "MaxNumber"), out maxNumber))
                {
                    newNumber = maxNumber + 1;
                }
            }

            reader.Close();

            return newNumber;
        }
      
        /// <summary>
        /// レポートメール設定を削除します。
        /// </summary>
        /// <param name="dto">レポートメール設定を格納したDTO。</param>
        public bool Delete(ReportMailSetting dto)
        {
            InitializeParameter();

            // The setting row is chosen by ConditionNumber and RowID; its delete is queued first.
            AddParameter("?ConditionNumber", dto.ConditionNumber.ToString());
            AddParameter("?RowID", dto.RowID);
            TransactionAdd("RMSD000001", 1);

            // A new parameter set is started, so the detail delete is bound by ConditionNumber.
            InitializeParameter();

            AddParameter("?ConditionNumber", dto.ConditionNumber.ToString());
            // The second argument is the number of details the DTO holds, which is also what the
            // success check below expects.
            TransactionAdd("RMDD000001", dto.Details.Count);

            // Success requires the total from both statements to equal 1 plus the detail count;
            // with 3 details that is 4. A DTO whose Details no longer matches the stored rows
            // therefore gives false.
            return TransactionExecute() == (1 + dto.Details.Count);
        }

        /// <summary>
        /// レポートメール設定を追加します。
        /// </summary>
        /// <param name="dto">レポートメール設定を格納したDTO。</param>
        public bool Insert(ReportMailSetting dto)
        {
            InitializeParameter();

            AddParameter("?ConditionNumber", dto.ConditionNumber.ToString());
            AddParameter("?Name", dto.Name);

            // The RowID is issued into the DTO before binding, so the caller sees the stored
            // value.
            dto.RowID = GetNewRowID();
            AddParameter("?RowID", dto.RowID);

            // Success means exactly 1 was returned.
            return ExecuteInsert("RMSI000002", 1).Equals(1);
        }

        /// <summary>
        /// レポートメール設定DTOを返します。
        /// </summary>
        /// <param name="reader">取得結果を格納したデータリーダ。</param>
        /// <returns>レポートメール設定DTOを返します。</returns>
        private ReportMailSetting GetReportMailSetting(IDataReader reader)
        {
            // The nested kind and send-time objects are filled in place, so the ReportMailSetting
            // constructor must create them; column names must match the RMSS000002 result.
            ReportMailSetting mailSetting = new ReportMailSetting();
            mailSetting.ActiveKind.Kind = GetString(reader, "ActiveKind");
            mailSetting.ConditionNumber = GetInteger(reader, "ConditionNumber");
            mailSetting.Name = GetString(reader, "Name");
            mailSetting.ReportMailKind.Kind = GetString(reader, "ReportMailKind");
            mailSetting.ReportSendTime1.ActiveKind.Kind = GetString(reader, "SendTime1ActiveKind");
            mailSetting.ReportSendTime1.SendTime = GetTime(reader, "SendTime1");
            mailSetting.ReportSendTime2.ActiveKind.Kind = GetString(reader, "SendTime2ActiveKind");
            mailSetting.ReportSendTime2.SendTime = GetTime(reader, "SendTime2");
            mailSetting.ReportSendTime3.ActiveKind.Kind = GetString(reader, "SendTime3ActiveKind");
            mailSetting.ReportSendTime3.SendTime = GetTime(reader, "SendTime3");
            mailSetting.ReportTimingKind.Kind = GetString(reader, "ReportTimingKind");
            mailSetting.RowID = GetString(reader, "RowID");
            mailSetting.SendInterval = GetInteger(reader, "SendInterval");
            mailSetting.SlipDailyReportKind.Kind = GetString(reader, "SlipDailyReportKind");

            return mailSetting;
        }

        /// <summary>
        /// レポートメール詳細DTOを返します。
        /// </summary>
        /// <param name="reader">取得結果を格納したデータリーダ。</param>
        /// <returns>レポートメール詳細DTOを返します。</returns>
        private ReportMailSetting.ReportMailDetail GetReportMailDetail(IDataReader reader)
        {
            // The nested ReportFuncOperationKind and its two kind objects are likewise filled in
            // place.
            ReportMailSetting.ReportMailDetail mailDetail = new ReportMailSetting.ReportMailDetail();
            mailDetail.DetailNumber = GetInteger(reader, "DetailNumber");
            mailDetail.ReportFuncOperationKind.ReportFuncKind.Kind = GetString(reader, "ReportFuncKind");
            mailDetail.ReportFuncOperationKind.OperationKind.Kind = GetString(reader, "ReportOperationKind");

            return mailDetail;
        }

        /// <summary>
        /// レポートメール詳細DTOのディクショナリを返します。
        /// </summary>
        /// <returns>レポートメール詳細DTOのディクショナリを返します。</returns>
        private IDictionary<string, IList<ReportMailSetting.ReportMailDetail>> GetDetailDictionary()
        {
            // パラメータを設定します。
            InitializeParameter();

            IDictionary<string, IList<ReportMailSetting.ReportMailDetail>> detailList = new Dictionary<string, IList<ReportMailSetting.ReportMailDetail>>();
            IDataReader reader = GetReader("RMDS000002");
            if (reader == null)
            {
                return detailList;
            }

            while (reader.Read())
            {
                ReportMailSetting.ReportMailDetail mailDetail = GetReportMailDetail(reader);
                // ConditionNumber is read as text and used as the key; GetReportMailSettingList
                // looks it up with the integer's ToString form.
                string conditonNumber = GetString(reader, "ConditionNumber");

                if (detailList.ContainsKey(conditonNumber))
                {
                    detailList[conditonNumber].Add(mailDetail);
                    continue;
                }

                IList<ReportMailSetting.ReportMailDetail> newDetailList = new List<ReportMailSetting.ReportMailDetail>();
                newDetailList.Add(mailDetail);
                detailList.Add(conditonNumber, newDetailList);
            }

            reader.Close();

            return detailList;
        }

        /// <summary>
        /// レポートメール設定を更新します。
        /// </summary>
        /// <param name="changedShopList">変更したレポートメール設定（店舗日報）リスト。</param>
        /// <param name="slipDailyClone">変更したレポートメール設定（伝票日報）。</param>
        /// <param name="slipMonthlyClone">変更したレポートメール設定（伝票月集計）。</param>
        /// <param name="originSettingDictionary">更新前のメール設定リスト。</param>
        /// <param name="mailList">メール宛先リスト。</param>
        /// <param name="mailAddressDeleteCount">メール宛先削除対象件数(全件)。</param>
        public void Update(IList<ReportMailSetting> changedShopList, ReportMailSetting slipDailyClone, ReportMailSetting slipMonthlyClone, IDictionary<string, IList<ReportMailSetting>> originSettingDictionary, IList<ReportMailAddress> mailList,int mailAddressDeleteCount)
        {
            // メール宛先が存在しない場合は処理を行いません。
            if (mailList != null)
            {
                // With a count of 0 the delete-all statement is not queued, but the inserts below
                // still are. When mailList is null, no address statements are queued at all.
                if (mailAddressDeleteCount != 0)
                {
                    // 宛先はすべて削除します。
                    InitializeParameter();
                    TransactionAdd("RMAD000001", mailAddressDeleteCount);
                }

                // メール宛先のInsert
                foreach (ReportMailAddress mailAddress in mailList)
                {
                    // Each address gets its own parameter set, a new RowID written back into the
                    // DTO, and one insert.
                    InitializeParameter();
                    AddParameter("?MailAddressNumber", mailAddress.MailAddressNumber.ToString());
                    AddParameter("?EmailUser", mailAddress.Mail.User);
                    AddParameter("?EmailServer", mailAddress.Mail.Domain);
                    AddParameter("?ActiveKind", mailAddress.ActiveKind.Kind);
                    mailAddress.RowID = GetNewRowID();
                    AddParameter("?RowID", mailAddress.RowID);
                    TransactionAdd("RMAI000001", 1);
                }
            }

            string updateKey;
            if (slipDailyClone != null)
            {
                // 新規の場合には、ROWIDを発番します。
                if (slipDailyClone.RowID == "")
                {
                    // A new setting gets a RowID here so that AddSettingParameter has a value to
                    // bind as ?RowID.
                    slipDailyClone.RowID = GetNewRowID();
                }

                // AddSettingParameter starts a new parameter set, so ?NewRowID must be added after
                // it, as below.
                AddSettingParameter(slipDailyClone);

                updateKey = "RMSI000001";
                // originSettingDictionary must not be null whenever a clone is passed. If the
                // original settings already have kind "D", an update is queued with a second fresh
                // RowID as ?NewRowID; otherwise the insert RMSI000001 is queued.
                if (originSettingDictionary.ContainsKey("D"))
                {
                    slipDailyClone.RowID = GetNewRowID();
                    AddParameter("?NewRowID", slipDailyClone.RowID);
                    updateKey = "RMSU000001";
                }

                TransactionAdd(updateKey, 1);
            }

            if (slipMonthlyClone != null)
            {
                // 新規の場合には、ROWIDを発番します。
                if (slipMonthlyClone.RowID == "")
                {
                    slipMonthlyClone.RowID = GetNewRowID();
                }

                AddSettingParameter(slipMonthlyClone);

                updateKey = "RMSI000001";
                // Same choice for the monthly setting, keyed by kind "M".
                if (originSettingDictionary.ContainsKey("M"))
                {
                    slipMonthlyClone.RowID = GetNewRowID();
                    AddParameter("?NewRowID", slipMonthlyClone.RowID);
                    updateKey = "RMSU000001";
                }

                TransactionAdd(updateKey, 1);
            }

            // changedShopList is read directly, so it must not be null even when empty.
            if (changedShopList.Count != 0)
            {
                // 変更されるレポートメール設定をUPDATEする。  
                foreach (ReportMailSetting mailSetting in changedShopList)
                {
                    // The current RowID is bound inside AddSettingParameter before a new one
                    // replaces it in the DTO and is bound as ?NewRowID.
                    AddSettingParameter(mailSetting);

                    mailSetting.RowID = GetNewRowID();
                    AddParameter("?NewRowID", mailSetting.RowID);
                    TransactionAdd("RMSU000001", 1);

                    // パラメータを設定します。
                    InitializeParameter();

                    // 変更前に登録されているレポートメール詳細情報を取得します。
                    int detailNumber = 0;
                    // The number of details to delete is taken from the original setting under
                    // kind "S" with the same ConditionNumber. For example, an original with 2
                    // details queues the delete with 2. With no match the count stays 0 and no
                    // delete is queued.
                    if (originSettingDictionary.ContainsKey("S"))
                    {
                        foreach (ReportMailSetting originSetting in originSettingDictionary["S"])
                        {
                            if (originSetting.ConditionNumber == mailSetting.ConditionNumber)
                            {
                                detailNumber = originSetting.Details.Count;
                                break;
                            }
                        }
                    }

                    // レポートメール詳細情報の削除件数が0ではない場合
                    if (detailNumber > 0)
                    {
                        // パラメータを設定します。
                        AddParameter("?ConditionNumber", mailSetting.ConditionNumber.ToString());

                        // SQLを発行します。
                        TransactionAdd("RMDD000001", detailNumber);
                    }

                    // Every current detail is then inserted anew, one statement each, so the
                    // stored details are replaced by the DTO's list.
                    foreach (ReportMailSetting.ReportMailDetail mailDetail in mailSetting.Details)
                    {
                        InitializeParameter();
                        // パラメータを設定します。
                        AddParameter("?ConditionNumber", mailSetting.ConditionNumber.ToString());
                        AddParameter("?DetailNumber", mailDetail.DetailNumber.ToString());
                        AddParameter("?ReportFuncKind", mailDetail.ReportFuncOperationKind.ReportFuncKind.Kind);
                        AddParameter("?ReportOperationKind", mailDetail.ReportFuncOperationKind.OperationKind.Kind);

                        // SQLを発行します。
                        TransactionAdd("RMDI000001", 1);
                    }
                }
            }

            // Everything queued above runs in this one call; its return value is discarded, so
            // Update reports nothing back.
            TransactionExecute();
        }        
      
        /// <summary>
        /// メール送信先確認処理
        /// </summary>
        /// <param name="dto">レポートメール設定を格納したDTO。</param>
        /// <param name="mailList">メール宛先DTOのリスト。</param>
        public void SendTestMail(ReportMailSetting dto, IList<ReportMailAddress> mailList)
        {
            InitializeParameter();
            base.AddParameter("?ReportMailKind", dto.ReportMailKind.Kind);
            base.AddParameter("?SlipDailyReportKind", dto.SlipDailyReportKind.Kind);

            StringBuilder operationKinds = new StringBuilder();
            foreach (ReportMailSetting.ReportMailDetail mailDetail in dto.Details)
            {
                // A separator is written only before the second and later items, so there is no
                // leading or trailing comma; an empty Details list gives an empty string.
                if (operationKinds.Length > 0)
                {
                    operationKinds.Append(", ");
                }

                // Each item is rendered with ReportFuncOperationKind.ToString, so three details
                // give text of the form "x, y, z".
                operationKinds.Append(mailDetail.ReportFuncOperationKind.ToString());
            }
            base.AddParameter("?ReportFuncOperationKinds", operationKinds.ToString());

            StringBuilder mailAddresses = new StringBuilder();
            foreach (ReportMailAddress mailAddress in mailList)
            {
                if (mailAddresses.Length > 0)
                {
                    mailAddresses.Append(", ");
                }

                // Addresses are joined the same way, using Mail.ToString for each one.
                mailAddresses.Append(mailAddress.Mail.ToString());
            }

            base.AddParameter("?MailAddresses", mailAddresses.ToString());

            ExecuteProcedure(32);
        }

        /// <summary>
        /// Starts a new parameter set and binds every setting column, including the RowID the DTO
        /// holds at this moment. Callers that need ?NewRowID must add it after this call, because a
        /// later InitializeParameter would start over.
        /// </summary>
        private void AddSettingParameter(ReportMailSetting dto)
        {
            InitializeParameter();
            AddParameter("?ActiveKind", dto.ActiveKind.Kind);
            AddParameter("?ConditionNumber", dto.ConditionNumber.ToString());
            AddParameter("?Name", dto.Name);
            AddParameter("?ReportMailKind", dto.ReportMailKind.Kind);
            AddParameter("?SendTime1ActiveKind", dto.ReportSendTime1.ActiveKind.Kind);
            AddParameter("?SendTime1", dto.ReportSendTime1.SendTime.ToString("24:00"));
            AddParameter("?SendTime2ActiveKind", dto.ReportSendTime2.ActiveKind.Kind);
            AddParameter("?SendTime2", dto.ReportSendTime2.SendTime.ToString("24:00"));
            AddParameter("?SendTime3ActiveKind", dto.ReportSendTime3.ActiveKind.Kind);
            AddParameter("?SendTime3", dto.ReportSendTime3.SendTime.ToString("24:00"));
            AddParameter("?ReportTimingKind", dto.ReportTimingKind.Kind);
            AddParameter("?SendInterval", dto.SendInterval.ToString());
            AddParameter("?SlipDailyReportKind", dto.SlipDailyReportKind.Kind);
            AddParameter("?RowID", dto.RowID);
        }
    }
}
