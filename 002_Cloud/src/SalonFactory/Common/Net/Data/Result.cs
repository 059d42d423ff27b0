using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Xml;
using log4net;
using Cloud.SalonFactory.Common.Data;

namespace Cloud.SalonFactory.Common.Net.Data {
	/// <summary>
	/// 返却データ（BinaryResponse.Data）の結果セット。
	/// 形式は VirtualDataReader.ToXml() の &lt;Data&gt; 要素を &lt;Result&gt; で包んだもの。&lt;Data&gt; 単独でもよい。
	/// </summary>
	public sealed class Result {
		/// <summary>ロガー</summary>
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>結果セット一覧</summary>
		private IList<VirtualDataReader> readers = new List<VirtualDataReader>();

		/// <summary>
		/// 返却データから結果セットを読む。読めないデータは結果セット無しになる。
		/// </summary>
		/// <param name="data">返却データ</param>
		public Result(string data) {
			if (string.IsNullOrEmpty(data)) {
				return;
			}
			XmlDocument doc = new XmlDocument();
			// With no resolver, LoadXml does not fetch external DTDs or entities that the data
			// refers to.
			doc.XmlResolver = null;
			try {
				doc.LoadXml(data);
			} catch (Exception ex) {
				logger.Error("Result", ex);
				return;
			}
			// A bare Data root counts as one result set. Any other root is treated as a wrapper,
			// and only its direct Data children are read.
			if (doc.DocumentElement.Name == "Data") {
				readers.Add(new VirtualDataReader(doc.DocumentElement.OuterXml));
				return;
			}
			foreach (XmlNode node in doc.DocumentElement.ChildNodes) {
				// Text, comments and elements with other names between the Data elements are
				// ignored.
				if (node is XmlElement && node.Name == "Data") {
					readers.Add(new VirtualDataReader(node.OuterXml));
				}
			}
		}

		/// <summary>
		/// 結果セットから返却データを作る
		/// </summary>
		/// <param name="readers">結果セット</param>
		public Result(params VirtualDataReader[] readers) {
			// The list is a copy of the array, so later changes to the array do not reach this
			// result. A null array throws.
			this.readers = new List<VirtualDataReader>(readers);
		}

		/// <summary>
		/// 結果セット一覧を取得する
		/// </summary>
		public IList<VirtualDataReader> GetReaders() {
			// The live list is returned, so a caller that adds or removes readers changes this
			// result.
			return readers;
		}

		/// <summary>
		/// 返却データにする
		/// </summary>
		public string ToXml() {
			StringBuilder sb = new StringBuilder("<Result>");
			foreach (VirtualDataReader reader in readers) {
				sb.Append(reader.ToXml());
			}
			// With no readers, the output is an empty Result element, which parses back as no
			// result sets.
			return sb.Append("</Result>").ToString();
		}

		/// <summary>
		/// 返却データの最初の結果セットを取得する
		/// </summary>
		/// <returns>結果セット（読めないときはnull）</returns>
		public static VirtualDataReader GetReader(string data) {
			IList<VirtualDataReader> list = new Result(data).GetReaders();
			return list.Count == 0 ? null : list[0];
		}
	}
}
