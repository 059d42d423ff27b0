/*
 * Builds the sales entry form for a slip and loads its data. Each constructor sets the form's
 * modes from the slip or reserve it receives, then calls InitializeComponent and Initialize.
 * Initialize loads data by mode: an update or in-store slip is read through SlipDao, a reserve is
 * read through ReserveDao, and any other case clears the form. It then designs the detail spreads,
 * fills or sizes their rows, sets a default cash staff member and attaches the change and
 * calculation events. DesignMenuDetailSpread reads menuColDictionary and calculateSetting, so the
 * loading branch must set both before the spreads are designed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data;
using Cloud.SalonFactory.Main.Slips.Controls;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Reserves;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Main.Reserves.Controls;


namespace Cloud.SalonFactory.Main.Slips {
    /// <summary>
    /// ■処理名　：会計入力用の画面フォームクラス。
    /// ■処理説明：基本となる画面フォームクラスをユーザー（スタッフ）が使用しやすい形に加工する役割を担い、入力値のチェック処理（出力メッセージを判定）を行う。
    /// </summary>
    public partial class SlipForm : SalonFactoryDetailFormBase
    {
        // --------#--------#--------#--------#--------#--------#--------#--------#--------#--------#--------#--------8
        #region プロパティ定義
        // --------#--------#--------#--------#--------#--------#--------#--------#--------#--------#--------#--------8

        private Slip slip = new Slip();
        /// <summary>
        /// Replaced by the reserve constructor with its argument, which may be null. The normal
        /// constructor keeps this default instance.
        /// </summary>
        private Reserve reserve = new Reserve();
        /// <summary>
        /// Each form creates its own DAO. After each load call, CheckInitializeError inspects this
        /// DAO to decide whether Initialize stops.
        /// </summary>
        private SlipDao slipDao = SlipDao.Create();
        private ReserveDao reserveDao = ReserveDao.Create();
        private InternalFuncUseHistoryDao internalFuncUseHistoryDao = InternalFuncUseHistoryDao.Create();

        #endregion  プロパティ定義

        #region コンストラクタ

        #region 通常用
        /// <summary>
        /// 初期化処理
        /// </summary>
        public SlipForm(EntranceMode entranceMode, Slip slip) {
            this.slip = slip;
            // An empty SlipNumber means the slip is not in store and has no reserve. Any other
            // value, including null, selects InStore, which later makes Initialize load the stored
            // slip.
            this.slipMode = (this.slip.SlipNumber == "") ? SlipMode.NotInStoreAndNoReserve : SlipMode.InStore;
            // A slip whose kind IsIn opens as a one-time new entry, and any other kind opens for
            // update. An in-store slip can therefore be NewOnce and still load its stored data.
            this.mode = (slip.SlipKind.IsIn()) ? DetailMode.NewOnce : DetailMode.Update;
            this.entranceMode = entranceMode;
            // The designer controls must exist before Initialize touches them. The mode fields are
            // set first because Initialize branches on them.
            this.InitializeComponent();
            this.Initialize();
        }
        #endregion

        #region 予約会計
        /// <summary>
        /// 初期化処理
        /// </summary>
        public SlipForm(Reserve reserve,EntranceMode entranceMode)
        {
            // Settling a reserve always opens a new entry. The slip field keeps its default empty
            // Slip.
            this.mode = DetailMode.NewOnce;
            // A null reserve falls back to the same path as a walk-in with no reserve, and
            // Initialize then clears the form.
            this.slipMode = (reserve == null) ? SlipMode.NotInStoreAndNoReserve : SlipMode.NotInStoreAndReserve;
            this.reserve = reserve;
            this.entranceMode = entranceMode;
            this.InitializeComponent();
            this.Initialize();
        }
        #endregion

        #endregion

        // --------#--------#--------#--------#--------#--------#--------#--------#--------#--------#--------#--------8
        #region イベント処理定義
        // --------#--------#--------#--------#--------#--------#--------#--------#--------#--------#--------#--------8

        private void SlipForm_Load(object sender, EventArgs e) {
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Order matters here: data loading sets calculateSetting and the column dictionaries, the
        /// spread design methods depend on them, and the events are attached last.
        /// </summary>
        private void Initialize() {

            // Layout is suspended while many controls change, then resumed together at the end
            // with ResumeLayout(false) and PerformLayout.
            this.SuspendLayout();

            this.Text = GetTitle("売上");

            this.titleLabel.Text = this.Text;

            // The base form is given the same title string that was shown in the title label.
            base.InitializeForm(this.Text);

            //v1.2.0 追加初期化処理
            InitializeSpread(this.menuDetailSpread);
            InitializeSpread(this.goodsDetailSpread);

            // The payment control is bound to its common-name kind before any slip or reserve
            // values are set into it.
            this.paymentControl.SetKind(new Cloud.SalonFactory.Common.Types.CommonNameKind("PA"));			//支払区分初期化

            //スタッフのタグ紐付け
            this.leaderEmployeeControl.Tag = ChargeKind.Leader;
            // The Tag marks which ChargeKind each staff control stands for, so code holding only
            // the control can read its charge role.
            this.receptionEmployeeControl.Tag = ChargeKind.Reception;
            this.cashEmployeeControl.Tag = ChargeKind.Cash;

            this.customerControl1.Initialize();

            this.customerControl1.IsSlip = true;

            // isUpdate is fixed here. It decides which menu items are visible and whether the
            // spreads are filled from the slip or only sized.
            this.isUpdate = (mode == DetailMode.Update);

            this.defaultMenu.AddItem(DefaultMenu.MenuType.Insert);
            // Insert and Update start disabled. Only one of the two is visible: Insert for a new
            // entry, Update for an update.
            this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);
            this.defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Insert, !this.isUpdate);

            this.defaultMenu.AddItem(DefaultMenu.MenuType.Update);
            this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
            this.defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Update, this.isUpdate);
            this.defaultMenu.AddItem(DefaultMenu.MenuType.Clear);
            // Clear is offered only when stored slip data was loaded, which means update mode or
            // an in-store slip.
            this.defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Clear, (this.isUpdate || slipMode == SlipMode.InStore));
            //POint利用可能判定追加
            bool usePoint = ResourceManager.Option.IsPointAvailable();
            // All four point icons share the single point-availability option.
            this.pointOptionIconS1.IsAvailable = usePoint;
            this.pointOptionIconS2.IsAvailable = usePoint;
            this.pointOptionIconS3.IsAvailable = usePoint;
            this.pointOptionIconS4.IsAvailable = usePoint;

            //更新モードなら
            if (isUpdate || (slipMode == SlipMode.InStore))
            {
                //売上データの取得
                this.slip = this.slipDao.GetDetailSlip(this.slip);
                // When the read failed, Initialize ends here and none of the later design or event
                // setup runs.
                if ( CheckInitializeError( this.slipDao ) ) return;

                // Charges not tied to any menu are read by InDate and SlipNumber. Their count
                // becomes the baseline of originChargeListCount.
                this.slip.NotMenuChargeList = this.slipDao.GetChargeList(this.slip.InDate, this.slip.SlipNumber);
                //登録された料金の数分、メッセージを表示してしまう為、対応
                this.originChargeListCount = this.slip.NotMenuChargeList.Count;
                //End
                this.calculateSetting = new CalculateSetting();
                // Only in update mode are the calculation settings copied from the stored slip. An
                // in-store new slip keeps a fresh CalculateSetting.
                if (this.isUpdate) {
                    this.calculateSetting.GoodsDiscountKind = this.slip.GoodsDiscountKind.Clone();
                    this.calculateSetting.DiscountPoint = this.slip.DiscountPoint;
                    this.calculateSetting.PointDiscount = this.slip.PointDiscount;
                    this.calculateSetting.PointModeKind = this.slip.PointModeKind.Clone();
                    this.calculateSetting.RoundKind = this.slip.RoundKind.Clone();
                    this.calculateSetting.Tariff = slip.Tariff;
                    //v4.0.0
                    this.calculateSetting.OutsideTaxCalcKind = slip.OutsideTaxCalcKind.Clone();

                    //End
                    //技術明細データの取得
                    this.slipDao.GetSlipMenuList(this.slip);
                    // The menu rows are loaded into this.slip itself. A failure stops
                    // initialization before charges are attached.
                    if (CheckInitializeError(this.slipDao))
                        return;

                    //担当情報取得
                    Dictionary<string, List<SlipCharge>> chargeList = this.slipDao.GetMenuChargeCollection(slip.InDate, slip.SlipNumber);
                    // The returned dictionary maps each detail number to its list of charges.
                    if (CheckInitializeError(this.slipDao))
                        return;
                    // The loaded menu count is recorded before charges are matched, as a baseline
                    // to compare with later.
                    this.originMenuListCount = this.slip.GetMenuCount();
                    // Every key's charges are added to the count, even when no menu has that
                    // detail number. Example: 2 non-menu charges plus keys holding 1 and 3 charges
                    // give a total of 6. A menu whose detail number has no key keeps its existing
                    // Charges.
                    foreach (string detailNumber in chargeList.Keys) {
                        //登録された料金の数分、メッセージを表示してしまう為、対応
                        this.originChargeListCount += chargeList[detailNumber].Count;
                        //End
                        foreach (SlipMenu menu in this.slip.MenuList) {
                            if (menu.DetailNumber == detailNumber)
                                menu.Charges = chargeList[detailNumber];
                        }
                    }
                }
                // Both dictionaries must exist before SetControlValue and before the spread design
                // methods, which index columns through them.
                this.menuColDictionary = this.GetColumnDictionary(MenuType.Service);
                this.goodsColDictionary = this.GetColumnDictionary(MenuType.Goods);
                this.SetControlValue(this.slip);
            }
            else
            {
                // New entries always start from default calculation settings, whatever the reserve
                // holds.
                this.calculateSetting = new CalculateSetting();
                this.menuColDictionary = this.GetColumnDictionary(MenuType.Service);
                this.goodsColDictionary = this.GetColumnDictionary(MenuType.Goods);
                // A reserve entry takes its control values from the full reserve detail, and that
                // detail also replaces the field.
                if (slipMode == SlipMode.NotInStoreAndReserve)
                {
                    //予約情報取得
                    Reserve reserve = this.reserveDao.GetReserveDetailDto(this.reserve);
                    //ベース情報へ
                    this.reserve = reserve;
                    //コントロールへ値セット
                    this.SetControlValue(this.reserve);
                }
                else
                {
                    // With no slip and no reserve the form starts empty. The DAO is still checked
                    // in case an earlier call left an error.
                    this.ClearFormValue();
                    if ( CheckInitializeError( this.slipDao ) ) return;
                }
            }

            this.messageKindLabel.MessageTypeClear();

            // Both spreads are designed after loading, so their headers and widths follow the
            // loaded calculateSetting.
            this.DesignMenuDetailSpread();
            this.DesignGoodsDetailSpread();
            // Delete buttons are attached to both spreads after their columns are defined.
            this.menuSpreadCellButton = new SpreadCellButton(this.menuDetailSpread);
            this.menuSpreadCellButton.AddItem(SpreadCellButton.ButtonType.Delete);
            this.goodsSpreadCellButton = new SpreadCellButton(this.goodsDetailSpread);
            this.goodsSpreadCellButton.AddItem(SpreadCellButton.ButtonType.Delete);

            // Only update mode fills the spreads from the slip's menu and goods lists. Other modes
            // only size the rows.
            if (!this.isUpdate) {
                this.AdjustMenuSpreadRow();
                this.AdjustGoodsSpreadRow();
            }
            else {
                this.SetDetailSpreads(MenuType.Service, slip.MenuList, false);
                this.SetDetailSpreads(MenuType.Goods, slip.GoodsList, false);
            }

            //スプレッドレイアウト初期化
            this.menuLayout.OnLayout();
            this.goodsLayout.OnLayout();

            //新規登録なら
            if (mode == DetailMode.NewOnce) {
                //デフォルトスタッフから値取得
                switch (ResourceManager.UserConfig.Slip.DefaultPosUserKind) {
                    // "U" uses the logged-in user and "E" uses the staff member set in the user
                    // configuration. Blank clears the field, and any other value leaves the
                    // control unchanged.
                    case "U":
                        //ログイン者
                        this.cashEmployeeControl.Code = ResourceManager.CurrentUser.EmployeeCode;
                        break;
                    case "E":
                        //指定スタッフ
                        this.cashEmployeeControl.Code = ResourceManager.UserConfig.Slip.DefaultPosEmploee;
                        break;
                    case "":
                        //空白
                        this.cashEmployeeControl.Code = "";
                        break;
                }
            }

            // The handler is attached after the default code is set, so setting the default here
            // does not reach it through this subscription.
            this.cashEmployeeControl.ValueChanged += new EventHandler(this.cashEmployeeControl_ValueChanged);

            //値変更時のイベント設定
            this.SetValueChangedEvent();

            //カルクシステム取得
            this.SetCalculateEvent();

            // Pairs with SuspendLayout at the start and applies all the queued changes at once.
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 技術明細スプレッド初期化。
        /// </summary>
        private void DesignMenuDetailSpread() {

            // スプレッドオブジェクト初期化
            CurrencyCellType ccType = new CurrencyCellType();
            // One read-only currency cell type with a comma separator is shared by the unit price
            // and price columns.
            ccType.ReadOnly = true;
            ccType.Separator = ",";
            ccType.ShowSeparator = true;

            this.menuDetailSpread.AccessibleDescription = "menuDetailSpread, Sheet1, Row 0, Column 0, ";
            this.menuDetailSpread.BackColor = System.Drawing.Color.White;
            this.menuDetailSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.menuDetailSpread.Name = "menuDetailSpread";
            this.menuDetailSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.menuDetailSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.menuDetailSpread_Sheet });
            this.menuDetailSpread.TabIndex = 23;
            // The click handler is attached here, so each call to this method adds another
            // subscription.
            this.menuDetailSpread.CellClick += new CellClickEventHandler(menuDetailSpread_CellClick);
            // 技術明細スプレッドを設計
            this.menuDetailSpread_Sheet.ColumnCount = 10;
            this.menuDetailSpread_Sheet.Columns.Get(1, 9).VerticalAlignment = CellVerticalAlignment.Center;

            // ヘッダ項目名をセットします
            this.menuDetailSpread_Sheet.ColumnHeader.Columns.Get(this.menuColDictionary[ColumnType.GroupName]).Label = "分類";
            this.menuDetailSpread_Sheet.ColumnHeader.Columns.Get(this.menuColDictionary[ColumnType.MenuName]).Label = "技術";
            this.menuDetailSpread_Sheet.ColumnHeader.Columns.Get(this.menuColDictionary[ColumnType.Discount]).Label = "値引";
            this.menuDetailSpread_Sheet.ColumnHeader.Columns.Get(this.menuColDictionary[ColumnType.Point]).Label = "Ｐ";
            this.menuDetailSpread_Sheet.ColumnHeader.Columns.Get(this.menuColDictionary[ColumnType.TaxKind]).Label = "税区分";
            this.menuDetailSpread_Sheet.ColumnHeader.Columns.Get(this.menuColDictionary[ColumnType.Memo]).Label = "メモ";
            //外税計算の申請を作成したため、分岐を作る
            //外税3.0の場合
            if (this.calculateSetting.OutsideTaxCalcKind.IsVersionThree)
            {
                // Under the version-three outside-tax calculation the unit price header says tax
                // included. Otherwise the price header carries that note.
                this.menuDetailSpread_Sheet.ColumnHeader.Columns.Get(this.menuColDictionary[ColumnType.UnitPrice]).Label = "単価(税込)";
                this.menuDetailSpread_Sheet.ColumnHeader.Columns.Get(this.menuColDictionary[ColumnType.Price]).Label = "金額";
            }
            else
            {
                this.menuDetailSpread_Sheet.ColumnHeader.Columns.Get(this.menuColDictionary[ColumnType.UnitPrice]).Label = "単価";
                this.menuDetailSpread_Sheet.ColumnHeader.Columns.Get(this.menuColDictionary[ColumnType.Price]).Label = "金額(税込)";
            }
            
            // The delete column header holds its caption in the row 0 header cell instead of a
            // column label.
            this.menuDetailSpread_Sheet.ColumnHeader.Cells.Get(0, this.menuColDictionary[ColumnType.DeleteButton]).Value = "削";

            // count numbers layout entries in the order they are added, not by column index. The
            // nine entries added below cover every column except the dummy.
            int count = 0;
            HashtableList spreadLayout = new HashtableList();

            // 分類
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.GroupName]).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.GroupName]).Width = 40;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.GroupName]).Locked = true;
            spreadLayout.Add(count++, new CellLayoutBase.Layout(40, true));

            // 技術
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.MenuName]).HorizontalAlignment = CellHorizontalAlignment.Left;
            // The menu name shrinks from 85 to 62 when points are per menu, which leaves room for
            // the 46-wide P column. Its layout entry stays 60 either way.
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.MenuName]).Width = (this.calculateSetting.PointModeKind.IsMenu()) ? 62 : 85;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.MenuName]).Locked = true;
            spreadLayout.Add(count++, new CellLayoutBase.Layout(60, true));

            // 単価
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.UnitPrice]).CellType = ccType;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.UnitPrice]).HorizontalAlignment = CellHorizontalAlignment.Right;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.UnitPrice]).Width = 60;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.UnitPrice]).Locked = true;
            spreadLayout.Add(count++, new CellLayoutBase.Layout(60, false));

            // 値引
            TextCellType txType1 = new TextCellType();
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Discount]).CellType = txType1;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Discount]).HorizontalAlignment = CellHorizontalAlignment.Right;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Discount]).Width = 70;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Discount]).Locked = true;
            spreadLayout.Add(count++, new CellLayoutBase.Layout(30, true));

            // 金額
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Price]).CellType = ccType;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Price]).HorizontalAlignment = CellHorizontalAlignment.Right;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Price]).Width = 60;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Price]).Locked = true;
            spreadLayout.Add(count++, new CellLayoutBase.Layout(60, false));

            // P
            TextCellType txType2 = new TextCellType();
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Point]).CellType = txType2;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Point]).HorizontalAlignment = CellHorizontalAlignment.Right;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Point]).Locked = true;
            //Point利用不可能で非表示の場合 Pの幅をなくす。
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Point]).Width = (this.calculateSetting.PointModeKind.IsMenu()) ? 46 : 0;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Point]).Visible = this.calculateSetting.PointModeKind.IsMenu();
            // The layout entry uses the width just set, so it holds 46 or 0 to match the shown
            // state.
            spreadLayout.Add(count++, new CellLayoutBase.Layout(this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Point]).Width, false));

            // 税区分
            TextCellType txType3 = new TextCellType();
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.TaxKind]).CellType = txType3;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.TaxKind]).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.TaxKind]).Width = 50;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.TaxKind]).Locked = true;
            spreadLayout.Add(count++, new CellLayoutBase.Layout(50, false));

            // メモ
            TextCellType txType4 = new TextCellType();
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Memo]).CellType = txType4;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Memo]).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Memo]).Locked = true;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Memo]).Width = 87;
            // Layout entries carry their own width numbers, which can differ from the column
            // Width, as here: 87 for the column and 10 for the layout entry.
            spreadLayout.Add(count++, new CellLayoutBase.Layout(10, true));

            // 削除
            ImageCellType typeSakujo = new ImageCellType();
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.DeleteButton]).CellType = typeSakujo;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.DeleteButton]).Width = 24;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.DeleteButton]).Locked = true;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.DeleteButton]).Resizable = false;
            spreadLayout.Add(count++, new CellLayoutBase.Layout(24, false));

            // The dummy column is hidden and gets no layout entry.
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Dummy]).Label = "ダミー";
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Dummy]).Width = 38;
            this.menuDetailSpread_Sheet.Columns.Get(this.menuColDictionary[ColumnType.Dummy]).Visible = false;

            // menuLayout wraps the nine collected entries. Initialize calls its OnLayout after
            // both spreads are designed.
            this.menuLayout = new SpreadCellLayout(this.menuDetailSpread,
                                new CellLayoutBase(spreadLayout, false));
            // The menu delete button is created here as well, and Initialize then creates it again
            // right after calling this method.
            this.menuSpreadCellButton = new SpreadCellButton(this.menuDetailSpread);
            this.menuSpreadCellButton.AddItem(SpreadCellButton.ButtonType.Delete);
       
        }


        #endregion

    }
}
