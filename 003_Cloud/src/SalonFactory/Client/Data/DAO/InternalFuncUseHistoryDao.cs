/*
 * Writes function-use history rows through a stored procedure and builds the plain-text mail
 * bodies that describe each operation. Each public Get…MailDetail method joins "title：" blocks
 * made by GetFormatedContent with Environment.NewLine. Values pass through GetFormatedValue, or
 * through GetCompareFormatedText when a previous state is given, so changed fields read old then
 * "→new". Dates, times and amounts are first turned into text by the two formatting helpers.
 * Instances come only from Create, and Insert resets the base-class parameter list before adding
 * its own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;


namespace Cloud.SalonFactory.Client.Data.DAO
{

    /// <summary>
    /// 業務履歴テーブルへのアクセスを管理するクラス
    /// </summary>
    public sealed class InternalFuncUseHistoryDao : AbstractDaoBase
    {
        /// <summary>
        /// Logger named after the declaring type, found by reflection rather than a typeof literal.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// コンストラクタ（隠蔽）
        /// </summary>
        private InternalFuncUseHistoryDao() : base() { }


        /// <summary>
        /// インスタンス生成
        /// </summary>
        /// <returns>インスタンス</returns>
        public static InternalFuncUseHistoryDao Create()
        {
            return new InternalFuncUseHistoryDao();
        }


        /// <summary>
        /// 新規データ登録
        /// </summary>
        /// <param name="dto">データ</param>
        /// <returns>true:登録成功   false:登録失敗</returns>
        public Boolean Insert(InternalFuncUseHistory dto)
        {
            // Clears parameters left over from any earlier call on this instance before new ones
            // are added.
            InitializeParameter();

            // The new row ID is stored on the caller's dto before it is bound, so the caller can
            // read the ID after the call.
            dto.RowID = GetNewRowID();
            AddParameter("?FuncKind", dto.FuncUseKind.FuncKind.Kind);
            AddParameter("?OperationKind", dto.FuncUseKind.OperationKind.Kind);
            AddParameter("?MailContents", dto.MailContents);
            AddParameter("?RowID", dto.RowID);

            // Reports success only when the procedure call returns exactly 1; any other count
            // gives false.
            return (ExecuteProcedure(StoreProcedure.InternalFuncUseHistoryInsert, 1) == 1);
        }

        #region === メール用文字列作成 ===
        /*******************************/
        /* メール文字列                */
        /*******************************/
        /// <summary>
        /// ■メール用文字列の取得（利用者ログオフ）
        /// </summary>
        public string GetMainMailDetail(string userName)
        {
            // Produces "利用者：", a newline, then the user name indented by one full-width space.
            return GetFormatedContent("利用者", GetFormatedValue(userName));
        }

        /// <summary>
        /// ■メール用文字列の取得（予約）
        /// </summary>
        public string GetReserveMailDetail(Reserve reserve)
        {
            // An empty employee name is replaced by "不明：" plus the employee code, so the 担当 line
            // always names someone.
            String employeeName = (reserve.EmployeeName.ToString() == "" ? "不明：" + reserve.EmployeeCode : reserve.EmployeeName.ToString());

            return GetFormatedContent("予約番号", GetFormatedValue(reserve.ReserveNumber)) + Environment.NewLine + 
                   GetFormatedContent("顧客名", GetFormatedValue(reserve.Customer.Name.ToString())) + Environment.NewLine + 
                   GetFormatedContent("予約日時", GetFormatedValue(GetFormatedDateTimeText(reserve.ReserveDate, reserve.StartTime))) + Environment.NewLine + 
                   GetFormatedContent("担当", GetFormatedValue(employeeName));
        }

        /// <summary>
        /// ■メール用文字列の取得（来店処理）
        /// </summary>
        public string GetComingShopMailDetail(Slip slip)
        {
            // Customer name and visit date/time only; the slip number is added by
            // GetSlipMailDetail.
            return GetFormatedContent("顧客名", GetFormatedValue(slip.Customer.Name.ToString())) + Environment.NewLine + 
                   GetFormatedContent("来店日時", GetFormatedValue(GetFormatedDateTimeText(slip.InDate, slip.InTime)));
        }


        /// <summary>
        /// ■メール用文字列の取得（伝票）
        /// </summary>
        public string GetSlipMailDetail(Slip slip)
        {
            return GetFormatedContent("伝票番号", GetFormatedValue(slip.SlipNumber)) + Environment.NewLine + 
                   GetFormatedContent("顧客名", GetFormatedValue(slip.Customer.Name.ToString())) + Environment.NewLine + 
                   GetFormatedContent("来店日時", GetFormatedValue(GetFormatedDateTimeText(slip.InDate, slip.InTime)));
        }

        /// <summary>
        /// ■メール用文字列の取得（領収書印刷）
        /// </summary>
        public string GetReceiptPrintMailDetail(Slip slip)
        {
            // The print count is the slip's ReceiptPrintNumber as stored; nothing is added to it
            // here.
            return GetFormatedContent("伝票番号", GetFormatedValue(slip.SlipNumber)) + Environment.NewLine + 
                   GetFormatedContent("回数", GetFormatedValue(slip.ReceiptPrintNumber.ToString()));
        }

        /// <summary>
        /// ■メール用文字列の取得（ポイント更新）
        /// </summary>
        public string GetPointUpdateMailDetail(int count)
        {
            return GetFormatedContent("件数", GetFormatedValue(count + "件"));
        }

        /// <summary>
        /// ■メール用文字列の取得（権限更新）
        /// </summary>
        public string GetAuthorizeUpdateMailDetail(IList users)
        {
            // Each user name is indented on its own line; an empty list leaves "対象：" followed by
            // an empty line.
            String detail = "";

            // The foreach casts every element to User, so a list holding any other type throws
            // InvalidCastException.
            foreach (User user in users)
            {
                if (detail != "")
                    detail += Environment.NewLine;
                detail += GetFormatedValue(user.UserName);
            }

            return GetFormatedContent("対象", detail);
        }

        /// <summary>
        /// ■メール用文字列の取得（利用者）
        /// </summary>
        public string GetUserMailDetail(User user, User oldUser)
        {
            // A new user (oldUser null) shows only the name, which is not passed through
            // GetFormatedValue; an update compares names and never prints a password, only a note
            // when the two differ.
            String employeeName = "利用者";

            if (oldUser == null)
            {
                return GetFormatedContent(employeeName, user.UserName);
            }
            else
            {
                String detail = GetCompareFormatedText(user.UserName, oldUser.UserName);
                if (user.UserPassword != oldUser.UserPassword)
                    detail += Environment.NewLine + GetFormatedValue("（パスワード変更あり）");
                return GetFormatedContent(employeeName, detail);
            }
        }

        /// <summary>
        /// ■メール用文字列の取得（メニュー：メニュー情報）
        /// </summary>
        public string GetMenuMailDetail(OperationKind operationKind, Menu menu, Menu oldMenu)
        {
            String detail = "";
            // With no previous menu, names are always listed; price and points follow only when
            // the operation kind is "001".
            if (oldMenu == null)
            {
                detail = GetFormatedContent("メニュー名", GetFormatedValue(menu.LongName)) + Environment.NewLine + 
                         GetFormatedContent("略称名", GetFormatedValue(menu.ShortName));

                if (operationKind.Kind != "001")
                    return detail;

                detail += Environment.NewLine + GetFormatedContent("単価", GetFormatedValue(GetCurrencyFomatedText(menu.UnitPrice)));
                // The point line depends on the point option, so mails for salons without points
                // never mention it.
                if (ResourceManager.Option.IsPointAvailable())
                    detail += Environment.NewLine + GetFormatedContent("ポイント", GetFormatedValue(menu.Point + "P"));

                return detail;
            }
            else
            {
                // With a previous menu, name, short name and price are always compared, and each
                // changed field shows old then "→new".
                detail = GetFormatedContent("メニュー名", GetCompareFormatedText(menu.LongName, oldMenu.LongName)) + Environment.NewLine + 
                         GetFormatedContent("略称名", GetCompareFormatedText(menu.ShortName, oldMenu.ShortName)) + Environment.NewLine + 
                         GetFormatedContent("単価", GetCompareFormatedText(GetCurrencyFomatedText(menu.UnitPrice), GetCurrencyFomatedText(oldMenu.UnitPrice)));

                if (ResourceManager.Option.IsPointAvailable())
                    detail += Environment.NewLine + GetFormatedContent("ポイント", GetCompareFormatedText(menu.Point + "P", oldMenu.Point + "P"));
            }
            
            return detail;
        }

        /// <summary>
        /// ■メール用文字列の取得（メニュー：メニュー分類情報）
        /// </summary>
        public string GetMenuMailDetail(OperationKind operationKind, CommonName com, CommonName old, Boolean commonNameOnly)
        {
            // When commonNameOnly is false, a note that the menus in the category were resumed too
            // is appended after the short-name block, unindented.
            String detail = commonNameOnly ? "" : Environment.NewLine + "（属するメニューも使用再開）";

            if (old == null)
            {
                return GetFormatedContent("分類名", GetFormatedValue(com.LongName)) + Environment.NewLine +
                       GetFormatedContent("略称名", GetFormatedValue(com.ShortName)) + detail;
            }
            else
            {
                return GetFormatedContent("分類名", GetCompareFormatedText(com.LongName, old.LongName)) + Environment.NewLine + 
                       GetFormatedContent("略称名", GetCompareFormatedText(com.ShortName, old.ShortName)) + detail;
            }
        }

        /// <summary>
        /// ■メール用文字列の取得（レジ開閉）
        /// </summary>
        public string GetDrawerMailDetail(string userName, RegisterInOutKind kind)
        {
            // The reason line uses the display name of the register in/out kind.
            return GetFormatedContent("利用者", GetFormatedValue(userName)) + Environment.NewLine + 
                   GetFormatedContent("理由", GetFormatedValue(kind.Name));
        }

        /// <summary>
        /// ■メール用文字列の取得（レジ準備）
        /// </summary>
        public string GetRegiPrepareMailDetail(RegisterCheck current, RegisterCheck old)
        {
            // Without a previous check, the current amount, date/time and staff are shown as plain
            // values; otherwise each field is compared with the old record.
            if (old == null)
            {
                return GetFormatedContent("準備金", GetFormatedValue(GetCurrencyFomatedText(current.PrepareMoney.Total))) + Environment.NewLine + 
                       GetFormatedContent("レジ準備日時", GetFormatedValue(GetFormatedDateTimeText(current.PrepareDate, current.PrepareTime))) + Environment.NewLine + 
                       GetFormatedContent("担当者", GetFormatedValue(current.PreEmployeeName.ToString()));
            }
            else
            {
                return GetFormatedContent("準備金", GetCompareFormatedText(GetCurrencyFomatedText(current.PrepareMoney.Total), GetCurrencyFomatedText(old.PrepareMoney.Total))) + Environment.NewLine + 
                       GetFormatedContent("レジ準備日時", GetCompareFormatedText(GetFormatedDateTimeText(current.PrepareDate, current.PrepareTime), GetFormatedDateTimeText(old.PrepareDate, old.PrepareTime))) + Environment.NewLine +
                       GetFormatedContent("担当者", GetCompareFormatedText(current.PreEmployeeName.ToString(), old.PreEmployeeName.ToString()));
            }
        }

        /// <summary>
        /// ■メール用文字列の取得（レジ締め）
        /// </summary>
        public string GetRegiCheckMailDetail(RegisterCheck current, RegisterCheck old)
        {
            // Same pattern as register preparation, over seven fields: period start and end,
            // sales, register amount, difference, confirmation date/time and staff.
            if (old == null)
            {
                return GetFormatedContent("期間開始日", GetFormatedValue(GetFormatedDateTimeText(current.CheckStartDate, current.CheckStartTime))) + Environment.NewLine + 
                       GetFormatedContent("期間終了日", GetFormatedValue(GetFormatedDateTimeText(current.CheckEndDate, current.CheckEndTime))) + Environment.NewLine + 
                       GetFormatedContent("売上金額", GetFormatedValue(GetCurrencyFomatedText(current.SalesMoney))) + Environment.NewLine + 
                       GetFormatedContent("レジ金額", GetFormatedValue(GetCurrencyFomatedText(current.RegisterMoney.Total))) + Environment.NewLine + 
                       GetFormatedContent("過不足金", GetFormatedValue(GetCurrencyFomatedText(current.DifferenceMoney))) + Environment.NewLine + 
                       GetFormatedContent("レジ締め日時", GetFormatedValue(GetFormatedDateTimeText(current.ConfirmDate, current.ConfirmTime))) + Environment.NewLine + 
                       GetFormatedContent("担当者", GetFormatedValue(current.EmployeeName.ToString()));
            }
            else
            {
                return GetFormatedContent("期間開始日", GetCompareFormatedText(GetFormatedDateTimeText(current.CheckStartDate, current.CheckStartTime), GetFormatedDateTimeText(old.CheckStartDate, old.CheckStartTime))) + Environment.NewLine + 
                       GetFormatedContent("期間終了日", GetCompareFormatedText(GetFormatedDateTimeText(current.CheckEndDate, current.CheckEndTime), GetFormatedDateTimeText(old.CheckEndDate, old.CheckEndTime))) + Environment.NewLine + 
                       GetFormatedContent("売上金額", GetCompareFormatedText(GetCurrencyFomatedText(current.SalesMoney), GetCurrencyFomatedText(old.SalesMoney))) + Environment.NewLine + 
                       GetFormatedContent("レジ金額", GetCompareFormatedText(GetCurrencyFomatedText(current.RegisterMoney.Total), GetCurrencyFomatedText(old.RegisterMoney.Total))) + Environment.NewLine + 
                       GetFormatedContent("過不足金", GetCompareFormatedText(GetCurrencyFomatedText(current.DifferenceMoney), GetCurrencyFomatedText(old.DifferenceMoney))) + Environment.NewLine + 
                       GetFormatedContent("レジ締め日時", GetCompareFormatedText(GetFormatedDateTimeText(current.ConfirmDate, current.ConfirmTime), GetFormatedDateTimeText(old.ConfirmDate, old.ConfirmTime))) + Environment.NewLine + 
                       GetFormatedContent("担当者", GetCompareFormatedText(current.EmployeeName.ToString(), old.EmployeeName.ToString()));
            }
        }

        /// <summary>
        /// ■メール用文字列の取得（環境設定）：単項目
        /// </summary>
        public string GetEnvironmentMailDetail(string userName, IList<Dictionary<string, string>> changeList)
        {
            // Each dictionary must hold "Title" and "Value" keys, or the indexers below throw
            // KeyNotFoundException.
            String detail = GetFormatedContent("利用者", GetFormatedValue(userName));

            StringBuilder sb = new StringBuilder();
            foreach (Dictionary<string, string> dic in changeList)
            {
                if (sb.Length > 0)
                    sb.Append(Environment.NewLine);

                // An empty Value prints only the title; otherwise the title is followed by an
                // indented "→value" line.
                if (dic["Value"] == "")
                    sb.Append(dic["Title"]);
                else
                    sb.Append(dic["Title"] + Environment.NewLine + GetFormatedValue("→" + dic["Value"]));
            }

            // The two newlines leave a blank line between the user block and the list of changes.
            return detail + Environment.NewLine + Environment.NewLine + sb.ToString();
        }

        /// <summary>
        /// ■メール用文字列の取得（環境設定）：複合項目
        /// </summary>
        public string GetRegiEnvironmentMailDetail(string userName, IList<Dictionary<string, string>> changeList)
        {
            // Builds the same layout as GetEnvironmentMailDetail: user block, blank line, then
            // each title with an optional indented "→value".
            String detail = GetFormatedContent("利用者", GetFormatedValue(userName));

            StringBuilder sb = new StringBuilder();
            foreach (Dictionary<string, string> dic in changeList)
            {
                if (sb.Length > 0)
                    sb.Append(Environment.NewLine);

                if (dic["Value"] == "")
                    sb.Append(dic["Title"]);
                else
                    sb.Append(dic["Title"] + Environment.NewLine + GetFormatedValue("→" + dic["Value"]));
            }

            return detail + Environment.NewLine + Environment.NewLine + sb.ToString();
        }

        // 内容整形
        private string GetFormatedContent(string title, string value)
        {
            // Title and value sit on separate lines; the value is expected to carry its own indent
            // from GetFormatedValue.
            return title + "：" + Environment.NewLine + value;
        }

        // 内容整形（変更前文字列 → 変更後文字列）
        private string GetCompareFormatedText(string current, string old)
        {
            if (current == old)
                return GetFormatedValue(current);
            else
                return GetFormatedValue(old + Environment.NewLine + "→" + current);
        }

        // 内容整形（値として）
        private string GetFormatedValue(string value)
        {
            // The indent is a full-width space, not an ASCII one.
            String indent = "　";

            // Turning "\r\n" into Environment.NewLine first lets the Contains and Split below find
            // line breaks on any platform; a null value throws here.
            value = value.Replace("\r\n", Environment.NewLine);

            // An empty string comes back as the indent alone.
            if (!value.Contains(Environment.NewLine))
                return indent + value;

            StringBuilder sb = new StringBuilder();
            String[] lines = value.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            foreach (String line in lines)
            {
                if (line != "")
                {
                    if (sb.Length > 0)
                        sb.Append(Environment.NewLine);
                    sb.Append(indent + line);
                }
            }

            return sb.ToString();
        }

        // 編集後日付＋時刻文字列の取得
        private string GetFormatedDateTimeText(DateTime date, Time time)
        {
            // Date text follows the current culture's short date pattern, joined to the time with
            // one space.
            return date.ToShortDateString() + " " + time.ToString("24:00");
        }

        // 編集後金額文字列の取得
        private string GetCurrencyFomatedText(decimal value)
        {
            // A fresh NumberFormatInfo has no currency symbol or decimals set here, so "C" gives
            // grouped whole numbers.
            System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.NumberFormatInfo();
            numberFormat.CurrencyDecimalDigits = 0;
            numberFormat.CurrencySymbol = string.Empty;
            // Pattern 1 puts a minus sign in front with no brackets, so -1500 becomes "-1,500円"
            // and 1500 becomes "1,500円".
            numberFormat.CurrencyNegativePattern = 1;

            return value.ToString("C", numberFormat) + "円";
        }
        #endregion

    }
}
