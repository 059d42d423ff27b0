/*
 * Exports customer records to a CSV file by building a list of SQL select expressions from the
 * configured columns, having the DAO produce a gzip-compressed encrypted export at a temporary
 * path, then unpacking and decrypting it under a title line. The constructor fixes the temporary
 * paths and loads the column configuration. Export then calls GetSqlFieldList, which maps each
 * column through GetSqlField and, for coded columns, GetHiddenCodeSqlField. Both the hidden-code
 * check and the extra active-kind column depend on the user's export settings read at call time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Reflection;
using log4net;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using static Cloud.SalonFactory.Main.Exports.ExportForm;

namespace Cloud.SalonFactory.Main.Customers
{
	/// <summary>
	/// 顧客エクスポート用クラス
	/// </summary>
	public class CustomerExport : ExportBase, IExport
	{
		#region フィールド・定数

		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private const string TEMP_FILE_NAME = "exp_cst.csv";

		private const string TEMP_ENC_FILE_NAME = "exp_cst.csv.enc";

		private HashtableList conditionsList;

		private IList<string> orderList;

		#endregion

		public CustomerExport(IList<string> sqlFieldList, HashtableList conditionsList, IList<string> orderList, IList<string> receiveFieldList)
		{
			this.conditionsList = conditionsList;
			this.orderList = orderList;

			// Both temporary files live in a "work" folder under the application startup
			// directory, so the same paths are reused by every export run.
			tempFileName = Application.StartupPath + Path.DirectorySeparatorChar + "work" + Path.DirectorySeparatorChar + TEMP_FILE_NAME;
			tempEncodeFileName = Application.StartupPath + Path.DirectorySeparatorChar + "work" + Path.DirectorySeparatorChar + TEMP_ENC_FILE_NAME;

			// エクスポートする列のリストのObjectArray配列をInitializeMapFieldから取得しておく
			CustomerFieldList customerFieldList = new CustomerFieldList();
			// The field table has to be initialised before FieldTableList and GetConfigCols are
			// read on the next lines.
			customerFieldList.InitializeFieldTableList();
			// エクスポートする列名のMapを取得する
			fieldTableList = customerFieldList.FieldTableList;
			// 全列取得するようにしたため
			cols = customerFieldList.GetConfigCols();
		}

		#region IExport メンバ

		public Bitmap TitleIcon
		{
			get
			{
				return Properties.Resources.CustomerIcon;
			}
		}

		public string TitleName
		{
			get
			{
				return "顧客情報";
			}
		}

		public string FileName
		{
			get
			{
				return "顧客.csv";
			}
		}

		#endregion

		#region ExportBase

		public override bool IsContainsCode
		{
			get
			{
				return true;
			}
		}

		public override bool IsContainsActiveKind
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// The twelve columns listed here are exactly the cases that GetHiddenCodeSqlField maps to
		/// a code column. Adding a column to one switch without the other would give an empty
		/// select expression.
		/// </summary>
		protected override bool HasHiddenCode(String col)
		{
			switch (col)
			{
				case "Charge":
				case "Age":
				case "Work":
				case "Marriage":
				case "Hobby":
				case "Motive":
				case "Personality":
				case "Free1":
				case "Free2":
				case "Free3":
				case "Free4":
				case "Free5":
					return true;
				default:
					return false;
			}
		}

		#endregion

		/// <summary>
		/// エクスポート処理を実行する。
		/// </summary>
		/// <returns>True:成功、False:失敗(中断)</returns>
		public bool Export()
		{
			CustomerDao dao = CustomerDao.Create();

			String titleText = GetTitleText();
			IList<string> sqlFieldList = GetSqlFieldList();

			// The DAO writes the compressed download to this ".gz" path. It is then expanded into
			// tempEncodeFileName and deleted.
			string temp = tempEncodeFileName + ".gz";
			ExportInfo info = dao.ExportDownload(sqlFieldList, this.conditionsList, this.orderList, tempEncodeFileName + ".gz");

			// A null ExportInfo means the server-side export failed. In that case nothing has been
			// written locally yet.
			if (info == null)
			{
				logger.Debug("顧客CSVファイル出力に失敗しました。");
				return false;
			}

			TextUtil.ReadFromGzipFile(temp, tempEncodeFileName, FileMode.Create);
			logger.Debug("ファイルを解凍しました。");

			File.Delete(temp);

			//タイトルを先に記載
			TextUtil.NewWriteToFile(titleText + "\r\n", tempFileName);

			// 復号化してからファイルに書き出す
			bool isServerDecrypt = CryptoUtil.DecryptFile(tempEncodeFileName, FileMode.Append);
			// When decryption fails the method returns before the encrypted file is deleted and
			// before ExportUserDispose is called.
			if (false == isServerDecrypt)
			{
				return false;
			}

			// 暗号化ファイルを削除
			File.Delete(tempEncodeFileName);
			// The server-side export resources are released only after the local file has been
			// fully produced.
			dao.ExportUserDispose(info);
			return true;
		}

		/// <summary>
		/// エクスポートパラメータを取得する。
		/// </summary>
		/// <returns></returns>
		private IList<string> GetSqlFieldList()
		{
			IList<string> sqlFieldList = new List<string>();

			// Columns keep the configured order, and any key missing from fieldTableList is
			// skipped. For example, with cols ["CCode","Age"] and WithCode on, the result is
			// "CST.CustomerCode", "CST.AgeCode", then the escaped "Age.AgeShortName".
			foreach (string col in cols)
			{
				if (fieldTableList.ContainsKey(col))
				{
					// The code column is added directly before its display column, so the output
					// pairs each code with its label.
					if (IsContainsCode && HasHiddenCode(col))
					{
						if (ResourceManager.UserConfig.Export.WithCode)
						{
							sqlFieldList.Add(GetHiddenCodeSqlField(col));
						}
					}

					sqlFieldList.Add(GetSqlField(col));
				}
			}

			// The active-kind column is always placed last, after every configured column.
			if (IsContainsActiveKind)
			{
				if (ResourceManager.UserConfig.Export.WithActiveKind)
				{
					sqlFieldList.Add(GetSqlField("Act"));
				}
			}
			return sqlFieldList;
		}

		/// <summary>
		/// 仕様コードのSQLパラメータを取得する。
		/// </summary>
		private string GetHiddenCodeSqlField(string col)
		{
			// Maps each coded column to the raw code field on the CST table. Any other key yields
			// an empty string.
			switch (col)
			{
				case "Charge":
					return "CST.ChargeCode";
				case "Age":
					return "CST.AgeCode";
				case "Work":
					return "CST.WorkCode";
				case "Marriage":
					return "CST.MarriageCode";
				case "Hobby":
					return "CST.HobbyCode";
				case "Motive":
					return "CST.MotiveCode";
				case "Personality":
					return "CST.PersonalityCode";
				case "Free1":
					return "CST.Free1Code";
				case "Free2":
					return "CST.Free2Code";
				case "Free3":
					return "CST.Free3Code";
				case "Free4":
					return "CST.Free4Code";
				case "Free5":
					return "CST.Free5Code";
				default:
					return "";
			}
		}

		/// <summary>
		/// 指定列のSQLパラメータを取得する。
		/// </summary>
		private string GetSqlField(string col)
		{
			// Each column key becomes one SQL select expression. Kind columns are rendered as CASE
			// expressions that turn stored kinds into display names, falling back to '？'. The
			// expressions rely on aliases such as CST, ITD, EMP and SLPS, so they only work inside
			// a query that defines them. Unknown keys return an empty string.
			switch (col)
			{
				case "MCode":
					return "CST.MemberCode";
				case "Name":
					return GetName("CST.NameS", "CST.NameF");
				case "CstReg":
					return "(CASE CST.CustomerRegKind" +
						GetWhenThen(CustomerRegKind.Temp.Kind, CustomerRegKind.Temp.Name) +
						GetWhenThen(CustomerRegKind.Normal.Kind, CustomerRegKind.Normal.Name) +
						" ELSE '？' END)";
				case "CCode":
					return "CST.CustomerCode";
				case "Kana":
					return GetName("CST.KanaNameS", "CST.KanaNameF");
				case "Sex":
					return "(CASE CST.SexKind" +
						GetWhenThen(SexKind.Female.Kind, SexKind.Female.Name) +
						GetWhenThen(SexKind.Male.Kind, SexKind.Male.Name) +
						GetWhenThen(SexKind.Unknown.Kind, SexKind.Unknown.Name) +
						" ELSE '？' END)";
				case "Birth":
					return GetMultiDate("CST.BirthYear", "CST.BirthMonth", "CST.BirthDay", "CST.BirthKind");
				case "DMEmail":
					return "(CASE CST.DMEmailKind" +
						GetWhenThen(DMSendKind.Able.Kind, DMSendKind.Able.Name) +
						GetWhenThen(DMSendKind.Disable.Kind, DMSendKind.Disable.Name) +
						" ELSE '？' END)";
				case "DMPost":
					return "(CASE CST.DMPostKind" +
						GetWhenThen(DMSendKind.Able.Kind, DMSendKind.Able.Name) +
						GetWhenThen(DMSendKind.Disable.Kind, DMSendKind.Disable.Name) +
						" ELSE '？' END)";
				case "Attention":
					return "(CASE CST.AttentionKind" +
						GetWhenThen(AttentionKind.Attention.Kind, AttentionKind.Attention.Name) +
						GetWhenThen(AttentionKind.Normal.Kind, AttentionKind.Normal.Name) +
						" ELSE '？' END)";
				case "Remark":
					return GetRemark("CST.Remark");
				case "Act":
					return "(CASE CST.ActiveKind" +
						GetWhenThen(ActiveKind.Deactive.Kind, ActiveKind.Deactive.Name) +
						GetWhenThen(ActiveKind.Active.Kind, ActiveKind.Active.Name) +
						" ELSE '？' END)";
				case "AddNo":
 					// TRIM removes the joining hyphen when one half is empty. For example, H "123"
 					// and L "" give "123-", which becomes "123".
 					return "TRIM('-' FROM CONCAT(CST.AddressNumberH, '-', CST.AddressNumberL))";
				case "Add":
					return "CONCAT((CASE CST.AddressKind" + GetAddressWhenThen() + " ELSE '？' END), CST.AddressName1, CST.AddressName2, CST.AddressName3, CST.AddressName4)";
				case "Tel":
					return GetTel("CST.Tel1", "CST.Tel2", "CST.Tel3");
				case "Cel":
					return GetTel("CST.Cellular1", "CST.Cellular2", "CST.Cellular3");
				case "Email":
					return GetMail("CST.EmailUser", "CST.EmailServer");
				case "IntroCode":
					// The introducer code column shows either the customer code or the member
					// code, depending on the UseMemberCode setting.
					if (!ResourceManager.UserConfig.Customer.UseMemberCode)
					{
						return NullEsc("ITD.CustomerCode");
					}
					else
					{
						return NullEsc("ITD.MemberCode");
					}
				case "IntroName":
					return NullEsc(GetName("ITD.NameS", "ITD.NameF"));
				case "IntroKana":
					return NullEsc(GetName("ITD.KanaNameS", "ITD.KanaNameF"));
				case "Charge":
					return NullEsc(GetName("EMP.NameS", "EMP.NameF"));
				case "Age":
					return NullEsc("Age.AgeShortName");
				case "Work":
					return NullEsc("Work.WorkShortName");
				case "Marriage":
					return NullEsc("Marriage.MarriageShortName");
				case "Hobby":
					return NullEsc("Hobby.HobbyShortName");
				case "Motive":
					return NullEsc("Motive.MotiveShortName");
				case "Personality":
					return NullEsc("Personality.PersonalityShortName");
				case "Free1":
					return NullEsc("Free1.Free1ShortName");
				case "Free2":
					return NullEsc("Free2.Free2ShortName");
				case "Free3":
					return NullEsc("Free3.Free3ShortName");
				case "Free4":
					return NullEsc("Free4.Free4ShortName");
				case "Free5":
					return NullEsc("Free5.Free5ShortName");
				case "InCount":
					// A customer with no sales rows still exports 0 for both the count and the
					// amount.
					return "IFNULL(SLPS.SLP_COUNT,0)";
				case "Amount":
					return "IFNULL(SLPS.SLP_AMOUNT,0)";
				case "FInBsDate":
					return NullEsc(GetDate("SLPS.SLP_MIN_INDATE"));
				case "LInBsDate":
					return NullEsc(GetDate("SLPS.SLP_MAX_INDATE"));
				default:
					return "";
			}
		}

		/// <summary>
		/// Builds one " WHEN 'key' THEN 'value'" clause per address kind, in the order
		/// GetAllAddressKinds returns them. The result goes into the CASE for the "Add" column.
		/// </summary>
		private string GetAddressWhenThen()
		{
			string result = "";
			foreach (DictionaryEntry entry in AddressKind.GetAllAddressKinds())
			{
				result += " WHEN '" + entry.Key + "' THEN '" + entry.Value + "'";
			}
			return result;
		}

	}

}
