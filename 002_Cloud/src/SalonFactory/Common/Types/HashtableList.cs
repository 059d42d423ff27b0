using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 追加した順を保つハッシュテーブル（キーでも位置でも値を引ける）
	/// </summary>
	public class HashtableList : OrderedDictionary {
		/// <summary>
		/// キーがあるか
		/// </summary>
		public bool ContainsKey(object key) {
			return Contains(key);
		}

		/// <summary>
		/// キーの項目（キーと値）を取得する（無いときは値がnull）
		/// </summary>
		public DictionaryEntry GetItem(object key) {
			return new DictionaryEntry(key, this[key]);
		}

		/// <summary>
		/// キーの値を取得する（無いときはnull）
		/// </summary>
		public object GetValue(object key) {
			return this[key];
		}

		/// <summary>
		/// キーの項目を削除する
		/// </summary>
		public void RemoveByKey(object key) {
			Remove(key);
		}

		/// <summary>
		/// 値そのものをキーとして追加する
		/// </summary>
		public void Add(object value) {
			Add(value, value);
		}

		/// <summary>
		/// 項目をそのキーと値で追加する
		/// </summary>
		public void Add(DictionaryEntry entry) {
			Add(entry.Key, entry.Value);
		}

		/// <summary>
		/// 追加順のキー一覧
		/// </summary>
		public new IList Keys {
			get { return new ArrayList(base.Keys); }
		}

		/// <summary>
		/// 追加順で index 番目の項目（キーと値）を取得する
		/// </summary>
		public new DictionaryEntry this[int index] {
			get { return new DictionaryEntry(Keys[index], base[index]); }
		}

		/// <summary>
		/// 追加順で index 番目の値を取得する
		/// </summary>
		public object GetValue(int index) {
			return base[index];
		}

		/// <summary>
		/// 同じキーと値を同じ順に持つ複製（値そのものは共有）
		/// </summary>
		public HashtableList Clone() {
			HashtableList clone = new HashtableList();
			foreach (DictionaryEntry entry in this) {
				clone.Add(entry.Key, entry.Value);
			}
			return clone;
		}

		/// <summary>
		/// 追加順の項目一覧（Key と Value を持つ）
		/// </summary>
		public IList<DictionaryEntry> Items {
			get {
				IList<DictionaryEntry> items = new List<DictionaryEntry>(Count);
				foreach (DictionaryEntry entry in this) {
					items.Add(entry);
				}
				return items;
			}
		}
	}
}
