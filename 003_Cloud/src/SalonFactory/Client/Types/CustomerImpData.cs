/*
 * Turns one row of a customer import file into a TempCustomer, checking and normalizing each field
 * on the way. Each instance holds one row's columns. CheckData calls a getter per field, and each
 * getter picks a layout from the data kind set in
 * ResourceManager.ToolConfig.CustomerImp.ImpSettingList. It then maps configured 1-based column
 * numbers to values, converts characters and truncates to a length limit. Problems are appended to
 * the row's status text and raise StatusKind from Correct to Warning to Error; SetWarningText and
 * SetErrorText never lower it. The static member code lists and the postal code map are shared by
 * every row, so they must be assigned before rows are checked.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

using Microsoft.VisualBasic;

using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Types
{
  public class CustomerImpData
  {
    /// <summary>
    /// Severity of a row's result, ordered as the Set methods treat it: Error outranks Warning,
    /// which outranks Correct.
    /// </summary>
    public enum StatusKinds
    {
      Error,
      Warning,
      Correct
    }

    /// <summary>
    /// Member codes already stored; under the CDE_NO layout a match makes the row an error.
    /// </summary>
    private static IList<string> existMemberCodesInDB = new List<string>();
    /// <summary>
    /// Count of each member code across the whole file; the count includes the row itself, so only
    /// a value above 1 means a duplicate.
    /// </summary>
    private static IDictionary<string, int> existMemberCodesInFile = new Dictionary<string,int>();
    /// <summary>
    /// Postal code map read only by the ADK_NU layout; its keys must match
    /// AddressNumber.ToString("") for a lookup to succeed.
    /// </summary>
    private static IDictionary<string, Address> addressList = new Dictionary<string,Address>();

    /// <summary>
    /// Formats tried in turn by TryParseExact. The split birthday layout builds text such as
    /// "1985/3/7", which matches "yyyy/M/d".
    /// </summary>
    private static string[] dateFormat = {
      "yyyyMMdd",
      "yyyy年MM月dd日",
      "yyyy/MM/dd",
      "yyyy-MM-dd",
      "yyyy.MM.dd",
      "yyyy年M月d日",
      "yyyy/M/d",
      "yyyy-M-d",
      "yyyy.M.d"
    };

    /// <summary>
    /// Copied into TempCustomer and used by CustomerImpDataComparer to restore file order.
    /// </summary>
    private int rowNum = -1;
    private string rowStr = "";
    /// <summary>
    /// Columns of the row. Configured column numbers index into this array starting at 1, so it
    /// must be set before any getter runs.
    /// </summary>
    private string[] fieldsData;
    private StringBuilder statusBuilder = new StringBuilder();
    private StatusKinds statusKind = StatusKinds.Correct;
    private TempCustomer tempCustomer;

    public static IList<string> ExistMemberCodesInDB { set { existMemberCodesInDB = value; } }
    public static IDictionary<string, int> ExistMemberCodesInFile { set { existMemberCodesInFile = value; } }
    public static IDictionary<string, Address> AddressList
    {
      get { return addressList; }
      set { addressList = value; }
    }

    public int RowNum
    {
      get { return rowNum; }
      set { rowNum = value; }
    }

    public string RowStr
    {
      get { return rowStr; }
      set { rowStr = value; }
    }

    public string[] FieldsData
    {
      get { return this.fieldsData; }
      set { this.fieldsData = value; }
    }

    public StringBuilder StatusBuilder
    {
      get { return this.statusBuilder; }
      set { this.statusBuilder = value; }
    }

    public StatusKinds StatusKind
    {
      get { return statusKind; }
      set { this.statusKind = value; }
    }

    public TempCustomer TempCustomer
    {
      get { return tempCustomer; }
      set { this.tempCustomer = value; }
    }

    /// <summary>
    /// Uses 1-based numbering: with 3 columns, field 3 returns fieldsData[2], while field 0 or
    /// field 4 returns a fixed placeholder text instead of throwing.
    /// </summary>
    public string GetFieldData(int field)
    {
      if ((field > 0) && (fieldsData.Length >= field)) {
        return fieldsData[field - 1];
      }
      else {
        return "（データなし）";
      }
    }

    /// <summary>
    /// Call this before checking a row again, because CheckData itself keeps the earlier messages
    /// and the earlier status.
    /// </summary>
    public void StatusInitialize()
    {
      statusBuilder = new StringBuilder();
      this.statusKind = StatusKinds.Correct;
      this.tempCustomer = null;
    }

    /// <summary>
    /// Builds a fresh TempCustomer and fills it in a fixed order, so messages appear in field
    /// order. MemberCode must be read before MemberCodingKind, which is derived from it.
    /// </summary>
    public TempCustomer CheckData()
    {
      this.tempCustomer = new TempCustomer();

      tempCustomer.RowNum = rowNum;
      tempCustomer.MemberCode = GetMemberCode();
      tempCustomer.Name = GetName();
      tempCustomer.KanaName = GetKanaName();
      tempCustomer.SexKind = GetSex();
      tempCustomer.Birthday = GetBirthday();
      tempCustomer.Address = GetAddress();
      tempCustomer.Tel = GetTel();
      tempCustomer.Cellular = GetCellular();
      tempCustomer.Mail = GetMail();
      tempCustomer.Remark = GetRemark();
      tempCustomer.MemberCodingKind = GetMemberCodingKind(tempCustomer.MemberCode);

      return tempCustomer;
    }


    /// <summary>
    /// Looks up which column holds slot index of a setting. It returns "" when the column is 0 or
    /// past the end of the row, so an unmapped optional field reads as empty.
    /// </summary>
    private string GetFieldData(string settingId, int index)
    {
      int field = ResourceManager.ToolConfig.CustomerImp.ImpSettingList[settingId].Fields[index];

      if ((field > 0) && (fieldsData.Length >= field)) {
        return fieldsData[field - 1];
      }
      else {
        return "";
      }
    }

    public Name GetName()
    {
      Name name;

      // NAM_SP keeps surname and given name in one column, separated by a full-width space; any
      // other kind reads them from two columns.
      if (ResourceManager.ToolConfig.CustomerImp.ImpSettingList["Name"].ImpDataType.Kind == "NAM_SP") {
        // Name
        string str = ToWide(StripQuote(GetFieldData("Name", 0).Trim()));
        CharCheck("Name", 0, str, "顧客名");
        // ToWide has already widened the text, so a half-width space in the source also becomes
        // this separator.
        int pos = str.IndexOf('　');
        if (pos > -1) {
          name = new Name(LengthCheck(str.Substring(0, pos), 16, "顧客名（姓）"),
                          LengthCheck(str.Substring(pos + 1).Trim(), 16, "顧客名（名）"));
        }
        else {
          // With no separator the whole text becomes the surname and the given name is left blank,
          // which triggers the required-field error below.
          name = new Name(LengthCheck(str, 16, ""), "");
        }
      }
      else {
        string sStr = ToWide(StripQuote(GetFieldData("Name", 0).Trim()));
        string fStr = ToWide(StripQuote(GetFieldData("Name", 1).Trim()));
        CharCheck("Name", 0, sStr, "顧客名（姓）");
        CharCheck("Name", 1, fStr, "顧客名（名）");
        name = new Name(LengthCheck(sStr, 16, "顧客名（姓）"), LengthCheck(fStr, 16, "顧客名（名）"));
      }
      // Both name parts are required, and a blank part is reported as an error rather than a
      // warning.
      if (name.Surname == "") { SetErrorText("氏名（姓）は、必須項目です。"); }
      if (name.Firstname == "") { SetErrorText("氏名（名）は、必須項目です。"); }
      return name;
    }

    public Name GetKanaName()
    {
      if (ResourceManager.ToolConfig.CustomerImp.ImpSettingList["KanaName"].ImpDataType.Kind == "NAM_SP") {
        // KanaName
        string str = ToKatakana(StripQuote(GetFieldData("KanaName", 0).Trim()));
        CharCheck("KanaName", 0, str, "顧客名カナ");
        int pos = str.IndexOf('　');
        if (pos > -1) {
          return new Name(LengthCheck(str.Substring(0, pos), 16, "顧客名カナ（姓）"),
                          LengthCheck(str.Substring(pos + 1).Trim(), 16, "顧客名カナ（名）"));
        }
        else {
          return new Name(str, "");
        }
      }
      else {
        string sStr = ToWide(StripQuote(GetFieldData("KanaName", 0).Trim()));
        string fStr = ToWide(StripQuote(GetFieldData("KanaName", 1).Trim()));
        CharCheck("KanaName", 0, sStr, "顧客名カナ（姓）");
        CharCheck("KanaName", 1, fStr, "顧客名カナ（名）");
        return new Name(LengthCheck(sStr, 16, "顧客名カナ（姓）"), LengthCheck(fStr, 16, "顧客名カナ（名）"));
      }
    }

    public SexKind GetSex()
    {
      bool m, f;
      string text;

      // SEX_CH reads text and looks for the male and female characters; otherwise it looks for the
      // codes "1" and "2". Exactly one must be present: "12" contains both, so the result is
      // Unknown with a warning.
      if (ResourceManager.ToolConfig.CustomerImp.ImpSettingList["Sex"].ImpDataType.Kind == "SEX_CH") {
        text = ToWide(StripQuote(GetFieldData("Sex", 0).Trim()));
        m = (text.Contains("男"));
        f = (text.Contains("女"));
      }
      else {
        text = StripQuote(GetFieldData("Sex", 0).Trim());
        m = text.Contains("1");
        f = text.Contains("2");
      }
      if (m && !f) {
        return SexKind.Male;
      }
      else if (!m && f) {
        return SexKind.Female;
      }
      else {
        SetWarningText("フォーマットエラー：性別には「不明」が設定されます。（性別＝" + text + "）");
        return SexKind.Unknown;
      }
    }

    public MultiDate GetBirthday()
    {
      string text;

      // DTE_AN takes one column of narrowed text. Otherwise three columns of digits for year,
      // month and day are joined with slashes.
      if (ResourceManager.ToolConfig.CustomerImp.ImpSettingList["Birthday"].ImpDataType.Kind == "DTE_AN") {
        text = ToNarrow(StripQuote(GetFieldData("Birthday", 0).Trim()));
        CharCheck("Birthday", 0, text, "生年月日");
      }
      else {
        string year = ToNumber(StripQuote(GetFieldData("Birthday", 0).Trim()));
        string month = ToNumber(StripQuote(GetFieldData("Birthday", 1).Trim()));
        string day = ToNumber(StripQuote(GetFieldData("Birthday", 2).Trim()));
        CharCheck("Birthday", 0, year, "生年月日（年）");
        CharCheck("Birthday", 1, month, "生年月日（月）");
        CharCheck("Birthday", 2, day, "生年月日（日）");
        text = year + "/" + month + "/" + day;
      }
      {
        // Success is judged by comparing result with SalonFactoryCommon.NULL_DATE, not by the
        // return value of TryParseExact.
        DateTime result = SalonFactoryCommon.NULL_DATE;
        DateTime.TryParseExact(text, dateFormat, null, System.Globalization.DateTimeStyles.None, out result);
        if (result != SalonFactoryCommon.NULL_DATE) {
          return new MultiDate(MultiDateKind.YearMonthDay, result.Year, result.Month, result.Day);
        }
        else {
          SetWarningText("生年月日の日付が正しくないため、生年月日には何も設定しません。（生年月日＝" + text + "）");
          // An unreadable date is only a warning, and the birthday is stored as MultiDateKind.None
          // with zero parts.
          return new MultiDate(MultiDateKind.None, 0, 0, 0);
        }
      }
    }

    public string GetMemberCode()
    {
      // Only the CDE_NO layout checks for duplicates. Both layouts normalize the code, then cut it
      // to 9 characters.
      if (ResourceManager.ToolConfig.CustomerImp.ImpSettingList["MemberCode"].ImpDataType.Kind == "CDE_NO") {
        string memberCode = LengthCheck(ToMemberCodeChar(StripQuote(GetFieldData("MemberCode", 0).Trim())), 9, "会員コード");
        CharCheck("MemberCode", 0, memberCode, "会員コード");

        // 会員コードチェック
        {
          // The stored-code check comes first, so a row raises at most one of the two duplicate
          // errors.
          if (existMemberCodesInDB.Contains(memberCode)) {
            SetErrorText("指定された会員コードは既に登録されています。（会員コード＝" + memberCode + "）");
          }
          else if (existMemberCodesInFile.ContainsKey(memberCode) && (existMemberCodesInFile[memberCode] > 1)) {
            SetErrorText("ファイル内に同一の会員コードが存在します。（会員コード＝" + memberCode + "）");
          }
        }
        return memberCode;
      }
      else {
        string memberCode = LengthCheck(ToMemberCodeChar(StripQuote(GetFieldData("MemberCode", 0).Trim())), 9, "会員コード");
        CharCheck("MemberCode", 0, memberCode, "会員コード");
        return memberCode;
      }
    }

    /// <summary>
    /// An empty member code gives Auto; any other value gives Manual.
    /// </summary>
    public MemberCodingKind GetMemberCodingKind(string memberCode)
    {
      if (string.IsNullOrEmpty(memberCode)) {
        return MemberCodingKind.Auto;
      }
      else {
        return MemberCodingKind.Manual;
      }
    }

    public Address GetAddress()
    {
      // Both layouts run the same steps. The postal code is read before the prefecture because
      // ADK_NU derives the prefecture from it.
      if (ResourceManager.ToolConfig.CustomerImp.ImpSettingList["Address"].ImpDataType.Kind == "ADD_EA") {
        Address address = new Address();
        address.Number = GetAddressNumber();
        address.Kind = GetAddressKind(address.Number);
        string str1 = ToWide(StripQuote(GetFieldData("Address", 0).Trim()));
        string str2 = ToWide(StripQuote(GetFieldData("Address", 1).Trim()));
        string str3 = ToWide(StripQuote(GetFieldData("Address", 2).Trim()));
        string str4 = ToWide(StripQuote(GetFieldData("Address", 3).Trim()));
        CharCheck("Address", 0, str1, "住所（市区郡）");
        CharCheck("Address", 1, str2, "住所（町村）");
        CharCheck("Address", 2, str3, "住所（番地）");
        CharCheck("Address", 3, str4, "住所（建物等）");
        // Length limits are 16, 32, 16 and 32 characters for the four address parts.
        address.Name1 = LengthCheck(str1, 16, "住所（市区郡）");
        address.Name2 = LengthCheck(str2, 32, "住所（町村）");
        address.Name3 = LengthCheck(str3, 16, "住所（番地）");
        address.Name4 = LengthCheck(str4, 32, "住所（建物等）");
        return address;
      }
      else {
        Address address = new Address();
        address.Number = GetAddressNumber();
        address.Kind = GetAddressKind(address.Number);
        string str1 = ToWide(StripQuote(GetFieldData("Address", 0).Trim()));
        string str2 = ToWide(StripQuote(GetFieldData("Address", 1).Trim()));
        string str3 = ToWide(StripQuote(GetFieldData("Address", 2).Trim()));
        string str4 = ToWide(StripQuote(GetFieldData("Address", 3).Trim()));
        CharCheck("Address", 0, str1, "住所（市区郡）");
        CharCheck("Address", 1, str2, "住所（町村）");
        CharCheck("Address", 2, str3, "住所（番地）");
        CharCheck("Address", 3, str4, "住所（建物等）");
        address.Name1 = LengthCheck(str1, 16, "住所（市区郡）");
        address.Name2 = LengthCheck(str2, 32, "住所（町村）");
        address.Name3 = LengthCheck(str3, 16, "住所（番地）");
        address.Name4 = LengthCheck(str4, 32, "住所（建物等）");
        return address;
      }
    }

    public AddressNumber GetAddressNumber()
    {
      // ADN_HY reads one column such as "123-4567" and splits it on hyphens, ignoring any parts
      // after the second. Without a hyphen, "1234567" all goes into High, which is cut to "123"
      // with a warning, and Low stays unset.
      if (ResourceManager.ToolConfig.CustomerImp.ImpSettingList["AddressNumber"].ImpDataType.Kind == "ADN_HY") {
        string num = ToNumberWithHyphen(StripQuote(GetFieldData("AddressNumber", 0).Trim()));
        CharCheck("AddressNumber", 0, num, "郵便番号");

        string[] nums = num.Split('-');
        AddressNumber addressNumber = new AddressNumber();
        if (nums.Length > 0) {
          addressNumber.High = LengthCheck(ToNumber(nums[0]), 3, "郵便番号（上３桁）");
          if (nums.Length > 1) {
            addressNumber.Low = LengthCheck(ToNumber(nums[1]), 4, "郵便番号（下４桁）");
          }
        }
        return addressNumber;
      }
      else {
        // The split layout reads the upper three and lower four digits from two columns.
        string high = ToNumber(StripQuote(GetFieldData("AddressNumber", 0).Trim()));
        string low = ToNumber(StripQuote(GetFieldData("AddressNumber", 1).Trim()));
        CharCheck("AddressNumber", 0, high, "郵便番号（上３桁）");
        CharCheck("AddressNumber", 1, low, "郵便番号（下４桁）");
        return new AddressNumber(LengthCheck(high, 3, "郵便番号（上３桁）"), LengthCheck(low, 4, "郵便番号（下４桁）"));
      }
    }

    public AddressKind GetAddressKind(AddressNumber addressNumber)
    {
      // ADK_TE matches a prefecture name, ADK_NU looks up the postal code in addressList, and any
      // other kind reads a numeric code checked by AddressKind.IsKind. Every failure falls back to
      // code "00" with a warning.
      if (ResourceManager.ToolConfig.CustomerImp.ImpSettingList["AddressKind"].ImpDataType.Kind == "ADK_TE") {
        string text = StripQuote(GetFieldData("AddressKind", 0).Trim());
        AddressKind kind = AddressKind.ToKind(ToWide(text));
        if (kind == null) {
          // Keeps the warning short: a six-character name is shown as its first four characters
          // followed by "～".
          string name = text.Length > 4 ? text.Substring(0, 4) + "～" : text;
          SetWarningText("不明な都道府県名のため、都道府県には何も設定しません。（都道府県名＝" + name + "）");
          kind = new AddressKind("00");
        }
        return kind;
      }
      else if (ResourceManager.ToolConfig.CustomerImp.ImpSettingList["AddressKind"].ImpDataType.Kind == "ADK_NU") {
        string fullCode = addressNumber.ToString("");
        AddressKind kind;
        if (addressList.ContainsKey(fullCode)) {
          kind = addressList[fullCode].Kind;
        }
        else {
          SetWarningText("郵便番号から都道府県が判別できないため、都道府県には何も設定しません。（郵便番号＝" + addressNumber.ToString() + "）");
          kind = new AddressKind("00");
        }
        return kind;
      }
      else {
        string text = ToNumber(StripQuote(GetFieldData("AddressKind", 0).Trim()));
        AddressKind kind = new AddressKind(text);
        // 都道府県コードチェック
        if (!AddressKind.IsKind(text)) {
          SetWarningText("不明な都道府県コードのため、都道府県には何も設定しません。（都道府県コード＝" + text + "）");
          kind = new AddressKind("00");
        }
        return kind;
      }
    }

    public Tel GetTel()
    {
      // TEL_HY splits one column on hyphens into up to three parts, and parts beyond the third are
      // dropped. For example, "03-1234-5678" gives "03", "1234" and "5678", each capped at 5
      // digits.
      if (ResourceManager.ToolConfig.CustomerImp.ImpSettingList["Tel"].ImpDataType.Kind == "TEL_HY") {

        string num = ToNumberWithHyphen(StripQuote(GetFieldData("Tel", 0).Trim()));
        CharCheck("Tel", 0, num, "電話番号");

        string[] nums = num.Split('-');
        Tel tel = new Tel();
        if (nums.Length > 0) {
          tel.Tel1 = LengthCheck(ToNumber(nums[0]), 5, "電話番号（市外局番）");
          if (nums.Length > 1) {
            tel.Tel2 = LengthCheck(ToNumber(nums[1]), 5, "電話番号（市内局番）");
            if (nums.Length > 2) {
              tel.Tel3 = LengthCheck(ToNumber(nums[2]), 5, "電話番号（下４桁）");
            }
          }
        }
        return tel;
      }
      else {
        string tel1 = ToNumber(StripQuote(GetFieldData("Tel", 0).Trim()));
        string tel2 = ToNumber(StripQuote(GetFieldData("Tel", 1).Trim()));
        string tel3 = ToNumber(StripQuote(GetFieldData("Tel", 2).Trim()));
        CharCheck("Tel", 0, tel1, "電話番号（市外局番）");
        CharCheck("Tel", 1, tel2, "電話番号（市内局番）");
        CharCheck("Tel", 2, tel3, "電話番号（下４桁）");
        return new Tel(LengthCheck(tel1, 5, "電話番号（市外局番）"), LengthCheck(tel2, 5, "電話番号（市内局番）"), LengthCheck(tel3, 5, "電話番号（下４桁）"));
      }
    }

    /// <summary>
    /// Same processing as GetTel, applied to the Cellular setting with its own message labels.
    /// </summary>
    public Tel GetCellular()
    {
      if (ResourceManager.ToolConfig.CustomerImp.ImpSettingList["Cellular"].ImpDataType.Kind == "TEL_HY") {

        string num = ToNumberWithHyphen(StripQuote(GetFieldData("Cellular", 0).Trim()));
        CharCheck("Cellular", 0, num, "携帯番号");

        string[] nums = num.Split('-');
        Tel tel = new Tel();
        if (nums.Length > 0) {
          tel.Tel1 = LengthCheck(ToNumber(nums[0]), 5, "携帯番号（上３桁）");
          if (nums.Length > 1) {
            tel.Tel2 = LengthCheck(ToNumber(nums[1]), 5, "携帯番号（中４桁）");
            if (nums.Length > 2) {
              tel.Tel3 = LengthCheck(ToNumber(nums[2]), 5, "携帯番号（下４桁）");
            }
          }
        }
        return tel;
      }
      else {
        string tel1 = ToNumber(StripQuote(GetFieldData("Cellular", 0).Trim()));
        string tel2 = ToNumber(StripQuote(GetFieldData("Cellular", 1).Trim()));
        string tel3 = ToNumber(StripQuote(GetFieldData("Cellular", 2).Trim()));
        CharCheck("Cellular", 0, tel1, "携帯番号（上３桁）");
        CharCheck("Cellular", 1, tel2, "携帯番号（中４桁）");
        CharCheck("Cellular", 2, tel3, "携帯番号（下４桁）");
        return new Tel(LengthCheck(tel1, 5, "携帯番号（上３桁）"), LengthCheck(tel2, 5, "携帯番号（中４桁）"), LengthCheck(tel3, 5, "携帯番号（下４桁）"));
      }
    }

    public Mail GetMail()
    {

      // MAL_AT splits one column on '@'. For "a@b@c" the user is "a", the domain is "b", and the
      // rest is dropped. The limits are 32 characters for the user and 64 for the domain.
      if (ResourceManager.ToolConfig.CustomerImp.ImpSettingList["Mail"].ImpDataType.Kind == "MAL_AT") {

        string text = ToMailChar(StripQuote(GetFieldData("Mail", 0).Trim()));
        CharCheck("Mail", 0, text, "Ｅメール");

        string[] texts = text.Split('@');
        Mail mail = new Mail();
        if (texts.Length > 0) {
          mail.User = LengthCheck(texts[0], 32, "Ｅメール（アカウント）");
          if (texts.Length > 1) {
            mail.Domain = LengthCheck(texts[1], 64, "Ｅメール（ドメイン）");
          }
        }
        return mail;
      }
      else {
        string user = ToMailChar(StripQuote(GetFieldData("Mail", 0).Trim()));
        string domain = ToMailChar(StripQuote(GetFieldData("Mail", 1).Trim()));
        CharCheck("Mail", 0, user, "Ｅメール（アカウント）");
        CharCheck("Mail", 1, domain, "Ｅメール（ドメイン）");
        return new Mail(LengthCheck(user, 32, "Ｅメール（アカウント）"), LengthCheck(domain, 64, "Ｅメール（ドメイン）"));
      }
    }

    public string GetRemark()
    {
      // TXT_NO reads one column; otherwise two columns are joined with no separator and capped at
      // 1000 characters together. Line breaks are kept in both layouts.
      if (ResourceManager.ToolConfig.CustomerImp.ImpSettingList["Remark"].ImpDataType.Kind == "TXT_NO") {
        string remark = LengthCheck(ToWideWithReturn(StripQuote(GetFieldData("Remark", 0).Trim())), 1000, "注意事項");
        CharCheck("Remark", 0, remark, "注意事項");
        return remark;
      }
      else {
        string str1 = ToWideWithReturn(StripQuote(GetFieldData("Remark", 0).Trim()));
        string str2 = ToWideWithReturn(StripQuote(GetFieldData("Remark", 1).Trim()));
        CharCheck("Remark", 0, str1, "注意事項");
        CharCheck("Remark", 1, str2, "注意事項");
        return (LengthCheck(str1 + str2, 1000, "注意事項"));
      }
    }

    /// <summary>
    /// Truncates rather than rejects. With length 3, "1234" becomes "123" and a warning is added.
    /// </summary>
    private string LengthCheck(string str, int length, string name)
    {
      if (str.Length > length) {
        SetWarningText(name + "が " + length + " 文字を越えています。（" + name + "＝" + str + "）");
        return str.Substring(0, length);
      }
      else {
        return str;
      }
    }

    /// <summary>
    /// Detects dropped characters by comparing the raw column length with the converted value; any
    /// shrinkage adds a warning. Line breaks are removed from the raw text first, except for
    /// Remark, which keeps them.
    /// </summary>
    private void CharCheck(string settingId, int index, string str, string name)
    {
      string rawText = GetFieldData(settingId, index);
      if (settingId != "Remark") {
        rawText = Regex.Replace(rawText, "[\r\n]", "");
      }
      if (rawText.Length > str.Length) {
        SetWarningText("不正な文字が含まれています。（" + name + "＝" + rawText + "）");
      }
    }

    /// <summary>
    /// Turns line feeds into spaces so each message stays on its own line in the status text.
    /// </summary>
    private string EscR(string str)
    {
      return str.Replace("\n", " ");
    }
    /// <summary>
    /// An error always sets Error, and every message is added as its own CRLF-terminated line.
    /// </summary>
    private void SetErrorText(string text)
    {
      if (statusKind != StatusKinds.Error) {
        statusKind = StatusKinds.Error;
      }
      this.statusBuilder.Append("エラー：" + EscR(text) + "\r\n");
    }

    /// <summary>
    /// A warning only upgrades Correct, so an earlier Error is never lowered to Warning.
    /// </summary>
    private void SetWarningText(string text)
    {
      if (statusKind == StatusKinds.Correct) {
        statusKind = StatusKinds.Warning;
      }
      this.statusBuilder.Append("注意：" + EscR(text) + "\r\n");
    }

    /// <summary>
    /// Returns its input unchanged.
    /// </summary>
    private static string StripQuote(string str)
    {
      return str;
    }

    /// <summary>
    /// Narrows full-width characters and removes CR and LF.
    /// </summary>
    private static string ToNarrow(string str)
    {
      return Regex.Replace(Strings.StrConv(str, VbStrConv.Narrow, 0), "[\r\n]", "");
    }

    /// <summary>
    /// Narrows the text, then keeps only ASCII digits, so "１２３-4" becomes "1234".
    /// </summary>
    private static string ToNumber(string str)
    {
      return Regex.Replace(Strings.StrConv(str, VbStrConv.Narrow, 0), "[^0-9]", "");
    }

    /// <summary>
    /// Full-width minus and hyphen variants become '-' before narrowing, so only digits and '-'
    /// remain.
    /// </summary>
    private static string ToNumberWithHyphen(string str)
    {
      return Regex.Replace(Strings.StrConv(str.Replace("－", "-").Replace("‐", "-"), VbStrConv.Narrow, 0), "[^0-9\\-]", "");
    }

    /// <summary>
    /// Widens the text like ToWideWithReturn, then removes CR and LF.
    /// </summary>
    private static string ToWide(string str)
    {
      return Regex.Replace(ToWideWithReturn(str), "[\r\n]", "");
    }

    /// <summary>
    /// Replaces backslash, apostrophe and double quote with full-width forms, then widens the rest.
    /// Line breaks are kept.
    /// </summary>
    private static string ToWideWithReturn(string str)
    {
      return Strings.StrConv(str.Replace("\\", "￥").Replace("\'", "’").Replace("\"", "”"), VbStrConv.Wide, 0);
    }

    private static string ToKatakana(string str)
    {
      // Widens the text, converts hiragana to katakana, then keeps only katakana, full-width
      // digits, whitespace and commas. Commas stay because the character class lists them
      // literally.
      string sStr = Strings.StrConv(str, VbStrConv.Wide, 0);
      // ０-９が数字でないために処理する
      return Regex.Replace(Strings.StrConv(sStr, VbStrConv.Katakana, 0), @"[^\p{IsKatakana},０-９,\s]", "");
    }

    private static string ToMailChar(string str)
    {
      // Narrows the text and keeps printable ASCII and half-width katakana. It then lowercases,
      // drops double quotes, and removes uppercase letters, half-width katakana, whitespace and
      // the listed punctuation.
      string sMail = Regex.Replace(Strings.StrConv(str, VbStrConv.Narrow, 0), @"[^ -~｡-ﾟ<>,.]", "");
      return Regex.Replace(Strings.StrConv(sMail, VbStrConv.Lowercase, 0).Replace("\"", ""), @"[A-Z｡-ﾟ\s\(\)\<\>\,\;\:\\\[\]\?\%\/\r\n]", "");
    }

    private static string ToMemberCodeChar(string str)
    {
      // Same first pass as ToMailChar, but without lowercasing; only double quotes, whitespace and
      // the listed punctuation are removed.
      string sMemberCode = Regex.Replace(Strings.StrConv(str, VbStrConv.Narrow, 0), @"[^ -~｡-ﾟ<>,.]", "");
      return Regex.Replace(sMemberCode.Replace("\"", ""), @"[\s\(\)\<\>\,\;\:\\\[\]\?\%\/\r\n]", "");
    }
  }
}
