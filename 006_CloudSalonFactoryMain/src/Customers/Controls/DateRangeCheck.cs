using System.Windows.Forms;

namespace Cloud.SalonFactory.Client.Controls
{
    /// <summary>
    /// 日付範囲の条件を使うかどうかのチェックボックスです（顧客情報画面が宣言するだけで、配置も参照もしません）。
    /// </summary>
    public class DateRangeCheck : CheckBox
    {
    }
}
