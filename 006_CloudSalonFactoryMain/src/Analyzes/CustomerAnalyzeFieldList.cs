/*
 * Defines the columns of the customer visit analysis list and stores the user's chosen columns in
 * the ComingAnalyze section of the user configuration. InitializeFieldTableList rebuilds the table
 * of selectable fields. SetConfigCols and GetDefaultList both call it first, so they always check
 * keys against a fresh table. GetConfigCols returns the stored column keys. When the stored list
 * is empty, it writes the default set through SetConfigCols and then reads the configuration
 * again.
 */
using System.Drawing;
using Cloud.SalonFactory.Main.Common;
using static Cloud.SalonFactory.Main.Common.FieldForm;
using Types = Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Analyzes
{
	/// <summary>
	/// 来店履歴フィールドリストクラス
	/// </summary>
	public class CustomerAnalyzeFieldList : FieldListBase, IFieldList
	{
		/// <summary>列のキー（フィールドリストのキーと同じ）です。</summary>
		public const string COL_MCODE = "MCode";
		public const string COL_CCODE = "CCode";
		public const string COL_NAME = "Name";
		public const string COL_KANA = "Kana";
		public const string COL_SEX = "Sex";
		public const string COL_BIRTH = "Birth";
		public const string COL_LASTDATE = "LastDate";
		public const string COL_AGAINDATE = "AgainDate";
		public const string COL_AGAIN = "IsAgain";
		public const string COL_TOTALPRICE = "TotalPrice";
		public const string COL_AVERAGEPRICE = "AveragePrice";
		public const string COL_COMINGCOUNT = "ComingCount";
		/// <summary>
		/// The keys from Charge through Free5 are declared here but are not registered by
		/// InitializeFieldTableList, so SetConfigCols drops fields that carry them.
		/// </summary>
		public const string COL_CHARGE = "Charge";
		public const string COL_AGE = "Age";
		public const string COL_WORK = "Work";
		public const string COL_MARRIAGE = "Marriage";
		public const string COL_HOBBY = "Hobby";
		public const string COL_MOTIVE = "Motive";
		public const string COL_PERSONALITY = "Personality";
		public const string COL_FREE1 = "Free1";
		public const string COL_FREE2 = "Free2";
		public const string COL_FREE3 = "Free3";
		public const string COL_FREE4 = "Free4";
		public const string COL_FREE5 = "Free5";

		public Bitmap TitleIcon { get { return Properties.Resources.CustomerIcon; } }

		public void InitializeFieldTableList()
		{
			// A new table replaces the old one on each call, and each field gets a sequential
			// default index in the order added: 0 for MCode up to 11 for ComingCount.
			int defaultIndex = 0;
			//ヘッダフィールド
			fieldTableList = new Types.HashtableList();
			FieldAdd(defaultIndex++, "MCode", "会員コード");
			FieldAdd(defaultIndex++, "CCode", "システムコード");
			FieldAdd(defaultIndex++, "Name", "顧客名");
			FieldAdd(defaultIndex++, "Kana", "顧客名カナ");
			FieldAdd(defaultIndex++, "Sex", "性別");
			FieldAdd(defaultIndex++, "Birth", "生年月日");
			FieldAdd(defaultIndex++, "LastDate", "条件期間内最終来店日");
			FieldAdd(defaultIndex++, "AgainDate", "再来店日");
			FieldAdd(defaultIndex++, "IsAgain", "期間内再来店有無");
			FieldAdd(defaultIndex++, "TotalPrice", "総購入金額");
			FieldAdd(defaultIndex++, "AveragePrice", "平均購入金額");
			FieldAdd(defaultIndex++, "ComingCount", "来店回数");
		}

		private void FieldAdd(int defaultIndex, string key, string name)
		{
			// The key is stored both as the table key and inside the Field; later lookups through
			// GetItem and ContainsKey use it.
			fieldTableList.Add(key, new Field(defaultIndex, key, name));
		}

		/// <summary>
		/// 設定ファイルから列設定を返却する
		/// </summary>
		/// <returns>表示するフィールドリスト</returns>
		public System.Collections.Generic.IList<string> GetConfigCols()
		{
			//表示列情報を設定ファイルから取得
			var cols = Client.Sys.ResourceManager.UserConfig.ComingAnalyze.Cols;
			if (cols == null || cols.Count == 0)	//フィールド情報あるか
			{
				// The defaults are copied into an array because SetConfigCols takes Field[];
				// SetConfigCols also rebuilds the field table before filtering.
				Types.HashtableList retList = this.GetDefaultList();
				Field[] fields = new Field[retList.Count];
				retList.Values.CopyTo(fields, 0);
				//全フィールド取得してないから、デフォルトサイズ設定
				this.SetConfigCols(fields);
				// The list is read again after SetConfigCols, so the caller receives the list held
				// by the configuration.
				cols = Client.Sys.ResourceManager.UserConfig.ComingAnalyze.Cols;
			}
			return cols;
		}

		/// <summary>
		/// 表示するフィールド列を設定ファイルに反映
		/// </summary>
		/// <param name="fields">表示するフィールドの配列</param>
		public void SetConfigCols(Field[] fields)
		{
			this.InitializeFieldTableList();
			System.Collections.Generic.IList<string> cols = Client.Sys.ResourceManager.UserConfig.ComingAnalyze.Cols;
			// The list obtained from the configuration is cleared and then refilled, so passing an
			// empty array leaves no columns stored.
			cols.Clear();
			foreach (Field item in fields)
			{
				// Keys not found in the field table are skipped. The stored order follows the
				// fields array, and a key passed twice is stored twice.
				if (FieldTableList.ContainsKey(item.Key))
				{
					cols.Add(item.Key);
				}
			}
		}

		/// <summary>
		/// デフォルトフィールドを返します
		/// </summary>
		/// <returns>デフォルトフィールド</returns>
		public Types.HashtableList GetDefaultList()
		{
			this.InitializeFieldTableList();
			Types.HashtableList defaultList = new Types.HashtableList();
			// The defaults are all twelve registered fields, each looked up by key in the freshly
			// rebuilt table.
			defaultList.Add(fieldTableList.GetItem("MCode"));
			defaultList.Add(fieldTableList.GetItem("CCode"));
			defaultList.Add(fieldTableList.GetItem("Name"));
			defaultList.Add(fieldTableList.GetItem("Kana"));
			defaultList.Add(fieldTableList.GetItem("Sex"));
			defaultList.Add(fieldTableList.GetItem("Birth"));
			defaultList.Add(fieldTableList.GetItem("LastDate"));
			defaultList.Add(fieldTableList.GetItem("AgainDate"));
			defaultList.Add(fieldTableList.GetItem("IsAgain"));
			defaultList.Add(fieldTableList.GetItem("TotalPrice"));
			defaultList.Add(fieldTableList.GetItem("AveragePrice"));
			defaultList.Add(fieldTableList.GetItem("ComingCount"));
			return defaultList;
		}
	}
}
