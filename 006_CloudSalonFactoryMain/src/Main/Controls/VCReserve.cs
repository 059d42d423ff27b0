/*
 * Shows one day's reservations as a board: one row per staff member, with extra rows where that
 * staff member's bookings overlap, laid along a timeline where one pixel equals one minute. View
 * loads the holiday flag, the ten menu tool tiles and the staff list, and packs the reservations
 * into RowInfo rows of VCReserveItem controls. OnResize then derives the timeline width and the
 * number of visible rows, and SetReserve places the items for the current startTime and scroll
 * offset. GetBitmap paints the grid, the tiles and the icons. MoveEnd, SizeEnd and the
 * double-click handlers turn drags and clicks into cancels, check-ins, moves, resizes or new
 * reservations through the DAOs, each server call bracketed by TopForm.Instance.BeginCommunication
 * and View.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using log4net;
using System.Reflection;
using System.Threading;
using Cloud.SalonFactory.Main.Reserves;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Logic;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Controls;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Main.Main.Controls
{
    /// <summary>
    /// 予約状況コンポーネントクラス
    /// </summary>
    internal class VCReserve : VCComponent
    {
        #region 定数

        /// <summary>
        /// 予約ツール列の開始位置
        /// </summary>
        private readonly Point RESERVETOOL_POINT = new Point(114, 13);

        /// <summary>
        /// 掴みツールの開始位置
        /// </summary>
        private readonly Point GOO_POINT = new Point(292, 13);

        /// <summary>
        /// 分単位
        /// </summary>
        private const int MIN_MINUTE = 15;

        /// <summary>
        /// X座標１
        /// </summary>
        public const int X1 = 25;

        /// <summary>
        /// 幅１
        /// </summary>
        public const int W1 = 100;

        /// <summary>
        /// 右端１
        /// </summary>
        public const int R1 = 50;

        /// <summary>
        /// Y座標１
        /// </summary>
        public const int Y1 = 100;

        /// <summary>
        /// 下端１
        /// </summary>
        public const int B1 = 20;

        /// <summary>
        /// 高さ１
        /// </summary>
        public const int H1 = 31;

        #endregion 定数

        #region 定義

        /// <summary>
        /// 行情報クラス
        /// </summary>
        private class RowInfo
        {
            ///<summary>
            /// スタッフ
            /// </summary>
            public Employee Employee;

            /// <summary>
            /// 予約リスト
            /// </summary>
            public IList<VCReserveItem> ReserveItems = new List<VCReserveItem>();

            ///<summary>
            /// コンストラクタ
            /// </summary>
            public RowInfo(Employee e)
            {
                // One RowInfo is one drawn row. A staff member whose reservations overlap gets
                // several RowInfo objects holding the same Employee, and GetBitmap merges
                // consecutive rows with an equal name into one name box.
                Employee = e;
            }

            /// <summary>
            /// スパン数
            /// </summary>
            public int SpanCount = 1;
        }

        /// <summary>
        /// 予約アイテムクラス
        /// </summary>
        private class VCReserveItem : AbstractVirtualControlBase
        {
            #region 定数

            /// <summary>
            /// 高さ
            /// </summary>
            public const int HEIGHT = 31;

            #endregion 定数

            #region メンバー変数

            /// <summary>
            /// アクティブイメージ
            /// </summary>
            private Image actImage;

            /// <summary>
            /// 基盤矩形領域
            /// </summary>
            private Rectangle bRectangle;

            /// <summary>
            /// 予約
            /// </summary>
            public Reserve Reserve;

            /// <summary>
            /// 注意希望表示フラグ
            /// </summary>
            public bool IsInfWish;

            #endregion メンバー変数

            #region コンストラクタ

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public VCReserveItem(int x, int y, Reserve reserve)
                : base(x, y, reserve.EndTime48.TotalMinute - reserve.StartTime.TotalMinute, HEIGHT)
            {
                // The base width is the reservation's length in minutes, so a 10:00–11:30 booking
                // starts 90 px wide. HEIGHT equals the board's row height H1 (31), so an item
                // fills exactly one row.
                this.Reserve = reserve;

                // Only reservations still in the reserving state get the move and width-resize
                // flags. Items in other states can be double-clicked but not dragged or stretched.
                if (reserve.InstateKind.IsReserving())
                {
                    IsMove = true;

                    isSizeW = true;
                }
            }

            #endregion コンストラクタ

            #region 起動・終了

            #endregion 起動・終了

            #region メソッド

            /// <summary>
            /// イメージを取得する
            /// </summary>
            public override Image GetImage()
            {
                // The item is painted from actImage, the plain tile built in OnResize, rather than
                // from the attribute-drawn copy kept in image.
                return actImage;
            }

            /// <summary>
            /// サイズ変更時処理
            /// </summary>
            /// <param name="e">イベント引数</param>
            protected override void OnResize(EventArgs e)
            {
                // Both bitmaps are rebuilt from scratch at the current rectangle width, so the
                // tile's background, text and icons always match the item's present size.
                base.OnResize(e);

                actImage = new Bitmap(rectangle.Width, Height);

                using (Graphics ag = MainResourceManager.GetGraphics(actImage))
                {
                    Image aImg;
                    // The background is chosen by state: still reserving uses Main_ReserveR, a
                    // checked-in slip uses Main_ReserveI, and anything else uses Main_ReserveS.
                    if (Reserve.InstateKind.IsReserving())
                    {
                        aImg = Properties.Resources.Main_ReserveR;
                    }
                    else if (Reserve.SlipKind.IsIn())
                    {
                        aImg = Properties.Resources.Main_ReserveI;
                    }
                    else
                    {
                        aImg = Properties.Resources.Main_ReserveS;
                    }

                    // A single 1-pixel-wide, 29-pixel-high column of the source image is stretched
                    // across width minus 2. This leaves a 1-pixel margin on every side of the
                    // 31-pixel-high tile.
                    ag.DrawImage(aImg, new Rectangle(1, 1, rectangle.Width - 2, 29), 0, 0, 1, 29, GraphicsUnit.Pixel);

                    // The customer name goes on the first text line at y 2, and the reserve
                    // symbols below it at y 15, both at size 10.
                    TopForm.Instance.DrawString(ag, Reserve.GetCustomerName(), 2, 2, 10);

                    TopForm.Instance.DrawString(ag, Reserve.ReserveSymbols, 2, 15, 10);

                    // The icons sit either side of the horizontal centre and are vertically
                    // centred at (31 - 15) / 2 = 8. For a 90 px item, the attention icon covers x
                    // 29–43 and the wish icon x 46–60, leaving a gap at the middle.
                    if (IsInfWish)
                    {
                        if (Reserve.Customer.AttentionKind.IsAttention())
                        {
                            ag.DrawImage(Properties.Resources.Main_InfIcon, new Rectangle(rectangle.Width / 2 - 16, (Height - 15) / 2, 15, 15), 0, 0, 15, 15, GraphicsUnit.Pixel);
                        }
                        
                        if (Reserve.WishEndTimeKind.IsWish())
                        {
                            ag.DrawImage(Properties.Resources.Main_WishIcon, new Rectangle(rectangle.Width / 2 + 1, (Height - 15) / 2, 15, 15), 0, 0, 15, 15, GraphicsUnit.Pixel);
                        }
                    }
                }

                // A second bitmap copies actImage through MainResourceManager.Attributes. This
                // gives the base class an alternative rendering of the same content in image.
                image = new Bitmap(rectangle.Width, Height);

                using (Graphics g = MainResourceManager.GetGraphics(image))
                {
                    g.DrawImage(actImage, new Rectangle(0, 0, rectangle.Width, Height), 0, 0, rectangle.Width, Height, GraphicsUnit.Pixel, MainResourceManager.Attributes);
                }
            }

            /// <summary>
            /// アクティブ状態
            /// </summary>
            public override bool Actived
            {
                get
                {
                    return actived;
                }
                set
                {
                    // The new state is stored and the item repaints itself.
                    actived = value;
                    Invalidate();
                }
            }

            /// <summary>
            /// 矩形領域を退避する
            /// </summary>
            public void Backup()
            {
                // SetReserve calls this right after positioning the item, so the saved rectangle
                // is the slot the item came from. MoveEnd and SizeEnd put it back with Restore
                // when a drop is rejected or ends on mouse down.
                bRectangle = rectangle;
            }

            /// <summary>
            /// 矩形領域を元に戻す
            /// </summary>
            public void Restore()
            {
                rectangle = bRectangle;
            }

            /// <summary>
            /// ダブルクリック時処理
            /// </summary>
            public override void OnDoubleClick(EventArgs e)
            {
                // The reservation is reloaded through GetReserveDetailDto before the update form
                // opens, so the dialog shows the server's current details rather than the copy
                // held by this item.
                base.OnDoubleClick(e);

                TopForm.Instance.BeginCommunication();
                try
                {
                    ReserveDao reserveDao = ReserveDao.Create();

                    Reserve reserve = reserveDao.GetReserveDetailDto(Reserve);

                    ReserveDetailForm form = new ReserveDetailForm(DetailMode.Update, EntranceMode.Main, reserve);
                    form.ShowDialog();
                }
                finally
                {
                    // This sits in finally, so the communication state begun above is closed even
                    // if loading or the dialog throws.
                    TopForm.Instance.View();
                }
            }

            #endregion メソッド
        }

        ///<summary>
        /// ツール列の個々のツールクラス
        ///</summary>
        private class VCReserveTool : AbstractVirtualControlBase
        {
            #region 定数

            /// <summary>
            /// 幅
            /// </summary>
            public const int WIDTH = 36;

            /// <summary>
            /// 高さ
            /// </summary>
            public const int HEIGHT = 17;

            #endregion 定数

            #region 定義

            #region イベント

            /// <summary>
            /// クリック時イベント定義
            /// </summary>
            public event EventHandler Click;

            #endregion イベント

            #endregion 定義

            #region メンバー変数

            /// <summary>
            /// 予約メニュー
            /// </summary>
            public ReserveMenu Menu;

            /// <summary>
            /// 選択中
            /// </summary>
            public bool IsSelect;

            /// <summary>
            /// 通常状態のイメージ
            /// </summary>
            private Image defImage;

            /// <summary>
            /// アクティブ状態のイメージ
            /// </summary>
            private Image actImage;

            /// <summary>
            /// 選択状態のイメージ
            /// </summary>
            private Image selImage;

            /// <summary>
            /// 選択＆アクティブ状態のイメージ
            /// </summary>
            private Image selActImage;

            /// <summary>
            /// 本来の座標
            /// </summary>
            public Point DefPoint;

            #endregion メンバー変数

            #region コンストラクタ

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public VCReserveTool()
                : base(0, 0, WIDTH, HEIGHT)
            {
                // A new tool starts at 0,0 and unselected. View later gives it a position through
                // SetPoint and its images through SetMenu.
                IsSelect = false;
            }

            #endregion コンストラクタ

            #region 起動・終了

            #endregion 起動・終了

            #region メソッド

            /// <summary>
            /// 座標を変える
            /// </summary>
            public void SetPoint(int x, int y)
            {
                // The position is applied and also remembered in DefPoint. ResetPoint returns a
                // dragged tool here, and GetBitmap paints the tile at DefPoint whatever the
                // current rectangle is.
                this.rectangle.X = x;
                this.rectangle.Y = y;

                DefPoint = new Point(x, y);
            }

            /// <summary>
            /// 予約メニューを登録する
            /// </summary>
            public void SetMenu(ReserveMenu menu)
            {
                // SetMenu(null) makes an empty slot: hidden, not movable, with all four image
                // states set to the same blank Main_ReserveToolD tile. A real menu gets four
                // distinct images, each carrying its symbol.
                Menu = menu;

                if (menu == null)
                {
                    visible = false;

                    defImage = CreateImage(Properties.Resources.Main_ReserveToolD, "");

                    actImage = defImage;

                    selImage = defImage;

                    selActImage = defImage;

                    image = defImage;

                    IsMove = false;
                }
                else
                {
                    visible = true;

                    string symbol = menu.Symbol;

                    defImage = CreateImage(menu.GetPanelColorImage(), symbol);

                    selImage = CreateImage(menu.GetCheckImage(), symbol);

                    IsMove = true;

                    actImage = CreateImage(menu.GetFocusImage(), symbol);

                    selActImage = CreateImage(menu.GetCheckFocusImage(), symbol);
                }

                // Both branches clear the selection and show the default image, so reloading menus
                // in View deselects every tool.
                IsSelect = false;

                image = defImage;
            }

            /// <summary>
            /// イメージを取得する
            /// </summary>
            public Image Image
            {
                get { return image; }
            }

            /// <summary>
            /// 新たなイメージを作成する
            /// </summary>
            private Image CreateImage(Image image, string text)
            {
                // The tile is composed on a fresh 36×17 bitmap by copying the top-left 36×17
                // pixels of the source and drawing the text over it. A four-character symbol is
                // drawn at size 7, any other length at size 8.
                Bitmap bitmap = new Bitmap(WIDTH, HEIGHT);

                Rectangle rect = new Rectangle(0, 0, WIDTH, HEIGHT);

                using (Graphics g = MainResourceManager.GetGraphics(bitmap))
                {
                    g.DrawImage(image, rect, rect, GraphicsUnit.Pixel);

                    int size;
                    if (text.Length == 4)
                    {
                        size = 7;
                    }
                    else
                    {
                        size = 8;
                    }

                    TopForm.Instance.DrawString(g, text, new Rectangle(0, 1, WIDTH, HEIGHT - 1), size);
                }

                return bitmap;
            }

            /// <summary>
            /// イメージを取得する
            /// </summary>
            public override Image GetImage()
            {
                // When the tool is enabled and selected, the selected-and-active image is
                // returned. In every other case actImage is returned.
                if (enabled)
                {
                    if (IsSelect)
                    {
                        return selActImage;
                    }

                    return actImage;
                }

                return actImage;
            }

            /// <summary>
            /// アクティブ状態
            /// </summary>
            public override bool Actived
            {
                get
                {
                    return actived;
                }
                set
                {
                    // A disabled tool ignores activation changes, so its state and picture stay as
                    // they are.
                    if (enabled == false)
                    {
                        return;
                    }

                    actived = value;
                    Invalidate();
                }
            }

            /// <summary>
            /// 座標をリセットする
            /// </summary>
            public void ResetPoint()
            {
                // Moves the tool back to the DefPoint recorded by SetPoint. MoveEnd calls this
                // after a tool has been dragged and dropped.
                this.rectangle.X = this.DefPoint.X;
                this.rectangle.Y = this.DefPoint.Y;
            }

            /// <summary>
            /// クリック時処理
            /// </summary>
            public override void OnClick(EventArgs e)
            {
                // Clicks on a disabled tool are ignored. Otherwise the selection is toggled, the
                // picture is updated, and Click is raised. VCReserve listens to Click to decide
                // whether the goo control may be dragged.
                if (enabled == false)
                {
                    return;
                }

                base.OnClick(e);

                IsSelect = !IsSelect;

                SetSelect();

                if (Click != null)
                {
                    Click(this, EventArgs.Empty);
                }
            }

            /// <summary>
            /// 選択中の状態を反映する
            /// </summary>
            public void SetSelect()
            {
                // Swaps between the selected and default image and repaints. MoveEnd calls this
                // after clearing IsSelect directly, because that path does not go through OnClick.
                if (this.IsSelect)
                {
                    image = selImage;
                }
                else
                {
                    image = defImage;
                }

                Invalidate();
            }

            #endregion メソッド
        }

        /// <summary>
        /// 掴みツールクラス
        /// </summary>
        private class VCReserveGoo : AbstractVirtualControlBase
        {
            #region 定数

            /// <summary>
            /// 幅
            /// </summary>
            public const int WIDTH = 33;

            /// <summary>
            /// 高さ
            /// </summary>
            public const int HEIGHT = 33;

            #endregion 定数

            #region メンバー変数

            /// <summary>
            /// 本来の座標
            /// </summary>
            private Point defPoint;

            #endregion メンバー変数

            #region コンストラクタ

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public VCReserveGoo(int x, int y)
                : base(x, y, WIDTH, HEIGHT)
            {
                // The goo control starts with the Main_HandP picture, and its starting position is
                // kept for ResetPoint.
                image = Properties.Resources.Main_HandP;

                defPoint = new Point(x, y);
            }

            #endregion コンストラクタ

            #region 起動・終了

            #endregion 起動・終了

            #region メソッド

            /// <summary>
            /// イメージを取得する
            /// </summary>
            public override Image GetImage()
            {
                // The picture follows IsMove: Main_HandG while at least one tool is selected (set
                // by the tools' Click handlers), Main_HandP otherwise.
                if (IsMove)
                {
                    return Properties.Resources.Main_HandG;
                }
                else
                {
                    return Properties.Resources.Main_HandP;
                }
            }

            /// <summary>
            /// アクティブ状態
            /// </summary>
            public override bool Actived
            {
                get
                {
                    return actived;
                }
                set
                {
                    // The new state is stored and the control repaints.
                    actived = value;
                    Invalidate();
                }
            }

            /// <summary>
            /// 座標をリセットする
            /// </summary>
            public void ResetPoint()
            {
                // Returns the goo control to its constructor position after a drag. MoveEnd also
                // clears IsMove at that point.
                this.rectangle.X = defPoint.X;
                this.rectangle.Y = defPoint.Y;
            }

            #endregion メソッド
        }

        #endregion 定義

        #region メンバー変数

        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// メインDAO
        /// </summary>
        public MainDao MainDao;

        /// <summary>
        /// 縦のスクロールバー
        /// </summary>
        private VCVScroll vScroll;

        /// <summary>
        /// 予約メニューツール配列
        /// </summary>
        private VCReserveTool[] tools;

        /// <summary>
        /// 掴みツール
        /// </summary>
        private VCReserveGoo goo;

        /// <summary>
        /// ゴミ箱アイコンの座標サイズ
        /// </summary>
        private Rectangle trashRect;

        /// <summary>
        /// ゴミ箱アクティブフラグ
        /// </summary>
        private bool trashActive;

        /// <summary>
        /// 入店アイコンの座標サイズ
        /// </summary>
        private Rectangle instateRect;

        /// <summary>
        /// 入店アクティブフラグ
        /// </summary>
        private bool instateActive;

        /// <summary>
        /// 入店アイコンインデックス
        /// </summary>
        private int instateIndex;

        /// <summary>
        /// 入店アイコン使用可能フラグ
        /// </summary>
        private bool instateEnable;

        /// <summary>
        /// 注意希望表示フラグ
        /// </summary>
        private bool isInfWish;

        /// <summary>
        /// 注意希望表示チェックの座標サイズ
        /// </summary>
        private Rectangle infWishRect;

        /// <summary>
        /// 時間幅
        /// </summary>
        private int timeWidth;

        /// <summary>
        /// 行数
        /// </summary>
        private int rows;

        /// <summary>
        /// 開始時刻
        /// </summary>
        private Time startTime;

        /// <summary>
        /// スタッフDAO
        /// </summary>
        private EmployeeDao employeeDao;

        /// <summary>
        /// 予約DAO
        /// </summary>
        private ReserveDao reserveDao;

        /// <summary>
        /// 予約アイテムリスト
        /// </summary>
        private IList<VCReserveItem> reserveItems;

        /// <summary>
        /// 当日かどうか
        /// </summary>
        private bool isToday;

        /// <summary>
        /// タイマー
        /// </summary>
        private System.Threading.Timer timer;

        /// <summary>
        /// 内部機能使用履歴
        /// </summary>
        private InternalFuncUseHistoryDao funcUseHistoryDao = InternalFuncUseHistoryDao.Create();

        /// <summary>
        /// 処理日付
        /// </summary>
        private DateTime mainDate;

        /// <summary>
        /// 営業時間
        /// </summary>
        private TimeRange shopTimeRange;

        /// <summary>
        /// 休業日
        /// </summary>
        private bool isHoliday;

        /// <summary>
        /// 時間帯ペン（時間単位）
        /// </summary>
        private readonly Pen HOUR_PEN = new Pen(SalonFactoryCommon.FORE_COLOR);

        /// <summary>
        /// 時間帯ペン（分単位）
        /// </summary>
        private readonly Pen MINUTE_PEN = new Pen(SalonFactoryCommon.FORE_COLOR_GRAY);

        /// <summary>
        /// 現在時刻ペン
        /// </summary>
        private readonly Pen TO_PEN = new Pen(SalonFactoryCommon.FORE_COLOR_RED);

        /// <summary>
        /// 行情報リスト
        /// </summary>
        private IList<RowInfo> rowInfos;

        #endregion メンバー変数

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VCReserve(Rectangle rect)
            : base(rect.X, rect.Y, rect.Width, rect.Height)
        {
            // The type and title strings and the title image identify this component to its base
            // class.
            TypeString = "RESERVE";
            TitleString = "予約状況";

            TitleImage = Cloud.SalonFactory.Main.Properties.Resources.Main_ReserveTitle;

            // The staff and reserve DAOs are created once and reused by View, MoveEnd and the
            // double-click handler.
            employeeDao = EmployeeDao.Create();

            reserveDao = ReserveDao.Create();

            // The view begins at the current time. View replaces this with a start derived from
            // the displayed date.
            startTime = Time.Now;

            reserveItems = new List<VCReserveItem>();

            isToday = true;

            // 縦のスクロールバー
            vScroll = new VCVScroll(0, 100, 1, 10, 2);
            // vScroll.Value is the index of the first RowInfo shown, so any change repositions the
            // items through SetReserve and repaints the board.
            vScroll.RelativeX = -40;
            vScroll.ValueChanged += new EventHandler((object sender, EventArgs e) =>
            {
                SetReserve();
                Invalidate();
            });
            this.Add(vScroll);

            // 予約メニューツール
            tools = new VCReserveTool[10];
            // Ten tools match the ten panel-order slots (1–10) that View fills from the reserve
            // menus. Each Click handler rescans all ten tools, so the goo control is movable
            // exactly when at least one tool is selected.
            for (int i = 0; i < 10; i++)
            {
                tools[i] = new VCReserveTool();
                tools[i].Click += new EventHandler((object sender, EventArgs e) =>
                {
                    goo.IsMove = false;
                    for (int j = 0; j < 10; j++)
                    {
                        if (tools[j].IsSelect)
                        {
                            goo.IsMove = true;
                            break;
                        }
                    }
                });
                this.Add(tools[i]);
            }

            // 掴みツール
            goo = new VCReserveGoo(GOO_POINT.X, GOO_POINT.Y);
            // The goo control drops a reservation built from every selected tool's menu.
            this.Add(goo);

            // 入店アイコン
            instateActive = false;
            // The check-in icon starts idle and enabled on frame 0. View disables it for future
            // dates and holidays.
            instateEnable = true;
            instateIndex = 0;
            instateRect = new Rectangle(322, 3, 60, 53);

            // ゴミ箱アイコン
            trashActive = false;
            // trashRect is both where the trash icon is drawn and the hover area that MoveEnd
            // reads through trashActive.
            trashRect = new Rectangle(374, 6, 39, 42);

            // 注意希望表示
            isInfWish = true;

            // 60分戻る
            VControl dcControl = new VControl(62, 79, B1, 15, Properties.Resources.Main_Left2);
            // Steps the view back one hour. If the result has a negative hour or minute, the start
            // is set to 0:00.
            dcControl.Click += new EventHandler((object sender, EventArgs e) =>
            {
                startTime = startTime.AddMinute(-60);
                if (startTime.Hour < 0 || startTime.Minute < 0)
                {
                    startTime.Hour = 0;
                    startTime.Minute = 0;
                }

                SetReserve();
                Invalidate();
            });
            this.Add(dcControl);

            // 戻る
            VControl bcControl = new VControl(86, 79, B1, 15, Properties.Resources.Main_Left);
            // Steps the view back a quarter hour, with the same clamp to 0:00.
            bcControl.Click += new EventHandler((object sender, EventArgs e) =>
            {
                startTime = startTime.AddMinute(-15);
                if (startTime.Hour < 0 || startTime.Minute < 0)
                {
                    startTime.Hour = 0;
                    startTime.Minute = 0;
                }

                SetReserve();
                Invalidate();
            });
            this.Add(bcControl);

            // 進む
            VControl acControl = new VControl(0, 79, B1, 15, Properties.Resources.Main_Right);
            // The two forward buttons get x 0 and a negative RelativeX: -67 for the quarter-hour
            // button and -44 for the hour button.
            acControl.RelativeX = -B1 - 47;
            acControl.Click += new EventHandler((object sender, EventArgs e) =>
            {
                // Steps forward a quarter hour. A result whose hour is above 23 is set to 23:00.
                startTime = startTime.AddMinute(15);
                if (startTime.Hour > 23)
                {
                    startTime.Hour = 23;
                    startTime.Minute = 0;
                }

                SetReserve();
                Invalidate();
            });
            this.Add(acControl);

            // 60分進む
            VControl ecControl = new VControl(0, 79, B1, 15, Properties.Resources.Main_Right2);
            ecControl.RelativeX = -B1 - 24;
            ecControl.Click += new EventHandler((object sender, EventArgs e) =>
            {
                // Steps forward one hour, with the same clamp to 23:00.
                startTime = startTime.AddMinute(60);
                if (startTime.Hour > 23)
                {
                    startTime.Hour = 23;
                    startTime.Minute = 0;
                }

                SetReserve();
                Invalidate();
            });
            this.Add(ecControl);

            // The timer is created stopped, with both due time and period infinite. OnMouseMove
            // starts it at 100 ms while the pointer is over the check-in icon and stops it when
            // the pointer leaves.
            timer = new System.Threading.Timer(TimerCallback, null, Timeout.Infinite, Timeout.Infinite);
        }

        #endregion コンストラクタ

        #region メソッド

        #region 必須のオーバーライド

        /// <summary>
        /// 最小サイズを取得する
        /// </summary>
        /// <returns>最小サイズ</returns>
        public override Size GetMinSize()
        {
            // The component cannot be made smaller than 480×230.
            return new Size(480, 230);
        }

        #endregion 必須のオーバーライド

        #region 機能固有のメソッド

        /// <summary>
        /// タイマー発火時処理
        /// </summary>
        /// <param name="o">オブジェクト</param>
        private void TimerCallback(Object o)
        {
            // Each tick invalidates only the check-in icon area. The repaint through GetBitmap
            // then advances the icon's animation frame by one.
            Invalidate(instateRect);
        }

        /// <summary>
        /// ビットマップを取得する
        /// </summary>
        /// <returns>ビットマップ</returns>
        protected override Bitmap GetBitmap()
        {
            // The base bitmap is drawn over with the tool tiles, the icons, the legend, the row
            // backgrounds, the name boxes and the time grid, in that order.
            Bitmap bitmap = base.GetBitmap();

            Graphics g = MainResourceManager.GetGraphics(bitmap);
            try
            {
                // Tool tiles are painted at their DefPoint, not at their current rectangle.
                for (int i = 0; i < 10; i++)
                {
                    g.DrawImage(tools[i].Image, new Rectangle(tools[i].DefPoint.X, tools[i].DefPoint.Y, VCReserveTool.WIDTH, VCReserveTool.HEIGHT),
                        0, 0, VCReserveTool.WIDTH, VCReserveTool.HEIGHT, GraphicsUnit.Pixel);
                }

                // 掴み
                g.DrawImage(Properties.Resources.Main_HandP, new Rectangle(GOO_POINT.X, GOO_POINT.Y, VCReserveGoo.WIDTH, VCReserveGoo.HEIGHT),
                        0, 0, VCReserveGoo.WIDTH, VCReserveGoo.HEIGHT, GraphicsUnit.Pixel);

                // 入店
                Image aImg = null;
                // While hovered and enabled, each repaint shows InstateIcons[instateIndex] and
                // then advances the index. After index 8 it wraps to 3, so frames 0–2 play once
                // and frames 3–8 loop: 0,1,…,8,3,4,…,8,3. An enabled icon that is not hovered
                // shows frame Main_InstateIcon0; a disabled icon shows the grey image.
                if (instateEnable)
                {
                    if (instateActive)
                    {
                        aImg = MainResourceManager.InstateIcons[instateIndex];
                        instateIndex++;
                        if (instateIndex > 8)
                        {
                            instateIndex = 3;
                        }
                    }
                    else
                    {
                        aImg = Properties.Resources.Main_InstateIcon0;
                    }
                }
                else
                {
                    aImg = Properties.Resources.Main_InstateIconG;
                }
                g.DrawImage(aImg, instateRect, 0, 0, instateRect.Width, instateRect.Height, GraphicsUnit.Pixel);

                // ゴミ箱
                if (trashActive)
                {
                    // The trash image switches while a dragged item hovers over trashRect.
                    // trashActive is set in OnMouseMove.
                    aImg = Properties.Resources.Main_TrushF;
                }
                else
                {
                    aImg = Properties.Resources.Main_TrushD;
                }
                g.DrawImage(aImg, trashRect, 0, 0, trashRect.Width, trashRect.Height, GraphicsUnit.Pixel);

                // The legend is anchored to the right edge. With a width of 600, aLeft is 395, the
                // checkbox (infWishRect, set in OnResize at Width - 210) sits at 390, the
                // attention icon at 411 and the wish icon at 487.
                int aLeft = this.Width - 190 - 15;
                int aTop = 55;

                // 注意アイコン
                if (isInfWish)
                {
                    aImg = Properties.Resources.Main_CheckOn;
                }
                else
                {
                    aImg = Properties.Resources.Main_CheckOff;
                }
                g.DrawImage(aImg, infWishRect, 0, 0, infWishRect.Width, infWishRect.Height, GraphicsUnit.Pixel);
                g.DrawImage(Properties.Resources.Main_InfIcon, new Rectangle(aLeft + 16, aTop, 15, 15), 0, 0, 15, 15, GraphicsUnit.Pixel);
                TopForm.Instance.DrawString(g, "注意フラグ・", aLeft + 32, aTop + 2, 9);

                // 希望アイコン
                g.DrawImage(Properties.Resources.Main_WishIcon, new Rectangle(aLeft + 92, aTop, 15, 15), 0, 0, 15, 15, GraphicsUnit.Pixel);
                TopForm.Instance.DrawString(g, "希望終了時間", aLeft + 108, aTop + 2, 9);

                // 時間帯
                int leftMargin = 0;
                // Because one pixel is one minute, the margins are the minutes of the window that
                // fall outside business hours. Example: window 9:00 with timeWidth 480 (ending
                // 17:00), shop hours 10:00–16:00. Then leftMargin = 60, startX = 125 + 60 = 185,
                // rightMargin = 1020 - 960 = 60, and baseWidth = 480 - 120 = 360.
                if (shopTimeRange != null && startTime < shopTimeRange.StartTime)
                {
                    leftMargin = shopTimeRange.StartTime.TotalMinute - startTime.TotalMinute;
                    if (leftMargin < 0)
                    {
                        leftMargin = 0;
                    }
                }
                int startX = X1 + W1 + leftMargin;
                int rightMargin = 0;
                if (shopTimeRange != null && startTime.TotalMinute + timeWidth > shopTimeRange.EndTime.TotalMinute)
                {
                    rightMargin = startTime.TotalMinute + timeWidth - shopTimeRange.EndTime.TotalMinute;
                    if (rightMargin < 0)
                    {
                        rightMargin = 0;
                    }
                }
                // baseWidth is floored at 0 so a window lying entirely outside business hours
                // draws no open-hours band.
                int baseWidth = timeWidth - leftMargin - rightMargin;
                if (baseWidth < 0)
                {
                    baseWidth = 0;
                }
                int y;
                Rectangle bRect = new Rectangle(X1, Y1, W1, H1);
                string rowName = "";
                string boxName = "";
                for (int i = 0; i < rows; i++)
                {
                    y = Y1 + i * H1;
                    // When part of the row is outside business hours, or no hours are known, the
                    // whole row is first filled grey with an underline. The open span is then
                    // painted over it.
                    if (leftMargin > 0 || rightMargin > 0 || shopTimeRange == null)
                    {
                        g.FillRectangle(new SolidBrush(SalonFactoryCommon.BACK_COLOR_GRAY), new Rectangle(X1 + W1, y, timeWidth, H1));
                        g.DrawLine(HOUR_PEN, X1 + W1, y + H1, X1 + W1 + timeWidth, y + H1);
                    }
                    // The open-hours band is a three-part stretch of Main_ReserveBack. A 10 px
                    // left cap comes from source x 0–4, the middle is stretched from the single
                    // column at x 5, and a 10 px right cap comes from x 10–14.
                    if (shopTimeRange != null && baseWidth > 0)
                    {
                        g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(startX, y, 10, H1),
                            0, 0, 5, H1, GraphicsUnit.Pixel);

                        g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(startX + 10, y, baseWidth - 20, H1),
                            5, 0, 1, H1, GraphicsUnit.Pixel);

                        g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(startX + baseWidth - 10, y, 10, H1),
                            10, 0, 5, H1, GraphicsUnit.Pixel);
                    }
                    // rowInfos is indexed from the scroll offset, so row i on screen is RowInfo
                    // vScroll.Value + i. OnResize keeps vScroll.Value + rows within the list.
                    rowName = rowInfos[vScroll.Value + i].Employee.Name.ToString();
                    if (i == 0)
                    {
                        boxName = rowName;
                    }
                    else
                    {
                        // Consecutive rows with the same staff name extend one name box by H1
                        // each. When the name changes, the finished box is drawn and bRect
                        // restarts at the current row.
                        if (rowName == boxName)
                        {
                            bRect.Height += H1;
                        }
                        else
                        {
                            // The name box is drawn in nine parts. Columns are 10 + 80 + 10 = W1
                            // wide; rows are a 15 px top band from source row 0, a middle
                            // stretched from source row 15 over height - 30, and a 15 px bottom
                            // band from source row 16. For a two-row box (62 px), the middle is 32
                            // px.
                            g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(bRect.X, bRect.Y, 10, MIN_MINUTE),
                                0, 0, 5, MIN_MINUTE, GraphicsUnit.Pixel);
                            g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(25 + 10, bRect.Y, 80, MIN_MINUTE), 5, 0, 1, MIN_MINUTE, GraphicsUnit.Pixel);
                            g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(X1 + W1 - 10, bRect.Y, 10, MIN_MINUTE), 10, 0, 5, MIN_MINUTE, GraphicsUnit.Pixel);
                            g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(bRect.X, bRect.Y + MIN_MINUTE, 10, bRect.Height - 30), 0, MIN_MINUTE, 5, 1, GraphicsUnit.Pixel);
                            g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(25 + 10, bRect.Y + MIN_MINUTE, 80, bRect.Height - 30), 5, MIN_MINUTE, 1, 1, GraphicsUnit.Pixel);
                            g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(X1 + W1 - 10, bRect.Y + MIN_MINUTE, 10, bRect.Height - 30), 10, MIN_MINUTE, 5, 1, GraphicsUnit.Pixel);
                            g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(bRect.X, bRect.Y + (bRect.Height - MIN_MINUTE), 10, MIN_MINUTE), 0, 16, 5, MIN_MINUTE, GraphicsUnit.Pixel);
                            g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(25 + 10, bRect.Y + (bRect.Height - MIN_MINUTE), 80, MIN_MINUTE), 5, 16, 1, MIN_MINUTE, GraphicsUnit.Pixel);
                            g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(X1 + W1 - 10, bRect.Y + (bRect.Height - MIN_MINUTE), 10, MIN_MINUTE), 10, 16, 5, MIN_MINUTE, GraphicsUnit.Pixel);

                            // The name is drawn into the whole merged rectangle, and the next box
                            // starts from the current row's name and position.
                            TopForm.Instance.DrawString(g, boxName, bRect, 10);
                            boxName = rowName;
                            bRect.Y = y;
                            bRect.Height = H1;
                        }
                    }
                }

                // The last name box is still open after the loop and is drawn here. This code
                // assumes rows > 0; with no rows, rowName is empty and the box uses the default
                // height.
                g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(bRect.X, bRect.Y, 10, MIN_MINUTE),
                    0, 0, 5, MIN_MINUTE, GraphicsUnit.Pixel);
                g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(25 + 10, bRect.Y, 80, MIN_MINUTE), 5, 0, 1, MIN_MINUTE, GraphicsUnit.Pixel);
                g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(X1 + W1 - 10, bRect.Y, 10, MIN_MINUTE), 10, 0, 5, MIN_MINUTE, GraphicsUnit.Pixel);
                g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(bRect.X, bRect.Y + MIN_MINUTE, 10, bRect.Height - 30), 0, MIN_MINUTE, 5, 1, GraphicsUnit.Pixel);
                g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(25 + 10, bRect.Y + MIN_MINUTE, 80, bRect.Height - 30), 5, MIN_MINUTE, 1, 1, GraphicsUnit.Pixel);
                g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(X1 + W1 - 10, bRect.Y + MIN_MINUTE, 10, bRect.Height - 30), 10, MIN_MINUTE, 5, 1, GraphicsUnit.Pixel);
                g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(bRect.X, bRect.Y + (bRect.Height - MIN_MINUTE), 10, MIN_MINUTE), 0, 16, 5, MIN_MINUTE, GraphicsUnit.Pixel);
                g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(25 + 10, bRect.Y + (bRect.Height - MIN_MINUTE), 80, MIN_MINUTE), 5, 16, 1, MIN_MINUTE, GraphicsUnit.Pixel);
                g.DrawImage(Properties.Resources.Main_ReserveBack, new Rectangle(X1 + W1 - 10, bRect.Y + (bRect.Height - MIN_MINUTE), 10, MIN_MINUTE), 10, 16, 5, MIN_MINUTE, GraphicsUnit.Pixel);
                TopForm.Instance.DrawString(g, rowName, bRect, 10);

                // timeWidth is a multiple of 15 (see OnResize), so this counts the quarter-hour
                // columns exactly. A window 420 px wide gives 28 columns.
                int all = timeWidth / MIN_MINUTE;
                Time t = startTime.Clone();
                y = Y1 + rows * H1;
                int x;
                for (int i = 0; i < all; i++)
                {
                    x = X1 + W1 + i * MIN_MINUTE;
                    // On-the-hour columns get a label at y 80 and a darker line that starts 2 px
                    // above the rows. Other quarters get a grey line.
                    if (t.Minute == 0)
                    {
                        TopForm.Instance.DrawString(g, t.ToString(), x - 16, 80, 10);

                        g.DrawLine(HOUR_PEN, x, Y1 - 2, x, y);
                    }
                    else
                    {
                        g.DrawLine(MINUTE_PEN, x, Y1, x, y);
                    }

                    // When showing today, the column for the current quarter hour gets a 3-pixel
                    // red line. At 14:37 the minute rounds down to 37 / 15 × 15 = 30, so the line
                    // falls on the 14:30 column if it is in view.
                    if (isToday)
                    {
                        if (t.Hour == DateTime.Now.Hour)
                        {
                            if (t.Minute == DateTime.Now.Minute / MIN_MINUTE * MIN_MINUTE)
                            {
                                g.DrawLine(TO_PEN, x - 1, Y1, x - 1, y);
                                g.DrawLine(TO_PEN, x, Y1, x, y);
                                g.DrawLine(TO_PEN, x + 1, Y1, x + 1, y);
                            }
                        }
                    }

                    // t moves by one quarter hour per column. The return value is not kept, so the
                    // column times come from t itself.
                    t.AddMinute(MIN_MINUTE);
                }
            }
            finally
            {
                // The Graphics object is disposed in finally, so it is released even if drawing
                // throws.
                if (g != null)
                {
                    g.Dispose();
                }
            }

            return bitmap;
        }

        /// <summary>
        /// 予約リストを再設定する
        /// </summary>
        private void SetReserve()
        {
            // t and l are the window's first and last minute. With a start of 9:00 and timeWidth
            // 480, t = 540 and l = 1020.
            int t = startTime.TotalMinute;
            int l = startTime.TotalMinute + timeWidth;

            int ccnt = reserveItems.Count;
            // Every item is hidden first and given the current attention/wish flag. Only items in
            // the visible rows that overlap the window are shown again below, so items in rows
            // scrolled out of view stay hidden.
            for (int j = 0; j < ccnt; j++)
            {
                reserveItems[j].Visible = false;

                reserveItems[j].IsInfWish = isInfWish;
            }

            int y;
            IList<VCReserveItem> ri;
            int itemCount;
            VCReserveItem item;
            int beginMinute;
            int endMinute;
            int beginMargin;
            int endMargin;
            int width;
            for (int i = 0; i < rows; i++)
            {
                y = Y1 + i * H1;
                // Items take the y of the screen row that their RowInfo currently occupies.
                ri = rowInfos[vScroll.Value + i].ReserveItems;
                itemCount = ri.Count;
                for (int j = 0; j < itemCount; j++)
                {
                    item = ri[j];
                    item.Y = y;

                    beginMinute = item.Reserve.StartTime.TotalMinute;
                    endMinute = item.Reserve.EndTime48.TotalMinute;

                    // The overlap test is strict on both ends, so a booking ending exactly at the
                    // window start, or starting exactly at its end, is not shown.
                    if (beginMinute < l && endMinute > t)
                    {
                        // A positive start offset places the item inside the window and is then
                        // zeroed. A negative one clips the item to the left edge at x 125 and
                        // later shortens its width.
                        beginMargin = beginMinute - t;
                        if (beginMargin > 0)
                        {
                            item.X = X1 + W1 + beginMargin;

                            beginMargin = 0;
                        }
                        else
                        {
                            item.X = X1 + W1;
                        }

                        // A positive end margin means the booking ends inside the window and is
                        // dropped. A negative one trims the overhang on the right.
                        endMargin = l - endMinute;
                        if (endMargin > 0)
                        {
                            endMargin = 0;
                        }

                        // Example: booking 8:30–10:00 (510–600) in a 540–1020 window. beginMargin
                        // is -30, so x = 125; endMargin becomes 0; width is 90 - 30 = 60 px.
                        width = endMinute - beginMinute + beginMargin + endMargin;
                        if (width > 0)
                        {
                            item.Width = width;

                            // The clipped position is saved as the restore point for a later
                            // rejected drag or resize.
                            item.Backup();

                            item.Visible = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// サイズ変更時処理
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The timeline gets as many whole quarter-hour columns as fit after the 100 px name
            // column and 75 px on the right. With a width of 600, (600 - 175) / 15 = 28 columns,
            // so timeWidth is 420 minutes (7 hours).
            int width = (rectangle.Width - W1 - 75) / 15;
            timeWidth = 15 * width;

            // Visible rows are the whole 31 px rows between y 100 and 20 px above the bottom.
            // rowInfos is only assigned in View, so this method needs View to have built it. A
            // height of 430 gives (430 - 120) / 31 = 10 rows.
            rows = (rectangle.Height - Y1 - 20) / H1;
            // When every row fits, the scrollbar is hidden and the offset reset to 0. Otherwise
            // the value is clamped to count - rows. With 15 rows and 10 visible, the offset can be
            // 0–5, which keeps rowInfos[vScroll.Value + i] in range.
            if (rows >= rowInfos.Count)
            {
                rows = rowInfos.Count;
                vScroll.Visible = false;
                vScroll.Value = 0;
            }
            else
            {
                vScroll.Visible = true;
                vScroll.Max = rowInfos.Count;
                vScroll.Min = rows;
                int mx = rowInfos.Count - rows;
                if (vScroll.Value > mx)
                {
                    vScroll.Value = mx;
                }

                vScroll.Height = rectangle.Height - Y1 - 20;
            }
            // The scrollbar's final height is the height of the visible rows.
            vScroll.Height = rows * H1;

            // The legend checkbox's hit area follows the right edge, matching where GetBitmap
            // draws it.
            infWishRect = new Rectangle(Width - 190 - 20, 56, 12, 12);

            // Items are repositioned because both timeWidth and the row count may have changed.
            SetReserve();
        }

        /// <summary>
        /// マウス移動時処理
        /// </summary>
        /// <param name="e">イベント引数</param>
        public override void OnMouseMove(MouseEventArgs e)
        {
            #region 入店アイコンのアクティブ判定

            if (instateEnable)
            {
                // The hover test uses strict bounds, so the border pixels of the icon rectangle do
                // not count. Only a change of state starts or stops the animation.
                bool aArea = instateRect.Left < mousePoint.X && instateRect.Right > mousePoint.X && instateRect.Top < mousePoint.Y && instateRect.Bottom > mousePoint.Y;
                if (instateActive != aArea)
                {
                    instateActive = aArea;

                    if (instateActive)
                    {
                        // Entering starts 100 ms repaints that drive the animation in GetBitmap.
                        // Leaving stops the timer, resets the frame to 0 and repaints once so the
                        // idle icon shows.
                        timer.Change(100, 100);
                    }
                    else
                    {
                        timer.Change(Timeout.Infinite, Timeout.Infinite);

                        instateIndex = 0;

                        TimerCallback(null);
                    }
                }
            }
            else
            {
                // With the icon disabled it is never active, so MoveEnd will not treat a drop
                // there as a check-in.
                instateActive = false;
            }

            #endregion 入店アイコンのアクティブ判定

            #region ゴミ箱アイコンのアクティブ判定

            // Hovering over the trash is tracked while dragging. MoveEnd reads trashActive to
            // decide whether a dropped item is cancelled.
            bool bArea = trashRect.Left < mousePoint.X && trashRect.Right > mousePoint.X && trashRect.Top < mousePoint.Y && trashRect.Bottom > mousePoint.Y;
            if (trashActive != bArea)
            {
                trashActive = bArea;
                Invalidate(trashRect);
            }

            #endregion ゴミ箱アイコンのアクティブ判定

            base.OnMouseMove(e);

            if (activeControl == null)
            {
                return;
            }

            // The active control is removed and appended so it moves to the end of the controls
            // list and follows every other control in list order.
            this.controls.Remove(activeControl);
            this.controls.Add(activeControl);
        }

        /// <summary>
        /// アクティブ状態
        /// </summary>
        public override bool Actived
        {
            get
            {
                return base.Actived;
            }
            set
            {
                // When the component loses activation, the hover states and animation frame are
                // cleared and the cached image is dropped so the board repaints in its idle state.
                base.Actived = value;

                if (base.Actived == false)
                {
                    instateActive = false;
                    instateIndex = 0;
                    trashActive = false;
                    image = null;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 移動終了時処理
        /// </summary>
        /// <param name="isMouseUp">マウスアップ発火ならtrue</param>
        protected override void MoveEnd(bool isMouseUp)
        {
            // Results are handled by kind of control: a reservation item can be cancelled, checked
            // in, moved or put back; a tool or the goo control can create a new reservation.
            base.MoveEnd(isMouseUp);

            if (activeControl == null)
            {
                return;
            }

            if (activeControl is VCReserveItem)
            {
                VCReserveItem item = activeControl as VCReserveItem;

                if (isMouseUp)
                {
                    #region マウスアップ

                    // Clearing activeControl before the server calls means later mouse events no
                    // longer address this item.
                    activeControl = null;

                    Reserve reserve = item.Reserve;

                    // A drop on the trash takes priority over a check-in or a move. The
                    // reservation is marked Cancel and sent through CancelOrReturn.
                    if (trashActive)
                    {
                        #region ゴミ箱アクティブ

                        trashActive = false;

                        TopForm.Instance.BeginCommunication();
                        try
                        {
                            reserve.InstateKind = InstateKind.Cancel;

                            reserveDao.CancelOrReturn(reserve);

                            // The usage history is written only when UpdateError reports no error.
                            // Exceptions are logged, and Refresh then redraws from the state that
                            // the refresh provides.
                            if (TopForm.Instance.UpdateError(reserveDao, GetErrorMsg("予約取消")) == false)
                            {
                                InsertFuncUseHistory(new FuncUseKind(FuncKind.Reserve, OperationKind.Cancell), funcUseHistoryDao.GetReserveMailDetail(reserve));
                            }
                        }
                        catch (Exception e)
                        {
                            logger.Error(e);
                        }
                        finally
                        {
                            TopForm.Instance.View();
                        }

                        #endregion ゴミ箱アクティブ

                        Refresh();

                        return;
                    }

                    if (instateEnable)
                    {
                        if (instateActive)
                        {
                            #region 入店アクティブ

                            instateActive = false;

                            TopForm.Instance.BeginCommunication();
                            try
                            {
                                // The check-in uses a freshly loaded copy of the reservation. A
                                // warning is shown if the reloaded RowID differs from the dragged
                                // one.
                                Reserve newReserve = reserveDao.GetReserveDetailDto(reserve);
                                if (newReserve.RowID == reserve.RowID)
                                {
                                    // The check-in date and time come from the last server time
                                    // known to the communication controller, not the local clock.
                                    DateTime instateDate = ResourceManager.CommunicationController.LastServerDateTime;  // 入店処理を行うサーバー日時。
                                    Time currentTime = new Time(instateDate);

                                    // 来店処理を行う。
                                    if (MainDao.Instate(newReserve, instateDate, currentTime))
                                    {
                                        Slip slip = new Slip();

                                        slip.Customer = newReserve.Customer.Clone();

                                        slip.InDate = instateDate;
                                        slip.InTime = currentTime;

                                        InsertFuncUseHistory(new FuncUseKind(FuncKind.ComingShop, OperationKind.Insert), funcUseHistoryDao.GetComingShopMailDetail(slip));
                                    }
                                    else
                                    {
                                        MessageForm.ShowWarning(GetErrorMsg("来店処理"));
                                    }
                                }
                                else
                                {
                                    MessageForm.ShowWarning(GetErrorMsg("来店処理"));
                                }
                            }
                            catch (Exception e)
                            {
                                logger.Error(e);
                            }
                            finally
                            {
                                TopForm.Instance.View();
                            }

                            #endregion 入店アクティブ

                            Refresh();

                            return;
                        }
                    }

                    #region 通常の予約アイテムのドラッグ終了処理

                    int newX = item.X;
                    int newY = item.Y;

                    // A move is rejected, and the item put back, if its left edge lies before the
                    // timeline (x < 125), after the start of the last column (x > 125 + timeWidth
                    // - 15), or above the first row.
                    if (newX < X1 + W1 || newX > X1 + W1 + timeWidth - 15 || newY < Y1)
                    {
                        item.Restore();

                        Refresh();

                        return;
                    }

                    // The row is rounded to the nearest one. y 150 gives (150 - 100) / 31 + 0.5 =
                    // 2.11, so row 2 and a snapped y of 162. Rows past the last visible row are
                    // rejected.
                    int row = (int)(((double)newY - Y1) / H1 + 0.5);
                    if (row > rows - 1)
                    {
                        item.Restore();

                        Refresh();

                        return;
                    }

                    item.Y = Y1 + row * H1;

                    // x is snapped to the nearest quarter-hour column. x 178 gives (178 - 125) /
                    // 15 + 0.5 = 4.03, so column 4 and a snapped x of 185.
                    item.X = X1 + W1 + (int)(((double)newX - X1 - W1) / MIN_MINUTE + 0.5) * MIN_MINUTE;

                    // The new staff and start are read back from the snapped position, so they
                    // always fall on a visible row and a column boundary.
                    string newEmployeeCode = GetEmployeeCode(item.Y);
                    Time newStartTime = GetStartTime(item.X);

                    // Nothing is sent when neither the staff member nor the start time changed.
                    if (newEmployeeCode != reserve.EmployeeCode || Time.Same(newStartTime, reserve.StartTime) == false)
                    {
                        if (newEmployeeCode != reserve.EmployeeCode)
                        {
                            // On a staff change, the name is looked up. An unknown code leaves an
                            // empty Name instead of the previous staff member's name.
                            reserve.EmployeeCode = newEmployeeCode;

                            EmployeeDao eDao = EmployeeDao.Create();

                            Employee employee = eDao.GetEmployee(reserve.EmployeeCode);

                            reserve.EmployeeName = employee == null ? new Name() : employee.Name;
                        }

                        if (Object.ReferenceEquals(newStartTime, reserve.StartTime) == false)
                        {
                            // The length is kept. A 10:00–11:30 booking dropped at 13:15 becomes
                            // 13:15–14:45. The start is cloned before the end is computed from
                            // newStartTime, so the stored start is a separate object.
                            int interval = reserve.EndTime48.TotalMinute - reserve.StartTime.TotalMinute;
                            reserve.StartTime = newStartTime.Clone();
                            reserve.EndTime48 = newStartTime.AddMinute(interval);
                        }

                        TopForm.Instance.BeginCommunication();
                        try
                        {
                            MainDao.Update(reserve);

                            if (TopForm.Instance.UpdateError(MainDao, GetErrorMsg("変更")) == false)
                            {
                                InsertFuncUseHistory(new FuncUseKind(FuncKind.Reserve, OperationKind.Update), funcUseHistoryDao.GetReserveMailDetail(reserve));
                            }
                        }
                        catch (Exception e)
                        {
                            logger.Error(e);
                        }
                        finally
                        {
                            TopForm.Instance.View();
                        }
                    }

                    #endregion 通常の予約アイテムのドラッグ終了処理

                    #endregion マウスアップ
                }
                else
                {
                    #region マウスダウンならば

                    // A move that ends on mouse down returns the item to its saved rectangle
                    // without any server call.
                    item.Restore();

                    #endregion マウスダウンならば
                }
            }
            else if (activeControl is VCReserveTool || activeControl is VCReserveGoo)
            {
                VCReserveTool reserveTool = null;
                VCReserveGoo reserveGoo = null;

                int enforceMinute = 0;
                string[] codes = null;
                // A dragged tool contributes its own menu code and minutes. The goo control
                // instead sums every selected tool and deselects them. For example, selected 30-
                // and 45-minute menus give 75 minutes and two codes.
                if (activeControl is VCReserveTool)
                {
                    reserveTool = activeControl as VCReserveTool;
                    enforceMinute = reserveTool.Menu.EnforceMinute;
                    codes = new string[] { reserveTool.Menu.ReserveMenuCode };
                }
                else
                {
                    reserveGoo = activeControl as VCReserveGoo;

                    List<string> codeList = new List<string>();
                    for (int i = 0; i < 10; i++)
                    {
                        if (tools[i].IsSelect)
                        {
                            enforceMinute += tools[i].Menu.EnforceMinute;
                            codeList.Add(tools[i].Menu.ReserveMenuCode);
                            tools[i].IsSelect = false;
                            tools[i].SetSelect();
                        }
                    }
                    codes = codeList.ToArray();
                }

                if (isMouseUp)
                {
                    #region マウスアップ

                    // The combined length is capped at 1435 minutes, that is 23 hours 55 minutes.
                    if (enforceMinute > 1435)
                    {
                        enforceMinute = 1435;
                    }

                    // The left bound starts after the 100 px staff-name column, so the offset in
                    // GetStartTime never moves the start earlier than the window start.
                    if (mousePoint.X > X1 + W1 && mousePoint.X < X1 + W1 + timeWidth && mousePoint.Y > Y1 && mousePoint.Y < Y1 + rows * H1)
                    {
                        TopForm.Instance.BeginCommunication();
                        try
                        {
                            // The start is the quarter hour under the drop point. Nothing is
                            // created if that start falls on hour 24 or later.
                            Time reserveTime = GetStartTime(mousePoint.X);

                            if (reserveTime.Hour < 24)
                            {
                                // The reservation number is requested from the server first. If it
                                // cannot be obtained, an error is shown and nothing is inserted.
                                LatestNumber latestNumber = reserveDao.GetNewReserveNumber();
                                if (latestNumber == null)
                                {
                                    SalonFactoryCommon.MessageError("予約番号の取得に失敗しました。");
                                    return;
                                }

                                // The new reservation gets the shown date, the drop column as its
                                // start, start plus the menu minutes as its end, the row's staff
                                // member, and a "？" placeholder customer name. FreeInsert stores
                                // it together with the menu codes.
                                Reserve reserve = new Reserve();
                                reserve.ReserveNumber = latestNumber.ForamtedLatestCodeNumber;
                                reserve.ReserveDate = mainDate;
                                reserve.StartTime = reserveTime.Clone();
                                reserve.EndTime = reserveTime.Clone().AddMinute(enforceMinute);
                                reserve.EmployeeName = GetEmployeeName(mousePoint.Y);
                                reserve.EmployeeCode = GetEmployeeCode(mousePoint.Y);
                                reserve.Customer.Name.Surname = "？";
                                reserve.Customer.Name.Firstname = "？";

                                reserveDao.FreeInsert(reserve, codes);

                                if (TopForm.Instance.InsertError(reserveDao) == false)
                                {
                                    InsertFuncUseHistory(new FuncUseKind(FuncKind.Reserve, OperationKind.Insert), funcUseHistoryDao.GetReserveMailDetail(reserve));
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            logger.Error(e);
                        }
                        finally
                        {
                            TopForm.Instance.View();

                            // A dragged tool is deselected once its drop has been handled.
                            if (reserveTool != null)
                            {
                                reserveTool.IsSelect = false;
                                reserveTool.SetSelect();
                            }
                        }
                    }

                    #endregion マウスアップ
                }

                // The dragged tool or goo control goes back to its own position. The goo control
                // is also made unmovable, matching the now-empty tool selection.
                if (reserveTool != null)
                {
                    reserveTool.ResetPoint();
                }
                else
                {
                    reserveGoo.ResetPoint();

                    reserveGoo.IsMove = false;
                }
            }

            // Redraws the board after any drag outcome.
            Refresh();
        }

        /// <summary>
        /// Y座標に対応する列のスタッフコードを取得する
        /// </summary>
        private string GetEmployeeCode(int y)
        {
            // Maps a y coordinate to a row by integer division and adds the scroll offset. y 162
            // with offset 3 gives (62 / 31) + 3 = RowInfo 5.
            return rowInfos[vScroll.Value + (y - Y1) / H1].Employee.EmployeeCode;
        }

        /// <summary>
        /// Y座標に対応する列のスタッフ名を取得する
        /// </summary>
        private Name GetEmployeeName(int y)
        {
            return rowInfos[vScroll.Value + (y - Y1) / H1].Employee.Name;
        }

        /// <summary>
        /// X座標のスタート時刻を取得する
        /// </summary>
        private Time GetStartTime(int x)
        {
            // The drop x is floored, not rounded, to a quarter hour. x 178 gives (53 / 15) × 15 =
            // 45 minutes after startTime, on a new Time so startTime itself is untouched.
            return startTime.Clone().AddMinute((x - (X1 + W1)) / MIN_MINUTE * MIN_MINUTE);
        }

        /// <summary>
        /// エラーメッセージを取得する
        /// </summary>
        /// <param name="proc">処理名</param>
        private string GetErrorMsg(string proc)
        {
            // Builds the conflict message shown when another PC has already processed the
            // reservation; proc names the failed operation.
            return "この予約は\n他のＰＣで処理されたため\n" + proc + "できませんでした。\n\n最新の情報を確認してください。";
        }
        /// <summary>
        /// サイズ変更終了時処理
        /// </summary>
        /// <param name="isMouseUp">マウスアップ発火ならtrue</param>
        protected override void SizeEnd(bool isMouseUp)
        {
            base.SizeEnd(isMouseUp);

            if (activeControl == null)
            {
                return;
            }

            if (activeControl is VCReserveItem)
            {
                VCReserveItem item = activeControl as VCReserveItem;

                #region マウスアップ

                if (isMouseUp)
                {
                    activeControl = null;

                    int newX = item.X;

                    // A resize is rejected, and the item put back, when its left edge lies before
                    // the timeline.
                    if (newX < X1 + W1)
                    {
                        item.Restore();

                        Refresh();

                        return;
                    }

                    Reserve reserve = item.Reserve;

                    // The left edge and the width are both rounded to whole quarter hours. A width
                    // of 52 gives 52 / 15 + 0.5 = 3.97, so 3 columns and 45 minutes. The end is
                    // the snapped start plus that width.
                    item.X = X1 + W1 + (int)(((double)newX - X1 - W1) / MIN_MINUTE + 0.5) * MIN_MINUTE;

                    Time newStartTime = GetStartTime(item.X);

                    item.Width = (int)(item.Width / (double)MIN_MINUTE + 0.5) * MIN_MINUTE;

                    Time newEndTime = newStartTime.Clone().AddMinute(item.Width);

                    // The update is sent only when the start or the end differs from the stored
                    // values.
                    if (Time.Same(newStartTime, reserve.StartTime) == false || (newEndTime != reserve.EndTime48))
                    {
                        if (Object.ReferenceEquals(newStartTime, reserve.StartTime) == false)
                        {
                            reserve.StartTime = newStartTime.Clone();
                        }

                        if (Object.ReferenceEquals(newEndTime, reserve.EndTime48) == false)
                        {
                            reserve.EndTime48 = newEndTime;
                        }

                        TopForm.Instance.BeginCommunication();
                        try
                        {
                            MainDao.Update(reserve);

                            if (TopForm.Instance.UpdateError(MainDao, GetErrorMsg("変更")) == false)
                            {
                                InsertFuncUseHistory(new FuncUseKind(FuncKind.Reserve, OperationKind.Update), funcUseHistoryDao.GetReserveMailDetail(reserve));
                            }
                        }
                        catch (Exception e)
                        {
                            logger.Error(e);
                        }
                        finally
                        {
                            TopForm.Instance.View();
                        }
                    }

                }
                #endregion マウスアップ

                #region マウスダウン
                else
                {
                    // A resize that ends on mouse down returns the item to its saved rectangle.
                    item.Restore();
                }

                #endregion マウスダウン

                // Runs for both mouse up and mouse down so the item is redrawn at its final or
                // restored size.
                Refresh();
            }
        }

        /// <summary>
        /// クリック時の見反応処理
        /// </summary>
        /// <param name="e"></param>
        public override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // A click inside the legend checkbox toggles the attention/wish icons. SetReserve
            // passes the new flag to every item.
            if (infWishRect.Left < mousePoint.X && infWishRect.Right > mousePoint.X && infWishRect.Top < mousePoint.Y && infWishRect.Bottom > mousePoint.Y)
            {
                isInfWish = !isInfWish;

                SetReserve();
                Invalidate();
            }
        }

        /// <summary>
        /// ダブルクリック時処理
        /// </summary>
        /// <param name="e">イベント引数</param>
        public override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);

            // Double-clicks on a child control are left to that control, and holidays do not open
            // the new-reservation form.
            if (activeControl != null)
            {
                return;
            }

            if (isHoliday)
            {
                return;
            }

            // The accepted area ends one column early, so the last quarter-hour column does not
            // start a reservation.
            if (mousePoint.X > X1 + W1 && mousePoint.X < X1 + W1 + timeWidth - 15 && mousePoint.Y > Y1 && mousePoint.Y < Y1 + rows * H1)
            {
                TopForm.Instance.BeginCommunication();
                try
                {
                    Time reserveTime = GetStartTime(mousePoint.X);

                    if (reserveTime.Hour < 24)
                    {
                        // The new-reservation form is prefilled with the date, the row's staff
                        // member, and the clicked quarter hour as both start and end.
                        Reserve reserve = new Reserve();
                        reserve.ReserveDate = mainDate;
                        reserve.StartTime = reserveTime.Clone();
                        reserve.EndTime = reserveTime.Clone();
                        reserve.EmployeeCode = GetEmployeeCode(mousePoint.Y);

                        ReserveDetailForm form = new ReserveDetailForm(DetailMode.New, EntranceMode.Main, reserve);
                        form.ShowDialog();
                    }
                }
                catch (Exception e2)
                {
                    logger.Error(e2);
                }
                finally
                {
                    TopForm.Instance.View();
                }
            }
        }

        /// <summary>
        /// 予約リストを設定する
        /// </summary>
        /// <param name="reserveList">予約リスト</param>
        /// <param name="date">日付</param>
        public void View(IList<Reserve> reserveList, DateTime date)
        {
            mainDate = date;

            ScheduleLogic scheduleLogic = ScheduleLogic.Create();
            shopTimeRange = scheduleLogic.GetShopBusinessTimeRange(date);

            // For today, the view starts one hour before the current quarter hour. At 14:37, the
            // minute total 877 rounds down to 870, giving 13:30. Before 1:00 the hour becomes 23;
            // at 0:20 the start is 23:15.
            isToday = DateTime.Today.Equals(date);
            if (isToday)
            {
                int minute = Time.Now.TotalMinute;
                minute = minute / MIN_MINUTE * MIN_MINUTE;
                int hour = minute / 60 - 1;
                if(hour < 0)
                {
                    hour = 23;
                }
                startTime.Hour = hour;
                startTime.Minute = minute % 60;

                MiniTitleString = "本日の";
            }
            else
            {
                // Other dates start at shop opening, or at a new Time() when no business hours are
                // known.
                if(shopTimeRange == null)
                {
                    startTime = new Time();
                }
                else
                {
                    startTime = shopTimeRange.StartTime.Clone();
                }
                MiniTitleString = date.ToString("yyyy/MM/dd") + "の";
            }

            // Check-in is allowed only for today or earlier dates. View(reserveList) also turns it
            // off on holidays.
            instateEnable = DateTime.Today >= date;

            View(reserveList);
        }
        /// <summary>
        /// 予約リストを設定する
        /// </summary>
        /// <param name="reserveList">予約リスト</param>
        public void View(IList<Reserve> reserveList)
        {
            // The holiday calendar for the year is read first. When there is none, the method
            // returns before menus, rows or items are rebuilt, leaving the previous board in
            // place.
            Holiday aHoliday = HolidayDao.Create().GetHoliday(mainDate.Year, false);
            if(aHoliday == null)
            {
                return;
            }

            this.isHoliday = aHoliday.GetMonthHolidayFlag(mainDate.Month).IsHoliday(mainDate.Day);
            if (instateEnable && this.isHoliday)
            {
                instateEnable = false;
            }

            #region メニューツールの初期化

            ReserveMenuDao reserveMenuDao = ReserveMenuDao.Create();

            ReserveMenu reserveMenu;

            IList<IDto> dtoList = reserveMenuDao.GetDtoList();

            int cols;
            int rows;
            // The local rows and cols here describe the 10-tile tool grid, not the board's row
            // count. The setting chooses 2 rows by 5 columns or 5 rows by 2 columns.
            if (ResourceManager.UserConfig.Main.IsReserveMenuRightToBottom)
            {
                rows = 2;
                cols = 10 / rows;
            }
            else
            {
                cols = 2;
                rows = 10 / cols;
            }

            int toolIdx = 0;

            int ti;
            int ii;
            for (int i = 0; i < rows; i++)
            {
                for (int jj = 0; jj < cols; jj++)
                {
                    // ti is the tile column and ii the tile row. Tiles are 35 px apart
                    // horizontally but 36 px wide, so neighbours overlap by 1 px.
                    if (ResourceManager.UserConfig.Main.IsReserveMenuRightToBottom)
                    {
                        ti = jj;
                        ii = i;
                    }
                    else
                    {
                        ti = i;
                        ii = jj;
                    }

                    // Every slot is cleared and positioned before menus are assigned, so slots
                    // with no qualifying menu stay blank and hidden.
                    tools[toolIdx].SetMenu(null);
                    tools[toolIdx].SetPoint(RESERVETOOL_POINT.X + ti * 35, RESERVETOOL_POINT.Y + ii * 17);

                    toolIdx++;
                }
            }

            int panelOrder;
            int count;
            // On holidays no menu is assigned, so all ten tiles stay blank.
            if (this.isHoliday == false)
            {
                count = dtoList.Count;
                for (int i = 0; i < count; i++)
                {
                    reserveMenu = dtoList[i] as ReserveMenu;
                    panelOrder = reserveMenu.PanelOrderNumber;
                    // A menu is placed in the slot given by its panel order (1 → tools[0]) only if
                    // it has a symbol, a colour number 1–10, an order 1–10 and a positive minute
                    // count. When two menus share an order, the later one in the list takes the
                    // slot.
                    if (reserveMenu.Symbol.Length > 0 && reserveMenu.PanelColorNumber >= 1 && reserveMenu.PanelColorNumber <= 10 
                        && panelOrder >= 1 && panelOrder <= 10 && reserveMenu.EnforceMinute > 0)
                    {
                        tools[panelOrder - 1].SetMenu(reserveMenu);
                    }
                }
            }

            // SetMenu cleared every selection, so the goo control starts unmovable.
            goo.IsMove = false;

            #endregion メニューツールの初期化

            #region 行情報の初期化

            IList<Employee> eList = employeeDao.GetActiveEmployeeList();
            eList = employeeDao.GetReserveEmployeeList();

            // On a failed staff load, a generic error appears only when SearchError has not
            // already reported one, and the old rows stay in place.
            if (eList == null)
            {
                if (SalonFactoryFormBase.SearchError(employeeDao) == false)
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }

                return;
            }

            // The previous items are removed from the child controls before new ones are added, so
            // reloading does not keep stale items on the board.
            count = reserveItems.Count;
            for (int i = 0; i < count; i++)
            {
                controls.Remove(reserveItems[i]);
            }
            reserveItems.Clear();

            rowInfos = new List<RowInfo>();

            count = eList.Count;
            Employee employee;
            RowInfo rowInfo;
            int cnt;
            Reserve currentReserve;
            IList<Reserve> rList;
            int rowItemCount;
            IList<VCReserveItem> riList = null;
            VCReserveItem item;
            IList<RowInfo> workRowInfos;
            int rcnt;
            int k;
            int j;
            // Rows are built staff by staff. Reservations that do not belong to the current staff
            // member go into rList and become the list scanned for the next one, so each
            // reservation is matched once and later scans get shorter.
            for (int i = 0; i < count; i++)
            {
                rList = new List<Reserve>();

                employee = eList[i];
                rowInfo = new RowInfo(employee);
                rowInfos.Add(rowInfo);

                workRowInfos = new List<RowInfo>();
                workRowInfos.Add(rowInfo);

                cnt = reserveList.Count;
                for (j = 0; j < cnt; j++)
                {
                    currentReserve = reserveList[j];

                    // Cancelled reservations are skipped entirely and get no item.
                    if (currentReserve.InstateKind.IsCancel() == false)
                    {
                        if (currentReserve.EmployeeCode == employee.EmployeeCode)
                        {
                            rcnt = workRowInfos.Count;
                            // The reservation goes into the first of this staff member's rows
                            // whose last item ends at or before its start; if none fits, a new row
                            // is added. Because only each row's last item is compared, the result
                            // follows the order of reserveList.
                            for (k = 0; k < rcnt; k++)
                            {
                                riList = workRowInfos[k].ReserveItems;

                                rowItemCount = riList.Count;
                                if (rowItemCount > 0)
                                {
                                    if (currentReserve.StartTime >= riList[rowItemCount - 1].Reserve.EndTime)
                                    {
                                        break;
                                    }
                                    // Example in list order: A 10:00–11:00 goes to row 1; B
                                    // 10:30–11:30 overlaps A, so a new row 2 is added; C
                                    // 11:00–12:00 fits after A and returns to row 1. rcnt is read
                                    // before the loop, so a row added here ends the scan.
                                    if (k == rcnt - 1)
                                    {
                                        rowInfo = new RowInfo(employee);
                                        riList = rowInfo.ReserveItems;
                                        rowInfos.Add(rowInfo);
                                        workRowInfos.Add(rowInfo);
                                    }
                                }
                            }

                            // Each item starts hidden at 0,0. SetReserve, called from OnResize,
                            // gives it its position and visibility.
                            item = new VCReserveItem(0, 0, currentReserve);
                            item.Visible = false;
                            this.Add(item);

                            reserveItems.Add(item);

                            riList.Add(item);
                        }
                        else
                        {
                            rList.Add(currentReserve);
                        }
                    }
                }

                reserveList = rList;
            }

            #endregion 行情報の初期化

            // OnResize recomputes the visible rows, the scrollbar and the item positions from the
            // new rowInfos.
            this.OnResize(EventArgs.Empty);

            // The cached component image is cleared so the next paint shows the rebuilt board.
            image = null;
        }

        /// <summary>
        /// 内部機能使用履歴を登録する
        /// </summary>
        /// <param name="kind">機能使用区分</param>
        /// <param name="mailDetail">メール内容</param>
        private void InsertFuncUseHistory(FuncUseKind kind, string mailDetail)
        {
            // The history record's mail contents are built by the FuncUseKind itself from the
            // detail text, then inserted through the shared history DAO.
            InternalFuncUseHistory history = new InternalFuncUseHistory();
            history.FuncUseKind = kind;
            history.MailContents = history.FuncUseKind.GetMailContents(mailDetail);

            funcUseHistoryDao.Insert(history);
        }

        #endregion 機能固有のメソッド

        #endregion メソッド
    }
}
