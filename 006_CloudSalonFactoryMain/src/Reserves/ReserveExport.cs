using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Cloud.SalonFactory.Main.Properties;
using static Cloud.SalonFactory.Main.Exports.ExportForm;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;

using log4net;

namespace Cloud.SalonFactory.Main.Reserves
{
	/// <summary>
	/// ReserveExport の概要の説明です。
	/// </summary>
	public class ReserveExport : ExportBase, IExport
	{
		// テンポラリファイル名
		private const string TEMP_FILE_NAME = "exp_rsv.csv";
		// エンコードファイル名
		private const string TEMP_ENC_FILE_NAME = "exp_rsv.csv.enc";

		// Excel、CSV、外部リストとしての抽出条件一覧
		private IList<string>[] conditionsList;
		// 予約書出順一覧
		private IList<string> orderList;

		// ロガー
		private static readonly ILog logger =
			LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		
		/// <summary>
		/// 新規インスタンス
		/// </summary>
		public ReserveExport(
			IList<string> sqlFieldList,  //予約情報の列の配列
			IList<string>[] conditionsList,  // Excel、CSV、外部リストとしての抽出条件一覧
			IList<string> orderList,  // 予約書出順一覧
			IList<string> receiveFieldList)  // 受けから送られてきた予約情報の配列
		{
			// Excel、CSV、外部リストとしての抽出条件一覧	
			this.conditionsList = conditionsList;

			// 予約書出順一覧	
			this.orderList = orderList;

			// テンポラリファイル、実行フォルダに work\\exp_rsv.csv	
			this.tempFileName = Application.StartupPath + @"\work\" + TEMP_FILE_NAME;

			// 実行フォルダに work\\exp_rsv.csv.enc	
			this.tempEncodeFileName = Application.StartupPath + @"\work\" + TEMP_ENC_FILE_NAME;

			// 予約情報の列一覧を作る	
			ReserveFieldList reserveFieldList = new ReserveFieldList();
			// フィールドと表の二次元リストを作成する	
			reserveFieldList.InitializeFieldTableList();
			// 出力用列情報の二次元リスト	
			this.fieldTableList = reserveFieldList.FieldTableList;
			// 設定済みの列一覧	
			this.cols = reserveFieldList.GetConfigCols();
		}


		/// <summary>
		/// タイトルのアイコン
		/// </summary>
		public Bitmap TitleIcon
		{
			get
			{
				return Resources.ReserveIcon;
			}
		}


		/// <summary>
		/// タイトル名
		/// </summary>
		public string TitleName
		{
			get
			{
				return "予約情報";
			}
		}


		/// <summary>
		/// ファイル名
		/// </summary>
		public string FileName
		{
			get
			{
				return "予約.csv";
			}
		}


		/// <summary>
		/// コードを含んでいるか
		/// </summary>
		public override bool IsContainsCode
		{
			get
			{
				return true;
			}
		}


		/// <summary>
		/// 有効区分を含んでいるか
		/// </summary>
		public override bool IsContainsActiveKind
		{
			get
			{
				return false;
			}
		}


		/// <summary>
		/// 非表示項目としてのコードを所有しているか
		/// </summary>
		/// <param name="col">一から出力用列情報の二次元リストに入った、設定済みの列一覧の値</param>
		/// <returns></returns>
		protected override bool HasHiddenCode(string col)
		{
			switch(col)
			{
					// 顧客名
				case "CName" :
					// 顧客コードを持っている
					return true;
					// スタッフ名	
				case "Employee" :
					// スタッフコードを持っている	
					return true;
				default :
					return false;
			}
		}


		/// <summary>
		/// 外部リストとして出力する
		/// </summary>
		/// <returns>出力成功</returns>
		public bool Export()
		{
			// 予約データアクセスオブジェクトを作る	
			ReserveDao dao = ReserveDao.Create();
			// タイトル文字列を取得する	
			string titleText = GetTitleText();

			// sqlで使用するフィールド情報を抽出して、配列に入れる	
			IList<string> sqlFieldList = GetSqlFieldList();

			// ダウンロードするGZip圧縮ファイル、実行フォルダに work\\exp_rsv.csv.enc.gz	
			string tempDownloadFileName = tempEncodeFileName + ".gz";

			// 予約の外部リスト出力を要求して
			ExportInfo exportInfo = dao.ExportDownload(
			  	sqlFieldList,  // sqlで使用するフィールド情報の配列
				conditionsList,  // Excel、CSV、外部リストとしての抽出条件一覧
				orderList,  // 予約書出順一覧
				tempDownloadFileName);  // ダウンロードするテンポラリファイル

			// 出力情報がなかったら	
			if(exportInfo == null)
			{
				// A null result from the server request means the export failed; temporary files
				// are left as they are.
				logger.Debug("予約CSVファイル出力に失敗しました。");
				return false;
			}

			// 前回の実行で残ったエンコードファイルを消す
			File.Delete(tempEncodeFileName);
			// 実行フォルダに exp_rsv.csv.enc.gz を解凍して、実行フォルダに exp_rsv.csv.enc
			TextUtil.ReadFromGzipFile(tempDownloadFileName, tempEncodeFileName, FileMode.Append);
			// The file is unpacked in Append mode, so any .enc file left from an earlier run is
			// deleted beforehand.
			logger.Debug("ファイルを解凍しました。");
			// The title is written to a new file before decrypting, because the decrypted rows are
			// appended after it.
			File.Delete(tempDownloadFileName);

			// 実行フォルダに work\\exp_rsv.csv を作成して、タイトル文字列を書き込む
			TextUtil.NewWriteToFile(titleText + "\r\n", tempFileName);

			// exp_rsv.csv.enc を復号する	
			bool isDecrypted = CryptoUtil.DecryptFile(tempEncodeFileName, FileMode.Append);
			// If decryption fails, the method returns before the server-side export is disposed
			// and before the .enc file is deleted.
			if(!isDecrypted) return false;

			// エンコードファイルを消して	
			File.Delete(tempEncodeFileName);
			// サーバ側の出力ファイルを破棄する
			dao.ExportUserDispose(exportInfo);

			// 外部リストとしての出力が終わったら	
			return true;
		}


		/// <summary>
		/// SQLで使用するフィールド情報の作成
		/// </summary>
		/// <returns>SQLで使用するフィールド情報の配列</returns>
		private IList<string> GetSqlFieldList()
		{
			// フィールド情報の配列を作成して
			IList<string> sqlFieldList = new List<string>();

			// 設定済みの列一覧の文字列ぐるぐる
			foreach(string col in cols)
			{
				// 出力用列情報の二次元リストに含まれていたら
				if(this.fieldTableList.ContainsKey(col))
				{
					// コードを含んでいるか	
					if(this.IsContainsCode)
					{
						// 非表示項目としてのコードを所有しているか
						if(HasHiddenCode(col))
						{
							// コード付きで出力する設定なら
							if(ResourceManager.UserConfig.Export.WithCode)
							{
								// 顧客コード、スタッフコード
								sqlFieldList.Add(GetHiddenCodeSqlField(col));
							}
						}
					}
					// 列のフィールド情報を追加する
					sqlFieldList.Add(GetSqlField(col));
				}
			}

			// 有効区分を含んでいるか
			if(this.IsContainsActiveKind)
			{
				// 有効区分付きで出力する設定なら
				if (ResourceManager.UserConfig.Export.WithActiveKind)
				{
					// 有効区分を取り出して	
					sqlFieldList.Add(GetSqlField("Act"));
				}
			}
			// 配列を返す	
			return sqlFieldList;
		}


		/// <summary>
		/// SQLで使用する非表示項目としてのコードを取り出す
		/// </summary>
		/// <param name="col">一から出力用列情報の二次元リストに入った、設定済みの列一覧の値</param>
		/// <returns>非表示項目としてのコードを登録したフィールド情報</returns>
		private string GetHiddenCodeSqlField(string col)
		{
			// 予約情報	
			switch(col)
			{
					// 顧客コード
				case "CName" :
					// An empty string is returned for columns with no hidden code; HasHiddenCode
					// limits calls to CName and Employee.
					return "RES.CustomerCode";
					// スタッフコード	
				case "Employee" :
					return "RES.EmployeeCode";
			}
			return "";
		}


		/// <summary>
		/// SQLで使用するフィールド情報を取り出す
		/// </summary>
		/// <param name="col">一から出力用列情報の二次元リストに入った、設定済みの列一覧の値</param>
		/// <returns>戻り値</returns>
		private string GetSqlField(string col)
		{
			
			switch(col)
			{
					// 予約番号
				case "RNumber" :
					return "RES.ReserveNumber";
					
					// 予約日	
				case "RDate" :
					return GetDate("RES.ReserveBusinessDate");
					
					// 予約時間（開始時刻～終了時刻）
				case "TimeSpan" :
					return GetSpan(GetTime("RES.StartTime"), GetTime("RES.EndTime"));
					
					// 顧客名（フリーならフリー顧客名、固定なら顧客情報の名前）	
				case "CName" :
					// Free customers take their name from the reservation and fixed customers from
					// the customer record; any other kind becomes a full-width question mark.
					return "(CASE RES.CustomerKind" +
						GetWhenThenNoQuote(CustomerKind.Free.Kind, GetName("RES.FreeCustomerNameS", "RES.FreeCustomerNameF")) +  
						GetWhenThenNoQuote(CustomerKind.Fix.Kind, GetName("CST.NameS", "CST.NameF")) +
						" ELSE '\uff1F' END)";  // CASEを閉じる

					// 顧客区分		
				case "CKind" :
					return "(CASE RES.CustomerKind" +
						// フリーの顧客区分名と、固定の顧客区分名
						GetWhenThen(CustomerKind.Free.Kind, CustomerKind.Free.Name) +
						GetWhenThen(CustomerKind.Fix.Kind, CustomerKind.Fix.Name) +
						// CASEを閉じる
						" ELSE '\uff1F' END)";

					// スタッフ名
				case "Employee" :
					return GetName("EMP.NameS", "EMP.NameF");

					// 入店区分
				case "IKind" :
					return "(CASE RES.InstateKind" +
						GetWhenThen(InstateKind.In.Kind, InstateKind.In.Name) +
						GetWhenThen(InstateKind.Cancel.Kind, InstateKind.Cancel.Name) +
						GetWhenThen(InstateKind.Reserving.Kind, InstateKind.Reserving.Name) +
						" ELSE '\uff1F' END)";

				default :
					return "";
			}
		}
	}
}
