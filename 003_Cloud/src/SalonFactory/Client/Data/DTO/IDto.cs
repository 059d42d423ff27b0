using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// IDto インターフェイスです。
	/// </summary>
	public interface IDto
	{
		/// <summary>
		/// Each implementing record exposes its key as a string.
		/// </summary>
		string Key { get;}
	}
}
