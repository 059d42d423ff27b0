/*
 * Defines the five columns of the reservation menu list: code, menu name, symbol, description and
 * treatment time. InitializeFieldTableList rebuilds the field table keyed by column key, giving
 * the columns default indexes 0 to 4 in that order. GetConfigCols and GetDefaultList return the
 * same five keys or fields in the same order.
 */
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using static Cloud.SalonFactory.Main.Common.FieldForm;
using Cloud.SalonFactory.Main.Properties;
using System.Collections.Generic;
using System.Drawing;

namespace Cloud.SalonFactory.Main.Reserves
{
	/// <summary>
	/// 「予約メニュー一覧」フォーム
	/// </summary>
	public class ReserveMenuFieldList : FieldListBase, IFieldList
	{
		public Bitmap TitleIcon { get { return Resources.ReserveIcon; } }

		public void InitializeFieldTableList()
		{
			int conter = 0;
			// A fresh table on every call means repeated initialization does not pile up duplicate
			// entries.
			fieldTableList = new HashtableList();
			//フィールド値登録
			FieldAdd(conter++, "RCode", "コード");
			FieldAdd(conter++, "Name", "メニュー名");
			FieldAdd(conter++, "Symbol", "記号");
			FieldAdd(conter++, "Remark", "説明");
			FieldAdd(conter++, "Minute", "施術時間");
		}

		protected void FieldAdd(int defaultIndex, string key, string name)
		{
			fieldTableList.Add(key, new Field(defaultIndex, key, name));
		}

		/// <summary>
		/// 設定ファイルに記述するカラム値リスト
		/// </summary>
		public IList<string> GetConfigCols()
		{
			// These keys must match those registered in InitializeFieldTableList.
			return new List<string>(new string[] { "RCode", "Name", "Symbol", "Remark", "Minute" });
		}


		public void SetConfigCols(Field[] fields)
		{
		}

		public HashtableList GetDefaultList()
		{
			// Rebuilding first ensures every GetItem below finds its field, even when the table
			// was never initialized before.
			InitializeFieldTableList();
			HashtableList defaultList = new HashtableList();	// 戻り値
			defaultList.Add(fieldTableList.GetItem("RCode"));
			defaultList.Add(fieldTableList.GetItem("Name"));
			defaultList.Add(fieldTableList.GetItem("Symbol"));
			defaultList.Add(fieldTableList.GetItem("Remark"));
			defaultList.Add(fieldTableList.GetItem("Minute"));
			return defaultList;
		}
	}
}
