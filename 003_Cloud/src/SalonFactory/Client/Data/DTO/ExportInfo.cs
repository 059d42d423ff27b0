

using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// エクスポート情報。
	/// </summary>
	public sealed class ExportInfo : IDto
	{
		/// <summary>
		/// ファイル拡張子
		/// </summary>
		private const string FILE_EXTENSION = ".csv.enc.gz";

		/// <summary>
		/// エクスポートの種類。
		/// </summary>
		private ExportKind exportKind = ExportKind.None;
		/// <summary>
		/// ファイルキー。
		/// </summary>
		private string fileKey = "";
		/// <summary>
		/// ハッシュ値。
		/// </summary>
		private string hashValue = "";
		/// <summary>
		/// FTPユーザー。
		/// </summary>
		private string ftpUser = "";
		/// <summary>
		/// FTPパスワード。
		/// </summary>
		private string ftpPass = "";


		/// <summary>
		/// エクスポートの種類。
		/// </summary>
		public ExportKind ExportKind
		{
			get
			{
				return this.exportKind;
			}
			set
			{
				this.exportKind = value;
			}
		}
		/// <summary>
		/// ファイル・タグ。
		/// </summary>
		public string FileTag
		{
			get
			{
				// Without an export kind there is no tag, and this returns null.
				if(this.exportKind != null) {
					return this.exportKind.FileTag;
				}
				return null;
			}
			// The setter does nothing, so assignments are ignored and the tag always follows
			// ExportKind.
			set
			{
			}
		}
		/// <summary>
		/// ファイル拡張子
		/// </summary>
		public string FileExtension
		{
			get
			{
				return FILE_EXTENSION;
			}
			// The setter does nothing; the extension is always ".csv.enc.gz".
			set
			{
			}
		}
		/// <summary>
		/// ファイルキー。
		/// </summary>
		public string FileKey
		{
			get
			{
				return this.fileKey;
			}
			set
			{
				this.fileKey = value;
			}
		}
		/// <summary>
		/// ハッシュ値。
		/// </summary>
		public string HashValue
		{
			get
			{
				return this.hashValue;
			}
			set
			{
				this.hashValue = value;
			}
		}
		/// <summary>
		/// FTPユーザー。
		/// </summary>
		public string FtpUser
		{
			get
			{
				return this.ftpUser;
			}
			set
			{
				this.ftpUser = value;
			}
		}
		/// <summary>
		/// FTPパスワード。
		/// </summary>
		public string FtpPass
		{
			get
			{
				return this.ftpPass;
			}
			set
			{
				this.ftpPass = value;
			}
		}


		/// <summary>
		/// キー。
		/// </summary>
		public string Key
		{
			get
			{
				// The key is the file key unchanged.
				return CreateKey(this.fileKey);
			}
		}


		/// <summary>
		/// キーを生成。
		/// </summary>
		/// <param name="fileKey">ファイルキー</param>
		/// <returns></returns>
		public static string CreateKey( string fileKey )
		{
			return fileKey;
		}
	}
}
