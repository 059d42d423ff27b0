/*
 * Runs a customer-analysis screen. Controls on the first two tabs edit filters, and each change
 * becomes a ConditionValue: a key, an SQL fragment and display text. That value is added to, or
 * removed from, conditionControl under the Name of the control that raised it. Search collects the
 * KeyValuePair of every listed condition and passes them, with the field, order and paging
 * settings of customerSpread, to the DAO. It then fills the grid and enables the DM and CSV
 * buttons when rows come back. Each checkbox handler sets its range control's Enabled flag and
 * calls the matching value handler, which returns while the control is disabled, so Enabled
 * decides whether a value reaches the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Analyzes.Controls;
using Cloud.SalonFactory.Main.Exports;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Main.Analyzes
{
	/// <summary>
	/// 失客分析画面
	/// </summary>
	public class CustomerAnalyzeForm : SalonFactoryFormBase
	{
		private System.ComponentModel.IContainer components;
		private Cloud.SalonFactory.Client.Controls.DefaultMenu defaultMenu;
		private Cloud.SalonFactory.Main.Analyzes.Controls.ComingAnalyzeTabControl comingAnalyzeTab1;
		private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel3;
		private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel2;
		private Cloud.SalonFactory.Client.Controls.TabPanel tabPanel1;
		private Cloud.SalonFactory.Client.Controls.Title title1;
		private Cloud.SalonFactory.Client.Controls.Title title2;
		private System.Windows.Forms.Label label1;
		private Cloud.SalonFactory.Client.Controls.Frame2 frame21;
		private Cloud.SalonFactory.Client.Controls.DateRangeControl searchRange;
		private System.Windows.Forms.Label searchRangeTitleLabel;
		private Cloud.SalonFactory.Client.Controls.EmployeeCodeControl employeeControl;
		private Cloud.SalonFactory.Client.Controls.Line line2;
		private System.Windows.Forms.Label label3;
		private Cloud.SalonFactory.Client.Controls.Line line3;
		private System.Windows.Forms.Label label4;
		private Cloud.SalonFactory.Client.Controls.SexKind2ExControl2 sexControl;
		private System.Windows.Forms.CheckBox againCheckBox;
		private System.Windows.Forms.CheckBox newCheckBox;
		private Cloud.SalonFactory.Client.Controls.Line line4;
		private System.Windows.Forms.CheckBox ageRangeCheckBox;
		private Cloud.SalonFactory.Client.Controls.NumericRangeControl ageRange;
		private System.Windows.Forms.Label label5;
		private Cloud.SalonFactory.Client.Controls.Frame2 againFrame;
		private System.Windows.Forms.RadioButton periodDaysRadio;
		private System.Windows.Forms.RadioButton periodDateRadio;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private Cloud.SalonFactory.Client.Controls.Frame2 frame23;
		private Cloud.SalonFactory.Client.Controls.NumericRangeControl comingCountRange;
		private Cloud.SalonFactory.Client.Controls.Line line5;
		private Cloud.SalonFactory.Client.Controls.NumericRangeControl averagePriceRange;
		private Cloud.SalonFactory.Client.Controls.NumericRangeControl totalPriceRange;
		private Cloud.SalonFactory.Client.Controls.NumericRangeControl daysRange;
		private Cloud.SalonFactory.Client.Controls.Date periodDate;
		private Cloud.SalonFactory.Client.Controls.Line ruledVerLine;
		private Cloud.SalonFactory.Client.Controls.MoveTitle moveTitle;
		private Cloud.SalonFactory.Client.Controls.Frame2 seachFrame;
		/// <summary>
		/// Holds the live condition list that every filter handler edits. Search and the CSV export
		/// read their query conditions only from this control.
		/// </summary>
		private Cloud.SalonFactory.Main.Analyzes.Controls.CustomerAnalyzeConditonSpread conditionControl;
		private Cloud.SalonFactory.Client.Controls.Title title;
		private Cloud.SalonFactory.Client.Controls.ButtonS clearButtonS;
		/// <summary>
		/// The panel's Name is the key of the AgainPeriod condition. Its Enabled flag follows
		/// againCheckBox2 and gates periodDate_ValueChanged and daysRange_ValueChanged.
		/// </summary>
		private System.Windows.Forms.Panel periodPanel;
		private System.Windows.Forms.CheckBox comingCountCheckBox;
		private System.Windows.Forms.CheckBox averagePriceCheckBox;
		private System.Windows.Forms.CheckBox totalPriceCheckBox;
		private System.Windows.Forms.CheckBox notComingCheckBox;
		private System.Windows.Forms.CheckBox againCheckBox2;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// Copy of conditionControl shown on the result tab. It is refilled from conditionControl
		/// on each switch to that tab and after each deletion made in it.
		/// </summary>
		private Cloud.SalonFactory.Main.Analyzes.Controls.CustomerAnalyzeConditonArrangeSpread conditionControl2;
		private Cloud.SalonFactory.Main.Analyzes.Controls.CustomerAnalyzeCustomerSpread customerSpread;
		private Cloud.SalonFactory.Client.Controls.Button dmButton;
		private Cloud.SalonFactory.Client.Controls.OptionButton exportButton;
		private System.Windows.Forms.Label label9;
		private Cloud.SalonFactory.Client.Controls.Frame2 lostFrame;
		private System.Windows.Forms.CheckBox averageCycleCheckBox;
		private Cloud.SalonFactory.Client.Controls.NumericRangeControl averageCyclePercentRange;
		private System.Windows.Forms.CheckBox sinceNotNewCheckBox;
		private Cloud.SalonFactory.Client.Controls.Line line6;
		private System.Windows.Forms.CheckBox sinceNewCheckBox;
		private Cloud.SalonFactory.Client.Controls.NumericRangeControl sinceNotNewDaysRange;
		private Cloud.SalonFactory.Client.Controls.NumericRangeControl sinceNewDaysRange;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.CheckBox averageCycle2CheckBox;
		private Cloud.SalonFactory.Client.Controls.NumericRangeControl averageCycleDaysRange;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;

		/// <summary>
		/// One DAO instance serves every search. Search reads IsError and MaxCount from it after
		/// the query call, so those values describe the most recent call.
		/// </summary>
		private CustomerAnalyzeDao customerAnalyzeDao = CustomerAnalyzeDao.Create();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CustomerAnalyzeForm()
		{
			// InitializeComponent must run first because Initialize uses the controls it creates.
			this.InitializeComponent();
			this.Initialize();
		}

		private void Initialize()
		{
          // Layout is suspended while the spreads and defaults are set up, and resumed at the end
          // of this method.
          this.SuspendLayout();

			//初期化処理始め
			this.Text = "顧客分析";
			InitializeForm(this.Text);
			// Each spread is prepared by the base form before its own Designate or Desinate call
			// configures it.
			SalonFactoryFormBase.InitializeSpread(this.conditionControl.Spread);
			SalonFactoryFormBase.InitializeSpread(this.conditionControl2.Spread);
			SalonFactoryFormBase.InitializeSpread(this.customerSpread.Spread);
			this.conditionControl.Designate();
			this.conditionControl2.Designate();
			this.customerSpread.Desinate();

			// Export availability comes from the option settings, not from the designer value,
			// which is false.
			this.exportButton.IsAvailable =
				ResourceManager.Option.IsExportAvailable();

			//初期化完了＜＜

			this.comingAnalyzeTab1.ActiveIndex = 0;
			// Runs after the tab is set to index 0, so the defaults land on the first search tab's
			// controls.
			SetControlValue();

          this.ResumeLayout(false);
          this.PerformLayout();
        }
        
		/// <summary>
		/// 最初に表示されたときの
		/// 各コントローラのデフォルトの値を設定します。
		/// </summary>
		private void SetControlValue()
		{
			// One NumericRange of 0 to 0 with kind Only is the reset value for every numeric range
			// control below.
			NumericRange range = new NumericRange(0, 0, NRangeKind.Only);

			this.searchRange.SetDateRange(new DateRange(DateTime.Today, DateTime.Today, DRangeKind.Only));//本日の日付

			this.employeeControl.Code = "";//スタッフ指定なし
			this.sexControl.SetKindNone();//性別（未設定）
			// Checkboxes are cleared before their range controls are disabled and reset.
			// CheckedChanged fires only on an actual change, and its handlers then remove the
			// matching condition. A range disabled before SetNumericRange is ignored by its own
			// ValueChanged handler.
			this.ageRangeCheckBox.Checked = false;
            this.ageRange.Enabled = false;
            this.ageRange.SetNumericRange(range);//年齢

			//来店情報
			this.newCheckBox.Checked = false;//新規
			this.againCheckBox.Checked = false;//再来店

			//再来店情報
			this.againCheckBox2.Checked = false;//再来店した顧客を対象とする
			this.notComingCheckBox.Checked = false;//未来店の顧客を対象とする
			//
			this.periodPanel.Enabled = false;
			this.periodDateRadio.Checked = true; //日付指定
			this.periodDate.SetValue(DateTime.Today);//今日

			this.daysRange.SetNumericRange(range);//数値範囲

			//その他の情報
			this.totalPriceCheckBox.Checked = false;//総購入金額のチェック箱

			this.totalPriceRange.Enabled = false;
            this.totalPriceRange.SetNumericRange(range);

			this.averagePriceCheckBox.Checked = false;//平均購入金額のチェック箱
			this.averagePriceRange.Enabled = false;
            this.averagePriceRange.SetNumericRange(range);

			this.comingCountCheckBox.Checked = false;//来店回数のチェック箱
			
			this.comingCountRange.Enabled = false;
            this.comingCountRange.SetNumericRange(range);

			//固定客情報
			this.sinceNewCheckBox.Checked = false;//新規来店日より
			this.sinceNewDaysRange.Enabled = false;
			this.sinceNewDaysRange.SetNumericRange(range);//経過した顧客

			this.sinceNotNewCheckBox.Checked = false;//再来店日より
			this.sinceNotNewDaysRange.Enabled = false;
			this.sinceNotNewDaysRange.SetNumericRange(range);//経過した顧客

			this.averageCycleCheckBox.Checked = false;//平均周期の％
			this.averageCyclePercentRange.Enabled = false;
			this.averageCyclePercentRange.SetNumericRange(range);//経過した顧客

			this.averageCycle2CheckBox.Checked = false;//平均周期の日数
			this.averageCycleDaysRange.Enabled = false;
			this.averageCycleDaysRange.SetNumericRange(range);//経過した顧客

		}
		#region 検索
		
		/// <summary>
		/// 検索ボタンを押
		/// </summary>
		private void Search()
		{
            // The whole search runs between BeginCommunication and EndCommunication. The finally
            // block ends communication on the error and page-correction returns as well.
            BeginCommunication();
            try
            {
			// The DAO takes plain key/value pairs, so only the KeyValuePair of each ConditionValue
			// is passed. Display names and texts stay in the list control.
			var conditonList = new List<KeyValuePair<string, string>>();

			foreach (var value in this.conditionControl.GetConditionList())
			{
				conditonList.Add(value.KeyValuePair);
			}

			IList<AnalyzeCustomer> customerList;

			// Offset and DisplayCount select one page of results. MaxCount on the DAO afterwards
			// holds the total used for page counting.
			customerList = this.customerAnalyzeDao.GetAnalyzeCustomerList(
				this.customerSpread.SqlFields,
				conditonList,
				this.customerSpread.GetOrderList(),
                this.customerSpread.ReceiveFields,
                this.customerSpread.OffSet,
                this.customerSpread.DisplayCount);

            // On error, SearchError gets the first chance to report it. The generic message
            // appears only when it returns false, and the grid is left unchanged.
            if (this.customerAnalyzeDao.IsError())
            {
                if (!SearchError(customerAnalyzeDao))
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }

                return;
            }
            // Handles a selected page that now lies past the end of the results. With DisplayCount
            // 50, page 3 and MaxCount 100, the check is 50*2=100>=100, so the page drops to 2 and
            // this call shows nothing. Page 1 is never corrected, even when there are no rows.
            if (this.customerSpread.SelectedPageNumber > 1
                && this.customerSpread.DisplayCount * (this.customerSpread.SelectedPageNumber - 1) >= this.customerAnalyzeDao.MaxCount)
            {
                this.customerSpread.SelectedPageNumber = this.customerSpread.SelectedPageNumber - 1;
                return;
            }

            // The record count must be set before the range text and page count are recomputed
            // from it.
            this.customerSpread.RecordCount = this.customerAnalyzeDao.MaxCount;
            this.customerSpread.SetDisplayRangeText();
            this.customerSpread.SetMaxPageCount();
            this.customerSpread.SetCustomers(customerList);

            // DM and CSV buttons are usable only while the grid shows at least one row.
            this.dmButton.Enabled = this.customerSpread.RowCount > 0;
            this.exportButton.Enabled = this.customerSpread.RowCount > 0;
            }
            finally
            {
                EndCommunication();
            }
		}

		#endregion

		#region 終了通知
		
		/// <summary>
		/// 機能メニュー選択時に呼ばれ、メッセージIDにより振り分けをします。
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントオブジェクト</param>
		private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
		{
			// Only the menu ID "CL" is handled here; any other ID is ignored.
			if (e.Id == "CL")
			{
				// 閉じる押下
				this.Close();
			}
		}

		#endregion

		#region 分析タブ切り替え
		
		/// <summary>
		/// 検索条件のコントロールを親の切り替え
		/// </summary>
		private void comingAnalyzeTab1_PanelIndexChanging(
			object sender,
			PanelChangeEventArgs e)
		{
			// Tabs 0 and 1 share a single set of search-period, title, divider, condition-list and
			// clear controls. Reparenting them to the panel being opened means both tabs show and
			// edit the same conditions.
			if (e.NextIndex == 0 || e.NextIndex == 1)
			{
				var panel = e.NextIndex == 0 ? this.tabPanel1 : this.tabPanel2;
				this.searchRangeTitleLabel.Parent = panel;
				this.searchRange.Parent = panel;
				this.title.Parent = panel;

				this.ruledVerLine.Parent = panel;
				
				this.conditionControl.Parent = panel;
				this.clearButtonS.Parent = panel;
			}
            else
            {
                // Any other index is the result tab. It copies the current conditions into its own
                // list and rebuilds the grid columns; no search is run here.
                this.conditionControl2.SetConditions(this.conditionControl.GetConditionList());
                this.customerSpread.SetColumns();
            }
        }

		#endregion

		#region 検索条件の編集
		
		/// <summary>
		/// 期間が指定されていた場合はSQLにして返します
		/// </summary>
		/// <param name="colName">カラム名</param>
		/// <param name="cond">条件</param>
		/// <returns>SQLに設定する文字</returns>
		private string GetRangeSql(string colName, string cond)
		{
			// Returns an empty string for an empty condition; otherwise it concatenates the column
			// name and condition text directly.
			if (cond != "")
			{
				return colName + cond;
			}

			return "";
		}

		/// <summary>
		/// 検索期間の終了日を取得
		/// </summary>
		/// <returns>終了日</returns>
		private DateTime GetRangeEndDate()
		{
			// Chooses the date the re-visit conditions measure from. Kind "S" gives
			// SalonFactoryCommon.NULL_DATE, kind "D" gives Date2, and any other kind gives Date1.
			DateRange range = this.searchRange.GetDateRange();

			if (range.RangeKind.Kind == "S")
			{
				return SalonFactoryCommon.NULL_DATE;
			}
			else if (range.RangeKind.Kind == "D")
			{
				return range.Date2;
			}

			return range.Date1;
		}
		#endregion

		#region クリアボタンクリック
		
		/// <summary>
		/// クリアボタンを押した
		/// </summary>
		private void clearButtonS_Click(object sender, EventArgs e)
		{
			// Clearing restores the defaults. The condition entries go away through the
			// CheckedChanged handlers fired by the checkboxes it unchecks.
			this.SetControlValue();
		}
		#endregion

		#region 検索条件のコントロールの削除
		/// <summary>
		/// 検索条件コントロールの削除された
		/// </summary>
		/// <param name="sender">イベントを発生させた画面コントロール</param>
		/// <param name="e">検索条件が削除されたことを示すイベントデータ</param>
		private void conditionControl_Deleted(object sender,
			ConditionDeletedEventArgs e)
		{
			// A deletion event without a condition value is ignored.
			if (e.ConditionValue == null)
			{
				return;
			}

			// The deleted entry's ControlName points back to the filter control that created it.
			// Each branch resets that control, and the control's own change handler then keeps the
			// list in step.
			string name = e.ConditionValue.ControlName;

			//条件クリア
			if (name == this.employeeControl.Name)
			{
				//スタッフ分析担当の情報
				this.employeeControl.Code = "";
			}
			else if (name == this.sexControl.Name)
			{
				//性別
				this.sexControl.SetKindNone();
			}
			else if (name == this.ageRange.Name)
			{
				//年齢（来店時）
				this.ageRangeCheckBox.Checked = false;
			}
			else if (name == this.newCheckBox.Name)
			{
				//新規チェックボックス
				this.newCheckBox.Checked = false;
				// Both checkboxes feed the one NewKind entry keyed by newCheckBox's Name, so
				// deleting that entry must clear both.
				this.againCheckBox.Checked = false;
			}
			else if (name == this.againCheckBox2.Name || name == this.periodPanel.Name)
			{
				//再来店チェックボックス
				if (name == this.againCheckBox2.Name)
				{
					// The IsAgain entry keyed by againCheckBox2 covers both re-visit checkboxes,
					// so both are cleared. Deleting the AgainPeriod entry keyed by periodPanel
					// unchecks only againCheckBox2, and an IsAgain entry for the not-coming box
					// alone can remain.
					this.notComingCheckBox.Checked = false;
				}
				this.againCheckBox2.Checked = false;
			}
			else if (name == this.totalPriceRange.Name)
			{
				//総購入金額
				this.totalPriceCheckBox.Checked = false;
			}
			else if (name == this.averagePriceRange.Name)
			{
				//平均購入金額
				this.averagePriceCheckBox.Checked = false;
			}
			else if (name == this.comingCountRange.Name)
			{
				//来店回数
				this.comingCountCheckBox.Checked = false;
			}
			else if (name == this.sinceNewDaysRange.Name)
			{
				//失客１
				this.sinceNewCheckBox.Checked = false;
			}
			else if (name == this.sinceNotNewDaysRange.Name)
			{
				//失客２
				this.sinceNotNewCheckBox.Checked = false;
			}
			else if (name == this.averageCyclePercentRange.Name)
			{
				//失客３
				this.averageCycleCheckBox.Checked = false;
			}
			else if (name == this.averageCycleDaysRange.Name)
			{
				//失客４
				this.averageCycle2CheckBox.Checked = false;
			}

			//再検索
			if (sender == this.conditionControl2)
			{
                // A deletion made on the result tab resyncs that tab's copy from the main list and
                // searches again at once. A deletion on the first tabs only edits the list.
                this.conditionControl2.SetConditions(this.conditionControl.GetConditionList());
				this.Search();
			}
		}
		#endregion

		#region 【基本検索】の値の変更を行った場合のイベント


		#region 値が変更された
		/// <summary>
		/// 来店期間の値が変更された
		/// </summary>
		private void dateRangeControl1_ValueChanged(object sender, EventArgs e)
		{
			//条件リスト変更
			var value = this.searchRange.GetDateRange();
			// The search period is always listed as the InDate condition, with the range kind's
			// SQL and the dates formatted as yyyy/MM/dd.
			this.conditionControl.Add(
				new ConditionValue(
					this.searchRange.Name,
					"来店期間",
					"InDate",
					value.GetRangeKindConditionSql(),
					this.searchRange.GetText("yyyy/MM/dd")));


			//検索期間の終了日 > 再検索期間なので修正
			DateTime endDate = this.GetRangeEndDate();

			// The re-visit date may not be earlier than the new end of the search period, so it is
			// pushed forward to that end date.
			if (this.periodDate.GetValue() < endDate)
			{
				this.periodDate.SetValue(endDate);
			}

			// Rebuilds the re-visit and not-come-back conditions from the new end date.
			this.againCheckBox_CheckedChanged(this.againCheckBox2, EventArgs.Empty);

			// For kind "S", every re-visit and lost-customer control is unchecked, reset and
			// disabled, and both frames are disabled. Unchecking fires each CheckedChanged
			// handler, which removes its condition.
			if (value.RangeKind.Kind == "S")
			{

				//再来店
				this.againCheckBox2.Checked = false;
				this.notComingCheckBox.Checked = false;
				this.periodPanel.Enabled = false;
				this.periodDateRadio.Checked = true;
				this.periodDate.SetValue(DateTime.Today); ;
				this.daysRange.SetNumericRange(new NumericRange(0, 0, NRangeKind.Only));
				this.againFrame.Enabled = false;
				//失客
				this.sinceNewCheckBox.Checked = false;
				this.sinceNewDaysRange.Enabled = false;
				this.sinceNewDaysRange.SetNumericRange(new NumericRange(0, 0, NRangeKind.Only));

				this.sinceNotNewCheckBox.Checked = false;
				this.sinceNotNewDaysRange.Enabled = false;
				this.sinceNotNewDaysRange.SetNumericRange(new NumericRange(0, 0, NRangeKind.Only));

				this.averageCycleCheckBox.Checked = false;
				this.averageCyclePercentRange.Enabled = false;
				this.averageCyclePercentRange.SetNumericRange(new NumericRange(0, 0, NRangeKind.Only));

				this.averageCycle2CheckBox.Checked = false;
				this.averageCycleDaysRange.Enabled = false;
				this.averageCycleDaysRange.SetNumericRange(new NumericRange(0, 0, NRangeKind.Only));

				this.lostFrame.Enabled = false;
			}
			else
			{
				// Any other kind re-enables both frames, but checkboxes cleared earlier stay
				// unchecked.
				this.againFrame.Enabled = true;
				this.lostFrame.Enabled = true;
			}
		}
		#endregion

		#region スタッフ情報のコード変更
		/// <summary>
		/// スタッフの値が変更されたとき
		/// </summary>
		private void employeeControl_ValueChanged(object sender, EventArgs e)
		{
			//スタッフ状態
			Employee emp = this.employeeControl.GetEmployee();
			// No employee selected means the staff filter entry is removed instead of being added.
			if (emp == null)
			{
				//スタッフ指定をしていない
				this.conditionControl.Remove(this.employeeControl.Name);
				return;
			}

			//スタッフ指定をしている
			this.conditionControl.Add(
				new ConditionValue(
					this.employeeControl.Name,
					"来店時の主担当",
					"Employee",
					emp.EmployeeCode,
					emp.Name.ToString()));

		}
		#endregion

		#region 性別の値が変更された場合
		/// <summary>
		/// 性別の値が変更された場合
		/// </summary>
		private void sexControl_CheckedChanged(object sender, EventArgs e)
		{
			// 指定なしの場合
			IList<SexKind> kinds = this.sexControl.GetKinds();
			// An empty selection drops the Sex condition entirely.
			if (kinds.Count == 0)
			{
				conditionControl.Remove(this.sexControl.Name);
				return;
			}

			// Builds a quoted, comma-separated list of the selected kinds. Kinds "A" and "B" give
			// 'A', 'B'.
			StringBuilder inConditions = new StringBuilder();
			foreach (SexKind sex in kinds)
			{
				if (inConditions.Length > 0)
				{
					inConditions.Append(", ");
				}

				inConditions.Append("'").Append(sex.Kind).Append("'");
			}

			//条件リスト変更
			this.conditionControl.Add(
				new ConditionValue(
					this.sexControl.Name,
					"性別",
					"Sex",
					inConditions.ToString(),
					this.sexControl.GetText()));

		}
		#endregion

		#region 年齢（来店時）

		/// <summary>
		/// 年齢の値を変更した場合
		/// </summary>
		private void ageRangeCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			//コントロールの活性・非活性切り替え
			this.ageRange.Enabled = ageRangeCheckBox.Checked;
			// Unchecking removes the age entry; checking re-adds it from the current range values.
			if (!this.ageRangeCheckBox.Checked)
			{
				conditionControl.Remove(this.ageRange.Name);
				return;
			}

			ageRange_ValueChanged(this.ageRange, EventArgs.Empty);
		}
		/// <summary>
		/// 年齢 値の変更
		/// </summary>
		private void ageRange_ValueChanged(object sender, EventArgs e)
		{
			// A disabled control produces no condition. This also covers resets made while the
			// checkbox is off.
			if (!this.ageRange.Enabled)
			{
				return;
			}

			var rnage = this.ageRange.GetNumericRange();
			
			//条件リスト変更
			this.conditionControl.Add(
				new ConditionValue(
					this.ageRange.Name,
					this.ageRangeCheckBox.Text,
					"Age",
					rnage.GetRangeKindConditionSql(),
					this.ageRange.GetText(this.ageRange.UnitText)));
		}
		#endregion

		#region 来店時顧客

		/// <summary>
		/// 来店時顧客　新規チェックボックス、再来店チェックボックスの変更
		/// </summary>
		private void comingCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Both new-visit checkboxes share one entry keyed by newCheckBox's Name. With neither
			// checked, that entry is removed.
			if (!this.newCheckBox.Checked && !this.againCheckBox.Checked)
			{
				this.conditionControl.Remove(this.newCheckBox.Name);
			}
			else
			{
				// The display text lists the label of each checked box, joined by ", " when both
				// are checked.
				var text = this.newCheckBox.Checked && this.againCheckBox.Checked ? 
					this.newCheckBox.Text + ", " + this.againCheckBox.Text :
					this.newCheckBox.Checked ? this.newCheckBox.Text : this.againCheckBox.Text;

				// Both checked gives an empty SQL fragment; new only gives " = 'N'"; again only
				// gives " = ''".
				var sql = this.newCheckBox.Checked && this.againCheckBox.Checked ? 
					"" : (this.newCheckBox.Checked ? " = 'N'" : " = ''" );

				//条件リスト変更
				this.conditionControl.Add(
					new ConditionValue(
						this.newCheckBox.Name,
						"来店時顧客",
						"NewKind",
						sql,
						text ));
			}
		}
		#endregion

		#region 再来店有無

		/// <summary>
		/// 再来店有無　検索条件にするのチェックボックスの変更
		/// </summary>
		private void againCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Both re-visit checkboxes share the IsAgain entry keyed by againCheckBox2's Name; it
			// is removed when neither is checked.
			if (!this.againCheckBox2.Checked && !this.notComingCheckBox.Checked)
			{
				this.conditionControl.Remove(this.againCheckBox2.Name);
			}
			else
			{
				var text1 = this.againCheckBox2.Checked && this.notComingCheckBox.Checked ?
					this.againCheckBox2.Text + ", " + this.notComingCheckBox.Text :
					this.againCheckBox2.Checked ? this.againCheckBox2.Text : this.notComingCheckBox.Text;

				// When the not-coming box is checked, the value passed on is the search end date
				// as yyyy/MM/dd: Date2 for kind "D", otherwise Date1. Otherwise an empty string is
				// passed.
				var range = this.searchRange.GetDateRange();
				var text2 = "";
				if (this.notComingCheckBox.Checked)
				{
					text2 = (range.RangeKind.Kind == "D" ?
						range.Date2 : range.Date1).ToString("yyyy/MM/dd");
				}

				//条件リスト変更
				this.conditionControl.Add(
					new ConditionValue(
						this.againCheckBox2.Name,
						"再来店有無",
						"IsAgain",
						text2,
						text1));
			}

			// The re-visit period can be edited only while againCheckBox2 is checked. Clearing it
			// also removes the AgainPeriod entry.
			this.periodPanel.Enabled = this.againCheckBox2.Checked;

			if (!this.againCheckBox2.Checked)
			{
				this.conditionControl.Remove(this.periodPanel.Name);
				return;
			}

			// Rebuilds the AgainPeriod entry from whichever radio button is selected, using the
			// current search end date.
			this.againPeriodRadio_CheckedChanged(periodDateRadio,EventArgs.Empty);
		}

		/// <summary>
		/// 再来店有無　期間ラジオボタンの値の変更
		/// </summary>
		private void againPeriodRadio_CheckedChanged(object sender, EventArgs e)
		{

			// Only the input that belongs to the selected radio button is enabled.
			this.periodDate.Enabled = this.periodDateRadio.Checked;
			this.daysRange.Enabled = this.periodDaysRadio.Checked;

			// Nothing is added while the panel is disabled, that is, while againCheckBox2 is
			// unchecked.
			if (!this.periodPanel.Enabled)
			{
				return;
			}


			if (this.periodDateRadio.Checked)
			{
				this.periodDate_ValueChanged(periodDate, System.EventArgs.Empty);
			}
			else
			{
				this.daysRange_ValueChanged(daysRange, System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// 再来店有無　期間日付の値の変更
		/// </summary>
		private void periodDate_ValueChanged(object sender, EventArgs e)
		{

			//検索期間の終了日 > 再検索期間なので修正
			var endDate = this.GetRangeEndDate();

			// Clamps the date again here because it may have been edited after the search period
			// changed.
			if (this.periodDate.GetValue() < endDate)
			{
				this.periodDate.SetValue(endDate);
			}

			// The clamp above still runs while the panel is disabled; only the condition is
			// skipped.
			if (!this.periodPanel.Enabled)
			{
				return;
			}

			//条件リスト変更
			var range = new DateRange(endDate,
				this.periodDate.GetValue(),
				DRangeKind.Between);

			// Adds AgainPeriod as a Between range that starts at the search end date and ends at
			// the chosen date.
			this.conditionControl.Add(
				new ConditionValue(
					this.periodPanel.Name,
					"再来店期間",
					"AgainPeriod",
					range.GetRangeKindConditionSql(),
					this.periodDate.GetValue().ToString("yyyy/MM/dd") + "以降に再来店"));

		}

		/// <summary>
		/// 再来店有無　期間日数の値の変更
		/// </summary>
		private void daysRange_ValueChanged(object sender, EventArgs e)
		{

			// Returns before reading anything, so a disabled panel leaves the list unchanged.
			if (!this.periodPanel.Enabled)
			{
				return;
			}
			var endDate = this.GetRangeEndDate();
			// Converts the day offsets into dates measured from the search end date E. Numbers 30
			// and 60 give the range E+30 to E+60, with the kind converted from the numeric range
			// kind.
			var rangea = this.daysRange.GetNumericRange();
			
			//条件リスト変更
			this.conditionControl.Add(
				new ConditionValue(
					this.periodPanel.Name,
					"再来店期間",
					"AgainPeriod",
					new DateRange(
						endDate.AddDays((double)rangea.Numeric1),
						endDate.AddDays((double)rangea.Numeric2),
						rangea.RangeKind.CreateDRangeKind()).GetRangeKindConditionSql(),
					this.daysRange.GetText(this.daysRange.UnitText)));
		}
		#endregion

		#region 総購入金額
		/// <summary>
		/// 総購入金額チェックボックスの変更
		/// </summary>
		private void totalPriceCheckBox_CheckedChanged(object sender, EventArgs e)
		{

			//コントロールの活性・非活性切り替え
			this.totalPriceRange.Enabled = this.totalPriceCheckBox.Checked;
			// Same pattern as the other range filters: unchecking removes the TotalPrice entry,
			// and checking delegates to the value handler.
			if (!this.totalPriceCheckBox.Checked)
			{
				conditionControl.Remove(this.totalPriceRange.Name);
				return;
			}

			totalPriceRange_ValueChanged(totalPriceRange, EventArgs.Empty);

		}
		/// <summary>
		///総購入金額 値の変更
		/// </summary>
		private void totalPriceRange_ValueChanged(
			object sender,
			EventArgs e)
		{
			// Skips while disabled, so values reset by SetControlValue do not turn into a
			// condition.
			if (!this.totalPriceRange.Enabled)
			{
				return;
			}
						
			var rnage = this.totalPriceRange.GetNumericRange();
			
			//条件リスト変更
			this.conditionControl.Add(
				new ConditionValue(
					this.totalPriceRange.Name,
					this.totalPriceCheckBox.Text,
					"TotalPrice",
					rnage.GetRangeKindConditionSql(true),
					this.totalPriceRange.GetText(this.totalPriceRange.UnitText)));
		}
		#endregion


		#region 平均購入金額
		/// <summary>
		/// 平均購入金額チェックボックスの変更
		/// </summary>
		private void averagePriceCheckBox_CheckedChanged(object sender, EventArgs e)
		{

			//コントロールの活性・非活性切り替え
			this.averagePriceRange.Enabled = this.averagePriceCheckBox.Checked;
			// Unchecking removes the AveragePrice entry; checking rebuilds it from the current
			// range.
			if (!this.averagePriceCheckBox.Checked)
			{
				//条件リスト変更
				this.conditionControl.Remove(this.averagePriceRange.Name);
				return;
			}

			averagePriceRange_ValueChanged(averagePriceRange, EventArgs.Empty);
		}

		/// <summary>
		///平均購入金額 値の変更
		/// </summary>
		private void averagePriceRange_ValueChanged(object sender, EventArgs e)
		{
			// Returns while disabled so reset values add no condition.
			if (!this.averagePriceRange.Enabled)
			{
				return;
			}
						
			var rnage = this.averagePriceRange.GetNumericRange();
			
			//条件リスト変更
			this.conditionControl.Add(
				new ConditionValue(
					this.averagePriceRange.Name,
					this.averagePriceCheckBox.Text,
					"AveragePrice",
					rnage.GetRangeKindConditionSql(true),
					this.averagePriceRange.GetText(this.averagePriceRange.UnitText)));
		}
		#endregion


		#region 来店回数
		/// <summary>
		/// 来店回数チェックボックスの変更
		/// </summary>
		private void comingCountCheckBox_CheckedChanged(object sender, EventArgs e)
		{

			//コントロールの活性・非活性切り替え
			this.comingCountRange.Enabled = this.comingCountCheckBox.Checked;
			// Unchecking removes the ComingCount entry; checking rebuilds it from the current
			// range.
			if (!this.comingCountCheckBox.Checked)
			{
				conditionControl.Remove(this.comingCountRange.Name);
				return;
			}

			comingCountRange_ValueChanged(comingCountRange, EventArgs.Empty);

		}
		/// <summary>
		///来店回数の値の変更
		/// </summary>
		private void comingCountRange_ValueChanged(object sender, EventArgs e)
		{
			// Returns while disabled so reset values add no condition.
			if (!this.comingCountRange.Enabled)
			{
				return;
			}

			var rnage = this.comingCountRange.GetNumericRange();
			
			//条件リスト変更
			this.conditionControl.Add(
				new ConditionValue(
					this.comingCountRange.Name,
					this.comingCountCheckBox.Text,
					"ComingCount",
					rnage.GetRangeKindConditionSql(true),
					this.comingCountRange.GetText(this.comingCountRange.UnitText)));
		}
		#endregion

		#region 失客１
		/// <summary>
		/// 失客１
		/// </summary>
		private void sinceNewCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			//コントロールの活性・非活性切り替え
			this.sinceNewDaysRange.Enabled = this.sinceNewCheckBox.Checked;
			// Unchecking removes the SinceNewDate entry; checking rebuilds it from the current
			// days range.
			if (!this.sinceNewCheckBox.Checked)
			{
				conditionControl.Remove(this.sinceNewDaysRange.Name);
				return;
			}

			this.sinceNewDaysRange_ValueChanged(
				sinceNewDaysRange, EventArgs.Empty);

		}

		/// <summary>
		///失客１　日数
		/// </summary>
		private void sinceNewDaysRange_ValueChanged(object sender, EventArgs e)
        {
			// Returns while disabled so reset values add no condition.
			if (!this.sinceNewDaysRange.Enabled)
			{
				return;
			}

			//条件リスト変更
			this.conditionControl.Add(
				new ConditionValue(
					this.sinceNewDaysRange.Name,
					"失客１",
					"SinceNewDate",
					this.sinceNewDaysRange.GetNumericRange().GetRangeKindConditionSql(true),
					this.sinceNewDaysRange.GetText(this.sinceNewDaysRange.UnitText) + "経過した顧客"));
		}
		#endregion

		#region 失客２
		/// <summary>
		/// 失客２
		/// </summary>
		private void sinceNotNewCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			//コントロールの活性・非活性切り替え
			this.sinceNotNewDaysRange.Enabled = this.sinceNotNewCheckBox.Checked;
			// Unchecking removes the SinceAgainDate entry; checking rebuilds it from the current
			// days range.
			if (!this.sinceNotNewCheckBox.Checked)
			{
				conditionControl.Remove(this.sinceNotNewDaysRange.Name);
				return;
			}

			this.sinceNotNewDaysRange_ValueChanged(
				sinceNotNewDaysRange, EventArgs.Empty);
		}

		/// <summary>
		///失客２　日数
		/// </summary>
		private void sinceNotNewDaysRange_ValueChanged(object sender, EventArgs e)
		{
			// Returns while disabled so reset values add no condition.
			if (!this.sinceNotNewDaysRange.Enabled)
			{
				return;
			}

			//条件リスト変更
			this.conditionControl.Add(
				new ConditionValue(
					this.sinceNotNewDaysRange.Name,
					"失客２",
					"SinceAgainDate",
					this.sinceNotNewDaysRange.GetNumericRange().GetRangeKindConditionSql(true),
					this.sinceNotNewDaysRange.GetText(this.sinceNotNewDaysRange.UnitText) + "経過した顧客"));


		}
		#endregion

		#region 失客３
		/// <summary>
		/// 失客３
		/// </summary>
		private void averageCycleCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			//コントロールの活性・非活性切り替え
			this.averageCyclePercentRange.Enabled = this.averageCycleCheckBox.Checked;
			// Unchecking removes the AverageCyclePercent entry; checking rebuilds it from the
			// current percent range.
			if (!this.averageCycleCheckBox.Checked)
			{
				conditionControl.Remove(this.averageCyclePercentRange.Name);
				return;
			}

			this.averageCyclePercentRange_ValueChanged(
				averageCyclePercentRange, EventArgs.Empty);

		}

		/// <summary>
		///失客３　％
		/// </summary>
		private void averageCyclePercentRange_ValueChanged(object sender, EventArgs e)
		{
			// Returns while disabled so reset values add no condition.
			if (!this.averageCyclePercentRange.Enabled)
			{
				return;
			}

			
			var rnage = this.averageCyclePercentRange.GetNumericRange();
			// The percent values are read from the control and divided by 100 before the SQL is
			// built, so an entry of 50 becomes 0.5. The display text still shows the entered
			// percent.
			rnage.Numeric1 = this.averageCyclePercentRange.Numeric1 / 100;
			rnage.Numeric2 = this.averageCyclePercentRange.Numeric2 / 100;
			
			//条件リスト変更
			this.conditionControl.Add(
				new ConditionValue(
					this.averageCyclePercentRange.Name,
					"失客３",
					"AverageCyclePercent",
					rnage.GetRangeKindConditionSql(true),
					this.averageCyclePercentRange.GetText(this.averageCyclePercentRange.UnitText) + "経過した顧客"));

		}
		#endregion

		#region 失客４
		/// <summary>
		/// 失客４
		/// </summary>
		private void averageCycle2CheckBox_CheckedChanged(object sender, EventArgs e)
		{
			//コントロールの活性・非活性切り替え
			this.averageCycleDaysRange.Enabled = this.averageCycle2CheckBox.Checked;
			// Unchecking removes the AverageCycleDays entry; checking rebuilds it from the current
			// days range.
			if (!this.averageCycle2CheckBox.Checked)
			{
				conditionControl.Remove(this.averageCycleDaysRange.Name);
				return;
			}

			this.averageCycleDaysRange_ValueChanged(
				averageCycleDaysRange, EventArgs.Empty);

		}

		/// <summary>
		///失客４　日数
		/// </summary>
		private void averageCycleDaysRange_ValueChanged(object sender, EventArgs e)
		{
			// Returns while disabled so reset values add no condition.
			if (!this.averageCycleDaysRange.Enabled)
			{
				return;
			}
			
			//条件リスト変更
			this.conditionControl.Add(
				new ConditionValue(
					this.averageCycleDaysRange.Name,
					"失客４",
					"AverageCycleDays",
					this.averageCycleDaysRange.GetNumericRange().GetRangeKindConditionSql(true),
					this.averageCycleDaysRange.GetText(this.averageCycleDaysRange.UnitText) + "経過した顧客"));


		}
		#endregion

		#region 【検索結果】移動用メニュー
		/// <summary>
		/// 【検索結果】のメニューバーをクリックしたときに
		/// 再検索条件のコントロールを隠したり、表示する
        /// </summary>
		private void moveTitle_Click(object sender, EventArgs e)
		{
			// Toggles the condition list on the result tab, moving and resizing the results frame
			// by the list height plus a 6-pixel gap.
			bool conditionVisible = this.conditionControl2.Visible;

			//条件設定を隠す場合
			if (conditionVisible)
			{
				// With the list at Y 31 and height 128, hiding it moves the frame up to Y 31 and
				// makes it 134 pixels taller.
				this.conditionControl2.Visible = false;
				
				this.seachFrame.Location = new Point(
				this.seachFrame.Location.X,
				this.conditionControl2.Location.Y);

				//条件設定が離れた分だけ拡張
				this.seachFrame.Height += this.conditionControl2.Height + 6;
				return;
			}
			
			//条件設定を表示する場合
			if (!conditionVisible)
			{
				//検索フレームを隠れた条件設定分
				this.seachFrame.Height -= this.conditionControl2.Height + 6;

				// Showing the list again undoes that: the frame shrinks by 134 and moves to
				// 31+128+6=165, below the list.
				this.seachFrame.Location = new Point(
				this.seachFrame.Location.X,
				this.conditionControl2.Location.Y +this.conditionControl2.Height+6);

				this.conditionControl2.Visible = true;
				return;
			}

		}
		#endregion
		#endregion
		
		#region DM対象に追加
		
		private void dmButton_Click(object sender, EventArgs e)
		{
			// An empty list of customer codes opens no dialog.
			var customerCodeList = this.customerSpread.GetCustomerCodeList();

			if (customerCodeList.Count == 0)
			{
				return;
			}

            // The DM dialog is shown modally between BeginInitialize and EndInitialize; the
            // finally block ends initialization even if the dialog throws.
            this.BeginInitialize();
            try
            {
			    var form = new DMListForm(customerCodeList);
			    form.ShowDialog();
            }
            finally
            {
                this.EndInitialize();
            }
		}

		#endregion

		#region CSV出力

		private void exportButton_Click(object sender, EventArgs e)
		{
            this.BeginInitialize();
            try
            {
			        // Builds the same key/value condition list that Search sends. The export
			        // receives no offset or display count, so paging is not applied.
			        var conditonList = new List<KeyValuePair<string, string>>();

			        foreach (var value in this.conditionControl.GetConditionList())
			        {
				        conditonList.Add(value.KeyValuePair);
			        }

				ExportForm form = new ExportForm(new CustomerAnalyzeExport(
					this.customerSpread.SqlFields,
					conditonList,
					this.customerSpread.GetOrderList(), 
					this.customerSpread.ReceiveFields));

			// A form that failed to initialize is not shown, but the finally block still ends
			// initialization.
			if (form.IsInitializeError())
			{
				return;
			}

			form.ShowDialog();

					// Export availability is read again after the dialog closes, so the button
					// follows any option change made there.
					exportButton.IsAvailable =
						ResourceManager.Option.IsExportAvailable();
                 
            }
            finally
            {
                this.EndInitialize();
            }
		}

		#endregion

		#region 明細の値の変更
		
		/// <summary>
		/// 失客明細のコントロールの値の変更を検知して検索します。
		/// </summary>
		private void customerSpread_ValueChanged(object sender, System.EventArgs e)
		{
			// Any change in the result grid triggers a new search with the current conditions and
			// paging.
			this.Search();
		}
		#endregion

		/// <summary>
		/// Disposeクラス実装
		/// </summary>
		/// <param name="disposing">Dispose処理実装メソッド</param>
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit dispose, before the base
			// form cleans up.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// コンポーネントコードのデザイナのサポート - このメソッドの内容を変更する場合は 
		/// コードエディタから修正しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerAnalyzeForm));
            Cloud.SalonFactory.Common.Types.DRangeKind defaultDRangeKind = new Cloud.SalonFactory.Common.Types.DRangeKind();
            Cloud.SalonFactory.Common.Types.DRangeKind selectedDRangeKind = new Cloud.SalonFactory.Common.Types.DRangeKind();
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.comingAnalyzeTab1 = new Cloud.SalonFactory.Main.Analyzes.Controls.ComingAnalyzeTabControl();
            this.tabPanel2 = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.lostFrame = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.averageCycle2CheckBox = new System.Windows.Forms.CheckBox();
            this.averageCycleDaysRange = new Cloud.SalonFactory.Client.Controls.NumericRangeControl();
            this.averageCycleCheckBox = new System.Windows.Forms.CheckBox();
            this.averageCyclePercentRange = new Cloud.SalonFactory.Client.Controls.NumericRangeControl();
            this.sinceNotNewCheckBox = new System.Windows.Forms.CheckBox();
            this.line6 = new Cloud.SalonFactory.Client.Controls.Line();
            this.sinceNewCheckBox = new System.Windows.Forms.CheckBox();
            this.sinceNotNewDaysRange = new Cloud.SalonFactory.Client.Controls.NumericRangeControl();
            this.sinceNewDaysRange = new Cloud.SalonFactory.Client.Controls.NumericRangeControl();
            this.title2 = new Cloud.SalonFactory.Client.Controls.Title();
            this.tabPanel3 = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.conditionControl2 = new Cloud.SalonFactory.Main.Analyzes.Controls.CustomerAnalyzeConditonArrangeSpread();
            this.moveTitle = new Cloud.SalonFactory.Client.Controls.MoveTitle();
            this.seachFrame = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.customerSpread = new Cloud.SalonFactory.Main.Analyzes.Controls.CustomerAnalyzeCustomerSpread();
            this.dmButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.exportButton = new Cloud.SalonFactory.Client.Controls.OptionButton();
            this.tabPanel1 = new Cloud.SalonFactory.Client.Controls.TabPanel();
            this.title = new Cloud.SalonFactory.Client.Controls.Title();
            this.clearButtonS = new Cloud.SalonFactory.Client.Controls.ButtonS();
            this.conditionControl = new Cloud.SalonFactory.Main.Analyzes.Controls.CustomerAnalyzeConditonSpread();
            this.ruledVerLine = new Cloud.SalonFactory.Client.Controls.Line();
            this.label7 = new System.Windows.Forms.Label();
            this.frame23 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.comingCountCheckBox = new System.Windows.Forms.CheckBox();
            this.comingCountRange = new Cloud.SalonFactory.Client.Controls.NumericRangeControl();
            this.averagePriceCheckBox = new System.Windows.Forms.CheckBox();
            this.line5 = new Cloud.SalonFactory.Client.Controls.Line();
            this.totalPriceCheckBox = new System.Windows.Forms.CheckBox();
            this.averagePriceRange = new Cloud.SalonFactory.Client.Controls.NumericRangeControl();
            this.totalPriceRange = new Cloud.SalonFactory.Client.Controls.NumericRangeControl();
            this.label5 = new System.Windows.Forms.Label();
            this.againFrame = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.notComingCheckBox = new System.Windows.Forms.CheckBox();
            this.againCheckBox2 = new System.Windows.Forms.CheckBox();
            this.periodPanel = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.periodDate = new Cloud.SalonFactory.Client.Controls.Date();
            this.daysRange = new Cloud.SalonFactory.Client.Controls.NumericRangeControl();
            this.periodDateRadio = new System.Windows.Forms.RadioButton();
            this.periodDaysRadio = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.frame21 = new Cloud.SalonFactory.Client.Controls.Frame2();
            this.ageRange = new Cloud.SalonFactory.Client.Controls.NumericRangeControl();
            this.againCheckBox = new System.Windows.Forms.CheckBox();
            this.newCheckBox = new System.Windows.Forms.CheckBox();
            this.line4 = new Cloud.SalonFactory.Client.Controls.Line();
            this.ageRangeCheckBox = new System.Windows.Forms.CheckBox();
            this.sexControl = new Cloud.SalonFactory.Client.Controls.SexKind2ExControl2();
            this.line3 = new Cloud.SalonFactory.Client.Controls.Line();
            this.label4 = new System.Windows.Forms.Label();
            this.employeeControl = new Cloud.SalonFactory.Client.Controls.EmployeeCodeControl();
            this.line2 = new Cloud.SalonFactory.Client.Controls.Line();
            this.label3 = new System.Windows.Forms.Label();
            this.title1 = new Cloud.SalonFactory.Client.Controls.Title();
            this.searchRange = new Cloud.SalonFactory.Client.Controls.DateRangeControl();
            this.searchRangeTitleLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.comingAnalyzeTab1)).BeginInit();
            this.comingAnalyzeTab1.SuspendLayout();
            this.tabPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lostFrame)).BeginInit();
            this.lostFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title2)).BeginInit();
            this.tabPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moveTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seachFrame)).BeginInit();
            this.seachFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dmButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportButton)).BeginInit();
            this.tabPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearButtonS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame23)).BeginInit();
            this.frame23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.againFrame)).BeginInit();
            this.againFrame.SuspendLayout();
            this.periodPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
            this.frame21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMenu
            // 
            this.defaultMenu.ActiveControl = null;
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(1016, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
            // 
            // comingAnalyzeTab1
            // 
            this.comingAnalyzeTab1.ActiveIndex = 2;
            this.comingAnalyzeTab1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comingAnalyzeTab1.Controls.Add(this.tabPanel2);
            this.comingAnalyzeTab1.Controls.Add(this.tabPanel3);
            this.comingAnalyzeTab1.Controls.Add(this.tabPanel1);
            this.comingAnalyzeTab1.Location = new System.Drawing.Point(12, 76);
            this.comingAnalyzeTab1.Name = "comingAnalyzeTab1";
            this.comingAnalyzeTab1.Size = new System.Drawing.Size(992, 600);
            this.comingAnalyzeTab1.TabIndex = 1;
            this.comingAnalyzeTab1.TabStop = false;
            this.comingAnalyzeTab1.Text = "comingAnalyzeTab1";
            this.comingAnalyzeTab1.PanelIndexChanging += new Cloud.SalonFactory.Client.Controls.PanelChangeEventHandler(this.comingAnalyzeTab1_PanelIndexChanging);
            // 
            // tabPanel2
            // 
            this.tabPanel2.Controls.Add(this.label9);
            this.tabPanel2.Controls.Add(this.lostFrame);
            this.tabPanel2.Controls.Add(this.title2);
            this.tabPanel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabPanel2.Location = new System.Drawing.Point(15, 55);
            this.tabPanel2.Name = "tabPanel2";
            this.tabPanel2.Size = new System.Drawing.Size(962, 529);
            this.tabPanel2.TabIndex = 1;
            this.tabPanel2.TabWidth = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(16, 96);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 12);
            this.label9.TabIndex = 169;
            this.label9.Text = "失客条件";
            // 
            // lostFrame
            // 
            this.lostFrame.BackColor = System.Drawing.Color.White;
            this.lostFrame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lostFrame.BackgroundImage")));
            this.lostFrame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lostFrame.Controls.Add(this.label14);
            this.lostFrame.Controls.Add(this.label13);
            this.lostFrame.Controls.Add(this.label12);
            this.lostFrame.Controls.Add(this.label11);
            this.lostFrame.Controls.Add(this.label10);
            this.lostFrame.Controls.Add(this.averageCycle2CheckBox);
            this.lostFrame.Controls.Add(this.averageCycleDaysRange);
            this.lostFrame.Controls.Add(this.averageCycleCheckBox);
            this.lostFrame.Controls.Add(this.averageCyclePercentRange);
            this.lostFrame.Controls.Add(this.sinceNotNewCheckBox);
            this.lostFrame.Controls.Add(this.line6);
            this.lostFrame.Controls.Add(this.sinceNewCheckBox);
            this.lostFrame.Controls.Add(this.sinceNotNewDaysRange);
            this.lostFrame.Controls.Add(this.sinceNewDaysRange);
            this.lostFrame.Location = new System.Drawing.Point(13, 111);
            this.lostFrame.Name = "lostFrame";
            this.lostFrame.Size = new System.Drawing.Size(574, 169);
            this.lostFrame.TabIndex = 168;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.Location = new System.Drawing.Point(480, 136);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(71, 12);
            this.label14.TabIndex = 190;
            this.label14.Text = "経過した顧客";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(480, 108);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(71, 12);
            this.label13.TabIndex = 189;
            this.label13.Text = "経過した顧客";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.Location = new System.Drawing.Point(480, 44);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(71, 12);
            this.label12.TabIndex = 188;
            this.label12.Text = "経過した顧客";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(480, 18);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 12);
            this.label11.TabIndex = 170;
            this.label11.Text = "経過した顧客";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(21, 81);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 12);
            this.label10.TabIndex = 187;
            this.label10.Text = "固定客で";
            // 
            // averageCycle2CheckBox
            // 
            this.averageCycle2CheckBox.AutoSize = true;
            this.averageCycle2CheckBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.averageCycle2CheckBox.Location = new System.Drawing.Point(23, 135);
            this.averageCycle2CheckBox.Name = "averageCycle2CheckBox";
            this.averageCycle2CheckBox.Size = new System.Drawing.Size(121, 16);
            this.averageCycle2CheckBox.TabIndex = 185;
            this.averageCycle2CheckBox.Text = "平均来店周期より";
            this.averageCycle2CheckBox.UseVisualStyleBackColor = true;
            this.averageCycle2CheckBox.CheckedChanged += new System.EventHandler(this.averageCycle2CheckBox_CheckedChanged);
            // 
            // averageCycleDaysRange
            // 
            this.averageCycleDaysRange.ButtonPosition = 3;
            this.averageCycleDaysRange.Location = new System.Drawing.Point(158, 131);
            this.averageCycleDaysRange.Name = "averageCycleDaysRange";
            this.averageCycleDaysRange.Numeric1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.averageCycleDaysRange.Numeric1Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.averageCycleDaysRange.Numeric1Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.averageCycleDaysRange.Numeric1Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.averageCycleDaysRange.Numeric2 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.averageCycleDaysRange.Numeric2Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.averageCycleDaysRange.Numeric2Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.averageCycleDaysRange.Numeric2Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.averageCycleDaysRange.RangeKind = "";
            this.averageCycleDaysRange.Size = new System.Drawing.Size(316, 22);
            this.averageCycleDaysRange.TabIndex = 186;
            this.averageCycleDaysRange.UnitText = "日";
            this.averageCycleDaysRange.ValueChanged += new System.EventHandler(this.averageCycleDaysRange_ValueChanged);
            // 
            // averageCycleCheckBox
            // 
            this.averageCycleCheckBox.AutoSize = true;
            this.averageCycleCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.averageCycleCheckBox.Location = new System.Drawing.Point(23, 107);
            this.averageCycleCheckBox.Name = "averageCycleCheckBox";
            this.averageCycleCheckBox.Size = new System.Drawing.Size(121, 16);
            this.averageCycleCheckBox.TabIndex = 176;
            this.averageCycleCheckBox.Text = "平均来店周期より";
            this.averageCycleCheckBox.UseVisualStyleBackColor = true;
            this.averageCycleCheckBox.CheckedChanged += new System.EventHandler(this.averageCycleCheckBox_CheckedChanged);
            // 
            // averageCyclePercentRange
            // 
            this.averageCyclePercentRange.ButtonPosition = 3;
            this.averageCyclePercentRange.Location = new System.Drawing.Point(158, 103);
            this.averageCyclePercentRange.Name = "averageCyclePercentRange";
            this.averageCyclePercentRange.Numeric1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.averageCyclePercentRange.Numeric1Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.averageCyclePercentRange.Numeric1Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.averageCyclePercentRange.Numeric1Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.averageCyclePercentRange.Numeric2 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.averageCyclePercentRange.Numeric2Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.averageCyclePercentRange.Numeric2Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.averageCyclePercentRange.Numeric2Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.averageCyclePercentRange.RangeKind = "";
            this.averageCyclePercentRange.Size = new System.Drawing.Size(316, 22);
            this.averageCyclePercentRange.TabIndex = 184;
            this.averageCyclePercentRange.UnitText = "％";
            this.averageCyclePercentRange.ValueChanged += new System.EventHandler(this.averageCyclePercentRange_ValueChanged);
            // 
            // sinceNotNewCheckBox
            // 
            this.sinceNotNewCheckBox.AutoSize = true;
            this.sinceNotNewCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sinceNotNewCheckBox.Location = new System.Drawing.Point(23, 43);
            this.sinceNotNewCheckBox.Name = "sinceNotNewCheckBox";
            this.sinceNotNewCheckBox.Size = new System.Drawing.Size(95, 16);
            this.sinceNotNewCheckBox.TabIndex = 175;
            this.sinceNotNewCheckBox.Text = "再来店日より";
            this.sinceNotNewCheckBox.UseVisualStyleBackColor = true;
            this.sinceNotNewCheckBox.CheckedChanged += new System.EventHandler(this.sinceNotNewCheckBox_CheckedChanged);
            // 
            // line6
            // 
            this.line6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line6.Location = new System.Drawing.Point(23, 67);
            this.line6.Name = "line6";
            this.line6.Size = new System.Drawing.Size(528, 1);
            this.line6.TabIndex = 182;
            this.line6.Text = "line6";
            // 
            // sinceNewCheckBox
            // 
            this.sinceNewCheckBox.AutoSize = true;
            this.sinceNewCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sinceNewCheckBox.Location = new System.Drawing.Point(23, 17);
            this.sinceNewCheckBox.Name = "sinceNewCheckBox";
            this.sinceNewCheckBox.Size = new System.Drawing.Size(108, 16);
            this.sinceNewCheckBox.TabIndex = 174;
            this.sinceNewCheckBox.Text = "新規来店日より";
            this.sinceNewCheckBox.UseVisualStyleBackColor = true;
            this.sinceNewCheckBox.CheckedChanged += new System.EventHandler(this.sinceNewCheckBox_CheckedChanged);
            // 
            // sinceNotNewDaysRange
            // 
            this.sinceNotNewDaysRange.ButtonPosition = 3;
            this.sinceNotNewDaysRange.Location = new System.Drawing.Point(158, 40);
            this.sinceNotNewDaysRange.Name = "sinceNotNewDaysRange";
            this.sinceNotNewDaysRange.Numeric1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sinceNotNewDaysRange.Numeric1Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sinceNotNewDaysRange.Numeric1Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.sinceNotNewDaysRange.Numeric1Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sinceNotNewDaysRange.Numeric2 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sinceNotNewDaysRange.Numeric2Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sinceNotNewDaysRange.Numeric2Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.sinceNotNewDaysRange.Numeric2Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sinceNotNewDaysRange.RangeKind = "D";
            this.sinceNotNewDaysRange.Size = new System.Drawing.Size(316, 22);
            this.sinceNotNewDaysRange.TabIndex = 181;
            this.sinceNotNewDaysRange.UnitText = "日";
            this.sinceNotNewDaysRange.ValueChanged += new System.EventHandler(this.sinceNotNewDaysRange_ValueChanged);
            // 
            // sinceNewDaysRange
            // 
            this.sinceNewDaysRange.ButtonPosition = 3;
            this.sinceNewDaysRange.Location = new System.Drawing.Point(158, 12);
            this.sinceNewDaysRange.Name = "sinceNewDaysRange";
            this.sinceNewDaysRange.Numeric1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sinceNewDaysRange.Numeric1Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sinceNewDaysRange.Numeric1Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.sinceNewDaysRange.Numeric1Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sinceNewDaysRange.Numeric2 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sinceNewDaysRange.Numeric2Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sinceNewDaysRange.Numeric2Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.sinceNewDaysRange.Numeric2Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sinceNewDaysRange.RangeKind = "";
            this.sinceNewDaysRange.Size = new System.Drawing.Size(316, 22);
            this.sinceNewDaysRange.TabIndex = 178;
            this.sinceNewDaysRange.UnitText = "日";
            this.sinceNewDaysRange.ValueChanged += new System.EventHandler(this.sinceNewDaysRange_ValueChanged);
            // 
            // title2
            // 
            this.title2.Location = new System.Drawing.Point(18, 5);
            this.title2.Name = "title2";
            this.title2.Size = new System.Drawing.Size(180, 22);
            this.title2.TabIndex = 162;
            this.title2.TabStop = false;
            this.title2.Text = "失客検索";
            this.title2.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.CustomerIcon;
            // 
            // tabPanel3
            // 
            this.tabPanel3.Controls.Add(this.conditionControl2);
            this.tabPanel3.Controls.Add(this.moveTitle);
            this.tabPanel3.Controls.Add(this.seachFrame);
            this.tabPanel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabPanel3.Location = new System.Drawing.Point(15, 55);
            this.tabPanel3.Name = "tabPanel3";
            this.tabPanel3.Size = new System.Drawing.Size(962, 529);
            this.tabPanel3.TabIndex = 2;
            this.tabPanel3.TabWidth = 0;
            // 
            // conditionControl2
            // 
            this.conditionControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.conditionControl2.Location = new System.Drawing.Point(18, 31);
            this.conditionControl2.Name = "conditionControl2";
            this.conditionControl2.Size = new System.Drawing.Size(927, 128);
            this.conditionControl2.TabIndex = 58;
            this.conditionControl2.Deleted += new Cloud.SalonFactory.Main.Analyzes.Controls.ConditionDeletedEventHandler(this.conditionControl_Deleted);
            // 
            // moveTitle
            // 
            this.moveTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.moveTitle.Location = new System.Drawing.Point(18, 5);
            this.moveTitle.Name = "moveTitle";
            this.moveTitle.Size = new System.Drawing.Size(927, 27);
            this.moveTitle.TabIndex = 57;
            this.moveTitle.TabStop = false;
            this.moveTitle.Text = "検索条件";
            this.moveTitle.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.CustomerIcon;
            this.moveTitle.Click += new System.EventHandler(this.moveTitle_Click);
            // 
            // seachFrame
            // 
            this.seachFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.seachFrame.BackColor = System.Drawing.Color.White;
            this.seachFrame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("seachFrame.BackgroundImage")));
            this.seachFrame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.seachFrame.Controls.Add(this.customerSpread);
            this.seachFrame.Controls.Add(this.dmButton);
            this.seachFrame.Controls.Add(this.exportButton);
            this.seachFrame.Location = new System.Drawing.Point(14, 165);
            this.seachFrame.Name = "seachFrame";
            this.seachFrame.Size = new System.Drawing.Size(935, 349);
            this.seachFrame.TabIndex = 56;
            // 
            // customerSpread
            // 
            this.customerSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customerSpread.Location = new System.Drawing.Point(28, 22);
            this.customerSpread.Name = "customerSpread";
            this.customerSpread.RecordCount = 0;
            this.customerSpread.SelectedPageNumber = 1;
            this.customerSpread.Size = new System.Drawing.Size(877, 273);
            this.customerSpread.TabIndex = 73;
            this.customerSpread.ValueChanged += new System.EventHandler(this.customerSpread_ValueChanged);
            // 
            // dmButton
            // 
            this.dmButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dmButton.ForeImage = null;
            this.dmButton.Location = new System.Drawing.Point(663, 301);
            this.dmButton.Name = "dmButton";
            this.dmButton.Size = new System.Drawing.Size(120, 32);
            this.dmButton.TabIndex = 72;
            this.dmButton.Text = "DM対象に追加";
            this.dmButton.Click += new System.EventHandler(this.dmButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.exportButton.ForeImage = null;
            this.exportButton.IsAvailable = false;
            this.exportButton.Location = new System.Drawing.Point(786, 301);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(120, 32);
            this.exportButton.Space = 6;
            this.exportButton.TabIndex = 71;
            this.exportButton.Text = "CSVファイル出力";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // tabPanel1
            // 
            this.tabPanel1.Controls.Add(this.title);
            this.tabPanel1.Controls.Add(this.clearButtonS);
            this.tabPanel1.Controls.Add(this.conditionControl);
            this.tabPanel1.Controls.Add(this.ruledVerLine);
            this.tabPanel1.Controls.Add(this.label7);
            this.tabPanel1.Controls.Add(this.frame23);
            this.tabPanel1.Controls.Add(this.label5);
            this.tabPanel1.Controls.Add(this.againFrame);
            this.tabPanel1.Controls.Add(this.label1);
            this.tabPanel1.Controls.Add(this.frame21);
            this.tabPanel1.Controls.Add(this.title1);
            this.tabPanel1.Controls.Add(this.searchRange);
            this.tabPanel1.Controls.Add(this.searchRangeTitleLabel);
            this.tabPanel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabPanel1.Location = new System.Drawing.Point(15, 55);
            this.tabPanel1.Name = "tabPanel1";
            this.tabPanel1.Size = new System.Drawing.Size(962, 529);
            this.tabPanel1.TabIndex = 0;
            this.tabPanel1.TabWidth = 0;
            // 
            // title
            // 
            this.title.Location = new System.Drawing.Point(613, 5);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(190, 22);
            this.title.TabIndex = 171;
            this.title.TabStop = false;
            this.title.Text = "現在の検索条件";
            this.title.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.CustomerIcon;
            // 
            // clearButtonS
            // 
            this.clearButtonS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clearButtonS.Location = new System.Drawing.Point(883, 5);
            this.clearButtonS.Name = "clearButtonS";
            this.clearButtonS.Size = new System.Drawing.Size(60, 22);
            this.clearButtonS.TabIndex = 170;
            this.clearButtonS.Text = "クリア";
            this.clearButtonS.Click += new System.EventHandler(this.clearButtonS_Click);
            // 
            // conditionControl
            // 
            this.conditionControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.conditionControl.Location = new System.Drawing.Point(613, 40);
            this.conditionControl.Name = "conditionControl";
            this.conditionControl.Size = new System.Drawing.Size(330, 472);
            this.conditionControl.TabIndex = 169;
            this.conditionControl.Deleted += new Cloud.SalonFactory.Main.Analyzes.Controls.ConditionDeletedEventHandler(this.conditionControl_Deleted);
            // 
            // ruledVerLine
            // 
            this.ruledVerLine.Location = new System.Drawing.Point(596, 5);
            this.ruledVerLine.Name = "ruledVerLine";
            this.ruledVerLine.Size = new System.Drawing.Size(1, 511);
            this.ruledVerLine.TabIndex = 168;
            this.ruledVerLine.Text = "line6";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(16, 396);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 12);
            this.label7.TabIndex = 167;
            this.label7.Text = "その他の条件";
            // 
            // frame23
            // 
            this.frame23.BackColor = System.Drawing.Color.White;
            this.frame23.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame23.BackgroundImage")));
            this.frame23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame23.Controls.Add(this.comingCountCheckBox);
            this.frame23.Controls.Add(this.comingCountRange);
            this.frame23.Controls.Add(this.averagePriceCheckBox);
            this.frame23.Controls.Add(this.line5);
            this.frame23.Controls.Add(this.totalPriceCheckBox);
            this.frame23.Controls.Add(this.averagePriceRange);
            this.frame23.Controls.Add(this.totalPriceRange);
            this.frame23.Location = new System.Drawing.Point(13, 411);
            this.frame23.Name = "frame23";
            this.frame23.Size = new System.Drawing.Size(574, 109);
            this.frame23.TabIndex = 166;
            // 
            // comingCountCheckBox
            // 
            this.comingCountCheckBox.AutoSize = true;
            this.comingCountCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comingCountCheckBox.Location = new System.Drawing.Point(23, 77);
            this.comingCountCheckBox.Name = "comingCountCheckBox";
            this.comingCountCheckBox.Size = new System.Drawing.Size(76, 16);
            this.comingCountCheckBox.TabIndex = 176;
            this.comingCountCheckBox.Text = "来店回数";
            this.comingCountCheckBox.UseVisualStyleBackColor = true;
            this.comingCountCheckBox.CheckedChanged += new System.EventHandler(this.comingCountCheckBox_CheckedChanged);
            // 
            // comingCountRange
            // 
            this.comingCountRange.ButtonPosition = 3;
            this.comingCountRange.Location = new System.Drawing.Point(143, 73);
            this.comingCountRange.Name = "comingCountRange";
            this.comingCountRange.Numeric1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.comingCountRange.Numeric1Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.comingCountRange.Numeric1Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.comingCountRange.Numeric1Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.comingCountRange.Numeric2 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.comingCountRange.Numeric2Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.comingCountRange.Numeric2Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.comingCountRange.Numeric2Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.comingCountRange.RangeKind = "";
            this.comingCountRange.Size = new System.Drawing.Size(316, 22);
            this.comingCountRange.TabIndex = 184;
            this.comingCountRange.UnitText = "回";
            this.comingCountRange.ValueChanged += new System.EventHandler(this.comingCountRange_ValueChanged);
            // 
            // averagePriceCheckBox
            // 
            this.averagePriceCheckBox.AutoSize = true;
            this.averagePriceCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.averagePriceCheckBox.Location = new System.Drawing.Point(23, 43);
            this.averagePriceCheckBox.Name = "averagePriceCheckBox";
            this.averagePriceCheckBox.Size = new System.Drawing.Size(102, 16);
            this.averagePriceCheckBox.TabIndex = 175;
            this.averagePriceCheckBox.Text = "平均購入金額";
            this.averagePriceCheckBox.UseVisualStyleBackColor = true;
            this.averagePriceCheckBox.CheckedChanged += new System.EventHandler(this.averagePriceCheckBox_CheckedChanged);
            // 
            // line5
            // 
            this.line5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line5.Location = new System.Drawing.Point(23, 67);
            this.line5.Name = "line5";
            this.line5.Size = new System.Drawing.Size(528, 1);
            this.line5.TabIndex = 182;
            this.line5.Text = "line5";
            // 
            // totalPriceCheckBox
            // 
            this.totalPriceCheckBox.AutoSize = true;
            this.totalPriceCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.totalPriceCheckBox.Location = new System.Drawing.Point(23, 17);
            this.totalPriceCheckBox.Name = "totalPriceCheckBox";
            this.totalPriceCheckBox.Size = new System.Drawing.Size(89, 16);
            this.totalPriceCheckBox.TabIndex = 174;
            this.totalPriceCheckBox.Text = "総購入金額";
            this.totalPriceCheckBox.UseVisualStyleBackColor = true;
            this.totalPriceCheckBox.CheckedChanged += new System.EventHandler(this.totalPriceCheckBox_CheckedChanged);
            // 
            // averagePriceRange
            // 
            this.averagePriceRange.ButtonPosition = 3;
            this.averagePriceRange.Location = new System.Drawing.Point(143, 40);
            this.averagePriceRange.Name = "averagePriceRange";
            this.averagePriceRange.Numeric1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.averagePriceRange.Numeric1Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.averagePriceRange.Numeric1Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.averagePriceRange.Numeric1Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.averagePriceRange.Numeric2 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.averagePriceRange.Numeric2Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.averagePriceRange.Numeric2Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.averagePriceRange.Numeric2Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.averagePriceRange.RangeKind = "D";
            this.averagePriceRange.Size = new System.Drawing.Size(382, 22);
            this.averagePriceRange.TabIndex = 181;
            this.averagePriceRange.UnitText = "円";
            this.averagePriceRange.ValueChanged += new System.EventHandler(this.averagePriceRange_ValueChanged);
            // 
            // totalPriceRange
            // 
            this.totalPriceRange.ButtonPosition = 3;
            this.totalPriceRange.Location = new System.Drawing.Point(143, 12);
            this.totalPriceRange.Name = "totalPriceRange";
            this.totalPriceRange.Numeric1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalPriceRange.Numeric1Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.totalPriceRange.Numeric1Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.totalPriceRange.Numeric1Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalPriceRange.Numeric2 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalPriceRange.Numeric2Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.totalPriceRange.Numeric2Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.totalPriceRange.Numeric2Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalPriceRange.RangeKind = "D";
            this.totalPriceRange.Size = new System.Drawing.Size(382, 22);
            this.totalPriceRange.TabIndex = 178;
            this.totalPriceRange.UnitText = "円";
            this.totalPriceRange.ValueChanged += new System.EventHandler(this.totalPriceRange_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(16, 259);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 12);
            this.label5.TabIndex = 165;
            this.label5.Text = "再来店時の条件";
            // 
            // againFrame
            // 
            this.againFrame.BackColor = System.Drawing.Color.White;
            this.againFrame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("againFrame.BackgroundImage")));
            this.againFrame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.againFrame.Controls.Add(this.notComingCheckBox);
            this.againFrame.Controls.Add(this.againCheckBox2);
            this.againFrame.Controls.Add(this.periodPanel);
            this.againFrame.Controls.Add(this.label6);
            this.againFrame.Location = new System.Drawing.Point(13, 274);
            this.againFrame.Name = "againFrame";
            this.againFrame.Size = new System.Drawing.Size(574, 122);
            this.againFrame.TabIndex = 164;
            // 
            // notComingCheckBox
            // 
            this.notComingCheckBox.AutoSize = true;
            this.notComingCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.notComingCheckBox.Location = new System.Drawing.Point(198, 14);
            this.notComingCheckBox.Name = "notComingCheckBox";
            this.notComingCheckBox.Size = new System.Drawing.Size(154, 16);
            this.notComingCheckBox.TabIndex = 177;
            this.notComingCheckBox.Text = "未来店の顧客を対象とする";
            this.notComingCheckBox.UseVisualStyleBackColor = true;
            this.notComingCheckBox.CheckedChanged += new System.EventHandler(this.againCheckBox_CheckedChanged);
            // 
            // againCheckBox2
            // 
            this.againCheckBox2.AutoSize = true;
            this.againCheckBox2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.againCheckBox2.Location = new System.Drawing.Point(24, 14);
            this.againCheckBox2.Name = "againCheckBox2";
            this.againCheckBox2.Size = new System.Drawing.Size(162, 16);
            this.againCheckBox2.TabIndex = 176;
            this.againCheckBox2.Text = "再来店した顧客を対象とする";
            this.againCheckBox2.UseVisualStyleBackColor = true;
            this.againCheckBox2.CheckedChanged += new System.EventHandler(this.againCheckBox_CheckedChanged);
            // 
            // periodPanel
            // 
            this.periodPanel.Controls.Add(this.label8);
            this.periodPanel.Controls.Add(this.periodDate);
            this.periodPanel.Controls.Add(this.daysRange);
            this.periodPanel.Controls.Add(this.periodDateRadio);
            this.periodPanel.Controls.Add(this.periodDaysRadio);
            this.periodPanel.Location = new System.Drawing.Point(23, 59);
            this.periodPanel.Name = "periodPanel";
            this.periodPanel.Size = new System.Drawing.Size(528, 46);
            this.periodPanel.TabIndex = 172;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(342, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 12);
            this.label8.TabIndex = 179;
            this.label8.Text = "以降に再来店";
            // 
            // periodDate
            // 
            this.periodDate.Location = new System.Drawing.Point(120, 0);
            this.periodDate.Name = "periodDate";
            this.periodDate.Size = new System.Drawing.Size(218, 20);
            this.periodDate.TabIndex = 174;
            this.periodDate.ValueChanged += new System.EventHandler(this.periodDate_ValueChanged);
            // 
            // daysRange
            // 
            this.daysRange.ButtonPosition = 3;
            this.daysRange.Location = new System.Drawing.Point(120, 23);
            this.daysRange.Name = "daysRange";
            this.daysRange.Numeric1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.daysRange.Numeric1Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.daysRange.Numeric1Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.daysRange.Numeric1Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.daysRange.Numeric2 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.daysRange.Numeric2Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.daysRange.Numeric2Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.daysRange.Numeric2Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.daysRange.RangeKind = "D";
            this.daysRange.Size = new System.Drawing.Size(316, 22);
            this.daysRange.TabIndex = 178;
            this.daysRange.UnitText = "日";
            this.daysRange.ValueChanged += new System.EventHandler(this.daysRange_ValueChanged);
            // 
            // periodDateRadio
            // 
            this.periodDateRadio.AutoSize = true;
            this.periodDateRadio.Location = new System.Drawing.Point(0, 3);
            this.periodDateRadio.Name = "periodDateRadio";
            this.periodDateRadio.Size = new System.Drawing.Size(81, 16);
            this.periodDateRadio.TabIndex = 172;
            this.periodDateRadio.TabStop = true;
            this.periodDateRadio.Text = "日付で指定";
            this.periodDateRadio.UseVisualStyleBackColor = true;
            this.periodDateRadio.CheckedChanged += new System.EventHandler(this.againPeriodRadio_CheckedChanged);
            // 
            // periodDaysRadio
            // 
            this.periodDaysRadio.AutoSize = true;
            this.periodDaysRadio.Location = new System.Drawing.Point(0, 26);
            this.periodDaysRadio.Name = "periodDaysRadio";
            this.periodDaysRadio.Size = new System.Drawing.Size(81, 16);
            this.periodDaysRadio.TabIndex = 173;
            this.periodDaysRadio.TabStop = true;
            this.periodDaysRadio.Text = "日数で指定";
            this.periodDaysRadio.UseVisualStyleBackColor = true;
            this.periodDaysRadio.CheckedChanged += new System.EventHandler(this.againPeriodRadio_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(22, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(102, 12);
            this.label6.TabIndex = 171;
            this.label6.Text = "再来店までの期間";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(16, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 12);
            this.label1.TabIndex = 163;
            this.label1.Text = "来店時の条件";
            // 
            // frame21
            // 
            this.frame21.BackColor = System.Drawing.Color.White;
            this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
            this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame21.Controls.Add(this.ageRange);
            this.frame21.Controls.Add(this.againCheckBox);
            this.frame21.Controls.Add(this.newCheckBox);
            this.frame21.Controls.Add(this.line4);
            this.frame21.Controls.Add(this.ageRangeCheckBox);
            this.frame21.Controls.Add(this.sexControl);
            this.frame21.Controls.Add(this.line3);
            this.frame21.Controls.Add(this.label4);
            this.frame21.Controls.Add(this.employeeControl);
            this.frame21.Controls.Add(this.line2);
            this.frame21.Controls.Add(this.label3);
            this.frame21.Location = new System.Drawing.Point(13, 111);
            this.frame21.Name = "frame21";
            this.frame21.Size = new System.Drawing.Size(574, 143);
            this.frame21.TabIndex = 162;
            // 
            // ageRange
            // 
            this.ageRange.ButtonPosition = 3;
            this.ageRange.Location = new System.Drawing.Point(143, 74);
            this.ageRange.Name = "ageRange";
            this.ageRange.Numeric1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ageRange.Numeric1Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ageRange.Numeric1Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.ageRange.Numeric1Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ageRange.Numeric2 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ageRange.Numeric2Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ageRange.Numeric2Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.ageRange.Numeric2Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ageRange.RangeKind = "D";
            this.ageRange.Size = new System.Drawing.Size(316, 22);
            this.ageRange.TabIndex = 177;
            this.ageRange.UnitText = "歳";
            this.ageRange.ValueChanged += new System.EventHandler(this.ageRange_ValueChanged);
            // 
            // againCheckBox
            // 
            this.againCheckBox.AutoSize = true;
            this.againCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.againCheckBox.Location = new System.Drawing.Point(257, 107);
            this.againCheckBox.Name = "againCheckBox";
            this.againCheckBox.Size = new System.Drawing.Size(207, 16);
            this.againCheckBox.TabIndex = 176;
            this.againCheckBox.Text = "来店時、再来店の顧客をを対象とする";
            this.againCheckBox.UseVisualStyleBackColor = true;
            this.againCheckBox.CheckedChanged += new System.EventHandler(this.comingCheckBox_CheckedChanged);
            // 
            // newCheckBox
            // 
            this.newCheckBox.AutoSize = true;
            this.newCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.newCheckBox.Location = new System.Drawing.Point(23, 107);
            this.newCheckBox.Name = "newCheckBox";
            this.newCheckBox.Size = new System.Drawing.Size(219, 16);
            this.newCheckBox.TabIndex = 175;
            this.newCheckBox.Text = "来店時、新規来店の顧客をを対象とする";
            this.newCheckBox.UseVisualStyleBackColor = true;
            this.newCheckBox.CheckedChanged += new System.EventHandler(this.comingCheckBox_CheckedChanged);
            // 
            // line4
            // 
            this.line4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line4.Location = new System.Drawing.Point(23, 100);
            this.line4.Name = "line4";
            this.line4.Size = new System.Drawing.Size(528, 1);
            this.line4.TabIndex = 174;
            this.line4.Text = "line4";
            // 
            // ageRangeCheckBox
            // 
            this.ageRangeCheckBox.AutoSize = true;
            this.ageRangeCheckBox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ageRangeCheckBox.Location = new System.Drawing.Point(23, 78);
            this.ageRangeCheckBox.Name = "ageRangeCheckBox";
            this.ageRangeCheckBox.Size = new System.Drawing.Size(103, 16);
            this.ageRangeCheckBox.TabIndex = 173;
            this.ageRangeCheckBox.Text = "年齢（来店時）";
            this.ageRangeCheckBox.UseVisualStyleBackColor = true;
            this.ageRangeCheckBox.CheckedChanged += new System.EventHandler(this.ageRangeCheckBox_CheckedChanged);
            // 
            // sexControl
            // 
            this.sexControl.AtLeast = false;
            this.sexControl.Location = new System.Drawing.Point(143, 47);
            this.sexControl.Name = "sexControl";
            this.sexControl.Size = new System.Drawing.Size(126, 16);
            this.sexControl.TabIndex = 172;
            this.sexControl.CheckedChanged += new System.EventHandler(this.sexControl_CheckedChanged);
            // 
            // line3
            // 
            this.line3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line3.Location = new System.Drawing.Point(24, 70);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(528, 1);
            this.line3.TabIndex = 171;
            this.line3.Text = "line3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(22, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 12);
            this.label4.TabIndex = 170;
            this.label4.Text = "性別";
            // 
            // employeeControl
            // 
            this.employeeControl.Code = "";
            this.employeeControl.Location = new System.Drawing.Point(143, 14);
            this.employeeControl.Name = "employeeControl";
            this.employeeControl.Size = new System.Drawing.Size(217, 20);
            this.employeeControl.TabIndex = 169;
            this.employeeControl.Type = Cloud.SalonFactory.Client.Controls.EmployeeCodeControl.ListType.Normal;
            this.employeeControl.ValueChanged += new System.EventHandler(this.employeeControl_ValueChanged);
            // 
            // line2
            // 
            this.line2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line2.Location = new System.Drawing.Point(23, 39);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(528, 1);
            this.line2.TabIndex = 168;
            this.line2.Text = "line2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(21, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 12);
            this.label3.TabIndex = 167;
            this.label3.Text = "来店時の主担当";
            // 
            // title1
            // 
            this.title1.Location = new System.Drawing.Point(18, 5);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(180, 22);
            this.title1.TabIndex = 161;
            this.title1.TabStop = false;
            this.title1.Text = "基本検索";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.CustomerIcon;
            // 
            // searchRange
            // 
            this.searchRange.Date1 = new System.DateTime(2009, 7, 14, 0, 0, 0, 0);
            this.searchRange.Date2 = new System.DateTime(2009, 7, 14, 0, 0, 0, 0);
            defaultDRangeKind.Kind = "D";
            this.searchRange.DefaultDRangeKind = defaultDRangeKind;
            this.searchRange.Location = new System.Drawing.Point(138, 40);
            this.searchRange.Name = "searchRange";
            selectedDRangeKind.Kind = "D";
            this.searchRange.SelectedDRangeKind = selectedDRangeKind;
            this.searchRange.Size = new System.Drawing.Size(284, 46);
            this.searchRange.TabIndex = 165;
            this.searchRange.ValueChanged += new System.EventHandler(this.dateRangeControl1_ValueChanged);
            // 
            // searchRangeTitleLabel
            // 
            this.searchRangeTitleLabel.AutoSize = true;
            this.searchRangeTitleLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.searchRangeTitleLabel.Location = new System.Drawing.Point(16, 43);
            this.searchRangeTitleLabel.Name = "searchRangeTitleLabel";
            this.searchRangeTitleLabel.Size = new System.Drawing.Size(57, 12);
            this.searchRangeTitleLabel.TabIndex = 164;
            this.searchRangeTitleLabel.Text = "来店期間";
            // 
            // CustomerAnalyzeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 689);
            this.Controls.Add(this.comingAnalyzeTab1);
            this.Controls.Add(this.defaultMenu);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "CustomerAnalyzeForm";
            this.Text = "ComingAnalyzeForm";
            ((System.ComponentModel.ISupportInitialize)(this.comingAnalyzeTab1)).EndInit();
            this.comingAnalyzeTab1.ResumeLayout(false);
            this.tabPanel2.ResumeLayout(false);
            this.tabPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lostFrame)).EndInit();
            this.lostFrame.ResumeLayout(false);
            this.lostFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title2)).EndInit();
            this.tabPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.moveTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seachFrame)).EndInit();
            this.seachFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dmButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportButton)).EndInit();
            this.tabPanel1.ResumeLayout(false);
            this.tabPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearButtonS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame23)).EndInit();
            this.frame23.ResumeLayout(false);
            this.frame23.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.againFrame)).EndInit();
            this.againFrame.ResumeLayout(false);
            this.againFrame.PerformLayout();
            this.periodPanel.ResumeLayout(false);
            this.periodPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
            this.frame21.ResumeLayout(false);
            this.frame21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            this.ResumeLayout(false);

		}

        #region Nested ConditionValue Class

        /// <summary>
        /// Holds one entry of the condition list. ControlName is the Name of the filter control
        /// that created it and is used to find, replace or revert it. Name and ValueText are the
        /// label and text shown to the user. KeyValuePair is the key plus SQL fragment that Search
        /// and the export pass on. Every member is a plain get/set over its field.
        /// </summary>
        public class ConditionValue
        {
            #region Field

			private string controlName;
            private string name;
			private KeyValuePair<string, string> keyValuePair;
            private string valueText;
            #endregion

            #region Constructor

            /// <summary>
            /// The key and value are stored together as one KeyValuePair, which is what the
            /// condition lists hand to the DAO and the export.
            /// </summary>
            public ConditionValue(string controlName, string name, string key, string value, string valueText)
            {
				this.controlName = controlName;
                this.name = name;
                this.keyValuePair = new KeyValuePair<string, string>(key, value);
                this.valueText = valueText;
            }
            #endregion

            #region プロパティ

			/// <summary>
			/// コントロール名
			/// </summary>
			public string ControlName
			{
				set
				{
					this.controlName = value;
				}
				get
				{
					return this.controlName;
				}
			}

            /// <summary>
            /// 項目名
            /// </summary>
            public string Name
            {
                set
                {
                    this.name = value;
                }
                get
                {
                    return this.name;
                }
            }

            /// <summary>
            /// 条件文字列
            /// </summary>
            public KeyValuePair<string, string> KeyValuePair
            {
                set
                {
                    this.keyValuePair = value;
                }
                get
                {
                    return this.keyValuePair;
                }
            }

            /// <summary>
            /// 表示文字列
            /// </summary>
            public string ValueText
            {
                set
                {
                    this.valueText = value;
                }
                get
                {
                    return this.valueText;
                }
            }
            #endregion
        }
        #endregion
    }
}
