using System;
using System.Xml.Serialization;

namespace Cloud.SalonFactory.Common.Data {
	/// <summary>
	/// 仮想パラメータ（名前と文字列値の組）
	/// </summary>
	[Serializable]
	public sealed class VirtualDataParameter {
		private string name;
		private string value;
		/// <summary>
		/// パラメータ名を設定または取得する
		/// </summary>
		[XmlAttribute]
		public string Name {
			get { return name; }
			set { name = value; }
		}
		/// <summary>
		/// 値を設定または取得する
		/// </summary>
		[XmlAttribute]
		public string Value {
			get { return this.value; }
			// The field is reached through this because the setter's implicit parameter is also
			// named value.
			set { this.value = value; }
		}
	}
}
