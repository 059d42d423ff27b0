/*
 * Holds the application-wide constants, shared colors, message texts and a few static helpers that
 * the rest of the client reads directly. Most members are compile-time constants or static
 * readonly values fixed when the type is initialized. USE_BINARY_REQUEST and MessageBoxCaption are
 * the only plain mutable static fields, so a change to either is seen by every later reader. The
 * nested structs only group related values and hold no instance state. GetNewSessionID produces a
 * random non-negative number as text, and DataPath makes sure its folder exists before returning
 * it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;

namespace Cloud.SalonFactory.Common.Sys
{
    public static class SalonFactoryCommon
    {
        public const string APPLICATION_NAME = "SalonFactory3";
        public const string TOOL_APPLICATION_NAME = "SalonFactory3 Tool";
        public const string SERVICE_NAME = "SalonFactory Server";
        public const string SERVER_DEFAULT_HOST = "203.0.113.10";
        public const int SERVER_DEFAULT_PORT = 36292;
        /// <summary>
        /// The trial port is one above the default port (36292 + 1 = 36293).
        /// </summary>
        public const int SERVER_TRIAL_PORT = 36293;
        public const string SERVER_DEFAULT_SMTP = "smtp.mailhost.example";

        public const string CUSTOMER_IMP_STOCK_FOLDER = @"C:\SalonFactory3\CustomerImp";
        public const string RESTORE_STOCK_FOLDER = @"C:\SalonFactory3\Restore";

        /// <summary>
        /// Each SERVER_ folder is an absolute Windows path with a fixed drive letter, while its DB_
        /// partner uses a forward-slash path.
        /// </summary>
        public const string SERVER_EXPORT_STOCK_FOLDER = @"C:\SalonFactory3\Export";
        public const string DB_EXPORT_STOCK_FOLDER = @"/home/salonfactory/export";
        public const string SERVER_BACKUP_STOCK_FOLDER = @"C:\SalonFactory3\Backup";
        public const string DB_BACKUP_STOCK_FOLDER = @"/home/salonfactory/backup";

        /// <summary>
        /// These begin with a backslash and have no trailing one, so they join directly onto a base
        /// path that has no trailing separator, such as DataPath, as in DataPath + WORK_FOLDER.
        /// </summary>
        public const string WORK_FOLDER = @"\work";
        public const string BACKUP_FOLDER = @"\backup";

        public const int MIN_MINUTE_UNIT = 5;
        
        /// <summary>
        /// トライアルの利用開始から日付制限したい時の見本
        /// （トライアルのサーバ側でタイムアウトを非常に長くするとタイムアウトしなくなる）
        /// </summary>
        public const int MAX_TRIAL_DAY = 61;

        /// <summary>
        /// The numbering has gaps, for example nothing is defined for 3 or 5, so the values cannot
        /// be assumed to be consecutive.
        /// </summary>
        public const int PROCEDURE_CUSTOMER_SEARCH = 1;
        public const int PROCEDURE_WARN_SEARCH = 2;
        public const int PROCEDURE_OPTION = 4;
        public const int PROCEDURE_RESERVE_TIME = 6;
        public const int PROCEDURE_APPLICANT_ADDRESS_UPDATE = 10;
        public const int PROCEDURE_MAIN = 11;
        public const int PROCEDURE_CUSTOMER_IMP_CHECKLIST = 12;
        public const int PROCEDURE_CUSTOMERIMP_UPLOAD = 13;
        public const int PROCEDURE_CUSTOMERIMP = 14;
        public const int PROCEDURE_FTP_USER_PASS = 15;
        public const int PROCEDURE_RESERVE_SEARCH = 16;
        public const int PROCEDURE_LATESTNUMBER_SEARCH = 17;
        public const int PROCEDURE_SLIP_SEARCH = 18;
        public const int PROCEDURE_REGISTER_CHECK_HISTORY_SEARCH = 19;
        public const int PROCEDURE_REGISTER_IN_OUT_HISOTRY_SEARCH = 20;
        public const int PROCEDURE_SLIP_CHARGE_JOURNAL = 21;
        public const int PROCEDURE_SLIP_DETAIL_JOURNAL = 22;
        public const int PROCEDURE_EXPORT_USER_DISPOSE = 23;
        public const int PROCEDURE_CUSTOMER_EXPORT = 24;
        public const int PROCEDURE_RESERVE_EXPORT = 25;
        public const int PROCEDURE_SLIP_EXPORT = 26;
        public const int PROCEDURE_REGISTER_CHECK_HISTORY_EXPORT = 27;
        public const int PROCEDURE_REGISTER_IN_OUT_HISOTRY_EXPORT = 28;
        public const int PROCEDURE_BACKUP = 29;
        public const int PROCEDURE_RESTORE = 30;
        public const int PROCEDURE_FUNCUSEHISTORY = 31;
        public const int PROCEDURE_REPORT_MAIL_SEND = 32;
        public const int PROCEDURE_DM_HISTORY_SEARCH = 33;
        public const int PROCEDURE_DM_MAIL_SEND_TEST = 34;
        public const int PROCEDURE_CROSS_ANALYZE = 35;
        public const int PROCEDURE_SLIP_REPORT = 36;
        public const int PROCEDURE_TIME_ZONE_ANALYZE = 37;
        public const int PROCEDURE_AGE_RANGE_ANALYZE = 38;
        public const int PROCEDURE_CUSTOMER_ANALYZE = 39;
        public const int PROCEDURE_ANALYZE_DM_LIST_SEARCH = 40;
        public const int PROCEDURE_CUSTOMER_ANALYZE_EXPORT = 41;
        public const int PROCEDURE_MENU_ANALYZE = 42;
        public const int PROCEDURE_MENU_DETAIL_ANALYZE = 43;
        public const int PROCEDURE_MENU_MARKET_BASKET = 44;
        public const int PROCEDURE_EMPLOYEE_ANALYZE = 45;
        public const int PROCEDURE_EMPLOYEE_DETAIL_ANALYZE = 46;
        public const int PROCEDURE_WEAK_POINT_ANALYZE = 47;

        /// <summary>
        /// This is a mutable static rather than a const, so it can be switched at run time and
        /// every reader sees the current value.
        /// </summary>
        public static bool USE_BINARY_REQUEST = true;

        /// <summary>
        /// NULL_DATE marks an empty date, and MIN_DATE is one day later, so the smallest real date
        /// never compares equal to the empty marker. MAX_DATE has no such offset.
        /// </summary>
        public static readonly DateTime NULL_DATE = DateTime.MinValue;
        public static readonly DateTime MIN_DATE = DateTime.MinValue.AddDays(1);
        public static readonly DateTime MAX_DATE = DateTime.MaxValue;

        public static readonly DateTime POINT_FREE_END_DATE = new DateTime(2009,6,30);

        public const string OPTIONID_STANDARD = "STD";
        public const string OPTIONID_LICENSE = "ADL";
        public const string OPTIONID_POINT = "PNT";
        public const string OPTIONID_POS = "RAR";
        public const string OPTIONID_EXPORT = "EXP";
        public const string OPTIONID_SCHEDULE = "SCH";
        /// <summary>
        /// プレミアムプランPremiumコース
        /// </summary>
        public const string OPTIONID_SERVERPLAN_PREMIUM = "SVP";
        /// <summary>
        /// プレミアムプランSuperPremiumコース
        /// </summary>
        public const string OPTIONID_SERVERPLAN_SUPERPREMIUM = "SVS";
        public const string OPTIONID_REPORT_MAIL = "RML";
        public const string OPTIONID_DM = "DMA";
        public const string OPTIONID_ANALYZE = "ANA";
        /// <summary>
        /// In .NET custom formats "/" is the culture's date separator and ":" its time separator,
        /// not literal characters, so under a culture whose separator is "-" DATE_FORMAT prints
        /// hyphens instead of slashes.
        /// </summary>
        public const string DATE_FORMAT = "yyyy/MM/dd";
        /// <summary>
        /// M and d are unpadded and 年, 月 and 日 are literal, so month 3 and day 7 give "3月7日". In
        /// the detail format "ddd" appends the culture's abbreviated day name.
        /// </summary>
        public const string DATE_LONG_FORMAT = "yyyy年M月d日";
        public const string DATE_LONG_DETAIL_FORMAT = "yyyy年M月d日(ddd)";
        public const string DATETIME_FORMAT = "yyyy/MM/dd HH:mm:ss";
        public const string DEVICE_WARN = "DVWR";
        public const string WARN_CONSISTENCE_RESERVE = "CSRS";
        public const string WARN_CONSISTENCE_SLIP = "CSSL";
        public const string NO_WARN = "XXXX";
        public static System.Text.Encoding DefaultEncoding
        {
            // Code page 932 is the Windows Shift_JIS encoding. GetEncoding is called on each
            // access, and the result is not cached here.
            get { return Encoding.GetEncoding(932); }
        }
        public static System.Text.Encoding DatabaseEncoding
        {
            // Code page 51932 is EUC-JP, which differs from DefaultEncoding, so bytes must be
            // decoded to a .NET string before they are re-encoded for the other side.
            get { return Encoding.GetEncoding(51932); }
        }
        public const string FUNC_INSERTED = "登録しました";
        public const string FUNC_UPDATED = "上書登録しました";
        public const string FUNC_DELETED = "削除しました";
        public const string FUNC_TURNED_ACTIVE = "使用再開しました";
        public const string FUNC_TURNED_DEACTIVE = "使用停止しました";
        /// <summary>
        /// Serves only as a container for constant texts and static builders and has no instance
        /// fields.
        /// </summary>
        public struct Messages
        {
            public const string WARNING_AUTHENTICATION
                = "店舗コードまたはパスワードが違います。";
            public const string WARNING_LICENSE
                = "ライセンスが足りません。他のＰＣで起動している場合は終了してください。";
            public const string WARNING_ROWID_UPDATE
                = "他のＰＣで変更されているため\n変更できません。\n\n選択元画面の「再表示」ボタンで\n最新の内容にしてから、\n再度、変更作業をしてください。";
            public const string WARNING_ROWID_DELETE
                = "他のＰＣで変更されているため\n削除できません。\n\n選択元画面の「再表示」ボタンで\n最新の内容にしてから、\n再度、削除作業をしてください。";
            public const string WARNING_USING
                = "他のデータで既に使用されているため、このデータを削除することはできません。";
            public const string WARNING_REG_USER
                = "本登録ユーザーとしてご利用になるには\r\nサロンファクトリーを再起動後\r\n再度ログインしてください。";
            public const string WARNING_DELETED_UPDATE_SHORT
                = "他のＰＣで削除されているため\n変更できません。";
            public const string WARNING_DELETED_DELETE_SHORT
                = "他のＰＣで削除されているため\n削除できません。";
            
            public const string ERROR_LOGIN
                = "ログインに失敗しました。";
            public const string ERROR_TIMEOUT
                = "タイムアウトが発生しました。ネットワークに接続されていることを確認してください。";
            public const string ERROR_SESSION
                = "ライセンスエラー！\r\n他のＰＣから強制ログインされました。\r\nライセンス数が不足しているため当アプリケーションは強制終了します。\r\n複数のＰＣから同時に利用する場合は、\r\nオプションの申込みよりライセンスの追加を行ってください。";
            public const string ERROR_LOADXML
                = "データの取得に失敗しました。";
            public const string ERROR_INSERT
                = "登録できませんでした。";
            public const string ERROR_UPDATE
                = "更新できませんでした。";
            public const string ERROR_DELETE
                = "削除できませんでした。";
            public const string ERROR_CONTRARY
                = "予期せぬエラーが発生しました。";
            public const string ERROR_APPLICATION_INITIALIZE
                = "アプリケーションを初期化できませんでした。\r\n再度、ログインし直してください。";
            public const string ERROR_USE_TOOL
                = "サロンファクトリーツールをご利用いただくにはサロンファクトリーより\r\nユーザー登録を行ってください";
            

            public const string QUESTION_DELETE
                = "使用しなくなったデータは\r\n使用停止ボタンをクリックし\r\n残しておかれることを推奨します。\r\n\r\n削除してもよろしいですか？\r\n（削除したデータは永遠に失われます。）";
            public const string QUESTION_CANCEL
                = "現在編集中の内容は破棄されます。\r\nよろしいですか？";
            public const string QUESTION_LICENSE
                = "ライセンスエラー！\r\n\r\n他のＰＣで使用している場合、ライセンスが足りませんので起動できません。\r\n\r\n他のＰＣで使用していない場合、前回の終了処理が正常に行われなかった可能性があります。\r\n強制的にログインしますか？\r\n\r\n";

            /// <summary>
            /// Builds the text by plain concatenation, and a null argument becomes an empty string.
            /// For example, codeName "コード" and target "顧客" give "指定したコードは、既に他の顧客で使用されています。".
            /// </summary>
            public static string GetWarningDuplicate(string codeName, string target)
            {
                return "指定した" + codeName + "は、既に他の" + target + "で使用されています。";
            }
            /// <summary>
            /// Uses the generic subject "このデータ" for callers that have no name for the item.
            /// </summary>
            public static string GetQuestionDelete(bool isUsed)
            {
                return GetQuestionDelete(isUsed, "このデータ");
            }
            /// <summary>
            /// Places one of two usage lines in front of QUESTION_DELETE, separated by a blank
            /// line. For isUsed true and dataName "X" the result begins
            /// "Xは、\r\n他のデータで既に使用されています。\r\n\r\n" and then continues with the full QUESTION_DELETE
            /// text.
            /// </summary>
            public static string GetQuestionDelete(bool isUsed, string dataName)
            {
                return (isUsed
                    ? dataName + "は、\r\n他のデータで既に使用されています。" 
                    : dataName + "は、\r\n他のデータでは使用されていません。") 
                    + "\r\n\r\n" + QUESTION_DELETE;
            }
        }
        /// <summary>
        /// Color is a value type, so each reader gets its own copy and cannot alter these shared
        /// values.
        /// </summary>
        public static readonly Color FORE_COLOR = Color.FromArgb(88, 37, 03);
        public static readonly Color FORE_COLOR_GRAY = Color.FromArgb(159, 135, 117);
        public static readonly Color FORE_COLOR_RED = Color.FromArgb(204, 00, 00);
        public static readonly Color FORE_COLOR_BLUE = Color.FromArgb(51, 102, 204);
        public static readonly Color FORE_COLOR_GREEN = Color.FromArgb(00, 102, 00);
        public static readonly Color FORE_COLOR_ORANGE = Color.FromArgb(255, 102, 00);
        public static readonly Color FORE_COLOR_BROWN = Color.FromArgb(136, 91, 00);
        /// <summary>
        /// Every reader shares this single Font instance, and Font is disposable, so disposing it
        /// anywhere leaves the shared object unusable for all.
        /// </summary>
        public static readonly Font EN_FONT = new Font("Verdana", (float)9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        public static readonly Color BACK_COLOR_GRAY = Color.FromArgb(245, 245, 245);
        public static readonly Color BACK_COLOR_RED = Color.FromArgb(247, 211, 221);
        public static readonly Color BACK_COLOR_RED_LIGHT = Color.FromArgb(252, 239, 242);
        public static readonly Color BACK_COLOR_BLUE = Color.FromArgb(235, 248, 252);
        public static readonly Color BACK_COLOR_GREEN = Color.FromArgb(216, 237, 203);
        public static readonly Color BACK_COLOR_SKIN = Color.FromArgb(251, 247, 226);
        public static readonly Color BACK_COLOR_SELECT = Color.FromArgb(250, 231, 236);
       
        /// <summary>
        /// MessageError reads this on every call, so assigning it changes the title of every later
        /// error box.
        /// </summary>
        public static string MessageBoxCaption = APPLICATION_NAME;
        
        /// <summary>
        /// Shows a modal error dialog with a single OK button and blocks the caller until the
        /// dialog is closed.
        /// </summary>
        public static void MessageError(string text)
        {
            MessageBox.Show(text, MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public struct Colors
        {
            /// <summary>
            /// Returns the brown text color when enabled is true and the gray one otherwise.
            /// </summary>
            public static Color TextColor(bool enabled)
            {
                return enabled ? Text_Enabled:Text_UnEnabled;
            }
            public static readonly Color Text_Enabled = SalonFactoryCommon.FORE_COLOR;
            public static readonly Color Text_UnEnabled = SalonFactoryCommon.FORE_COLOR_GRAY;
            /// <summary>
            /// Every cell-selected color below is initialized from BACK_COLOR_SELECT, so changing
            /// that field's definition changes all of them together.
            /// </summary>
            public static readonly Color CellUnSelected = Color.FromArgb(255, 255, 255);
            public static readonly Color Customer_CellSelected = SalonFactoryCommon.BACK_COLOR_SELECT;
            public static readonly Color Reserve_CellSelected = SalonFactoryCommon.BACK_COLOR_SELECT;
            public static readonly Color Shop_CellSelected = SalonFactoryCommon.BACK_COLOR_SELECT;
            public static readonly Color Employee_CellSelected = SalonFactoryCommon.BACK_COLOR_SELECT;
            public static readonly Color Menu_CellSelected = SalonFactoryCommon.BACK_COLOR_SELECT;
            public static readonly Color Slip_CellSelected = SalonFactoryCommon.BACK_COLOR_SELECT;
        }

        /// <summary>
        /// Placeholder tokens, each wrapped in a pair of %% markers. They are static readonly
        /// rather than const, so other assemblies read the value at run time instead of copying it
        /// at compile time.
        /// </summary>
        public struct MailReplaceText
        {
            public static readonly string EMPLOYEE = "%%担当者名%%";
            public static readonly string CUSTOMER_SURNAME_ONLY = "%%お客様名（姓のみ）%%";
            public static readonly string CUSTOMER_FIRSTNAME_ONLY = "%%お客様名（名のみ）%%";
            public static readonly string CUSTOMER_NAME = "%%お客様名（氏名）%%";
            public static readonly string RESERVE = "%%来店予定日%%";
            public static readonly string THANK_YOU = "%%来店日%%";
            public static readonly string INTERVAL = "%%前回来店日%%";
            public static readonly string FIRST = "%%初回来店日%%";
            public static readonly string BIRTHDAY = "%%お誕生日%%";
            public static readonly string SEND_DATE = "%%sendymd%%";
            public static readonly string SEND_TIME = "%%sendhhmm%%";
            public static readonly string SEND_DATE_YEAR = "%%送信年%%";
            public static readonly string SEND_DATE_MONTH = "%%送信月%%";
            public static readonly string SEND_DATE_DAY = "%%送信日%%";
        }

        public struct ToolTips
        {
            public const string MENU_OPTION = "オプション";
        }

        /// <summary>
        /// 新しいSessionIDを払い出す。
        /// </summary>
        public static string GetNewSessionID()
        {
            // Eight random bytes from the cryptographic generator fill exactly one 64-bit value.
            byte[] bytes = new byte[8];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }
            // Masking with long.MaxValue clears the sign bit, so the value is always between 0 and
            // 9223372036854775807. For example, bytes that read as -5 become 9223372036854775803.
            // The resulting text is 1 to 19 digits long and has no padding.
            long value = BitConverter.ToInt64(bytes, 0) & long.MaxValue;
            return value.ToString();
        }

        public static string DataPath
        {
            get
            {
                // Points to a fixed subfolder of the per-user roaming application data folder. The
                // existence check and creation run on every access, so each read touches the file
                // system. CreateDirectory also creates any missing parent folders, and if creation
                // fails the exception passes to the caller.
                string parent =
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                    + @"\CLOUD\SalonFactory";
                if (false == System.IO.Directory.Exists(parent))
                {
                    System.IO.Directory.CreateDirectory(parent);
                }
                return parent;
            }
        }


    }
}
