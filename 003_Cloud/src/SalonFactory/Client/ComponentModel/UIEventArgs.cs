using System; using System.ComponentModel;
namespace Cloud.SalonFactory.Client.ComponentModel {
#region NumericValueChangeEventArgs
/// <summary>
/// NumericValueChangeイベントのデータを表します。
/// </summary>
public sealed class NumericValueChangeEventArgs : CancelEventArgs {
    /// <summary>
    /// 現在のControlの値を取得または設定します。
    /// </summary>
    public decimal CurrentValue { get; set; }
    /// <summary>
    /// 次に変わる値を取得または設定します。
    /// </summary>
    public decimal NextValue { get; set; }
}
#endregion
#region DateClickEventArgs
/// <summary>
/// DateClickイベントのデータを表します。
/// </summary>
public sealed class DateClickEventArgs : CancelEventArgs {
    /// <summary>
    /// 日付を取得または設定します。
    /// </summary>
    public DateTime Date { get; set; }
}
#endregion
}
