/*
 * Lets the user turn on up to three send times, each a check box paired with an hour-minute
 * control, and converts them to and from ReportSendTime lists. Ticking a box enables its time
 * control, and any tick or time change raises ValueChanged. Hosts load settings with SetSendTime,
 * read them with GetSendTimeList and validate with GetErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Shops.Controls
{
    public partial class MailTimeControl : UserControl
    {
        /// <summary>
        /// Raised after any box toggles or any time changes; the sender is this control, not the
        /// inner one.
        /// </summary>
        public event EventHandler ValueChanged;

        public MailTimeControl()
        {
            InitializeComponent();
            time1.Value = Time.Now;
            time2.Value = Time.Now;
            time3.Value = Time.Now;
            // Setting Checked to the value it already holds raises no CheckedChanged, so here the
            // time controls keep their designer Enabled state.
            SetEnabled(checkBox1.Checked, checkBox2.Checked, checkBox3.Checked);
        }

        void checkBoxes_CheckChanged(object sender, EventArgs e)
        {
            CheckBox c = sender as CheckBox;
            // Any sender other than checkBox1 or checkBox2 falls through to time3.
            TimeHMControl t = c == checkBox1 ? time1 :
                              c == checkBox2 ? time2 : time3;

            t.Enabled = c.Checked;
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }

        void time_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }

        public IList<ReportSendTime> GetSendTimeList()
        {
            IList<ReportSendTime> list = new List<ReportSendTime>();

            // Always three entries in box order; cloning keeps the result from sharing Time
            // objects with the controls.
            list.Add(GetReportSendTime(checkBox1.Checked, time1.Value.Clone()));
            list.Add(GetReportSendTime(checkBox2.Checked, time2.Value.Clone()));
            list.Add(GetReportSendTime(checkBox3.Checked, time3.Value.Clone()));

            return list;
        }

        public void SetSendTime(IList<ReportSendTime> list)
        {
            // Reads positions 0 to 2 only, so the list needs at least three entries in
            // GetSendTimeList order.
            ReportSendTime time = list[0].Clone();

            checkBox1.Checked = time.ActiveKind.IsActive();
            time1.Value = time.SendTime;

            time = list[1].Clone();
            checkBox2.Checked = time.ActiveKind.IsActive();
            time2.Value = time.SendTime;

            time = list[2].Clone();
            checkBox3.Checked = time.ActiveKind.IsActive();
            time3.Value = time.SendTime;
        }

        public void SetEnabled(bool one, bool two, bool three)
        {
            // Time controls follow through checkBoxes_CheckChanged only when a state actually
            // changes.
            checkBox1.Checked = one;
            checkBox2.Checked = two;
            checkBox3.Checked = three;
        }

        public void SetVisible(bool one, bool two, bool three)
        {
            checkBox1.Visible = one;
            time1.Visible = one;

            checkBox2.Visible = two;
            time2.Visible = two;

            checkBox3.Visible = three;
            time3.Visible = three;
        }

        public string GetErrorMessage()
        {
            if (!checkBox1.Checked && !checkBox2.Checked && !checkBox3.Checked)
            {
                return "有効な送信時間が設定されていません";
            }

            IList<Time> times = new List<Time>();

            if (checkBox1.Checked)
                times.Add(time1.Value);

            if (checkBox2.Checked)
                times.Add(time2.Value);

            if (checkBox3.Checked)
                times.Add(time3.Value);

            IList<string> lis = new List<string>();
            foreach (Time date in times)
            {
                // Checked times are compared by their formatted text: boxes 1 and 3 both at 19:20
                // give the duplicate message, while an unchecked box at 19:20 is ignored.
                if (lis.Contains(date.ToString("24:00")))
                {
                    return "送信時間が重複しています";
                }

                lis.Add(date.ToString("24:00"));
            }

            // An empty string means the settings passed both checks.
            return "";

        }

        ReportSendTime GetReportSendTime(bool isActive, Time time)
        {
            return new ReportSendTime()
            {
                ActiveKind = isActive ? ActiveKind.Active : ActiveKind.Deactive,
                SendTime = time,
            };
        }

    }
}
