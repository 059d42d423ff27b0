/*
 * Animates a progress bar toward a target value with a form timer. Start sets the value and the
 * target and starts ticking, each tick closes part of the gap, and Stop sets a final value and
 * halts. Every change is echoed, with a percent sign, to an optional linked label.
 */
#region Using
using System;
using System.Windows.Forms;
using System.ComponentModel;
#endregion
namespace Cloud.SalonFactory.Client.Controls
{
  /// <summary>
  /// プログレスバーコントロール
  /// </summary>
  public class ProgressControl : ProgressBar
  {
    private IContainer components;
    private Timer timer;

    #region 変数
    private int nextTarm = 100;
    private int interval = 100;
    /// <summary>
    /// Step for the next tick, derived from the remaining gap. Start and Stop reset it to zero, so
    /// the first tick after Start leaves the value where it is.
    /// </summary>
    private double t;
    private Label couplingLabel;
    #endregion

    #region Constructor
    /// <summary>
    /// Constructor
    /// </summary>
    public ProgressControl()
    {
      this.components = new System.ComponentModel.Container();
      this.timer = new Timer(this.components);
      this.SuspendLayout();

      this.timer.Tick += new EventHandler(timer_Tick);
      this.Interval = this.interval;
      components.Add(this);
      this.Name = "ProgressControl";
      this.Size = new System.Drawing.Size(100, 23);
      this.ResumeLayout(false);
    }
    #endregion

    #region プロパティ

    /// <summary>
    /// ラベル
    /// </summary>
    public Label CouplingLabel
    {
      get
      {
        return this.couplingLabel;
      }
      // Null is ignored, so a linked label can be replaced but never removed.
      set
      {
        // 引数チェック
        if (value != null)
        {
          this.couplingLabel = value;
        }
      }
    }

    /// <summary>
    /// ステップ
    /// </summary>
    [Browsable(true)]
    public int NextTarm
    {
      get { return this.nextTarm; }
      set { this.nextTarm = value; }
    }

    /// <summary>
    /// 更新感覚
    /// </summary>
    [Browsable(true)]
    public int Interval
    {
      get { return this.interval; }
      set
      {
        this.interval = value;
        this.timer.Interval = this.interval;
      }
    }
    #endregion

    #region Method

    /// <summary>
    /// タイマースタート
    /// </summary>
    /// <param name="first">初期値</param>
    /// <param name="next">最終値</param>
    public void Start(int first, int next)
    {
      this.t = 0;
      this.Value = first;
      // Taking the larger value keeps the target from falling below the start value, so the bar
      // never has to move backwards.
      this.nextTarm = Math.Max(first, next);
      this.Start();
      this.ShowPercent();
    }

    /// <summary>
    /// タイマースタート
    /// </summary>
    public void Start()
    {
      if (!this.timer.Enabled)
      {
        this.timer.Start();
      }
    }

    /// <summary>
    /// タイマーストップ
    /// </summary>
    /// <param name="next">停止時の進捗状態</param>
    public void Stop(int next)
    {
      this.t = 0;
      this.Value = next;
      this.nextTarm = 100;
      this.Stop();
      this.ShowPercent();
    }

    /// <summary>
    /// タイマーストップ
    /// </summary>
    public void Stop()
    {
      if (this.timer.Enabled)
      {
        this.timer.Stop();
      }
    }
    #endregion

    #region イベント
    /// <summary>
    /// Each tick adds the whole part of t to Value, capped at nextTarm, then sets t to the square
    /// root of half the remaining gap. From 0 toward 100, the first tick adds 0 and sets t to about
    /// 7.07, and the next tick reaches 7 and sets t to about 6.82. With a gap of 1, t is about 0.71
    /// and truncates to 0, so the value rests one below the target until Stop or Start sets it.
    /// </summary>
    private void timer_Tick(object sender, EventArgs e)
    {
      // 値の設定
      this.Value = Math.Min(this.nextTarm, this.Value + (int)this.t);
      // 再描画
      this.Refresh();
      // 計算
      this.t = Math.Sqrt(((double)this.nextTarm - (double)this.Value) / 2);

      this.ShowPercent();
    }
    #endregion

    #region プライベート メソッド
    /// <summary>
    /// 状態をラベルに表示
    /// </summary>
    private void ShowPercent()
    {
      // ラベルが指定してある時
      if (this.couplingLabel != null)
      {
        // ％を表示する
        this.couplingLabel.Text = this.Value + " ％";
      }
    }
    #endregion
  }
}
