using System.Collections.Generic;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Main.Reserves.Controls {
	/// <summary>
	/// 予約メニューのチェックリストです。項目は ReserveMenu で、チェックした予約メニューが予約の明細になります。
	/// </summary>
	public class ReserveMenuCheckedList : CheckedListBox {
		/// <summary>
		/// 有効な予約メニューを並べ、チェックをすべて外します。
		/// </summary>
		public void SetMenuList() {
			this.SetMenuList(new List<Reserve.ReserveDetail>());
		}

		/// <summary>
		/// 有効な予約メニューと予約明細のメニューを並べ、予約明細のメニューにチェックを付けます。
		/// </summary>
		/// <param name="details">予約明細</param>
		public void SetMenuList(IList<Reserve.ReserveDetail> details) {
			// Codes of the reservation being edited. They keep inactive menus visible when this
			// reservation already uses them.
			List<string> codes = new List<string>();
			foreach (Reserve.ReserveDetail detail in details) {
				codes.Add(detail.ReserveMenuCode);
			}
			this.BeginUpdate();
			// Clearing drops all previous checks. The only checks are those rebuilt from details.
			this.Items.Clear();
			ReserveMenuDao reserveMenuDao = ReserveMenuDao.Create();
			foreach (IDto dto in reserveMenuDao.GetDtoList()) {
				ReserveMenu menu = (ReserveMenu)dto;
				bool isChecked = codes.Contains(menu.ReserveMenuCode);
				// 無効になった予約メニューは、この予約で選ばれているときだけ表示します。
				if (isChecked || menu.ActiveKind == null || menu.ActiveKind.IsActive()) {
					this.Items.Add(menu, isChecked);
				}
			}
			this.EndUpdate();
		}

		/// <summary>
		/// チェックした予約メニューの所要時間（分）の合計を返します。
		/// </summary>
		public int GetCheckedMenuTotalMinutes() {
			int minutes = 0;
			foreach (object item in this.CheckedItems) {
				// An empty selection gives 0.
				minutes += ((ReserveMenu)item).EnforceMinute;
			}
			return minutes;
		}

		/// <summary>
		/// チェックした予約メニューを予約明細（明細番号は１から）にして返します。
		/// </summary>
		public IList<Reserve.ReserveDetail> GetReserveMenuList() {
			IList<Reserve.ReserveDetail> details = new List<Reserve.ReserveDetail>();
			foreach (object item in this.CheckedItems) {
				Reserve.ReserveDetail detail = new Reserve.ReserveDetail();
				// Numbers follow CheckedItems order. Three checked menus become "1", "2", "3", and
				// unchecking one renumbers the rest.
				detail.DetailNumber = (details.Count + 1).ToString();
				detail.ReserveMenuCode = ((ReserveMenu)item).ReserveMenuCode;
				details.Add(detail);
			}
			return details;
		}
	}
}
