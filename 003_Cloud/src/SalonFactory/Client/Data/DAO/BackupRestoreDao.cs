/*
 * Moves backup and restore files between this client and the first configured main server over
 * FTP, taking credentials and file details from database queries. BackupDownload reads the backup
 * details from query 29 and downloads the file to a local path. It accepts the file only when a
 * hash from CryptoUtil.GetMD5Hash matches the stored value. RestoreUpload registers the restore
 * through query 15, uploads the local file under an extended timeout, restores the default timeout
 * and then runs procedure 30. Each call resets the shared parameter list with InitializeParameter
 * before adding its own parameters, and failures are mostly reported as null, false or -1 rather
 * than thrown.
 */
using System;
using System.Reflection;
using log4net;
using Cloud.Commons;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Client.Data.DTO;
using System.Data;
using System.IO;
using System.Net;
using System.IO.Compression;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Client.Data.DAO
{
	/// <summary>
	/// バックアップ・リストア　データアクセスクラス
	/// </summary>
	public sealed class BackupRestoreDao : AbstractDaoBase
	{
		/// <summary>ロガー</summary>
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


		/// <summary>
		/// インスタンスを作成します。
		/// </summary>
		public static BackupRestoreDao Create()
		{
			// The constructor is private, so instances come only from this factory.
			return new BackupRestoreDao();
		}


		/// <summary>
		/// コンストラクタ
		/// </summary>
		private BackupRestoreDao()
		{
		}


		/// <summary>
		/// バックアップファイルの取得を行う
		/// </summary>
		public BackupInfo BackupDownload(string fileName)
		{
			// If the query returns no row, the fields below keep BackupInfo's defaults and the
			// download is still tried with them.
			BackupInfo info = new BackupInfo();
			this.InitializeParameter();
			IDataReader reader = this.GetReader(29);
			if (reader == null)
			{
				return null;
			}
			if (reader.Read())
			{
				// Only the first row is read.
				info.DatabaseVersion = reader["DatabaseVersion"].ToString();
				info.DatabaseDateTime = GetDateTime(reader, "DatabaseDateTime");
				info.FileKey = reader["FileKey"].ToString();
				info.HashValue = reader["HashValue"].ToString();
				info.FtpUser = reader["FtpUser"].ToString(); 
				info.FtpPass = reader["FtpPass"].ToString();
			}
			reader.Close();


			//Middleサーバにバックアップファイルの取得依頼を発行する。
			try 
			{
				//ファイル取得
				WebClient request = new WebClient();
				request.Credentials = new NetworkCredential(info.FtpUser, info.FtpPass);
				request.DownloadFile(
					"ftp://" + Cloud.SalonFactory.Client.Sys.ResourceManager.ClientConfigs.NewworkSettings.MainServers[0].Host + "/"
					+ info.FileTag + Cloud.SalonFactory.Client.Sys.ResourceManager.Shop.Code
					+ "_" + info.FileKey + "_"+ info.DatabaseVersion + info.FileExtension
					, fileName);
				request.Dispose();

				//ハッシュ値の判定
				StreamReader sr = new StreamReader(fileName, EncodingKind.ShiftJIS.GetEncoding());
				string data = "";
				if (sr.Peek() > -1)
				{
					data = sr.ReadToEnd();
				}
				sr.Close();

				string hashVal = CryptoUtil.GetMD5Hash(data);
				if (hashVal != info.HashValue)
				{
					logger.Error("ハッシュ値が一致しませんでした。：" + hashVal);
					// On a mismatch the downloaded file stays at fileName, and the caller only
					// sees null.
					return null;
				}
			}
			catch(Exception ex) 
			{
				// Any failure in the download, the read or the hash ends here, with details logged
				// at Debug level and a short message at Error level.
				logger.Debug(ex);
				logger.Error("バックアップファイルの取得に失敗。");
				return null;
			}

			return info;
		}


		/// <summary>
		/// バックアップユーザの削除
		/// </summary>
		public bool BackupUserDispose(BackupInfo backupInfo)
		{
			// Sends all five backup fields to query 23; success means only that a reader came
			// back, and no row is read from it.
			this.InitializeParameter();
			this.AddParameter("?DatabaseVersion", backupInfo.DatabaseVersion);
			this.AddParameter("?FileKey", backupInfo.FileKey);
			this.AddParameter("?HashValue", backupInfo.HashValue);
			this.AddParameter("?FtpUser", backupInfo.FtpUser);
			this.AddParameter("?FtpPass", backupInfo.FtpPass);
			IDataReader reader = this.GetReader(23);
			if (reader == null)
			{
				return false;
			}
			return true;
		}


		/// <summary>
		/// リストアファイルの送信 
		/// </summary>
		public RestoreInfo RestoreUpload(string fileName, string fileKey, string hashValue)
		{
			//リストアレコードを作成するストアド実行
			long i = 0;		
			this.InitializeParameter();
			// HistoryNumber is always sent as "0".
			this.AddParameter("?HistoryNumber", i.ToString());
			this.AddParameter("?HashValue", hashValue);
			this.AddParameter("?FileKey", fileKey);
			IDataReader reader = this.GetReader(15);
			if (reader == null)
			{
				return null;
			}
			// If no row comes back, FtpUser and FtpPass keep RestoreInfo's defaults and the upload
			// is still tried.
			RestoreInfo info = new RestoreInfo();
			if (reader.Read())
			{
				info.FtpUser = reader["FtpUser"].ToString(); 
				info.FtpPass = reader["FtpPass"].ToString();
			}
			reader.Close();

			//Middleサーバへファイル送信
			try 
			{
				//ファイルアップロードタイムアウト延長
				this.SetMiddleTimeout();

				WebClient request = new WebClient();
				request.Credentials = new NetworkCredential(info.FtpUser, info.FtpPass);
				// Unlike the download name, this one carries no database version: FileTag + shop
				// code + "_" + fileKey + FileExtension.
				request.UploadFile(
					"ftp://" + Cloud.SalonFactory.Client.Sys.ResourceManager.ClientConfigs.NewworkSettings.MainServers[0].Host + "/"
					+ info.FileTag + Cloud.SalonFactory.Client.Sys.ResourceManager.Shop.Code
					+ "_" + fileKey + info.FileExtension
					, fileName);
				request.Dispose();
			}
			catch (Exception ex)
			{
				//タイムアウトをもとに戻す
				this.SetDefaultTimeOut();

				logger.Debug(ex);
				logger.Error("リストアファイルの送信に失敗。");
				return null;
			}

			//タイムアウトをもとに戻す
			this.SetDefaultTimeOut();

			// Procedure 30 runs only after a successful upload, since each failure above returns
			// first; as with every call here, the parameters are reset before it.
			this.InitializeParameter();
			this.AddParameter("?HashValue", hashValue);
			this.AddParameter("?FileKey", fileKey);
			this.ExecuteProcedure(30);

			return info;
		}


		/// <summary>
		/// Returns S_COUNT from the first row of query "HSES000010", or -1 when there is no reader
		/// or no row; a non-numeric value makes int.Parse throw.
		/// </summary>
		public int GetSessionCount()
		{
			this.InitializeParameter();
			IDataReader reader = this.GetReader("HSES000010");
			if (reader == null)
			{
				return -1;
			}
			int count = -1;
			if (reader.Read())
			{
				count = int.Parse(reader["S_COUNT"].ToString());
			}
			reader.Close();
			return count;
		}



	}
}
