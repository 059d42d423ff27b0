/*
 * Stores one DM mail server setting row and reads it back through the base DAO's parameter and
 * SQL-id helpers. Every operation first calls InitializeParameter, then binds ?-named parameters,
 * then runs one statement id, so the parameter list is shared state of the singleton. Insert and
 * Update give the passed dto a new RowID. IsRegistered reports whether exactly one row is counted.
 * GetDMMailServerSetting maps the first returned row into a DMMailServerSetting.
 */
using System.Data.OleDb;
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// DMメールサーバ設定DAO
    /// </summary>
    /// <remarks>2010/11/02</remarks>
    public class DMMailServerSettingDao : AbstractDaoBase
    {
        /// <summary>
        /// シングルトンインスタンス
        /// </summary>
        static private DMMailServerSettingDao instance = new DMMailServerSettingDao();

        /// <summary>
        /// No access modifier makes this constructor private, so the static instance is the only
        /// one that exists.
        /// </summary>
        DMMailServerSettingDao()
        {}

        /// <summary>
        /// インスタンスを作成する
        /// </summary>
        /// <returns></returns>
        public static DMMailServerSettingDao Create()
        {
            // Every caller gets the same object and therefore shares one parameter list; one
            // call's InitializeParameter clears parameters another call is still building.
            return instance;
        }

        public void Insert(DMMailServerSetting dto)
        {
            // Clears parameters left by the previous call so that only this statement's values are
            // bound.
            base.InitializeParameter();

            base.AddParameter("?EmailUser", dto.Email.User);            // ユーザー
            base.AddParameter("?EmailServer", dto.Email.Domain);        //サーバー
            base.AddParameter("?MailAccount", dto.MailAccount);         // メールアカウント
            base.AddParameter("?MailPassword", dto.MailPassword);       // メールパスワード
            base.AddParameter("?Name", dto.Name);                       // 送信者名
            // Numeric fields are bound as their ToString text, not as numbers.
            base.AddParameter("?POPPortNo", dto.POPPortNo.ToString());  // POPポート番号
            base.AddParameter("?POPServerName", dto.POPServerName);     // POPサーバー名
            // The new RowID is written back into the dto, so after Insert the caller holds the ID
            // that was stored.
            dto.RowID = GetNewRowID();                   // 共通ユーティリティから新しい行IDを取得
            base.AddParameter("?RowID", dto.RowID);                     // 行ID
            base.AddParameter("?SendInterval", dto.SendInterval.ToString());   // 送信間隔
            base.AddParameter("?SendIntervalPerMail", dto.SendIntervalPerMail.ToString()); // 1メールあたりの送信間隔
            base.AddParameter("?SendNumber", dto.SendNumber.ToString());                   // 送信数
            base.AddParameter("?SMTPAuthKind", dto.SMPTAuthKind.Kind);      // SMTP認証方式種別
            base.AddParameter("?SMTPAuthAccount", dto.SMTPAuthAccount);     // SMTP認証アカウント
            base.AddParameter("?SMTPAuthPassword", dto.SMTPAuthPassword);   // SMTP認証パスワード
            base.AddParameter("?SMTPPortNo", dto.SMTPPortNo.ToString());    // SMTPポート番号
            base.AddParameter("?SMTPServerName", dto.SMTPServerName);       // SMTPサーバ名

            ExecuteInsert("DSSI000001", 1);
        }

        /// <summary>
        /// Replaces the stored values and gives the row a fresh RowID. ?RowID carries the ID the
        /// dto held on entry and ?NewRowID carries the replacement.
        /// </summary>
        public void Update(DMMailServerSetting dto)
        {
            base.InitializeParameter();

            // This must be bound before the next RowID assignment, which overwrites dto.RowID with
            // the new value.
            base.AddParameter("?RowID", dto.RowID);
            base.AddParameter("?EmailUser", dto.Email.User);            // ユーザー
            base.AddParameter("?EmailServer", dto.Email.Domain);        //サーバー
            base.AddParameter("?MailAccount", dto.MailAccount);         // メールアカウント
            base.AddParameter("?MailPassword", dto.MailPassword);       // メールパスワード
            base.AddParameter("?Name", dto.Name);                       // 送信者名
            base.AddParameter("?POPPortNo", dto.POPPortNo.ToString());  // POPポート番号
            base.AddParameter("?POPServerName", dto.POPServerName);     // POPサーバー名
            // After this line dto.RowID holds the new ID, so a caller can use the same dto for a
            // later Update.
            dto.RowID = GetNewRowID();                   // 共通ユーティリティから新しい行IDを取得
            base.AddParameter("?NewRowID", dto.RowID);                     // 行ID
            base.AddParameter("?SendInterval", dto.SendInterval.ToString());   // 送信間隔
            base.AddParameter("?SendIntervalPerMail", dto.SendIntervalPerMail.ToString()); // 1メールあたりの送信間隔
            base.AddParameter("?SendNumber", dto.SendNumber.ToString());                   // 送信数
            base.AddParameter("?SMTPAuthKind", dto.SMPTAuthKind.Kind);      // SMTP認証方式種別
            base.AddParameter("?SMTPAuthAccount", dto.SMTPAuthAccount);     // SMTP認証アカウント
            base.AddParameter("?SMTPAuthPassword", dto.SMTPAuthPassword);   // SMTP認証パスワード
            base.AddParameter("?SMTPPortNo", dto.SMTPPortNo.ToString());    // SMTPポート番号
            base.AddParameter("?SMTPServerName", dto.SMTPServerName);       // SMTPサーバ名

            ExecuteUpdate("DSSU000001", 1);
        }

        /// <summary>
        /// メールサーバー設定が登録済みかどうかを確認します
        /// </summary>
        public bool IsRegistered()
        {
            base.InitializeParameter();

            // A null reader is reported as "not registered" rather than as an error.
            IDataReader reader = GetReader("DSSS000002");
            if (reader == null)
            {
                return false;
            }

            int count = 0;
            // When no row comes back, count stays 0 and the result is false.
            if (reader.Read())
            {
                // Count is read as text; a value that does not parse as an int makes the method
                // return false.
                if (!int.TryParse(reader["Count"].ToString(), out count))
                {
                    return false;
                }
            }
            reader.Close();

            // Only a count of exactly one gives true, so both 0 and 2 give false.
            return count == 1 ? true : false;
        }

        /// <summary>
        /// DM送信メールサーバー設定を取得します
        /// </summary>
        /// <returns></returns>
        public DMMailServerSetting GetDMMailServerSetting()
        {
            base.InitializeParameter();

            // A null reader gives a null result, the same as when no row is found.
            IDataReader reader = GetReader("DSSS000001");
            if (reader == null)
            {
                return null;
            }

            DMMailServerSetting bean = null;

            // Only the first row is mapped. With no rows, bean stays null and null is returned.
            if (reader.Read())
            {
                bean = new DMMailServerSetting();

                // The address is split across two columns: EmailServer fills Email.Domain and
                // EmailUser fills Email.User. Email must therefore already be non-null after the
                // constructor.
                bean.Email.Domain = GetString(reader, "EmailServer");        //サーバー
                bean.Email.User = GetString(reader, "EmailUser");        // ユーザー
                bean.MailAccount = GetString(reader, "MailAccount");         // メールアカウント
                bean.MailPassword = GetString(reader, "MailPassword");       // メールパスワード
                bean.Name = GetString(reader, "Name");                       // 送信者名
                bean.POPPortNo = GetInteger(reader, "POPPortNo");  // POPポート番号
                bean.POPServerName = GetString(reader, "POPServerName");     // POPサーバー名
                bean.RowID = GetString(reader, "RowID");                     // 行ID
                bean.SendInterval = GetInteger(reader, "SendInterval");   // 送信間隔
                bean.SendIntervalPerMail = GetInteger(reader, "SendIntervalPerMail"); // 1メールあたりの送信間隔
                bean.SendNumber = GetInteger(reader, "SendNumber");                   // 送信数
                bean.SMTPAuthAccount = GetString(reader, "SMTPAuthAccount");     // SMTP認証アカウント
                bean.SMPTAuthKind.Kind = GetString(reader, "SMTPAuthKind");      // SMTP認証方式種別
                bean.SMTPAuthPassword = GetString(reader, "SMTPAuthPassword");   // SMTP認証パスワード
                bean.SMTPPortNo = GetInteger(reader, "SMTPPortNo");    // SMTPポート番号
                bean.SMTPServerName = GetString(reader, "SMTPServerName");       // SMTPサーバ名
            }

            reader.Close();
            return bean;
        }
    }
}
