/*
 * Base for schedule entries implementing ITimeSchedule: it holds the business date, a holiday
 * marker, whether a plan exists and the reserved time ranges, and leaves range, text and color to
 * subclasses. Static color pairs link each enabled color with its disabled partner.
 */
using System; using System.Collections; using System.Collections.Generic; using System.Drawing;
using Cloud.SalonFactory.Common; using Cloud.SalonFactory.Common.Types;
namespace Cloud.SalonFactory.Client.Types {
// すべての予定クラスの親クラスです。
public abstract class AbstractTimeScheduleBase : ITimeSchedule {
#region Fields
/// <summary>
/// Pairs are colorRO/colorRX, colorBO/colorBX and colorO/colorX, the first of each being the
/// enabled color. The fields are public and writable, and GetForeColor compares against their
/// current values.
/// </summary>
public static Color colorRO = Color.Red;
public static Color colorRX = Color.LightPink;
public static Color colorBO = Color.Blue;
public static Color colorBX = Color.LightSteelBlue;
public static Color colorO  = SystemColors.ControlText;
public static Color colorX  = SystemColors.ControlDark;
protected DateTime businessDate;
protected char    holidayChar;
protected bool    existReservePlan;
protected IList<TimeRange> reserveTimeRanges;
#endregion
#region Method
public abstract IList<TimeRange> GetReserveTimeRanges();
public abstract string GetReserveText();
public abstract Color GetReserveColor(bool enabled);
#endregion
#region Property
/// <summary>
/// 営業日を取得または設定します。
/// </summary>
public DateTime BusinessDate { get { return businessDate; } set { businessDate = value; } }
/// <summary>
/// リソースが定休日かどうかを示す文字を取得または設定します。
/// </summary>
/// <value>リソースが定休日を表わす文字です。</value>
public char HolidayChar { get { return holidayChar; } set { holidayChar = value; } }
/// <summary>
/// 予定が存在するかどうかを返します。
/// </summary>
public bool ExistReservePlan { get { return existReservePlan; } set{ existReservePlan = value; } }
/// <summary>
/// 予定されている時間の範囲を取得または設定します。
/// </summary>
public IList<TimeRange> ReserveTimeRanges { get { return reserveTimeRanges; } set { reserveTimeRanges = value; } }
#endregion
#region Util
/// <summary>
/// 予定されている時間の範囲を表す文字列を取得します。
/// </summary>
/// <param name="timeRanges">時間の範囲のリスト。</param>
/// <returns>時間の範囲を表す文字列。</returns>
protected string GetTimeRangesString(IList<TimeRange> timeRanges) {
    // Example: two ranges give "a, b" once the trailing ", " is cut, where a and b are their
    // string forms; null or an empty list gives "".
    string s = "";
    if (timeRanges == null) return s;
    foreach (TimeRange tr in timeRanges)
        s += tr + ", ";
    if (s.Length >= 2) s = s.Remove(s.Length - 2, 2);
    return s;
}
/// <summary>
/// ドラッグ中も想定されたdrawing.colorのみの条件で色を返す
/// ドラッグ中も色をかえないとドラッグ中の色と確定後の色の混同がおこるから
/// </summary>
/// <param name="nowColor">現在の drawing.color</param>
/// <param name="enabled">有効かどうかを表す値</param>
/// <returns>設定する drawing.color</returns>
public static Color GetForeColor(Color nowColor, bool enabled) {
    // Either member of a pair maps to that pair's enabled or disabled color, and any other color
    // falls to colorO/colorX. Color.Equals also compares named or system state, so a color built
    // from the same ARGB value does not match.
    if (nowColor.Equals(colorRO) || nowColor.Equals(colorRX)) {
        if (enabled)    return colorRO;
        else            return colorRX;
    } else if (nowColor.Equals(colorBO) || nowColor.Equals(colorBX)) {
        if (enabled)    return colorBO;
        else            return colorBX;
    } else {
        if (enabled)    return colorO;
        else            return colorX;
    }
}
#endregion
}
}
