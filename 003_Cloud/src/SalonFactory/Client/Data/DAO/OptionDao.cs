/*
 * Reads and writes a shop's optional-service settings through named queries and a stored
 * procedure, using one shared instance returned by Create. GetOptionUseTable turns the option-use
 * rows into a map keyed by option ID, and NewOption3, Option3Exec and SetOption all start from
 * that map. NewOption3 builds the current state with a separate copy of the payment address for
 * editing. Option3Exec sends only the changed parts and checks the procedure's result against a
 * count it builds up at the same time. The credit-card methods fetch an invoice ID and update a
 * card form status.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;
using log4net;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
#endregion
namespace Cloud.SalonFactory.Client.Data.DAO
{
  /// <summary>
  /// オプションDao
  /// </summary>
  public sealed class OptionDao : AbstractDaoBase
  {
    #region Logger
    /// <summary>
    /// Used by Option3Exec to log the expected count next to the actual one.
    /// </summary>
    private static readonly ILog logger
      = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    #endregion

    #region Create
    /// <summary>
    /// インスタンスを取得する
    /// </summary>
    /// <returns>インスタンス</returns>
    public static OptionDao Create()
    {
      return instance;
    }

    #region Instance変数
    /// <summary>
    /// Created together with the type; every Create call returns this same object, so all callers
    /// share it.
    /// </summary>
    private static OptionDao instance = new OptionDao();
    #endregion
    #endregion

    #region Option
    /// <summary>
    /// オプション３情報を取得する
    /// </summary>
    /// <returns>オプション３</returns>
    public Option3 NewOption3()
    {

      //データビューを生成
      Option3 dto = new Option3();

      //オプション使用情報テーブルを取得
      IDictionary<string, OptionUse> optionUseTable = GetOptionUseTable();
      // Null only when the option-use query returns no reader; an empty table continues through
      // the code below.
      if (optionUseTable == null) { return null; }

      //サーバー種別の取得
      if (optionUseTable.ContainsKey("SVP")) {
        // SVP is tested before SVS, so when both are present SVP is reported. A server option
        // whose application date is today is marked as not changeable.
        dto.NowOptionInfo.ServerType = "SVP";
        OptionUse option = optionUseTable[dto.NowOptionInfo.ServerType];
        //適用日が当日なら変更不可
        if (option.ApplicationDate == DateTime.Today) { dto.IsServerTypeChangeNG = true; }
      } else if (optionUseTable.ContainsKey("SVS")) {
        dto.NowOptionInfo.ServerType = "SVS";
        OptionUse option = optionUseTable[dto.NowOptionInfo.ServerType];
        //適用日が当日なら変更不可
        if (option.ApplicationDate == DateTime.Today) { dto.IsServerTypeChangeNG = true; }
      }

      //アドオンライセンス数を取得
      dto.NowOptionInfo.License = 0;
      // The licence count starts at zero, and only the ADL entry adds to it.
      if (optionUseTable.ContainsKey("ADL")) {
        OptionUse option = optionUseTable["ADL"];
        dto.NowOptionInfo.License += option.License;
        //適用日が当日なら変更不可
        if (option.ApplicationDate == DateTime.Today) { dto.IsLicenseChangeNG = true; }
      }

      // Parameters are reset and the shop's account code is bound for the payment-address query.
      InitializeParameter();
      AddParameter("?AccountCode", ResourceManager.Shop.AccountCode);
      //口座情報を取得
      IDataReader rd;
      PaymentAddress pay = new PaymentAddress();
      //回収サービス利用時はオプションより取得、それ以外は空白
      if (ResourceManager.Shop.IsUseOption()) {
        // The address is read, from the first row only, when the shop uses the option; otherwise
        // it stays a fresh, empty PaymentAddress.
        rd = GetReader("PMAS000010");
        if ((rd != null) && (rd.Read())) {
          pay.AccountCode = AbstractDaoBase.GetString(rd, "AccountCode");
          pay.HistoryNumber = AbstractDaoBase.GetString(rd, "HistoryNumber");
          pay.PaymentKanaName = AbstractDaoBase.GetString(rd, "PaymentKanaName");
          pay.PaymentName = AbstractDaoBase.GetString(rd, "PaymentName");
          pay.KanaName.Firstname = AbstractDaoBase.GetString(rd, "KanaNameF");
          pay.KanaName.Surname = AbstractDaoBase.GetString(rd, "KanaNameS");
          pay.Name.Firstname = AbstractDaoBase.GetString(rd, "NameF");
          pay.Name.Surname = AbstractDaoBase.GetString(rd, "NameS");
          pay.Address.Kind.Kind = AbstractDaoBase.GetString(rd, "AddressKind");
          pay.Address.Name1 = AbstractDaoBase.GetString(rd, "AddressName1");
          pay.Address.Name2 = AbstractDaoBase.GetString(rd, "AddressName2");
          pay.Address.Name3 = AbstractDaoBase.GetString(rd, "AddressName3");
          pay.Address.Name4 = AbstractDaoBase.GetString(rd, "AddressName4");
          pay.Address.Number.High = AbstractDaoBase.GetString(rd, "AddressNumberH");
          pay.Address.Number.Low = AbstractDaoBase.GetString(rd, "AddressNumberL");
          pay.EMail.Domain = AbstractDaoBase.GetString(rd, "EmailServer");
          pay.EMail.User = AbstractDaoBase.GetString(rd, "EmailUser");
          pay.Fax.Tel1 = AbstractDaoBase.GetString(rd, "Fax1");
          pay.Fax.Tel2 = AbstractDaoBase.GetString(rd, "Fax2");
          pay.Fax.Tel3 = AbstractDaoBase.GetString(rd, "Fax3");
          pay.Tel.Tel1 = AbstractDaoBase.GetString(rd, "Tel1");
          pay.Tel.Tel2 = AbstractDaoBase.GetString(rd, "Tel2");
          pay.Tel.Tel3 = AbstractDaoBase.GetString(rd, "Tel3");
          pay.RowID = AbstractDaoBase.GetString(rd, "RowID");
        }
      }
      dto.NowOptionInfo.PaymentAddress = pay;
      // The change side gets a Clone while the current side keeps the original, so the two can be
      // compared later.
      dto.ChangeOptionInfo.PaymentAddress = pay.Clone();

      //支払方法を取得
      rd = GetReader("PMIS000002");
      // No InitializeParameter call comes before this query. A missing reader and an empty result
      // both fall back to Debit. When there is a row, an OK status selects the fixed method column
      // and any other status selects the unfixed one.
      if (rd == null) {
        dto.NowOptionInfo.PaymentMethodKind = PaymentMethodKind.Debit;
      } else if (rd.Read()) {
        dto.StatusKind = new StatusKind(AbstractDaoBase.GetString(rd, "StatusKind"));
        if (dto.StatusKind.IsOK()) {
          dto.NowOptionInfo.PaymentMethodKind = new PaymentMethodKind(AbstractDaoBase.GetString(rd, "FixPaymentMethodKind"));
        } else {
          dto.NowOptionInfo.PaymentMethodKind = new PaymentMethodKind(AbstractDaoBase.GetString(rd, "UnFixPaymentMethodKind"));
        }
      } else {
        dto.NowOptionInfo.PaymentMethodKind = PaymentMethodKind.Debit;
      }

      InternalOptionDao dao = InternalOptionDao.Create();
      // Only internal options of option kind that also appear in the use table are listed as
      // current.
      foreach (InternalOption option in dao.GetDtoList()) {
        if (option.OptionKind.IsOption() && optionUseTable.ContainsKey(option.OptionID)) {
          dto.NowOptionInfo.Options.Add(option);
        }
      }
      return dto;
    }

    /// <summary>
    /// オプション使用情報テーブルを取得
    /// </summary>
    /// <returns>オプション使用情報テーブル</returns>
    public IDictionary<string, OptionUse> GetOptionUseTable()
    {

      IDictionary<string, OptionUse> table = new Dictionary<string, OptionUse>();

      InitializeParameter();

      // Returns null when no reader comes back, and an empty map when the query returns no rows.
      IDataReader rd = GetReader("OU3S000003");
      if (rd == null) { return null; }
      while (rd.Read()) {
        OptionUse tmp = new OptionUse();

        string optionID = AbstractDaoBase.GetString(rd, "OptionID");
        tmp.OptionID = optionID;

        tmp.ApplicationDate = AbstractDaoBase.GetDateTime(rd, "ApplicationDate");
        tmp.License = AbstractDaoBase.GetInteger(rd, "License");
        tmp.RowID = AbstractDaoBase.GetString(rd, "RowID");

        // When an option ID appears more than once, the first row read is kept and later ones are
        // skipped.
        if (!table.ContainsKey(optionID)) { table.Add(optionID, tmp); }
      }
      return table;
    }

    /// <summary>
    /// オプション３を更新する
    /// </summary>
    /// <param name="option3">オプション３</param>
    /// <returns>成功ならtrue</returns>
    public bool Option3Exec(Option3 option3)
    {

      IDictionary<string, OptionUse> table = GetOptionUseTable();
      // Returns false without calling the procedure when the use table cannot be read.
      if (table == null) { return false; }

      InitializeParameter();

      //プロシージャのパラメータ数が確定していないので保持
      int paramCount;
      // paramCount is the value the procedure is expected to return. It starts at 0 when the shop
      // uses the option and at 2 otherwise, and each changed block below adds to it.
      if (ResourceManager.Shop.IsUseOption()) {
        paramCount = 0;
      } else {
        paramCount = 2;
      }

      //サーバー種別を追加
      if (option3.IsServerTypeChange()) {
        // A server change adds 1, plus 1 more when a current SVP or SVS row exists; that row's ID,
        // date and row ID are sent with it.
        AddParameter("?_Server", option3.ChangeOptionInfo.ServerType);
        paramCount++;

        OptionUse option = null;
        if (table.ContainsKey("SVP")) {
          option = table["SVP"];
        } else if (table.ContainsKey("SVS")) {
          option = table["SVS"];
        }
        if (option != null) {
          AddParameter("?_C_ServerID", option.OptionID);
          // In a custom format string, "/" is the current culture's date separator, not a literal
          // slash.
          AddParameter("?_C_ServerAppDate", option.ApplicationDate.ToString("yyyy/MM/dd"));
          AddParameter("?_C_ServerRowID", option.RowID);
          paramCount++;
        }
      }
      //ライセンスオプションを追加
      if (option3.IsAddLicense()) {
        // Sends the total licence count. This block adds 1, plus 1 more when an ADL row exists.
        AddParameter("?_License", option3.TotalLicense().ToString());
        paramCount++;

        if (table.ContainsKey("ADL")) {
          OptionUse option = table["ADL"];
          AddParameter("?_C_LicenseAppDate", option.ApplicationDate.ToString("yyyy/MM/dd"));
          AddParameter("?_C_LicenseRowID", option.RowID);
          paramCount++;
        }
      }

      //口座情報を追加
      if (option3.IsPaymentAddressChange) {
        // The whole address block counts as 1, however many fields it sends. AccountCode and
        // HistoryNumber are omitted when they equal string.Empty.
        PaymentAddress pay = option3.ChangeOptionInfo.PaymentAddress;
        //新規に登録する口座情報は空文字が混入するのでnullチェック
        if (pay.AccountCode != string.Empty) { AddParameter("?AccountCode", pay.AccountCode); }
        if (pay.HistoryNumber != string.Empty) { AddParameter("?HistoryNumber", pay.HistoryNumber); }
        AddParameter("?PaymentName", pay.PaymentName);
        AddParameter("?PaymentKanaName", pay.PaymentKanaName);
        AddParameter("?NameS", pay.Name.Surname);
        AddParameter("?NameF", pay.Name.Firstname);
        AddParameter("?KanaNameS", pay.KanaName.Surname);
        AddParameter("?KanaNameF", pay.KanaName.Firstname);
        AddParameter("?AddressNumberH", pay.Address.Number.High);
        AddParameter("?AddressNumberL", pay.Address.Number.Low);
        AddParameter("?AddressKind", pay.Address.Kind.Kind);
        AddParameter("?AddressName1", pay.Address.Name1);
        AddParameter("?AddressName2", pay.Address.Name2);
        AddParameter("?AddressName3", pay.Address.Name3);
        AddParameter("?AddressName4", pay.Address.Name4);
        AddParameter("?EmailUser", pay.EMail.User);
        AddParameter("?EmailServer", pay.EMail.Domain);
        AddParameter("?Tel1", pay.Tel.Tel1);
        AddParameter("?Tel2", pay.Tel.Tel2);
        AddParameter("?Tel3", pay.Tel.Tel3);
        AddParameter("?Fax1", pay.Fax.Tel1);
        AddParameter("?Fax2", pay.Fax.Tel2);
        AddParameter("?Fax3", pay.Fax.Tel3);
        paramCount++;
      }

      //支払方法を追加
      if (option3.IsPaymentMethodChange) {
        AddParameter("?PaymentMethodKind", option3.ChangeOptionInfo.PaymentMethodKind.Kind);
        // A credit method adds 1; any other method adds 2.
        if (option3.ChangeOptionInfo.PaymentMethodKind.IsCredit()) { paramCount++; } else { paramCount += 2; }
      }

      //オプションを追加
      if (option3.IsAddOptions()) {
        string optionIds = string.Empty;
        IList<InternalOption> options = option3.ChangeOptionInfo.Options;
        // Option IDs are joined with no separator, and each one adds 1. For example, "A01" and
        // "B02" become "A01B02" and add 2.
        for (int i = 0; i < options.Count; i++) {
          optionIds += options[i].OptionID;
          paramCount++;
        }
        AddParameter("?_OptionIds", optionIds);
      }

      AddParameter("?ShopRowID", ResourceManager.Shop.RowID);
      // Success means the procedure returned exactly paramCount. Example: a shop not using the
      // option starts at 2, a server change with an existing SVS row brings it to 4, and a debit
      // method brings it to 6, so the procedure must return 6.
      int res = ExecuteProcedure(4);
      bool ret = (res == paramCount);
      logger.Debug("期待：" + paramCount + ",結果：" + res);
      return ret;

    }

    /// <summary>
    /// 口座情報から支払番号を取得する
    /// </summary>
    /// <param name="accountCode">口座コード</param>
    /// <returns>支払番号</returns>
    public string GetInvoiceID(string accountCode)
    {
      InitializeParameter();
      AddParameter("?AccountCode", accountCode);

      // Returns an empty string when there is no reader or no row.
      IDataReader rd = GetReader("CRCS000002");
      if (rd == null) { return string.Empty; }
      if (rd.Read()) { return GetString(rd, "InvoiceID"); }

      return string.Empty;
    }

    /// <summary>
    /// カード登録状態を更新
    /// </summary>
    /// <param name="accountCode">口座コード</param>
    /// <param name="invoiceID">支払番号</param>
    /// <param name="formStatusKind">カード状態区分</param>
    /// <returns>成功ならtrue</returns>
    public bool UpdateCreditFormStatus(string accountCode, string invoiceID, string formStatusKind)
    {

      InitializeParameter();
      AddParameter("?AccountCode", accountCode);
      // A new row ID is generated on each call.
      AddParameter("?NewRowID", GetNewRowID());
      AddParameter("?FormStatusKind", formStatusKind);
      AddParameter("?InvoiceID", invoiceID);
      // True only when exactly one row was updated; zero rows or several rows count as failure.
      if (ExecuteUpdate("CRCU000001") == 1) {
        return true;
      } else {
        return false;
      }

    }

    /// <summary>
    /// オプションを設定
    /// </summary>
    public void SetOption()
    {

      IDictionary<string, OptionUse> table = GetOptionUseTable();
      // When the table cannot be read, all seven flags keep their previous values.
      if (table == null) { return; }

      // Each flag is true exactly when its code is in the use table, whatever that entry's
      // application date or licence count.
      ResourceManager.Option.IsPoint = table.ContainsKey("PNT");
      ResourceManager.Option.IsPos = table.ContainsKey("RAR");
      ResourceManager.Option.IsExport = table.ContainsKey("EXP");
      ResourceManager.Option.IsSchedule = table.ContainsKey("SCH");
      ResourceManager.Option.IsReportMail = table.ContainsKey("RML");
      ResourceManager.Option.IsDM = table.ContainsKey("DMA");
      ResourceManager.Option.IsAnalyze = table.ContainsKey("ANA");

    }
    #endregion
  }
}
