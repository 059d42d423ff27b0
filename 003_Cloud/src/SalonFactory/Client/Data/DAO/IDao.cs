using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Client.Data.DAO
{
	/// <summary>
	/// Dao のインターフェイスです。
	/// </summary>
	public interface IDao
	{
		/// <summary>
		/// タイムアウトかを取得します。
		/// </summary>
		/// <returns>判定値</returns>
		bool IsTimeout();
		/// <summary>
		/// セッションエラーかを取得します。
		/// </summary>
		/// <returns>判定値</returns>
		bool IsSession();
		/// <summary>
		/// ロードエラーかを取得します。
		/// </summary>
		/// <returns>判定値</returns>
		bool IsLoadXml();
		/// <summary>
		/// OKかを取得します。
		/// </summary>
		bool IsOK();
		/// <summary>
		/// エラーかを取得します。
		/// </summary>
		bool IsError();
		/// <summary>
		/// デュプリケートかを取得します。
		/// </summary>
		bool IsDuplicate();
		/// <summary>
		/// 結果なしかを取得します。
		/// </summary>
		bool IsNotResult();
		/// <summary>
		/// 一度に処理できる最大件数です。
		/// </summary>
		int MaxCount { get;}
	}
}
