/*
 * Sends parameterized SQL and stored-procedure requests to the server through the communication
 * controller and turns replies into readers, row counts and a status code. A subclass calls
 * InitializeParameter, which empties the shared parameter collection and adds the shop code. It
 * then adds its own values and calls GetReader, GetReaders, one of the Execute methods, or
 * TransactionAdd per statement followed by TransactionExecute. Every request passes through Send,
 * which stores timeout, session, error code and row-limit state in fields that the status methods
 * read after the call returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Web;
using log4net;

using Cloud.SalonFactory.Common.Data;
using Cloud.SalonFactory.Common.Net.Data;
using static Cloud.SalonFactory.Common.Net.Data.Request;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Client.Net;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Client.Data.DAO {
  /// <summary>
  /// データアクセスオブジェクトの基底クラス。
  /// </summary>
  public abstract class AbstractDaoBase : IDao {

#region 定数定義

    ///<summary>店舗コードパラメータID</summary>
    private const string PARAID_SHOPCODE = "?ShopCode";

    ///<summary>空の値（条件の無いパラメータに送ります）</summary>
    protected const string EMPTY = "";

#endregion

#region 変数定義

    /// <summary>結果セットを複数返すプロシージャの番号</summary>
    public enum ProcedureID {
      /// <summary>弱点分析</summary>
      WeakPointAnalyzeGetWeakPointAnalyzeList = 41
    }

    /// <summary>ロガー</summary>
    private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>データを圧縮するかどうか</summary>
    protected bool isCompress;

    /// <summary>タイムアウト時間</summary>
    protected int timeout;

    /// <summary>パラメータコレクション</summary>
    protected VirtualDataParameterCollection parameterCollection;

    /// <summary>エラーコード</summary>
    protected int errorCode;

    /// <summary>最大件数</summary>
    protected int maxCount;

    /// <summary>トランザクションリクエスト</summary>
    protected IRequest transactionRequest;

    /// <summary>サーバータイムアウトしたかどうか</summary>
    protected bool isTimeout;

    /// <summary>セッションが終了しているかどうか</summary>
    protected bool isSession;

    /// <summary>XMLの読み込みが成功したかどうか</summary>
    protected bool isLoadXml;

    /// <summary>最後にアクセスしたサーバー日時</summary>
    protected DateTime lastServerDateTime;

#endregion

#region コンストラクタ

    /// <summary>
    /// デフォルトのタイムアウト時間で生成する
    /// </summary>
    public AbstractDaoBase() {
      // Starts on the short timeout with compression off; MainDao turns compression on in its own
      // constructor.
      SetDefaultTimeOut();
      isCompress = false;
      parameterCollection = new VirtualDataParameterCollection();
      errorCode = 0;
      maxCount = 0;
      transactionRequest = null;
    }
#endregion

#region タイムアウト設定

    /// <summary>
    /// The default is the short timeout; each setter copies a value from the client network
    /// settings into timeout, which every later Send uses until another setter is called.
    /// </summary>
    public void SetDefaultTimeOut() {
      SetShortTimeOut();
    }

    public void SetShortTimeOut() {
      timeout = ResourceManager.ClientConfig.NewworkSettings.ShortTimeout;
    }

    public void SetMiddleTimeout() {
      timeout = ResourceManager.ClientConfig.NewworkSettings.MiddleTimeout;
    }

    public void SetLongTimeout() {
      timeout = ResourceManager.ClientConfig.NewworkSettings.LongTimeout;
    }
#endregion

#region パラメータ設定

    /// <summary>
    /// パラメータの初期化を行います。
    /// </summary>
    protected virtual void InitializeParameter() {
      // Clearing first keeps values from an earlier request on this instance out of the next one;
      // the shop code then goes in ahead of the caller's own parameters.
      parameterCollection.ParamsList.Clear();
      AddParameter(PARAID_SHOPCODE, ResourceManager.Shop.Code);
    }

    /// <summary>
    /// パラメータを追加します。
    /// </summary>
    protected virtual void AddParameter(string name, string value) {
      parameterCollection.AddParameter(name, value);
    }

    /// <summary>
    /// パラメータを追加します。
    /// </summary>
    protected virtual void AddParameter(string name, DateTime value, string format) {
      AddParameter(name, value.ToString(format));
    }

    /// <summary>
    /// パラメータを追加します。
    /// </summary>
    protected virtual void AddParameter(string name, DateTime value) {
      // Without an explicit format, dates are sent as yyyy/MM/dd HH:mm:ss, with separators taken
      // from the current culture.
      AddParameter(name, value, "yyyy/MM/dd HH:mm:ss");
    }

    /// <summary>
    /// HTMLエスケープされたパラメータを追加します。
    /// </summary>
    protected virtual void AddEscapeParameter(string name, string value) {
      // HTML-encodes the value before sending; GetEscapeString applies the matching decode when a
      // column is read back.
      AddParameter(name, HttpUtility.HtmlEncode(value));
    }
#endregion

#region リクエスト

    /// <summary>
    /// Returns the reply only when the server answered with return code 0; otherwise it returns
    /// null and leaves the reason in errorCode, for example a reply with Return -2 makes
    /// IsDuplicate true.
    /// </summary>
    protected IResponse Send(IRequest request) {
      
      // サーバに接続
      IResponse response = ResourceManager.CommunicationController.Send(request, isCompress, timeout);

      // セッションが終了しているかどうか
      isSession = ResourceManager.CommunicationController.Error != CommunicationError.Session;
      // isSession is true unless the controller reported a session error; a null reply with the
      // session still alive counts as a timeout and also clears isSession.
      if (isSession) {
        // タイムアウトしたかどうか
        isTimeout = (response == null);
        if (!isTimeout) {
          errorCode = response.Return;
          maxCount = response.MaxCount;
        } else {
          isSession = false;
          errorCode = -1;
          return null;
        }
      } else {
        // A lost session returns null with errorCode -1, so IsError is true and IsSession false.
        isTimeout = (ResourceManager.CommunicationController.Error == CommunicationError.Other);
        errorCode = -1;
        return null;
      }

      // サーバ日時更新
      lastServerDateTime = ResourceManager.CommunicationController.LastServerDateTime;
      // Reached only when a reply arrived, so lastServerDateTime keeps its earlier value after a
      // timeout or lost session.
      logger.Debug("サーバー日時：" + lastServerDateTime);

      // データチェック
      if (IsOK()) {
        return response;
      } else {
        return null;
      }
    }
#endregion

#region SELECT

    /// <summary>
    /// SQLの実行結果を取得します。
    /// </summary>
    /// <param name="sqlid">SQLID</param>
    /// <returns>リーダー（取得に失敗した時はnull）</returns>
    protected virtual VirtualDataReader GetReader(string sqlid, int offset, int count) {
      // The SQL overloads pass -1 for the unused procedure number; the shorter overloads send 0
      // for both offset and count.
      return GetReader(RequestType.SELECT, sqlid, -1, offset, count);
    }

    /// <summary>
    /// SQLの実行結果を取得します。
    /// </summary>
    /// <param name="sqlid">SQLID</param>
    /// <returns>リーダー（取得に失敗した時はnull）</returns>
    protected virtual VirtualDataReader GetReader(string sqlid) {
      return GetReader(sqlid, 0, 0);
    }

    /// <summary>
    /// ストアドプロシージャの実行結果を取得します。
    /// </summary>
    /// <param name="no">番号</param>
    /// <returns>リーダー（取得に失敗した時はnull）</returns>
    protected virtual VirtualDataReader GetReader(int no, int offset, int count) {
      // Stored procedures pass a null SQL ID; the private overload below sets either No or SqlID
      // according to the request type.
      return GetReader(RequestType.STOREDPROCEDURE, null, no, offset, count);
    }

    /// <summary>
    /// ストアドプロシージャの実行結果を取得します。
    /// </summary>
    /// <param name="no">番号</param>
    /// <returns>リーダー（取得に失敗した時はnull）</returns>
    protected virtual VirtualDataReader GetReader(int no) {
      return GetReader(no, 0, 0);
    }

    /// <summary>
    /// SQLの実行結果を取得します。
    /// </summary>
    /// <returns>リーダー（取得に失敗した時はnull）</returns>
    private VirtualDataReader GetReader(RequestType type, string sqlid, int no, int offset, int count) {
      // リクエストの作成
      IRequest request = new BinaryRequest(type, parameterCollection.ParamsList.Count);
      // Every type other than STOREDPROCEDURE is sent with the SQL ID.
      if (type == RequestType.STOREDPROCEDURE) {
        request.No = no;
      }else {
        request.SqlID = sqlid;
      }
      request.ParameterCollection = parameterCollection;
      request.Offset = offset;
      request.Count = count;

      // サーバに接続
      StopWatchUtil.Start();
      // A null from Send covers timeouts, lost sessions and nonzero return codes; errorCode tells
      // them apart.
      IResponse response = Send(request);
      if (response == null) {
        return null;
      }

      // データ読み込み
      VirtualDataReader reader = Result.GetReader(response.Data);
      logger.Debug("受信完了:《"+StopWatchUtil.Check().ToString() + "》");

      // データチェック
      isLoadXml = (reader != null);
      // Send only returns a reply when IsOK holds, so data that yields no reader turns a
      // successful call into errorCode -1 and IsLoadXml false.
      if (!isLoadXml && IsOK()) {
        errorCode = -1;
      }

      return reader;
    }
    /// <summary>
    /// For procedures returning several result sets: no offset or count is sent, isLoadXml is not
    /// updated, and callers take the readers by position, as MainDao.Search does.
    /// </summary>
    protected IList<VirtualDataReader> GetReaders(int no) {
      // リクエストの作成
      IRequest request = new BinaryRequest(RequestType.STOREDPROCEDURE, parameterCollection.ParamsList.Count);
      request.No = no;
      request.ParameterCollection = parameterCollection;

      // サーバに接続
      StopWatchUtil.Start();
      IResponse response = Send(request);
      if (response == null) {
        return null;
      }

      // データ読み込み
      Result result = new Result(response.Data);
      logger.Debug("受信完了:《" + StopWatchUtil.Check().ToString() + "》");

      return result.GetReaders();
    }
#endregion

#region データ取得

    /// <summary>
    /// IDataReaderから文字列値を取得します。
    /// </summary>
    protected static string GetString(IDataReader reader, string key) {
      // Any exception while reading the column is logged at debug level and becomes an empty
      // string, which the typed getters below treat as their default.
      try {
        return reader[key].ToString();
      }catch (Exception e) {
        logger.Debug(e);
        return "";
      }
    }

    /// <summary>
    /// IDataReaderからエスケープされた文字列値を取得します。
    /// </summary>
    protected static string GetEscapeString(IDataReader reader, string key) {
      return HttpUtility.HtmlDecode(GetString(reader, key));
    }
    /// <summary>
    /// IDataReaderから整数値を取得します。
    /// </summary>
    protected static int GetInteger(IDataReader reader, string key) {
      // TryParse leaves 0 on failure, so an empty string or text such as 1.5 gives 0.
      int retval = 0;
      int.TryParse(GetString(reader, key), out retval);
      return retval;
    }

    /// <summary>
    /// IDataReaderから金額値を取得します。
    /// </summary>
    protected static decimal GetDecimal(IDataReader reader, string key) {
      // Unparsable or empty text gives 0; parsing uses the current culture.
      decimal val = 0;
      decimal.TryParse(GetString(reader, key), out val);
      return val;
    }

    /// <summary>
    /// IDataReaderから日時を取得します。
    /// </summary>
    protected static DateTime GetDateTime(IDataReader reader, string key) {
      // Empty text returns NULL_DATE silently; text that fails to parse is logged as a warning and
      // also returns NULL_DATE.
      string value = GetString(reader, key);
      if (value != "") {
        try {
          return DateTime.Parse(value);
        }catch (Exception e) {
          logger.Warn(e);
        }
      }
      return SalonFactoryCommon.NULL_DATE;
    }

    /// <summary>
    /// IDataReaderから時間を取得します。
    /// </summary>
    protected static Time GetTime(IDataReader reader, string key) {
      // Same fallbacks as GetDateTime, with a default-constructed Time in place of NULL_DATE.
      string value = GetString(reader, key);
      if (value != "") {
        try {
          return Time.Parse(value);
        }catch (Exception e) {
          logger.Warn(e);
        }
      }
      return new Time();
    }

    /// <summary>
    /// 新しい行IDを取得します。
    /// </summary>
    /// <returns>新しい行ID</returns>
    protected string GetNewRowID() {
      // MainDao and ScheduleDao store the row ID returned here back on the entity being saved.
      return RowID.New;
    }
#endregion

#region INSERT, UPDATE, DELETE, STOREPROCEDURE

    /// <summary>
    /// SQLを実行します。
    /// </summary>
    /// <param name="type">リクエスト種別</param>
    /// <param name="sqlid">SQLID</param>
    /// <param name="no">番号</param>
    /// <param name="result">結果判定</param>
    /// <returns>実行件数（取得に失敗した時は-1）</returns>
    private int Execute(RequestType type, string sqlid, int no, int result) {
      // リクエストの作成
      IRequest request = new BinaryRequest(type, parameterCollection.ParamsList.Count);
      // Only one of No and SqlID is set; result is passed to the server as given, and the
      // one-argument public overloads send 0.
      if (type == RequestType.STOREDPROCEDURE) {
        request.No = no;
      }else {
        request.SqlID = sqlid;
      }
      request.Result = result;
      request.ParameterCollection = parameterCollection;

      // サーバに接続
      StopWatchUtil.Start();
      IResponse response = Send(request);
      if (response == null) {
        return -1;
      }
      logger.Debug("受信完了:《" + StopWatchUtil.Check().ToString() + "》");
      // The reply's Count, or -1 above when Send returned null; callers then use IsError,
      // IsDuplicate or IsNotResult to learn why.
      return response.Count;
    }

    /// <summary>
    /// INSERT文を実行します。
    /// </summary>
    /// <param name="sqlid">SQLID</param>
    /// <param name="result">結果判定</param>
    /// <returns>実行件数（取得に失敗した時は-1）</returns>
    protected int ExecuteInsert(string sqlid, int result) {
      return Execute(RequestType.INSERT, sqlid, -1, result);
    }

    /// <summary>
    /// INSERT文を実行します。
    /// </summary>
    /// <param name="sqlid">SQLID</param>
    /// <returns>実行件数（取得に失敗した時は-1）</returns>
    protected int ExecuteInsert(string sqlid) {
      return ExecuteInsert(sqlid, 0);
    }

    /// <summary>
    /// UPDATE文を実行します。
    /// </summary>
    /// <param name="sqlid">SQLID</param>
    /// <param name="result">結果判定</param>
    /// <returns>実行件数（取得に失敗した時は-1）</returns>
    protected int ExecuteUpdate(string sqlid, int result) {
      return Execute(RequestType.UPDATE, sqlid, -1, result);
    }

    /// <summary>
    /// UPDATE文を実行します。
    /// </summary>
    /// <param name="sqlid">SQLID</param>
    /// <returns>実行件数（取得に失敗した時は-1）</returns>
    protected int ExecuteUpdate(string sqlid) {
      return ExecuteUpdate(sqlid, 0);
    }

    /// <summary>
    /// DELETE文を実行します。
    /// </summary>
    /// <param name="sqlid">SQLID</param>
    /// <param name="result">結果判定</param>
    /// <returns>実行件数（取得に失敗した時は-1）</returns>
    protected int ExecuteDelete(string sqlid, int result) {
      return Execute(RequestType.DELETE, sqlid, -1, result);
    }

    /// <summary>
    /// DELETE文を実行します。
    /// </summary>
    /// <param name="sqlid">SQLID</param>
    /// <returns>実行件数（取得に失敗した時は-1）</returns>
    protected int ExecuteDelete(string sqlid) {
      return ExecuteDelete(sqlid, 0);
    }

    /// <summary>
    /// ストアドプロシージャを実行します。
    /// </summary>
    /// <param name="no">番号</param>
    /// <param name="result">結果判定</param>
    /// <returns>実行件数（取得に失敗した時は-1）</returns>
    protected int ExecuteProcedure(int no, int result) {
      return Execute(RequestType.STOREDPROCEDURE, null, no, result);
    }

    /// <summary>
    /// ストアドプロシージャを実行します。
    /// </summary>
    /// <param name="no">番号</param>
    /// <returns>実行件数（取得に失敗した時は-1）</returns>
    protected int ExecuteProcedure(int no) {
      return ExecuteProcedure(no, 0);
    }
#endregion

#region IDao

#region プロパティ

    /// <summary>
    /// タイムアウトしたかどうか
    /// </summary>
    public bool IsTimeout() {
      return isTimeout;
    }

    /// <summary>
    /// セッションが終了しているかどうか
    /// </summary>
    public bool IsSession() {
      return isSession;
    }

    /// <summary>
    /// XMLを読み込んだかどうか
    /// </summary>
    public bool IsLoadXml() {
      return isLoadXml;
    }

    /// <summary>
    /// 正常に実行できたかどうか
    /// </summary>
    public bool IsOK() {
      // Status codes: 0 success, -1 error, -2 duplicate, -3 no result. -1 is also set locally for
      // timeouts, lost sessions and unreadable data; other values come from the reply's Return.
      return errorCode == 0;
    }

    /// <summary>
    /// エラーがあったかどうか
    /// </summary>
    public bool IsError() {
      return errorCode == -1;
    }

    /// <summary>
    /// 重複があったかどうか
    /// </summary>
    public bool IsDuplicate() {
      return errorCode == -2;
    }

    /// <summary>
    /// 結果が存在しなかったかどうか
    /// </summary>
    public bool IsNotResult() {
      return errorCode == -3;
    }

    /// <summary>
    /// 最大件数
    /// </summary>
    public int MaxCount {
      // Taken from the last reply received, including one with a nonzero return code.
      get { return maxCount; }
    }

    /// <summary>
    /// トランザクションSQLを登録します。
    /// </summary>
    /// <param name="sqlid">SQLID</param>
    /// <param name="result">結果判定</param>
    public void TransactionAdd(string sqlid, int result) {
      // The first call creates the transaction request; later calls use AddSql with the current
      // parameter count before SqlID, Result and ParameterCollection are set.
      if (transactionRequest == null) {
        transactionRequest = new BinaryRequest(RequestType.TRANSACTION, parameterCollection.ParamsList.Count);
      }else {
        transactionRequest.AddSql(parameterCollection.ParamsList.Count);
      }
      transactionRequest.SqlID = sqlid;
      transactionRequest.Result = result;
      transactionRequest.ParameterCollection = parameterCollection;
      // A new collection replaces parameterCollection, so the next InitializeParameter clears a
      // different object from the one now held by the transaction request.
      parameterCollection = new VirtualDataParameterCollection();
    }

    /// <summary>
    /// トランザクションSQLを登録します。
    /// </summary>
    /// <param name="sqlid">SQLID</param>
    public void TransactionAdd(string sqlid) {
      TransactionAdd(sqlid, 0);
    }

    /// <summary>
    /// トランザクションSQLを実行します。
    /// </summary>
    /// <returns>実行結果（失敗時は-1）</returns>
    public int TransactionExecute() {
      StopWatchUtil.Start();
      IResponse response = Send(transactionRequest);
      // The pending request is dropped whether or not the send succeeded, so a failed transaction
      // has to be rebuilt with TransactionAdd.
      transactionRequest = null;
      if (response == null) {
        return -1;
      }
      logger.Debug("受信完了:《" + StopWatchUtil.Check().ToString() + "》");
      // MainDao.Instate compares this count with the number of statements it queued.
      return response.Count;
    }
#endregion
#endregion
  }
}
