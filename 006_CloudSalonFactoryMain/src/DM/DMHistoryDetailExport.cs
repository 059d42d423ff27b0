/*
 * Writes the details of one DM history to a CSV work file. The constructor chooses a field list by
 * whether the DM kind is email and fills the inherited fieldTableList, cols and tempFileName, so
 * it must run before Export. Export writes a title line and then one line per detail from
 * GetDataText. GetData supplies the values of this export's own columns to the inherited row
 * formatting.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using log4net;

using static Cloud.SalonFactory.Main.Exports.ExportForm;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Main.DM
{
  /// <summary>
  /// ＤＭ履歴詳細出力
  /// </summary>
  public class DMHistoryDetailExport : ExportBase, IExport
  {
    #region 定数

    private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// The same work file name is used on every export of this class, so each run writes over the
    /// previous file.
    /// </summary>
    private const string TEMP_FILE_NAME = "exp_dmd.csv";

    #endregion

    #region フィールド

    /// <summary>
    /// The only source of rows for Export; it is set once, in the constructor.
    /// </summary>
    private DMHistory dmHistory;

    #endregion

    #region コンストラクタ

    /// <summary>
    /// DMHistoryDetailExportを初期化します。
    /// </summary>
    public DMHistoryDetailExport(DMHistory dmHistory)
    {
      // For example, a StartupPath of "C:\App" gives "C:\App\work\exp_dmd.csv".
      tempFileName = Application.StartupPath + "\\work\\" + TEMP_FILE_NAME;

      // Email and non-email histories can get different column sets, because the field list is
      // built from whether the DM kind is email.
      DMHistoryDetailFieldList fields = new DMHistoryDetailFieldList(dmHistory.DMKind.IsEmail());
      fields.InitializeFieldTableList();
      fieldTableList = fields.FieldTableList;
      cols = fields.GetConfigCols();

      this.dmHistory = dmHistory;
    }

    #endregion

    #region IExportメンバ

    public Bitmap TitleIcon
    {
      get
      {
        return Properties.Resources.DMIcon;
      }
    }

    public string TitleName
    {
      get { return "ＤＭ履歴詳細"; }
    }

    public string FileName
    {
      get { return "ＤＭ履歴詳細.csv"; }
    }

    /// <summary>
    /// データにコードを含むかを取得します。
    /// </summary>
    public override bool IsContainsCode
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// データが有効無効情報を含むかを取得します。
    /// </summary>
    public override bool IsContainsActiveKind
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// ユーザー独自の取得列を取得する。
    /// </summary>
    /// <param name="col">取得したい列名</param>
    /// <param name="dto"></param>
    /// <returns></returns>
    protected override String GetData(string col, IDto dto)
    {
      // Each requested column name maps to one property of the detail or of its customer.
      DMHistory.Detail detail = dto as DMHistory.Detail;

      switch (col)
      {
        // Both code columns return the same identify code of the customer.
        case "CCode":
        case "MCode":
          return detail.Customer.GetIdentifyCode();
        case "CName":
          return detail.Customer.Name.ToString();
        case "SendStatus":
          return detail.EmailSendStatus.Name;
        case "SendError":
          return detail.EmailSendError;
        case "Reply":
          return detail.ReplyKind.Name;
        case "Memo":
          return detail.Remark;

        // Any column not listed here yields null.
        default:
          return null;
      }
    }

    #endregion

    #region IExportメンバ

    /// <summary>
    /// 現在設定されている条件で出力を行う。
    /// メソッド実行前にDTOを設定することで条件を設定する。
    /// </summary>
    public bool Export()
    {
      TextUtil.NewWriteToFile("", tempFileName);
      TextUtil.WriteToFile(GetTitleText(), tempFileName);

      //顧客リスト
      foreach (DMHistory.Detail dto in dmHistory.Details)
      {
        string text = GetDataText(dto);

        if (text != null)
        {
          // The CRLF goes before each row, not after it, so the file ends without a trailing line
          // break. A detail whose text is null is skipped and leaves no blank line.
          TextUtil.WriteToFile("\r\n" + text, tempFileName);
        }
      }

      // No failure is reported; the result is true whenever the method returns.
      return true;
    }
    #endregion
  }
}
