/*
 * Dialog that applies one reason kind to a list of dates supplied by the caller, for either shop
 * holidays or staff days off. The constructor stores the mode and logic object, builds the
 * controls, configures them in Initialize and then fills the date list. The Update menu stays
 * disabled until the reason control reports its first change. Update then sends the dates and the
 * chosen kind to TimeScheduleLogic and closes the form only when that call succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Logic;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Shops.Controls;

namespace Cloud.SalonFactory.Main.Shops
{
	public partial class ScheduleHolidayForm : SalonFactoryDetailFormBase
	{
		/// <summary>
		/// 編集モードの指定用属性
		/// </summary>
		public enum EditMode
		{
			/// <summary>店舗</summary>
			Shop,
			/// <summary>スタッフ</summary>
			Employee
		}

		private EditMode editMode;
		private TimeScheduleLogic timeScheduleLogic;

		public ScheduleHolidayForm(EditMode editMode, ListBox.ObjectCollection selectDateList, TimeScheduleLogic timeScheduleLogic)
		{
			this.editMode = editMode;
			this.timeScheduleLogic = timeScheduleLogic;

			InitializeComponent();
			// Must come after InitializeComponent, because it configures the menu, title label and
			// reason control that InitializeComponent creates.
			Initialize();

			//リストボックスのデータの初期化
			this.selectDateListBox.Items.AddRange(selectDateList);
		}

		private void Initialize()
		{
			this.SuspendLayout();
			this.InitializeForm();

			defaultMenu.AddItem(DefaultMenu.MenuType.Update);
			defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);

			//DataGridViewに編集中フラグを立てさせるイベント登録
			this.DefineValueChangeEvents();

			if(this.editMode.Equals(EditMode.Shop))
			{
				this.titleLabel.Text = "店舗の定休日と予約受付可能日の編集";
				this.reasonKindControl.Mode = ReasonKindControl.EditMode.Shop;
			}
			else
			{
				this.titleLabel.Text = "スタッフの休暇と予約受付可能日の編集";
				this.reasonKindControl.Mode = ReasonKindControl.EditMode.Employee;
			}

			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void MenuDetailForm_Load(object sender, EventArgs e)
		{

		}

		void DefineValueChangeEvents()
		{
			this.reasonKindControl.CheckedChanged += new EventHandler(this.controll_ValueChanged);
		}

		void controll_ValueChanged(object sender, EventArgs e)
		{
			// Only the first change matters: it enables Update once, and later changes are
			// ignored.
			if (this.valueChanged)
			{
				return;
			}

			this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
			this.valueChanged = true;
		}

		private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
		{
			if (e.Id == "CL")
			{
				this.Close();
			}
			else if (e.Id == "UP")
			{
				this.UpdateHoliday();
			}

			return;
		}

		/// <summary>
		/// 編集モードに応じて、定休日 or スタッフ休暇情報を
		/// ダイアログで選択された日付で更新する
		/// </summary>
		private void UpdateHoliday()
		{
			ListBox.ObjectCollection holidays = this.selectDateListBox.Items;
			Char holidayKind = reasonKindControl.GetKind();
			bool success = false;
			
			this.BeginCommunication();
			try
			{
				//Modeにあわせて適切な処理を行う
				if (editMode.Equals(EditMode.Shop))
				{
					success = timeScheduleLogic.UpdateHoliday(holidays, holidayKind);
				}
				else
				{
					success = timeScheduleLogic.UpdateWorkOffDay(holidays, holidayKind);
				}

				// On failure the form stays open with its edits intact, and the finally block
				// still ends communication.
				if (success == false)
					return;

				this.Result = DetailResult.Updated;
				// Cleared before Close so the closing form no longer counts as having unsaved
				// edits.
				this.valueChanged = false;

				this.Close();

			}
			finally
			{
				this.EndCommunication();
			}
		}

	}

}
