/*
 * Carries the values needed to restore a backup: the database version at backup time, a file key,
 * a hash value and FTP login fields, all starting as empty strings. The file tag and extension are
 * fixed constants exposed as properties whose setters discard any value, so assigning them has no
 * effect. Key passes fileKey through CreateKey unchanged, so two entries with the same file key
 * collide in a dictionary keyed this way.
 */
using System;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// リストア情報を保持するクラス
    /// </summary>
    public sealed class RestoreInfo : IDto
    {
        #region 定数
        /// <summary>ファイルタグ</summary>
        private const String FILE_TAG = "restore_";
        /// <summary>拡張子</summary>
        private const String FILE_EXTENSION = ".sfd";

        #endregion

        #region 変数
        /// <summary>バックアップ取得時のDBのバージョン</summary>
        private String databaseVersion = "";   
        /// <summary>ファイルキー</summary>
        private String fileKey = "";
        /// <summary>ハッシュ値</summary>
        private String hashValue = "";
        /// <summary>FTPサーバID</summary>
        private String ftpUser = "";
        /// <summary>FTPサーバﾊﾟｽﾜｰﾄﾞ</summary>
        private String ftpPass = "";
        #endregion

        /// <summary>
        /// バックアップ取得時のDBのバージョンを取得、又は設定する
        /// </summary>
        public String DatabaseVersion
        {
            get { return databaseVersion; }
            set { databaseVersion = value; }
        }
        /// <summary>
        /// ファイルタグを取得する
        /// </summary>
        public String FileTag
        {
            get { return FILE_TAG; }
            // Assignments are accepted but discarded, so FileTag always reads the constant;
            // FileExtension below behaves the same way.
            set { /* なにもしない */ }
        }
        /// <summary>
        /// 拡張子を取得する
        /// </summary>
        public String FileExtension
        {
            get { return FILE_EXTENSION; }
            set { /* なにもしない */ }
        }
        /// <summary>
        /// ファイルキーを取得、又は設定する
        /// </summary>
        public String FileKey
        {
            get { return fileKey; }
            set { fileKey = value; }
        }
        /// <summary>
        /// ハッシュ値を取得、又は設定する
        /// </summary>
        public String HashValue
        {
            get { return hashValue; }
            set { hashValue = value; }
        }
        /// <summary>
        /// FTPサーバIDを取得、又は設定する
        /// </summary>
        public String FtpUser
        {
            get { return ftpUser; }
            set { ftpUser = value; }
        }
        /// <summary>
        /// FTPサーバﾊﾟｽﾜｰﾄﾞを取得、又は設定する
        /// </summary>
        public String FtpPass
        {
            get { return ftpPass; }
            set { ftpPass = value; }
        }
        /// <summary>
        /// DictionaryKeyを取得する
        /// </summary>
        public String Key
        {
            // Computed from the current fileKey on every read, so changing FileKey after an entry
            // is stored under its Key leaves the stored key out of step with the object.
            get { return CreateKey(fileKey); }
        }
        /// <summary>
        /// DictionaryKeyを作成する
        /// </summary>
        public static String CreateKey(String fileKey)
        {
            // Returns its argument as is, so a null fileKey gives a null key.
            return fileKey;
        }
    }
}
