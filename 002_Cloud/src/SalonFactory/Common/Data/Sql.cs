using System;
using System.Xml.Serialization;

namespace Cloud.SalonFactory.Common.Data {
	/// <summary>
	/// 依頼の１SQL分（SQL文のID、結果判定、パラメータ）
	/// </summary>
	[Serializable]
	public sealed class Sql {
		private string sqlID;
		private int result;
		private VirtualDataParameterCollection parameterCollection;
		/// <summary>
		/// SQLを初期化する
		/// </summary>
		/// <param name="capacity">初期メモリ容量</param>
		public Sql(int capacity) {
			sqlID = null;
			result = 0;
			// The parameterless constructor passes capacity 0. That only sizes the initial list,
			// and parameters can still be added afterwards.
			parameterCollection = new VirtualDataParameterCollection(capacity);
		}
		/// <summary>
		/// SQLを初期化する
		/// </summary>
		public Sql() : this(0) {
		}
		/// <summary>
		/// SQL文のIDを設定または取得する
		/// </summary>
		[XmlAttribute]
		public string SqlID {
			get { return sqlID; }
			set { sqlID = value; }
		}
		/// <summary>
		/// 結果判定を設定または取得する
		/// </summary>
		[XmlAttribute]
		public int Result {
			get { return result; }
			set { result = value; }
		}
		/// <summary>
		/// SQLパラメータを設定または取得する
		/// </summary>
		[XmlIgnore]
		public VirtualDataParameterCollection ParameterCollection {
			get { return parameterCollection; }
			set { parameterCollection = value; }
		}
		/// <summary>
		/// SQLパラメータを配列で設定または取得する（XML用）
		/// </summary>
		[XmlElement("Param")]
		public VirtualDataParameter[] Parameters {
			// Each get builds a new array, so changes made to that array are not kept. The setter
			// replaces the whole collection with a copy of the given array.
			get { return parameterCollection.ToArray(); }
			set { parameterCollection = new VirtualDataParameterCollection(value); }
		}
	}
}
