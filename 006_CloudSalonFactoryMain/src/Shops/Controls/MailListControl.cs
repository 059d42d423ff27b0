using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Shops.Controls
{
    /// <summary>
    /// 売上レポートの配信先メールアドレスの一覧です。
    /// 一行が一つのアドレス（MailControl）で、最後の行は追加用の空の行です。
    /// </summary>
    public class MailListControl : UserControl
    {
        /// <summary>行の高さ</summary>
        private const int ROW_HEIGHT = 24;

        /// <summary>
        /// The last row is always the blank row used for adding.
        /// </summary>
        private IList<MailControl> rows = new List<MailControl>();
        private bool isValueChanged;
        private bool isSetting;

        /// <summary>値が変わったとき</summary>
        public event EventHandler ValueChanged;

        /// <summary>値が変わったか</summary>
        public bool IsValueChanged
        {
            get { return isValueChanged; }
        }

        /// <summary>アドレスが入力された行の数</summary>
        public int MailControlCount
        {
            get
            {
                int count = 0;
                foreach (MailControl row in rows) if (!IsBlank(row.GetMail())) count++;
                return count;
            }
        }

        /// <summary>
        /// アドレスの一覧を表示します（変更なしの状態に戻ります）。
        /// </summary>
        public void SetMailList(IList<ReportMailAddress> list)
        {
            // While rows are being loaded, row_ValueChanged returns early, so loading neither adds
            // extra blank rows nor marks the list changed.
            isSetting = true;
            foreach (MailControl row in rows) row.Dispose();
            rows.Clear();
            if (list != null)
            {
                foreach (ReportMailAddress address in list) AddRow().SetReportMailAddress(address);
            }
            // The blank row is added even for a null or empty list, so at least one row always
            // exists.
            AddBlankRow();
            isSetting = false;
            isValueChanged = false;
        }

        /// <summary>
        /// 入力されたアドレスの一覧を、表示順の番号を付けて返します。
        /// </summary>
        public IList<ReportMailAddress> GetMailList()
        {
            IList<ReportMailAddress> list = new List<ReportMailAddress>();
            foreach (MailControl row in rows)
            {
                ReportMailAddress address = row.GetReportMailAddress();
                if (IsBlank(address.Mail)) continue;
                // Numbers run from 1 over filled rows only; for example, rows "a", blank, "b" get
                // 1 and 2.
                address.MailAddressNumber = list.Count + 1;
                list.Add(address);
            }
            return list;
        }

        /// <summary>
        /// 入力の誤りを返します（誤りがない時は空文字）。
        /// </summary>
        public string GetErrorMessage()
        {
            foreach (MailControl row in rows)
            {
                Mail mail = row.GetMail();
                if (IsBlank(mail)) continue;
                // A row with only the user part or only the domain part filled is not blank, so it
                // is reported here.
                if (mail.User.Trim() == "" || mail.Domain.Trim() == "" || mail.User.Contains(" ") || mail.Domain.Contains(" "))
                {
                    return "メールアドレス（" + mail + "）が正しくありません。";
                }
            }
            return "";
        }

        /// <summary>
        /// 確認が必要なことを返します（ない時は空文字）。
        /// </summary>
        public string GetWarningMessage()
        {
            foreach (ReportMailAddress address in GetMailList())
            {
                // The warning is shown when no filled address is active, including when none is
                // filled.
                if (address.ActiveKind.IsActive()) return "";
            }
            return "配信するメールアドレスがありません。レポートは配信されません。";
        }

        private static bool IsBlank(Mail mail)
        {
            // Blank means both parts are empty after trimming; User and Domain must not be null.
            return mail == null || (mail.User.Trim() == "" && mail.Domain.Trim() == "");
        }

        private MailControl AddRow()
        {
            MailControl row = new MailControl();
            // AutoScrollPosition.Y is zero or negative when scrolled, so adding it places the new
            // row below the existing rows in the scrolled content.
            row.Location = new System.Drawing.Point(0, ROW_HEIGHT * rows.Count + AutoScrollPosition.Y);
            row.ValueChanged += new EventHandler(row_ValueChanged);
            row.DeleteButtonClick += new EventHandler(row_DeleteButtonClick);
            rows.Add(row);
            this.Controls.Add(row);
            return row;
        }

        private void AddBlankRow()
        {
            MailControl row = AddRow();
            row.DeleteButtonVisible = false;
            row.CheckBoxVisible = false;
            // The blank row has no check box or delete button and starts checked, so a newly typed
            // address begins active.
            row.Checked = true;
        }

        private void Relocate()
        {
            for (int i = 0; i < rows.Count; i++)
            {
                rows[i].Location = new System.Drawing.Point(0, ROW_HEIGHT * i + AutoScrollPosition.Y);
            }
        }

        private void row_ValueChanged(object sender, EventArgs e)
        {
            if (isSetting) return;
            // 追加用の行に入力されたら、次の追加用の行を出す
            if (sender == rows[rows.Count - 1] && !IsBlank(((MailControl)sender).GetMail())) AddBlankRow();
            OnValueChanged();
        }

        private void row_DeleteButtonClick(object sender, EventArgs e)
        {
            rows.Remove((MailControl)sender);
            // A list emptied by deletion still gets a blank row for adding.
            if (rows.Count == 0) AddBlankRow();
            Relocate();
            OnValueChanged();
        }

        private void OnValueChanged()
        {
            isValueChanged = true;
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }
    }
}
