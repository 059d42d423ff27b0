/*
 * Keeps a backup telegram header in one byte array. Each property reads or writes its own slice of
 * that array at a fixed offset. The constructor calls InitializeTelegram, which allocates a fresh
 * 63-byte buffer and stamps in the version, ID and kind constants, with CryptoUtil.CreateCryptoKey
 * output in the two padding fields. ShopCode is stored as zero-padded text that ends at the first
 * zero byte, while Id and Kind are fixed-width text in DefaultEncoding. GetHesder and SetHesder
 * hand out or replace the array itself, so every property works on whichever array was set last.
 */
using System;
using log4net;
using System.Reflection;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Util;
namespace Cloud.SalonFactory.Common.Net.Protocol {
	/// <summary>
	/// バックアップテレグラムのヘッダ定義クラスです。
	/// </summary>
	public sealed class BackupHeader {
		/// <summary>
		/// テレグラムバージョンです。
		/// </summary>
		public const byte TELEGRAM_VERSION = 1;
		/// <summary>
		/// テレグラムIDです。
		/// </summary>
		public const string TELEGRAM_ID = "CLOUD";
		/// <summary>
		/// テレグラム区分です。
		/// </summary>
		public const string TELEGRAM_KIND = "BAK";



		//ヘッダ部の長さ
		private const int HEADER_LENGTH = 128;
		/// <summary>
		/// This is the size InitializeTelegram allocates, and the fields from Dummy1 through Dummy2
		/// fill it exactly: Dummy2 starts at 26 and is 37 bytes long, and 26 + 37 = 63.
		/// </summary>
		private const int HEADER_DECODE_LENGTH = 63;
		private const int HEADER_ENCODE_LENGTH = 64;
		//各フィールドの長さ
		private const int HEADERLENGTH_DUMMY1 = 4;
		private const int HEADERLENGTH_VERSION = 1;
		private const int HEADERLENGTH_ID = 5;
		private const int HEADERLENGTH_DBVERSION = 3;
		private const int HEADERLENGTH_KIND = 3;
		private const int HEADERLENGTH_SHOPCODE = 10;
		private const int HEADERLENGTH_DUMMY2 = 37;
		private const int HEADERLENGTH_KEY = 64;
		//各フィールドの配置ポイント
		private const int HEADERPOINT_DUMMY1 = 0;
		private const int HEADERPOINT_VERSION = 4;
		private const int HEADERPOINT_ID = 5;
		private const int HEADERPOINT_DBVERSION = 10;
		private const int HEADERPOINT_KIND = 13;
		/// <summary>
		/// ShopCode starts right after Kind (13 + 3 = 16), so it spans bytes 16 to 25 and ends
		/// where Dummy2 begins.
		/// </summary>
		private const int HEADERPOINT_SHOPCODE = HEADERPOINT_KIND + HEADERLENGTH_KIND;
		private const int HEADERPOINT_DUMMY2 = 26;
		private const int HEADERPOINT_KEY = 64;

		private static readonly ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


		//ヘッダバッファ
		private byte[] headerBuffer;

		// <summary>
		// このTelegramのヘッダを返します。
		// </summary>
		// <returns>このTelegramのヘッダ</returns>
		public byte[] GetHesder() {
			// Returns the live array, not a copy, so any writes a caller makes through it change
			// this header.
			return headerBuffer;
		}

		/// <summary>
		/// このTelegramのヘッダを設定します。
		/// </summary>
		/// <param name="buffer">ヘッダ</param>
		public void SetHesder(byte[] buffer) {
			// No length check is made here; every property indexes at fixed offsets, so an array
			// shorter than the field being accessed throws at that access.
			headerBuffer = buffer;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BackupHeader() {
			InitializeTelegram();
		}

		public byte[] Dummy1
		{
			get
			{
				byte[] retVal = new byte[HEADERLENGTH_DUMMY1];
				// The getter returns a copy, so changing the result does not touch the header.
				Array.Copy(headerBuffer, HEADERPOINT_DUMMY1, retVal, 0, HEADERLENGTH_DUMMY1);
				return retVal;
			}
			set
			{
				Array.Copy(value, 0, headerBuffer, HEADERPOINT_DUMMY1, HEADERLENGTH_DUMMY1);
			}
		}

		//テレグラムのバージョン
		public byte Version
		{
			get
			{
				return headerBuffer[HEADERPOINT_VERSION];
			}
			set
			{
				headerBuffer[HEADERPOINT_VERSION] = value;
			}
		}


		/// <summary>
		/// テレグラムのIDを取得/設定プロパティ
		/// </summary>
		public string Id
		{
			get
			{
				return SalonFactoryCommon.DefaultEncoding.GetString(headerBuffer, HEADERPOINT_ID, HEADERLENGTH_ID);
			}
			set
			{
				// Exactly five characters are taken from index 0, so a shorter string throws; how
				// many bytes land in the buffer depends on DefaultEncoding.
				SalonFactoryCommon.DefaultEncoding.GetBytes(value, 0, HEADERLENGTH_ID, headerBuffer, HEADERPOINT_ID);
			}
		}

		/// <summary>
		/// 送信側データベースバージョン取得プロパティ
		/// </summary>
		public int DatabaseVersion
		{
			get
			{
				//最下位バイトをInt32として取得する
				byte[] versionBytes = new byte[4];
				// Only three bytes are copied into a four-byte array, so the top byte is always
				// zero. With a little-endian BitConverter, 258 is stored as 02 01 00 and reads
				// back as 258. Values of 2^24 or more lose their high byte, and -1 reads back as
				// 16777215.
				Array.Copy(headerBuffer, HEADERPOINT_DBVERSION, versionBytes, 0, HEADERLENGTH_DBVERSION);
				return BitConverter.ToInt32(versionBytes, 0);
			}
			set
			{
				Array.Copy(BitConverter.GetBytes(value), 0, headerBuffer, HEADERPOINT_DBVERSION, HEADERLENGTH_DBVERSION);
			}
		}

		public string Kind
		{
			get
			{
				return SalonFactoryCommon.DefaultEncoding.GetString(headerBuffer, HEADERPOINT_KIND, HEADERLENGTH_KIND);
			}
			set
			{
				SalonFactoryCommon.DefaultEncoding.GetBytes(value, 0, HEADERLENGTH_KIND, headerBuffer, HEADERPOINT_KIND);
			}
		}

		public string ShopCode
		{
			get
			{
				return GetString(HEADERPOINT_SHOPCODE, HEADERLENGTH_SHOPCODE);
			}
			set
			{
				SetString(value, HEADERPOINT_SHOPCODE, HEADERLENGTH_SHOPCODE);
			}
		}

		///ダミー2取得/設定プロパティ
		public byte[] Dummy2
		{
			get
			{
				byte[] retVal = new byte[HEADERLENGTH_DUMMY2];
				Array.Copy(headerBuffer, HEADERPOINT_DUMMY2, retVal, 0, HEADERLENGTH_DUMMY2);
				return retVal;
			}
			set
			{
				Array.Copy(value, 0, headerBuffer, HEADERPOINT_DUMMY2, HEADERLENGTH_DUMMY2);
			}
		}

		/// <summary>
		/// The whole field is cleared first, so a shorter string leaves zero padding for GetString
		/// to stop at. For example, "AB12" in the 10-byte ShopCode field writes 4 characters and
		/// leaves 6 zero bytes. Longer strings are cut to maxLength characters, and a null value
		/// throws on value.Length.
		/// </summary>
		private void SetString(string value, int point, int maxLength) {
			int i;
			for(i=0; i < maxLength; i++){
				headerBuffer[point+i] = 0x00;
			}

			int length = value.Length;
			if(length > maxLength) {
				length = maxLength;
			}
			SalonFactoryCommon.DefaultEncoding.GetBytes(value, 0, length, headerBuffer, point);
		}

		/// <summary>
		/// Returns the text up to the first zero byte, or the whole field if there is none, so an
		/// all-zero field reads as an empty string.
		/// </summary>
		private string GetString(int point, int length) {
			//最初の、\0をさがす
			int realLength = length;
			for(int i = 0; i < length; i++) {
				if(headerBuffer[point+i] == 0x00) {
					realLength = i;
					break;
				}
			}
			return SalonFactoryCommon.DefaultEncoding.GetString(headerBuffer, point, realLength);
		}

		/// <summary>
		/// このオブジェクトの基本的設定を再設定します。
		/// </summary>
		public void InitializeTelegram() {
			// A new array starts zero-filled, so DatabaseVersion reads 0 and ShopCode reads empty
			// until they are set.
			headerBuffer = new byte[HEADER_DECODE_LENGTH];
			Version = TELEGRAM_VERSION;
			Id = TELEGRAM_ID;
			Kind = TELEGRAM_KIND;
			// The Dummy setters copy exactly the field length, so the keys returned must be at
			// least 4 and 37 bytes long.
			Dummy1 = CryptoUtil.CreateCryptoKey(HEADERLENGTH_DUMMY1);
			Dummy2 = CryptoUtil.CreateCryptoKey(HEADERLENGTH_DUMMY2);
		}
	}
}
