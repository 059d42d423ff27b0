/*
 * A checked list of DM delivery kinds, where each item is a DictionaryEntry whose key is a
 * two-element code array and whose value is the display name. SetDMList must run first to build
 * the fixed catalogue; until then both setters only clear the list. Checked state can be read or
 * restored either as a HashtableList of entries, or as comma-separated "kind:subkind" text for
 * storage, and GetText renders the checked names for display.
 */
using System;
using System.Text;

namespace Cloud.SalonFactory.Client.Controls
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Cloud.SalonFactory.Common.Types;

    /// <summary>
    /// ＤＭ配信分類チェックリストコントロールです。
    /// </summary>
    public class DMKindCheckedList : CheckedListControl
    {
        /// <summary>
        /// Master catalogue of selectable kinds: key is object[] { kind code, e-mail subkind code
        /// or empty }, value is the display name; null until SetDMList runs.
        /// </summary>
        private HashtableList dmList;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public DMKindCheckedList()
        {
            this.SuspendLayout();
            this.FormattingEnabled = true;
            this.Size = new Size(120, 46);
            // Items are DictionaryEntry objects, so Value supplies the shown text and Key the code
            // array.
            this.DisplayMember = "Value";
            this.TabIndex = 0;
            this.ValueMember = "Key";
            this.CheckOnClick = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// ＤＭ配信分類リストをセットします。
        /// </summary>
        public void SetDMList()
        {
            this.Items.Clear();

            // Insertion order here is the order items appear in the list.
            this.dmList = new HashtableList();

            this.dmList.Add(new object[] { "P", String.Empty }, DMKind.PostCard.Name);
            this.dmList.Add(new object[] { "L", String.Empty }, DMKind.Label.Name);
            this.dmList.Add(new object[] { "C", String.Empty }, DMKind.Csv.Name);
            this.dmList.Add(new object[] { "E", "J" }, DMEmailKind.Just.KindName);
            this.dmList.Add(new object[] { "E", "D" }, DMEmailKind.Datetime.KindName);
            this.dmList.Add(new object[] { "E", "R" }, DMEmailKind.Reserve.KindName);
            this.dmList.Add(new object[] { "E", "T" }, DMEmailKind.ThankYou.KindName);
            this.dmList.Add(new object[] { "E", "I" }, DMEmailKind.Interval.KindName);
            this.dmList.Add(new object[] { "E", "F" }, DMEmailKind.First.KindName);
            this.dmList.Add(new object[] { "E", "B" }, DMEmailKind.Birthday.KindName);

            // Rebuilds the items from dmList with nothing checked and raises the checked
            // notification.
            this.SetCheckedDMList(new HashtableList());
        }

        /// <summary>
        /// チェックされたＤＭ配信分類リストを戻します。
        /// </summary>
        /// <returns>ＤＭ配信分類リスト</returns>
        public HashtableList GetCheckedDMList()
        {
            HashtableList vals = new HashtableList();
            // Only checked items are copied, in list order; an empty list results when nothing is
            // checked.
            foreach (System.Collections.DictionaryEntry entry in this.CheckedItems)
            {
                vals.Add(entry);
            }

            return vals;
        }

        /// <summary>
        /// チェックされたＤＭ配信分類リストをセットします。
        /// </summary>
        /// <param name="checkedList">ＤＭ配信分類リスト</param>
        public void SetCheckedDMList(HashtableList checkedList)
        {
            this.Items.Clear();
            if (this.dmList == null)
            {
                return;
            }

            // Every catalogue entry is re-added, so the list always shows the full set and only
            // the check state comes from checkedList.
            foreach (System.Collections.DictionaryEntry entry in this.dmList.Items)
            {
                this.Items.Add(entry, checkedList.Contains(entry));
            }

            // Raised once after the rebuild so listeners see the new check state.
            this.OnItemChecked(EventArgs.Empty);
        }

        /// <summary>
        /// チェックされたＤＭ配信分類テキストリストを戻します。
        /// </summary>
        /// <returns>ＤＭ配信分類テキストリスト</returns>
        public string GetCheckedText()
        {
            StringBuilder sb = new StringBuilder();
            foreach (System.Collections.DictionaryEntry entry in this.CheckedItems)
            {
                object[] key = entry.Key as object[];
                // Each key becomes "code:subcode", e.g. postcard { "P", "" } gives "P:" and
                // birthday mail { "E", "B" } gives "E:B", so checking both yields "P:,E:B".
                sb.Append(key[0] + ":" + key[1] + ",");
            }

            // Drops the trailing comma; with nothing checked the result stays empty.
            if (sb.Length >= 1)
            {
                sb = sb.Remove(sb.Length - 1, 1);
            }

            return sb.ToString();
        }

        /// <summary>
        /// チェックされたＤＭ配信分類テキストリストをセットします。
        /// </summary>
        /// <param name="checkedText">ＤＭ配信分類テキストリスト</param>
        public void SetCheckedText(string checkedText)
        {

            // Split runs before the dmList check, so checkedText must be non-null; an empty string
            // yields one empty token, which matches no "code:subcode" text and leaves everything
            // unchecked.
            IList<string> checkTextList = new List<string>(checkedText.Split(','));

            this.Items.Clear();
            if (this.dmList == null)
            {
                return;
            }

            foreach (System.Collections.DictionaryEntry entry in this.dmList.Items)
            {
                object[] key = entry.Key as object[];
                // Matching is exact string equality against the GetCheckedText format, so "P:,E:J"
                // checks postcard and the Just mail kind.
                this.Items.Add(entry, checkTextList.Contains(key[0] + ":" + key[1]));
            }

            this.OnItemChecked(EventArgs.Empty);
        }

        /// <summary>
        /// チェックされたＤＭ配信分類テキストリストを戻します。
        /// </summary>
        /// <returns>ＤＭ配信分類テキストリスト</returns>
        public string GetText()
        {
            StringBuilder sb = new StringBuilder();
            foreach (System.Collections.DictionaryEntry entry in this.CheckedItems)
            {
                // Joins display names with the Japanese comma "、" rather than the code form.
                sb.Append(entry.Value.ToString() + "、");
            }

            if (sb.Length >= 1)
            {
                sb = sb.Remove(sb.Length - 1, 1);
            }

            return sb.ToString();
        }
    
        /// <summary>
        /// テキスト（Text）
        /// </summary>
        [ReadOnly(true)]
        [Browsable(false)]
        public new string Text
        {
            // Hidden from the designer and exposed read-only, so callers cannot assign the text.
            get { return base.Text; }
        }

        #region Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }

        #endregion Designer
    }
}
