/*
 * Binds the cell-button behaviour to one spread and supplies a fixed catalogue of buttons. Each
 * ButtonType maps to a two-letter id. AddItem(ButtonType) builds that button's four images, either
 * from resources or by rendering a ButtonSS or ButtonVB control with a label and size, then
 * registers them under the id. The constructor stores the spread and attaches the three mouse
 * handlers, so hover and press handling is active as soon as the instance exists. Callers then add
 * the button types they need and place them with SetButton or SetButtonEnabled.
 */
using FarPoint.Win.Spread;

namespace Cloud.SalonFactory.Main.Common
{
    /// <summary>
    /// スプレッド上のセル内のボタン部品クラス
    /// </summary>
    class SpreadCellButton : CellButton
    {
        /// <summary>
        /// 削除ボタンID
        /// </summary>
        public const string ID_DELETE = "DL";

        /// <summary>
        /// 値引きボタンID
        /// </summary>
        public const string ID_DISCOUNT = "DC";

        /// <summary>
        /// 日別集計ボタンID
        /// </summary>
        public const string ID_DAYTOTAL = "DT";

        /// <summary>
        /// 売上状況ボタンID
        /// </summary>
        public const string ID_SLIP = "SL";

        /// <summary>
        /// スタッフ別ボタンID
        /// </summary>
        public const string ID_EMPLOYEE_TOTAL = "ET";

        /// <summary>
        /// 編集ボタンID
        /// </summary>
        public const string ID_EDIT = "ED";

        /// <summary>
        /// 顧客詳細ボタンID
        /// </summary>
        public const string ID_CUSTOMER_DETAIL = "CD";

        /// <summary>
        /// 詳細ボタンID(高さ別)
        /// </summary>
        public const string ID_DETAILV1 = "D1";
        /// <summary>
        /// The digit in each detail id matches the button height chosen in AddItem, in steps of 20
        /// pixels: D2 is 40, D6 is 120 and D9 is 180.
        /// </summary>
        public const string ID_DETAILV2 = "D2";
        public const string ID_DETAILV3 = "D3";
        public const string ID_DETAILV4 = "D4";
        public const string ID_DETAILV6 = "D6";
        public const string ID_DETAILV9 = "D9";

        
        /// <summary>
        /// ボタンタイプ
        /// </summary>
        public enum ButtonType
        {
            /// <summary>
            /// Listed in the same order as the id constants; GetButtonId and AddItem both switch on
            /// these values.
            /// </summary>
            Delete, Discount, DayTotal, Slip, EmployeeTotal, Edit, CustomerDetail,
            DetailV1, DetailV2, DetailV3, DetailV4, DetailV6, DetailV9,
        }

        /// <summary>
        /// ボタンタイプからボタンIDを返す
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetButtonId(ButtonType type)
        {
            // Every type is mapped, and only an unknown value falls through to the
            // return below.
            switch (type)
            {
                case ButtonType.Delete:
                    return ID_DELETE;
                case ButtonType.Discount:
                    return ID_DISCOUNT;
                case ButtonType.DayTotal:
                    return ID_DAYTOTAL;
                case ButtonType.Slip:
                    return ID_SLIP;
                case ButtonType.EmployeeTotal:
                    return ID_EMPLOYEE_TOTAL;
                case ButtonType.Edit:
                    return ID_EDIT;
                case ButtonType.CustomerDetail:
                    return ID_CUSTOMER_DETAIL;
                case ButtonType.DetailV1:
                    return ID_DETAILV1;
                case ButtonType.DetailV2:
                    return ID_DETAILV2;
                case ButtonType.DetailV3:
                    return ID_DETAILV3;
                case ButtonType.DetailV4:
                    return ID_DETAILV4;
                case ButtonType.DetailV6:
                    return ID_DETAILV6;
                case ButtonType.DetailV9:
                    return ID_DETAILV9;
            }
            return "";
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="spread"></param>
        public SpreadCellButton(FpSpread spread)
        {
            // Stored first so that SetButton and GetButtonEnabled act on this spread; the handlers
            // themselves work on the event sender.
            this.spread = spread;
            // MouseUp, MouseMove and MouseDown drive the release, hover and press handling
            // inherited from CellButton.
            this.spread.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CellButton_MouseUp);
            this.spread.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CellButton_MouseMove);
            this.spread.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CellButton_MouseDown);
        }

        /// <summary>
        /// cellにボタンを追加する
        /// </summary>
        /// <param name="type"></param>
        public void AddItem(ButtonType type)
        {
            // Each case registers one id. Calling this twice with the same type throws, because
            // the base AddItem uses Dictionary.Add, and a value outside the enum registers
            // nothing.
            switch (type)
            {
                case ButtonType.Delete:
                    // The delete button uses four prebuilt resource images, including a separate
                    // click image.
                    AddItem(ID_DELETE, Properties.Resources.DeleteCellButtonD, Properties.Resources.DeleteCellButtonF, Properties.Resources.DeleteCellButtonC, Properties.Resources.DeleteCellButtonG);
                    break;
                case ButtonType.Discount:
                    // The other buttons are rendered from a control: its text and size are set
                    // between BeginInit and EndInit, and its images are read only afterwards.
                    Client.Controls.ButtonSS bd = new Client.Controls.ButtonSS();
                    ((System.ComponentModel.ISupportInitialize)(bd)).BeginInit();
                    bd.Text = "値引";
                    // Width 40 is used for the two-character labels and 70 for the longer ones.
                    bd.Width = 40;
                    ((System.ComponentModel.ISupportInitialize)(bd)).EndInit();
                    // The focus image doubles as the click image, so pressing a generated button
                    // looks the same as hovering over it.
                    AddItem(ID_DISCOUNT, bd.DefaultImage, bd.FocusImage, bd.FocusImage, bd.DisableImage);
                    break;
                case ButtonType.DayTotal:
                    Client.Controls.ButtonSS bj = new Client.Controls.ButtonSS();
                    ((System.ComponentModel.ISupportInitialize)(bj)).BeginInit();
                    bj.Text = "日別集計";
                    bj.Width = 70;
                    ((System.ComponentModel.ISupportInitialize)(bj)).EndInit();
                    AddItem(ID_DAYTOTAL, bj.DefaultImage, bj.FocusImage, bj.FocusImage, bj.DisableImage);
                    break;
                case ButtonType.Slip:
                    Client.Controls.ButtonSS bs = new Client.Controls.ButtonSS();
                    ((System.ComponentModel.ISupportInitialize)(bs)).BeginInit();
                    bs.Text = "売上状況";
                    bs.Width = 70;
                    ((System.ComponentModel.ISupportInitialize)(bs)).EndInit();
                    AddItem(ID_SLIP, bs.DefaultImage, bs.FocusImage, bs.FocusImage, bs.DisableImage);
                    break;
                case ButtonType.EmployeeTotal:
                    Client.Controls.ButtonSS be = new Client.Controls.ButtonSS();
                    ((System.ComponentModel.ISupportInitialize)(be)).BeginInit();
                    be.Text = "スタッフ別";
                    be.Width = 70;
                    ((System.ComponentModel.ISupportInitialize)(be)).EndInit();
                    AddItem(ID_EMPLOYEE_TOTAL, be.DefaultImage, be.FocusImage, be.FocusImage, be.DisableImage);
                    break;
                case ButtonType.Edit:
                    Client.Controls.ButtonSS bc = new Client.Controls.ButtonSS();
                    ((System.ComponentModel.ISupportInitialize)(bc)).BeginInit();
                    bc.Text = "編集";
                    bc.Width = 40;
                    ((System.ComponentModel.ISupportInitialize)(bc)).EndInit();
                    AddItem(ID_EDIT, bc.DefaultImage, bc.FocusImage, bc.FocusImage, bc.DisableImage);
                    break;
                case ButtonType.CustomerDetail:
                    Client.Controls.ButtonSS bt = new Client.Controls.ButtonSS();
                    ((System.ComponentModel.ISupportInitialize)(bt)).BeginInit();
                    bt.Text = "顧客詳細";
                    bt.Width = 70;
                    ((System.ComponentModel.ISupportInitialize)(bt)).EndInit();
                    AddItem(ID_CUSTOMER_DETAIL, bt.DefaultImage, bt.FocusImage, bt.FocusImage, bt.DisableImage);
                    break;
                case ButtonType.DetailV1:
                    // Detail buttons use ButtonVB with the same label and differ only in height,
                    // with one registered id per height.
                    Client.Controls.ButtonVB bx = new Client.Controls.ButtonVB();
                    ((System.ComponentModel.ISupportInitialize)(bx)).BeginInit();
                    bx.Text = "詳細";
                    bx.Height = 20;
                    ((System.ComponentModel.ISupportInitialize)(bx)).EndInit();
                    AddItem(ID_DETAILV1, bx.DefaultImage, bx.FocusImage, bx.FocusImage, bx.DisableImage);
                    break;

                case ButtonType.DetailV2:
                    Client.Controls.ButtonVB bxv2 = new Client.Controls.ButtonVB();
                    ((System.ComponentModel.ISupportInitialize)(bxv2)).BeginInit();
                    bxv2.Text = "詳細";
                    bxv2.Height = 40;
                    ((System.ComponentModel.ISupportInitialize)(bxv2)).EndInit();
                    AddItem(ID_DETAILV2, bxv2.DefaultImage, bxv2.FocusImage, bxv2.FocusImage, bxv2.DisableImage);
                    break;
                case ButtonType.DetailV3:
                    Client.Controls.ButtonVB bxv3 = new Client.Controls.ButtonVB();
                    ((System.ComponentModel.ISupportInitialize)(bxv3)).BeginInit();
                    bxv3.Text = "詳細";
                    bxv3.Height = 60;
                    ((System.ComponentModel.ISupportInitialize)(bxv3)).EndInit();
                    AddItem(ID_DETAILV3, bxv3.DefaultImage, bxv3.FocusImage, bxv3.FocusImage, bxv3.DisableImage);
                    break;
                case ButtonType.DetailV4:
                    Client.Controls.ButtonVB bxv4 = new Client.Controls.ButtonVB();
                    ((System.ComponentModel.ISupportInitialize)(bxv4)).BeginInit();
                    bxv4.Text = "詳細";
                    bxv4.Height = 80;
                    ((System.ComponentModel.ISupportInitialize)(bxv4)).EndInit();
                    AddItem(ID_DETAILV4, bxv4.DefaultImage, bxv4.FocusImage, bxv4.FocusImage, bxv4.DisableImage);
                    break;
                case ButtonType.DetailV6:
                    Client.Controls.ButtonVB bxv6 = new Client.Controls.ButtonVB();
                    ((System.ComponentModel.ISupportInitialize)(bxv6)).BeginInit();
                    bxv6.Text = "詳細";
                    bxv6.Height = 120;
                    ((System.ComponentModel.ISupportInitialize)(bxv6)).EndInit();
                    AddItem(ID_DETAILV6, bxv6.DefaultImage, bxv6.FocusImage, bxv6.FocusImage, bxv6.DisableImage);
                    break;
                case ButtonType.DetailV9:
                    Client.Controls.ButtonVB bxv9 = new Client.Controls.ButtonVB();
                    ((System.ComponentModel.ISupportInitialize)(bxv9)).BeginInit();
                    bxv9.Text = "詳細";
                    bxv9.Height = 180;
                    ((System.ComponentModel.ISupportInitialize)(bxv9)).EndInit();
                    AddItem(ID_DETAILV9, bxv9.DefaultImage, bxv9.FocusImage, bxv9.FocusImage, bxv9.DisableImage);
                    break;
            }
        }

        /// <summary>
        /// ボタンを押下できないようにする
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <param name="type"></param>
        /// <param name="enabled"></param>
        public void SetButtonEnabled(int row, int column, ButtonType type, bool enabled)
        {
            // The id comes from GetButtonId, which maps every button type.
            this.SetButtonEnabled(row, column, GetButtonId(type), enabled);
        }
    }
}
