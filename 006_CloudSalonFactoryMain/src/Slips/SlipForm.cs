/*
 * Declares the state of a slip entry form derived from SalonFactoryDetailFormBase. It holds
 * controls for the business date, two FarPoint spreads for menu and goods detail rows, price and
 * point labels, employee, payment and date controls, and a register button. It also keeps private
 * fields for the screen mode, the update flag, the row counts, the column-index dictionaries, the
 * latest slip number, the calculation setting and the spread cell helpers. Dispose releases the
 * components container before the base form disposes itself. isUpdate and isCustomerChangeEvent
 * start false, the two count fields start at 0, and currentGoodsSpreadHeight starts at 1.
 */
#region Using Directives

#region Default Using
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Slips.Controls;
using Cloud.SalonFactory.Main.Reserves;
#endregion

#endregion
namespace Cloud.SalonFactory.Main.Slips {
	/// <summary>
	/// 伝票入力用フォームクラス
	/// </summary>
	public partial class SlipForm : SalonFactoryDetailFormBase {



		#region デザイナ変数
		/// <summary>
		/// Container whose contents are released in Dispose; it can be null, which Dispose checks
		/// before using it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label9;
		private Cloud.SalonFactory.Client.Controls.Date inBusinessDateControl;
		/// <summary>
		/// The FpSpread is the grid control, and menuDetailSpread_Sheet below is the SheetView that
		/// holds its rows and cells, so the two fields belong together.
		/// </summary>
		private FarPoint.Win.Spread.FpSpread menuDetailSpread;
		private FarPoint.Win.Spread.SheetView menuDetailSpread_Sheet;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label pointDiscountTitleLabel;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.Label totalPriceTitleLabel;
		/// <summary>
		/// Payment selection control, typed as the shared CommonNameControl from the client
		/// controls library.
		/// </summary>
		private Cloud.SalonFactory.Client.Controls.CommonNameControl paymentControl;
		/// <summary>
		/// The NumericLabel fields from here through the point labels share one control type from
		/// the slips controls namespace, which keeps the menu, goods, discount and point amounts on
		/// one display type.
		/// </summary>
		private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel menuDiscountPriceLabel;
		private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel menuPriceLabel;
		private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel goodsDiscountPriceLabel;
		private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel goodsPriceLabel;
		private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel remainderPointLabel;
		private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel discountPriceLabel;
		private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel pointDiscountPriceLabel;
		private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
		/// <summary>
		/// Unlike the reception and leader employee fields, which use EmployeeCodeControl, this
		/// field uses the slip-specific ChargeCodeControl.
		/// </summary>
		private Cloud.SalonFactory.Main.Slips.Controls.ChargeCodeControl cashEmployeeControl;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Shown as a NumericLabel, while tariffNumeric below is a Numeric2 input; tariffEditButton
		/// sits alongside them.
		/// </summary>
		private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel tariffLabel;
		/// <summary>
		/// A Date control, separate from inBusinessDateControl above, with its own label and
		/// comingShopDateEditButton.
		/// </summary>
		private Cloud.SalonFactory.Client.Controls.Date comingShopDate;
		private Cloud.SalonFactory.Client.Controls.EmployeeCodeControl receptionEmployeeControl;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label remarkLabel;
		private System.Windows.Forms.Label label8;
		private Cloud.SalonFactory.Client.Controls.EmployeeCodeControl leaderEmployeeControl;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label reserveNumberLabel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label comingShopDateLabel;
		private System.Windows.Forms.Label label6;
		private Cloud.SalonFactory.Client.Controls.Frame frame2;
		private System.Windows.Forms.Label slipNumberLabel;
		private Cloud.SalonFactory.Client.Controls.LimitTextBox remarkTextBox;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label11;
		private Cloud.SalonFactory.Client.Controls.Line line5;
		private System.Windows.Forms.Label getPointLabel;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label27;
		private Cloud.SalonFactory.Client.Controls.Line line7;
		private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel beforeDiscountPriceLabel;
		private System.Windows.Forms.Label subTotalTitleLabel;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label usePointLabel;
		private Cloud.SalonFactory.Client.Controls.TimeRangeControl stayTimeRange;
		private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel totalPriceLabel;
		private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel lastTimePointLabel;
		private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel goodsPointLabel;
		private Cloud.SalonFactory.Main.Slips.Controls.NumericLabel menuPointLabel;
		/// <summary>
		/// Customer control taken from the reserves controls namespace rather than the slips one.
		/// </summary>
		private Cloud.SalonFactory.Main.Reserves.Controls.CustomerControl customerControl1;
		private Cloud.SalonFactory.Client.Controls.Line line3;
		private Cloud.SalonFactory.Client.Controls.Line line8;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label15;
		/// <summary>
		/// A NumericUpDown keeps a decimal Value clamped to its Minimum and Maximum, so values read
		/// from it stay in the range the designer sets.
		/// </summary>
		private System.Windows.Forms.NumericUpDown getPointNumeric;
		/// <summary>
		/// The ButtonSS fields for the date, points, tariff and discount are declared as one group,
		/// apart from the Button-typed menu and goods edit buttons below.
		/// </summary>
		private Cloud.SalonFactory.Client.Controls.ButtonSS comingShopDateEditButton;
		private Cloud.SalonFactory.Client.Controls.ButtonSS getPointEditButton;
		private Cloud.SalonFactory.Client.Controls.ButtonSS tariffEditButton;
		private Cloud.SalonFactory.Client.Controls.ButtonSS discountButton;
		/// <summary>
		/// A plain CheckBox whose Checked state sits beside usePointNumeric and usePointPanel.
		/// </summary>
		private System.Windows.Forms.CheckBox allUseCheckBox;
		private System.Windows.Forms.NumericUpDown usePointNumeric;
		/// <summary>
		/// The four panels usePointPanel, menuPointPanel, totalPointPanel and goodsPointPanel group
		/// the point displays, so each group can be shown or hidden as one unit.
		/// </summary>
		private System.Windows.Forms.Panel usePointPanel;
		private System.Windows.Forms.Panel menuPointPanel;
		private System.Windows.Forms.Panel totalPointPanel;
		private System.Windows.Forms.Panel goodsPointPanel;
		private System.Windows.Forms.Label totalPriceTextLabel;
		private System.Windows.Forms.Label label16;
		private Cloud.SalonFactory.Client.Controls.Title titleLabel;
		private Cloud.SalonFactory.Client.Controls.Title title2;
		private Cloud.SalonFactory.Client.Controls.Title title1;
		/// <summary>
		/// Register button of the slip-specific RegisterButton type rather than the shared client
		/// Button.
		/// </summary>
		private Cloud.SalonFactory.Main.Slips.Controls.RegisterButton registerButton;
		private System.Windows.Forms.Panel panel1;
		private Cloud.SalonFactory.Client.Controls.Line line2;
		private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel2;
		private Cloud.SalonFactory.Client.Controls.NecessaryLabel necessaryLabel1;
		private Cloud.SalonFactory.Client.Controls.Numeric2 tariffNumeric;
		private Cloud.SalonFactory.Client.Controls.MessageKindLabel messageKindLabel;
		private Cloud.SalonFactory.Client.Controls.Button menuEditButton;
		private Cloud.SalonFactory.Client.Controls.Button goodsEditButton;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel4;
		private Cloud.SalonFactory.Main.Slips.Controls.Line2 line21;
		/// <summary>
		/// Second FpSpread with its own SheetView, laid out like the menu pair; goodsColDictionary
		/// and goodsLayout are the matching goods-side fields.
		/// </summary>
		private FarPoint.Win.Spread.FpSpread goodsDetailSpread;
		private FarPoint.Win.Spread.SheetView goodsDetailSpread_Sheet;
		/// <summary>
		/// The four OptionIconS fields are declared out of numeric order (4, 1, 3, 2); their order
		/// here has no effect on how they behave.
		/// </summary>
		private Cloud.SalonFactory.Client.Controls.OptionIconS pointOptionIconS4;
		private Cloud.SalonFactory.Client.Controls.OptionIconS pointOptionIconS1;
		private Cloud.SalonFactory.Client.Controls.OptionIconS pointOptionIconS3;
		private Cloud.SalonFactory.Client.Controls.OptionIconS pointOptionIconS2;
		#endregion


		#region ローカル変数
		/// <summary>
		/// 画面モード
		/// </summary>
		private SlipMode slipMode;

		/// <summary>
		/// 更新時かどうかのフラグ
		/// </summary>
		private bool isUpdate = false;

		/// <summary>
		/// スプレッド更新前のカウント用変数
		/// </summary>
		private int originChargeListCount = 0;

		/// <summary>
		/// スプレッド更新前のカウント用変数
		/// </summary>
		private int originMenuListCount = 0;


		/// <summary>
		/// メニューボタンDicitionary
		/// </summary>
		private System.Collections.Generic.Dictionary<ColumnType, int> menuColDictionary = new System.Collections.Generic.Dictionary<ColumnType, int>();

		/// <summary>
		/// 商品ボタンDicitionary
		/// </summary>
		private System.Collections.Generic.Dictionary<ColumnType, int> goodsColDictionary = new System.Collections.Generic.Dictionary<ColumnType, int>();

		/// <summary>
		/// 伝票最新番号
		/// </summary>
		private LatestNumber slipLatestNumber;

		/// <summary>
		/// 計算設定
		/// </summary>
		private CalculateSetting calculateSetting;

		/// <summary>
		/// スプレッドセルボタン
		/// </summary>
		private SpreadCellButton menuSpreadCellButton;

		/// <summary>
		/// スプレッドセルボタン
		/// </summary>
		private SpreadCellButton goodsSpreadCellButton;

		/// <summary>
		/// スプレッドセルレイアウト
		/// </summary>
		private SpreadCellLayout menuLayout;

		/// <summary>
		/// スプレッドセルレイアウト
		/// </summary>
		private SpreadCellLayout goodsLayout;
		#endregion


		#region コンストラクタ・デストラクタ

		/// <summary>
		/// リソースの解放
		/// </summary>
		protected override void Dispose(bool disposing) {

			// Managed components are released only on the explicit dispose path; when disposing is
			// false, as in a finalizer, other managed objects must not be touched, and the null
			// check covers a form that never created a container.
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			// Runs on both paths after the container is released, so the base form can free its
			// own resources whatever the value of disposing.
			base.Dispose(disposing);
		}

		#endregion


		#region 共通項目

		/// <summary>
		/// 現在のスプレッド行数
		/// </summary>
		private int currentGoodsSpreadHeight = 1;

		/// <summary>
		/// 顧客選択変更イベント変化したか
		/// </summary>
		private bool isCustomerChangeEvent = false;
		#endregion
	}
}
