/*
 * Reads and writes DM mail template rows through the inherited query helpers, choosing each
 * statement by a string key. Create always hands back one shared instance held in a static field.
 * Insert and Update escape Body and Subject with XMLUtil.ConvertEscape, and GetTemplateList
 * unescapes them with ReverseEscape, so the write and read sides must stay paired. Insert takes
 * TemplateNumber from the DTO as given; GetNewTemplateNumber is a separate query that proposes the
 * next number.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// DMメールテンプレート情報Daoです。
    /// </summary>
    public sealed class DMMailTemplateDao : AbstractDaoBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private DMMailTemplateDao()
        {
        }

        /// <summary>
        /// DMメールテンプレート情報Daoのインスタンスを返します。
        /// </summary>
        /// <returns>DMMailTemplateDao</returns>
        public static DMMailTemplateDao Create()
        {
            // Every call returns the same object, which the static field at the end of the class
            // creates once.
            return instance;
        }

        /// <summary>
        /// DMメールテンプレートの新規番号を返します。
        /// </summary>
        /// <returns>DMメールテンプレートの新規番号を返します。</returns>
        public int GetNewTemplateNumber()
        {
            // テンプレートを検索し、最大番号を取得します。

            int newNumber = 1;
            // A null reader is reported as -1, which keeps a failed query apart from any real
            // number, since the smallest normal result is 1.
            IDataReader reader = GetReader("DMMS000002");
            if (reader == null)
            {
                return -1;
            }

            // With no row, or with a MaxNumber that is empty or not an integer, the result stays
            // 1; a MaxNumber of "7" gives 8.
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
        /// DMメールテンプレート情報を追加します。
        /// </summary>
        /// <param name="dto">DMメールテンプレートのDTO。</param>
        public int Insert(DMMailTemplate dto)
        {
            InitializeParameter();
            // パラメータを設定します。
            dto.RowID = GetNewRowID();
            AddParameter("?NewRowID", dto.RowID);
            // Body and Subject are stored escaped; GetTemplateList reverses this when it reads
            // them back.
            AddParameter("?Body", XMLUtil.ConvertEscape(dto.Body));
            AddParameter("?Name", dto.Name);
            AddParameter("?Remark", dto.Remark);
            AddParameter("?Subject", XMLUtil.ConvertEscape(dto.Subject));
            AddParameter("?TemplateNumber", dto.TemplateNumber.ToString());

            // The statement is queued and then run by TransactionExecute, whose result goes
            // straight back to the caller.
            TransactionAdd("DMMI000001", 1);

            // SQLを発行します。
            return TransactionExecute();
        }

        /// <summary>
        /// DMメールテンプレート情報を更新します。
        /// </summary>
        /// <param name="dto">DMメールテンプレートのDTO。</param>
        public int Update(DMMailTemplate dto)
        {
            InitializeParameter();
            // パラメータを設定します。
            AddParameter("?TemplateNumber", dto.TemplateNumber.ToString());
            // The current RowID is bound before a new one is issued into the DTO. ?RowID therefore
            // carries the old value and ?NewRowID the fresh one. Swapping these two lines would
            // bind the new value to both.
            AddParameter("?RowID", dto.RowID);
            dto.RowID = GetNewRowID();
            AddParameter("?NewRowID", dto.RowID);
            AddParameter("?Name", dto.Name);
            AddParameter("?Body", XMLUtil.ConvertEscape(dto.Body));
            AddParameter("?Subject", XMLUtil.ConvertEscape(dto.Subject));
            AddParameter("?Remark", dto.Remark);

            // SQLを発行します。
            return ExecuteUpdate("DMMU000001",1);
        }

        /// <summary>
        /// DMメールテンプレート情報を削除します。
        /// </summary>
        /// <param name="dto">DMメールテンプレートのDTO。</param>
        public int Delete(DMMailTemplate dto)
        {
            // パラメータを設定します。
            InitializeParameter();
            AddParameter("?TemplateNumber", dto.TemplateNumber.ToString());
            // The row is chosen by both TemplateNumber and the RowID the caller last read or
            // wrote.
            AddParameter("?RowID", dto.RowID);

            // SQLを発行します。
            return ExecuteDelete("DMMD000001", 1);
        }

        /// <summary>
        /// DMメールテンプレート情報リストを返します。
        /// </summary>
        /// <returns>DMメールテンプレート情報リストを返します。</returns>
        public IList<DMMailTemplate> GetTemplateList()
        {
            InitializeParameter();
            IDataReader reader = GetReader("DMMS000001");
            if (reader == null)
            {
                // A failed query yields an empty list, the same as a query that returns no rows.
                return new List<DMMailTemplate>();
            }

            IList<DMMailTemplate> templateList = new List<DMMailTemplate>();
            while (reader.Read())
            {
                DMMailTemplate template = new DMMailTemplate();
                // The escaping applied by Insert and Update is reversed here, so callers see the
                // plain text.
                template.Body = XMLUtil.ReverseEscape(GetString(reader, "Body"));
                template.Name = GetString(reader, "Name");
                template.RegisterDatetime = GetDateTime(reader, "RegisterDatetime");
                template.Remark = GetString(reader, "Remark");
                template.RowID = GetString(reader, "RowID");
                template.Subject = XMLUtil.ReverseEscape(GetString(reader, "Subject"));
                template.TemplateNumber = GetInteger(reader, "TemplateNumber");

                templateList.Add(template);
            }

            reader.Close();

            return templateList;
        }

        /// <summary>
        /// The one instance that Create returns.
        /// </summary>
        private static DMMailTemplateDao instance = new DMMailTemplateDao();
    }
}
