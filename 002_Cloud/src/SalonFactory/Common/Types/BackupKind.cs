using System;
using System.Text;
using System.Collections;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Common.Types
{
    /// <summary>
    /// バックアップ区分
    /// </summary>
    public sealed class BackupKind : AbstractKindBase
    {
        #region 定数定義
        public const string SHOP3 = "SHP";	                    // 店舗
		public const string HEAP_SESSION = "HSN";	            // セッション
		public const string SHOP_PLAN3 = "SPL";	                // 営業日情報
		public const string SHOP_TIME3 = "STM";	                // 営業日付
		public const string APPLICANT = "APL";	                // 申込
		public const string APPLICANT_ADDRESS = "APA";	        // 申込住所
		public const string USER = "USR";	                    // ユーザー
		public const string HOLIDAY = "HOL";	                // 定休日
		public const string OPTION_USE = "OPU";	                // オプション利用
		public const string MENU = "MNU";	                    // メニュー
		public const string RESERVE_MENU = "RMN";	            // 予約メニュー
		public const string CMMON_NAME = "CMN";	                // 選択項目
		public const string EMPLOYEE = "EMP";	                // 従業員
		public const string WORK_PLAN = "WPL";	                //勤務日情報
		public const string WORK_TIME = "WTM";	                //勤務日付
		public const string CUSTOMER = "CST";	                // 顧客
		public const string RESERVE = "RSV";	                // 予約
		public const string RESERVE_DETAIL = "RSD";	            // 予約明細
		public const string SLIP = "SLP";	                    // 売上
		public const string SLIP_MENU = "SLM";	                // 売上明細
        public const string SLIP_CHARGE = "SLC";                // 売上担当
		public const string POINT = "PNT";	                    // ポイント
		public const string INTERNAL_LATEST_NUMBER = "ILN";	    // 最終コード番号
		public const string RECEIPT_TEMP = "RCT";	            // レシートテンプレート
		public const string RECEIPT_TEMP_WORD = "RTW";	        // レシートテンプレート詳細
		public const string PREPARE_MONEY = "PPM";	            // 準備金
        public const string REGISTER = "RGS";                   // レジ
        public const string REGI_CHECK = "RGC";                 // レジ確認履歴
        public const string REGI_INOUT = "RIO";                 // ドロア開閉履歴
        public const string TEMP_CUSTOMER = "TMC";              // 一時顧客
        public const string WORK_PLAN_EMPLOYEE = "WPE";         // 勤務日従業員
        public const string REPORT_MAIL_ADDRESS = "RMA";        //*メール通知アドレス設定
        public const string REPORT_MAIL_SETTING = "RMS";        //*メール通知条件
        public const string REPORT_MAIL_SETTING_DETAIL = "RMD"; //*メール通知条件詳細	
        public const string DM_HISTORY = "DMH";                 // ＤＭ履歴
		public const string DM_HISTORY_DETAIL = "DHD";	        // ＤＭ履歴詳細
		public const string DM_MAIL_SETTING = "DMS";	        // ＤＭメール設定
		public const string DM_MAIL_SERVER_SETTING = "DSS";	    // ＤＭメールサーバ設定
		public const string DM_MAIL_TEMPLATE = "DMT";	        // ＤＭメールテンプレート

        public const string CUSTOMER_SEARCH = "CSS";	 // 顧客検索条件


        #endregion

        #region アクセッサ
        public static BackupKind None{
            get{return new BackupKind();}
        }
        public static BackupKind Shop3 {
			get {return new BackupKind(SHOP3);}
		}
        public static BackupKind Heap_Session {
			get {return new BackupKind(HEAP_SESSION);}
		}
        public static BackupKind ShopPlan3 {
			get {return new BackupKind(SHOP_PLAN3);}
		}
        public static BackupKind ShopTime3 {
			get {return new BackupKind(SHOP_TIME3);}
		}
        public static BackupKind User {
			get {return new BackupKind(USER);}
		}

        public static BackupKind Holiday {
			get {return new BackupKind(HOLIDAY);}
		}
        public static BackupKind OptionUse {
			get {return new BackupKind(OPTION_USE);}
		}
        public static BackupKind Menu {
			get {return new BackupKind(MENU);}
		}
        public static BackupKind ReserveMenu {
			get {return new BackupKind(RESERVE_MENU);}
		}
        public static BackupKind CommonName {
			get {return new BackupKind(CMMON_NAME);}
		}
        public static BackupKind Employee {
			get {return new BackupKind(EMPLOYEE);}
		}
        public static BackupKind WorkPlan {
			get {return new BackupKind(WORK_PLAN);}
		}
        public static BackupKind WorkTime {
			get {return new BackupKind(WORK_TIME);}
		}
        public static BackupKind Customer {
			get {return new BackupKind(CUSTOMER);}
		}
        public static BackupKind Reserve {
			get {return new BackupKind(RESERVE);}
		}
        public static BackupKind ReserveDetail {
			get {return new BackupKind(RESERVE_DETAIL);}
		}
        public static BackupKind Slip {
			get {return new BackupKind(SLIP);}
		}
        public static BackupKind SlipMenu {
			get {return new BackupKind(SLIP_MENU);}
		}
        public static BackupKind SlipCharge {
            get { return new BackupKind(SLIP_CHARGE); }
        }
        public static BackupKind Point {
			get {return new BackupKind(POINT);}
		}
        public static BackupKind Internal_LatestNumber {
			get {return new BackupKind(INTERNAL_LATEST_NUMBER);}
		}
        public static BackupKind ReceiptTemplate {
			get {return new BackupKind(RECEIPT_TEMP);}
		}
        public static BackupKind ReceiptTemplateWord {
			get {return new BackupKind(RECEIPT_TEMP_WORD);}
		}
        public static BackupKind PrepareMoney {
			get {return new BackupKind(PREPARE_MONEY);}
		}
        public static BackupKind Register {
			get {return new BackupKind(REGISTER);}
		}
        public static BackupKind RegisterCheck {
			get {return new BackupKind(REGI_CHECK);}
		}
        public static BackupKind RegisterInOut {
			get {return new BackupKind(REGI_INOUT);}
		}
        public static BackupKind TempCustomer {
            get { return new BackupKind(TEMP_CUSTOMER); }
        }
        public static BackupKind WorkPlanEmployee {
            get { return new BackupKind(WORK_PLAN_EMPLOYEE); }
        }
        public static BackupKind ReportMailAddress {
            get { return new BackupKind(REPORT_MAIL_ADDRESS); }
        }
        public static BackupKind ReportMailSetting
        {
            get { return new BackupKind(REPORT_MAIL_SETTING); }
        }
        public static BackupKind ReportMailSettingDetail {
            get { return new BackupKind(REPORT_MAIL_SETTING_DETAIL); }
        }
        public static BackupKind DMHistory {
			get {return new BackupKind(DM_HISTORY);}
		}
        public static BackupKind DMHistoryDetail {
			get {return new BackupKind(DM_HISTORY_DETAIL);}
		}
        public static BackupKind DMMailSetting {
			get {return new BackupKind(DM_MAIL_SETTING);}
		}
        public static BackupKind DMMailServerSetting {
			get {return new BackupKind(DM_MAIL_SERVER_SETTING);}
		}
        public static BackupKind DMMailTemplate {
			get {return new BackupKind(DM_MAIL_TEMPLATE);}
		}
        public static BackupKind CustomerSearch {
            get { return new BackupKind(CUSTOMER_SEARCH); }
        }

        #endregion

		public BackupKind(){;}
        
		public BackupKind(string kind):base(kind){}

        #region アクセッサ
        public static System.Collections.Generic.IList<BackupKind> BackupKinds {
            get {
                System.Collections.Generic.IList<BackupKind> list = new System.Collections.Generic.List<BackupKind>();
                list.Add(BackupKind.Shop3);
                list.Add(BackupKind.ShopPlan3);
                list.Add(BackupKind.ShopTime3);
                list.Add(BackupKind.User);
                list.Add(BackupKind.Holiday);
                list.Add(BackupKind.Menu);
                list.Add(BackupKind.ReserveMenu);
                list.Add(BackupKind.CommonName);
                list.Add(BackupKind.Employee);
                list.Add(BackupKind.WorkPlan);
                list.Add(BackupKind.WorkTime);
                list.Add(BackupKind.Customer);
                list.Add(BackupKind.Reserve);
                list.Add(BackupKind.ReserveDetail);
                list.Add(BackupKind.Slip);
                list.Add(BackupKind.SlipMenu);
                list.Add(BackupKind.SlipCharge);
                list.Add(BackupKind.Point);
                list.Add(BackupKind.Internal_LatestNumber);
                list.Add(BackupKind.ReceiptTemplate);
                list.Add(BackupKind.ReceiptTemplateWord);
                list.Add(BackupKind.PrepareMoney);
                list.Add(BackupKind.Register);
                list.Add(BackupKind.RegisterCheck);
                list.Add(BackupKind.RegisterInOut);
                list.Add(BackupKind.WorkPlanEmployee);
                list.Add(BackupKind.ReportMailAddress);
                list.Add(BackupKind.ReportMailSetting);
                list.Add(BackupKind.ReportMailSettingDetail);
                list.Add(BackupKind.DMHistory);
                list.Add(BackupKind.DMHistoryDetail);
                list.Add(BackupKind.DMMailSetting);
                list.Add(BackupKind.DMMailServerSetting);
                list.Add(BackupKind.DMMailTemplate);
                list.Add(BackupKind.CustomerSearch);
                return list;
            }
        }

        /// <summary>
        /// リストア処理内（削除）で扱う処理区分一覧を取得する
        /// </summary>
        public static System.Collections.Generic.IList<BackupKind> GetRestoreDeleteKinds()
        {
            System.Collections.Generic.IList<BackupKind> list = new System.Collections.Generic.List<BackupKind>();
            //（処理順に意識）
            list.Add(BackupKind.Shop3);
            list.Add(BackupKind.Heap_Session);
            list.Add(BackupKind.ShopPlan3);
            list.Add(BackupKind.ShopTime3);
            list.Add(BackupKind.User);
            list.Add(BackupKind.Holiday);
            list.Add(BackupKind.Menu);
            list.Add(BackupKind.ReserveMenu);
            list.Add(BackupKind.CommonName);
            list.Add(BackupKind.Employee);
            list.Add(BackupKind.WorkPlan);
            list.Add(BackupKind.WorkTime);
            list.Add(BackupKind.Customer);
            list.Add(BackupKind.Reserve);
            list.Add(BackupKind.ReserveDetail);
            list.Add(BackupKind.Slip);
            list.Add(BackupKind.SlipMenu);
            list.Add(BackupKind.SlipCharge);
            list.Add(BackupKind.Point);
            list.Add(BackupKind.Internal_LatestNumber);
            list.Add(BackupKind.ReceiptTemplate);
            list.Add(BackupKind.ReceiptTemplateWord);
            list.Add(BackupKind.PrepareMoney);
            list.Add(BackupKind.Register);
            list.Add(BackupKind.RegisterCheck);
            list.Add(BackupKind.RegisterInOut);
            list.Add(BackupKind.TempCustomer);
            list.Add(BackupKind.WorkPlanEmployee);
            list.Add(BackupKind.ReportMailAddress);
            list.Add(BackupKind.ReportMailSetting);
            list.Add(BackupKind.ReportMailSettingDetail);
            list.Add(BackupKind.DMHistory);
            list.Add(BackupKind.DMHistoryDetail);
            list.Add(BackupKind.DMMailSetting);
            list.Add(BackupKind.DMMailServerSetting);
            list.Add(BackupKind.DMMailTemplate);
            list.Add(BackupKind.CustomerSearch);
            return list;
        }

        /// <summary>
        /// リストア処理内（挿入）で扱う処理区分一覧を取得する
        /// </summary>
        public static HashtableList GetRestoreInsertKinds()
        {
            HashtableList list = new HashtableList();
            //前準備処理
            list.Add(ShopPlan3.TableName, null);
            list.Add(ShopTime3.TableName, null);
            list.Add(User.TableName, null);
            list.Add(Holiday.TableName, null);
            list.Add(Menu.TableName, null);
            list.Add(ReserveMenu.TableName, null);
            list.Add(CommonName.TableName, null);
            list.Add(Employee.TableName, null);
            list.Add(WorkPlan.TableName, null);
            list.Add(WorkTime.TableName, null);
            list.Add(Customer.TableName, null);
            list.Add(Reserve.TableName, null);
            list.Add(ReserveDetail.TableName, null);
            list.Add(Slip.TableName, null);
            list.Add(SlipMenu.TableName, null);
            list.Add(SlipCharge.TableName, null);
            list.Add(Point.TableName, null);
            list.Add(Internal_LatestNumber.TableName, null);
            list.Add(ReceiptTemplate.TableName, null);
            list.Add(ReceiptTemplateWord.TableName, null);
            list.Add(PrepareMoney.TableName, null);
            list.Add(Register.TableName, null);
            list.Add(RegisterCheck.TableName, null);
            list.Add(RegisterInOut.TableName, null);
            list.Add(WorkPlanEmployee.TableName, null);
            list.Add(ReportMailAddress.TableName, null);
            list.Add(ReportMailSetting.TableName, null);
            list.Add(ReportMailSettingDetail.TableName, null);
            list.Add(DMHistory.TableName, null);
            list.Add(DMHistoryDetail.TableName, null);
            list.Add(DMMailSetting.TableName, null);
            list.Add(DMMailServerSetting.TableName, null);
            list.Add(DMMailTemplate.TableName, null);
            list.Add(CustomerSearch.TableName, null);
            //最終処理
            list.Add(Shop3.TableName, null);
            return list;
        }

        public string TableName {
			get {
                string ret;
                switch (kind)
                {
                    case SHOP3:	            ret= "Shop3";break;
                    case HEAP_SESSION:	    ret= "Heap_Session";break;
                    case SHOP_PLAN3:	    ret= "ShopPlan3";break;
                    case SHOP_TIME3:	    ret= "ShopTime3";break;
                    case APPLICANT:	        ret= "Applicant";break;
                    case APPLICANT_ADDRESS:	ret= "ApplicantAddress";break;
                    case USER:	            ret= "User";break;
                    case HOLIDAY:	        ret= "Holiday";break;
                    case OPTION_USE:	    ret= "OptionUse";break;
                    case MENU:	            ret= "Menu";break;
                    case RESERVE_MENU:	    ret= "ReserveMenu";break;
                    case CMMON_NAME:	    ret= "CommonName";break;
                    case EMPLOYEE:	        ret= "Employee";break;
                    case WORK_PLAN:	        ret= "WorkPlan";break;
                    case WORK_TIME:	        ret= "WorkTime";break;
                    case CUSTOMER:	        ret= "Customer";break;
                    case RESERVE:	        ret= "Reserve";break;
                    case RESERVE_DETAIL:	ret= "ReserveDetail";break;
                    case SLIP:	            ret= "Slip";break;
                    case SLIP_MENU:	        ret= "SlipMenu";break;
                    case SLIP_CHARGE:       ret = "SlipCharge";break;
                    case POINT:	            ret= "Point";break;
                    case INTERNAL_LATEST_NUMBER:	ret= "Internal_LatestNumber";break;
                    case RECEIPT_TEMP:	        ret= "ReceiptTemplate";break;
                    case RECEIPT_TEMP_WORD:	    ret= "ReceiptTemplateWord";break;
                    case PREPARE_MONEY:	        ret= "PrepareMoney";break;
                    case REGISTER:	            ret= "Register";break;
                    case REGI_CHECK:	        ret= "RegisterCheck";break;
                    case REGI_INOUT:	        ret= "RegisterInOut";break;
                    case TEMP_CUSTOMER:	        ret= "TempCustomer";break;
                    case WORK_PLAN_EMPLOYEE:	ret= "WorkPlanEmployee";break;
                    case REPORT_MAIL_ADDRESS:ret = "ReportMailAddress";break;
                    case REPORT_MAIL_SETTING:ret = "ReportMailSetting";break;
                    case REPORT_MAIL_SETTING_DETAIL:ret = "ReportMailSettingDetail";break;
                    case DM_HISTORY:	        ret= "DMHistory";break;
                    case DM_HISTORY_DETAIL:	    ret= "DMHistoryDetail";break;
                    case DM_MAIL_SETTING:	    ret= "DMMailSetting";break;
                    case DM_MAIL_SERVER_SETTING:ret= "DMMailServerSetting";break;
                    case DM_MAIL_TEMPLATE:	    ret= "DMMailTemplate";break;
                    case CUSTOMER_SEARCH:       ret = "CustomerSearch"; break;
                    default: logger.Warn("不正なバックアップ区分:" + kind); ret = "？";break;
                }
                return ret;
			}
		}

		public string Name {
			get {
                string ret;
                switch (kind)
                {
                    case SHOP3:	            ret= "店舗";break;
                    case HEAP_SESSION:	    ret= "セッション";break;
                    case SHOP_PLAN3:	    ret= "店舗予定";break;
                    case SHOP_TIME3:	    ret= "店舗時間";break;
                    case APPLICANT:	        ret= "申込";break;
                    case APPLICANT_ADDRESS:	ret= "申込住所";break;
                    case USER:	            ret= "利用者";break;
                    case HOLIDAY:	        ret= "定休日";break;
                    case OPTION_USE:	    ret= "オプション利用";break;
                    case MENU:	            ret= "メニュー";break;
                    case RESERVE_MENU:	    ret= "予約メニュー";break;
                    case CMMON_NAME:	    ret= "選択項目";break;
                    case EMPLOYEE:	        ret= "スタッフ";break;
                    case WORK_PLAN:	        ret= "スタッフ予定";break;
                    case WORK_TIME:	        ret= "スタッフ時間";break;
                    case CUSTOMER:	        ret= "顧客";break;
                    case RESERVE:	        ret= "予約";break;
                    case RESERVE_DETAIL:	ret= "予約明細";break;
                    case SLIP:	            ret= "売上";break;
                    case SLIP_MENU:	        ret= "売上明細";break;
                    case SLIP_CHARGE:       ret = "売上担当"; break;
                    case POINT:	            ret= "ポイント";break;
                    case INTERNAL_LATEST_NUMBER:	ret= "最終コード番号";break;
                    case RECEIPT_TEMP:	        ret= "レシートテンプレート";break;
                    case RECEIPT_TEMP_WORD:	    ret= "レシートテンプレート詳細";break;
                    case PREPARE_MONEY:	        ret= "準備金";break;
                    case REGISTER:	            ret= "レジ";break;
                    case REGI_CHECK:	        ret= "レジ確認履歴";break;
                    case REGI_INOUT:	        ret= "ドロア開閉履歴";break;
                    case TEMP_CUSTOMER:	        ret= "一時顧客";break;
                    case WORK_PLAN_EMPLOYEE:	ret= "勤務予定従業員";break;
                    case REPORT_MAIL_ADDRESS:ret = "メール通知アドレス設定"; break;
                    case REPORT_MAIL_SETTING:ret = "メール通知条件"; break;
                    case REPORT_MAIL_SETTING_DETAIL:ret = "メール通知条件詳細"; break;
                    case DM_HISTORY:	        ret= "ＤＭ履歴";break;
                    case DM_HISTORY_DETAIL:	    ret= "ＤＭ履歴詳細";break;
                    case DM_MAIL_SETTING:	    ret= "ＤＭメール設定";break;
                    case DM_MAIL_SERVER_SETTING:ret= "ＤＭメールサーバ設定";break;
                    case DM_MAIL_TEMPLATE:	    ret= "ＤＭメールテンプレート";break;
                    case CUSTOMER_SEARCH:       ret = "顧客検索条件"; break;
                    default: logger.Warn("不正なバックアップ区分:" + kind);ret = "？";break;
                }

                return ret;
           }
		}

        public string FileTag
        {
			get {
                string ret;
                switch (kind)
                { 
                    case SHOP3:             ret = "bakshp_"; break;
                    case HEAP_SESSION:      ret = "bakhsn_"; break;
                    case SHOP_PLAN3:        ret = "bakspl_"; break;
                    case SHOP_TIME3:        ret = "bakstm_"; break;
                    case APPLICANT:         ret = "bakapl_"; break;
                    case APPLICANT_ADDRESS: ret = "bakapa_"; break;
                    case USER:              ret = "bakusr_"; break;
                    case HOLIDAY:           ret = "bakhol_"; break;
                    case OPTION_USE:        ret = "bakopu_"; break;
                    case MENU:              ret = "bakmnu_"; break;
                    case RESERVE_MENU:      ret = "bakrmn_"; break;
                    case CMMON_NAME:        ret = "bakcmn_"; break;
                    case EMPLOYEE:          ret = "bakemp_"; break;
                    case WORK_PLAN:         ret = "bakwpl_"; break;
                    case WORK_TIME:         ret = "bakwtm_"; break;
                    case CUSTOMER:          ret = "bakcst_"; break;
                    case RESERVE:           ret = "bakrsv_"; break;
                    case RESERVE_DETAIL:    ret = "bakrsd_"; break;
                    case SLIP:              ret = "bakslp_"; break;
                    case SLIP_MENU:         ret = "bakslm_";break;
                    case SLIP_CHARGE:       ret = "bakslc_";break;
                    case POINT:             ret = "bakpnt_"; break;
                    case INTERNAL_LATEST_NUMBER:   ret = "bakiln_"; break;
                    case RECEIPT_TEMP:      ret = "bakrct_"; break;
                    case RECEIPT_TEMP_WORD:ret = "bakrtw_"; break;
                    case PREPARE_MONEY:     ret = "bakppm_"; break;
                    case REGISTER:          ret = "bakrgs_"; break;
                    case REGI_CHECK:        ret = "bakrgc_"; break;
                    case REGI_INOUT:        ret = "bakrio_"; break;
                    case TEMP_CUSTOMER:     ret = "baktmc_"; break;
                    case WORK_PLAN_EMPLOYEE:ret = "bakwpe_"; break;
                    case REPORT_MAIL_ADDRESS:ret = "bakrma_"; break;
                    case REPORT_MAIL_SETTING:ret = "bakrms_"; break;
                    case REPORT_MAIL_SETTING_DETAIL:ret = "bakrmd_"; break;
                    case DM_HISTORY:        ret = "bakdmh_"; break;
                    case DM_HISTORY_DETAIL: ret = "bakdhd_"; break;
                    case DM_MAIL_SETTING:   ret = "bakdms_"; break;
                    case DM_MAIL_SERVER_SETTING:ret = "bakdss_"; break;
                    case DM_MAIL_TEMPLATE:  ret = "bakdmt_"; break;
                    case CUSTOMER_SEARCH:   ret = "bakcss_"; break;
                    default: logger.Warn("不正なバックアップ区分:" + kind);ret = "？";break;
                }
                return ret;
			}
		}

        public BackupKind Clone()
        {
            return new BackupKind(kind);
        }
		#endregion

	}

#if true
    /// <summary>
    /// メイン画面パネルの表示権限フラグクラス
    /// </summary>
    public class MainPanelAuthorizeFlag
    
    {
        public const int FLAG_LENGTH = 100;

        public const string DEFAULT_FLAG =
            "0000000000100000000010000000001000000000100000000000000000000000000000000000000000000000000000000000";

        public const string ADMIN_FLAG =
            "1111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111";

        //parentIndex
        public const int CARENDAR_ALL = 10;
        public const int RESERVE_ALL = 20;
        public const int COMINGSHOP_ALL = 30;
        public const int SLIP_ALL = 40;
       
        private char[] flags;

        public static MainPanelAuthorizeFlag Default
        {
            get { return new MainPanelAuthorizeFlag(DEFAULT_FLAG); }
        }

        public static MainPanelAuthorizeFlag Admin
        {
            get { return new MainPanelAuthorizeFlag(ADMIN_FLAG); }
        }

        public MainPanelAuthorizeFlag(string mainPanelAuthorizeFlag)
        {
            if (string.IsNullOrEmpty(mainPanelAuthorizeFlag)) mainPanelAuthorizeFlag = "0".PadLeft(FLAG_LENGTH, '0');

            flags = mainPanelAuthorizeFlag.ToCharArray();
        }

        public MainPanelAuthorizeFlag()
            : this("")
        {
        }

        /// <summary>
        /// 存在可
        /// </summary>
        public void SetAble(int index)
        {
            flags[index] = '1'; 
        }

        /// <summary>
        /// 存在不可
        /// </summary>
        public void SetDisable(int index)
        {
            flags[index] = '0';
        }

        /// <summary>
        /// 存在可か？
        /// </summary>
        public bool IsAble(int index)
        {
            return (flags[index] == '1');
        }

        /// <summary>
        /// メイン画面パネルの表示権限フラグ
        /// </summary>
        public string GetMainPanelAuthorizeFlag()
        {
            System.Text.StringBuilder sb = new StringBuilder();
            foreach (char flag in flags)
            {
                sb.Append(flag);
            }
            return sb.ToString();
        }

        /// <summary>
        /// メイン画面パネルの表示権限フラグ
        /// </summary>
        public override string ToString()
        {
            return GetMainPanelAuthorizeFlag();
        }
        #region staticメソッド
        /// <summary>
        /// サブグループのインデックス配列を返す
        /// </summary>
        public static int[] GetSubGroup(int index)
        {
            switch (index)
            {
                case CARENDAR_ALL: return new int[] { };
                case RESERVE_ALL: return new int[] { };
                case COMINGSHOP_ALL: return new int[] { };
                case SLIP_ALL: return new int[] { };
                default: return null;     //存在不可判定に使うため、int[]をnullにしている。
            }
        }

        /// <summary>
        /// parengIndexを返す
        /// </summary>
        public static int GetParentIndex(int index)
        {
            switch (index)
            {
                case CARENDAR_ALL: return CARENDAR_ALL;
                case RESERVE_ALL: return RESERVE_ALL;
                case COMINGSHOP_ALL: return COMINGSHOP_ALL;
                case SLIP_ALL: return SLIP_ALL;
                default: return -1;
            }
        }
        /// <summary>
        /// フラグ名称を返す
        /// </summary>
        public static string GetName(int index)
        {
            switch (index)
            {
                case CARENDAR_ALL: return "カレンダーパネル";
                case RESERVE_ALL: return "予約状況パネル";
                case COMINGSHOP_ALL: return "来店状況パネル";
                case SLIP_ALL: return "売上状況パネル";
                default: return "";
            }
        }
        #endregion

        #region 自動生成オブジェクトクローンメソッド
        /// <summary>
        ///  クローン（自動生成メソッド）
        /// </summary>
        public MainPanelAuthorizeFlag Clone()
        {
            return new MainPanelAuthorizeFlag(this.ToString());
        }
        #endregion
      
    }
#endif

    public sealed class ImageKind : AbstractKindExBase
    {
        //イメージ区分
        private const string NEW = "N";
        private const string CAMPAIGN = "C";

        public static ImageKind None
        {
            get { return new ImageKind(""); }
        }

        public static ImageKind New
        {
            get { return new ImageKind(NEW); }
        }

        public static ImageKind Campaign
        {
            get { return new ImageKind(CAMPAIGN); }
        }

        private ImageKind()
        {
        }

        private ImageKind(string kind):base(kind)
        {
        }

        public bool IsNew()
        {
            return kind == NEW;
        }

        public bool IsCampaign()
        {
            return kind == CAMPAIGN;
        }

        #region 自動生成オブジェクトクローンメソッド
        /// <summary>
        ///  クローン（自動生成メソッド）
        /// </summary>
        public ImageKind Clone()
        {
            return new ImageKind(this.kind);
        }
        #endregion
    }

    public sealed class AttentionKind : AbstractKindExBase
    {
        //注目区分
        private const string NORMAL = "";
        private const string ATTENTION = "A";

        public static AttentionKind Normal
        {
            get { return new AttentionKind(NORMAL); }
        }

        public static AttentionKind Attention
        {
            get { return new AttentionKind(ATTENTION); }
        }

        private AttentionKind()
        {
        }

        private AttentionKind(string kind):base(kind)
        {
        }

        public string Name
        {
			get {
                return (kind == "") ? "なし" : "あり";
            }
		}
        
        public bool IsNormal()
        {
            return kind == NORMAL;
        }

        public bool IsAttention()
        {
            return kind == ATTENTION;
        }

        public void SetNormal()
        {
            kind = NORMAL;
        }

        public void SetAttention()
        {
            kind = ATTENTION;
        }

        protected override bool IsTrue()
        {
            return IsAttention();
        }

        #region 自動生成オブジェクトクローンメソッド
        /// <summary>
        ///  クローン（自動生成メソッド）
        /// </summary>
        public AttentionKind Clone()
        {
            return new AttentionKind(this.kind);
        }
        #endregion
    }

    public sealed class MultiDate
    {
        private MultiDateKind kind;
        private int year;
        private int month;
        private int day;

        public static MultiDate None
        {
            get { return new MultiDate();}
        }

        public MultiDate(MultiDateKind kind,int year,int month,int day)
        {
            this.kind = kind;
            this.year = year;
            this.month = month;
            this.day = day;
        }

        public MultiDate(DateTime date)
        {
            this.kind = MultiDateKind.YearMonthDay;
            this.year = date.Year;
            this.month = date.Month;
            this.day = date.Day;
        }

        public MultiDate()
        {
            this.kind = MultiDateKind.None;
            this.year = 0;
            this.month = 0;
            this.day = 0;
        }

        public MultiDateKind Kind
        {
            get { return kind; }
            set { kind = value; }
        }

        public int Year
        {
            get
            {
                return (kind.ToInt() >= 4 ? year : 0);
            }
            set { year = value; }
        }

        public int Month
        {
            get
            {
                return (kind.ToInt() % 4 >= 2 ? month : 0);
            }
            set { month = value; }
        }

        public int Day
        {
            get
            {
                return (kind.ToInt() % 2 >= 1 ? day : 0);
            }
            set { day = value; }
        }

        public override string ToString()
        {
            string ret = "";
            
            if (kind.ToInt() == 0)
                return ret;
			
            //年
			if(kind.ToInt() < 4){
				ret += "----/";
			}else {
				ret += year + "/";
			}
			//月
			if(kind.ToInt() % 4 < 2){
				ret += "--/";
			}else {
				ret += month.ToString("00") + "/";
			}
			//日
			if(kind.ToInt() % 2 < 1){
				ret += "--";
			}else{
				ret += day.ToString("00");
			}
			return ret;
        }

        public String ToLongString()
        {
            string ret = "";
            
            if (kind.ToInt() == 0)
                return ret;
			
            //年
			if(kind.ToInt() < 4){
				ret += "";
			}else {
				ret += year + "年";
			}
			//月
			if(kind.ToInt() % 4 < 2){
				ret += "";
			}else {
                ret += month.ToString("0") + "月";
			}
			//日
			if(kind.ToInt() % 2 < 1){
				ret += "";
			}else{
                ret += day.ToString("0") + "日";
			}
			return ret;

        }

        #region 自動生成オブジェクトクローンメソッド
        /// <summary>
        ///  クローン（自動生成メソッド）
        /// </summary>
        public MultiDate Clone()
        {
            MultiDate multiDate = new MultiDate();
            multiDate.Kind = kind;
            multiDate.Year = year;
            multiDate.Month = month;
            multiDate.Day = day;
            return multiDate;
        }
        #endregion

        public DateTime ToDate()
        {
            if (kind.Kind == MultiDateKind.YearMonthDay.Kind)
                return new DateTime(Math.Max(year, 1), Math.Max(month, 1), Math.Max(day, 1));
            else
                return SalonFactoryCommon.NULL_DATE;
        }

        public DateTime CreateMinDate()
        {
            if (kind.ToInt() == 0)
                return new DateTime();
			
            int l_year  = 0;
			int l_month = 0;
			int l_day   = 0;

			if(kind.ToInt() < 4){
                if (Month == 2 && Day == 29)
                {
                    l_year = 4;
                }
                else
                {
                    l_year = 1;
                }
			}else {
                l_year = Year;
			}
			if(kind.ToInt() % 4 < 2){
				l_month = 1;
			}else {
				l_month = Month;
			}
            if (kind.ToInt() % 2 < 1)
            {
				l_day = 1;
			}else{
				l_day = Day;
			}
            return new DateTime(l_year, l_month, l_day);
        }

        public DateTime CreateMaxDate()
        {
            if (kind.ToInt() == 0)
                return SalonFactoryCommon.MAX_DATE;
			
            int l_year  = 0;
			int l_month = 0;
			int l_day   = 0;

            if (kind.ToInt() < 4)
            {
                if (Month == 2 && Day == 29)
                {
                    l_year = 9996;
                }
                else
                {
                    l_year = 9999;
                }
			}else {
                l_year = Year;
			}
			if(kind.ToInt() % 4 < 2){
				l_month = 12;
			}else {
				l_month = Month;
			}
            if (kind.ToInt() % 2 < 1)
            {
                l_day = DateTime.DaysInMonth(l_year, l_month);//閏年対応
			}else{
				l_day = Day;
			}
            return new DateTime(l_year, l_month, l_day);
        }

        public bool IsNullDate()
        {
            return (kind.Kind == "0" ||
                    (kind.Kind == MultiDateKind.YearMonthDay.Kind && year == 1 && month == 1 && day == 1));
        }

        public static bool Same(MultiDate multiDateA, MultiDate multiDateB)
        {
            return multiDateA.Kind.Kind == multiDateB.Kind.Kind &&
                multiDateA.Year == multiDateB.Year &&
                multiDateA.Month == multiDateB.Month &&
                multiDateA.Day == multiDateB.Day;
        }
    }

    public sealed class WorkTimeKind : AbstractKindBase
    {
        public const string NORMAL = "";
		public const string DETAIL = "D";

        public static WorkTimeKind Normal
        {
            get { return new WorkTimeKind(NORMAL); }
        }

        public static WorkTimeKind Detail
        {
            get { return new WorkTimeKind(DETAIL); }
        }

		private WorkTimeKind(){
		}

		private WorkTimeKind(string kind):base(kind)
        {
		}

        public string Name
        {
			get {
				string ret;
				switch(kind){
					case NORMAL		:
							ret = "標準";
							break;
					case DETAIL		:
							ret = "詳細";
							break;
					default:
							logger.Warn("不正な勤務時間区分:" + kind);
							ret = "？";
							break;
				}
				return ret; 
            }
		}

		public bool IsNormal(){
			return (kind == NORMAL);
		}

		public bool IsDetail(){
			return (kind == DETAIL);
		}

		public void SetNormal(){
			kind = NORMAL;
		}

		public void SetDetail(){
			kind = DETAIL;
		}

        #region 自動生成オブジェクトクローンメソッド
        /// <summary>
        ///  クローン（自動生成メソッド）
        /// </summary>
        public WorkTimeKind Clone()
        {
            return new WorkTimeKind(this.kind);
        }
        #endregion

    }
}
