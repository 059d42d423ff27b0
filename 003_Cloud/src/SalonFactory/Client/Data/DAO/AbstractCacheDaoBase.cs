/*
 * Loads a query's result set into memory once and serves it back either as an ordered list or by
 * key. The constructor stores the SQL id and immediately calls Initialize. Initialize resets both
 * collections, runs the query and turns each row into a DTO through the subclass's GetCacheDto.
 * Each DTO is added both to the ordered list and to the key table. Subclasses supply GetCacheDto
 * and can add more rows later through AddCache.
 */
using System.Collections.Generic;
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    // *************************************************************
    /// <summary>
    /// キャッシュを保持する機能を持つDAO
    /// </summary>
    // *************************************************************
    public abstract class AbstractCacheDaoBase : AbstractDaoBase
    {
        #region フィールド

        // *************************************************************
        protected IList<IDto> cacheList;
        // *************************************************************
        protected IDictionary<string, IDto> cacheTable;

        // *************************************************************
        /// <summary>
        /// データリーダのレコードからDtoオブジェクトを生成するファクリートメソッド
        /// </summary>
        /// <param name="reader">レコードが格納されたリーダー</param>
        /// <returns>生成されたDtoオブジェクト</returns>
        // *************************************************************
        protected abstract IDto GetCacheDto(IDataReader reader);

        /// <summary>
        /// Id of the query that Initialize runs to fill the cache on each call.
        /// </summary>
        protected string sqlId = "";

        #endregion

        # region コンストラクタ

        // *************************************************************
        public AbstractCacheDaoBase(string sqlId)
        {
            // Must be assigned before Initialize, which reads it to pick the query.
            this.sqlId = sqlId;
            // Initialize runs during base construction, so the cache is filled before any subclass
            // constructor body executes.
            Initialize();
        }

        #endregion

        #region インスタンスメソッド

        // *************************************************************
        /// <summary>
        /// 初期化
        /// </summary>
        // *************************************************************
        public virtual void Initialize()
        {
           // ディクショナリとリストを初期化
            ClearCache();

            InitializeParameter();

            // When no reader is returned the cache stays empty but non-null, so later lookups
            // return null instead of throwing.
            IDataReader reader = GetReader(sqlId);
            if (reader == null)
            {
                return ;
            }
            for (; reader.Read(); )
            {
                // Each row goes into both collections; a key already present makes AddCache throw,
                // and the rows read so far stay cached.
                AddCache(GetCacheDto(reader));
            }
            reader.Close();
        }

        // *************************************************************
        /// <summary>
        /// キャッシュをクリア
        /// </summary>
        // *************************************************************
        protected virtual void ClearCache()
        {
            cacheList = new List<IDto>();
            cacheTable = new Dictionary<string, IDto>();
        }

        // *************************************************************
        /// <summary>
        /// キャッシュに追加
        /// </summary>
        /// <param name="dto">追加するDtoオブジェクト</param>
        // *************************************************************
        protected virtual void AddCache(IDto dto)
        {
            cacheList.Add(dto);
            // Dictionary.Add throws ArgumentException when Key is already cached, and the list has
            // already received the DTO by that point.
            cacheTable.Add(dto.Key, dto);
        }

        // *************************************************************
        /// <summary>
        /// パラメータを設定する
        /// </summary>
        // *************************************************************
        protected virtual void SetParameter()
        {
        }

        // *************************************************************
        /// <summary>
        /// キャッシュされた全項目を取得する
        /// </summary>
        /// <returns>項目リスト</returns>
        // *************************************************************
        public virtual IList<IDto> GetDtoList()
        {
            // Reloads only when the list is null; an empty list from a load that returned no
            // reader is handed back as is.
            if (cacheList == null)
            {
                Initialize();
            }
            return cacheList;
        }

        // *************************************************************
        /// <summary>
        /// 指定されたキーに一致する項目を返します。一致するものがない場合はNULLを返します。
        /// </summary>
        /// <param name="key">検索キー</param>
        /// <returns>検索キーに一致した項目オブジェクト</returns>
        // *************************************************************
        public virtual IDto GetDto(string key)
        {
            // Lookup never triggers a load, and a null key makes ContainsKey throw
            // ArgumentNullException.
            if (cacheTable != null && cacheTable.ContainsKey(key))
            {
                return cacheTable[key];
            }
            return null;
        }

        #endregion

    }
}
