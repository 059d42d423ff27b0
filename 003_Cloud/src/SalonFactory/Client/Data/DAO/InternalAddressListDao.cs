/*
 * Reads address rows by postal code through the stored query IALS000001. GetAddressList builds a
 * regular-expression parameter from a partial high and low postal code, runs the query, and maps
 * each row with GetDto into an Address. GetDto splits the stored code into a three-character high
 * part and a four-character low part.
 */
using System.Collections.Generic;
using System.Data;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DAO
{
	/// <summary>
	/// 内部住所リストデータ取得Daoクラス
	/// </summary>
	/// <create>2008/01/09</create>
	public sealed class InternalAddressListDao : AbstractDaoBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		private InternalAddressListDao()
		{
		}

		/// <summary>
		/// InternalAddressListDAOを作成
		/// </summary>
		public static InternalAddressListDao Create()
		{
			return new InternalAddressListDao();
		}

		/// <summary>
		/// 住所DTOを作成
		/// </summary>
		public Address GetDto(IDataReader reader)
		{
			Address dto = new Address();

			//郵便市町村
			string addressNumber = GetString(reader, "AddressNumber");
			// The code must be at least seven characters long, because Substring throws on
			// anything shorter.
			dto.Number.High = addressNumber.Substring(0, 3);
			dto.Number.Low = addressNumber.Substring(3, 4);

			//郵便住所名前
			dto.Kind.Kind = GetString(reader, "AddressKind");
			dto.Name1 = GetString(reader, "AddressName1");
			dto.Name2 = GetString(reader, "AddressName2");

			return dto;
		}

		/// <summary>
		/// 住所リストを取得する。
		/// </summary>
		/// <param name="addressNumber">郵便番号上位下位のセットAddressNumberクラス</param>
		/// <returns>住所リスト</returns>
		public IList<Address> GetAddressList(AddressNumber addressNumber)
		{
			this.InitializeParameter();

			// Each part is followed by a digit wildcard for its missing length, and the whole
			// pattern is anchored at both ends. For example, High "12" and Low "3" give
			// ^12[0-9]{1}3[0-9]{3}$, and a full-length part yields {0}.
			AddParameter("?AddressNumber", "^" + addressNumber.High + "[0-9]{" + (3 - addressNumber.High.Length) + "}" + addressNumber.Low + "[0-9]{" + (4 - addressNumber.Low.Length) + "}$");

			// A null reader returns null rather than an empty list, so callers must handle both
			// results.
			IDataReader reader = base.GetReader("IALS000001"); if (reader == null) return null;

			IList<Address> addressList = new List<Address>();
			while (reader.Read())
			{
				addressList.Add(this.GetDto(reader));
			}

			// The reader is closed only after every row has been read and mapped.
			reader.Close();

			return addressList;
		}
	}
}
