using System;
using System.IO;
using System.Text;

namespace Cloud.Commons.Log
{
	/// <summary>
	/// アプリケーションエラー処理出力を表します。
	/// </summary>
	[Obsolete]
	public static class LogManager
	{
		/// <summary>
		/// アプリケーションのエラー処理出力方法を　true （コンソール）　、false （テキスト出力）　で出力方法を設定します。
		/// </summary>
		/// <value>
		/// true （コンソール）　、false （テキスト出力）　で値を返します。
		/// </value>
		public static bool IsConsole
		{
			get
			{
				return isConsole;
			}
			set
			{
				isConsole = value;
			}
		}
		/// <summary>
		/// ログファイル出力先フォルダを取得または設定します。
		/// </summary>
		/// <value>出力先のパスを返します。
		/// </value>
		public static string LogFilePath
		{
			get
			{
				return logFilePath;
			}
			set
			{
				logFilePath = value;
				// A null value throws here because EndsWith is called on it.
				if(!logFilePath.EndsWith(@"\"))
				{
					logFilePath += @"\";
				}
			}
		}
		/// <summary>
		/// ログファイル名を取得または設定します。
		/// </summary>
		/// <value>出力ファイル名を返します。
		/// </value>
		public static string LogFileName
		{
			get
			{
				return logFileName;
			}
			set
			{
				logFileName = value;
			}
		}

		/// <summary>
		/// アプリケーションのログを出力します。
		/// </summary>
		/// <param name="log">出力するログ</param>
		public static void WriteLog(string log)
		{
			//情報のコンソール出力
			if(isConsole)
			{
				Console.WriteLine(log);
			}
					
			// The file is opened and closed on every call and appended to, using code page 932, in
			// the path plus file name.
			using(StreamWriter writer =new StreamWriter(logFilePath + logFileName, true, Encoding.GetEncoding(932)))
			{
				writer.WriteLine(log);
			}
		}

		/// <summary>
		/// isConsoleフィールドです。
		/// </summary>
		private static bool isConsole = false;
		/// <summary>
		/// ログファイルの出力先を取得または設定するフィールドです。
		/// </summary>
		private static string logFilePath = Path.GetTempPath() + @"\";
		/// <summary>
		/// ログファイルの名前を取得または設定するフィールドです。
		/// </summary>
		private static string logFileName = "Cloud.log";
	}
}
