/*
 * Exports register check history to a CSV file with a title line. The constructor sets the work
 * file paths and loads the field table and configured columns from RegisterCheckFieldList.
 * GetSqlFieldList turns each configured column into SQL expressions through GetSqlField and
 * GetHiddenCodeSqlField. Export then downloads a gzip through RegisterCheckDao, expands it into
 * the encrypted file, and writes the title to the plain file. It decrypts in Append mode, deletes
 * the intermediate files, and calls ExportUserDispose.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using log4net;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Main.Properties;
using static Cloud.SalonFactory.Main.Exports.ExportForm;

namespace Cloud.SalonFactory.Main.Slips
{
	public class RegisterCheckExport : ExportBase, IExport
	{
		/// <summary>Logger</summary>
		private static readonly ILog logger = LogManager.GetLogger(
			MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// The gzip name is derived in Export by appending ".gz" to the encrypted file's path.
		/// </summary>
		private const string TEMP_FILE_NAME = @"exp_rgc.csv";
		private const string TEMP_ENC_FILE_NAME = @"exp_rgc.csv.enc";

		/// <summary>
		/// Passed unchanged to ExportDownload.
		/// </summary>
		private IList<string>[] conditionsList;
		private IList<string> orderList;

		public RegisterCheckExport(
			IList<string> sqlFieldList,
			IList<string>[] conditionsList,
			IList<string> orderList,
			IList<string> receiveFieldList)
		{
			this.conditionsList = conditionsList;
			this.orderList = orderList;

			this.tempFileName = Application.StartupPath + @"\work\" + TEMP_FILE_NAME;
			this.tempEncodeFileName = Application.StartupPath + @"\work\" + TEMP_ENC_FILE_NAME;

			// InitializeFieldTableList runs before FieldTableList is read; cols decides which
			// columns are exported and in what order.
			RegisterCheckFieldList l = new RegisterCheckFieldList();
			l.InitializeFieldTableList();
			this.fieldTableList = l.FieldTableList;
			this.cols = l.GetConfigCols();
		}

		#region IExport メンバ

		public Bitmap TitleIcon
		{
			get
			{
				return Resources.SlipIcon;
			}
		}

		public string TitleName
		{
			get
			{
				return "レジ確認履歴";
			}
		}

		public string FileName
		{
			get
			{
				return "レジ確認履歴.csv";
			}
		}

		#endregion

		#region ExportBase メンバ

		/// <summary>
		/// True lets GetSqlFieldList put code columns ahead of employee names when the user config
		/// asks for codes.
		/// </summary>
		public override bool IsContainsCode
		{
			get
			{
				return true; // コードを持たせる
			}
		}

		/// <summary>
		/// False keeps the Act column out whatever the user's WithActiveKind setting.
		/// </summary>
		public override bool IsContainsActiveKind
		{
			get
			{
				return false; // 無効区分は含めない
			}
		}

		/// <summary>
		/// Only the two employee columns have a code column.
		/// </summary>
		protected override bool HasHiddenCode(string col)
		{
			switch (col)
			{
				case "PEmployee":
					return true;
				case "Employee":
					return true;
				default:
					return false;
			}
		}

		#endregion

		/// <summary>メイン処理です。</summary>
		/// <returns>成功可否</returns>
		public bool Export()
		{
			RegisterCheckDao dao
				= RegisterCheckDao.Create();

			string textTitle = GetTitleText();
			IList<string> sqlFieldList
				= this.GetSqlFieldList();
			string tempGzipFileName
				= this.tempEncodeFileName + ".gz";

			// A null result means the download failed, and nothing is expanded or written.
			ExportInfo info = dao.ExportDownload(sqlFieldList, conditionsList, orderList, tempGzipFileName);
			if (null == info)
			{
				logger.Debug("レジ確認履歴CSVファイル出力に失敗しました。");
				return false;
			}

			// The gzip file is expanded into a new encoded file in Create mode, and the gzip file is
			// then removed.
			TextUtil.ReadFromGzipFile(tempGzipFileName, this.tempEncodeFileName, FileMode.Create);
			logger.Debug("ファイルを解凍しました。");
			File.Delete(tempGzipFileName);

			// The title line is written before DecryptFile runs in Append mode, so the header
			// comes first.
			TextUtil.NewWriteToFile(textTitle + "\r\n", this.tempFileName);

            bool isComplete = CryptoUtil.DecryptFile(this.tempEncodeFileName, FileMode.Append);

            if (!isComplete)
            {
                return false;
            }
			// The encrypted file is deleted only after decryption succeeds.
			File.Delete(tempEncodeFileName);
			
			dao.ExportUserDispose(info);
			return true;
		}

		/// <summary>
		/// For example, cols of PDate, PEmployee and PMoney with WithCode on give four entries: the
		/// prepare date-time expression, REC.PreEmployeeCode, the name expression and
		/// REC.PrepareMoney. Columns missing from fieldTableList are skipped.
		/// </summary>
		private IList<string> GetSqlFieldList()
		{
			IList<string> resultList = new List<string>();
			const string actColName = @"Act";
			foreach (string h in this.cols)
			{
				if (this.fieldTableList.ContainsKey(h))
				{
					if (this.IsContainsCode
						&& this.HasHiddenCode(h)
						&& ResourceManager.UserConfig.Export.WithCode)
					{ // コードの場合
						resultList.Add(this.GetHiddenCodeSqlField(h));
					}
					resultList.Add(this.GetSqlField(h));
				}
			}
			if (this.IsContainsActiveKind
				&& ResourceManager.UserConfig.Export.WithActiveKind)
			{ // 無効区分を出力対象とみなす
				resultList.Add(this.GetSqlField(actColName));
			}
			return resultList;
		}

		/// <summary>
		/// Only called for columns where HasHiddenCode is true, so the code column matches the
		/// employee being named.
		/// </summary>
		private string GetHiddenCodeSqlField(string col)
		{
			switch (col)
			{
				case "PEmployee":
					return "REC.PreEmployeeCode";
				case "Employee":
					return "REC.ConfirmEmployeeCode";
				default:
					return "";
			}
		}
		/// <summary>
		/// Maps a column key to a SQL expression over the REC, P_EMP and C_EMP aliases; unknown
		/// keys give an empty string.
		/// </summary>
		private string GetSqlField(string col)
		{
			switch (col)
			{
				case "Range":
					return this.GetSpan( // 期間
						this.GetDateTime(@"REC.CheckStartDate", @"REC.CheckStartTime"),
						this.GetDateTime(@"REC.CheckEndDate", @"REC.CheckEndTime"));

				case "Status":
						// The CASE turns each known status kind into its name; any other value is
						// shown as '？'.
						return "(CASE CheckStatusKind"
							+ this.GetWhenThen(
								Cloud.SalonFactory.Common.Types.CheckStatusKind.Checked.Kind,
								Cloud.SalonFactory.Common.Types.CheckStatusKind.Checked.Name)
							+ this.GetWhenThen(
								Cloud.SalonFactory.Common.Types.CheckStatusKind.NoCheck.Kind,
								Cloud.SalonFactory.Common.Types.CheckStatusKind.NoCheck.Name)
							+ " ELSE '？' END)"; // 状態

				case "PDate":
					return this.GetDateTime(@"REC.PrepareDatetime", @"REC.PrepareTime"); // 準備日時
				case "PEmployee":
					// The name is built from two name columns and passed through NullEsc.
					return this.NullEsc(this.GetName(@"P_EMP.NameS", @"P_EMP.NameF")); // 準備担当者
				case "PMoney":
					return "REC.PrepareMoney"; // 準備金額

				case "CDate":
					return this.GetDateTime(@"REC.ConfirmDate", @"REC.ConfirmTime"); // 確認日時
				case "Employee":
					return this.NullEsc(this.GetName(@"C_EMP.NameS", @"C_EMP.NameF")); // 確認担当者
				case "RMoney":
					return "REC.RegisterMoney"; // レジ結果

				case "Difference":
					return "REC.DifferenceMoney"; // 過不足金額
				case "Reason":
					return this.GetRemark("REC.Reason"); // 過不足の状況

				default:
					return "";
			}
		}
	}
}
