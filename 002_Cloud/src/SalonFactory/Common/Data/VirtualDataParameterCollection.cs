/*
 * Holds an ordered list of VirtualDataParameter name/value pairs. The list starts empty, starts
 * with a capacity hint, or is seeded from an array. Callers add entries through AddParameter or
 * straight through the exposed ParamsList. They read entries back as a fresh array or as a
 * name-to-value dictionary. Clone goes through ToArray, so the copy gets its own list, but both
 * collections point at the same parameter objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Cloud.SalonFactory.Common.Data {
	/// <summary>
	/// 仮想パラメータ(VirtualDataParameter)のコレクションクラス
	/// </summary>
	[Serializable]
	public sealed class VirtualDataParameterCollection {
		private IList<VirtualDataParameter> paramsList;
		/// <summary>
		/// VirtualDataParameterCollectionの初期化
		/// </summary>
		public VirtualDataParameterCollection() {
			paramsList = new List<VirtualDataParameter>();
		}
		/// <summary>
		/// VirtualDataParameterCollectionの初期化
		/// </summary>
		/// <param name="capacity">初期メモリ容量</param>
		public VirtualDataParameterCollection(int capacity) {
			paramsList = new List<VirtualDataParameter>(capacity);
		}
		/// <summary>
		/// VirtualDataParameterCollectionの初期化
		/// </summary>
        /// <param name="virtualDataParameter">仮想パラメータ配列</param>
		public VirtualDataParameterCollection(VirtualDataParameter[] virtualDataParameter) {
			// The array's references are copied into a new List, so later changes to the caller's
			// array do not reach this collection. A null array makes the List constructor throw
			// ArgumentNullException.
			paramsList = new List<VirtualDataParameter>(virtualDataParameter);
		}
        /// <summary>
        /// パラメータ一覧リストを取得する
        /// </summary>
        public IList<VirtualDataParameter> ParamsList {
            // Returns the live list rather than a copy, so adding or removing through it changes
            // this collection directly.
            get { return paramsList; }
        }
        /// <summary>
        /// パラメータ一覧辞書を作成して取得する
        /// </summary>
        /// <returns>パラメータ一覧辞書</returns>
        public IDictionary<string, string> GetParamsDictionary() {
            IDictionary<string, string> params2 = new Dictionary<string, string>();
            foreach (VirtualDataParameter param in paramsList) {
                // Dictionary.Add throws ArgumentException on a repeated name and
                // ArgumentNullException on a null name. For example, entries ("a","1") and
                // ("a","2") fail on the second entry instead of keeping either value.
                params2.Add(param.Name, param.Value);
            }
            return params2;
        }
        /// <summary>
        /// パラメータ一覧を配列にして取得する
        /// </summary>
        /// <returns>仮想パラメータ配列</returns>
        public VirtualDataParameter[] ToArray() {
            VirtualDataParameter[] array = new VirtualDataParameter[paramsList.Count];
            // Only references are copied, so the array's elements are the same objects held in the
            // list.
            paramsList.CopyTo(array, 0);
            return array;
        }
        /// <summary>
		/// パラメータを指定し、パラメータを加える
		/// </summary>
		/// <param name="name">パラメータ名</param>
        /// <param name="value">値</param>
		/// <returns>パラメータ</returns>
		public VirtualDataParameter AddParameter(string name, string value) {
			VirtualDataParameter virtualDataParameter = new VirtualDataParameter();
			virtualDataParameter.Name = name;
            virtualDataParameter.Value = value;
            // Duplicate names are accepted here; they only cause trouble later in
            // GetParamsDictionary.
            paramsList.Add(virtualDataParameter);
			return virtualDataParameter;
		}
        /// <summary>
        /// パラメータ一覧のコピーを作成して返す
        /// </summary>
        /// <returns>パラメータ一覧</returns>
        public VirtualDataParameterCollection Clone() {
            // The copy is shallow: each VirtualDataParameter object is shared, so editing a Name
            // or Value through one collection shows in the other.
            return new VirtualDataParameterCollection(ToArray());
        }
	}
}
