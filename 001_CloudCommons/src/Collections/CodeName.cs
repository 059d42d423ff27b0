using System;
using System.Collections;

namespace Cloud.Commons.Collections
{
	/// <summary>
	/// アプリケーションで使用するコードテーブルのテーブルと一致するコードを管理するクラスです。
	/// </summary>
	[Obsolete]
	public sealed class CodeName 
	{
		private string code = "";
		private string name = "";

		/// <summary>
		/// CodeNameクラスの初期化
		/// </summary>
		/// <param name="code">コード</param>
		/// <param name="name">名称</param>
		public CodeName(string code, string name)
		{
			this.code = code;
			this.name = name;
		}
		/// <summary>
		/// コード値を取得します。
		/// </summary>
		/// <value>
		/// コード値を返します。
		/// </value>
		public string Code
		{
			get
			{
				return code;
			}
		}
		/// <summary>
		/// コード値に対する名称を取得します。
		/// </summary>
		/// <value>
		/// コード値に対する名称を返します。
		/// </value>
		public string Name
		{
			get
			{
				return name;
			}
		}

		public string ToString(string delimiter)
		{
			// With a null delimiter string concatenation treats it as empty, giving code and name
			// run together.
			return code + delimiter + name;
		}

		public override string ToString()
		{
			return ToString(" - ");
		}
	}
	/// <summary>
	/// アプリケーションで使用するコードテーブル
	/// </summary>
	[Obsolete]
	public sealed class CodeNames : IEnumerable
	{
		/// <summary>
		/// CodeNameクラスのインスタンスで格納しているテーブル
		/// </summary>
		private Hashtable codenameTable = new Hashtable();
		/// <summary>
		/// CodeNameクラスのインスタンスで格納しているリスト
		/// </summary>
		private IList codenameList = new ArrayList();

		/// <summary>
		/// CodeNameクラスのインスタンスで格納しているテーブルの要素数を取得します。
		/// </summary>
		/// <value>
		/// 格納しているテーブルの要素数を返します。
		/// </value>
		public int Count
		{
			get
			{
				// Count comes from the table, which matches the list length only because Add keeps
				// both in step.
				return codenameTable.Count;
			}
		}
		/// <summary>
		/// CodeNameクラスのインスタンスで格納しているリストの要素
		/// </summary>
		/// <param name="index">位置を示す値</param>
		/// <value>
		/// 格納しているリストの要素を返します。
		/// </value>
		public CodeName this[int index]
		{
			get
			{
				// The index follows insertion order in the list, not the hash table, so this[0] is
				// the first code added.
				return codenameList[index] as CodeName;
			}
		}
		/// <summary>
		/// CodeNameクラスのテーブルとリストに要素を追加します。
		/// </summary>
		/// <param name="code">コード値</param>
		/// <param name="name">コードに対する名称</param>
		public void Add(string code, string name)
		{
			CodeName codename = new CodeName(code, name);
			// Hashtable.Add throws on a duplicate code, so the list append below never runs for a
			// rejected code and table and list stay the same length.
			codenameTable.Add(code, codename);
			codenameList.Add(codename);
		}
		/// <summary>
		/// テーブルに指定したコードが格納しているか調べます。
		/// </summary>
		/// <param name="code">検索するコード値</param>
		/// <returns>指定したコードが含まれているかどうか</returns>
		public bool Contains(string code)
		{
			return codenameTable.Contains(code);
		}
		/// <summary>
		/// テーブルから参照したいコードを探してCodeNameクラスで返します。
		/// </summary>
		/// <param name="code">検索するコード値</param>
		/// <returns>探しているコードのCodeNameクラス</returns>
		public CodeName GetCodeName(string code)
		{
			if(Contains(code))
			{
				return codenameTable[code] as CodeName;
			}
			return null;
		}
		/// <summary>
		/// テーブルから参照したいコード名を探して文字列にして返します。
		/// </summary>
		/// <param name="code">検索するコード値</param>
		/// <returns>探しているコードの名称</returns>
		public string GetName(string code)
		{
			if(Contains(code))
			{
				// GetCodeName cannot return null here because Contains was checked first; an
				// unknown code yields an empty string rather than null.
				return GetCodeName(code).Name;
			}
			return "";
		}
		/// <summary>
		/// 列挙子を返します。
		/// </summary>
		/// <returns>リスト</returns>
		public IEnumerator GetEnumerator()
		{
			return codenameList.GetEnumerator();
		}
	}
}
