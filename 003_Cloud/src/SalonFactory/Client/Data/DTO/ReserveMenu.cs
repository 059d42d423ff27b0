/*
 * Describes one reservation menu entry: code, name, short name, remark, minutes, price, overlap
 * kind, active kind and the color and order of its panel. It also carries screen state: whether
 * the entry changed and which list row shows it. Panel color 0 means no panel, and colors 1 to 10
 * pick images from four parallel static arrays for plain, focused, checked and checked-and-focused
 * display; each array holds the same silver image at index 0. Key is the menu code through
 * CreateKey, and Clone builds a new instance from the current values, cloning the two kind
 * objects.
 */
using System.Drawing;

using Cloud.SalonFactory.Common.Types;

using Cloud.SalonFactory.Client.Properties;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// 予約メニュークラス
    /// </summary>
    public sealed class ReserveMenu : AbstractDtoBase
    {
        #region 定数宣言

        /// <summary>
        /// 予約パネルイメージ
        /// </summary>
        public static readonly Image[] PANELS = new Image[] {
            Resources.ReservePanelSilverD,
            Resources.ReservePanel1D,
            Resources.ReservePanel2D,
            Resources.ReservePanel3D,
            Resources.ReservePanel4D,
            Resources.ReservePanel5D,
            Resources.ReservePanel6D,
            Resources.ReservePanel7D,
            Resources.ReservePanel8D,
            Resources.ReservePanel9D,
            Resources.ReservePanel10D
        };
        /// <summary>
        /// 予約パネルフォーカスイメージ
        /// </summary>
        public static readonly Image[] F_PANELS = new Image[] {
            Resources.ReservePanelSilverD,
            Resources.ReservePanel1F,
            Resources.ReservePanel2F,
            Resources.ReservePanel3F,
            Resources.ReservePanel4F,
            Resources.ReservePanel5F,
            Resources.ReservePanel6F,
            Resources.ReservePanel7F,
            Resources.ReservePanel8F,
            Resources.ReservePanel9F,
            Resources.ReservePanel10F
        };
        /// <summary>
        /// 予約パネルチェックイメージ
        /// </summary>
        public static readonly Image[] C_PANELS = new Image[] {
            Resources.ReservePanelSilverD,
            Resources.ReservePanel1C,
            Resources.ReservePanel2C,
            Resources.ReservePanel3C,
            Resources.ReservePanel4C,
            Resources.ReservePanel5C,
            Resources.ReservePanel6C,
            Resources.ReservePanel7C,
            Resources.ReservePanel8C,
            Resources.ReservePanel9C,
            Resources.ReservePanel10C
        };
        /// <summary>
        /// 予約パネルチェックフォーカスイメージ
        /// </summary>
        public static readonly Image[] CF_PANELS = new Image[] {
            Resources.ReservePanelSilverD,
            Resources.ReservePanel1CF,
            Resources.ReservePanel2CF,
            Resources.ReservePanel3CF,
            Resources.ReservePanel4CF,
            Resources.ReservePanel5CF,
            Resources.ReservePanel6CF,
            Resources.ReservePanel7CF,
            Resources.ReservePanel8CF,
            Resources.ReservePanel9CF,
            Resources.ReservePanel10CF
        };

        #endregion

        #region コンストラクタ

        /// <summary>
        /// The defaults are empty strings, zero minutes and price, OverKind.Over, ActiveKind.Active
        /// and panel color 0, so a new menu starts without a panel. isUpdate and spreadIndex are
        /// not set here and keep their defaults of false and 0.
        /// </summary>
        public ReserveMenu()
        {
            this.reserveMenuCode = "";
            this.name = "";
            this.symbol = "";
            this.remark = "";
            this.enforceMinute = 0;
            this.menuPrice = 0;
            this.overKind = OverKind.Over;
            // Color 0 makes IsPanelUse return false until a color from 1 to 10 is set.
            this.panelColorNumber = 0;
            this.panelOrderNumber = 0;
            this.activeKind = ActiveKind.Active;
        }

        #endregion

        #region プロパティ

        private string reserveMenuCode;

        /// <summary>
        /// 予約メニューコードを取得または設定します
        /// </summary>
        public string ReserveMenuCode
        {
            get { return this.reserveMenuCode; }
            set { this.reserveMenuCode = value; }
        }

        private string name;

        /// <summary>
        /// 名称を取得または設定します
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        private string symbol;

        /// <summary>
        /// 略称を取得または設定します
        /// </summary>
        public string Symbol
        {
            get { return this.symbol; }
            set { this.symbol = value; }
        }

        private string remark;

        /// <summary>
        /// 備考を取得または設定します
        /// </summary>
        public string Remark
        {
            get { return this.remark; }
            set { this.remark = value; }
        }

        /// <summary>
        /// Kept as a whole number of minutes; no range is enforced here.
        /// </summary>
        private int enforceMinute;

        /// <summary>
        /// 推奨時間を取得または設定します
        /// </summary>
        public int EnforceMinute
        {
            get { return this.enforceMinute; }
            set { this.enforceMinute = value; }
        }

        private int menuPrice;

        /// <summary>
        /// メニュー価格を取得または設定します
        /// </summary>
        public int MenuPrice
        {
            get { return this.menuPrice; }
            set { this.menuPrice = value; }
        }

        /// <summary>
        /// A reference type, compared with null and cloned in Clone, unlike the int and string
        /// fields.
        /// </summary>
        private OverKind overKind;

        /// <summary>
        /// 重複区分を取得または設定します
        /// </summary>
        public OverKind OverKind
        {
            get { return this.overKind; }
            set { this.overKind = value; }
        }

        /// <summary>
        /// This value indexes the four panel image arrays: 0 means unused, and 1 to 10 choose a
        /// colored panel. The instance image getters index the arrays with it directly, so a value
        /// outside 0 to 10 makes them throw IndexOutOfRangeException.
        /// </summary>
        private int panelColorNumber;

        /// <summary>
        /// パネル色を取得または設定します
        /// </summary>
        public int PanelColorNumber
        {
            get { return this.panelColorNumber; }
            set { this.panelColorNumber = value; }
        }

        /// <summary>
        /// Paired with the color; SetPanelUnuse resets both together.
        /// </summary>
        private int panelOrderNumber;

        /// <summary>
        /// パネル順を取得または設定します
        /// </summary>
        public int PanelOrderNumber
        {
            get { return this.panelOrderNumber; }
            set { this.panelOrderNumber = value; }
        }

        private ActiveKind activeKind;

        /// <summary>
        /// 有効区分を取得または設定します
        /// </summary>
        public ActiveKind ActiveKind
        {
            get { return this.activeKind; }
            set { this.activeKind = value; }
        }

        /// <summary>
        /// Not part of the stored menu data set in the constructor, but Clone carries it over to
        /// the copy.
        /// </summary>
        private bool isUpdate;

        /// <summary>
        /// 値変更を取得または設定します
        /// </summary>
        public bool IsUpdate
        {
            get { return this.isUpdate; }
            set { this.isUpdate = value; }
        }

        /// <summary>
        /// Row position in the on-screen list; Clone copies it like the stored values, so a copy
        /// points at the same row.
        /// </summary>
        private int spreadIndex;

        /// <summary>
        /// 一覧の行位置を取得または設定します
        /// </summary>
        public int SpreadIndex
        {
            get { return this.spreadIndex; }
            set { this.spreadIndex = value; }
        }

        #endregion

        #region 実装プロパティ

        /// <summary>
        /// Built through the static CreateKey, so an instance key and a key made from a bare code
        /// always match.
        /// </summary>
        public override string Key
        {
            get { return CreateKey(this.reserveMenuCode); }
        }

        #endregion

        #region 実装関数

        /// <summary>
        /// キーを作成する
        /// </summary>
        /// <param name="reserveMenuCode"></param>
        /// <returns></returns>
        public static string CreateKey(string reserveMenuCode)
        {
            // Returns the code unchanged; because it is static, callers can build a lookup key
            // from a code without an instance.
            return reserveMenuCode;
        }

        #endregion

        #region 使用関数

        /// <summary>
        /// パネルが使用されているか
        /// </summary>
        /// <returns></returns>
        public bool IsPanelUse()
        {
            // Only the color decides whether a panel is in use; the order value is not checked.
            return this.panelColorNumber != 0;
        }

        /// <summary>
        /// パネルを未使用とする
        /// </summary>
        public void SetPanelUnuse()
        {
            // Both values return to zero together, so an unused panel keeps no leftover order.
            this.panelColorNumber = 0;
            this.panelOrderNumber = 0;
        }

        #endregion

        #region パネルイメージ取得関数

        /// <summary>
        /// パネルイメージを取得する
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public static Image GetPanelColorImage(int index)
        {
            // The bounds match the 11 entries of PANELS, and any other index returns null instead
            // of throwing. For example, 3 returns ReservePanel3D, while 11 or -1 returns null.
            if (index >= 0 && index <= 10)
            {
                return PANELS[index];
            }
            return null;
        }

        /// <summary>
        /// パネルイメージを取得する
        /// </summary>
        /// <returns></returns>
        public Image GetPanelColorImage()
        {
            // Goes through the range-checked static overload, so an out-of-range color gives null
            // here rather than an exception.
            return GetPanelColorImage(this.panelColorNumber);
        }

        /// <summary>
        /// フォーカスのパネルイメージを取得する
        /// </summary>
        /// <returns></returns>
        public Image GetFocusImage()
        {
            // Indexes F_PANELS with no range check, unlike GetPanelColorImage; color 0 gives the
            // same silver image as the other arrays.
            return F_PANELS[this.panelColorNumber];
        }

        /// <summary>
        /// チェックのパネルイメージを取得する
        /// </summary>
        /// <returns></returns>
        public Image GetCheckImage()
        {
            // Same indexing rule as GetFocusImage, applied to C_PANELS.
            return C_PANELS[this.panelColorNumber];
        }

        /// <summary>
        /// フォーカスとチェックのパネルイメージを取得する
        /// </summary>
        /// <returns></returns>
        public Image GetCheckFocusImage()
        {
            // Same indexing rule again, applied to CF_PANELS for a panel that is both checked and
            // focused.
            return CF_PANELS[this.panelColorNumber];
        }

        #endregion

        #region ディープコピー関数

        /// <summary>
        /// メニューのディープコピーを行う
        /// </summary>
        /// <returns></returns>
        public ReserveMenu Clone()
        {
            // The copy starts from the constructor defaults, and each value below then overwrites
            // one of them.
            ReserveMenu clone = new ReserveMenu();
            clone.ReserveMenuCode = this.reserveMenuCode;
            clone.Name = this.name;
            clone.Symbol = this.symbol;
            clone.Remark = this.remark;
            clone.EnforceMinute = this.enforceMinute;
            clone.MenuPrice = this.menuPrice;
            // The kind objects go through their own Clone rather than being shared; a null kind
            // stays null in the copy.
            clone.OverKind = (this.overKind == null) ? null : this.overKind.Clone();
            clone.PanelColorNumber = this.panelColorNumber;
            clone.PanelOrderNumber = this.panelOrderNumber;
            clone.ActiveKind = (this.activeKind == null) ? null : this.activeKind.Clone();
            // RowID is read from the base class's rowId field, so the copy keeps the source's row
            // identifier.
            clone.RowID = this.rowId;
            clone.IsUpdate = this.isUpdate;
            clone.SpreadIndex = this.spreadIndex;
            return clone;
        }

        #endregion
    }
}
