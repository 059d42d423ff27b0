/*
 * Manages register rows through a shared singleton built on AbstractCacheDaoBase. It passes
 * REGS000001 to the base constructor and turns each reader row into a Register in GetCacheDto.
 * GetRegisterList and GetRegister read from the base class's list instead of running their own
 * queries. Insert, Update and Delete each run one statement and report success only when it
 * returns exactly 1. GetNewRegisterCode proposes the next four-digit code, IsUse sums three counts
 * for a code, and ExistData checks that the count for a code is exactly 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// レジ情報Daoです。
    /// </summary>
    public sealed class RegisterDao: AbstractCacheDaoBase
    {
        /// <summary>
        /// The base class receives REGS000001; each row it loads is converted to a DTO by
        /// GetCacheDto below.
        /// </summary>
        private RegisterDao()
            : base("REGS000001")
        {
        }

        /// <summary>
        /// レジ情報Daoのインスタンスを返します。
        /// </summary>
        /// <returns>RegisterDao</returns>
        public static RegisterDao Create()
        {
            // インスタンスを返します。
            return instance;
        }

        /// <summary>
        /// データリーダからレジDTOを作成します。
        /// </summary>
        /// <param name="reader">データリーダ</param>
        /// <returns>生成したレジDTO。</returns>
        protected override IDto GetCacheDto(IDataReader reader)
        {
            // レジDTOを作成します。
            Register dto = new Register();
            // The DTO is filled only from these four columns, so the query behind the cached list
            // must return them under these names.
            dto.RegisterCode = GetString(reader, "RegisterCode");
            dto.Name = GetString(reader, "Name");
            dto.Remark = GetString(reader, "Remark");
            dto.RowID = GetString(reader, "RowID");

            // レジDTOを返します。
            return dto;
        }

        /// <summary>
        /// 新規のレジコードを返します。
        /// </summary>
        /// <returns>レジコードを返します。</returns>
        public string GetNewRegisterCode()
        {
            // レジを検索し、最大コードを取得します。

            int newNumber = 1;
            InitializeParameter();
            IDataReader reader = GetReader("REGS000002");
            if (reader == null)
            {
                // A failed query is reported as null, the same signal used below when no codes are
                // left.
                return null;
            }

            if (reader.Read())
            {
                int maxNumber = 1;
                // MaxCode is parsed as an integer, so "0041" becomes 41 and the next code is 42.
                // An empty or unparsable value, or no row at all, leaves the result at 1.
                if (Int32.TryParse(GetString(reader, "MaxCode"), out maxNumber))
                {
                    newNumber = maxNumber + 1;
                }
            }
            reader.Close();

            // Codes have four digits, so after 9999 no code is left and null is returned.
            if(newNumber > 9999)
            {
                return null;
            }

            // The number is padded with zeros to four digits: 42 becomes "0042" and 7 becomes
            // "0007".
            return newNumber.ToString("0000");
        }

        /// <summary>
        /// レジ情報を追加します。
        /// </summary>
        /// <param name="dto">レジDTO。</param>
        public bool Insert(Register dto)
        {
            // パラメータを設定します。
            InitializeParameter();
            AddParameter("?RegisterCode", dto.RegisterCode);
            AddParameter("?Name", dto.Name);
            AddParameter("?Remark", dto.Remark);
            // The RowID is issued into the DTO before it is bound, so the caller's object ends up
            // holding the stored value.
            dto.RowID = GetNewRowID();
            AddParameter("?RowID", dto.RowID);

            // SQLを発行します。
            return ExecuteInsert("REGI000001").Equals(1);
        }

        /// <summary>
        /// レジ情報を更新します。
        /// </summary>
        /// <param name="dto">レジDTO。</param>
        public bool Update(Register dto)
        {
            // パラメータを設定します。
            InitializeParameter();
            AddParameter("?RegisterCode", dto.RegisterCode);
            // The old RowID is bound before a new one replaces it in the DTO, so ?RowID and
            // ?NewRowID carry different values.
            AddParameter("?RowID", dto.RowID);
            AddParameter("?Name", dto.Name);
            AddParameter("?Remark", dto.Remark);
            dto.RowID = GetNewRowID();
            AddParameter("?NewRowID", dto.RowID);

            // SQLを発行します。
            return ExecuteUpdate("REGU000001").Equals(1);
        }

        /// <summary>
        /// レジ情報を削除します。
        /// </summary>
        /// <param name="dto">レジDTO。</param>
        public bool Delete(Register dto)
        {
            // パラメータを設定します。
            InitializeParameter();
            AddParameter("?RegisterCode", dto.RegisterCode);
            AddParameter("?RowID", dto.RowID);

            // SQLを発行します。
            return ExecuteDelete("REGD000001").Equals(1);
        }

        /// <summary>
        /// レジ情報取得処理
        /// </summary>
        /// <returns>レジ情報リスト</returns>
        public IList<Register> GetRegisterList()
        {
            // レジ情報リストを作成。
            IList<Register> registerList = new List<Register>();
            // Each item from GetDtoList is cast to Register. This works because GetCacheDto builds
            // only Register objects. The copy is a new list, so adding to or removing from it
            // leaves the cached list unchanged.
            foreach (Register register in GetDtoList())
            {
                registerList.Add(register);
            }

            return registerList;
        }

        /// <summary>
        /// レジが使用されているかどうか判定します。
        /// </summary>
        /// <param name="registerCode">レジコード。</param>
        /// <returns>true:使用中、false:未使用。</returns>
        public bool IsUse(string registerCode)
        {
            // パラメータを初期化します。
            InitializeParameter();
            AddParameter("?RegisterCode", registerCode);

            // データを取得する。
            IDataReader reader = GetReader("REGS000003");
            if(reader == null)
            {
                // A failed query is reported as in use (true), not as unused.
                return true;
            }
            // レジの使用状況により処理を分ける。
            if (reader.Read())
            {
                int slip = GetInteger(reader, "SL_COUNT");
                int inout = GetInteger(reader, "RI_COUNT");
                int cash = GetInteger(reader, "RC_COUNT");

                // The register is in use when any of the three counts is positive; for example 0
                // slips, 2 in/out and 0 cash give 2 > 0, so the result is true.
                bool used = (slip + inout + cash) > 0;
                // The reader is closed on both return paths; with no row the result is false.
                reader.Close();
                return used;
            }

            reader.Close();
            return false;
        }

        /// <summary>
        /// レジ情報を取得する。
        /// </summary>
        /// <param name="code">レジコード。</param>
        /// <returns>レジ情報。</returns>
        public Register GetRegister(string code)
        {
            // Initialize runs only while cacheList is null; later calls search the list already
            // loaded without querying.
            if (cacheList == null)
            {
                Initialize();
            }

            foreach (Register register in cacheList)
            {
                // Codes are compared by string value, and the first match is returned; null means
                // no register has that code.
                if (register.RegisterCode == code)
                {
                    return register;
                }
            }
            return null;
        }

        /// <summary>
        /// データが存在するか判断します。
        /// </summary>
        /// <param name="dto">DTO。</param>
        /// <returns>true:存在する、false:存在しない。</returns>
        public bool ExistData(Register dto)
        {
            // パラメータを初期化します。
            InitializeParameter();
            AddParameter("?RegisterCode", dto.RegisterCode);

            // データを取得する。
            IDataReader reader = GetReader("REGS000004");
            if (reader == null)
            {
                return false;
            }

            int cnt = 0;
            if (reader.Read())
            {
                // A missing or empty Count becomes 0; DBNull prints as an empty string, so it also
                // gives 0. Any other text goes through int.Parse, which throws a FormatException
                // if it is not numeric.
                cnt = reader["Count"] == null || reader["Count"].ToString() == "" ? 0 : int.Parse(reader["Count"].ToString());
            }

            reader.Close();
            // Only a count of exactly 1 counts as existing; 0 or 2 both give false.
            return cnt == 1;
        }

        /// <summary>
        /// The single instance that Create returns.
        /// </summary>
        private static RegisterDao instance = new RegisterDao();
    }
}
