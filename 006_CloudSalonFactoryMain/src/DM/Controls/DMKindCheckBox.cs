/*
 * A check box that stores a DM kind and an e-mail kind, both None at construction; SetChecked
 * compares that stored pair against a requested pair using IsSameKind and sets Checked from the
 * result.
 */
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.DM.Controls
{
	/// <summary>
	///	ダイレクトメールの種別を表示するチェックボックス
	/// </summary>
	public class DMKindCheckBox : CheckBox
	{
		#region フィールド
		/// <summary>
		/// ダイレクトメールの種別
		/// </summary>
		private DMKind dmKind;
		/// <summary>
		/// メール種別
		/// </summary>
		private DMEmailKind dmEMailKind;
		#endregion
		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DMKindCheckBox()
		{
			this.dmKind = DMKind.None;
			this.dmEMailKind = DMEmailKind.None;
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// DM種別
		/// </summary>
		public DMKind DMKind
		{
			get
			{
				return this.dmKind;
			}
			set
			{
				this.dmKind = value;
			}
		}
		/// <summary>
		/// メール種別
		/// </summary>
		public DMEmailKind DMEMailKind
		{
			get
			{
				return this.dmEMailKind;
			}
			set
			{
				this.dmEMailKind = value;
			}
		}
		#endregion

		#region 公開メソッド
		/// <summary>
		/// チェック有無を設定します
		/// </summary>
		/// <param name="dmKind">DM種別</param>
		/// <param name="dmEMailKind">メール種別</param>
		public void SetChecked(DMKind dmKind, DMEmailKind dmEMailKind)
		{
			bool check = this.dmKind.IsSameKind(dmKind);
			// The e-mail kind is compared only when the requested DM kind matches EMail; for any
			// other kind, a matching DM kind checks the box whatever the e-mail kinds are.
			if (check && dmKind.IsSameKind(DMKind.EMail))
			{
				check = this.dmEMailKind.IsSameKind(dmEMailKind);
			}
			this.Checked = check;
		}

		#endregion
	}
}
