/*
 * Exports every staff record to a CSV file in the work folder under the program's startup path.
 * The constructor takes the field table and the configured columns from one EmployeeFieldList.
 * Export fetches the full staff list and stops with false if the data access object reports an
 * error. Otherwise it truncates the file, writes the title line, then appends each employee's line
 * after a CRLF, skipping any line that comes back null. GetData is the per-column override that
 * turns one employee into display strings.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;

using log4net;

using Resources = Cloud.SalonFactory.Main.Properties.Resources;
using static Cloud.SalonFactory.Main.Exports.ExportForm;

namespace Cloud.SalonFactory.Main.Employees
{
	/// <summary>
	/// EmployeeExport の概要の説明です。
	/// </summary>
	public class EmployeeExport : ExportBase, IExport
	{
		// テンポラリファイル名
		private const string TEMP_FILE_NAME = "exp_emp.csv";

		// ロガー
		private static readonly ILog logger =
			LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


		/// <summary>
		/// 新規インスタンス
		/// </summary>
		public EmployeeExport()
		{
			// The same fixed path is used on every run, and Export truncates it before writing, so
			// each export replaces the last one.
			this.tempFileName = System.Windows.Forms.Application.StartupPath + @"\work\" + TEMP_FILE_NAME;	
			EmployeeFieldList employeeFieldList = new EmployeeFieldList();
			// This call comes before FieldTableList and GetConfigCols are read from the same
			// instance, so both come from the initialized table.
			employeeFieldList.InitializeFieldTableList();
			this.fieldTableList = employeeFieldList.FieldTableList;
			this.cols = employeeFieldList.GetConfigCols();
		}


		/// <summary>
		/// タイトルのアイコン
		/// </summary>
		public Bitmap TitleIcon
		{
			get
			{
				return Resources.EmployeeIcon;
			}
		}


		/// <summary>
		/// タイトル名
		/// </summary>
		public string TitleName
		{
			get
			{
				return "スタッフ";
			}
		}


		/// <summary>
		/// ファイル名
		/// </summary>
		public string FileName
		{
			get
			{
				return "スタッフ.csv";
			}
		}


		/// <summary>
		/// コードを含んでいるか
		/// </summary>
		public override bool IsContainsCode
		{
			get
			{
				// False means staff columns have no hidden code fields added beside them.
				return false;
			}
		}


		/// <summary>
		/// 有効区分を含んでいるか
		/// </summary>
		public override bool IsContainsActiveKind
		{
			get
			{
				// True lets the "Act" column (active kind) be part of the output; GetData handles
				// it in its last case.
				return true;
			}
		}


		/// <summary>
		/// データ文字列の生成
		/// </summary>
		/// <param name="col">出力用列情報の二次元リストに入った、設定済みの列一覧の値</param>
		/// <param name="dto">スタッフ情報</param>
		/// <returns>取り出した文字列</returns>
		protected override string GetData(string col, IDto dto)
		{
			// The dto must be an Employee. With any other type the cast yields null and the first
			// member access throws.
			Employee employee = dto as Employee;
			switch(col)
			{
				//スタッフコード
				case "ECode" :
					return employee.EmployeeCode;
				// スタッフ区分名
				case "EmpKind" :
					return employee.EmployeeKind.Name;
				// 表示名
				case "Name" :
					return employee.Name.ToString();
				// 表示フリガナ
				case "Kana" :
					return employee.KanaName.ToString();
				// 性別
				case "Sex" :
					return employee.SexKind.Name;
				// 生年月日
				case "Birth" :
					return DateUtil.ParseDateString(employee.Birthday);
				// 年齢
				case "Age" :
					return DateUtil.GetAgeString(employee.Birthday);
				// 郵便番号
				case "AddNo" :
					return employee.Address.Number.ToString();
				// 住所
				case "Add" :
					return employee.Address.GetMiddleAddressName();
				// 電話番号
				case "Tel" :
					return employee.Tel.ToString();
				// 携帯番号
				case "Cel" :
					return employee.Cellular.ToString();
				// メールアドレス
				case "Email" :
					return employee.Mail.ToString();
				// 指名区分のマーク
				case "Designate" :
					return employee.DesignateKind.Mark;
				// 予約可数
				case "RsvPossible" :
					// The count gets a unit suffix; for example, 3 becomes "3件".
					return employee.ReservePossibleNumber + "件";
				// 入社日
				case "Enter" :
					return DateUtil.ParseDateString(employee.EnterDate);
				// 出勤～退勤
				case "Work" :
					// The start and leave times are joined with " ～ " as they are, with no
					// reformatting.
					return employee.WorkTime + " ～ " + employee.LeaveTime;
				// 備考
				case "Remark" :
					return employee.Remark;
				// 有効区分名
				case "Act" :
					return employee.ActiveKind.Name;
			}
			// Any column key not listed above yields null.
			return null;
		}


		/// <summary>
		/// 外部リストとして出力する
		/// </summary>
		/// <returns>出力成功</returns>
		public bool Export()
		{
			// スタッフ情報のデータアクセスオブジェクトを作る	
			EmployeeDao dao = EmployeeDao.Create();
			// スタッフ情報をすべて取得する
			IList<Employee> emploeeList = dao.GetFullEmployeeList();
			
			// データアクセスオブジェクトがエラーだったら	
			if(dao.IsError())
			{
				// エラーが処理されなかったとき	
				if(!SalonFactoryFormBase.SearchError(dao))
				{
					// This generic message appears only when SearchError reports that it did not
					// handle the error itself. Either way the export returns false.
					SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
				}
				// 出力失敗の戻り値
				return false;
			}

			// テンポラリファイルに対して、空の文字列を書いて新規保存する。
			TextUtil.NewWriteToFile("", tempFileName);

			// テンポラリファイルにタイトル文字列を書き込む
			TextUtil.WriteToFile(GetTitleText(), tempFileName);

			// スタッフ情報に対して	
			foreach(Employee employee in emploeeList)
			{
				// スタッフ情報一行データ文字列を抜いて
				string lineData = GetDataText(employee);

				// スタッフ情報一行データ文字列が異常値じゃなかったら
				if(lineData != null)
				{
					// テンポラリファイルのおしりに改行と一行データを書き込む
					TextUtil.WriteToFile("\r\n" + lineData, tempFileName);
				}
			}
			// 外部リストとしての出力が終わったら
			return true;
		}
	}
}
