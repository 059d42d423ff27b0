/*
 * Serves as the application's main window. It paints a set of virtual controls onto a background
 * image it draws itself: the top menu, a tooltip, and calendar, in-shop status, reservation and
 * slip panels. It routes mouse input to those controls so they can be clicked, dragged, resized
 * and minimized into the menu. Menu selections and function keys go through MenuClick, which
 * disables the form, opens the matching modal dialog, then redraws, usually through View. View
 * asks MainDao to search a date and feeds the results to each panel. SetUser decides from the
 * user's permission flags which panels exist, a one-second thread timer refreshes the menu and
 * polls a notice URL, and panel layout is read from and written back to the user configuration.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using Cloud.SalonFactory.Main.Main.Controls;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Drawing;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Main.Customers;
using Cloud.SalonFactory.Main.DM;
using Cloud.SalonFactory.Main.Employees;
using Cloud.SalonFactory.Main.Environments;
using Cloud.SalonFactory.Main.Exports;
using Cloud.SalonFactory.Main.Menus;
using Cloud.SalonFactory.Main.Operations;
using Cloud.SalonFactory.Main.Options;
using Cloud.SalonFactory.Main.Properties;
using Cloud.SalonFactory.Main.Reserves;
using Cloud.SalonFactory.Main.Schedules;
using Cloud.SalonFactory.Main.Shops;
using Cloud.SalonFactory.Main.Slips;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Main.Main
{
	/// <summary>
	/// Main form hosting the virtual-control desktop; mouse handling, painting and dialog launching
	/// all go through this single instance.
	/// </summary>
	internal sealed class TopForm : SalonFactoryFormBase
	{
        #region 定数

        /// <summary>
        /// コピーライト
        /// </summary>
        public const string COPYRIGHT = "Copyright (c) 2008 Example Soft inc. & Sample Works inc. All Rights Reserved.";

        private const int MAX_ANIM_COUNT = 10;

        /// <summary>
        /// 画面の最小の大きさ（いちばん小さい背景画像 1024*700）
        /// </summary>
        private static readonly Size MIN_SIZE = new Size(1024, 700);

        #endregion


        #region 変数				

        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set by the constructor, so it refers to the most recently constructed TopForm.
        /// </summary>
        public static TopForm Instance = null;

        public Pen Pen;
        /// <summary>
        /// Shared drawing defaults: Brush (foreground colour) and Format (centred) are what the
        /// DrawString overloads use when the caller omits a brush or format.
        /// </summary>
        public Brush Brush;
        public StringFormat Format;

        /// <summary>
        /// NewInfomation is raised by CheckInfomation when the notice date differs from the
        /// acknowledged one; NewInfomation2 is flipped every timer tick while it is raised, giving
        /// the menu an alternating state to draw.
        /// </summary>
        public bool NewInfomation;
        public bool NewInfomation2;
        /// <summary>
        /// NewWarning comes from the warning list in ShowDialog; NewWarning2 alternates each tick
        /// like NewInfomation2, but only while no new notice is pending.
        /// </summary>
        public bool NewWarning;
        public bool NewWarning2;

        public VCTooltip Tooltip;

        /// <summary>
        /// Paint and hit-test order: index 0 is painted first, and the last visible matching entry
        /// wins the hover test, so the end of the list is the topmost control.
        /// </summary>
        private IList<IVirtualControl> controls;
        /// <summary>
        /// The focusable control currently under the pointer, or the one being dragged or resized;
        /// recomputed in OnMouseMove only while no drag is in progress.
        /// </summary>
        private IVirtualControl activeControl;
        /// <summary>
        /// The control most recently brought to the front by a mouse press, used to skip a
        /// redundant BringToFront when the same control is pressed again.
        /// </summary>
        private IVirtualControl topControl;

        private VCTopMenu topMenu;
        private VCCalendar calendar;
        private VCInstate instate;
        private VCReserve reserve;
        private VCSlip slip;

        /// <summary>
        /// Resize-in-progress flags for the left, right, top and bottom edges; two can be set
        /// together for a corner drag, and all are cleared in OnMouseUp.
        /// </summary>
        private bool isSizeingWL;
        private bool isSizeingWR;
        private bool isSizeingHT;
        private bool isSizeingHB;
        private bool isMoveing;
        /// <summary>
        /// Last pointer coordinates seen during a drag; each mouse move applies the difference from
        /// these and then updates them.
        /// </summary>
        private int x;
        private int y;

        /// <summary>
        /// Background bitmap rebuilt in OnResize; the Enabled setter puts it back after a grayscale
        /// snapshot has replaced it.
        /// </summary>
        private Image imageCache;
        /// <summary>
        /// Thread-pool timer whose callback runs every second once the constructor starts it.
        /// </summary>
        private System.Threading.Timer timer;

        private UserConfig userConfig;
        private UserConfig._Main mainConfig;
        /// <summary>
        /// Held true while a function key's menu action runs, so OnKeyDown ignores further keys
        /// until that action returns.
        /// </summary>
        private bool lockKey = false;

        /// <summary>
        /// Cleared by BeginInitialize and set by SetUser, so EndInitialize can tell whether the
        /// operator changed during a menu action.
        /// </summary>
        private bool isSetUser = false;

        private WebBrowser webBrowserTop;
        private WebBrowser webBrowserBottom;
        public ToolTip ToolTip;
        private OPOSManagerForm oposManagerForm;

        /// <summary>
        /// Last-modified date of the notice URL from the most recent check; ShownInfomation copies
        /// it into the user config as the acknowledged date.
        /// </summary>
        private DateTime infoCheckDate;
        /// <summary>
        /// Time of the last minute rollover seen by TimerCallback; its default value makes the
        /// first tick count as a rollover.
        /// </summary>
        private DateTime lastTime;
        /// <summary>
        /// Date most recently shown by View, assigned in View's finally block.
        /// </summary>
        private DateTime mainDate;

        private MainDao mainDao;

        public Cursor NextCursor;

        /// <summary>
        /// True only inside Minimize; it blocks mouse handling and switches OnPaint to drawing the
        /// rotating panel.
        /// </summary>
        private bool animation = false;
        private IVirtualControl animComponent = null;
        private int animIndex;

        /// <summary>
        /// animCache is the background pre-rendered with every other control during a minimize;
        /// compCache is the shrinking panel's image for the current frame.
        /// </summary>
        private Image animCache;
        private Image compCache;

        /// <summary>
        /// isClosing stops MenuClick from re-enabling and redrawing a form that is shutting down;
        /// isForceClose skips the exit confirmation.
        /// </summary>
        private bool isClosing;
        private bool isForceClose;

        #endregion


        #region メニュークリック

        /// <summary>
        /// メニューがクリックされた
        /// </summary>
        private void MenuClick()
        {
            //画面操作不可に
            BeginInitialize();

            // The finally block also runs when a case returns early, as case 85 does, so the menu
            // IDs are reset and the form is re-enabled in every path except closing.
            try
            {
                // OnKeyDown sets menuID and subMenuID before calling here, so the dispatch uses
                // whatever MenuID reports for that pair.
                switch (topMenu.MenuID)
                {
                    //終了
                    case 1:
                        // Mono drops WM_CLOSE on a disabled form, and BeginInitialize disabled it.
                        Enabled = true;
                        // Close runs OnFormClosing; if the user confirms, isClosing is set and the
                        // finally block below skips EndInitialize on a form being torn down.
                        Close();
                        break;

                    // All other IDs go to the inner switch; an ID with no case there opens nothing
                    // but still passes through the finally block.
                    default:
                        switch (topMenu.MenuID)
                        {
                            //操作員の変更。
                            case 2:
                                UserChangeForm uc = new UserChangeForm(UserChangeForm.FormMode.Change);
                                // As in most cases below, the dialog is shown only if its
                                // constructor reported no initialization error; the operator
                                // switches only on an OK result.
                                if (!uc.IsInitializeError() && uc.ShowDialog() == DialogResult.OK)
                                {
                                    // SetUser sets isSetUser, which makes EndInitialize re-date
                                    // the calendar rather than run a full View.
                                    SetUser(uc.SelectedUser);
                                }
                                break;
                            case 11:
                                CustomerDetailForm cd = new CustomerDetailForm();
                                if (!cd.IsInitializeError())
                                {
                                    cd.ShowDialog();
                                }
                                break;
                            //お知らせ
                            case 12:
                                CustomerInfoForm cif = new CustomerInfoForm();
                                if (!cif.IsInitializeError())
                                {
                                    cif.ShowDialog();
                                }
                                break;
                            #region 予約メニュー
                            //予約登録
                            case 31:
                                // Opens the reservation detail in new-entry mode with an empty
                                // Reserve, marked as entered from the menu bar.
                                ReserveDetailForm rd = new ReserveDetailForm(DetailMode.New, EntranceMode.MenuBar, new Reserve());
                                if (!rd.IsInitializeError())
                                {
                                    rd.ShowDialog();
                                }
                                break;
                            //来店受付
                            case 32:
                                ComingShopForm com = new ComingShopForm(EntranceMode.MenuBar);
                                if (!com.IsInitializeError())
                                {
                                    com.ShowDialog();
                                }
                                break;
                            //予約検索
                            case 33:
                                ReserveSearchForm rs = new ReserveSearchForm();
                                if (!rs.IsInitializeError())
                                {
                                    rs.ShowDialog();
                                }
                                break;
                            //メニュー単位予約検索
                            case 34:
                                ReserveMenuSearchForm rms = new ReserveMenuSearchForm();
                                if (!rms.IsInitializeError())
                                {
                                    rms.ShowDialog();
                                }
                                break;
                            #endregion
                            #region 会計メニュー
                            //伝票登録
                            case 41:
                                SlipForm s = new SlipForm(EntranceMode.MenuBar, new Slip());
                                if (!s.IsInitializeError())
                                {
                                    s.ShowDialog();
                                }
                                break;
                            //伝票検索
                            case 42:
                                SlipSearchForm ss = new SlipSearchForm();
                                if (!ss.IsInitializeError())
                                {
                                    ss.ShowDialog();
                                }
                                break;
                            //会計日報
                            case 43:
                                SlipTotalForm slip = new SlipTotalForm();
                                if (!slip.IsInitializeError())
                                {
                                    slip.ShowDialog();
                                }
                                break;
                            //ポイント変更
                            case 44:
                                PointChangeForm p = new PointChangeForm();
                                if (!p.IsInitializeError())
                                {
                                    p.ShowDialog();
                                }
                                break;
                            #endregion
                            #region DMメニュー
                            //DM作成
                            case 21:
                                DMTargetSearchForm dms = new DMTargetSearchForm(null);
                                if (!dms.IsInitializeError())
                                {
                                    dms.ShowDialog();
                                }
                                break;
                            //DM送信
                            case 22:
                                MailSendForm msf = new MailSendForm();
                                if (!msf.IsInitializeError())
                                {
                                    msf.ShowDialog();
                                }
                                break;
                            //送信確認
                            case 23:
                                MailSendListForm msl = new MailSendListForm();
                                if (!msl.IsInitializeError())
                                {
                                    msl.ShowDialog();
                                }
                                break;
                            //DM履歴
                            case 24: 
                                DMHistorySearchForm dmh = new DMHistorySearchForm(DMHistorySearchForm.DMKindType.All);
                                if (!dmh.IsInitializeError())
                                {
                                    dmh.ShowDialog();
                                }
                                break;
                            #endregion
                            #region お店メニュー
                            //自店情報設定
                            case 71:
                                ShopForm shop = new ShopForm();
                                if (!shop.IsInitializeError())
                                {
                                    shop.ShowDialog();
                                    // The window title includes the shop name, so it is rebuilt
                                    // after the shop settings dialog closes.
                                    SetTitle();
                                }
                                break;
                            //メニュー設定
                            case 72:
                                MenuDetailForm md = new MenuDetailForm(MenuDetailForm.MenuTypeMode.Service);
                                if (!md.IsInitializeError())
                                {
                                    md.ShowDialog();
                                    // Unless the dialog was cancelled, fresh CommonNameDao and
                                    // MenuDao instances are initialized so the edited menu data is
                                    // picked up.
                                    if (md.Result != DetailResult.Cancel)
                                    {
                                        CommonNameDao cnd = CommonNameDao.Create();
                                        cnd.Initialize();
                                        MenuDao md2 = MenuDao.Create();
                                        md2.Initialize();
                                    }
                                }
                                break;
                            //物販設定
                            case 73:
                                MenuDetailForm md3 = new MenuDetailForm(MenuDetailForm.MenuTypeMode.Goods);
                                if (!md3.IsInitializeError())
                                {
                                    md3.ShowDialog();
                                    // Same reload as the service-menu case, for the goods variant
                                    // of the dialog.
                                    if (md3.Result != DetailResult.Cancel)
                                    {
                                        CommonNameDao cnd = CommonNameDao.Create();
                                        cnd.Initialize();
                                        MenuDao md2 = MenuDao.Create();
                                        md2.Initialize();
                                    }
                                }
                                break;
                            //週間予定
                            case 74:
                                ScheduleForm sf = new ScheduleForm();
                                if (!sf.IsInitializeError())
                                {
                                    sf.ShowDialog();
                                }
                                break;
                            //売上レポート配信設定
                            case 75:
                                ReportMailForm rmf = new ReportMailForm();
                                if (!rmf.IsInitializeError())
                                {
                                    rmf.ShowDialog();
                                }
                                break;

                            #endregion
                            #region 人事メニュー
                            //従業員登録
                            case 61:
                                EmployeeDetailForm ed = new EmployeeDetailForm();
                                if (!ed.IsInitializeError())
                                {
                                    ed.ShowDialog();
                                    // A non-cancelled employee edit triggers a fresh EmployeeDao
                                    // initialization.
                                    if (ed.Result != DetailResult.Cancel)
                                    {
                                        EmployeeDao ed2 = EmployeeDao.Create();
                                        ed2.Initialize();
                                    }
                                }
                                break;
                            //従業員検索
                            case 62:
                                EmployeeSearchForm es = new EmployeeSearchForm();
                                if (!es.IsInitializeError())
                                {
                                    es.ShowDialog();
                                }
                                break;
                            //操作員設定
                            case 63:
                                UserSearchForm us = new UserSearchForm();
                                if (!us.IsInitializeError())
                                {
                                    us.ShowDialog();
                                }
                                break;
                            //利用者メニューの権限付与
                            case 64:
                                AuthorizeForm af = new AuthorizeForm();
                                if (!af.IsInitializeError())
                                {
                                    af.ShowDialog();
                                    // Permissions may have changed, so the current user is
                                    // reloaded and SetUser adds or removes panels to match.
                                    if (af.Result != DetailResult.Cancel)
                                    {
                                        SetUser();
                                    }
                                }
                                break;
                            #endregion
                            #region 環境メニュー
                            //環境設定
                            case 91:
                                EnvironmentForm env = new EnvironmentForm();
                                if (!env.IsInitializeError())
                                {
                                    env.ShowDialog();
                                }
                                break;
                            //共有名設定
                            case 92:
                                CommonNameSearchForm cns = new CommonNameSearchForm();
                                if (!cns.IsInitializeError())
                                {
                                    cns.ShowDialog();
                                }
                                break;
                            //ユーザー登録情報
                            case 93:
                                ApplicantDao ad = ApplicantDao.Create();
                                // The certificate kind is read before the dialog; when it is null
                                // and the dialog returns OK, the main form closes.
                                CertificateKind k = ad.GetCertificateKind();
                                UserRegInfoForm info = new UserRegInfoForm(k);
                                if (!info.IsInitializeError() && info.ShowDialog() == DialogResult.OK && k is null)
                                {
                                    Close();
                                }
                                break;
                            //バックアップ・復元
                            case 94:
                                BackupForm backup = new BackupForm(BackupForm.FormMode.Nomal);
                                if (!backup.IsInitializeError())
                                {
                                    backup.ShowDialog();
                                }
                                break;
                            #endregion
                            #region レジメニュー
                            //開店設定
                            case 81:
                                RegisterCheckDao rch = RegisterCheckDao.Create();
                                // The register-preparation dialog opens once the register check is
                                // recorded; before that the check dialog opens instead.
                                if (rch.IsChecked())
                                {
                                    RegisterPrepareForm rp = new RegisterPrepareForm(null);
                                    if (!rp.IsInitializeError())
                                    {
                                        rp.ShowDialog();
                                    }
                                }
                                else
                                {
                                    RegisterCheckForm rc = new RegisterCheckForm(null);
                                    if (!rc.IsInitializeError())
                                    {
                                        rc.ShowDialog();
                                    }
                                }
                                break;
                            //開店・閉店・金種登録
                            case 82:
                                RegisterCheckSearchForm rcs = new RegisterCheckSearchForm();
                                if (!rcs.IsInitializeError())
                                {
                                    rcs.ShowDialog();
                                }
                                break;
                            //入金・出金登録
                            case 83:
                                // Receipt configuration decides between the in/out entry dialog
                                // and just opening the cash drawer.
                                if (ResourceManager.ReceiptConfig.Receipt.ShowInOutForm)
                                {
                                    RegisterInOutForm rio = new RegisterInOutForm();
                                    if (!rio.IsInitializeError())
                                    {
                                        rio.ShowDialog();
                                    }
                                }
                                else

                                {
                                    //ドロアを開く
                                    try
                                    {
                                        // The drawer is opened only when an OPOS manager exists;
                                        // any exception is logged and the menu action ends
                                        // normally.
                                        if (ResourceManager.OPOSManager != null)
                                            ResourceManager.OPOSManager.OpenCashDrawer(true);

                                    }
                                    catch (Exception ex)
                                    {
                                        logger.Error(ex);
                                    }
                                }
                                break;
                            //入金・出金検索
                            case 84:
                                RegisterInOutSearchForm rios = new RegisterInOutSearchForm();
                                if (!rios.IsInitializeError())
                                {
                                    rios.ShowDialog();
                                }
                                break;
                            //アンケート印刷
                            case 85: 
                                // Answering No returns from MenuClick; the finally block still
                                // resets the menu and re-enables the form.
                                if (MessageForm.ShowQuestion("アンケート用紙を印刷します。" + Environment.NewLine + "よろしいですか？") == DialogResult.No)
                                {
                                    return;
                                }

                                //オプションの確認
                                if (!ResourceManager.Option.IsPosAvailable())
                                {
                                    OptionLockForm olf = new OptionLockForm("RAR");
                                    olf.ShowDialog();
                                    return;
                                }

                                //プリンタの接続確認
                                try
                                {
                                    // A missing manager or unconnected printer shows a warning and
                                    // stops; an exception from the check is only logged, and
                                    // printing is still attempted.
                                    if (ResourceManager.OPOSManager == null || !ResourceManager.OPOSManager.IsPrinterConnect)
                                    {
                                        MessageForm.ShowWarning(AbstractOPOSManagerBase.GetWarningMessage(DeviceType.Printer));
                                        return;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    logger.Error(ex);
                                }

                                // The default questionnaire template is used when one exists;
                                // otherwise a new one is built with the shop's receipt width and
                                // initialized wording.
                                ReceiptTemplateDao receiptTemplateDao = ReceiptTemplateDao.Create();
                                ReceiptTemplate appearance = receiptTemplateDao.GetDefaultTemplate(ReceiptTemplateKind.Questionnaire);
                                if (appearance == null)
                                {
                                    appearance = new ReceiptTemplate(ReceiptTemplateKind.Questionnaire);
                                    appearance.ReceiptWSize = ResourceManager.Shop.ReceiptWSize;
                                    appearance.InitializeWords();
                                }

                                //印刷
                                try
                                {
                                    // Printing errors are logged only; the user sees no message.
                                    ResourceManager.OPOSManager.Print(appearance);
                                }
                                catch (Exception ex)
                                {
                                    logger.Error(ex);
                                }
                                break;
                            //レシートテンプレート選択
                            case 86:
                                ReceiptTemplateSelectForm rts = new ReceiptTemplateSelectForm();
                                if (!rts.IsInitializeError())
                                {
                                    rts.ShowDialog();
                                }
                                break;
                            //レシートテンプレート作成
                            case 87:
                                ReceiptEnvironmentForm ree = new ReceiptEnvironmentForm();
                                if (!ree.IsInitializeError())
                                {
                                    ree.ShowDialog();
                                }
                                break;
                            #endregion
                        }
                        break;
                }
            }
            finally
            {
                // Both IDs go back to -1 so the next click or key press starts from no selection.
                topMenu.menuID = -1;
                topMenu.subMenuID = -1;

                //終了時はファイナライズしない
                if (!isClosing)
                {
                    //使用可に
                    EndInitialize();
                }
            }
        }

        /// <summary>
        /// 操作員を取得
        /// </summary>
        public void SetUser()
        {
            // Reloads the current user by key so permission changes made in a dialog take effect,
            // then applies them through SetUser(User).
            UserDao ud = UserDao.Create();
            SetUser(ud.GetUser(ResourceManager.CurrentUser.Key));
        }

        /// <summary>
        /// 操作員を設定
        /// </summary>
        public void SetUser(User user)
        {
            // Tells EndInitialize that the operator changed during this menu action.
            isSetUser = true;

            ResourceManager.CurrentUser = user;

            // The title shows the user name, so it is refreshed right after CurrentUser changes.
            SetTitle();

            // Each panel is gated by its own flag value: a permitted panel is created if missing,
            // and a forbidden one is removed from the control list and from the menu's minimized
            // list.
            MainPanelAuthorizeFlag authorizeFlags = user.MainPanelAuthorizeFlag;
            //カレンダー
            if (authorizeFlags.IsAble(10)) {
                // Created only when absent, so calling SetUser again with the same rights keeps
                // existing panels and their positions; a new panel starts at the saved rectangle
                // and is appended on top.
                if (calendar is null) {
                    calendar = new VCCalendar(mainConfig.Calendar.Rectangle);
                    // Picking a date on the calendar re-runs View for that date.
                    calendar.DateChanged += (object sender, EventArgs e) => { View(calendar.Date); };
                    Add(calendar);
                }
            }
            else {
                if (calendar != null) {
                    // The calendar is disposed before removal; the other panels below are only
                    // removed and dropped.
                    calendar.Dispose();
                    Remove(calendar);
                    // Removing it from the menu's minimized list keeps a forbidden panel from
                    // being restored through the menu.
                    topMenu.RemoveMinimize(calendar);
                    calendar = null;
                }
            }

            //店内状況
            if (authorizeFlags.IsAble(30)) {
                if (instate is null) {
                    instate = new VCInstate(mainConfig.Instate.Rectangle);
                    Add(instate);
                }
            }
            else {
                if (instate != null) {
                    Remove(instate);
                    topMenu.RemoveMinimize(instate);
                    instate = null;
                }
            }

            //予約一覧
            if (authorizeFlags.IsAble(20)) {
                if (reserve is null) {
                    reserve = new VCReserve(mainConfig.Reserve.Rectangle);
                    // The reservation panel gets the same MainDao that View searches, so it sees
                    // the results of the latest search.
                    reserve.MainDao = mainDao;
                    Add(reserve);
                }
            }
            else {
                if (reserve != null) {
                    Remove(reserve);
                    topMenu.RemoveMinimize(reserve);
                    reserve = null;
                }
            }

            //伝票一覧
            if (authorizeFlags.IsAble(40)) {
                if (slip is null) {
                    slip = new VCSlip(mainConfig.Slip.Rectangle);
                    Add(slip);
                }
            }
            else {
                if (slip != null) {
                    Remove(slip);
                    topMenu.RemoveMinimize(slip);
                    slip = null;
                }
            }
        }

        /// <summary>
        /// タイトルを表示する
        /// </summary>
        public void SetTitle()
        {
            string messege;
            // Shows "なし" in the title when no user is set.
            if (ResourceManager.CurrentUser is null) {
                messege = "なし";
            }
            else {
                messege = ResourceManager.CurrentUser.UserName;
            }
            this.Text = ResourceManager.Shop.Name + " (利用者:" + messege + ")  - SalonFactory3";
        }

        /// <summary>
        /// Builds a Font from the form's font family at the given size, bold when requested, and
        /// draws at the point; the shorter overloads below fill in the default Brush and non-bold
        /// style.
        /// </summary>
        public void DrawString(Graphics g, string text, int x, int y, int size, bool isBold, Brush brush)
        {
            Font font;
            if (isBold)
            {
                font = new Font(this.Font.FontFamily, size, FontStyle.Bold);
            }
            else
            {
                font = new Font(this.Font.FontFamily, size);
            }
            g.DrawString(text, font, brush, x, y);
        }

        public void DrawString(Graphics g, string text, int x, int y, int size, bool isBold)
        {
            DrawString(g, text, x, y, size, isBold, Brush);
        }

        public void DrawString(Graphics g, string text, int x, int y, int size, Brush brush)
        {
            DrawString(g, text, x, y, size, false, brush);
        }

        public void DrawString(Graphics g, string text, int x, int y, int size)
        {
            DrawString(g, text, x, y, size, false, Brush);
        }

        /// <summary>
        /// Rectangle variant: the text is laid out inside r with the given StringFormat; the
        /// overloads below fall back to the shared Brush and centred Format.
        /// </summary>
        public void DrawString(Graphics g, string text, Rectangle r, int size, bool isBold, Brush brush, StringFormat format)
        {
            Font font;
            if (isBold)
            {
                font = new Font(this.Font.FontFamily, size, FontStyle.Bold);
            }
            else
            {
                font = new Font(this.Font.FontFamily, size);
            }
            g.DrawString(text, font, brush, r, format);
        }

        public void DrawString(Graphics g, string text, Rectangle r, int size, bool isBold, StringFormat format)
        {
            DrawString(g, text, r, size, isBold, Brush, format);
        }
        public void DrawString(Graphics g, string text, Rectangle r, int size, bool isBold, Brush brush)
        {
            DrawString(g, text, r, size, isBold, brush, Format);
        }
        public void DrawString(Graphics g, string text, Rectangle r, int size, bool isBold)
        {
            DrawString(g, text, r, size, isBold, Brush);
        }
        public void DrawString(Graphics g, string text, Rectangle r, int size)
        {
            DrawString(g, text, r, size, false);
        }

        /// <summary>
        /// Same as the point DrawString overload, but uses the family of SalonFactoryCommon.EN_FONT
        /// instead of the form's font.
        /// </summary>
        public void DrawEString(Graphics g, string text, int x, int y, int size, bool isBold, Brush brush)
        {
            Font font;
            if (isBold)
            {
                font = new Font(SalonFactoryCommon.EN_FONT.FontFamily, size, FontStyle.Bold);
            }
            else
            {
                font = new Font(SalonFactoryCommon.EN_FONT.FontFamily, size);
            }
            g.DrawString(text, font, brush, x, y);
        }
        public void DrawEString(Graphics g, string text, int x, int y, int size)
        {
            DrawEString(g, text, x, y, size, false, Brush);
        }

        /// <summary>
        /// This rectangle overload draws with the form's font family and the shared Format, at
        /// regular weight.
        /// </summary>
        public void DrawEString(Graphics g, string text, Rectangle r, int size, Brush brush)
        {
            g.DrawString(text, new Font(this.Font.FontFamily, size), brush, r, Format);
        }

        #endregion


        #region トップフォーム

        /// <summary>
        /// Records the area passed to the most recent Invalidate(Rectangle) call.
        /// </summary>
        private Rectangle lastRectangle = new Rectangle();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TopForm(User user)
        {
            // Set first, so the static Instance points at this form while the rest of construction
            // runs.
            Instance = this;

            NewWarning = false;
            NewWarning2 = false;
            NewInfomation = false;
            NewInfomation2 = false;

            lockKey = false;

            //前回私たちが読んだお知らせの日時
            infoCheckDate = ResourceManager.UserConfig.InfoCheckDate;

            //コントロール
            this.SuspendLayout();

            //色
            this.ForeColor = SalonFactoryCommon.FORE_COLOR;
            //ダブルバッファ処理をする
            this.DoubleBuffered = true;
            // With ResizeRedraw the whole form repaints on every size change, so the background
            // rebuilt in OnResize shows at once.
            ResizeRedraw = true;

            Brush = new SolidBrush(SalonFactoryCommon.FORE_COLOR);
            Pen = new Pen(this.BackColor);
            // Centred format used by the rectangle DrawString overloads that take no format.
            Format = GraphicsUtil.CenterStringFormat;

            controls = new List<IVirtualControl>();
            activeControl = null;

            //大きさ
            this.Width = MIN_SIZE.Width;
            // Starts at MIN_SIZE, which matches the smallest background image chosen in OnResize.
            this.Height = MIN_SIZE.Height;

            //アイコン
            this.Icon = Resources.SalonFactory;

            //表示位置
            this.StartPosition = FormStartPosition.Manual;
            // KeyPreview sends key presses to OnKeyDown even when a child control such as a
            // browser has focus, so the function-key shortcuts keep working.
            this.KeyPreview = true;

            //上
            webBrowserTop = new WebBrowser();
            webBrowserTop.IsWebBrowserContextMenuEnabled = false;
            webBrowserTop.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            webBrowserTop.ScrollBarsEnabled = false;
            webBrowserTop.Size = new Size(Width, 25);
            webBrowserTop.TabStop = false;
            webBrowserTop.WebBrowserShortcutsEnabled = false;
            // The top banner spans the form width and stays anchored to the top, left and right
            // edges when the form is resized.
            Controls.Add(webBrowserTop);

            //オプション利用時は上のバナーのみ表示する
            if (ResourceManager.Shop.IsUseOption())
            {
                // With the option in use only the top banner is created, flush at y 0; otherwise
                // it sits at y 10 and a bottom banner is added as well.
                webBrowserTop.Location = new Point(0, 0);
            }
            else
            {
                webBrowserTop.Location = new Point(0, 10);

                //下
                webBrowserBottom = new WebBrowser();
                webBrowserBottom.IsWebBrowserContextMenuEnabled = false;
                webBrowserBottom.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                // Placed 100 pixels above the bottom edge, 60 high, and anchored to the bottom so
                // it follows resizes.
                webBrowserBottom.Location = new Point(0, Height - 100);
                webBrowserBottom.ScrollBarsEnabled = false;
                webBrowserBottom.Size = new Size(Width, 60);
                webBrowserBottom.TabStop = false;
                webBrowserBottom.WebBrowserShortcutsEnabled = false;
                Controls.Add(webBrowserBottom);
            }

            //ToolTip
            ToolTip = new ToolTip();



            //ツールチップ
            Tooltip = new VCTooltip();
            // The tooltip goes in first, so it sits at the start of the paint order beneath the
            // panels added later.
            controls.Add(Tooltip);



            this.ResumeLayout();

            // The timer is created before topMenu exists and is started at the end of this
            // constructor.
            timer = new System.Threading.Timer(new TimerCallback(TimerCallback), null, Timeout.Infinite, Timeout.Infinite);

            // mainConfig must be set before SetUser below, which sizes new panels from its saved
            // rectangles.
            userConfig = ResourceManager.UserConfig;
            mainConfig = userConfig.Main;
            mainDao = MainDao.Create();

            topMenu = new VCTopMenu(mainConfig.Menu.Rectangle.Location);
            // Menu clicks enter MenuClick, the same entry point the function keys use.
            topMenu.MenuClick += (object sender, EventArgs e) => { MenuClick(); };
            Add(topMenu);




            //各コントロール
            calendar = null;
            instate = null;
            reserve = null;
            slip = null;
            // Runs after topMenu and mainConfig exist because SetUser reads both; it creates
            // whichever panels the user may see.
            SetUser(user);




            topControl = null;

            // When positions are saved and every saved panel size is non-negative, only the
            // default rectangles are computed and the saved layout is kept; otherwise every panel
            // is reset to its default.
            if (userConfig.Window.SavePosition)
            {
                if (mainConfig.Calendar.Rectangle.Width >= 0
                    && mainConfig.Calendar.Rectangle.Height >= 0
                    && mainConfig.Reserve.Rectangle.Width >= 0
                    && mainConfig.Reserve.Rectangle.Height >= 0
                    && mainConfig.Instate.Rectangle.Width >= 0
                    && mainConfig.Instate.Rectangle.Height >= 0
                    && mainConfig.Slip.Rectangle.Width >= 0
                    && mainConfig.Slip.Rectangle.Height >= 0)
                {
                    CalcSize();
                }
                else
                {
                    ResetControls();
                }
            }
            else
            {
                ResetControls();
            }

            ClientConfigs._Urls urlSet = ResourceManager.ClientConfigs.Urls;
            // The bottom banner exists only when the option is not in use, which is why its
            // navigation repeats the same check.
            webBrowserTop.Navigate(urlSet.MainTopCM);
            if (!ResourceManager.Shop.IsUseOption())
            {
                webBrowserBottom.Navigate(urlSet.MainBottomCM);
            }

            this.SetTitle();

            // TimerCallback dereferences topMenu, so the timer starts only now, ticking after one
            // second and every second after that.
            timer.Change(1000, 1000);
        }

        // ロードイベント
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs after construction: panels saved as minimized are recorded with Backup, hidden
            // and listed in the menu, matching the state Minimize leaves behind.
            if (userConfig.Window.SavePosition)
            {
                if (mainConfig.Calendar.IsMin && calendar != null)
                {
                    calendar.Backup();
                    calendar.Visible = false;
                    topMenu.AddMinimize(calendar);
                }
                if (mainConfig.Reserve.IsMin && reserve != null)
                {
                    reserve.Backup();
                    reserve.Visible = false;
                    topMenu.AddMinimize(reserve);
                }
                if (mainConfig.Instate.IsMin && instate != null)
                {
                    instate.Backup();
                    instate.Visible = false;
                    topMenu.AddMinimize(instate);
                }
                if (mainConfig.Slip.IsMin && slip != null)
                {
                    slip.Backup();
                    slip.Visible = false;
                    topMenu.AddMinimize(slip);
                }
            }
        }

        /// <summary>
        /// 表示位置の初期化
        /// </summary>
        public void Reset()
        {
            // Puts the menu and all existing panels back at their default layout, then repaints
            // each panel and the form.
            ResetControls();

            if (calendar != null)
            {
                calendar.Refresh();
            }
            if (reserve != null)
            {
                reserve.Refresh();
            }
            if (instate != null)
            {
                instate.Refresh();
            }
            if (slip != null)
            {
                slip.Refresh();
            }

            this.Refresh();
        }

        private void ResetControls()
        {
            // Centres the menu horizontally and fixes it 50 pixels from the top; CalcSize then
            // uses that menu width to size the panels.
            int left = (Width - topMenu.Width) / 2;
            topMenu.X = left;

            int top = 50;
            topMenu.Y = top;

            CalcSize();
            if (calendar != null)
            {
                calendar.Rectangle = calendar.DefaultRect;
            }
            if (reserve != null)
            {
                reserve.Rectangle = reserve.DefaultRect;
            }
            if (instate != null)
            {
                instate.Rectangle = instate.DefaultRect;
            }
            if (slip != null)
            {
                slip.Rectangle = slip.DefaultRect;
            }
        }

        /// <summary>
        /// 大きさを計算
        /// </summary>
        private void CalcSize()
        {
            // The panels form a 2×2 grid under the menu. For example, Width 1024, Height 700 and a
            // 824-wide menu give left 100, width (1024-205)/2=409 and height (700-271)/2=214.
            int left = (Width - topMenu.Width) / 2;
            int top = 166;
            int width = (Width - (left * 2 + 5)) / 2;
            int height = (Height - (top + 100 + 5)) / 2;
            if (calendar != null)
            {
                SetDefRect(calendar, new Rectangle(left, top, width, height));
            }
            // The right column starts 5 pixels past the left one: 100+409+5=514 in that example.
            int left2 = left + width + 5;
            if (instate != null)
            {
                SetDefRect(instate, new Rectangle(left2, top, width, height));
            }
            // The second row starts 5 pixels below the first: 166+214+5=385 in that example.
            top += height + 5;
            if (reserve != null)
            {
                SetDefRect(reserve, new Rectangle(left, top, width, height));
            }
            if (slip != null)
            {
                SetDefRect(slip, new Rectangle(left2, top, width, height));
            }
        }

        /// <summary>
        /// デフォルトの大きさを設定する
        /// </summary>
        /// <param name="rect"></param>
        private void SetDefRect(Cloud.SalonFactory.Main.Main.Controls.VCComponent comp, Rectangle rect)
        {
            // Each dimension is raised to the component's minimum size, so a small form can make
            // the default grid overlap or extend past the edge.
            if (rect.Width < comp.GetMinSize().Width)
            {
                rect.Width = comp.GetMinSize().Width;
            }
            if (rect.Height < comp.GetMinSize().Height)
            {
                rect.Height = comp.GetMinSize().Height;
            }
            comp.DefaultRect = rect;
        }

        /// <summary>
        /// Appends, so a newly added control paints above the existing ones and wins hover tests
        /// over them.
        /// </summary>
        private void Add(IVirtualControl vc)
        {
            controls.Add(vc);
        }

        private void Remove(IVirtualControl vc)
        {
            controls.Remove(vc);
        }

        /// <summary>
        /// タイマー処理
        /// </summary>
        /// <param name="o"></param>
        public void TimerCallback(object o)
        {
            // Once per minute change, for example at the tick after 10:05:59, the menu is
            // refreshed and the notice URL is polled, unless a new notice is already pending.
            if (lastTime.Minute != DateTime.Now.Minute)
            {
                lastTime = DateTime.Now;
                topMenu.Refresh();

                if (!NewInfomation)
                {
                    CheckInfomation();
                }
            }
            else
            {
                // On the other ticks of the minute, the pending notice flag, or else the warning
                // flag, has its companion flipped and the menu redrawn.
                if (NewInfomation)
                {
                    NewInfomation2 = !NewInfomation2;
                    topMenu.Refresh();
                }
                else if (NewWarning)
                {
                    NewWarning2 = !NewWarning2;
                    topMenu.Refresh();
                }
            }
        }

        /// <summary>
        /// お知らせフォームを表示した
        /// </summary>
        public void ShownInfomation()
        {
            // Acknowledges the notice: the date fetched by the last check becomes the saved date,
            // so later checks stay quiet until the server date changes.
            NewInfomation = false;
            ResourceManager.UserConfig.InfoCheckDate = infoCheckDate;
            ResourceManager.SaveUserConfig();
        }

        /// <summary>
        /// お知らせをチェック
        /// </summary>
        private void CheckInfomation()
        {
            // The fetched date is written straight into infoCheckDate; if the request fails,
            // NewInfomation is left unchanged.
            if (HttpUtil.GetLastModifiedDate(ResourceManager.ClientConfigs.Urls.Infomation, out infoCheckDate))
            {
                logger.Debug("お知らせ更新日：" + infoCheckDate.ToString() + "／確認済更新日：" + ResourceManager.UserConfig.InfoCheckDate.ToString());
                // Any difference counts as new, whether the server date is later or earlier than
                // the saved one.
                if (infoCheckDate != ResourceManager.UserConfig.InfoCheckDate)
                {
                    NewInfomation = true;
                }
            }
        }

        /// <summary>
        /// クローズ処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            // Layout is written to mainConfig only when position saving is on; this method does
            // not persist it.
            if (userConfig.Window.SavePosition)
            {
                mainConfig.Menu.Rectangle = topMenu.Rectangle;
                if (calendar != null)
                {
                    // A hidden panel counts as minimized; Restore runs before its rectangle is
                    // read so the pre-minimize bounds are saved, not the shrunken ones Minimize
                    // left.
                    mainConfig.Calendar.IsMin = !calendar.Visible;
                    if (mainConfig.Calendar.IsMin)
                    {
                        calendar.Restore();
                    }
                    mainConfig.Calendar.Rectangle = calendar.Rectangle;
                }
                if (reserve != null)
                {
                    mainConfig.Reserve.IsMin = !reserve.Visible;
                    if (mainConfig.Reserve.IsMin)
                    {
                        reserve.Restore();
                    }
                    mainConfig.Reserve.Rectangle = reserve.Rectangle;
                }
                if (instate != null)
                {
                    mainConfig.Instate.IsMin = !instate.Visible;
                    if (mainConfig.Instate.IsMin)
                    {
                        instate.Restore();
                    }
                    mainConfig.Instate.Rectangle = instate.Rectangle;
                }
                if (slip != null)
                {
                    mainConfig.Slip.IsMin = !slip.Visible;
                    if (mainConfig.Slip.IsMin)
                    {
                        slip.Restore();
                    }
                    mainConfig.Slip.Rectangle = slip.Rectangle;
                }
            }

            base.OnClosed(e);
        }

        //終了イベント
        protected override void Dispose(bool disposing)
        {
            // The timer is disposed first so no further tick calls into the form during teardown.
            timer.Dispose();
            ToolTip.Dispose();

            base.Dispose(disposing);
        }

        public void ShowDialog(IWin32Window owner, DateTime date)
        {
            //テンプレートからの呼び出し等
            if (calendar == null)
            {
                // Without a calendar the date is shown directly; with one, the date goes to
                // calendar.SetDate, and View is reached through its DateChanged handler when that
                // event fires.
                View(date);
            }
            else
            {
                calendar.SetDate(date);
            }

            //Warninngの呼出
            WarningDao wd = WarningDao.Create();
            // NewWarning follows whether the warning list has entries; a null list leaves the flag
            // unchanged.
            Dictionary<string, IList<string>> dcWarning = wd.GetWarningList();
            if(dcWarning != null)
            {
                NewWarning = (dcWarning.Count > 0);
            }

            // Modal: returns only when the main form closes.
            base.ShowDialog(owner);
        }

        /// <summary>
        /// Redraws using the date last shown.
        /// </summary>
        public void View()
        {
            View(mainDate);
        }

        /// <summary>
        /// 画面表示処理。
        /// </summary>
        /// <param name="date"></param>
        public void View(DateTime date)
        {
            // DoEvents lets pending messages run before BeginCommunication disables the form and
            // shows the wait cursor for the search.
            Application.DoEvents();
            BeginCommunication();

            try
            {
                // Without a calendar the count type defaults to "R"; otherwise the calendar
                // decides.
                string countType;
                if (calendar is null) {
                    countType = "R";
                }
                else {
                    countType = calendar.CountType;
                }
                // The search runs only if at least one data panel exists; a failed search is
                // reported by SearchError, or by a generic message when SearchError does not
                // handle it.
                if (calendar != null || reserve != null || instate != null || slip != null)
                {
                    if (!mainDao.Search(date, countType))
                    {
                        if (!SearchError(mainDao))
                        {
                            SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                        }
                    }
                }

                logger.Debug("表示開始");
                StopWatchUtil.Start();

                // With the POS option, entry 8 of the four submenu image sets is switched between
                // two image sets depending on whether the register check has been done.
                if (ResourceManager.Option.IsPosAvailable())
                {
                    RegisterCheckDao rcd = RegisterCheckDao.Create();
                    if (rcd.IsChecked())
                    {
                        MainResourceManager.TopSubMenus[8] = Resources.MainMenu_Regi2B;
                        MainResourceManager.TopSubMenusD[8] = Resources.MainMenu_Regi2BD;
                        MainResourceManager.TopSubMenusF[8] = Resources.MainMenu_Regi2BF;
                        MainResourceManager.TopSubMenusG[8] = Resources.MainMenu_Regi2BG;
                    }
                    else
                    {
                        MainResourceManager.TopSubMenus[8] = Resources.MainMenu_RegiB;
                        MainResourceManager.TopSubMenusD[8] = Resources.MainMenu_RegiBD;
                        MainResourceManager.TopSubMenusF[8] = Resources.MainMenu_RegiBF;
                        MainResourceManager.TopSubMenusG[8] = Resources.MainMenu_RegiBG;
                    }
                }

                topMenu.View();
                if (calendar != null)
                {
                    calendar.View(mainDao.ReserveCounts);
                }
                if (reserve != null)
                {
                    // mainDate still holds the previous date here because it is updated in
                    // finally, so the date is passed to the panel only when it changes.
                    if (date == mainDate)
                    {
                        reserve.View(mainDao.ReserveList);
                    }
                    else
                    {
                        reserve.View(mainDao.ReserveList, date);
                    }
                }
                if (instate != null)
                {
                    instate.View(mainDao.SlipList, date);
                }
                if (slip != null)
                {
                    slip.View(mainDao.Slips);
                }

                //OPOSの作成
                if (ResourceManager.OPOSManager == null) {
                    // Created lazily on the first View; because this runs only while no manager
                    // exists, a skipped or failed setup is retried on the next View.
                    SetUpOPOS();
                }

                logger.Debug("表示完了:《" + StopWatchUtil.Check().ToString() + "》");
            }
            finally
            {
                // Assigned in finally, so mainDate moves to the requested date even if the search
                // or a panel throws.
                mainDate = date;

                Application.DoEvents();
                EndCommunication();
            }

            // Runs after EndCommunication has re-enabled the form, so OnPaint draws the controls
            // rather than returning early.
            this.Refresh();
        }

        //ペイント
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // While disabled only the grayscale background set by the Enabled setter is shown; no
            // controls are drawn.
            if (!Enabled)
            {
                return;
            }

            Graphics g = e.Graphics;

            int count = controls.Count;

            // During a minimize only the shrinking panel is drawn, because the other controls are
            // already baked into the background image.
            if (animation)
            {
                try
                {
                    // The panel's cached image is scaled into a bitmap of its current size, which
                    // shrinks as Minimize steps.
                    compCache = new Bitmap(animComponent.Width, animComponent.Height);
                    using (Graphics g2 = Graphics.FromImage(compCache))
                    {
                        g2.DrawImage(animComponent.ImageCache, new Rectangle(0, 0, compCache.Width, compCache.Height),
                           0, 0, animComponent.ImageCache.Width, animComponent.ImageCache.Height, GraphicsUnit.Pixel);
                    }
                    // The angle argument grows with the frame: 18, 36 and so on up to 162 at
                    // animIndex 8.
                    Cloud.Commons.Drawing.GraphicsUtil.DrawRotateImage(g, compCache, animComponent.X, animComponent.Y, (animIndex + 1) * 18);
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                }
            }

            //描画
            else
            {


                // Painted in list order, so later controls cover earlier ones; a failure in one
                // control is logged and the rest are still drawn.
                for (int i = 0; i < count; i++)
                {
                    IVirtualControl c = controls[i];
                    if (c.Visible)
                    {
                        try
                        {
                            Image images;
                            // Only the hovered control is re-rendered through GetImage; the others
                            // reuse their cached images.
                            if (c == activeControl)
                            {
                                images = c.GetImage();
                            }
                            else
                            {
                                images = c.ImageCache;
                            }

                            g.DrawImage(images, c.Rectangle, 0, 0, c.Width, c.Height, GraphicsUnit.Pixel);

                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disabling the form swaps in a grayscale snapshot of the current window; enabling it
        /// restores the background built in OnResize.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                if (value)
                {
                    BackgroundImage = imageCache;
                }
                else
                {
                    BackgroundImage = GraphicsUtil.CreateGrayScaleBitmap(this);
                }
                base.Enabled = value;
            }
        }

        /// <summary>
        /// サイズ変更
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            //黒い画面を回避
            if (Width <= 0 || Height <= 0)
            {
                // A zero or negative size, as when the window is minimized, leaves the previous
                // background untouched.
                return;
            }

            imageCache = new Bitmap(Width, Height);
            using (Graphics g = MainResourceManager.GetGraphics(imageCache))
            {
                Image backImage;
                int sx = 0;
                int sy = 0;

                //1024*700
                int width = ClientRectangle.Width;
                int height = ClientRectangle.Height;
                // The smallest source image that fits is chosen and cropped around its centre. For
                // example, a 900×600 client area uses the first image with a crop offset of (62,
                // 50).
                if (width <= 1024 && height <= 700)
                {
                    backImage = Resources.Main_Back1;
                    sx = (1024 - width) / 2;
                    sy = (700 - height) / 2;
                }
                //1200*954
                else if (Width <= 1200 && Height <= 954)
                {
                    // This size test uses the form's Width and Height, while the crop uses the
                    // client area.
                    backImage = Resources.Main_Back2;
                    sx = (1200 - width) / 2;
                    sy = (954 - height) / 2;
                }
                //1600*1130
                else
                {
                    // Larger windows use the biggest image; the crop is capped at 1600×1130, so
                    // its offsets become 0 and the image is stretched over the client area.
                    backImage = Resources.Main_Back3;
                    if (width > 1600)
                    {
                        width = 1600;
                    }
                    if (height > 1130)
                    {
                        height = 1130;
                    }
                    sx = (1600 - width) / 2;
                    sy = (1130 - height) / 2;
                }
                // Offsets are floored at zero so the source rectangle never starts before the
                // image's top-left corner.
                if (sx < 0)
                {
                    sx = 0;
                }
                if (sy < 0)
                {
                    sy = 0;
                }

                // The cropped source rectangle is scaled onto the whole client area.
                g.DrawImage(backImage, ClientRectangle,
                    new Rectangle(sx, sy, width, height), GraphicsUnit.Pixel);

                g.DrawImage(Resources.Main_Logo, new Rectangle(10, 35, 337, 95), 0, 0, 337, 95, GraphicsUnit.Pixel);

                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                DrawEString(g, COPYRIGHT, Width - 350, 38, 7);
            }
            BackgroundImage = imageCache;
        }

        /// <summary>
        /// 最前面に持ってくる
        /// </summary>
        /// <param name="vc"></param>
        public void BringToFront(IVirtualControl vc)
        {
            // Moving the control to the end of the list makes it paint last and win hover tests,
            // which is what puts it on top.
            controls.Remove(vc);
            controls.Add(vc);
        }

        /// <summary>
        /// マウスのボタンを押した
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Mouse input is ignored while a minimize animation is running.
            if (animation)
            {
                return;
            }

            base.OnMouseDown(e);

            if (activeControl == null)
            {
                return;
            }

            // The press position is stored relative to the control's top-left corner.
            activeControl.MousePoint = new Point(e.X - activeControl.X, e.Y - activeControl.Y);

            //最前に
            if (activeControl != topControl)
            {
                // Pressing a control raises it and redraws it; pressing the control already on top
                // skips this.
                topControl = activeControl;
                BringToFront(activeControl);

                topControl.Invalidate();
            }

            //大きさ変更
            if (activeControl.IsSize && e.Button == MouseButtons.Left)
            {
                if (activeControl.IsSizeW)
                {
                    // The grab zones lie inside the control's edges: 5 to 15 pixels from the left
                    // or right edge, 3 to 13 from the top and 8 to 18 from the bottom, and only a
                    // left-button press can start a resize.
                    if (e.X >= activeControl.Rectangle.Left + 5 && e.X <= activeControl.Rectangle.Left + 15)
                    {
                        x = e.X;
                        isSizeingWL = true;
                    }
                    // Both width flags can be set when the control is narrow enough for the zones
                    // to overlap.
                    if (e.X >= activeControl.Rectangle.Right - 15 && e.X <= activeControl.Rectangle.Right - 5)
                    {
                        x = e.X;
                        isSizeingWR = true;
                    }
                }
                if (activeControl.IsSizeH)
                {
                    if (e.Y >= activeControl.Rectangle.Top + 3 && e.Y <= activeControl.Rectangle.Top + 13)
                    {
                        y = e.Y;
                        isSizeingHT = true;
                    }
                    if (e.Y >= activeControl.Rectangle.Bottom - 18 && e.Y <= activeControl.Rectangle.Bottom - 8)
                    {
                        y = e.Y;
                        isSizeingHB = true;
                    }
                }
            }

            // A press outside every grab zone either starts a left-button move or is passed to the
            // control itself.
            if (!isSizeingWL && !isSizeingWR && !isSizeingHT && !isSizeingHB)
            {
                //移動
                if (activeControl.IsMove && e.Button == MouseButtons.Left)
                {
                    if (activeControl.IsMoveX)
                    {
                        x = e.X;
                    }
                    if (activeControl.IsMoveY)
                    {
                        y = e.Y;
                    }
                    isMoveing = true;
                }
                else
                {
                    activeControl.OnMouseDown(e);
                }
            }
        }

        /// <summary>
        /// マウスを移動した
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (animation)
            {
                return;
            }

            base.OnMouseMove(e);

            //カーソル
            NextCursor = Cursors.Default;

            // While a drag is active the pointer is tracked against the captured control even if
            // it leaves that control's bounds.
            if (activeControl != null)
            {
                if (isSizeingWL || isSizeingWR || isSizeingHT || isSizeingHB)
                {
                    if (activeControl.IsSizeW)
                    {
                        if (isSizeingWL)
                        {
                            NextCursor = Cursors.SizeWE;
                            // A left-edge drag grows the width by the leftward movement and shifts
                            // X the same amount. For example, from x=200 to 190 the width gains 10
                            // and X drops 10; the change is skipped if the width would go below
                            // MinWidth.
                            int width = activeControl.Width + (x - e.X);
                            if (width >= activeControl.MinWidth)
                            {
                                activeControl.X = activeControl.X - (x - e.X);
                                activeControl.Width = width;
                            }
                            x = e.X;
                        }
                        if (isSizeingWR)
                        {
                            NextCursor = Cursors.SizeWE;
                            // A right-edge drag changes only the width, with no minimum check.
                            int width = activeControl.Width + e.X - x;
                            activeControl.Width = width;
                            x = e.X;
                        }
                    }
                    if (activeControl.IsSizeH)
                    {
                        if (isSizeingHT)
                        {
                            // The cursor shows a diagonal arrow when a width edge is also being
                            // dragged, otherwise a vertical one.
                            if (isSizeingWL)
                            {
                                NextCursor = Cursors.SizeNWSE;
                            }
                            else if (isSizeingWR)
                            {
                                NextCursor = Cursors.SizeNESW;
                            }
                            else
                            {
                                NextCursor = Cursors.SizeNS;
                            }
                            // A top-edge drag grows the height by the upward movement and moves Y,
                            // but only while the height stays at least MinHeight.
                            int height = activeControl.Height + (y - e.Y);
                            if (height >= activeControl.MinHeight)
                            {
                                activeControl.Y = activeControl.Y - (y - e.Y);
                                activeControl.Height = height;
                            }
                            y = e.Y;
                        }
                        if (isSizeingHB)
                        {
                            if (isSizeingWL)
                            {
                                NextCursor = Cursors.SizeNESW;
                            }
                            else if (isSizeingWR)
                            {
                                NextCursor = Cursors.SizeNWSE;
                            }
                            else
                            {
                                NextCursor = Cursors.SizeNS;
                            }
                            int height = activeControl.Height + e.Y - y;
                            // A bottom-edge drag is floored at 50 pixels instead of using
                            // MinHeight.
                            if (height < 50)
                            {
                                height = 50;
                            }
                            activeControl.Height = height;
                            y = e.Y;
                        }
                    }
                    // The whole form is invalidated because the control's old area also needs
                    // repainting.
                    Invalidate();
                }
                else if (isMoveing)
                {
                    // Moving applies the pointer delta only on the axes the control allows.
                    NextCursor = Cursors.Hand;
                    if (activeControl.IsMoveX)
                    {
                        activeControl.X += e.X - x;
                        x = e.X;
                    }
                    if (activeControl.IsMoveY)
                    {
                        activeControl.Y += e.Y - y;
                        y = e.Y;
                    }

                    Invalidate();
                }
                else if (activeControl.IsSize)
                {
                    // When idle over a resizable control, the cursor previews the grab zone, using
                    // the same bands as OnMouseDown and diagonal arrows at corners.
                    Rectangle rect = activeControl.Rectangle;
                    bool onTop = activeControl.IsSizeH && e.Y >= rect.Top + 3 && e.Y <= rect.Top + 13;
                    bool onBottom = activeControl.IsSizeH && e.Y >= rect.Bottom - 18 && e.Y <= rect.Bottom - 8;

                    if (activeControl.IsSizeW && e.X >= rect.Left + 5 && e.X <= rect.Left + 15)
                    {
                        if (onTop)
                        {
                            NextCursor = Cursors.SizeNWSE;
                        }
                        else if (onBottom)
                        {
                            NextCursor = Cursors.SizeNESW;
                        }
                        else
                        {
                            NextCursor = Cursors.SizeWE;
                        }
                    }
                    else if (activeControl.IsSizeW && e.X >= rect.Right - 15 && e.X <= rect.Right - 5)
                    {
                        if (onTop)
                        {
                            NextCursor = Cursors.SizeNESW;
                        }
                        else if (onBottom)
                        {
                            NextCursor = Cursors.SizeNWSE;
                        }
                        else
                        {
                            NextCursor = Cursors.SizeWE;
                        }
                    }
                    else if (onTop || onBottom)
                    {
                        NextCursor = Cursors.SizeNS;
                    }
                }
            }

            //一番上のコントロールを返す
            if (!isSizeingWL && !isSizeingWR && !isSizeingHT && !isSizeingHB && !isMoveing)
            {
                // Outside a drag the hovered control is chosen again from scratch.
                activeControl = null;
                int count = controls.Count;
                // The loop visits every control, so the last visible focusable control containing
                // the pointer, the topmost one, becomes active; containment uses strict
                // comparisons, so the boundary pixels do not count.
                for (int i = 0; i < count; i++)
                {
                    IVirtualControl c = controls[i];
                    if (c.Visible)
                    {
                        Rectangle r = c.Rectangle;
                        if (r.Left < e.X && r.Right > e.X && r.Top < e.Y && r.Bottom > e.Y)
                        {
                            c.MousePoint = new Point(e.X - c.X, e.Y - c.Y);
                            if (c.IsForcus)
                            {
                                activeControl = c;
                                if (!activeControl.Actived)
                                {
                                    activeControl.Actived = true;
                                }
                            }
                        }
                        else if (c.Actived)
                        {
                            // Controls the pointer has left lose their active state, and their
                            // mouse point is set to (-1, -1).
                            c.Actived = false;
                            c.MousePoint = new Point(-1, -1);
                        }
                    }
                }
                if (activeControl != null)
                {
                    activeControl.OnMouseMove(e);

                    // A movable control shows the hand cursor unless an edge cursor was already
                    // chosen above.
                    if (activeControl.IsMove)
                    {
                        if (NextCursor == Cursors.Default)
                        {
                            NextCursor = Cursors.Hand;
                        }
                    }
                }
            }

            // The cursor is assigned only when it changes.
            if (Cursor != NextCursor)
            {
                Cursor = NextCursor;
            }
        }

        /// <summary>
        /// マウスのボタンを離した
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (animation)
            {
                return;
            }

            base.OnMouseUp(e);

            // Any drag ends on release, whichever button is released.
            isSizeingWL = false;
            isSizeingWR = false;
            isSizeingHT = false;
            isSizeingHB = false;
            isMoveing = false;

            if (activeControl != null)
            {
                activeControl.OnMouseUp(e);
                // Releasing the right button also sends the active control a double-click.
                if (e.Button == MouseButtons.Right && activeControl != null)
                {
                    activeControl.OnDoubleClick(e);
                }
            }
        }

        /// <summary>
        /// クリックイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            if (animation)
            {
                return;
            }

            // Clicks are ignored during animation and while a drag flag is still set.
            if (isSizeingWL || isSizeingWR || isSizeingHT || isSizeingHB || isMoveing)
            {
                return;
            }

            base.OnClick(e);

            if (activeControl is null) {
                return;
            }

            activeControl.OnClick(e);
        }

        /// <summary>
        /// 指定領域を再描画する
        /// </summary>
        /// <param name="rc"></param>
        public new void Invalidate(Rectangle rc)
        {
            // Records the rectangle before forwarding to the base invalidation.
            lastRectangle = rc;
            base.Invalidate(rc);
        }

        /// <summary>
        /// 最小化する
        /// </summary>
        /// <param name="comp"></param>
        public void Minimize(VCComponent comp)
        {
            //リサイズ処理を抑止
            animation = true;

            // animation is already set, so mouse input is blocked and OnPaint draws only this
            // panel for the whole sequence.
            animComponent = comp;
            compCache = comp.ImageCache;

            // Backup runs before any change so Restore, in Maximize or OnClosed, can bring back
            // the original bounds; the minimum sizes are zeroed so the panel can shrink freely.
            comp.Backup();
            comp.MinWidth = 0;
            comp.MinHeight = 0;

            //座標計算
            int deltax = (topMenu.Rectangle.Right - (20 + 217 * topMenu.ComponentCount) - comp.X) / 10;
            // The target is the next free 217×37 slot left of the menu's right edge. Each step
            // moves a tenth of the distance, rounded toward zero: a panel at X 100 heading to X
            // 700 moves 60 per step.
            int deltay = (topMenu.Rectangle.Bottom - 5 - comp.Y) / 10;

            int deltaW = (217 - comp.Width) / 10;
            int deltaH = (37 - comp.Height) / 10;

            //新背景画像
            animCache = (Image)BackgroundImage.Clone();
            // The current background and every other visible control are drawn into one image, so
            // each frame needs to draw only the moving panel.
            int count = controls.Count;
            using (Graphics g = Graphics.FromImage(animCache))
            {
                for (int i = 0; i < count; i++)
                {
                    IVirtualControl c = controls[i];
                    if (c.Visible && c != animComponent)
                    {
                        g.DrawImage(c.ImageCache, c.Rectangle, 0, 0, c.Width, c.Height, GraphicsUnit.Pixel);
                    }
                }
            }
            BackgroundImage = animCache;
            //Backgroundにイメージキャッシュを設定

            //アニメーション 9回
            for (int i = 0; i < 9; i++)
            {
                // Nine steps are taken, covering nine tenths of the computed distance.
                comp.X += deltax;
                comp.Y += deltay;
                comp.Width += deltaW;
                comp.Height += deltaH;

                animIndex = i;

                // Refresh repaints right away, so each step shows as a frame without returning to
                // the message loop.
                Refresh();
            }

            // After the animation the panel is hidden and added to the menu's minimized list.
            comp.Visible = false;
            topMenu.AddMinimize(comp);

            animation = false;

            // OnResize rebuilds the plain background, replacing the pre-rendered image that still
            // contains the other controls.
            OnResize(EventArgs.Empty);

            Refresh();

            Application.DoEvents();
        }

        /// <summary>
        /// 最大化する
        /// </summary>
        /// <param name="comp"></param>
        public void Maximize(VCComponent comp)
        {
            // Restore brings back the bounds saved by Backup; the panel is then shown and raised
            // above the others.
            comp.Restore();
            comp.Visible = true;

            BringToFront(comp);

            Refresh();
        }

        #region 画面操作不可設定

        /// <summary>
        /// Disables the form, which swaps in the grayscale background, and shows the wait cursor
        /// until EndCommunication.
        /// </summary>
        public void BeginCommunication()
        {
            Enabled = false;
            Cursor = Cursors.WaitCursor;
        }

        public void EndCommunication()
        {
            Enabled = true;

            // A mouse move is faked at the current pointer position so the hovered control and
            // cursor are worked out again after re-enabling.
            Point point = PointToClient(Control.MousePosition);
            OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, point.X, point.Y, 0));

            Cursor = Cursors.Default;
        }

        public void BeginInitialize()
        {
            BeginCommunication();

            // Clears the flag so only a SetUser call made during this menu action changes how
            // EndInitialize redraws.
            isSetUser = false;
        }

        public void EndInitialize()
        {
            // After an operator change with a calendar present, the calendar is given the current
            // date; otherwise the whole screen is rebuilt through View.
            if (isSetUser && calendar != null)
            {
                calendar.SetDate(mainDate);
            }
            else
            {
                View();
            }

            EndCommunication();
        }

        public void ForceClose()
        {
            // Skips the exit confirmation in OnFormClosing.
            isForceClose = true;

            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Base handlers run first; then a normal close asks for confirmation and is cancelled
            // unless the answer is Yes.
            base.OnFormClosing(e);

            if (isForceClose)
            {
                // isClosing is set only once the close is going ahead; a cancelled close leaves it
                // false, so MenuClick still re-enables the form.
                isClosing = true;
            }
            else
            {
                //終了の確認
                if (
                    CloseMessageForm.ShowQuestion("サロンファクトリーの終了") != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
                isClosing = true;
            }
		}

		#endregion

		/// <summary>
		/// Reloads the option settings, then replaces submenu images at indices 2, 4, 7, 8 and 9 in
		/// all four image sets for each option that is available; unavailable options keep their
		/// current images.
		/// </summary>
		public void SetOption()
		{
			OptionDao od = OptionDao.Create();
			od.SetOption();

			//DMが利用できる場合にメニューを有効に
			if (ResourceManager.Option.IsDMAvailable())
			{
				MainResourceManager.TopSubMenus[2] = Resources.MainMenu_DMB;
				MainResourceManager.TopSubMenusD[2] = Resources.MainMenu_DMBD;
				MainResourceManager.TopSubMenusF[2] = Resources.MainMenu_DMBF;
				MainResourceManager.TopSubMenusG[2] = Resources.MainMenu_DMBG;
			}
			if (ResourceManager.Option.IsPointAvailable())
			{
				MainResourceManager.TopSubMenus[4] = Cloud.SalonFactory.Main.Properties.Resources.MainMenu_SlipB;
				MainResourceManager.TopSubMenusD[4] = Cloud.SalonFactory.Main.Properties.Resources.MainMenu_SlipBD;
				MainResourceManager.TopSubMenusF[4] = Cloud.SalonFactory.Main.Properties.Resources.MainMenu_SlipBF;
				MainResourceManager.TopSubMenusG[4] = Cloud.SalonFactory.Main.Properties.Resources.MainMenu_SlipBG;
			}
			if (ResourceManager.Option.IsScheduleAvailable() || ResourceManager.Option.IsReportMailAvailable())
			{
			    // With both options the full image set is used; with only one, only that option's
			    // area is taken from the full image and laid over the other image.
			    if (ResourceManager.Option.IsScheduleAvailable() && ResourceManager.Option.IsReportMailAvailable())
			    {
			        MainResourceManager.TopSubMenus[7] = Cloud.SalonFactory.Main.Properties.Resources.MainMenu_ShopB;
			        MainResourceManager.TopSubMenusD[7] = Cloud.SalonFactory.Main.Properties.Resources.MainMenu_ShopBD;
			        MainResourceManager.TopSubMenusF[7] = Cloud.SalonFactory.Main.Properties.Resources.MainMenu_ShopBF;
			        MainResourceManager.TopSubMenusG[7] = Cloud.SalonFactory.Main.Properties.Resources.MainMenu_ShopBG;
			    }
			    else
			    {
			        Rectangle rect;
			        if (ResourceManager.Option.IsScheduleAvailable()) {
			            rect = new Rectangle(615, 46, 104, 39);
			        }
			        else {
			            rect = new Rectangle(719, 46, 90, 39);
			        }
			        // Each of the four variants is built the same way, with the same rectangle.
			        MainResourceManager.TopSubMenus[7] = GetBlueImage(Cloud.SalonFactory.Main.Properties.Resources.MainMenu_ShopR, Cloud.SalonFactory.Main.Properties.Resources.MainMenu_ShopB, rect);
			        MainResourceManager.TopSubMenusD[7] = GetBlueImage(Cloud.SalonFactory.Main.Properties.Resources.MainMenu_ShopRD, Cloud.SalonFactory.Main.Properties.Resources.MainMenu_ShopBD, rect);
			        MainResourceManager.TopSubMenusF[7] = GetBlueImage(Cloud.SalonFactory.Main.Properties.Resources.MainMenu_ShopRF, Cloud.SalonFactory.Main.Properties.Resources.MainMenu_ShopBF, rect);
			        MainResourceManager.TopSubMenusG[7] = GetBlueImage(Cloud.SalonFactory.Main.Properties.Resources.MainMenu_ShopRG, Cloud.SalonFactory.Main.Properties.Resources.MainMenu_ShopBG, rect);
			    }
			}
			if (ResourceManager.Option.IsPosAvailable())
			{
				MainResourceManager.TopSubMenus[8] = Cloud.SalonFactory.Main.Properties.Resources.MainMenu_RegiB;
				MainResourceManager.TopSubMenusD[8] = Cloud.SalonFactory.Main.Properties.Resources.MainMenu_RegiBD;
				MainResourceManager.TopSubMenusF[8] = Cloud.SalonFactory.Main.Properties.Resources.MainMenu_RegiBF;
				MainResourceManager.TopSubMenusG[8] = Cloud.SalonFactory.Main.Properties.Resources.MainMenu_RegiBG;
			}
			if (ResourceManager.Option.IsExportAvailable())
			{
				MainResourceManager.TopSubMenus[9] = Cloud.SalonFactory.Main.Properties.Resources.MainMenu_Config2B;
				MainResourceManager.TopSubMenusD[9] = Cloud.SalonFactory.Main.Properties.Resources.MainMenu_Config2BD;
				MainResourceManager.TopSubMenusF[9] = Cloud.SalonFactory.Main.Properties.Resources.MainMenu_Config2BF;
				MainResourceManager.TopSubMenusG[9] = Cloud.SalonFactory.Main.Properties.Resources.MainMenu_Config2BG;
			}

		}

		#region OPオプションが無い場合の表示イメージ

		/// <summary>
		/// Returns a new bitmap the size of image1, with the rect area replaced by the same area of
		/// image2 at the same position.
		/// </summary>
		private Image GetBlueImage(Image image1, Image image2, Rectangle rect)
		{
			Bitmap image = new Bitmap(image1.Width, image1.Height);
			using (Graphics g = MainResourceManager.GetGraphics(image))
			{
				Rectangle imgRect = new Rectangle(0, 0, image1.Width, image1.Height);
				g.DrawImage(image1, imgRect, imgRect, GraphicsUnit.Pixel);
				g.DrawImage(image2, rect, rect, GraphicsUnit.Pixel);
			}
			return image;
		}

		#endregion

		/// <summary>
		/// ダブルクリック
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
            base.OnMouseDoubleClick(e);

            //右クリック以外はダメ。。
            if (e.Button != System.Windows.Forms.MouseButtons.Right)
            {
                // Only a right-button double-click is handled.
                return;
            }
            
            //設定画面の右クリックで．．．
            if (e.X > 83 && e.X < 97 && e.Y > 43 && e.Y < 60 && ResourceManager.OPOSManager != null && oposManagerForm != null)
			{
				// Opens the OPOS manager dialog for a right double-click inside the small area at
				// x 84–96, y 44–59, when SetUpOPOS has created a manager and its form.
				oposManagerForm.ShowDialog();
			}
		}

		private void SetUpOPOS() 
		{
			logger.Debug("OPOSオブジェクトの作成");

			// An empty printer maker setting skips OPOS setup entirely.
			if (ResourceManager.ReceiptConfig.Receipt.PrinterMaker == "") 
			{
				return;
			}

			//リソースマネージャのオブジェクトを作成
			try 
			{
				// The maker code selects which manager class is created; a constructor exception
				// is logged and leaves OPOSManager null, and returns before the form is created.
				if (ResourceManager.ReceiptConfig.Receipt.PrinterMaker == "E")
				{
					ResourceManager.OPOSManager = new EPSONOPOSManager();
				}
				else if (ResourceManager.ReceiptConfig.Receipt.PrinterMaker == "S")
				{
					ResourceManager.OPOSManager = new StarOPOSManager();
				}
			}
			catch (Exception ex) 
			{
				logger.Error("OPOSオブジェクトの作成エラー", ex);
				ResourceManager.OPOSManager = null;
				return;
			}

			//oposManagerForm
			oposManagerForm = new OPOSManagerForm();
			oposManagerForm.Hide();

			//OPOSデバイスの接続
			try 
			{
				// A device connection failure is only logged; the manager stays in place.
				ResourceManager.OPOSManager.ConnectDevices();
			}
			catch (Exception ex) 
			{
				logger.Error(ex);
			}
		}

		protected override void OnKeyDown(KeyEventArgs e) 
		{
            base.OnKeyDown(e);

            //鍵が掛けてあったらそこまで
            if (lockKey) {
                return;
            }

            // Each function key fires its menu action only when the current user has rights to
            // that menu; MenuClick then opens the dialog as if the menu had been clicked.
            if (e.KeyData == Keys.F1)
            {
                if (ResourceManager.IsRightMenu(VCTopMenu.GetMenuId(3, 1)))
                {
                    // lockKey is set before MenuClick runs a possibly modal dialog and cleared
                    // after it returns.
                    lockKey = true;
                    topMenu.menuID = 3;
                    topMenu.subMenuID = 1;
                    MenuClick();
                }
            }
             else if (e.KeyData == Keys.F2)
            {
                if (ResourceManager.IsRightMenu(VCTopMenu.GetMenuId(3, 2)))
                {
                    lockKey = true;
                    topMenu.menuID = 3;
                    topMenu.subMenuID = 2;
                    MenuClick();
                }
            }
            else if (e.KeyData == Keys.F3)
            {
                if (ResourceManager.IsRightMenu(VCTopMenu.GetMenuId(4, 1)))
                {
                    lockKey = true;
                    topMenu.menuID = 4;
                    topMenu.subMenuID = 1;
                    MenuClick();
                }
            }
            else if (e.KeyData == Keys.F4)
            {
                if (ResourceManager.IsRightMenu(VCTopMenu.GetMenuId(1, 2)))
                {
                    lockKey = true;
                    topMenu.menuID = 1;
                    topMenu.subMenuID = 2;
                    MenuClick();
                }
            }
            else if (e.KeyData == Keys.F5)
            {
                // F5 sets its IDs and calls MenuClick without a rights check.
                lockKey = true;
                topMenu.menuID = 0;
                topMenu.subMenuID = 2;
                MenuClick();
            }
            // Cleared after every key, including keys that triggered nothing.
            lockKey = false;
        }

        /// <summary>
        /// Both helpers pass straight through to the static SalonFactoryFormBase versions.
        /// </summary>
        public bool InsertError(IDao dao) {
            return SalonFactoryFormBase.InsertError(dao);
        }

        public bool UpdateError(IDao dao, string msg1) {
            return SalonFactoryFormBase.UpdateError(dao, msg1);
        }
        #endregion
    }
}
