/*
 * Base for data records: each subclass supplies a string Key, and every record carries a RowID
 * that starts as an empty string.
 */
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using log4net;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	public abstract class AbstractDtoBase : IDto
	{
		public abstract string Key
		{
			get;
		}

		public string RowID
		{
			get
			{
				return this.rowId;
			}
			set
			{
				this.rowId = value;
			}
		}

		protected string rowId = "";
	}
}
