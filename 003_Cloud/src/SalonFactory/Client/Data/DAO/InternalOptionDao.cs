/*
 * Serves internal option records through one shared cached DAO bound to query IO3S000001. Create
 * returns the same static instance on every call. The cache base class is given GetCacheDto to
 * turn each reader row into an InternalOption, and GetInternalOption looks up an entry by key and
 * casts it back.
 */
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Data;
using static Cloud.SalonFactory.Client.Sys.ResourceManager;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Client.Data.DAO
{
	/// <summary>
	/// 内部オプションデータ取得Daoクラス
	/// </summary>
	/// <create>2008/01/09</create>
	public sealed class InternalOptionDao : AbstractCacheDaoBase
	{
		/// <summary>
		/// This is created once when the type initializes, and every Create call hands out this
		/// object, so its cached data is shared by all callers.
		/// </summary>
		private static InternalOptionDao instance = new InternalOptionDao();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private InternalOptionDao()
			: base("IO3S000001")
		{
		}

		#region メソッド ///////////////////////////////////////////////////////////////////////

		/// <summary>
		/// InternalOptionDAOを取得
		/// </summary>
		public static InternalOptionDao Create()
		{
			return instance;
		}

		/// <summary>
		/// 内部オプションDTOを作成
		/// </summary>
		protected override IDto GetCacheDto(IDataReader reader)
		{
			InternalOption dto = new InternalOption();
			dto.OptionID = GetString(reader, "OptionID");
			dto.StartDate = GetDateTime(reader, "StartDate");
			dto.OptionName = GetString(reader, "OptionName");
			// Kind-typed fields are filled by setting Kind on objects the new DTO already holds,
			// so the InternalOption constructor must create them.
			dto.OptionKind.Kind = GetString(reader, "OptionKind");
			dto.ContractKind.Kind = GetString(reader, "ContractKind");
			dto.Price = GetInteger(reader, "Price");
			dto.Tax = GetInteger(reader, "Tax");
			dto.FuncNoteURL = GetString(reader, "FuncNoteURL");
			dto.ReleaseDate = GetDateTime(reader, "ReleaseDate");
			dto.ImageKind.Kind = GetString(reader, "ImageKind");
			dto.ActiveKind.Kind = GetString(reader, "ActiveKind");
			return dto;
		}

		/// <summary>
		/// 内部オプションを取得する。
		/// </summary>
		/// <param name="key">key</param>
		/// <returns>内部オプション</returns>
		public InternalOption GetInternalOption(string key)
		{
			// A null result is passed on as null. Otherwise, as yields null instead of throwing
			// when the stored object is not an InternalOption.
			IDto dto = this.GetDto(key);

			if (dto == null)
				return null;
			else
				return dto as InternalOption;
		}

		#endregion
	}
}
