using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// 分析設定DAO（店舗ごとに1件の設定をキャッシュします）
    /// </summary>
    public sealed class AnalyzeSettingDao : AbstractDaoBase
    {
        /// <summary>
        /// シングルトンインスタンス
        /// </summary>
        private static AnalyzeSettingDao instance = new AnalyzeSettingDao();

        /// <summary>
        /// キャッシュ（未登録の場合はnull）
        /// </summary>
        private AnalyzeSetting cache;

        /// <summary>
        /// The setting is loaded when the single instance is created, so Cache is already filled
        /// when Create first returns it.
        /// </summary>
        private AnalyzeSettingDao()
        {
            Initialize();
        }

        /// <summary>
        /// インスタンスを取得します
        /// </summary>
        public static AnalyzeSettingDao Create()
        {
            return instance;
        }

        /// <summary>
        /// 登録されている分析設定（未登録の場合はnull）
        /// </summary>
        public AnalyzeSetting Cache
        {
            get { return cache; }
        }

        /// <summary>
        /// 分析設定を読み込みます
        /// </summary>
        public void Initialize()
        {
            // Cache is cleared first so that a missing row or a missing reader leaves it null,
            // which means not registered.
            cache = null;
            InitializeParameter();
            IDataReader reader = GetReader("ANSS000001");
            if (reader == null)
            {
                return;
            }
            // Only the first row is read. Any further rows are ignored.
            if (reader.Read())
            {
                AnalyzeSetting dto = new AnalyzeSetting();
                dto.YearKind.Kind = GetString(reader, "YearKind");
                dto.YearStartMonth = GetInteger(reader, "YearStartMonth");
                dto.WeekStartDayKind.Kind = GetString(reader, "WeekStartDayKind");
                dto.WeekStartKind.Kind = GetString(reader, "WeekStartKind");
                dto.CompareKind.Kind = GetString(reader, "CompareKind");
                dto.LostDays = GetInteger(reader, "LostDays");
                dto.RowID = GetString(reader, "RowID");
                cache = dto;
            }
            reader.Close();
        }

        /// <summary>
        /// 分析設定を登録します
        /// </summary>
        public void Insert(AnalyzeSetting dto)
        {
            InitializeParameter();
            dto.RowID = GetNewRowID();
            AddParameter("?NewRowID", dto.RowID);
            AddSettingParameter(dto);
            // Neither Insert nor Update refreshes Cache. Call Initialize to see the values that
            // were written.
            ExecuteInsert("ANSI000001", 1);
        }

        /// <summary>
        /// 分析設定を修正します
        /// </summary>
        public void Update(AnalyzeSetting dto)
        {
            InitializeParameter();
            // The current RowID is bound first, to identify the row to update. After that the
            // caller's object holds the new RowID, even when nothing is updated.
            AddParameter("?RowID", dto.RowID);
            dto.RowID = GetNewRowID();
            AddParameter("?NewRowID", dto.RowID);
            AddSettingParameter(dto);
            ExecuteUpdate("ANSU000001", 1);
        }

        private void AddSettingParameter(AnalyzeSetting dto)
        {
            AddParameter("?YearKind", dto.YearKind.Kind);
            AddParameter("?YearStartMonth", dto.YearStartMonth.ToString());
            AddParameter("?WeekStartDayKind", dto.WeekStartDayKind.Kind);
            AddParameter("?WeekStartKind", dto.WeekStartKind.Kind);
            AddParameter("?CompareKind", dto.CompareKind.Kind);
            AddParameter("?LostDays", dto.LostDays.ToString());
        }
    }
}
