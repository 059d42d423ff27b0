using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// レジマスタデータ構造体を定義します。
	/// </summary>
	public sealed class Register : AbstractDtoBase
	{
		/// <summary>
		/// Starts the strings empty so the key and Copy never handle null on a new register.
		/// </summary>
		public Register()
		{
			this.registerCode = "";
			this.name = "";
			this.remark = "";
		}

		/// <summary>
		/// レジコード
		/// </summary>
		private string registerCode;

		/// <summary>
		/// レジ名
		/// </summary>
		private string name;

		/// <summary>
		/// 備考
		/// </summary>
		private string remark;

		/// <summary>
		/// レジコードを取得・設定します。
		/// </summary>
		public string RegisterCode
		{
			get
			{
				return this.registerCode;
			}
			set
			{
				this.registerCode = value;
			}
		}

		/// <summary>
		/// レジ名を取得・設定します。
		/// </summary>
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		/// <summary>
		/// 備考を取得・設定します。
		/// </summary>
		public string Remark
		{
			get
			{
				return this.remark;
			}
			set
			{
				this.remark = value;
			}
		}



		override public string Key
		{
			get
			{
				// Registers are keyed on the register code alone.
				return this.registerCode;
			}
		}


		/// <summary>
		/// このインスタンスのクローンを生成します。
		/// </summary>
		/// <returns>このインスタンスのクローンを返します。</returns>
		public Register Clone()
		{
			// Clone works through Copy, so every field added later needs to be set in Copy only.
			Register copy = new Register();
			return Copy(copy);
		}
		/// <summary>
		/// コピーを生成します
		/// </summary>
		/// <param name="copy">コピー先のインスタンス</param>
		/// <returns>コピー先のインスタンスを返します。</returns>
		public Register Copy(Register copy)
		{
			// Writes into the instance given and returns that same instance; it does not create a
			// new one.
			copy.RegisterCode = this.registerCode;
			copy.Name = this.name;
			copy.Remark = this.remark;
			copy.RowID = this.rowId;
			return copy;
		}
	}
}
