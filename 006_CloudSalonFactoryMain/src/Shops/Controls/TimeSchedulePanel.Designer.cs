using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
namespace Cloud.SalonFactory.Main.Shops.Controls
{
    /// <summary>
    /// 営業時刻設定のパネルです。
    /// </summary>
    public class TimeSchedulePanel : UserControl
    {
        /// <summary>
        /// スケジュールコントロール 1 行分の高さです。
        /// </summary>
        private const int TIME_SCHEDULE_CONTROL_HEIGHT = 29;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Panel panel1;
        private bool[] enables;
        private int[] selectRows;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(1, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(468, 95);
            this.panel1.TabIndex = 0;
            // 
            // TimeSchedulePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.panel1);
            this.Name = "TimeSchedulePanel";
            this.Size = new System.Drawing.Size(472, 97);
            this.Click += new System.EventHandler(this.TimeSchedulePanel_Click);
            this.ResumeLayout(false);
        }

        private EventHandler valueChanged;
        /// <summary>
        /// 値が変更になった際に発生します。
        /// </summary>
        public event EventHandler ValueChanged
        {
            add
            {
                lock(this){
                valueChanged += value;}
            }
            remove
            {
                lock (this)
                {
                    valueChanged -= value;
                }
            }
        } 

        #endregion

        private Cloud.SalonFactory.Common.Types.TimeRange baseTimeRange = new Cloud.SalonFactory.Common.Types.TimeRange(Cloud.SalonFactory.Common.Types.Time.Now, Cloud.SalonFactory.Common.Types.Time.Now);
        /// <summary>
        /// 初期化処理を行い、<see cref="TimeSchedulePanel">インスタンス</see>の生成を行います。
        /// </summary>
        public TimeSchedulePanel()
        {
            InitializeComponent();

            enables = new bool[] { true, true, true, true, true, true, true, true };
            selectRows = new int[] { -1, -1, -1, -1, -1, -1, -1, -1 };
        }

        /// <summary>
        /// 割り当て可能な時間帯を設定、または取得します。
        /// </summary>
        public Cloud.SalonFactory.Common.Types.TimeRange BaseTimeRange
        {
            get
            {
                return baseTimeRange;
            }
            set
            {
                baseTimeRange = value;
            }
        }

        /// <summary>
        /// 子コントロールが削除された際の処理を行います。
        /// </summary>
        /// <param name="sender">イベント ハンドラを呼び出したインスタンス。</param>
        /// <param name="e"><see cref="EventArgs"/>。</param>
        private void timeSchedulePanel_RemovedControl(object sender, System.EventArgs e)
        {
            int controlIndex = (sender as TimeScheduleControl).Index;

            for (int j = 0; j < selectRows.Length; j++)
            {
                if (selectRows[j] == controlIndex && !enables[j])
                {
                    this.enables[j] = true;
                    this.selectRows[j] = -1;
                }
                else if (selectRows[j] > controlIndex)
                {
                    this.selectRows[j]--;
                }
            }

            int top = 0, count = 0, controlCount = 0;
            foreach (Control c in this.panel1.Controls)
            {
                var control = c as TimeScheduleControl;
                control.Location = new Point(control.Location.X, top + TIME_SCHEDULE_CONTROL_HEIGHT * count + 2);
                if (control.Index > controlIndex)
                {
                    control.Index -= 1;
                }
                control.SetEnabeledWeeks(GetEnablesCopy(control.Index));

                if (control.DeleteButtonVisible) controlCount++;

                count++;
            }

            if (controlCount == 7)
            {
                AddTimeScheduleControl();
                (this.panel1.Controls[7] as TimeScheduleControl).SetEnabeledWeeks(this.enables);
            }

            panel1.Size = new Size(this.Width - 1, top + TIME_SCHEDULE_CONTROL_HEIGHT * panel1.Controls.Count + 2);

            if (valueChanged != null) valueChanged(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// <see cref="TimeScheduleControl">インスタンス</see>の生成を行います。
        /// </summary>
        /// <returns><see cref="TimeScheduleControl">インスタンス</see>。</returns>
        private TimeScheduleControl CreateTimeSheduleControl()
        {
            int top = 0;
            this.panel1.Size = new Size(this.Width - 1, top + TIME_SCHEDULE_CONTROL_HEIGHT * (panel1.Controls.Count + 1) + 2);

            var control = new TimeScheduleControl
            {
                Location = new System.Drawing.Point(3, top + TIME_SCHEDULE_CONTROL_HEIGHT * this.panel1.Controls.Count + 2),
                Name = "timeScheduleControl1",
                Size = new System.Drawing.Size(481, TIME_SCHEDULE_CONTROL_HEIGHT),
                Index = this.panel1.Controls.Count,
                Parent = this.panel1
            };

            control.Disposed += new EventHandler(timeSchedulePanel_RemovedControl);
            control.TimeScheduleWeekKindClick += new Cloud.SalonFactory.Client.Controls.WeekKindClickEventHandler(timeSchedulePanel_WeekKindClick);
            control.TimeRangeValueChanged += new EventHandler(timeRange_TimeRangeValueChanged);
            control.TimeRange = this.baseTimeRange;

            return control;
        }

        /// <summary>
        /// TimeRangeの値が変更になった際に発生します。
        /// </summary>
        /// <param name="sender">イベント ハンドラを呼び出したインスタンス。</param>
        /// <param name="e"><see cref="EventArgs"/>。</param>
        void timeRange_TimeRangeValueChanged(object sender, EventArgs e)
        {
            if (valueChanged != null) valueChanged(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// 曜日がクリックされた際に発生します。
        /// </summary>
        /// <param name="sender">イベント ハンドラを呼び出したインスタンス。</param>
        /// <param name="e"><see cref="WeekKindClickEventArgs">する曜日クリック処理のイベントデータ</see>。</param>
        void timeSchedulePanel_WeekKindClick(object sender, Cloud.SalonFactory.Client.ComponentModel.WeekKindClickEventArgs e)
        {
            if (e.IsSelected)
            {
                if (!IsSelectedRows(e.RowIndex))
                {
                    AddTimeScheduleControl();
                }
            }

            this.enables[e.WeekIndex] = !e.IsSelected;
            foreach (Control c in this.panel1.Controls)
            {
                var control = c as TimeScheduleControl;

                if (control == (sender as TimeScheduleControl))
                {
                    this.selectRows[e.WeekIndex] = e.IsSelected ? control.Index : -1;
                }

                control.SetEnabeledWeeks(GetEnablesCopy(control.Index));
            }

            if (valueChanged != null) valueChanged(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// クリックされた際に発生します。
        /// </summary>
        /// <param name="sender">イベント ハンドラを呼び出したインスタンス。</param>
        /// <param name="e"><see cref="EventArgs"/>。</param>
        private void TimeSchedulePanel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 曜日が選択されているかどうかを判定します。
        /// </summary>
        /// <param name="row">行番号。</param>
        /// <returns>曜日が選択されていればTrue、そうでなければ<c>False</c>。</returns>
        /// <remarks>選択されている曜日はSelectedRowsに入ります。<br />*SelectedRow 選択されている曜日。</remarks>
        private bool IsSelectedRows(int row)
        {
            foreach (int selected in this.selectRows)
            {
                if (selected == row) return true;
            }

            return false;
        }

        /// <summary>
        /// 押されてよいボタンかどうかを出力します。
        /// </summary>
        /// <param name="controlIndex">行番号。</param>
        /// <returns>押されてよいボタンかどうかを示すブール値。</returns>
        private bool[] GetEnablesCopy(int controlIndex)
        {
            bool[] result = new bool[8];
            for (int row = 0; row < this.enables.Length; row++)
            {
                result[row] = (this.selectRows[row] == controlIndex || this.enables[row]);
            }
            return result;
        }

        /// <summary>
        /// 時間帯のリストを取得します。
        /// </summary>
        /// <returns>時間帯のリスト<see cref="IList">情報</see>。</returns>
        public IList<Client.Data.DTO.ShopTime> GetShopTimeList()
        {
            IList<Client.Data.DTO.ShopTime> shopTimerList = new List<Client.Data.DTO.ShopTime>();

            foreach (Control c in this.panel1.Controls)
            {
                var control = c as TimeScheduleControl;
                control.AddShopTime(shopTimerList);
            }

            return shopTimerList;
        }

        /// <summary>
        /// <see cref="Cloud.SalonFactory.Common.Types.TimeRange">時刻</see>リストのコレクションを設定します。
        /// </summary>
        /// <param name="timeRangeCollection"><see cref="Cloud.SalonFactory.Common.Types.TimeRange">時刻</see>リストのコレクション。</param>
        public void SetTimeSchedule(IDictionary<Cloud.SalonFactory.Common.Types.TimeRange, IList<Cloud.SalonFactory.Common.Types.WeekKind>> timeRangeCollection)
        {
            this.panel1.Controls.Clear();
            for (int i = 0; i < this.enables.Length; i++)
            {
                this.enables[i] = true;
                this.selectRows[i] = -1;
            }

            foreach (var key in timeRangeCollection.Keys)
            {
                var control = CreateTimeSheduleControl();

                control.SetTimeRange(key);
                control.DeleteButtonVisible = true;
                control.TimeRangeEnabled = true;

                bool[] selectedWeeks = { false, false, false, false, false, false, false, false };
                foreach (var week in timeRangeCollection[key])
                {
                    this.enables[week.WeekKindToInteger() - 1] = false;
                    this.selectRows[week.WeekKindToInteger() - 1] = control.Index;
                    selectedWeeks[week.WeekKindToInteger() - 1] = true;
                }
                control.SetEnabeledWeeks(this.enables);
                control.SetSelectedWeeks(selectedWeeks);

                this.panel1.Controls.Add(control);
            }
            AddTimeScheduleControl();

            foreach (Control c in this.panel1.Controls)
            {
                var control = c as TimeScheduleControl;
                control.SetEnabeledWeeks(GetEnablesCopy(control.Index));
            }

            if (valueChanged != null) valueChanged(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// <see cref="TimeScheduleControl">スケジュールコントロール</see>を追加します。
        /// </summary>
        private void AddTimeScheduleControl()
        {
            if (panel1.Controls.Count >= 8) return;

            var control = CreateTimeSheduleControl();
            this.panel1.Controls.Add(control);

            if (valueChanged != null) valueChanged(this, System.EventArgs.Empty);
        }
    }
}
