/*
 * Defines the columns of the per-menu analysis and stores the chosen columns in the MenuAnalyze
 * section of the user configuration. InitializeFieldTableList registers thirteen selectable
 * fields. GetConfigCols fills an empty stored list with the two defaults through SetConfigCols,
 * which keeps only keys found in the freshly rebuilt table. GetDefaultList and SetConfigCols each
 * rebuild the table before using it, so they do not depend on an earlier call.
 */
using System.Drawing;
using Cloud.SalonFactory.Main.Common;
using static Cloud.SalonFactory.Main.Common.FieldForm;
using Types = Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Analyzes
{
	/// <summary>
	/// メニュー別フィールドリストクラス
	/// </summary>
	public class MenuAnalyzeFieldList : FieldListBase, IFieldList
	{
		public Bitmap TitleIcon { get { return Properties.Resources.SlipIcon; } }

		/// <summary>
		/// フィールドテーブルリストを初期化
		/// </summary>
		public void InitializeFieldTableList()
		{
			// Default indexes run from 0 for TCount to 12 for RVPercent, in the order the fields
			// are added.
			int defaultIndex = 0;
			//ヘッダフィールド
			fieldTableList = new Types.HashtableList();
			FieldAdd(defaultIndex++, "TCount", "売上数");
			FieldAdd(defaultIndex++, "TPrice", "売上明細額");
			FieldAdd(defaultIndex++, "ShOfAll", "売上明細額シェア（全メニュー中）");
			FieldAdd(defaultIndex++, "ShOfKind", "売上明細額シェア（同区分中）");
			FieldAdd(defaultIndex++, "ShOfGroup", "売上明細額シェア（同分類中）");
			FieldAdd(defaultIndex++, "NCCount", "純購入顧客数");
			FieldAdd(defaultIndex++, "CNCount", "のべ購入顧客数（会員）");
			FieldAdd(defaultIndex++, "FVCount", "のべ購入顧客数（非会員）");
			FieldAdd(defaultIndex++, "NVCount", "新規購入顧客数");
			FieldAdd(defaultIndex++, "SVCount", "新規リピーター数");
			FieldAdd(defaultIndex++, "SVPercent", "新規リピーター率");
			FieldAdd(defaultIndex++, "RVCount", "リピーター数");
			FieldAdd(defaultIndex++, "RVPercent", "リピーター率");
		}

		private void FieldAdd(int defaultIndex, string key, string name)
		{
			fieldTableList.Add(key, new Field(defaultIndex, key, name));
		}

		/// <summary>
		/// 設定ファイルから列設定を返却する
		/// </summary>
		/// <returns>表示するフィールドリスト</returns>
		public virtual System.Collections.Generic.IList<string> GetConfigCols()
		{
			//表示列情報を設定ファイルから取得
			var cols = Client.Sys.ResourceManager.UserConfig.MenuAnalyze.Cols;
			// An empty stored list is filled with the defaults, and the result is then read back
			// from the configuration.
			if (cols == null || cols.Count == 0)	//フィールド情報あるか
			{
				Types.HashtableList retList = this.GetDefaultList();
				Field[] fields = new Field[retList.Count];
				retList.Values.CopyTo(fields, 0);
				//全フィールド取得してないから、デフォルトサイズ設定
				this.SetConfigCols(fields);
				cols = Client.Sys.ResourceManager.UserConfig.MenuAnalyze.Cols;
			}
			return cols;
		}

		/// <summary>
		/// 表示するフィールド列を設定ファイルに反映
		/// </summary>
		/// <param name="fields">表示するフィールドの配列</param>
		public virtual void SetConfigCols(Field[] fields)
		{
			this.InitializeFieldTableList();
			System.Collections.Generic.IList<string> cols = Client.Sys.ResourceManager.UserConfig.MenuAnalyze.Cols;
			// The stored list is cleared before it is refilled, so passing an empty array leaves
			// no columns stored.
			cols.Clear();
			foreach (Field item in fields)
			{
				// Keys that are not among the thirteen registered fields are dropped without
				// notice.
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
			// Only TCount and TPrice are defaults; the other eleven fields must be chosen
			// explicitly.
			defaultList.Add(fieldTableList.GetItem("TCount"));
			defaultList.Add(fieldTableList.GetItem("TPrice"));
			return defaultList;
		}
	}
}
