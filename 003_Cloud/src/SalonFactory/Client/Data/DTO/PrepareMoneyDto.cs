/*
 * Holds one prepared-money entry (number, name, Money amount and DefaultKind) and carries the row
 * ID from AbstractDtoBase. Clone creates an empty instance and fills it through Copy. Copy clones
 * Money and DefaultKind and assigns the strings and row ID directly. The key is the prepare
 * number.
 */
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 準備金DTOクラス
	/// </summary>
	public sealed class PrepareMoneyDto
		: AbstractDtoBase
	{
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PrepareMoneyDto()
		{
		}

		#endregion

		#region フィールド

		/// <summary>
		/// Defaults to "1", so instances whose number is never set all share the key "1".
		/// </summary>
		private string prepareNumber = "1";
		public string PrepareNumber
		{
			get { return this.prepareNumber; }
			set { this.prepareNumber = value; }
		}

		private string name = "";
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		private Money money = new Money();
		public Money Money
		{
			get { return this.money; }
			set { this.money = value; }
		}

		private DefaultKind defaultKind = DefaultKind.Normal;
		public DefaultKind DefaultKind
		{
			get { return this.defaultKind; }
			set { this.defaultKind = value; }
		}

		#endregion

		/// <summary>
		/// ディープコピーを返します。
		/// </summary>
		/// <returns></returns>
		public PrepareMoneyDto Clone()
		{
			PrepareMoneyDto prepareMoneyDto = new PrepareMoneyDto();
			// Copy returns the same object it filled, which is the one returned here.
			this.Copy( prepareMoneyDto );
			return prepareMoneyDto;
		}

		/// <summary>
		/// 指定されたインスタンスに値をコピーします。
		/// </summary>
		/// <param name="dto"></param>
		public PrepareMoneyDto Copy( PrepareMoneyDto dto )
		{
			// Money and DefaultKind are cloned, so later changes to them on the target do not
			// reach this instance; strings are immutable and can be assigned as they are.
			dto.DefaultKind = this.defaultKind.Clone();
			dto.Name = this.name;
			dto.PrepareNumber = this.prepareNumber;
			dto.Money = this.money.Clone();
			// Read from the base-class field so the copy keeps the same row identity.
			dto.RowID = base.rowId;
			return dto;
		}

		public override string Key
		{
			get { return this.prepareNumber; }
		}
	}
}
