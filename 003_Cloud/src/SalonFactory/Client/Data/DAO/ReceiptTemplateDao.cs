/*
 * Loads receipt templates and their word rows from the database into an in-memory cache, and
 * answers lookups by template kind from that cache. Initialize reads all word rows first and
 * groups them under a key built from kind and number, then reads the template rows and attaches
 * each template's matching word list before caching it. Insert, Update, Delete and
 * SetDefaultTemplate each queue statements through the base class with an expected row count, and
 * succeed only when TransactionExecute returns the sum of those counts. Only SetDefaultTemplate
 * reloads the cache afterwards. Parameters are shared base-class state, so each statement calls
 * InitializeParameter before its AddParameter calls.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// レシートテンプレートデータアクセスオブジェクトクラスです。
    /// </summary>
    public sealed class ReceiptTemplateDao : AbstractDaoBase
    {

        /// <summary>
        /// レシートテンプレートのキャッシュリスト
        /// </summary>
        private IList<ReceiptTemplate> cacheList;

        /// <summary>
        /// マイインスタンス
        /// </summary>
        private static ReceiptTemplateDao instance = new ReceiptTemplateDao();
        /// <summary>
        /// レシートテンプレートデータ取得用SQLID
        /// </summary>
        private string templateSqlId;
        /// <summary>
        /// レシートテンプレートワードデータ取得用SQLID
        /// </summary>
        private string templateWordSqlId;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ReceiptTemplateDao()
        {
            this.templateSqlId = "RETS049001";
            this.templateWordSqlId = "RTWS049001";
            // Both SQL IDs must be set before this call because Initialize reads through them; the
            // static instance field runs this constructor, so the cache is first loaded when the
            // type is initialized.
            this.Initialize();
        }

        /// <summary>
        /// インスタンスを生成する静的メソッドです。
        /// </summary>
        public static ReceiptTemplateDao Create()
        {
            // Every caller gets the same object and therefore shares one cache; nothing here
            // rebuilds it except Initialize.
            return instance;
        }

        /// <summary>
        /// 初期化処理です
        /// </summary>
        public void Initialize()
        {
            // A new list replaces the old one, so calling Initialize again discards the previous
            // cache instead of merging into it.
            this.cacheList = new List<ReceiptTemplate>();

            //初期化
            base.InitializeParameter();

            //ワードデータ取得実施
            IDataReader wordReader = base.GetReader(this.templateWordSqlId);

            //テンプレート単位 -> ワード単位を一時保管するテンプレート
            IDictionary<string,IList<ReceiptTemplate.Word>> tmpWordsDictionary
                = new Dictionary<string,IList<ReceiptTemplate.Word>>();

            // With no word reader, no words are grouped, but templates are still loaded below.
            if (wordReader != null)
            {
                // Rows sharing a kind and number go into one list in reader order; for example,
                // three rows for the same kind and number become one list of three words.
                while (wordReader.Read())
                {
                    //テンプレートの種類＋テンプレートNo
                    string key = ReceiptTemplate.CreateKey(
                        GetString(wordReader, "ReceiptTemplateKind"),
                        GetString(wordReader, "ReceiptTemplateNumber"));

                    //DTO生成
                    ReceiptTemplate.Word wordDto = this.GetWordDto(wordReader);

                    //テンプレートと紐づくワード一時リストに既に存在するかチェック
                    if (tmpWordsDictionary.ContainsKey(key))
                    {
                        //既にリスト生成済みなら、取得したレコードをリストへ登録のみ
                        tmpWordsDictionary[key].Add(wordDto);
                    }
                    else
                    {
                        //キーで初登録のため、新規リストを生成し、格納する
                        IList<ReceiptTemplate.Word> wordsList = new List<ReceiptTemplate.Word>();
                        wordsList.Add(wordDto);
                        tmpWordsDictionary.Add(key, wordsList);
                    }
                }
                // The word reader is closed before the template query is issued, so only one
                // reader is open at a time here.
                wordReader.Close();
            }

            //テンプレートデータ取得実施
            IDataReader reader = base.GetReader(this.templateSqlId);

            if (reader != null)
            {
                // Word groups whose key matches no template row are never attached and are dropped
                // with the temporary dictionary.
                while (reader.Read())
                {
                    //テンプレートDTO生成
                    ReceiptTemplate template = this.GetCacheDto(reader);

                    //テンプレートKeyでwordリスト一時リストにあるかチェック
                    if (tmpWordsDictionary.ContainsKey(template.Key))
                    {
                        //テンプレートKeyで一時リストにあった場合
                        template.Words = tmpWordsDictionary[template.Key];
                    }

                    //キャッシュリストへ格納
                    this.cacheList.Add(template);
                }
                reader.Close();
            }
        }

        /// <summary>
        /// ワードデータの取得
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public ReceiptTemplate.Word GetWordDto(IDataReader reader)
        {
            // Builds one word from the current row only; it neither advances nor closes the
            // reader, so Initialize keeps control of the loop.
            ReceiptTemplate.Word wordDto = new ReceiptTemplate.Word();

            wordDto.ContentsAttribute.Alignment.Kind = GetString(reader, "AlignmentKind");
            wordDto.ContentsAttribute.Bold.Kind = GetString(reader, "BoldKind");
            wordDto.ContentsAttribute.Extend.Kind = GetString(reader, "ExtendKind");
            wordDto.ContentsAttribute.Italic.Kind = GetString(reader, "ItalicKind");
            wordDto.ContentsAttribute.UnderLine.Kind = GetString(reader, "UnderlineKind");

            wordDto.DataSourceKind.Kind = GetString(reader, "DataSourceKind");

            wordDto.ContentsF1 = GetString(reader, "ContentsF1");
            wordDto.ContentsF2 = GetString(reader, "ContentsF2");
            wordDto.ContentsKind.Kind = GetString(reader, "ContentsKind");
            // A non-blank ContentsS is split on commas, so "A,B" adds two entries; a blank value
            // adds none.
            if (GetString(reader, "ContentsS") != "") wordDto.AddContentsSList(GetString(reader, "ContentsS").Split(','));

            wordDto.Position = GetInteger(reader, "Position");
            wordDto.RowID = GetString(reader, "RowID");

            return wordDto;
        }

        /// <summary>
        /// キャッシュ格納用の取得したデータのDTO生成
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private ReceiptTemplate GetCacheDto(IDataReader reader)
        {
            // The row's ReceiptTemplateKind value is assigned to this object's kind below, and
            // Words is only set later by Initialize when matching word rows exist.
            ReceiptTemplate template = new ReceiptTemplate(ReceiptTemplateKind.SlipReceipt);

            //表示用にオブジェクトを生成し格納する
            template.DefaultKind.Kind = GetString(reader, "DefaultKind");
            template.Name = GetString(reader, "Name");
            template.ReceiptTemplateKind.Kind = GetString(reader, "ReceiptTemplateKind");
            template.ReceiptTemplateNumber = GetString(reader, "ReceiptTemplateNumber");
            template.ReceiptWSize = GetInteger(reader, "ReceiptWSize");
            template.RowID = GetString(reader, "RowID");

            return template;
        }

        /// <summary>
        /// キャッシュから辞書データの生成
        /// </summary>
        /// <returns></returns>
        public IDictionary<string, IList<ReceiptTemplate>> GetTemplateDictionary()
        {
            //起動時に取得しているだけで、切替時の再取得を実施していないため、
            //もしNULLの場合は再取得する
            if (this.cacheList == null) this.Initialize();

            //種類が種類なだけにDictionaryを活用して抽出して返す
            IDictionary<string, IList<ReceiptTemplate>> dictionary = new Dictionary<string, IList<ReceiptTemplate>>();
            // Groups the cached templates by kind string in cache order, so a cache of A1, B1, A2
            // yields A: [A1, A2] and B: [B1]. The lists hold the cached objects themselves, so
            // changes made through them also change the cache.
            foreach (var item in this.cacheList)
            {
                if (dictionary.ContainsKey(item.ReceiptTemplateKind.Kind))
                {
                    dictionary[item.ReceiptTemplateKind.Kind].Add(item);
                }
                else
                {
                    IList<ReceiptTemplate> templateList = new List<ReceiptTemplate>();
                    templateList.Add(item);
                    dictionary.Add(item.ReceiptTemplateKind.Kind, templateList);
                }
            }

            return dictionary;
        }

        /// <summary>
        /// 新規にレシートテンプレートの情報を登録します。
        /// </summary>
        /// <param name="template">テンプレート</param>
        /// <returns>登録成功時、true</returns>
        public bool Insert(ReceiptTemplate template)
        {
            // Counts the rows the queued statements are expected to affect: one for the header
            // plus one per word, so a template with three words expects 4.
            int result = 0;

            #region ヘッダ登録用パラメータの生成およびSQLの生成
            base.InitializeParameter();

            base.AddParameter("?ReceiptTemplateKind", template.ReceiptTemplateKind.Kind);
            base.AddParameter("?ReceiptTemplateNumber", template.ReceiptTemplateNumber);
            base.AddParameter("?Name", template.Name);
            base.AddParameter("?DefaultKind", template.DefaultKind.Kind);
            base.AddParameter("?ReceiptWSize", template.ReceiptWSize.ToString());

            // The new RowID is written onto the caller's template before execution and stays there
            // even if the transaction fails.
            template.RowID = GetNewRowID();
            base.AddParameter("?RowID", template.RowID);

            this.TransactionAdd("RETI049001", 1);
            result++;
            #endregion

            #region ワード登録用パラメータの生成およびSQLの生成
            // Each word is inserted with the header's kind and number, so it is grouped under that
            // template's key when the cache is next loaded.
            foreach (var word in template.Words)
            {
                base.InitializeParameter();

                base.AddParameter("?ReceiptTemplateKind", template.ReceiptTemplateKind.Kind);
                base.AddParameter("?ReceiptTemplateNumber", template.ReceiptTemplateNumber);

                base.AddParameter("?Position", word.Position.ToString());
                base.AddParameter("?ContentsKind", word.ContentsKind.Kind);
                base.AddParameter("?ExtendKind", word.ContentsAttribute.Extend.Kind);
                base.AddParameter("?BoldKind", word.ContentsAttribute.Bold.Kind);
                base.AddParameter("?ItalicKind", word.ContentsAttribute.Italic.Kind);
                base.AddParameter("?UnderlineKind", word.ContentsAttribute.UnderLine.Kind);
                base.AddParameter("?AlignmentKind", word.ContentsAttribute.Alignment.Kind);
                base.AddParameter("?DataSourceKind", word.DataSourceKind.Kind);
                base.AddParameter("?ContentsS", word.ContentsS);
                base.AddParameter("?ContentsF1", word.ContentsF1);
                base.AddParameter("?ContentsF2", word.ContentsF2);

                word.RowID = GetNewRowID();
                base.AddParameter("?RowID", word.RowID);

                this.TransactionAdd("RTWI049001", 1);
                result++;
            }
            #endregion

            #region SQLの実行
            // The cache is not updated here, so GetTemplateDictionary and GetDefaultTemplate do
            // not show the new template until Initialize runs again.
            return result == this.TransactionExecute();
            #endregion
        }

        /// <summary>
        /// 更新用SQL生成処理
        /// </summary>
        /// <param name="template">レシートテンプレートデータ</param>
        /// <param name="origntWordsCount">オリジナルのワード数</param>
        public bool Update(ReceiptTemplate template, int origntWordsCount)
        {
            int result = 0;

            #region ヘッダ更新用SQLの生成

            base.InitializeParameter();

            base.AddParameter("?ReceiptTemplateKind", template.ReceiptTemplateKind.Kind);
            base.AddParameter("?ReceiptTemplateNumber", template.ReceiptTemplateNumber);
            base.AddParameter("?Name", template.Name);

            // The old RowID is added before it is replaced, so the statement receives both the old
            // and the new value; swapping these lines would send the new ID twice.
            base.AddParameter("?RowID", template.RowID);
            template.RowID = GetNewRowID();
            base.AddParameter("?NewRowID", template.RowID);

            this.TransactionAdd("RETU049001", 1);
            result++;
            #endregion

            #region ワード削除
            base.InitializeParameter();

            base.AddParameter("?ReceiptTemplateKind", template.ReceiptTemplateKind.Kind);
            base.AddParameter("?ReceiptTemplateNumber", template.ReceiptTemplateNumber);

            // The delete is expected to remove exactly origntWordsCount rows, so the caller must
            // pass the number of stored words. For example, 2 stored and 3 new words give 1 + 2 +
            // 3 = 6 expected rows; a wrong count makes the method return false.
            this.TransactionAdd("RTWD049002", origntWordsCount);

            result += origntWordsCount;
            #endregion

            #region ワード登録用パラメータの生成およびSQLの生成
            // All current words are inserted again with fresh RowIDs after the old ones are
            // deleted, so positions and attributes come only from template.Words.
            foreach (var word in template.Words)
            {
                base.InitializeParameter();
                base.AddParameter("?ReceiptTemplateKind", template.ReceiptTemplateKind.Kind);
                base.AddParameter("?ReceiptTemplateNumber", template.ReceiptTemplateNumber);

                base.AddParameter("?Position", word.Position.ToString());
                base.AddParameter("?ContentsKind", word.ContentsKind.Kind);
                base.AddParameter("?ExtendKind", word.ContentsAttribute.Extend.Kind);
                base.AddParameter("?BoldKind", word.ContentsAttribute.Bold.Kind);
                base.AddParameter("?ItalicKind", word.ContentsAttribute.Italic.Kind);
                base.AddParameter("?UnderlineKind", word.ContentsAttribute.UnderLine.Kind);
                base.AddParameter("?AlignmentKind", word.ContentsAttribute.Alignment.Kind);
                base.AddParameter("?DataSourceKind", word.DataSourceKind.Kind);
                base.AddParameter("?ContentsS", word.ContentsS);
                base.AddParameter("?ContentsF1", word.ContentsF1);
                base.AddParameter("?ContentsF2", word.ContentsF2);

                word.RowID = GetNewRowID();
                base.AddParameter("?RowID", word.RowID);

                this.TransactionAdd("RTWI049001", 1);
                result++;
            }
            #endregion

            #region SQLの実行
            // As with Insert, the cache keeps its earlier copy of the rows until Initialize runs.
            return result == this.TransactionExecute();
            #endregion
        }

        /// <summary>
        /// テンプレートの削除を行います
        /// </summary>
        /// <param name="template"></param>
        /// <returns></returns>
        public bool Delete(ReceiptTemplate template)
        {
            int result = 0;

            base.InitializeParameter();

            base.AddParameter("?ReceiptTemplateKind", template.ReceiptTemplateKind.Kind);
            base.AddParameter("?ReceiptTemplateNumber", template.ReceiptTemplateNumber);
            base.AddParameter("?RowID", template.RowID);

            // The header delete is matched on kind, number and RowID, and one row is expected.
            this.TransactionAdd("RETD049001", 1);
            result++;

            #region ワード削除
            base.InitializeParameter();
            base.AddParameter("?ReceiptTemplateKind", template.ReceiptTemplateKind.Kind);
            base.AddParameter("?ReceiptTemplateNumber", template.ReceiptTemplateNumber);
            // The in-memory Words count is used as the expected number of deleted word rows, so it
            // must match the stored rows for the result to equal the executed total.
            this.TransactionAdd("RTWD049002", template.Words.Count);
            result += template.Words.Count;
            #endregion

            return result == this.TransactionExecute();
        }

        /// <summary>
        /// 指定されたレシートの種類に従って次のNOを決定します。
        /// </summary>
        /// <returns>次のNO</returns>
        public string GetNextTemplateNumber(ReceiptTemplateKind kind)
        {
            // "1" is returned when the query yields no row or a value that is not an integer.
            string nextNumber = "1";

            base.InitializeParameter();
            base.AddParameter("?ReceiptTemplateKind", kind.Kind);

            IDataReader reader = base.GetReader("RETS049002");

            // A null reader gives null, which callers receive in the same way as the overflow case
            // below.
            if (reader == null) return null;

            if (reader.Read())
            {
                // The first row's number is read and incremented, so "7" yields "8".
                string currentNumber = reader["ReceiptTemplateNumber"].ToString();
                int current = 0;
                if (int.TryParse(currentNumber,out current))
                {
                    current++;
                    // Numbers are capped at 99: "99" becomes 100, and the method closes the reader
                    // and returns null instead of a number.
                    if (current > 99)
                    {
                        reader.Close();
                        return null;
                    }
                    nextNumber = current.ToString();
                }
            }

            reader.Close();

            return nextNumber;
        }

        /// <summary>
        /// レシートテンプレートが初回か否かを判定します。
        /// </summary>
        /// <param name="kind">レシートテンプレート種類</param>
        /// <returns>初回の場合true</returns>
        public bool IsTemplateInserted(ReceiptTemplateKind kind)
        {
            base.InitializeParameter();

            base.AddParameter("?ReceiptTemplateKind", kind.Kind);

            IDataReader reader = base.GetReader("RETS049003");

            // A null reader or an empty result both give false.
            if (reader == null) return false;

            if (reader.Read())
            {
                int result =  GetInteger(reader, "Count");
                reader.Close();
                // True whenever the Count column is greater than zero for this kind.
                return result > 0;
            }

            reader.Close();

            return false;
        }

        /// <summary>
        /// デフォルトテンプレートを変更します
        /// </summary>
        /// <param name="newDefaultTemplate">新しいデフォルトテンプレート</param>
        /// <returns></returns>
        public bool SetDefaultTemplate(ReceiptTemplate newDefaultTemplate)
        {
            int result = 0;

            //新しいデフォルトは更新する
            base.InitializeParameter();

            base.AddParameter("?ReceiptTemplateKind", newDefaultTemplate.ReceiptTemplateKind.Kind);
            base.AddParameter("?ReceiptTemplateNumber", newDefaultTemplate.ReceiptTemplateNumber);
            // The caller's object is marked Default and given a new RowID before execution, so it
            // keeps these values even if the transaction fails.
            newDefaultTemplate.DefaultKind = DefaultKind.Default;
            base.AddParameter("?DefaultKind", newDefaultTemplate.DefaultKind.Kind);

            base.AddParameter("?RowID", newDefaultTemplate.RowID);
            newDefaultTemplate.RowID = GetNewRowID();
            base.AddParameter("?NewRowID", newDefaultTemplate.RowID);

            this.TransactionAdd("RETU049002", 1);
            result++;

            //新しいデフォルト以外のデフォルトを解除する
            foreach (var item in this.GetTemplateList(newDefaultTemplate.ReceiptTemplateKind))
            {
                // Templates are compared by number only, within the kind already filtered by
                // GetTemplateList; every other template of that kind is queued to become Normal,
                // whatever its current state.
                if (newDefaultTemplate.ReceiptTemplateNumber != item.ReceiptTemplateNumber)
                {
                    // A clone is updated so that cache entries keep their old DefaultKind and
                    // RowID while the updates are built; the cache is read again once they
                    // succeed.
                    ReceiptTemplate template = item.Clone();
                    base.InitializeParameter();

                    base.AddParameter("?ReceiptTemplateKind", template.ReceiptTemplateKind.Kind);
                    base.AddParameter("?ReceiptTemplateNumber", template.ReceiptTemplateNumber);
                    template.DefaultKind = DefaultKind.Normal;
                    base.AddParameter("?DefaultKind", template.DefaultKind.Kind);

                    base.AddParameter("?RowID", template.RowID);
                    template.RowID = GetNewRowID();
                    base.AddParameter("?NewRowID", template.RowID);

                    this.TransactionAdd("RETU049002", 1);
                    result++;
                }
            }

            // One row is expected for the new default plus one per other template of the kind; for
            // example, four templates of a kind expect 4.
            bool succeeded = result == this.TransactionExecute();
            // Reloading only on success means a failed transaction leaves the cache with its
            // previous defaults.
            if (succeeded) this.Initialize();
            return succeeded;
        }

        /// <summary>
        /// レシートテンプレート種類で指定された種別のうち、
        /// デフォルトのテンプレートを取得します。
        /// </summary>
        /// <returns></returns>
        public ReceiptTemplate GetDefaultTemplate(ReceiptTemplateKind kind)
        {
            // Returns the first cached template of the kind marked default, in cache order, or
            // null when none is marked.
            if (this.cacheList == null) this.Initialize();
            foreach (var item in this.cacheList)
            {
                if (item.ReceiptTemplateKind.Kind == kind.Kind
                    && item.DefaultKind.IsDefault)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// テンプレートの情報取得
        /// </summary>
        /// <param name="template">テンプレート</param>
        /// <returns></returns>
        public bool ExistData(ReceiptTemplate template)
        {
            base.InitializeParameter();

            base.AddParameter("?ReceiptTemplateKind", template.ReceiptTemplateKind.Kind);
            base.AddParameter("?ReceiptTemplateNumber", template.ReceiptTemplateNumber);

            // Unlike the other readers here, this one is obtained through this rather than base;
            // GetReader is not overridden in this class, so both calls reach the same method.
            IDataReader reader = this.GetReader("RETS049004");

            if (reader == null) return false;

            int count = 0;

            if (reader.Read())
            {
                //有効データ存在可否判定
                count = (reader["Count"] == null || reader["Count"].ToString() == "") ? 0 : int.Parse(reader["Count"].ToString());
            }

            reader.Close();

            // True only when exactly one row matches the kind and number; zero or several matches
            // give false.
            return (count == 1);
        }

        /// <summary>
        /// キャッシュから、指定されたレシートテンプレート種類でリストに一致するレシートテンプレートのリストを取得します。
        /// </summary>
        /// <param name="kind">レシートテンプレート種類</param>
        /// <returns></returns>
        private IList<ReceiptTemplate> GetTemplateList(ReceiptTemplateKind kind)
        {
            if (this.cacheList == null) this.Initialize();

            // Returns a new list, but it holds the cached objects themselves, which is why
            // SetDefaultTemplate clones each one before changing it.
            IList<ReceiptTemplate> list = new List<ReceiptTemplate>();
            foreach (var item in this.cacheList)
            {
                if (item.ReceiptTemplateKind.Kind == kind.Kind)
                {
                    list.Add(item);
                }
            }
            return list;
        }
    }
}
