/*
 * Shows address kinds in a drop-down-only combo box, with each item's Value as the display text
 * and its Key as the selected value. AddressKindType chooses the list source: either all kinds or
 * only those enabled by the shop's address flag. SetKind may widen the list to all kinds so that
 * it can show a value the flag excludes. GetKind and SetKind convert between the selection and an
 * AddressKind.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Client.Controls
{
	public class AddressKindControl : ComboBox
	{
		private AddressKind.Type addressKindType = AddressKind.Type.Flag;

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public AddressKindControl()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			DisplayMember = "Value";
			ValueMember = "Key";
		}

		#region ［プロパティ］

		[DefaultValue(typeof(AddressKind.Type), "AddressKind.Type.Flag")]
		[Description("表示タイプです。")]
		[Category("表示")]
		public AddressKind.Type AddressKindType
		{
			set
			{
				addressKindType = value;

				// The constructor loads no items, so the list is filled only when this setter
				// runs.
				if (value == AddressKind.Type.All)
				{
					base.DataSource = AddressKind.GetAllAddressKinds();
				}
				else
				{
					base.DataSource = AddressKind.GetFlagAddressKinds(ResourceManager.Shop.AddressFlag);
				}
			}
			get
			{
				return addressKindType;
			}
		}

		[Browsable(false)]
		[ReadOnly(true)]
		public new object DataSource
		{
			get
			{
				return base.DataSource;
			}
		}

		[Browsable(false)]
		[ReadOnly(true)]
		public new ComboBox.ObjectCollection Items
		{
			get { return  new ObjectCollection(this); }
		}

		#endregion

		#region ［操作］

		/// <summary>
		/// 住所分類を返します。
		/// </summary>
		/// <returns>AddressKind。</returns>
		public AddressKind GetKind()
		{
			AddressKind addressKind = new AddressKind();
			// With no selection the kind is the empty string; otherwise it is the selected item's
			// Key converted to a string.
			if (SelectedIndex == -1)
			{
				addressKind.Kind = "";
			}
			else
			{
				addressKind.Kind = SelectedValue.ToString();
			}

			return addressKind;
		}

		/// <summary>
		/// 住所分類を設定します。
		/// </summary>
		/// <param name="addressKind">AddressKind。</param>
		public void SetKind(AddressKind addressKind)
		{
			string kind = addressKind.Kind;

			if (AddressKind.IsKind(kind))
			{
				// A kind the shop's flag excludes would have no matching item, so the full list is
				// loaded first. That list then stays in place, and AddressKindType is not updated
				// to match it.
				if (kind != "" && !ResourceManager.Shop.AddressFlag.IsInclude(int.Parse(kind)))
				{
					base.DataSource = AddressKind.GetAllAddressKinds();
				}

				SelectedValue = kind;
			}
			else
			{
				Text = "？";
			}
		}

		/// <summary>
		/// クリアします。
		/// </summary>
		public void Clear()
		{
			SelectedIndex = -1;
		}

		#endregion
	}
}
