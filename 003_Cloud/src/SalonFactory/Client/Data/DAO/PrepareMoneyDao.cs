using System.Collections.Generic;
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Data.DAO
{
	/// <summary>
	/// 準備金テンプレートのためのDataAccessObject
	/// </summary>
	public sealed class PrepareMoneyDao : AbstractCacheDaoBase
	{
		/// <summary>
		/// インスタンス
		/// </summary>
		private static PrepareMoneyDao instance = new PrepareMoneyDao();

		/// <summary>
		/// The single instance is created eagerly, so every caller shares one template cache.
		/// </summary>
		private PrepareMoneyDao() : base("PRMS000001") { }

		/// <summary>
		/// インスタンスを取得します
		/// </summary>
		public static PrepareMoneyDao Create()
		{
			return instance;
		}

		/// <summary>
		/// キャッシュ用のリーダーからDTOを作成します
		/// </summary>
		protected override IDto GetCacheDto(IDataReader reader)
		{
			PrepareMoneyDto dto = new PrepareMoneyDto();
			dto.PrepareNumber = GetString(reader, "PrepareNumber");
			dto.Name = GetString(reader, "Name");
			dto.DefaultKind.Kind = GetString(reader, "DefaultKind");
			dto.Money.TenThousandNumber = GetInteger(reader, "TenThousandNumber");
			dto.Money.FiveThousandNumber = GetInteger(reader, "FiveThousandNumber");
			dto.Money.TwoThousandNumber = GetInteger(reader, "TwoThousandNumber");
			dto.Money.ThousandNumber = GetInteger(reader, "ThousandNumber");
			dto.Money.FiveHundredNumber = GetInteger(reader, "FiveHundredNumber");
			dto.Money.HundredNumber = GetInteger(reader, "HundredNumber");
			dto.Money.FiftyNumber = GetInteger(reader, "FiftyNumber");
			dto.Money.TenNumber = GetInteger(reader, "TenNumber");
			dto.Money.FiveNumber = GetInteger(reader, "FiveNumber");
			dto.Money.OneNumber = GetInteger(reader, "OneNumber");
			dto.Money.NoteMoney = GetDecimal(reader, "NoteMoney");
			dto.Money.Total = GetDecimal(reader, "Total");
			dto.RowID = GetString(reader, "RowID");
			return dto;
		}

		/// <summary>
		/// 既定のテンプレート（無い場合はnull）
		/// </summary>
		public PrepareMoneyDto DefaultTemplate
		{
			get
			{
				// The cached templates are searched in order, and the first default one wins. If
				// none is default, the result is null.
				foreach (PrepareMoneyDto dto in GetDtoList())
				{
					if (dto.DefaultKind.IsDefault)
					{
						return dto;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// テンプレートの一覧を取得します
		/// </summary>
		public IList<PrepareMoneyDto> GetTemplateList()
		{
			// The list is new, but it holds the cached DTO objects themselves, so editing a
			// template edits the cache.
			IList<PrepareMoneyDto> list = new List<PrepareMoneyDto>();
			foreach (PrepareMoneyDto dto in GetDtoList())
			{
				list.Add(dto);
			}
			return list;
		}

		/// <summary>
		/// 次の準備金番号を取得します（取得できない場合はnull）
		/// </summary>
		public string GetNextPrepareNumber()
		{
			InitializeParameter();
			IDataReader reader = GetReader("PRMS000002");
			if (reader == null)
			{
				return null;
			}
			int max = 0;
			if (reader.Read())
			{
				max = GetInteger(reader, "MaxPrepareNumber");
			}
			reader.Close();
			// No row leaves max at 0 and gives "1", and a maximum of 7 gives "8". There is no zero
			// padding.
			return (max + 1).ToString();
		}

		/// <summary>
		/// テンプレートを登録します
		/// </summary>
		public void Insert(PrepareMoneyDto dto)
		{
			InitializeParameter();
			dto.RowID = GetNewRowID();
			AddParameter("?NewRowID", dto.RowID);
			AddTemplateParameter(dto);
			ExecuteInsert("PRMI000001", 1);
		}

		/// <summary>
		/// テンプレートを修正します
		/// </summary>
		public void Update(PrepareMoneyDto dto)
		{
			InitializeParameter();
			// The old RowID is added before it is replaced, and the DTO keeps the new RowID even
			// if the update matches nothing.
			AddParameter("?RowID", dto.RowID);
			dto.RowID = GetNewRowID();
			AddParameter("?NewRowID", dto.RowID);
			AddTemplateParameter(dto);
			ExecuteUpdate("PRMU000001", 1);
		}

		/// <summary>
		/// Insert and Update both use this, so both statements get the same template parameter
		/// names.
		/// </summary>
		private void AddTemplateParameter(PrepareMoneyDto dto)
		{
			AddParameter("?PrepareNumber", dto.PrepareNumber);
			AddParameter("?Name", dto.Name);
			AddParameter("?DefaultKind", dto.DefaultKind.Kind);
			AddParameter("?TenThousandNumber", dto.Money.TenThousandNumber.ToString());
			AddParameter("?FiveThousandNumber", dto.Money.FiveThousandNumber.ToString());
			AddParameter("?TwoThousandNumber", dto.Money.TwoThousandNumber.ToString());
			AddParameter("?ThousandNumber", dto.Money.ThousandNumber.ToString());
			AddParameter("?FiveHundredNumber", dto.Money.FiveHundredNumber.ToString());
			AddParameter("?HundredNumber", dto.Money.HundredNumber.ToString());
			AddParameter("?FiftyNumber", dto.Money.FiftyNumber.ToString());
			AddParameter("?TenNumber", dto.Money.TenNumber.ToString());
			AddParameter("?FiveNumber", dto.Money.FiveNumber.ToString());
			AddParameter("?OneNumber", dto.Money.OneNumber.ToString());
			AddParameter("?NoteMoney", dto.Money.NoteMoney.ToString());
			AddParameter("?Total", dto.Money.Total.ToString());
		}
	}
}
