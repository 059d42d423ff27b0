using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using log4net;

namespace Cloud.SalonFactory.Common.Net.Data {
	/// <summary>
	/// バイナリでやり取りする依頼・返却の基底クラス（.NETのバイナリシリアライズ）
	/// </summary>
	[Serializable]
	public abstract class AbstractBinaryBase {
		/// <summary>ロガー</summary>
		protected static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// バイナリデータからオブジェクトを復元する。空や復元できないデータはnullを返す。
		/// </summary>
		protected static object _Create(byte[] bytes) {
			// Null and empty input return null before the formatter runs, so callers get the same
			// null as they do for unreadable data.
			if (bytes == null || bytes.Length == 0) {
				return null;
			}
			try {
				using (MemoryStream stream = new MemoryStream(bytes)) {
					return new BinaryFormatter().Deserialize(stream);
				}
			} catch (Exception e) {
				logger.Error("_Create", e);
				return null;
			}
		}

		/// <summary>
		/// バイナリデータにする。失敗したときはnullを返す。
		/// </summary>
		public byte[] ToArray() {
			try {
				using (MemoryStream stream = new MemoryStream()) {
					// The runtime type is serialized, so a subclass that is not marked
					// Serializable makes this log an error and return null.
					new BinaryFormatter().Serialize(stream, this);
					return stream.ToArray();
				}
			} catch (Exception e) {
				logger.Error("ToArray", e);
				return null;
			}
		}
	}
}
