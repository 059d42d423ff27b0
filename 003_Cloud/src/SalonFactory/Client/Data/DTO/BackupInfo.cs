using System;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Client.Data.DTO {

	/// <summary>
	/// バックアップ情報DTOクラスです。
	/// </summary>
	public sealed class BackupInfo : IDto {
        /// <summary>
        /// ファイルフラグ
        /// </summary>
        private const string FILE_TAG = "backup_";

        /// <summary>
        /// ファイル拡張子
        /// </summary>
        private const string FILE_EXTENSION = ".sfd";

		/// <summary>
		/// データベースバージョン変数
		/// </summary>
		private string databaseVersion = "";

		/// <summary>
		/// データベース日時変数
		/// </summary>
		private DateTime databaseDateTime = DateTime.MinValue;

		/// <summary>
		/// ファイルキー変数
		/// </summary>
		private string fileKey = "";

		/// <summary>
		/// ハッシュ値変数
		/// </summary>
		private string hashValue = "";

        /// <summary>
        /// FTPユーザ変数
        /// </summary>
        private string ftpUser = "";

        /// <summary>
        /// FTPパスワード変数
        /// </summary>
        private string ftpPass = ""; 

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public BackupInfo() {}

		/// <summary>
		/// データベースバージョンを設定取得します。
		/// </summary>
		public string DatabaseVersion {
			get {
				return this.databaseVersion;
			}

			set {
				this.databaseVersion = value;
			}
		}

		/// <summary>
		/// データベース日時を設定取得します。
		/// </summary>
		public DateTime DatabaseDateTime {
			get {
				// This holds DateTime.MinValue until it is set, which lets callers tell an unset
				// time from a real one.
				return this.databaseDateTime;
			}

			set {
				this.databaseDateTime = value;
			}
		}

        /// <summary>
        /// ファイルフラグを設定取得します。
        /// </summary>
        public string FileTag {
            get {
                // Always returns the fixed "backup_" tag, whatever was last assigned.
                return FILE_TAG;
            }

            // The value assigned is discarded, so FileTag cannot be changed per instance. The
            // setter exists only so that the property can be written to.
            set {
            }
        }

        /// <summary>
        /// ファイル拡張子を設定取得します。
        /// </summary>
        public string FileExtension {
            get {
                // Always returns the fixed ".sfd" extension, whatever was last assigned.
                return FILE_EXTENSION;
            }

            // The value assigned is discarded, just as with FileTag.
            set {
            }
        }

        /// <summary>
        /// ファイルキーを設定取得します。
        /// </summary>
        public string FileKey {
            get {
                return this.fileKey;
            }

            set {
                this.fileKey = value;
            }
        }

		/// <summary>
		/// ハッシュ値を設定取得します。
		/// </summary>
		public string HashValue {
			get {
				return this.hashValue;
			}

			set {
				this.hashValue = value;
			}
		}

        /// <summary>
        /// FTPユーザを設定取得します。
        /// </summary>
        public string FtpUser {
            get {
                return this.ftpUser;
            }

            set {
                this.ftpUser = value;
            }
        }

        /// <summary>
        /// FTPパスワードを設定取得します。
        /// </summary>
        public string FtpPass {
            get {
                return this.ftpPass;
            }

            set {
                this.ftpPass = value;
            }
        }

		/// <summary>
		/// キーを取得します。
		/// </summary>
		public string Key {
			get {
				// The key is the file key itself, so two BackupInfo objects with the same FileKey
				// count as the same entry. Until FileKey is set, the key is the empty string.
				return BackupInfo.CreateKey(this.fileKey);
			}
		}

		/// <summary>
		/// キーを作成します。
		/// </summary>
		/// <returns>キー</returns>
		public static string CreateKey(string fileKey) {
			// Passes the value through without change, so a null fileKey gives a null key.
			return fileKey;
		}
	}
}
