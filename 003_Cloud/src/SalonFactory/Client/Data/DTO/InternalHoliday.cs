using System;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 祝日型（全店舗共通の祝日マスタの1日分）
	/// </summary>
	public sealed class InternalHoliday : AbstractDtoBase
	{
		private DateTime holidayDate;
		private string holidayName = "";

		/// <summary>
		/// 祝日の日付
		/// </summary>
		public DateTime HolidayDate
		{
			get { return holidayDate; }
			set { holidayDate = value.Date; }
		}

		/// <summary>
		/// 祝日名
		/// </summary>
		public string HolidayName
		{
			get { return holidayName; }
			set { holidayName = value; }
		}

		/// <summary>
		/// ハッシュキー（日付）
		/// </summary>
		public override string Key
		{
			get { return CreateKey(holidayDate); }
		}

		/// <summary>
		/// キーを作成する
		/// </summary>
		public static string CreateKey(DateTime date)
		{
			return date.ToString("yyyy/MM/dd");
		}
	}
}
