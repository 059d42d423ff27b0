// The stand-in data server: writes result sets into BinaryResponse.Data in the form 002's Result reads.
using System.Collections.Generic;
using System.Text;
using Cloud.SalonFactory.Common.Data;

namespace Cloud.SalonFactory.Stubs.CloudServer {
	/// <summary>返却データの組み立て</summary>
	public static class ResultFormat {
		/// <summary>結果セットを返却データ文字列にする</summary>
		public static string ToData(IList<VirtualDataReader> readers) {
			StringBuilder data = new StringBuilder();
			data.Append("<Result>");
			foreach (VirtualDataReader reader in readers) {
				data.Append(reader.ToXml());
			}
			data.Append("</Result>");
			return data.ToString();
		}
	}
}
