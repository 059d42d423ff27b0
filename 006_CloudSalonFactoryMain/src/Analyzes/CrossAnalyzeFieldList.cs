/*
 * Defines the ten measures offered by the cross-tabulation screen and keeps the user's chosen
 * column keys in the user config. InitializeFieldTableList rebuilds the field table, and the other
 * methods call it or depend on it having been called first. GetConfigCols reads the saved key
 * list. When that list is empty, it writes the default pair through SetConfigCols and reads the
 * list again. GetFieldByCode maps two-letter screen codes onto the same table.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using static Cloud.SalonFactory.Main.Common.FieldForm;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Analyzes
{
	/// <summary>
	/// クロス集計画面
	/// </summary>
	public class CrossAnalyzeFieldList :
		FieldListBase,
		IFieldList
	{
		/// <summary>
		/// アイコンを取得します。
		/// </summary>
		public Bitmap TitleIcon
		{
			get { return Resources.SlipIcon; }
		}

		/// <summary>
		/// フィールドリストを作成します。
		/// </summary>
		public void InitializeFieldTableList()
		{
			// The i++ calls give each field its default order in the sequence written, from TPrice
			// at 0 to RCCount at 9.
			int i = 0;
			this.fieldTableList = new HashtableList();
			this.FieldAdd(i++, "TPrice"  , "売上額");
			this.FieldAdd(i++, "CNCount" , "来店顧客数");
			this.FieldAdd(i++, "NCCount" , "純顧客数");
			this.FieldAdd(i++, "NVCount" , "新規顧客数");
			this.FieldAdd(i++, "SVCount" , "新規再来顧客数");
			this.FieldAdd(i++, "RVCount" , "固定顧客数");
			this.FieldAdd(i++, "NFCount" , "新規フリー顧客数");
			this.FieldAdd(i++, "FVCount" , "フリー顧客数");
			this.FieldAdd(i++, "RECount" , "予約数");
			this.FieldAdd(i++, "RCCount" , "予約取消数");
		}

		/// <summary>
		/// フィールドリストに追加します。
		/// </summary>
		/// <param name="defaultIndex">デフォルト順</param>
		/// <param name="key">キー</param>
		/// <param name="name">名称</param>
		private void FieldAdd( int defaultIndex, string key, string name )
		{
			this.fieldTableList.Add( key, new Field( defaultIndex, key , name ) );
		}

		/// <summary>
		/// 項目を取得。
		/// </summary>
		/// <returns>コレクションクラスIList</returns>
		public IList<string> GetConfigCols()
		{
			// This is the same list object that SetConfigCols clears and refills, so the re-read
			// after defaulting sees the new keys.
			IList<string> ret = ResourceManager.UserConfig.CrossSlipAnalyze.Cols;
			if ( ret == null || ret.Count == 0 )
			{
				// 未設定の場合にはデフォルトを設定。
				HashtableList list = this.GetDefaultList();
				// The default HashtableList is turned into a Field array because SetConfigCols
				// takes an array.
				Field[] fields = new Field[list.Count];
				list.Values.CopyTo( fields, 0 );
				this.SetConfigCols( fields );
				//再取得
				ret = ResourceManager.UserConfig.CrossSlipAnalyze.Cols;
			}
			return ret;
		}

		/// <summary>
		/// 表示・非表示（キー）を設定。
		/// </summary>
		/// <param name="fields">表示するフィールドの配列</param>
		public void SetConfigCols(Field[] fields)
		{
			// The table is rebuilt first so the key check below tests against the full set of ten
			// measures.
			this.InitializeFieldTableList();
			IList<string> cols = ResourceManager.UserConfig.CrossSlipAnalyze.Cols;
			// The saved list is emptied in place rather than replaced, so anyone holding the same
			// list sees the new contents.
			cols.Clear();
			foreach ( Field field in fields)
			{
				// Keys not in the table are silently dropped. A key repeated in fields is added
				// each time it appears.
				if( this.FieldTableList.ContainsKey( field.Key ) )
				{
					cols.Add( field.Key );
				}
			}
		}

		/// <summary>
		/// リストを取得します。。
		/// （フィールド設定がなされていない場合の他、
		/// フィールドリセットボタンによる読み出しも含む。）
		/// </summary>
		/// <returns>リスト</returns>
		public HashtableList GetDefaultList()
		{
			// The table is rebuilt here so that calling this on its own, for example from a reset
			// button, still works.
			this.InitializeFieldTableList();
			HashtableList list = new HashtableList();
			// By default only sales (TPrice) and visiting customers (CNCount) are shown, in that
			// order.
			list.Add( this.fieldTableList.GetItem( "TPrice" ) );
			list.Add( this.fieldTableList.GetItem( "CNCount" ) );
			return list;
		}

		/// <summary>
		/// コードからFieldの取得。
		/// 画面の指標の英略（"SL", "CN" など）から、
		/// 対応するDBの項目（"TPrice", "CNCount" など）のFieldを返す。
		/// </summary>
		/// <param name="code">指標の英略</param>
		/// <returns>Field</returns>
		public Field GetFieldByCode(string code)
		{
			// This uses fieldTableList without rebuilding it, so InitializeFieldTableList or one
			// of the methods that calls it must have run first. For example, "NV" looks up
			// "NVCount" and returns the field created with index 3.
			switch( code )
			{
			case "SL":
				object entrySL = this.fieldTableList.GetValue( "TPrice" );
				return entrySL as Field;
			case "CN":
				object entryCN = this.fieldTableList.GetValue( "CNCount" );
				return entryCN as Field;
			case "NC":
				object entryNC = this.fieldTableList.GetValue( "NCCount" );
				return entryNC as Field;
			case "NV":
				object entryNV = this.fieldTableList.GetValue( "NVCount" );
				return entryNV as Field;
			case "SV":
				object entrySV = this.fieldTableList.GetValue( "SVCount" );
				return entrySV as Field;
			case "RV":
				object entryRV = this.fieldTableList.GetValue( "RVCount" );
				return entryRV as Field;
			case "NF":
				object entryNF = this.fieldTableList.GetValue( "NFCount" );
				return entryNF as Field;
			case "FV":
				object entryFV = this.fieldTableList.GetValue( "FVCount" );
				return entryFV as Field;
			case "RE":
				object entryRE = this.fieldTableList.GetValue( "RECount" );
				return entryRE as Field;
			case "RC":
				object entryRC = this.fieldTableList.GetValue( "RCCount" );
				return entryRC as Field;
			// Any code outside the ten listed, including null, returns null.
			default:
				return null;
			}
		}
	}
}
