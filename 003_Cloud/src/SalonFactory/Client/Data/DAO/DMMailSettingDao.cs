using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Mail;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// DMメール送信設定DAO（メールの送信予定と、その宣伝広報履歴）
    /// </summary>
    public sealed class DMMailSettingDao : AbstractDaoBase
    {
        private DMMailSettingDao() { }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        public static DMMailSettingDao Create()
        {
            // Unlike DMMailServerSettingDao, each call returns a new instance, so nothing is
            // shared between callers.
            return new DMMailSettingDao();
        }

        /// <summary>
        /// メール送信設定の一覧を取得します（取得に失敗した時はnull）。
        /// </summary>
        public IList<DMMailSetting> GetList()
        {
            InitializeParameter();
            IDataReader reader = GetReader("DMLS000001");
            if (reader == null)
            {
                return null;
            }
            IList<DMMailSetting> list = new List<DMMailSetting>();
            while (reader.Read())
            {
                DMMailSetting dto = new DMMailSetting();
                dto.SettingNumber = GetInteger(reader, "SettingNumber");
                dto.DMEmailKind.Kind = GetString(reader, "DMEmailKind");
                dto.SendDate = GetDateTime(reader, "SendDate");
                dto.SendTime = GetTime(reader, "SendTime");
                dto.Subject = GetEscapeString(reader, "Subject");
                dto.Body = GetEscapeString(reader, "Body");
                dto.Remark = GetString(reader, "Remark");
                dto.LastSendDatetime = GetDateTime(reader, "LastSendDatetime");
                dto.ActiveKind.Kind = GetString(reader, "ActiveKind");
                dto.CreateEmployee.EmployeeCode = GetString(reader, "CreateEmployeeCode");
                dto.SendInterval = GetInteger(reader, "SendInterval");
                dto.InsertDatetime = GetDateTime(reader, "InsertDatetime");
                dto.Overview = GetString(reader, "Overview");
                dto.CompleteReportKind.Kind = GetString(reader, "CompleteReportKind");
                dto.RowID = GetString(reader, "RowID");
                list.Add(dto);
            }
            reader.Close();
            return list;
        }

        /// <summary>
        /// 新しい設定番号を取得します（取得に失敗した時は0）。
        /// </summary>
        public int GetNewSettingNumber()
        {
            InitializeParameter();
            IDataReader reader = GetReader("DMLS000002");
            if (reader == null)
            {
                return 0;
            }
            int max = 0;
            if (reader.Read())
            {
                max = GetInteger(reader, "MaxSettingNumber");
            }
            reader.Close();
            // The next number is the stored maximum plus one, e.g. a maximum of 7 gives 8. With no
            // row, max stays 0 and the result is 1. A read result is never below 1 unless the
            // stored maximum is negative, so 0 marks a failed read.
            return max + 1;
        }

        /// <summary>
        /// メール送信設定と宣伝広報履歴（無い場合はnull）を登録します。
        /// </summary>
        public bool Insert(DMMailSetting dmMailSetting, DMHistory dmHistory)
        {
            int executeCount = 0;
            InitializeParameter();
            // The new RowID is written into the dto before the transaction runs, so it stays there
            // even when the method returns false.
            dmMailSetting.RowID = GetNewRowID();
            AddParameter("?NewRowID", dmMailSetting.RowID);
            AddSettingParameter(dmMailSetting);
            TransactionAdd("DMLI000001", 1);
            executeCount++;

            if (dmHistory != null)
            {
                InitializeParameter();
                AddParameter("?DMHistoryNumber", dmHistory.DMHistoryNumber.ToString());
                AddParameter("?SettingNumber", dmHistory.SettingNumber.ToString());
                AddParameter("?DMKind", dmHistory.DMKind.Kind);
                AddParameter("?EmployeeCode", dmHistory.Employee.EmployeeCode);
                AddParameter("?Remark", dmHistory.Remark);
                dmHistory.RowID = GetNewRowID();
                AddParameter("?RowID", dmHistory.RowID);
                AddParameter("?Overview", dmHistory.Overview);
                TransactionAdd("DMHI056002", 1);
                executeCount++;
                foreach (DMHistory.Detail detail in dmHistory.Details)
                {
                    InsertDetail(dmHistory, detail);
                    executeCount++;
                }
            }
            // True only when the result equals the number of statements queued: one for the
            // setting, one for the history and one per detail. For example, a history with 3
            // details needs 5.
            return TransactionExecute() == executeCount;
        }

        /// <summary>
        /// メール送信設定と宣伝広報履歴を修正します。
        /// 履歴の明細は読み込んだ時の明細（originDetails）から今の明細に合わせ、無くなった顧客を削除し、増えた顧客を登録します。
        /// </summary>
        public bool Update(DMMailSetting dmMailSetting, DMHistory dmHistory, IList<DMHistory.Detail> originDetails)
        {
            int executeCount = 0;
            InitializeParameter();
            AddParameter("?RowID", dmMailSetting.RowID);
            // The old RowID is bound as ?RowID first and then replaced. Reversing these lines
            // would bind the new value twice.
            dmMailSetting.RowID = GetNewRowID();
            AddParameter("?NewRowID", dmMailSetting.RowID);
            AddSettingParameter(dmMailSetting);
            TransactionAdd("DMLU000001", 1);
            executeCount++;

            if (dmHistory != null)
            {
                InitializeParameter();
                AddParameter("?DMHistoryNumber", dmHistory.DMHistoryNumber.ToString());
                AddParameter("?RowID", dmHistory.RowID);
                AddParameter("?Overview", dmHistory.Overview);
                AddParameter("?Remark", dmHistory.Remark);
                dmHistory.RowID = GetNewRowID();
                AddParameter("?NewRowID", dmHistory.RowID);
                TransactionAdd("DMHU056002", 1);
                executeCount++;

                IDictionary<string, DMHistory.Detail> origin = new Dictionary<string, DMHistory.Detail>();
                // A null originDetails leaves origin empty, so every current detail is treated as
                // new and inserted.
                if (originDetails != null)
                {
                    foreach (DMHistory.Detail detail in originDetails)
                    {
                        // Details are matched by Key. With duplicate keys, the later detail
                        // replaces the earlier one.
                        origin[detail.Key] = detail;
                    }
                }
                IDictionary<string, DMHistory.Detail> current = new Dictionary<string, DMHistory.Detail>();
                foreach (DMHistory.Detail detail in dmHistory.Details)
                {
                    current[detail.Key] = detail;
                    // Only keys missing from origin are inserted. Details present in both lists
                    // are not written, even if their ReplyKind or Remark changed. Duplicate new
                    // keys in Details are each inserted and counted.
                    if (!origin.ContainsKey(detail.Key))
                    {
                        InsertDetail(dmHistory, detail);
                        executeCount++;
                    }
                }
                // Details that were dropped are deleted by history number and customer code, not
                // by Key.
                foreach (DMHistory.Detail detail in origin.Values)
                {
                    if (!current.ContainsKey(detail.Key))
                    {
                        InitializeParameter();
                        AddParameter("?DMHistoryNumber", dmHistory.DMHistoryNumber.ToString());
                        AddParameter("?CustomerCode", detail.Customer.CustomerCode);
                        TransactionAdd("DMDD056012", 1);
                        executeCount++;
                    }
                }
            }
            return TransactionExecute() == executeCount;
        }

        /// <summary>
        /// メール送信設定と宣伝広報履歴（無い場合はnull）を削除します。
        /// </summary>
        public bool Delete(DMMailSetting dmMailSetting, DMHistory dmHistory)
        {
            InitializeParameter();
            AddParameter("?SettingNumber", dmMailSetting.SettingNumber.ToString());
            AddParameter("?RowID", dmMailSetting.RowID);
            TransactionAdd("DMLD000001", 1);
            if (dmHistory != null)
            {
                InitializeParameter();
                AddParameter("?DMHistoryNumber", dmHistory.DMHistoryNumber.ToString());
                TransactionAdd("DMDD056011");
                InitializeParameter();
                AddParameter("?DMHistoryNumber", dmHistory.DMHistoryNumber.ToString());
                TransactionAdd("DMHD056002");
            }
            // Success here needs only a result of one or more, unlike the exact counts in Insert
            // and Update.
            return TransactionExecute() >= 1;
        }

        /// <summary>
        /// メール送信設定の使用区分（送信予定・停止）を変更します。
        /// </summary>
        public bool ChangeActiveKind(DMMailSetting dmMailSetting)
        {
            InitializeParameter();
            AddParameter("?SettingNumber", dmMailSetting.SettingNumber.ToString());
            AddParameter("?RowID", dmMailSetting.RowID);
            dmMailSetting.RowID = GetNewRowID();
            AddParameter("?NewRowID", dmMailSetting.RowID);
            AddParameter("?ActiveKind", dmMailSetting.ActiveKind.Kind);
            // True only when exactly one row changed. The dto already holds the new RowID even
            // when this is false.
            return ExecuteUpdate("DMLU000002", 1) == 1;
        }

        /// <summary>
        /// テストメールを送信します。メールサーバー設定がnullの時は登録済みの設定を使います。
        /// 送信元はメールサーバー設定のアドレスです。
        /// </summary>
        public void SendTestMail(Mail to, string subject, string body, DMMailServerSetting setting)
        {
            if (setting == null)
            {
                setting = DMMailServerSettingDao.Create().GetDMMailServerSetting();
                // When no settings are stored, nothing is sent and no error is raised.
                if (setting == null)
                {
                    return;
                }
            }
            // The sender address and display name always come from the server setting, not from
            // the caller.
            MailMessage message = SMTPUtil.GetMailMessage(to.ToString(), "", setting.Email.ToString(), setting.Name, subject, body);
            // The auth kind picks the credentials. POPBeforeSMTP logs in to POP first and then
            // sends with no SMTP credentials. SamePOP reuses the POP account and password for
            // SMTP. Any other kind sends without authentication.
            if (setting.SMPTAuthKind.IsSameKind(SMTPAuthKind.POPBeforeSMTP))
            {
                SMTPUtil.POPBeforeSMTP(setting.POPServerName, setting.POPPortNo, setting.MailAccount, setting.MailPassword);
                SMTPUtil.SendMail(setting.SMTPServerName, setting.SMTPPortNo, message);
            }
            else if (setting.SMPTAuthKind.IsSameKind(SMTPAuthKind.AccountAndPassword))
            {
                SMTPUtil.SendMail(setting.SMTPServerName, setting.SMTPPortNo, setting.SMTPAuthAccount, setting.SMTPAuthPassword, message);
            }
            else if (setting.SMPTAuthKind.IsSameKind(SMTPAuthKind.SamePOP))
            {
                SMTPUtil.SendMail(setting.SMTPServerName, setting.SMTPPortNo, setting.MailAccount, setting.MailPassword, message);
            }
            else
            {
                SMTPUtil.SendMail(setting.SMTPServerName, setting.SMTPPortNo, message);
            }
        }

        private void InsertDetail(DMHistory dmHistory, DMHistory.Detail detail)
        {
            InitializeParameter();
            AddParameter("?DMHistoryNumber", dmHistory.DMHistoryNumber.ToString());
            AddParameter("?CustomerCode", detail.Customer.CustomerCode);
            AddParameter("?ReplyKind", detail.ReplyKind.Kind);
            AddParameter("?Remark", detail.Remark);
            // Each inserted detail gets a fresh RowID, written back to the caller's detail.
            detail.RowID = GetNewRowID();
            AddParameter("?RowID", detail.RowID);
            TransactionAdd("DMDI056012", 1);
        }

        private void AddSettingParameter(DMMailSetting dto)
        {
            AddParameter("?SettingNumber", dto.SettingNumber.ToString());
            AddParameter("?DMEmailKind", dto.DMEmailKind.Kind);
            AddParameter("?SendDate", dto.SendDate);
            AddParameter("?SendTime", dto.SendTime.ToString());
            AddEscapeParameter("?Subject", dto.Subject);
            AddEscapeParameter("?Body", dto.Body);
            AddParameter("?Remark", dto.Remark);
            AddParameter("?ActiveKind", dto.ActiveKind.Kind);
            AddParameter("?CreateEmployeeCode", dto.CreateEmployee.EmployeeCode);
            AddParameter("?SendInterval", dto.SendInterval.ToString());
            AddParameter("?Overview", dto.Overview);
            AddParameter("?CompleteReportKind", dto.CompleteReportKind.Kind);
        }
    }
}
