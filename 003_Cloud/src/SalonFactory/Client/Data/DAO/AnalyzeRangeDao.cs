/*
 * Keeps an in-memory cache of analysis range rows, grouped by their analysis range kind, and
 * writes changes to those ranges back to the database. A single static instance loads two sets of
 * rows when it is created: the current ranges and a default set that stands in for any kind with
 * no current rows. Callers read through GetAnalyzeRangeList. They write either by queuing single
 * rows with AddTransaction or by replacing a whole kind with Update. Each database step first
 * clears the shared parameter set, so the calls on the base class must follow that order.
 */
namespace Cloud.SalonFactory.Client.Data.DAO
{
    using Cloud.SalonFactory.Client.Data.DTO;
    using Cloud.SalonFactory.Common.Types;
    using log4net;
    using System.Collections.Generic;
    using System.Data;
    using System.Reflection;

    public sealed class AnalyzeRangeDao : AbstractDaoBase
    {
        /// <summary>
        /// Default ranges loaded by query ANRS000002, keyed by kind string; read only when the
        /// current cache has no rows for a kind.
        /// </summary>
        private IDictionary<string, IList<AnalyzeRange>> cacheDefaultDictionary;
        /// <summary>
        /// Current ranges loaded by query ANRS000001, keyed by kind string; stays null if the
        /// reader could not be obtained.
        /// </summary>
        private IDictionary<string, IList<AnalyzeRange>> cacheDictionary;
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Built during type initialization, so both caches are loaded before the first call to
        /// Create.
        /// </summary>
        private static AnalyzeRangeDao instance = new AnalyzeRangeDao();

        private AnalyzeRangeDao()
        {
            this.Initialize();
        }

        /// <summary>
        /// Queues one write under the caller's SQL id without executing it. Time and value fields
        /// are both sent whatever the kind, and the caller runs the transaction later through the
        /// base class.
        /// </summary>
        public void AddTransaction(AnalyzeRange dto, string sqlID)
        {
            base.InitializeParameter();
            base.AddParameter("AnalyzeRangeKind", dto.AnalyzeRangeKind.Kind);
            // Time kinds store their DRangeKind in the RangeKind column; every other kind stores
            // its NRangeKind there.
            base.AddParameter("RangeKind", dto.AnalyzeRangeKind.IsSameKind(AnalyzeRangeKind.Time) ? dto.DRangeKind.Kind : dto.NRangeKind.Kind);
            base.AddParameter("StartTime", dto.StartTime.ToString("24:00"));
            base.AddParameter("EndTime", dto.EndTime.ToString("24:00"));
            base.AddParameter("StartValue", dto.StartValue.ToString());
            base.AddParameter("EndValue", dto.EndValue.ToString());
            base.AddParameter("Sequence", dto.Sequence);
            base.AddParameter("RowID", dto.RowID);
            base.TransactionAdd(sqlID, 1);
        }

        public static AnalyzeRangeDao Create()
        {
            return instance;
        }

        /// <summary>
        /// Falls back to the defaults when the kind is absent or maps to an empty list. In that
        /// case the kind must exist in the default dictionary, or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        private IList<AnalyzeRange> GetCacheList(AnalyzeRangeKind kind)
        {
            if (this.cacheDictionary.ContainsKey(kind.Kind) && (this.cacheDictionary[kind.Kind].Count > 0))
            {
                return this.cacheDictionary[kind.Kind];
            }
            return this.cacheDefaultDictionary[kind.Kind];
        }

        /// <summary>
        /// Builds one range from the current reader row. Which columns are read depends on whether
        /// the kind is a time kind; the unread pair keeps the DTO's own initial values.
        /// </summary>
        private AnalyzeRange GetDto(IDataReader reader)
        {
            AnalyzeRange range = new AnalyzeRange();
            range.AnalyzeRangeKind.Kind = GetString(reader, "AnalyzeRangeKind");
            range.Sequence = GetString(reader, "Sequence");
            if (range.AnalyzeRangeKind.IsTime())
            {
                range.DRangeKind.Kind = GetString(reader, "RangeKind");
                range.StartTime = GetTime(reader, "StartTime");
                range.EndTime = GetTime(reader, "EndTime");
            }
            else
            {
                range.NRangeKind.Kind = GetString(reader, "RangeKind");
                range.StartValue = GetInteger(reader, "StartValue");
                range.EndValue = GetInteger(reader, "EndValue");
            }
            range.RowID = GetString(reader, "RowID");
            return range;
        }

        /// <summary>
        /// Reloads the caches first if the current cache was never filled.
        /// </summary>
        public IList<AnalyzeRange> GetAnalyzeRangeList(AnalyzeRangeKind kind, bool isClone)
        {
            if (this.cacheDictionary == null)
            {
                this.Initialize();
            }
            // Without cloning, the caller receives the cached list itself, so any change to it or
            // to its items alters the cache for every later reader.
            if (!isClone)
            {
                return this.GetCacheList(kind);
            }
            IList<AnalyzeRange> list = new List<AnalyzeRange>();
            foreach (AnalyzeRange range in this.GetCacheList(kind))
            {
                list.Add(range.Clone());
            }
            return list;
        }

        /// <summary>
        /// Runs the defaults query again and returns a new dictionary that is not stored in either
        /// cache; returns null when no reader is available.
        /// </summary>
        public IDictionary<string, IList<AnalyzeRange>> GetDefaultDictionary()
        {
            base.InitializeParameter();
            IDataReader reader = base.GetReader("ANRS000002");
            if (reader == null)
            {
                return null;
            }
            IDictionary<string, IList<AnalyzeRange>> dictionary = new Dictionary<string, IList<AnalyzeRange>>();
            while (reader.Read())
            {
                AnalyzeRange dto = this.GetDto(reader);
                if (dictionary.ContainsKey(dto.AnalyzeRangeKind.Kind))
                {
                    dictionary[dto.AnalyzeRangeKind.Kind].Add(dto);
                }
                else
                {
                    IList<AnalyzeRange> list = new List<AnalyzeRange>();
                    list.Add(dto);
                    dictionary.Add(dto.AnalyzeRangeKind.Kind, list);
                }
            }
            reader.Close();
            return dictionary;
        }

        /// <summary>
        /// Rebuilds both caches from the database. When the first reader is null, nothing is
        /// assigned and cacheDictionary stays null, so the next list request retries.
        /// </summary>
        public void Initialize()
        {
            base.InitializeParameter();
            IDataReader reader = base.GetReader("ANRS000001");
            if (reader != null)
            {
                if (reader != null)
                {
                    this.cacheDictionary = new Dictionary<string, IList<AnalyzeRange>>();
                    while (reader.Read())
                    {
                        AnalyzeRange dto = this.GetDto(reader);
                        if (this.cacheDictionary.ContainsKey(dto.AnalyzeRangeKind.Kind))
                        {
                            this.cacheDictionary[dto.AnalyzeRangeKind.Kind].Add(dto);
                        }
                        else
                        {
                            IList<AnalyzeRange> list = new List<AnalyzeRange>();
                            list.Add(dto);
                            this.cacheDictionary.Add(dto.AnalyzeRangeKind.Kind, list);
                        }
                    }
                    reader.Close();
                    // Parameters are cleared again before the second query so that nothing from
                    // the first query carries over.
                    base.InitializeParameter();
                    reader = base.GetReader("ANRS000002");
                    if (reader != null)
                    {
                        this.cacheDefaultDictionary = new Dictionary<string, IList<AnalyzeRange>>();
                        while (reader.Read())
                        {
                            AnalyzeRange range2 = this.GetDto(reader);
                            if (this.cacheDefaultDictionary.ContainsKey(range2.AnalyzeRangeKind.Kind))
                            {
                                this.cacheDefaultDictionary[range2.AnalyzeRangeKind.Kind].Add(range2);
                            }
                            else
                            {
                                IList<AnalyzeRange> list2 = new List<AnalyzeRange>();
                                list2.Add(range2);
                                this.cacheDefaultDictionary.Add(range2.AnalyzeRangeKind.Kind, list2);
                            }
                        }
                        reader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Replaces every stored range of one kind in a single transaction: a delete for the kind,
        /// then one insert per list item, then execution. The cache is not refreshed afterwards, so
        /// Initialize must run for readers to see the new rows.
        /// </summary>
        public void Update(AnalyzeRangeKind kind, IList<AnalyzeRange> list)
        {
            base.InitializeParameter();
            base.AddParameter("AnalyzeRangeKind", kind.Kind);
            // The delete is queued with the number of rows currently cached for the kind, for
            // example 3 when three ranges are cached, or 0 when the kind is not cached.
            base.TransactionAdd("ANRD000001", this.cacheDictionary.ContainsKey(kind.Kind) ? this.cacheDictionary[kind.Kind].Count : 0);
            foreach (AnalyzeRange range in list)
            {
                base.InitializeParameter();
                base.AddParameter("AnalyzeRangeKind", range.AnalyzeRangeKind.Kind);
                if (range.AnalyzeRangeKind.IsSameKind(AnalyzeRangeKind.Time))
                {
                    base.AddParameter("RangeKind", range.DRangeKind.Kind);
                }
                else
                {
                    base.AddParameter("RangeKind", range.NRangeKind.Kind);
                }
                base.AddParameter("StartTime", range.StartTime.ToString("24:00"));
                base.AddParameter("EndTime", range.EndTime.ToString("24:00"));
                base.AddParameter("StartValue", range.StartValue.ToString());
                base.AddParameter("EndValue", range.EndValue.ToString());
                base.AddParameter("Sequence", range.Sequence);
                // Each inserted range gets a fresh row id, which is written back onto the caller's
                // object.
                range.RowID = base.GetNewRowID();
                base.AddParameter("RowID", range.RowID);
                base.TransactionAdd("ANRI000001", 1);
            }
            // Nothing reaches the database until this call; the delete and all inserts are sent
            // together.
            base.TransactionExecute();
        }
    }
}
